// Stand-in for the GIS SDK's range domain: values between a minimum and a maximum.
using RalteTec.GeoObjects.Att;

namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class RangeDomain : IDomain
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public DomainType Type
        {
            get { return DomainType.DMT_RANGE; }
        }
        public FieldType FieldType { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
    }
}
