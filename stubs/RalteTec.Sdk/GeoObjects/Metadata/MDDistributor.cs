// Stand-in for the GIS SDK's metadata distributor.
namespace RalteTec.GeoObjects.Metadata
{
    [System.Serializable]
    public class MDDistributor
    {
        public string Name { get; set; }
        public string Organization { get; set; }
        public MDContact Contact { get; set; }
    }
}
