// Stand-in for the GIS SDK's kinds of scene render element (water, particles).
namespace RalteTec.Scene3D
{
    public enum RenderElementType
    {
        Water = 0,
        Particle = 1,
    }
}
