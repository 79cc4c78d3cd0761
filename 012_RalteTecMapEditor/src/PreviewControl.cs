namespace RalteTec.MapEditor
{
    public class PreviewControl : DevExpress.XtraEditors.XtraUserControl
    {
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
        public RalteTec.GeoMap.Document Document { get; set; }
        public RalteTec.GeoMap.Map Map { get; set; }
    }
}
