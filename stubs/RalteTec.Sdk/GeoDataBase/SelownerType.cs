// Stand-in for the GIS SDK's selowner type.
namespace RalteTec.GeoDataBase
{
    public enum SelownerType
    {
        SelOK,
    }
}
