// Stand-in for the GIS SDK's ways a particle texture blends with the scene (in the order the particle panel lists them).
namespace RalteTec.Scene3D
{
    public enum SceneBlendType
    {
        TransparentAlpha = 0,
        TransparentColour = 1,
        Add = 2,
        Modulate = 3,
    }
}
