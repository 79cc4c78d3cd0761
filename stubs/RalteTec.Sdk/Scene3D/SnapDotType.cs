// Stand-in for the GIS SDK's kinds of point a 3D snapper catches (the snapper's SnapType3D bits, summed into a mask).
namespace RalteTec.Scene3D
{
    public enum SnapDotType
    {
        emProjectPnt_Type = 0x00001000,
        emCrossDot_Type = 0x00002000,
    }
}
