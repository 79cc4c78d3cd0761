// Stand-in for the GIS SDK's edit def graph param.
namespace RalteTec.GISControl
{
    public static class EditDefGraphParam
    {
        public static void ShowGraphParam(MapControl mapControl, RalteTec.GeoObjects.GeomType gEOM_POINT_TYPE, bool arg3)
        {
        }
        public static void ShowGraphParam(MapControl mapControl, RalteTec.GeoObjects.GeomType eRegion)
        {
        }
        public static void ShowGraphParamEx(MapControl mapCtrl, RalteTec.GeoObjects.GeomType gT_Region, bool arg3)
        {
        }
    }
}
