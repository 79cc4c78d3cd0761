// Stand-in for the GIS SDK's reg tip categore.
namespace RalteTec.PlugUtility
{
    public enum RegTipCategore
    {
        ModifyFieldValue,
    }
}
