using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 自动合并体参数：体类 URL（每行一个）、合并依据的属性字段、结果类 URL
    /// </summary>
    public class AutoCombineEntParam : XtraForm
    {
        private MemoEdit memoEditUrls;
        private TextEdit textEditField;
        private TextEdit textEditOut;
        private CheckEdit checkEditAdd;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public AutoCombineEntParam()
        {
            InitializeComponent();
        }

        public void getData(out List<String> url, out string field, out string outurl, out bool isAdd)
        {
            url = new List<string>(memoEditUrls.Lines);
            url.RemoveAll(u => u.Trim().Length == 0);
            field = textEditField.Text.Trim();
            outurl = textEditOut.Text.Trim();
            isAdd = checkEditAdd.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> url;
            string field, outurl;
            bool isAdd;
            getData(out url, out field, out outurl, out isAdd);
            if (url.Count < 1 || field.Length < 1 || outurl.Length < 1)
            {
                XtraMessageBox.Show("请输入体类、属性字段和结果类！", "提示");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.memoEditUrls = new MemoEdit();
            this.textEditField = new TextEdit();
            this.textEditOut = new TextEdit();
            this.checkEditAdd = new CheckEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            FormRows.Label(this, "体类(每行一个):", 12, 12);
            this.memoEditUrls.Location = new Point(110, 10);
            this.memoEditUrls.Size = new Size(300, 80);
            FormRows.Label(this, "属性字段:", 12, 102);
            this.textEditField.Location = new Point(110, 100);
            this.textEditField.Size = new Size(300, 20);
            FormRows.Label(this, "结果类:", 12, 132);
            this.textEditOut.Location = new Point(110, 130);
            this.textEditOut.Size = new Size(300, 20);
            this.checkEditAdd.Location = new Point(108, 158);
            this.checkEditAdd.Size = new Size(200, 19);
            this.checkEditAdd.Properties.Caption = "结果添加到场景";
            this.checkEditAdd.Checked = true;
            FormRows.Buttons(this, this.btnOK, this.btnCancel, 190);
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.AddRange(new Control[] { this.memoEditUrls, this.textEditField, this.textEditOut, this.checkEditAdd });
            this.Text = "自动合并体";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 参数窗口的布局：标签与确定、取消按钮
    /// </summary>
    internal static class FormRows
    {
        public static void Label(Form form, string text, int x, int y)
        {
            LabelControl label = new LabelControl();
            label.Location = new Point(x, y + 3);
            label.Size = new Size(96, 14);
            label.Text = text;
            form.Controls.Add(label);
        }

        public static void Buttons(Form form, SimpleButton ok, SimpleButton cancel, int y)
        {
            ok.Location = new Point(254, y);
            ok.Size = new Size(75, 23);
            ok.Text = "确定";
            cancel.Location = new Point(335, y);
            cancel.Size = new Size(75, 23);
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.ClientSize = new Size(422, y + 36);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
