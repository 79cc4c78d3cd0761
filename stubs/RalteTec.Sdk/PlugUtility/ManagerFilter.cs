// Stand-in for the GIS SDK's manager filter.
namespace RalteTec.PlugUtility
{
    public class ManagerFilter
    {
        public bool LoadLegendBoard { get; set; }
    }
}
