// Stand-in for the GIS SDK's 3D snap kinds: one bit each (the same bits as the snapper's SnapType3D), summed to combine.
namespace RalteTec.Scene3D
{
    public enum SnapType
    {
        _ST_None = 0,
        _ST_Endpoint = 0x00001000,
        _ST_Intersection = 0x00002000,
        _ST_Midpoint = 0x00004000,
        _ST_Margin = 0x00008000,
        _ST_Element = 0x00010000,
    }
}
