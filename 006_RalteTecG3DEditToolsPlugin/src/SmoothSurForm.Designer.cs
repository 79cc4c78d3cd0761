namespace RalteTec.G3DEditTools.Plugin
{
    partial class SmoothSurForm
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

        private void InitializeComponent()
        {
            this.buttonEdit_Pnt = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Pnt = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Pnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pnt.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit_Pnt
            // 
            this.buttonEdit_Pnt.Location = new System.Drawing.Point(75, 9);
            this.buttonEdit_Pnt.Name = "buttonEdit_Pnt";
            this.buttonEdit_Pnt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Pnt.Properties.ReadOnly = true;
            this.buttonEdit_Pnt.Size = new System.Drawing.Size(246, 21);
            this.buttonEdit_Pnt.TabIndex = 23;
            this.buttonEdit_Pnt.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Pnt_ButtonClick);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Location = new System.Drawing.Point(246, 41);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Cancel.TabIndex = 26;
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Location = new System.Drawing.Point(151, 41);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_OK.TabIndex = 25;
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // checkEdit_Pnt
            // 
            this.checkEdit_Pnt.Location = new System.Drawing.Point(6, 9);
            this.checkEdit_Pnt.Name = "checkEdit_Pnt";
            this.checkEdit_Pnt.Properties.Caption = "约束点";
            this.checkEdit_Pnt.Size = new System.Drawing.Size(61, 19);
            this.checkEdit_Pnt.TabIndex = 27;
            this.checkEdit_Pnt.CheckedChanged += new System.EventHandler(this.checkEdit_Pnt_CheckedChanged);
            // 
            // SmoothSurForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 72);
            this.Controls.Add(this.checkEdit_Pnt);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.buttonEdit_Pnt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmoothSurForm";
            this.ShowIcon = false;
            this.Text = "光滑面参数设置";
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Pnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pnt.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Pnt;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Pnt;
    }
}
