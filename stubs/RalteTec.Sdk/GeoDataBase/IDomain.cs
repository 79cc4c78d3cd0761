// Stand-in for the GIS SDK's attribute domain: the values a field may take.
using RalteTec.GeoObjects.Att;

namespace RalteTec.GeoDataBase
{
    public interface IDomain
    {
        string Name { get; set; }
        string Description { get; set; }
        DomainType Type { get; }
        FieldType FieldType { get; set; }
    }
}
