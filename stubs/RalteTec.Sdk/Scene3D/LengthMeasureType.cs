// Stand-in for the GIS SDK's ways of measuring a length, in the order the distance dialog lists them.
namespace RalteTec.Scene3D
{
    public enum LengthMeasureType
    {
        Horizontal = 0,
        Spatial = 1,
        Surface = 2,
        Vertical = 3,
    }
}
