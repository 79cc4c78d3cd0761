namespace RalteTec.WorkSpace
{
    partial class ImportLayerStyle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportLayerStyle));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonEdit_Path = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl_Path = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Info = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_SystemLibrary = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SRS = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Theme = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Label = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Common = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Path.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Info)).BeginInit();
            this.groupControl_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SystemLibrary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SRS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Theme.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Label.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Common.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // buttonEdit_Path
            // 
            resources.ApplyResources(this.buttonEdit_Path, "buttonEdit_Path");
            this.buttonEdit_Path.Name = "buttonEdit_Path";
            this.buttonEdit_Path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Path_ButtonClick);
            // 
            // labelControl_Path
            // 
            resources.ApplyResources(this.labelControl_Path, "labelControl_Path");
            this.labelControl_Path.Name = "labelControl_Path";
            // 
            // groupControl_Info
            // 
            resources.ApplyResources(this.groupControl_Info, "groupControl_Info");
            this.groupControl_Info.Controls.Add(this.checkEdit_SystemLibrary);
            this.groupControl_Info.Controls.Add(this.checkEdit_SRS);
            this.groupControl_Info.Controls.Add(this.checkEdit_Theme);
            this.groupControl_Info.Controls.Add(this.checkEdit_Label);
            this.groupControl_Info.Controls.Add(this.checkEdit_Common);
            this.groupControl_Info.Name = "groupControl_Info";
            // 
            // checkEdit_SystemLibrary
            // 
            resources.ApplyResources(this.checkEdit_SystemLibrary, "checkEdit_SystemLibrary");
            this.checkEdit_SystemLibrary.Name = "checkEdit_SystemLibrary";
            this.checkEdit_SystemLibrary.Properties.AutoWidth = true;
            this.checkEdit_SystemLibrary.Properties.Caption = resources.GetString("checkEdit_SystemLibrary.Properties.Caption");
            // 
            // checkEdit_SRS
            // 
            resources.ApplyResources(this.checkEdit_SRS, "checkEdit_SRS");
            this.checkEdit_SRS.Name = "checkEdit_SRS";
            this.checkEdit_SRS.Properties.AutoWidth = true;
            this.checkEdit_SRS.Properties.Caption = resources.GetString("checkEdit_SRS.Properties.Caption");
            // 
            // checkEdit_Theme
            // 
            resources.ApplyResources(this.checkEdit_Theme, "checkEdit_Theme");
            this.checkEdit_Theme.Name = "checkEdit_Theme";
            this.checkEdit_Theme.Properties.AutoWidth = true;
            this.checkEdit_Theme.Properties.Caption = resources.GetString("checkEdit_Theme.Properties.Caption");
            // 
            // checkEdit_Label
            // 
            resources.ApplyResources(this.checkEdit_Label, "checkEdit_Label");
            this.checkEdit_Label.Name = "checkEdit_Label";
            this.checkEdit_Label.Properties.AutoWidth = true;
            this.checkEdit_Label.Properties.Caption = resources.GetString("checkEdit_Label.Properties.Caption");
            // 
            // checkEdit_Common
            // 
            resources.ApplyResources(this.checkEdit_Common, "checkEdit_Common");
            this.checkEdit_Common.Name = "checkEdit_Common";
            this.checkEdit_Common.Properties.AutoWidth = true;
            this.checkEdit_Common.Properties.Caption = resources.GetString("checkEdit_Common.Properties.Caption");
            // 
            // ImportLayerStyle
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl_Info);
            this.Controls.Add(this.labelControl_Path);
            this.Controls.Add(this.buttonEdit_Path);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportLayerStyle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Path.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Info)).EndInit();
            this.groupControl_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SystemLibrary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SRS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Theme.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Label.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Common.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Path;
        private DevExpress.XtraEditors.LabelControl labelControl_Path;
        private DevExpress.XtraEditors.GroupControl groupControl_Info;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SystemLibrary;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SRS;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Theme;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Label;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Common;
    }
}
