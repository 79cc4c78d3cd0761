// Stand-in for the GIS SDK's com tip categore.
namespace RalteTec.PlugUtility
{
    public enum ComTipCategore
    {
        ModifyFieldValue,
    }
}
