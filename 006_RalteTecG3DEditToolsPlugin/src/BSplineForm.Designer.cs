namespace RalteTec.G3DEditTools.Plugin
{
    partial class BSplineForm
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
            this.button_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.button_OK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Lay = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_X = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Y = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(148, 119);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(77, 23);
            this.button_Cancel.TabIndex = 45;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(65, 119);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(77, 23);
            this.button_OK.TabIndex = 44;
            this.button_OK.Text = "确定";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.textEdit_Lay);
            this.groupControl1.Controls.Add(this.textEdit_X);
            this.groupControl1.Controls.Add(this.textEdit_Y);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(5, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(220, 110);
            this.groupControl1.TabIndex = 46;
            this.groupControl1.Text = "插值参数";
            // 
            // textEdit_Lay
            // 
            this.textEdit_Lay.Location = new System.Drawing.Point(86, 27);
            this.textEdit_Lay.Name = "textEdit_Lay";
            this.textEdit_Lay.Properties.Mask.EditMask = "[0-9]+";
            this.textEdit_Lay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_Lay.Size = new System.Drawing.Size(112, 21);
            this.textEdit_Lay.TabIndex = 49;
            // 
            // textEdit_X
            // 
            this.textEdit_X.Location = new System.Drawing.Point(86, 53);
            this.textEdit_X.Name = "textEdit_X";
            this.textEdit_X.Properties.Mask.EditMask = "[0-9]+";
            this.textEdit_X.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_X.Size = new System.Drawing.Size(112, 21);
            this.textEdit_X.TabIndex = 48;
            // 
            // textEdit_Y
            // 
            this.textEdit_Y.Location = new System.Drawing.Point(86, 83);
            this.textEdit_Y.Name = "textEdit_Y";
            this.textEdit_Y.Properties.Mask.EditMask = "[0-9]+";
            this.textEdit_Y.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_Y.Size = new System.Drawing.Size(112, 21);
            this.textEdit_Y.TabIndex = 47;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(9, 85);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(56, 14);
            this.labelControl3.TabIndex = 46;
            this.labelControl3.Text = "Y网格数：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 57);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(55, 14);
            this.labelControl2.TabIndex = 45;
            this.labelControl2.Text = "X网格数：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 44;
            this.labelControl1.Text = "控制层数：";
            // 
            // BSplineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(228, 149);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BSplineForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "多层B样条插值参数";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton button_Cancel;
        private DevExpress.XtraEditors.SimpleButton button_OK;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Lay;
        private DevExpress.XtraEditors.TextEdit textEdit_X;
        private DevExpress.XtraEditors.TextEdit textEdit_Y;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
