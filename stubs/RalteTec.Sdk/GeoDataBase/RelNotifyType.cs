// Stand-in for the GIS SDK's relation notification directions.
namespace RalteTec.GeoDataBase
{
    public enum RelNotifyType
    {
        None = 0,
        Forward = 1,
        Backward = 2,
        Both = 3
    }
}
