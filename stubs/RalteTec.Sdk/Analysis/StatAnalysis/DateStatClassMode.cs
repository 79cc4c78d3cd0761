// Stand-in for the GIS SDK's attribute-statistics class mode for date fields.
namespace RalteTec.Analysis.StatAnalysis
{
    public enum DateStatClassMode
    {
        MODE_BY_USER,
    }
}
