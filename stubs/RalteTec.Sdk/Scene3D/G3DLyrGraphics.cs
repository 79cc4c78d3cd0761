// Stand-in for the GIS SDK's scene graphics defaults: the look used when a caller gives none of its own.
using RalteTec.GeoObjects.Info;

namespace RalteTec.Scene3D
{
    public static class G3DLyrGraphics
    {
        /// <summary>No look of its own: graphics appended with it are drawn in the scene's default look for their geometry.</summary>
        public static GeomInfo DefSymbol3D
        {
            get { return null; }
        }
    }
}
