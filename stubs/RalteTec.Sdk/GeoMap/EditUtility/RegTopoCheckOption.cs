// Stand-in for the GIS SDK's reg topo check option.
namespace RalteTec.GeoMap.EditUtility
{
    public class RegTopoCheckOption
    {
        public bool Overlap { get; set; }
        public bool SingleReg { get; set; }
        public bool SmallReg { get; set; }
    }
}
