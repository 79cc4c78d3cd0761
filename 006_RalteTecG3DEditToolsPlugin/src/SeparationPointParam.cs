using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 分离点参数：输入线类、输入点类与三个结果类的 URL
    /// </summary>
    public class SeparationPointParam : XtraForm
    {
        private TextEdit[] textEdits;
        private CheckEdit checkEditCrePnt;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public SeparationPointParam()
        {
            InitializeComponent();
        }

        public void GetFilePath(ref string InLinExAtt, ref string InPntExAtt, ref string LinOut, ref string PntOut, ref string Out, ref bool bCrePnt)
        {
            InLinExAtt = textEdits[0].Text.Trim();
            InPntExAtt = textEdits[1].Text.Trim();
            LinOut = textEdits[2].Text.Trim();
            PntOut = textEdits[3].Text.Trim();
            Out = textEdits[4].Text.Trim();
            bCrePnt = checkEditCrePnt.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (TextEdit edit in textEdits)
            {
                if (edit.Text.Trim().Length == 0)
                {
                    XtraMessageBox.Show("请输入全部数据类！", "提示");
                    edit.Focus();
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            string[] captions = { "输入线类:", "输入点类:", "结果线类:", "结果点类:", "结果类:" };
            textEdits = new TextEdit[captions.Length];
            this.checkEditCrePnt = new CheckEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            for (int i = 0; i < captions.Length; i++)
            {
                FormRows.Label(this, captions[i], 12, 12 + i * 30);
                textEdits[i] = new TextEdit();
                textEdits[i].Location = new Point(110, 12 + i * 30);
                textEdits[i].Size = new Size(300, 20);
                this.Controls.Add(textEdits[i]);
            }
            this.checkEditCrePnt.Location = new Point(108, 162);
            this.checkEditCrePnt.Size = new Size(200, 19);
            this.checkEditCrePnt.Properties.Caption = "结果添加到场景";
            this.checkEditCrePnt.Checked = true;
            this.Controls.Add(this.checkEditCrePnt);
            FormRows.Buttons(this, this.btnOK, this.btnCancel, 192);
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.Text = "分离点";
            this.ResumeLayout(false);
        }
    }
}
