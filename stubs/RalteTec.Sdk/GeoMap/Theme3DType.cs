// Stand-in for the GIS SDK's theme3dtype.
namespace RalteTec.GeoMap
{
    public enum Theme3DType
    {
        Unique,
        MutilPart,
        t3dtDataRepresent,
        T3DT_UNIQUEVALUE,
        t3dtMultizoning,
        t3dtUniqueVa,
        t3dtUniqueVal,
    }
}
