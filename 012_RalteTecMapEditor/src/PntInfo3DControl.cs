namespace RalteTec.MapEditor
{
    public class PntInfo3DControl : DevExpress.XtraEditors.XtraUserControl
    {
        public PntInfo3DControl(RalteTec.Scene3D.Vector3DLayer layer3D)
        {
        }
        public event GeoInfoChangedEventHandler GeoInfoChanged;
        public RalteTec.GeoObjects.Info.GeomInfo GeoInfo { get; set; }
        public RalteTec.Scene3D.Vector3DLayer Vec3DLayer { get; set; }
    }
}
