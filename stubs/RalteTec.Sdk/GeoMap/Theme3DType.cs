// Stand-in for the GIS SDK's kinds of 3D theme (callers spell a kind several ways; one value per kind).
namespace RalteTec.GeoMap
{
    public enum Theme3DType
    {
        Unique,
        t3dtUniqueVa = Unique,
        t3dtUniqueVal = Unique,
        MutilPart,
        T3DT_UNIQUEVALUE = MutilPart,
        t3dtDataRepresent,
        t3dtMultizoning,
    }
}
