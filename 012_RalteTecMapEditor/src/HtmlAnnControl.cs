using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 多文本注记编辑控件：注记正文与字号、字间距、尺寸、背景色、排列方向
    /// </summary>
    public class HtmlAnnControl : XtraUserControl
    {
        public RichTextBox richEditControl1;
        public SimpleButton simpleButton_OK;
        public SimpleButton simpleButton_Cancel;
        private SpinEdit spinEdit_FontSize;
        private SpinEdit spinEdit_FontGap;
        private SpinEdit spinEdit_Width;
        private SpinEdit spinEdit_Height;
        private CheckEdit checkEdit_Horizontal;
        private bool richEditEvent;

        public HtmlAnnControl()
        {
            InitializeComponent();
        }

        public HtmlAnnControl(MapControl mapControl, MapLayer mapLayer)
            : this()
        {
        }

        /// <summary>注记内容或参数改变</summary>
        public event AnnChangedHandler AnnChangedEvent;

        public bool firstShow { get; set; }
        public System.Drawing.Color BKColor { get; set; }

        public string HtmlText
        {
            get { return richEditControl1.Text; }
            set { richEditControl1.Text = value ?? ""; }
        }

        public double FontSize
        {
            get { return (double)spinEdit_FontSize.Value; }
            set { spinEdit_FontSize.Value = (decimal)value; }
        }

        public double FontGap
        {
            get { return (double)spinEdit_FontGap.Value; }
            set { spinEdit_FontGap.Value = (decimal)value; }
        }

        public double AnnWidth
        {
            get { return (double)spinEdit_Width.Value; }
            set { spinEdit_Width.Value = (decimal)value; }
        }

        public double AnnHeight
        {
            get { return (double)spinEdit_Height.Value; }
            set { spinEdit_Height.Value = (decimal)value; }
        }

        public bool Horizontal
        {
            get { return checkEdit_Horizontal.Checked; }
            set { checkEdit_Horizontal.Checked = value; }
        }

        /// <summary>正文与参数的改变从此转为AnnChangedEvent</summary>
        public void AddRichEditEvent()
        {
            if (richEditEvent)
                return;
            richEditEvent = true;
            richEditControl1.TextChanged += delegate { OnAnnChanged(); };
            spinEdit_FontSize.EditValueChanged += delegate { OnAnnChanged(); };
            spinEdit_FontGap.EditValueChanged += delegate { OnAnnChanged(); };
            spinEdit_Width.EditValueChanged += delegate { OnAnnChanged(); };
            spinEdit_Height.EditValueChanged += delegate { OnAnnChanged(); };
            checkEdit_Horizontal.CheckedChanged += delegate { OnAnnChanged(); };
        }

        private void OnAnnChanged()
        {
            if (AnnChangedEvent != null)
                AnnChangedEvent();
        }

        private void InitializeComponent()
        {
            richEditControl1 = new RichTextBox();
            simpleButton_OK = new SimpleButton();
            simpleButton_Cancel = new SimpleButton();
            spinEdit_FontSize = new SpinEdit();
            spinEdit_FontGap = new SpinEdit();
            spinEdit_Width = new SpinEdit();
            spinEdit_Height = new SpinEdit();
            checkEdit_Horizontal = new CheckEdit();
            SuspendLayout();
            richEditControl1.SetBounds(8, 8, 364, 120);
            AddRow("字号", spinEdit_FontSize, 136, 5);
            AddRow("字间距", spinEdit_FontGap, 162, 0);
            AddRow("宽度", spinEdit_Width, 188, 50);
            AddRow("高度", spinEdit_Height, 214, 20);
            checkEdit_Horizontal.Text = "横向排列";
            checkEdit_Horizontal.Checked = true;
            checkEdit_Horizontal.SetBounds(8, 240, 150, 22);
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = DialogResult.OK;
            simpleButton_OK.SetBounds(210, 272, 75, 25);
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(297, 272, 75, 25);
            simpleButton_OK.Visible = simpleButton_Cancel.Visible = false;
            Controls.AddRange(new Control[] { richEditControl1, checkEdit_Horizontal, simpleButton_OK, simpleButton_Cancel });
            Size = new Size(380, 305);
            ResumeLayout(false);
        }

        private void AddRow(string caption, SpinEdit edit, int y, decimal value)
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.SetBounds(8, y + 3, 80, 18);
            edit.Properties.MaxValue = 100000;
            edit.Properties.IsFloatValue = true;
            edit.Value = value;
            edit.SetBounds(96, y, 120, 22);
            Controls.Add(label);
            Controls.Add(edit);
        }
    }
}
