namespace RalteTec.MapEditor
{
    internal partial class UMParamByAttr
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UMParamByAttr));
            this.groupControl_Condition = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Result = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Condition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Result)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Condition
            // 
            resources.ApplyResources(this.groupControl_Condition, "groupControl_Condition");
            this.groupControl_Condition.Name = "groupControl_Condition";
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
            // groupControl_Result
            // 
            resources.ApplyResources(this.groupControl_Result, "groupControl_Result");
            this.groupControl_Result.Name = "groupControl_Result";
            // 
            // UMParamByAttr
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl_Condition);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.groupControl_Result);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UMParamByAttr";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Condition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Result)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl_Condition;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.GroupControl groupControl_Result;
    }
}
