// Stand-in for the GIS SDK's scene display modes (several spellings; one value per mode).
namespace RalteTec.Scene3D
{
    public enum SceneMode
    {
        Mode3D = 0, SceneMode_3D = Mode3D, Model = Mode3D, SCENE_SYMBOL = Mode3D,
        Mode2D = 1, ePlaneMode = Mode2D,
        SceneType_WorldOnRegion = 2
    }
}
