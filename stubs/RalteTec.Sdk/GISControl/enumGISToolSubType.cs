// Stand-in for the GIS SDK's tool sub type numbers as an enum.
namespace RalteTec.GISControl
{
    public enum enumGISToolSubType
    {
        NoSubType = 0,
        stLine = 1,
    }
}
