namespace RalteTec.TDEEditor
{
    partial class MoveModelForm
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveModelForm));
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.ztBarContainerEdit_Z = new ZTBarContainerEdit();
            this.ztBarContainerEdit_Y = new ZTBarContainerEdit();
            this.ztBarContainerEdit_X = new ZTBarContainerEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_X.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.ztBarContainerEdit_Z);
            this.groupControl2.Controls.Add(this.ztBarContainerEdit_Y);
            this.groupControl2.Controls.Add(this.ztBarContainerEdit_X);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Name = "groupControl2";
            // 
            // ztBarContainerEdit_Z
            // 
            resources.ApplyResources(this.ztBarContainerEdit_Z, "ztBarContainerEdit_Z");
            this.ztBarContainerEdit_Z.Max = 100D;
            this.ztBarContainerEdit_Z.Min = 0D;
            this.ztBarContainerEdit_Z.Name = "ztBarContainerEdit_Z";
            this.ztBarContainerEdit_Z.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ztBarContainerEdit_Z.Properties.Buttons"))))});
            this.ztBarContainerEdit_Z.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ztBarContainerEdit_Z.Properties.Mask.MaskType")));
            this.ztBarContainerEdit_Z.Properties.PopupSizeable = false;
            this.ztBarContainerEdit_Z.Properties.ShowPopupCloseButton = false;
            this.ztBarContainerEdit_Z.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ztBarContainerEdit_Z.Value = 0D;
            this.ztBarContainerEdit_Z.EditValueChanged += new System.EventHandler(this.ztBarContainerEdit_X_EditValueChanged);
            // 
            // ztBarContainerEdit_Y
            // 
            resources.ApplyResources(this.ztBarContainerEdit_Y, "ztBarContainerEdit_Y");
            this.ztBarContainerEdit_Y.Max = 100D;
            this.ztBarContainerEdit_Y.Min = 0D;
            this.ztBarContainerEdit_Y.Name = "ztBarContainerEdit_Y";
            this.ztBarContainerEdit_Y.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ztBarContainerEdit_Y.Properties.Buttons"))))});
            this.ztBarContainerEdit_Y.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ztBarContainerEdit_Y.Properties.Mask.MaskType")));
            this.ztBarContainerEdit_Y.Properties.PopupSizeable = false;
            this.ztBarContainerEdit_Y.Properties.ShowPopupCloseButton = false;
            this.ztBarContainerEdit_Y.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ztBarContainerEdit_Y.Value = 0D;
            this.ztBarContainerEdit_Y.EditValueChanged += new System.EventHandler(this.ztBarContainerEdit_X_EditValueChanged);
            // 
            // ztBarContainerEdit_X
            // 
            resources.ApplyResources(this.ztBarContainerEdit_X, "ztBarContainerEdit_X");
            this.ztBarContainerEdit_X.Max = 100D;
            this.ztBarContainerEdit_X.Min = 0D;
            this.ztBarContainerEdit_X.Name = "ztBarContainerEdit_X";
            this.ztBarContainerEdit_X.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ztBarContainerEdit_X.Properties.Buttons"))))});
            this.ztBarContainerEdit_X.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ztBarContainerEdit_X.Properties.Mask.MaskType")));
            this.ztBarContainerEdit_X.Properties.PopupSizeable = false;
            this.ztBarContainerEdit_X.Properties.ShowPopupCloseButton = false;
            this.ztBarContainerEdit_X.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ztBarContainerEdit_X.Value = 0D;
            this.ztBarContainerEdit_X.EditValueChanged += new System.EventHandler(this.ztBarContainerEdit_X_EditValueChanged);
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
            // MoveModelForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveModelForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MoveModelForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_X.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private ZTBarContainerEdit ztBarContainerEdit_X;
        private ZTBarContainerEdit ztBarContainerEdit_Z;
        private ZTBarContainerEdit ztBarContainerEdit_Y;
    }
}
