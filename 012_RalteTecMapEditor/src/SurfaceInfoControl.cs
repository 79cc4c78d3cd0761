namespace RalteTec.MapEditor
{
    /// <summary>
    /// Surface Info Control控件
    /// </summary>
    public class SurfaceInfoControl : DevExpress.XtraEditors.XtraUserControl
    {

        public SurfaceInfoControl(RalteTec.Scene3D.Vector3DLayer layer3D)
        {
            InitializeComponent();
        }

        public RalteTec.GeoObjects.Info.GeomInfo GeoInfo { get; set; }

        public RalteTec.Scene3D.Vector3DLayer Vec3DLayer { get; set; }

        public event GeoInfoChangedEventHandler GeoInfoChanged;

        private void InitializeComponent()
        {
            SuspendLayout();
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
