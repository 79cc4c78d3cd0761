namespace RalteTec.MapEditor
{
    /// <summary>
    /// Decoration Control控件
    /// </summary>
    public class DecorationControl : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.CheckEdit checkEdit_Changed;
        private DevExpress.XtraEditors.LabelControl label_Changed;

        public DecorationControl(object type, object arg2, object arg3, bool arg4)
        {
            InitializeComponent();
        }

        public bool Changed
        {
            get { return checkEdit_Changed.Checked; }
            set { checkEdit_Changed.Checked = value; }
        }

        public System.Windows.Forms.Control OwnerControl { get; set; }

        public object Xml { get; set; }

        public event RalteTec.Desktop.UI.Controls.ParamEditControl.ParamSetHandler ParamValueChanged;

        private void InitializeComponent()
        {
            SuspendLayout();
            label_Changed = new DevExpress.XtraEditors.LabelControl();
            label_Changed.Text = "Changed";
            label_Changed.SetBounds(12, 15, 130, 20);
            checkEdit_Changed = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Changed.SetBounds(150, 12, 200, 22);
            Controls.Add(label_Changed);
            Controls.Add(checkEdit_Changed);
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
