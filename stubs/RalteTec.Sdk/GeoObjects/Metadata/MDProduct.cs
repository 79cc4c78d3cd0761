// Stand-in for the GIS SDK's metadata product section (dates, version, units).
using System;

namespace RalteTec.GeoObjects.Metadata
{
    [Serializable]
    public class MDProduct
    {
        public DateTime ProduceDate { get; set; }
        public DateTime ModifyDate { get; set; }
        public DateTime PublishDate { get; set; }
        public string Version { get; set; }
        public string OwnerUnit { get; set; }
        public string ProduceUnit { get; set; }
        public string PublishUnit { get; set; }
    }
}
