using System;
using System.Windows.Forms;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 保存 SQL 语句：输入语句的描述（名称），从上次载入语句的描述开始
    /// </summary>
    public class SaveSQLSentence : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelControl_Name;
        private DevExpress.XtraEditors.TextEdit textEdit_Name;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public SaveSQLSentence(string selSQLExp)
        {
            InitializeComponent();
            textEdit_Name.Text = selSQLExp ?? "";
        }

        /// <summary>
        /// 语句名称（描述）
        /// </summary>
        public string SQLSentenceName
        {
            get { return textEdit_Name.Text.Trim(); }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            if (SQLSentenceName.Length == 0)
            {
                XMessageBox.Information("请输入语句描述。");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelControl_Name = new DevExpress.XtraEditors.LabelControl();
            labelControl_Name.Text = "语句描述:";
            labelControl_Name.SetBounds(12, 15, 70, 20);
            textEdit_Name = new DevExpress.XtraEditors.TextEdit();
            textEdit_Name.Name = "textEdit_Name";
            textEdit_Name.SetBounds(88, 12, 240, 22);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.SetBounds(158, 48, 80, 26);
            simpleButton_OK.Click += new EventHandler(simpleButton_OK_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(248, 48, 80, 26);
            Controls.AddRange(new Control[] { labelControl_Name, textEdit_Name, simpleButton_OK, simpleButton_Cancel });
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "保存SQL语句";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(340, 86);
            ResumeLayout(false);
        }
    }
}
