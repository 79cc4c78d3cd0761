// Stand-in for the GIS SDK's terrain layer (a group of elevation and image layers).
namespace RalteTec.Scene3D
{
    public class TerrainLayer : Group3DLayer
    {
        // Heights are shown as stored (no exaggeration).
        private readonly double elevationScale = 1;

        public void GetElevationScale(ref double scale)
        {
            scale = elevationScale;
        }

        /// <summary>The box the terrain covers: its XY range and its lowest and highest ground.</summary>
        public RalteTec.GeoObjects.Geometry3D.Rect3D GetExtent()
        {
            Terrain terrain = Terrain.Of(this);
            return terrain != null ? terrain.Extent : new RalteTec.GeoObjects.Geometry3D.Rect3D();
        }
    }
}
