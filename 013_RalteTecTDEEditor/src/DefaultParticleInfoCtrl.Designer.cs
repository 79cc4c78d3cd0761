namespace RalteTec.TDEEditor
{
    partial class DefaultParticleInfoCtrl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ScaleX;
        private DevExpress.XtraEditors.GroupControl groupControl_PosSize;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PosX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PosY;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PosZ;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit spinEdit_EmitterPosZ;
        private DevExpress.XtraEditors.GroupControl groupControl_Emitter;
        private DevExpress.XtraEditors.SpinEdit spinEdit_EmissionRate;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SpinEdit spinEdit_MaxAngle;
        private DevExpress.XtraEditors.LabelControl labelControl9;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultParticleInfoCtrl));
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_ScaleX = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl_PosSize = new DevExpress.XtraEditors.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_PosX = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_PosY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_PosZ = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_EmitterPosZ = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl_Emitter = new DevExpress.XtraEditors.GroupControl();
            this.spinEdit_MaxAngle = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_EmissionRate = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ScaleX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_PosSize)).BeginInit();
            this.groupControl_PosSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_EmitterPosZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Emitter)).BeginInit();
            this.groupControl_Emitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MaxAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_EmissionRate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // spinEdit_ScaleX
            // 
            resources.ApplyResources(this.spinEdit_ScaleX, "spinEdit_ScaleX");
            this.spinEdit_ScaleX.Name = "spinEdit_ScaleX";
            this.spinEdit_ScaleX.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_ScaleX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_ScaleX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_ScaleX.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_ScaleX.EditValueChanged += new System.EventHandler(this.spinEdit_ScaleX_EditValueChanged);
            // 
            // groupControl_PosSize
            // 
            resources.ApplyResources(this.groupControl_PosSize, "groupControl_PosSize");
            this.groupControl_PosSize.Controls.Add(this.spinEdit_ScaleX);
            this.groupControl_PosSize.Controls.Add(this.labelControl6);
            this.groupControl_PosSize.Controls.Add(this.labelControl4);
            this.groupControl_PosSize.Controls.Add(this.labelControl3);
            this.groupControl_PosSize.Controls.Add(this.labelControl2);
            this.groupControl_PosSize.Controls.Add(this.labelControl1);
            this.groupControl_PosSize.Controls.Add(this.spinEdit_PosX);
            this.groupControl_PosSize.Controls.Add(this.spinEdit_PosY);
            this.groupControl_PosSize.Controls.Add(this.spinEdit_PosZ);
            this.groupControl_PosSize.Name = "groupControl_PosSize";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // spinEdit_PosX
            // 
            resources.ApplyResources(this.spinEdit_PosX, "spinEdit_PosX");
            this.spinEdit_PosX.Name = "spinEdit_PosX";
            this.spinEdit_PosX.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PosX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_PosX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_PosX.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_PosX.EditValueChanged += new System.EventHandler(this.spinEdit_PosX_EditValueChanged);
            // 
            // spinEdit_PosY
            // 
            resources.ApplyResources(this.spinEdit_PosY, "spinEdit_PosY");
            this.spinEdit_PosY.Name = "spinEdit_PosY";
            this.spinEdit_PosY.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PosY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_PosY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_PosY.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_PosY.EditValueChanged += new System.EventHandler(this.spinEdit_PosX_EditValueChanged);
            // 
            // spinEdit_PosZ
            // 
            resources.ApplyResources(this.spinEdit_PosZ, "spinEdit_PosZ");
            this.spinEdit_PosZ.Name = "spinEdit_PosZ";
            this.spinEdit_PosZ.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PosZ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_PosZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_PosZ.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_PosZ.EditValueChanged += new System.EventHandler(this.spinEdit_PosX_EditValueChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // spinEdit_EmitterPosZ
            // 
            resources.ApplyResources(this.spinEdit_EmitterPosZ, "spinEdit_EmitterPosZ");
            this.spinEdit_EmitterPosZ.Name = "spinEdit_EmitterPosZ";
            this.spinEdit_EmitterPosZ.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_EmitterPosZ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_EmitterPosZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_EmitterPosZ.EditValueChanged += new System.EventHandler(this.spinEdit_EmitterPosZ_EditValueChanged);
            // 
            // groupControl_Emitter
            // 
            resources.ApplyResources(this.groupControl_Emitter, "groupControl_Emitter");
            this.groupControl_Emitter.Controls.Add(this.spinEdit_MaxAngle);
            this.groupControl_Emitter.Controls.Add(this.spinEdit_EmissionRate);
            this.groupControl_Emitter.Controls.Add(this.labelControl9);
            this.groupControl_Emitter.Controls.Add(this.spinEdit_EmitterPosZ);
            this.groupControl_Emitter.Controls.Add(this.labelControl8);
            this.groupControl_Emitter.Controls.Add(this.labelControl7);
            this.groupControl_Emitter.Name = "groupControl_Emitter";
            // 
            // spinEdit_MaxAngle
            // 
            resources.ApplyResources(this.spinEdit_MaxAngle, "spinEdit_MaxAngle");
            this.spinEdit_MaxAngle.Name = "spinEdit_MaxAngle";
            this.spinEdit_MaxAngle.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_MaxAngle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_MaxAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_MaxAngle.Properties.MaxValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.spinEdit_MaxAngle.EditValueChanged += new System.EventHandler(this.spinEdit_MaxAngle_EditValueChanged);
            // 
            // spinEdit_EmissionRate
            // 
            resources.ApplyResources(this.spinEdit_EmissionRate, "spinEdit_EmissionRate");
            this.spinEdit_EmissionRate.Name = "spinEdit_EmissionRate";
            this.spinEdit_EmissionRate.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_EmissionRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_EmissionRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_EmissionRate.EditValueChanged += new System.EventHandler(this.spinEdit_Emission_Rate_EditValueChanged);
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // DefaultParticleInfoCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Emitter);
            this.Controls.Add(this.groupControl_PosSize);
            this.Name = "DefaultParticleInfoCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ScaleX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_PosSize)).EndInit();
            this.groupControl_PosSize.ResumeLayout(false);
            this.groupControl_PosSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_EmitterPosZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Emitter)).EndInit();
            this.groupControl_Emitter.ResumeLayout(false);
            this.groupControl_Emitter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MaxAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_EmissionRate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
