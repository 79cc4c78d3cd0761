namespace RalteTec.MapEditor
{
    partial class InputAnnForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputAnnForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Y = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_X = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Content = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_AnnInfo = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Coordinate = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Content.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coordinate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.textEdit_Y);
            this.groupControl1.Controls.Add(this.textEdit_X);
            this.groupControl1.Name = "groupControl1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEdit_Y
            // 
            resources.ApplyResources(this.textEdit_Y, "textEdit_Y");
            this.textEdit_Y.Name = "textEdit_Y";
            this.textEdit_Y.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Y.Properties.Mask.MaskType")));
            // 
            // textEdit_X
            // 
            resources.ApplyResources(this.textEdit_X, "textEdit_X");
            this.textEdit_X.Name = "textEdit_X";
            this.textEdit_X.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_X.Properties.Mask.MaskType")));
            // 
            // comboBoxEdit_Content
            // 
            resources.ApplyResources(this.comboBoxEdit_Content, "comboBoxEdit_Content");
            this.comboBoxEdit_Content.Name = "comboBoxEdit_Content";
            this.comboBoxEdit_Content.Properties.AutoComplete = false;
            this.comboBoxEdit_Content.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Content.Properties.Buttons"))))});
            this.comboBoxEdit_Content.Properties.CaseSensitiveSearch = true;
            // 
            // simpleButton_AnnInfo
            // 
            resources.ApplyResources(this.simpleButton_AnnInfo, "simpleButton_AnnInfo");
            this.simpleButton_AnnInfo.Name = "simpleButton_AnnInfo";
            this.simpleButton_AnnInfo.Click += new System.EventHandler(this.simpleButton_AnnInfo_Click);
            // 
            // checkEdit_Coordinate
            // 
            resources.ApplyResources(this.checkEdit_Coordinate, "checkEdit_Coordinate");
            this.checkEdit_Coordinate.Name = "checkEdit_Coordinate";
            this.checkEdit_Coordinate.Properties.Caption = resources.GetString("checkEdit_Coordinate.Properties.Caption");
            this.checkEdit_Coordinate.CheckedChanged += new System.EventHandler(this.checkEdit_Coordinate_CheckedChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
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
            // InputAnnForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.checkEdit_Coordinate);
            this.Controls.Add(this.simpleButton_AnnInfo);
            this.Controls.Add(this.comboBoxEdit_Content);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.labelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputAnnForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Content.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coordinate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Coordinate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Y;
        private DevExpress.XtraEditors.TextEdit textEdit_X;
        private DevExpress.XtraEditors.SimpleButton simpleButton_AnnInfo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Content;
    }
}
