namespace RalteTec.MapEditor
{
    public class BookMarkCtr : DevExpress.XtraEditors.XtraUserControl
    {
        public BookMarkCtr(RalteTec.PluginEngine.IApplication app)
        {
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
    }
}
