// Stand-in for the GIS SDK's kinds of geodatabase rule (callers spell each kind several ways; one value per kind).
namespace RalteTec.GeoDataBase
{
    public enum RuleType
    {
        Att = 1, AttRule = Att, AttributeRule = Att, RT_ATTRIBUTERULE = Att, eAttrRule = Att,
        Relation = 2, RelRule = Relation, RelationshipRule = Relation, RT_RELARULE = Relation, eRelaRule = Relation,
        Topo = 3, TopoRule = Topo, TopologyRule = Topo, RT_TOPORULE = Topo, eTopoRule = Topo,
        E2ERuleInFD = 4, EECRule = E2ERuleInFD, Element2ElementRule = E2ERuleInFD, RT_EDGETOEDGERULE = E2ERuleInFD, eConnRule = E2ERuleInFD,
        E2NRuleInFD = 5, JNCRule = E2NRuleInFD, Element2NodeRule = E2NRuleInFD, RT_EDGETOPOINTRULE = E2NRuleInFD, eNodeConn = E2NRuleInFD,
        AttSrtKey = 6,
        RELKey = 7,
        RuleLyrDisplay = 8,
        SFCLSMax = 9,
        SFCLSMin = 10
    }
}
