namespace RalteTec.MapEditor
{
    public class GraphChangeForm : DevExpress.XtraEditors.XtraForm
    {
        public GraphChangeForm(RalteTec.GeoObjects.Geometry.TransParams s_TransParams, RalteTec.GeoObjects.Geometry.Dot s_OrigDot, bool s_ChgParam)
        {
        }
        public bool GetChgParam()
        {
            return default;
        }
        public RalteTec.GeoObjects.Geometry.Dot GetOrigDot()
        {
            return default;
        }
        public RalteTec.GeoObjects.Geometry.TransParams GetTransParams()
        {
            return default;
        }
    }
}
