// Stand-in for the GIS SDK's overlay info opt type.
namespace RalteTec.GeoDataBase
{
    public enum OverlayInfoOptType
    {
        eCpLayer1,
        eCpLayer2,
        eFillInfo,
    }
}
