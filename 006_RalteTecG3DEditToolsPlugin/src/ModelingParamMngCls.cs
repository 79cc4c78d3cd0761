using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 运行时建模参数管理器（单例）：点、线的颜色与大小、线上加点、轮廓线构面参数；
    /// 参数保存在程序目录的“建模参数.xml”中，修改后通知各工具
    /// </summary>
    public class ModelingParamMngCls
    {
        /// <summary>
        /// 参数修改通知：ExtPnt 为真时工具须重新提取点，ClrSize 为真时点的颜色或大小改变
        /// </summary>
        public delegate long UpdateParamEvent(bool ExtPnt, bool ClrSize);

        public event UpdateParamEvent UpdateParamHand;

        private static ModelingParamMngCls Singleton = null;

        /// <summary>点颜色号</summary>
        public int colour = 6;
        /// <summary>点大小</summary>
        public double dPntSize = 6;
        /// <summary>线颜色号</summary>
        public int LinClr = 3;
        /// <summary>只提取线的首末点</summary>
        public bool onlyTopBot = false;
        /// <summary>输入线时两点之间加点</summary>
        public bool AddMoreDots = false;
        /// <summary>两点之间加点数</summary>
        public int SegPntnum = 1;
        /// <summary>加点间距</summary>
        public double SegDis = 100;
        /// <summary>加点方式：0 按点数，1 按间距</summary>
        public int addDotType = 0;
        /// <summary>面上加点的点精度</summary>
        public double DotPrecision = 0.001;
        /// <summary>轮廓线构面参数</summary>
        public ContourLinData ctrLinData = new ContourLinData();

        private string FilePath;

        public static ModelingParamMngCls CreateSingleton()
        {
            if (Singleton == null)
            {
                Singleton = new ModelingParamMngCls();
            }
            return Singleton;
        }

        /// <summary>
        /// 未创建时为空
        /// </summary>
        public static ModelingParamMngCls GetSingleton()
        {
            return Singleton;
        }

        private ModelingParamMngCls()
        {
            FilePath = Path.Combine(Application.StartupPath, "建模参数.xml");
            LoadConfigParam();
        }

        /// <summary>
        /// 打开参数设置窗口；确定后保存参数并通知各工具
        /// </summary>
        public void InitEditParamForm()
        {
            ModelingParamForm form = new ModelingParamForm(this);
            bool oldTopBot = onlyTopBot;
            int oldClr = colour;
            double oldSize = dPntSize;
            if (form.ShowDialog() == DialogResult.OK)
            {
                SaveConfigParam();
                if (UpdateParamHand != null)
                {
                    UpdateParamHand(oldTopBot != onlyTopBot, oldClr != colour || oldSize != dPntSize);
                }
            }
            form.Dispose();
        }

        public void SaveConfigParam()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("建模参数");
            doc.AppendChild(root);
            root.SetAttribute("colour", colour.ToString());
            root.SetAttribute("dPntSize", dPntSize.ToString());
            root.SetAttribute("LinClr", LinClr.ToString());
            root.SetAttribute("onlyTopBot", onlyTopBot.ToString());
            root.SetAttribute("AddMoreDots", AddMoreDots.ToString());
            root.SetAttribute("SegPntnum", SegPntnum.ToString());
            root.SetAttribute("SegDis", SegDis.ToString());
            root.SetAttribute("addDotType", addDotType.ToString());
            root.SetAttribute("DotPrecision", DotPrecision.ToString());
            root.SetAttribute("LefClr", ctrLinData.LefClr.ToString());
            root.SetAttribute("RightClr", ctrLinData.RightClr.ToString());
            root.SetAttribute("SurClr", ctrLinData.SurClr.ToString());
            root.SetAttribute("Type", ctrLinData.Type.ToString());
            try
            {
                doc.Save(FilePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
            }
        }

        private void LoadConfigParam()
        {
            if (!File.Exists(FilePath))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(FilePath);
            }
            catch (XmlException)
            {
                return;
            }
            XmlElement root = doc.DocumentElement;
            int.TryParse(root.GetAttribute("colour"), out colour);
            double.TryParse(root.GetAttribute("dPntSize"), out dPntSize);
            int.TryParse(root.GetAttribute("LinClr"), out LinClr);
            bool.TryParse(root.GetAttribute("onlyTopBot"), out onlyTopBot);
            bool.TryParse(root.GetAttribute("AddMoreDots"), out AddMoreDots);
            int.TryParse(root.GetAttribute("SegPntnum"), out SegPntnum);
            double.TryParse(root.GetAttribute("SegDis"), out SegDis);
            int.TryParse(root.GetAttribute("addDotType"), out addDotType);
            double.TryParse(root.GetAttribute("DotPrecision"), out DotPrecision);
            int.TryParse(root.GetAttribute("LefClr"), out ctrLinData.LefClr);
            int.TryParse(root.GetAttribute("RightClr"), out ctrLinData.RightClr);
            int.TryParse(root.GetAttribute("SurClr"), out ctrLinData.SurClr);
            int.TryParse(root.GetAttribute("Type"), out ctrLinData.Type);
        }
    }

    /// <summary>
    /// 建模参数设置窗口
    /// </summary>
    public class ModelingParamForm : XtraForm
    {
        private ModelingParamMngCls Param;
        private TextEdit textEditPntClr;
        private TextEdit textEditPntSize;
        private TextEdit textEditLinClr;
        private CheckEdit checkEditTopBot;
        private CheckEdit checkEditAddDots;
        private TextEdit textEditSegNum;
        private TextEdit textEditSegDis;
        private ComboBoxEdit comboBoxAddType;
        private TextEdit textEditPrecision;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public ModelingParamForm(ModelingParamMngCls param)
        {
            Param = param;
            InitializeComponent();
            textEditPntClr.Text = param.colour.ToString();
            textEditPntSize.Text = param.dPntSize.ToString();
            textEditLinClr.Text = param.LinClr.ToString();
            checkEditTopBot.Checked = param.onlyTopBot;
            checkEditAddDots.Checked = param.AddMoreDots;
            textEditSegNum.Text = param.SegPntnum.ToString();
            textEditSegDis.Text = param.SegDis.ToString();
            comboBoxAddType.SelectedIndex = param.addDotType == 1 ? 1 : 0;
            textEditPrecision.Text = param.DotPrecision.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int pntClr, linClr, segNum;
            double pntSize, segDis, precision;
            if (!int.TryParse(textEditPntClr.Text, out pntClr) || !int.TryParse(textEditLinClr.Text, out linClr)
                || !int.TryParse(textEditSegNum.Text, out segNum) || segNum < 0
                || !double.TryParse(textEditPntSize.Text, out pntSize) || pntSize <= 0
                || !double.TryParse(textEditSegDis.Text, out segDis) || segDis <= 0
                || !double.TryParse(textEditPrecision.Text, out precision) || precision <= 0)
            {
                XtraMessageBox.Show("参数输入有误！", "提示");
                return;
            }
            Param.colour = pntClr;
            Param.dPntSize = pntSize;
            Param.LinClr = linClr;
            Param.onlyTopBot = checkEditTopBot.Checked;
            Param.AddMoreDots = checkEditAddDots.Checked;
            Param.SegPntnum = segNum;
            Param.SegDis = segDis;
            Param.addDotType = comboBoxAddType.SelectedIndex;
            Param.DotPrecision = precision;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.textEditPntClr = new TextEdit();
            this.textEditPntSize = new TextEdit();
            this.textEditLinClr = new TextEdit();
            this.checkEditTopBot = new CheckEdit();
            this.checkEditAddDots = new CheckEdit();
            this.textEditSegNum = new TextEdit();
            this.textEditSegDis = new TextEdit();
            this.comboBoxAddType = new ComboBoxEdit();
            this.textEditPrecision = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            int y = 12;
            AddRow("点颜色号:", this.textEditPntClr, ref y);
            AddRow("点大小:", this.textEditPntSize, ref y);
            AddRow("线颜色号:", this.textEditLinClr, ref y);
            AddRow("", this.checkEditTopBot, ref y);
            this.checkEditTopBot.Properties.Caption = "只提取首末点";
            AddRow("", this.checkEditAddDots, ref y);
            this.checkEditAddDots.Properties.Caption = "输入线时加点";
            AddRow("加点数:", this.textEditSegNum, ref y);
            AddRow("加点间距:", this.textEditSegDis, ref y);
            AddRow("加点方式:", this.comboBoxAddType, ref y);
            this.comboBoxAddType.Properties.Items.AddRange(new object[] { "按点数", "按间距" });
            this.comboBoxAddType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            AddRow("面上点精度:", this.textEditPrecision, ref y);
            this.btnOK.Location = new Point(116, y + 6);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Location = new Point(197, y + 6);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, y + 42);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "建模参数设置";
            this.ResumeLayout(false);
        }

        private void AddRow(string caption, Control editor, ref int y)
        {
            if (caption.Length > 0)
            {
                LabelControl label = new LabelControl();
                label.Location = new Point(12, y + 3);
                label.Size = new Size(76, 14);
                label.Text = caption;
                this.Controls.Add(label);
            }
            editor.Location = new Point(96, y);
            editor.Size = new Size(176, 20);
            this.Controls.Add(editor);
            y += 28;
        }
    }
}
