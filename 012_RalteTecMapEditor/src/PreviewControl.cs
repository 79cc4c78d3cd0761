namespace RalteTec.MapEditor
{
    /// <summary>
    /// Preview Control控件
    /// </summary>
    public class PreviewControl : DevExpress.XtraEditors.XtraUserControl
    {

        public PreviewControl()
        {
            InitializeComponent();
        }

        public RalteTec.GeoMap.Document Document { get; set; }

        public RalteTec.GeoMap.Map Map { get; set; }

        public RalteTec.GeoObjects.Geometry.PreviewInfo GetViewParam()
        {
            return default;
        }

        public void Relayout(bool arg1)
        {
        }

        public void SetMapOutPutRect(System.Drawing.Rectangle mapRange)
        {
        }

        public void SetPaperInfo(RalteTec.GISControl.PaperInfo paperInfo)
        {
        }

        public void SetViewParam(RalteTec.GeoObjects.Geometry.PreviewInfo info)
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
