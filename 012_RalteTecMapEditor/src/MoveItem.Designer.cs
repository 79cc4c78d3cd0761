namespace RalteTec.MapEditor
{
    partial class MoveItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveItem));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Horizontal = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Vertical = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_Offset = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_Center = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Y = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_X = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Horizontal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vertical.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Offset)).BeginInit();
            this.groupControl_Offset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Center)).BeginInit();
            this.groupControl_Center.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).BeginInit();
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
            // textEdit_Horizontal
            // 
            resources.ApplyResources(this.textEdit_Horizontal, "textEdit_Horizontal");
            this.textEdit_Horizontal.Name = "textEdit_Horizontal";
            this.textEdit_Horizontal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit_Horizontal.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Horizontal.Properties.Mask.MaskType")));
            // 
            // textEdit_Vertical
            // 
            resources.ApplyResources(this.textEdit_Vertical, "textEdit_Vertical");
            this.textEdit_Vertical.Name = "textEdit_Vertical";
            this.textEdit_Vertical.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit_Vertical.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Vertical.Properties.Mask.MaskType")));
            // 
            // groupControl_Offset
            // 
            resources.ApplyResources(this.groupControl_Offset, "groupControl_Offset");
            this.groupControl_Offset.Controls.Add(this.labelControl2);
            this.groupControl_Offset.Controls.Add(this.labelControl1);
            this.groupControl_Offset.Controls.Add(this.textEdit_Vertical);
            this.groupControl_Offset.Controls.Add(this.textEdit_Horizontal);
            this.groupControl_Offset.Name = "groupControl_Offset";
            // 
            // groupControl_Center
            // 
            resources.ApplyResources(this.groupControl_Center, "groupControl_Center");
            this.groupControl_Center.Controls.Add(this.labelControl3);
            this.groupControl_Center.Controls.Add(this.labelControl4);
            this.groupControl_Center.Controls.Add(this.textEdit_Y);
            this.groupControl_Center.Controls.Add(this.textEdit_X);
            this.groupControl_Center.Name = "groupControl_Center";
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AllowFocused = false;
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // textEdit_Y
            // 
            resources.ApplyResources(this.textEdit_Y, "textEdit_Y");
            this.textEdit_Y.Name = "textEdit_Y";
            this.textEdit_Y.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit_Y.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Y.Properties.Mask.MaskType")));
            // 
            // textEdit_X
            // 
            resources.ApplyResources(this.textEdit_X, "textEdit_X");
            this.textEdit_X.Name = "textEdit_X";
            this.textEdit_X.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit_X.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_X.Properties.Mask.MaskType")));
            // 
            // MoveItem
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.groupControl_Center);
            this.Controls.Add(this.groupControl_Offset);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveItem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Horizontal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vertical.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Offset)).EndInit();
            this.groupControl_Offset.ResumeLayout(false);
            this.groupControl_Offset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Center)).EndInit();
            this.groupControl_Center.ResumeLayout(false);
            this.groupControl_Center.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.TextEdit textEdit_Horizontal;
        private DevExpress.XtraEditors.TextEdit textEdit_Vertical;
        private DevExpress.XtraEditors.GroupControl groupControl_Offset;
        private DevExpress.XtraEditors.GroupControl groupControl_Center;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit_Y;
        private DevExpress.XtraEditors.TextEdit textEdit_X;
        private RalteTec.GeoObjects.Geometry.Dot oldCenter;
        private double offsetX;
        private double offsetY;
    }
}
