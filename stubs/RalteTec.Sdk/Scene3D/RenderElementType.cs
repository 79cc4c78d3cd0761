// Stand-in for the GIS SDK's kinds of scene render element (particles, water); callers ask for particles as kind 0.
namespace RalteTec.Scene3D
{
    public enum RenderElementType
    {
        Particle = 0,
        Water = 1,
    }
}
