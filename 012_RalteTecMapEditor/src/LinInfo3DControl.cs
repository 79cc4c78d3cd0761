namespace RalteTec.MapEditor
{
    public class LinInfo3DControl : DevExpress.XtraEditors.XtraUserControl
    {
        public LinInfo3DControl(RalteTec.Scene3D.Vector3DLayer layer3D)
        {
        }
        public event GeoInfoChangedEventHandler GeoInfoChanged;
        public event System.EventHandler NeedResize;
        public RalteTec.GeoObjects.Info.GeomInfo GeoInfo { get; set; }
        public RalteTec.Scene3D.Vector3DLayer Vec3DLayer { get; set; }
    }
}
