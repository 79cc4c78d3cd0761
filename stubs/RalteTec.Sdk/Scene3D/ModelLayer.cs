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

        /// <summary>Sets the folder the layer's model cache is made in: 1, or 0 for an empty path.</summary>
        public int SetCachePath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return 0;
            cachePath = path;
            return 1;
        }

        public void SetVisible(bool visible)
        {
            if (!visible)
                State = RalteTec.GeoMap.LayerState.Invisible;
            else if (State == RalteTec.GeoMap.LayerState.Invisible)
                State = RalteTec.GeoMap.LayerState.Visible;
        }
        /// <summary>How the models are drawn: streamed (a tiled model dataset opened from a file or folder) or as the models of a
        /// geodatabase class (a GDBP URL).</summary>
        public ModelRenderType GetRenderType()
        {
            return !string.IsNullOrEmpty(URL) && !URL.StartsWith("GDBP://", System.StringComparison.OrdinalIgnoreCase) ? ModelRenderType.Render_StreamModel : ModelRenderType.Render_Model;
        }
        public System.Guid SysLibraryGuid { get; set; }
    }
}
