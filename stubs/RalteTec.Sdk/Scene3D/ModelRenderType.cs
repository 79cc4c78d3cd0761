// Stand-in for the GIS SDK's model render type.
namespace RalteTec.Scene3D
{
    public enum ModelRenderType
    {
        Render_StreamModel,
        Render_Model,
    }
}
