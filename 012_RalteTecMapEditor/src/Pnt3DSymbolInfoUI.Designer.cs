namespace RalteTec.MapEditor
{
    partial class Pnt3DSymbolInfoUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pnt3DSymbolInfoUI));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_FrontDisp = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEdit_resID = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_subType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit_Height = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Width = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FrontDisp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_resID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_subType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // checkEdit_FrontDisp
            // 
            resources.ApplyResources(this.checkEdit_FrontDisp, "checkEdit_FrontDisp");
            this.checkEdit_FrontDisp.Name = "checkEdit_FrontDisp";
            this.checkEdit_FrontDisp.Properties.AutoWidth = true;
            this.checkEdit_FrontDisp.Properties.Caption = resources.GetString("checkEdit_FrontDisp.Properties.Caption");
            this.checkEdit_FrontDisp.CheckedChanged += new System.EventHandler(this.checkEdit_FrontDisp_CheckedChanged);
            // 
            // buttonEdit_resID
            // 
            resources.ApplyResources(this.buttonEdit_resID, "buttonEdit_resID");
            this.buttonEdit_resID.Name = "buttonEdit_resID";
            this.buttonEdit_resID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_resID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_resID.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_resID_ButtonClick);
            this.buttonEdit_resID.EditValueChanged += new System.EventHandler(this.buttonEdit_resID_EditValueChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // comboBoxEdit_subType
            // 
            resources.ApplyResources(this.comboBoxEdit_subType, "comboBoxEdit_subType");
            this.comboBoxEdit_subType.Name = "comboBoxEdit_subType";
            this.comboBoxEdit_subType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_subType.Properties.Items"),
            resources.GetString("comboBoxEdit_subType.Properties.Items1"),
            resources.GetString("comboBoxEdit_subType.Properties.Items2")});
            // 
            // spinEdit_Height
            // 
            resources.ApplyResources(this.spinEdit_Height, "spinEdit_Height");
            this.spinEdit_Height.Name = "spinEdit_Height";
            this.spinEdit_Height.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Height.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Height.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Height.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Height.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEdit_Height.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEdit_Height.EditValueChanged += new System.EventHandler(this.spinEdit_Height_EditValueChanged);
            this.spinEdit_Height.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Width_EditValueChanging);
            // 
            // spinEdit_Width
            // 
            resources.ApplyResources(this.spinEdit_Width, "spinEdit_Width");
            this.spinEdit_Width.Name = "spinEdit_Width";
            this.spinEdit_Width.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Width.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Width.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Width.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEdit_Width.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEdit_Width.EditValueChanged += new System.EventHandler(this.spinEdit_Height_EditValueChanged);
            this.spinEdit_Width.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Width_EditValueChanging);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.comboBoxEdit_subType);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.checkEdit_FrontDisp);
            this.groupControl1.Controls.Add(this.buttonEdit_resID);
            this.groupControl1.Name = "groupControl1";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.spinEdit_Height);
            this.groupControl2.Controls.Add(this.spinEdit_Width);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Name = "groupControl2";
            // 
            // Pnt3DSymbolInfoUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "Pnt3DSymbolInfoUI";
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FrontDisp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_resID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_subType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_FrontDisp;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_resID;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_subType;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Height;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Width;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;

    }
}
