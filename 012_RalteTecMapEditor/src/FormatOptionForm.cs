namespace RalteTec.MapEditor
{
    /// <summary>
    /// 格式刷选项：格式刷复制参考图元的图形参数、属性，或两者都复制
    /// </summary>
    public class FormatOptionForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.CheckEdit checkEdit_Info;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Attr;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public FormatOptionForm()
        {
            InitializeComponent();
            FormatParam.FormatOption option = FormatParam.Option;
            checkEdit_Info.Checked = (option & FormatParam.FormatOption.FormatInfo) != 0;
            checkEdit_Attr.Checked = (option & FormatParam.FormatOption.FormatAttr) != 0;
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            FormatParam.FormatOption option = FormatParam.FormatOption.FormatNone;
            if (checkEdit_Info.Checked)
                option |= FormatParam.FormatOption.FormatInfo;
            if (checkEdit_Attr.Checked)
                option |= FormatParam.FormatOption.FormatAttr;
            FormatParam.Option = option;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.checkEdit_Info = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Attr = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // checkEdit_Info
            // 
            this.checkEdit_Info.Name = "checkEdit_Info";
            this.checkEdit_Info.Properties.Caption = "图形参数";
            this.checkEdit_Info.SetBounds(20, 14, 200, 22);
            // 
            // checkEdit_Attr
            // 
            this.checkEdit_Attr.Name = "checkEdit_Attr";
            this.checkEdit_Attr.Properties.Caption = "属性";
            this.checkEdit_Attr.SetBounds(20, 42, 200, 22);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(130, 78, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(220, 78, 80, 26);
            // 
            // FormatOptionForm
            // 
            this.Controls.Add(this.checkEdit_Info);
            this.Controls.Add(this.checkEdit_Attr);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = Plugin.Properties.Resources.String_FormatBrushOption;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(320, 116);
            this.ResumeLayout(false);
        }
    }
}
