// Stand-in for the GIS SDK's line style.
namespace RalteTec.GeoObjects.Info
{
    public enum LineStyle
    {
        COMM,
        SPEC,
        LINDUAN,
        DIANLIU,
        ARROW,
        COMMONLIN,
        SHAPELIN,
        FALSELIN,
        CLINE,
        ARROWLIN,
    }
}
