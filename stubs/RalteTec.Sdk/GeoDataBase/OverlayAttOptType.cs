// Stand-in for the GIS SDK's overlay att opt type.
namespace RalteTec.GeoDataBase
{
    public enum OverlayAttOptType
    {
        eRepeat,
        eOneSel,
        eRepmerge,
    }
}
