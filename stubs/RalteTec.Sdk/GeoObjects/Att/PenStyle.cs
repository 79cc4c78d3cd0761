// Stand-in for the GIS SDK's pen style.
namespace RalteTec.GeoObjects.Att
{
    public enum PenStyle
    {
        psRed,
        psVirtual,
        psMappingMode,
    }
}
