// Stand-in for the GIS SDK's tool type.
namespace RalteTec.GISControl
{
    public enum ToolType
    {
        Null,
    }
}
