// Stand-in for the GIS SDK's kinds of data a 3D edit-history entry holds.
namespace RalteTec.Scene3D
{
    public enum OGDataOperType
    {
        None = 0,
        ModelType = 1,
    }
}
