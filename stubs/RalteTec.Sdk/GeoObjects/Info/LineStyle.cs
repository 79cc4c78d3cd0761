// Stand-in for the GIS SDK's line style (the *LIN names are the same five styles by their other names).
namespace RalteTec.GeoObjects.Info
{
    public enum LineStyle
    {
        COMM,
        SPEC,
        LINDUAN,
        DIANLIU,
        ARROW,
        COMMONLIN = COMM,
        SHAPELIN = SPEC,
        FALSELIN = LINDUAN,
        CLINE = DIANLIU,
        ARROWLIN = ARROW,
    }
}
