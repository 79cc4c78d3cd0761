// Stand-in for the GIS SDK's things a measurement follows (the terrain, or the models).
namespace RalteTec.Scene3D
{
    public enum MeasureRsType
    {
        eTerrain = 0,
        eModel = 1,
    }
}
