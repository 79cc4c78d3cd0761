namespace RalteTec.MapEditor
{
    /// <summary>
    /// Light Control控件
    /// </summary>
    public class LightControl : DevExpress.XtraEditors.XtraUserControl
    {

        public LightControl()
        {
            InitializeComponent();
        }

        public event System.EventHandler ColorChanged;

        public void GetHSL(out int h, out int s, out int l)
        {
            h = default;
            s = default;
            l = default;
        }

        public void SetHSL(int h, int s, int l)
        {
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
