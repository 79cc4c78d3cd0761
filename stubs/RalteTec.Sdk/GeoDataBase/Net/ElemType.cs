// Stand-in for the GIS SDK's elem type.
namespace RalteTec.GeoDataBase.Net
{
    public enum ElemType
    {
        E,
        N,
    }
}
