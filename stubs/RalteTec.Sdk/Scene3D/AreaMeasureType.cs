// Stand-in for the GIS SDK's ways of measuring an area, in the order the area dialog lists them.
namespace RalteTec.Scene3D
{
    public enum AreaMeasureType
    {
        Horizontal = 0,
        Surface = 1,
        Spatial = 2,
    }
}
