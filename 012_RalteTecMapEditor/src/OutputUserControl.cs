namespace RalteTec.MapEditor
{
    /// <summary>
    /// Output User Control控件
    /// </summary>
    public class OutputUserControl : DevExpress.XtraEditors.XtraUserControl
    {

        public OutputUserControl()
        {
            InitializeComponent();
        }

        public void AddString(string srcKey, string content)
        {
        }

        public void Clear(bool bAll)
        {
        }

        public void SetString(string arg1, string format)
        {
        }

        public void Clear(string key)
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
