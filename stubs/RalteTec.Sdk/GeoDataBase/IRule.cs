// Stand-in for the GIS SDK's geodatabase rule (attribute, relation, topology or network rule).
namespace RalteTec.GeoDataBase
{
    public interface IRule
    {
        string Name { get; set; }
        RuleType Type { get; }
        string HelpString { get; set; }
    }
}
