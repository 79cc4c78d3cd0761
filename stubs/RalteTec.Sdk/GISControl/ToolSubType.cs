// Stand-in for the GIS SDK's tool sub type.
namespace RalteTec.GISControl
{
    public enum ToolSubType
    {
        stLine,
    }
}
