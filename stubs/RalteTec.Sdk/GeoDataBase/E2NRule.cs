// Stand-in for the GIS SDK's edge-to-node connection rule of a network.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class E2NRule : IRule
    {
        public string Name { get; set; }
        public RuleType Type
        {
            get { return RuleType.E2NRuleInFD; }
        }
        public int EdgeClsID { get; set; }
        public int EdgeSubType { get; set; }
        public int NodeClsID { get; set; }
        public int NodeSubType { get; set; }
        public int EdgeMinCard { get; set; }
        public int EdgeMaxCard { get; set; }
        public int NodeMinCard { get; set; }
        public int NodeMaxCard { get; set; }
        public string HelpString { get; set; }
    }
}
