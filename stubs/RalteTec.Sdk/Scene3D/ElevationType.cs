// Stand-in for the GIS SDK's height mode of a 3D label (callers spell each mode several ways; one value per mode).
namespace RalteTec.Scene3D
{
    public enum ElevationType
    {
        Absolute = 0, ALTITUDE = Absolute, AbsoluteToGround = Absolute, G3D_ELEVATION_WORLD = Absolute,
        RelativeToGround = 1, ElevationType_RelativeToGround = RelativeToGround, Relative = RelativeToGround, TerrainRelative = RelativeToGround,
        ClampToGround = 2, Surface = ClampToGround, TerrainClampLabel = ClampToGround,
        BaseScene = 3
    }
}
