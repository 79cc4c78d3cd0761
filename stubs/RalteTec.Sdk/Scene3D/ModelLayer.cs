// Stand-in for the GIS SDK's 3D model layer (surfaces and bodies).
namespace RalteTec.Scene3D
{
    public class ModelLayer : Vector3DLayer
    {
        private RalteTec.GeoObjects.Geometry.Dot3D scale = new RalteTec.GeoObjects.Geometry.Dot3D(1, 1, 1);
        private string cachePath = "";

        /// <summary>The stretch the models are shown with in X, Y and Z.</summary>
        public RalteTec.GeoObjects.Geometry.Dot3D GetScale()
        {
            return scale.Clone();
        }

        public void SetScale(RalteTec.GeoObjects.Geometry.Dot3D scale)
        {
            if (scale == null)
                return;
            this.scale = scale.Clone();
            OnPropertyChanged("Scale3D");
        }

        public string GetCachePath()
        {
            return cachePath;
        }

        public int SetCachePath(string path)
        {
            cachePath = path ?? "";
            return default;
        }

        public void SetVisible(bool visible)
        {
            if (!visible)
                State = RalteTec.GeoMap.LayerState.Invisible;
            else if (State == RalteTec.GeoMap.LayerState.Invisible)
                State = RalteTec.GeoMap.LayerState.Visible;
        }
        public ModelRenderType GetRenderType()
        {
            return default;
        }
        public System.Guid SysLibraryGuid { get; set; }
    }
}
