namespace RalteTec.MapEditor
{
    partial class Pie3DPropUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pie3DPropUserControl));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Radius = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_TransFormType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControl_3DThickness = new DevExpress.XtraEditors.TrackBarControl();
            this.comboBoxEdit_MinStatisVal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Radius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TransFormType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MinStatisVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // spinEdit_Radius
            // 
            resources.ApplyResources(this.spinEdit_Radius, "spinEdit_Radius");
            this.spinEdit_Radius.Name = "spinEdit_Radius";
            this.spinEdit_Radius.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Radius.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Radius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Radius.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.spinEdit_Radius.ValueChanged += new System.EventHandler(this.spinEdit1_ValueChanged);
            this.spinEdit_Radius.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit1_EditValueChanging);
            // 
            // comboBoxEdit_TransFormType
            // 
            resources.ApplyResources(this.comboBoxEdit_TransFormType, "comboBoxEdit_TransFormType");
            this.comboBoxEdit_TransFormType.Name = "comboBoxEdit_TransFormType";
            this.comboBoxEdit_TransFormType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_TransFormType.Properties.Buttons"))))});
            this.comboBoxEdit_TransFormType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_TransFormType.Properties.Items"),
            resources.GetString("comboBoxEdit_TransFormType.Properties.Items1")});
            this.comboBoxEdit_TransFormType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TransFormType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // trackBarControl_3DThickness
            // 
            resources.ApplyResources(this.trackBarControl_3DThickness, "trackBarControl_3DThickness");
            this.trackBarControl_3DThickness.Name = "trackBarControl_3DThickness";
            this.trackBarControl_3DThickness.Properties.AutoSize = false;
            this.trackBarControl_3DThickness.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.trackBarControl_3DThickness.Properties.Maximum = 100;
            this.trackBarControl_3DThickness.Properties.ShowValueToolTip = true;
            this.trackBarControl_3DThickness.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarControl_3DThickness.ValueChanged += new System.EventHandler(this.trackBarControl2_ValueChanged);
            // 
            // comboBoxEdit_MinStatisVal
            // 
            resources.ApplyResources(this.comboBoxEdit_MinStatisVal, "comboBoxEdit_MinStatisVal");
            this.comboBoxEdit_MinStatisVal.Name = "comboBoxEdit_MinStatisVal";
            this.comboBoxEdit_MinStatisVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_MinStatisVal.Properties.Buttons"))))});
            this.comboBoxEdit_MinStatisVal.EditValueChanged += new System.EventHandler(this.ComboBoxEdit_MinStatisVal_EditValueChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.comboBoxEdit_MinStatisVal);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Name = "panelControl1";
            // 
            // Pie3DPropUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.trackBarControl_3DThickness);
            this.Controls.Add(this.spinEdit_Radius);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.comboBoxEdit_TransFormType);
            this.Controls.Add(this.labelControl2);
            this.Name = "Pie3DPropUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Radius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TransFormType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MinStatisVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Radius;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TransFormType;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_3DThickness;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MinStatisVal;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
