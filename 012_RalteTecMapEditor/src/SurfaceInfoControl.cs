namespace RalteTec.MapEditor
{
    public class SurfaceInfoControl : DevExpress.XtraEditors.XtraUserControl
    {
        public SurfaceInfoControl(RalteTec.Scene3D.Vector3DLayer layer3D)
        {
        }
        public event GeoInfoChangedEventHandler GeoInfoChanged;
        public RalteTec.GeoObjects.Info.GeomInfo GeoInfo { get; set; }
        public RalteTec.Scene3D.Vector3DLayer Vec3DLayer { get; set; }
    }
}
