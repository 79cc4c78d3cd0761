// Stand-in for the GIS SDK's topology rule between an origin class and a destination class.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class TopoRule : IRule
    {
        public string Name { get; set; }
        public RuleType Type
        {
            get { return RuleType.Topo; }
        }
        public TopoRuleType TopoType { get; set; }
        public int OrigClsID { get; set; }
        public int OrigSubType { get; set; }
        public int DestClsID { get; set; }
        public int DestSubType { get; set; }
        public string HelpString { get; set; }
    }
}
