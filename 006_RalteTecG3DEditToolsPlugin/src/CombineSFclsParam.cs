using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 简单要素类追加参数：被追加的类 URL（每行一个）与目标类 URL
    /// </summary>
    public class CombineSFclsParam : XtraForm
    {
        private MemoEdit memoEditUrls;
        private TextEdit textEditMdl;
        private CheckEdit checkEditAdd;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public CombineSFclsParam()
        {
            InitializeComponent();
        }

        public void getData(out List<string> denlist, out string strMdlURL, out bool isAddMainCtrl)
        {
            denlist = new List<string>(memoEditUrls.Lines);
            denlist.RemoveAll(u => u.Trim().Length == 0);
            strMdlURL = textEditMdl.Text.Trim();
            isAddMainCtrl = checkEditAdd.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> denlist;
            string url;
            bool add;
            getData(out denlist, out url, out add);
            if (denlist.Count < 1 || url.Length < 1)
            {
                XtraMessageBox.Show("请输入要追加的类和目标类！", "提示");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.memoEditUrls = new MemoEdit();
            this.textEditMdl = new TextEdit();
            this.checkEditAdd = new CheckEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            FormRows.Label(this, "追加类(每行一个):", 12, 12);
            this.memoEditUrls.Location = new Point(110, 10);
            this.memoEditUrls.Size = new Size(300, 80);
            FormRows.Label(this, "目标类:", 12, 102);
            this.textEditMdl.Location = new Point(110, 100);
            this.textEditMdl.Size = new Size(300, 20);
            this.checkEditAdd.Location = new Point(108, 128);
            this.checkEditAdd.Size = new Size(200, 19);
            this.checkEditAdd.Properties.Caption = "目标类添加到场景";
            this.checkEditAdd.Checked = true;
            this.Controls.AddRange(new Control[] { this.memoEditUrls, this.textEditMdl, this.checkEditAdd });
            FormRows.Buttons(this, this.btnOK, this.btnCancel, 160);
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.Text = "简单要素类追加";
            this.ResumeLayout(false);
        }
    }
}
