// Stand-in for the GIS SDK's axes of an axial exploded view, in the order the explosion dialog lists them.
namespace RalteTec.Scene3D
{
    public enum AxisDirection
    {
        ANYAXIS = 0,
        eAxis_BX = 1,
        eAxis_BY = 2,
        eAxis_BZ = 3,
        eAxis_X = 4,
        eAxis_Y = 5,
        eAxis_Z = 6,
    }
}
