// Stand-in for the GIS SDK's custom-display modes of a scene model (how a marked model is shown).
namespace RalteTec.Scene3D
{
    public enum DisplayMode
    {
        Normal = 0,
        CatchAssist = 1,
    }
}
