// Stand-in for the GIS SDK's line tip categore.
namespace RalteTec.PlugUtility
{
    public enum LineTipCategore
    {
        ModifyFieldValue,
    }
}
