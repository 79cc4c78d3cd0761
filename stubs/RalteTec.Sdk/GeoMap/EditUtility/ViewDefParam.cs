// Stand-in for the GIS SDK's default view settings of the edit environment.
namespace RalteTec.GeoMap.EditUtility
{
    public struct ViewDefParam
    {
        public bool showRuler;
        public bool showScroll;
    }
}
