// Stand-in for the GIS SDK's region operation types (how an atom region operation combines regions).
namespace RalteTec.GISControl
{
    public enum RegOperType
    {
        Merge,
        Intersect,
        RemoveVoerlap,
        Subtract,
        EraseOutter,
    }
}
