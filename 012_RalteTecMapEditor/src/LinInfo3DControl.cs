namespace RalteTec.MapEditor
{
    /// <summary>
    /// Lin Info3 DControl控件
    /// </summary>
    public class LinInfo3DControl : DevExpress.XtraEditors.XtraUserControl
    {

        public LinInfo3DControl(RalteTec.Scene3D.Vector3DLayer layer3D)
        {
            InitializeComponent();
        }

        public RalteTec.GeoObjects.Info.GeomInfo GeoInfo { get; set; }

        public RalteTec.Scene3D.Vector3DLayer Vec3DLayer { get; set; }

        public event GeoInfoChangedEventHandler GeoInfoChanged;

        public event System.EventHandler NeedResize;

        private void InitializeComponent()
        {
            SuspendLayout();
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
