// Stand-in for the GIS SDK's gistool sub type.
namespace RalteTec.GISControl
{
    public enum GISToolSubType
    {
        ModifyAngle,
    }
}
