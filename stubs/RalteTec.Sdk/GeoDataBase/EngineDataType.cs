// Stand-in for the GIS SDK's kinds of data the engine shows (a feature line is a 3D layer of the scene).
namespace RalteTec.GeoDataBase
{
    public enum EngineDataType
    {
        FetLine = 3,
    }
}
