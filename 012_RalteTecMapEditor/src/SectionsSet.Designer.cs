namespace RalteTec.MapEditor
{
    partial class SectionsSet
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SectionsSet));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.spinEdit_LayerSpace = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_LayerCount = new DevExpress.XtraEditors.SpinEdit();
            this.textEdit_Max = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Min = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.colorSelectComboBox_EndColor = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.colorSelectComboBox_StartColor = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LayerSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LayerCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Max.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Min.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_EndColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_StartColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.spinEdit_LayerSpace);
            this.groupControl1.Controls.Add(this.spinEdit_LayerCount);
            this.groupControl1.Controls.Add(this.textEdit_Max);
            this.groupControl1.Controls.Add(this.textEdit_Min);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // spinEdit_LayerSpace
            // 
            resources.ApplyResources(this.spinEdit_LayerSpace, "spinEdit_LayerSpace");
            this.spinEdit_LayerSpace.Name = "spinEdit_LayerSpace";
            this.spinEdit_LayerSpace.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_LayerSpace.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_LayerSpace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_LayerSpace.EditValueChanged += new System.EventHandler(this.spinEdit_LayerSpace_EditValueChanged);
            this.spinEdit_LayerSpace.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_LayerSpace_EditValueChanging);
            // 
            // spinEdit_LayerCount
            // 
            resources.ApplyResources(this.spinEdit_LayerCount, "spinEdit_LayerCount");
            this.spinEdit_LayerCount.Name = "spinEdit_LayerCount";
            this.spinEdit_LayerCount.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_LayerCount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_LayerCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_LayerCount.Properties.Mask.EditMask = resources.GetString("spinEdit_LayerCount.Properties.Mask.EditMask");
            this.spinEdit_LayerCount.Properties.MaxValue = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinEdit_LayerCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_LayerCount.EditValueChanged += new System.EventHandler(this.spinEdit_LayerCount_EditValueChanged);
            this.spinEdit_LayerCount.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_LayerCount_EditValueChanging);
            // 
            // textEdit_Max
            // 
            resources.ApplyResources(this.textEdit_Max, "textEdit_Max");
            this.textEdit_Max.Name = "textEdit_Max";
            this.textEdit_Max.Properties.ReadOnly = true;
            // 
            // textEdit_Min
            // 
            resources.ApplyResources(this.textEdit_Min, "textEdit_Min");
            this.textEdit_Min.Name = "textEdit_Min";
            this.textEdit_Min.Properties.ReadOnly = true;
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
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.colorSelectComboBox_EndColor);
            this.groupControl2.Controls.Add(this.colorSelectComboBox_StartColor);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Name = "groupControl2";
            // 
            // colorSelectComboBox_EndColor
            // 
            resources.ApplyResources(this.colorSelectComboBox_EndColor, "colorSelectComboBox_EndColor");
            this.colorSelectComboBox_EndColor.Name = "colorSelectComboBox_EndColor";
            this.colorSelectComboBox_EndColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_EndColor.Properties.Buttons"))))});
            this.colorSelectComboBox_EndColor.SelectColorNumber = 0;
            // 
            // colorSelectComboBox_StartColor
            // 
            resources.ApplyResources(this.colorSelectComboBox_StartColor, "colorSelectComboBox_StartColor");
            this.colorSelectComboBox_StartColor.Name = "colorSelectComboBox_StartColor";
            this.colorSelectComboBox_StartColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_StartColor.Properties.Buttons"))))});
            this.colorSelectComboBox_StartColor.SelectColorNumber = 0;
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // SectionsSet
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SectionsSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LayerSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LayerCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Max.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Min.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_EndColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_StartColor.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SpinEdit spinEdit_LayerSpace;
        private DevExpress.XtraEditors.SpinEdit spinEdit_LayerCount;
        private DevExpress.XtraEditors.TextEdit textEdit_Max;
        private DevExpress.XtraEditors.TextEdit textEdit_Min;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_EndColor;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_StartColor;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
    }
}
