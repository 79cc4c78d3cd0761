// Stand-in for the GIS SDK's relation rule: how many destination objects an origin object may have.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class RelRule : IRule
    {
        public string Name { get; set; }
        public RuleType Type
        {
            get { return RuleType.Relation; }
        }
        public int OrigClsID { get; set; }
        public int OrigSubType { get; set; }
        public int DestClsID { get; set; }
        public int DestSubType { get; set; }
        public int OrigMinCard { get; set; }
        public int OrigMaxCard { get; set; }
        public int DestMinCard { get; set; }
        public int DestMaxCard { get; set; }
        public string HelpString { get; set; }
    }
}
