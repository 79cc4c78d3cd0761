// Stand-in for the GIS SDK's print page style.
namespace RalteTec.GeoObjects.Info
{
    public enum PrintPageStyle
    {
        FromToPrint,
        ZoomInPrint,
    }
}
