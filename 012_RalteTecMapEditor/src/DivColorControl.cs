namespace RalteTec.MapEditor
{
    /// <summary>
    /// Div Color Control控件
    /// </summary>
    public class DivColorControl : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.TextEdit textEdit_Title;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Value;
        private DevExpress.XtraEditors.LabelControl label_Title;
        private DevExpress.XtraEditors.LabelControl label_Value;

        public DivColorControl()
        {
            InitializeComponent();
        }

        public System.Drawing.Color DisplayColor { get; set; }

        public string Title
        {
            get { return textEdit_Title.Text; }
            set { textEdit_Title.Text = value ?? ""; }
        }

        public int Value
        {
            get { return (int)spinEdit_Value.Value; }
            set { spinEdit_Value.Value = (decimal)value; }
        }

        public event System.EventHandler ValueChanged;

        private void InitializeComponent()
        {
            SuspendLayout();
            label_Title = new DevExpress.XtraEditors.LabelControl();
            label_Title.Text = "Title";
            label_Title.SetBounds(12, 15, 130, 20);
            textEdit_Title = new DevExpress.XtraEditors.TextEdit();
            textEdit_Title.SetBounds(150, 12, 200, 22);
            Controls.Add(label_Title);
            Controls.Add(textEdit_Title);
            label_Value = new DevExpress.XtraEditors.LabelControl();
            label_Value.Text = "Value";
            label_Value.SetBounds(12, 43, 130, 20);
            spinEdit_Value = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Value.SetBounds(150, 40, 200, 22);
            spinEdit_Value.Properties.MinValue = -1000000000;
            spinEdit_Value.Properties.MaxValue = 1000000000;
            Controls.Add(label_Value);
            Controls.Add(spinEdit_Value);
            spinEdit_Value.Properties.IsFloatValue = false;
            spinEdit_Value.EditValueChanged += (sender, e) => ValueChanged?.Invoke(this, e);
            Size = new System.Drawing.Size(380, 76);
            ResumeLayout(false);
        }
    }
}
