// Stand-in for the GIS SDK's attribute rule: a field of a class (subtype) takes its values from a domain.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class AttRule : IRule
    {
        public string Name { get; set; }
        public RuleType Type
        {
            get { return RuleType.Att; }
        }
        public int SubType { get; set; }
        public string FldName { get; set; }
        public int DmnID { get; set; }
        public string HelpString { get; set; }
    }
}
