namespace RalteTec.G3DEditTools.Plugin
{
    partial class DeleteObjsForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.listBox_selset = new DevExpress.XtraEditors.ListBoxControl();
            this.button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.button_cancle = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.listBox_selset)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox_selset
            // 
            this.listBox_selset.Location = new System.Drawing.Point(6, 6);
            this.listBox_selset.Name = "listBox_selset";
            this.listBox_selset.Size = new System.Drawing.Size(165, 190);
            this.listBox_selset.TabIndex = 3;
            this.listBox_selset.SelectedIndexChanged += new System.EventHandler(this.listBox_selset_SelectedIndexChanged);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(10, 210);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 4;
            this.button_ok.Text = "确定";
            this.button_ok.Click += new System.EventHandler(this.OnOk_Click);
            // 
            // button_cancle
            // 
            this.button_cancle.Location = new System.Drawing.Point(96, 210);
            this.button_cancle.Name = "button_cancle";
            this.button_cancle.Size = new System.Drawing.Size(75, 23);
            this.button_cancle.TabIndex = 5;
            this.button_cancle.Text = "取消";
            this.button_cancle.Click += new System.EventHandler(this.OnCancle_Click);
            // 
            // DeleteObjsForm
            // 
            this.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(179, 241);
            this.Controls.Add(this.button_cancle);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.listBox_selset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteObjsForm";
            this.ShowIcon = false;
            this.Text = "删除对象";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.listBox_selset)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ListBoxControl listBox_selset;
        private DevExpress.XtraEditors.SimpleButton button_ok;
        private DevExpress.XtraEditors.SimpleButton button_cancle;
    }
}
