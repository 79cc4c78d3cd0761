// Stand-in for the GIS SDK's attribute-statistics class mode (how a numeric field's values are classed).
namespace RalteTec.Analysis.StatAnalysis
{
    public enum StatClassMode
    {
        MODE_NATURE_DECIMAL,
    }
}
