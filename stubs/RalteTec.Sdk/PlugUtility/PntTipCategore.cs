// Stand-in for the GIS SDK's pnt tip categore.
namespace RalteTec.PlugUtility
{
    public enum PntTipCategore
    {
        ModifyFieldValue,
        ModifyAttSelect,
    }
}
