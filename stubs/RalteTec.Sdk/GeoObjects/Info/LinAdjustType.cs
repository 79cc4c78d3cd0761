// Stand-in for the GIS SDK's lin adjust type.
namespace RalteTec.GeoObjects.Info
{
    public enum LinAdjustType
    {
        altMove,
        altSmooth,
        altNoAdjust,
    }
}
