// Stand-in for the GIS SDK's elp transformation.
namespace RalteTec.GeoObjects.SpatialRef
{
    public class ElpTransformation
    {
        public static RalteTec.GeoObjects.Geometry.ElpParam GetElpParam(int arg1)
        {
            return default;
        }
        public static RalteTec.GeoObjects.Geometry.ElpTransParam GetElpTransParam(int elpTransParamIndex)
        {
            return default;
        }
        public static void LoadElpTransParam(string path)
        {
        }
        public static void SaveElpTransParam(string transFilePath)
        {
        }
        public static int ElpTransParamCount { get; set; }
    }
}
