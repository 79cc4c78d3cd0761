// Stand-in for the GIS SDK's lod type.
namespace RalteTec.Scene3D
{
    public enum LodType
    {
        LOD_TYPE_RATIO,
        LOD_TYPE_ABSOLUTE,
        LOD_TYPE_MINMAX,
    }
}
