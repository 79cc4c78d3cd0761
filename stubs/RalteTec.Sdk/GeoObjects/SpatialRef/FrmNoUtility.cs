// Stand-in for the GIS SDK's frm no utility.
namespace RalteTec.GeoObjects.SpatialRef
{
    public class FrmNoUtility
    {
        public static object CalCenterByZone(int nZone, bool arg2)
        {
            return default;
        }
        public static string CalFrmNoByLonLat(double xMin, double yMin, RalteTec.GeoObjects.Geometry.ScaleType scaleType, bool arg4, bool arg5)
        {
            return default;
        }
        public static RalteTec.GeoObjects.Geometry.Rect CalRangeByFrmNo(string arg1)
        {
            return default;
        }
        public static int CalZoneByLon(double lon, bool arg2)
        {
            return default;
        }
        public static RalteTec.GeoObjects.Geometry.FrmNoInfo ParseFrmNoInfo(string arg1)
        {
            return default;
        }
        public static string CalFrmNoByLonLat(double xMin, double yMin, int scale, bool arg4, bool arg5)
        {
            return default;
        }
    }
}
