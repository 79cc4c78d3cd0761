namespace RalteTec.MapEditor
{
    partial class InputPntOnLinForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputPntOnLinForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Length = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_InputDistance = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_OnLine = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Distance = new DevExpress.XtraEditors.TextEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_SinglePnt = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_MultiPnt = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Length.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_InputDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OnLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Distance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SinglePnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MultiPnt.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.textEdit_Length);
            this.groupControl1.Name = "groupControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // textEdit_Length
            // 
            resources.ApplyResources(this.textEdit_Length, "textEdit_Length");
            this.textEdit_Length.Name = "textEdit_Length";
            this.textEdit_Length.Properties.ReadOnly = true;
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
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.checkEdit_InputDistance);
            this.groupControl2.Controls.Add(this.checkEdit_OnLine);
            this.groupControl2.Controls.Add(this.textEdit_Distance);
            this.groupControl2.Name = "groupControl2";
            // 
            // checkEdit_InputDistance
            // 
            resources.ApplyResources(this.checkEdit_InputDistance, "checkEdit_InputDistance");
            this.checkEdit_InputDistance.Name = "checkEdit_InputDistance";
            this.checkEdit_InputDistance.Properties.AutoWidth = true;
            this.checkEdit_InputDistance.Properties.Caption = resources.GetString("checkEdit_InputDistance.Properties.Caption");
            this.checkEdit_InputDistance.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_InputDistance.CheckedChanged += new System.EventHandler(this.checkEdit_InputDistance_CheckedChanged);
            // 
            // checkEdit_OnLine
            // 
            resources.ApplyResources(this.checkEdit_OnLine, "checkEdit_OnLine");
            this.checkEdit_OnLine.Name = "checkEdit_OnLine";
            this.checkEdit_OnLine.Properties.AutoWidth = true;
            this.checkEdit_OnLine.Properties.Caption = resources.GetString("checkEdit_OnLine.Properties.Caption");
            this.checkEdit_OnLine.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_OnLine.CheckedChanged += new System.EventHandler(this.checkEdit_OnLine_CheckedChanged);
            // 
            // textEdit_Distance
            // 
            resources.ApplyResources(this.textEdit_Distance, "textEdit_Distance");
            this.textEdit_Distance.Name = "textEdit_Distance";
            this.textEdit_Distance.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Distance.Properties.Mask.MaskType")));
            // 
            // groupControl3
            // 
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.checkEdit_SinglePnt);
            this.groupControl3.Controls.Add(this.checkEdit_MultiPnt);
            this.groupControl3.Name = "groupControl3";
            // 
            // checkEdit_SinglePnt
            // 
            resources.ApplyResources(this.checkEdit_SinglePnt, "checkEdit_SinglePnt");
            this.checkEdit_SinglePnt.Name = "checkEdit_SinglePnt";
            this.checkEdit_SinglePnt.Properties.AutoWidth = true;
            this.checkEdit_SinglePnt.Properties.Caption = resources.GetString("checkEdit_SinglePnt.Properties.Caption");
            this.checkEdit_SinglePnt.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_SinglePnt.CheckedChanged += new System.EventHandler(this.checkEdit_SinglePnt_CheckedChanged);
            // 
            // checkEdit_MultiPnt
            // 
            resources.ApplyResources(this.checkEdit_MultiPnt, "checkEdit_MultiPnt");
            this.checkEdit_MultiPnt.Name = "checkEdit_MultiPnt";
            this.checkEdit_MultiPnt.Properties.AutoWidth = true;
            this.checkEdit_MultiPnt.Properties.Caption = resources.GetString("checkEdit_MultiPnt.Properties.Caption");
            this.checkEdit_MultiPnt.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_MultiPnt.CheckedChanged += new System.EventHandler(this.checkEdit_MultiPnt_CheckedChanged);
            // 
            // InputPntOnLinForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputPntOnLinForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Length.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_InputDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OnLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Distance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SinglePnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MultiPnt.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_Length;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_InputDistance;
        private DevExpress.XtraEditors.CheckEdit checkEdit_OnLine;
        private DevExpress.XtraEditors.TextEdit textEdit_Distance;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SinglePnt;
        private DevExpress.XtraEditors.CheckEdit checkEdit_MultiPnt;
    }
}
