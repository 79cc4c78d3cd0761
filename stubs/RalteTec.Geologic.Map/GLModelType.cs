// Stand-in for the GIS SDK's kinds of geologic model (a region model is shown as a 3D layer of the scene).
namespace RalteTec.Geologic.Map
{
    public enum GLModelType
    {
        GLREGION = 3,
    }
}
