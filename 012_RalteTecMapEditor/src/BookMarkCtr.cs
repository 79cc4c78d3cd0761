namespace RalteTec.MapEditor
{
    /// <summary>
    /// Book Mark Ctr控件
    /// </summary>
    public class BookMarkCtr : DevExpress.XtraEditors.XtraUserControl
    {

        public BookMarkCtr(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public void AddBookMark(RalteTec.GeoObjects.Geometry.Rect rect1)
        {
        }

        public void InitialMapMarkView(RalteTec.GeoMap.Map activeMap)
        {
        }

        public void ManageBookMark()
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
