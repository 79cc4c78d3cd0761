// Stand-in for the GIS SDK's class item value.
namespace RalteTec.GeoMap
{
    public class ClassItemValue
    {
        public string EndValue { get; set; }
        public string StartValue { get; set; }
        public ClassItemType Type { get; set; }
    }
}
