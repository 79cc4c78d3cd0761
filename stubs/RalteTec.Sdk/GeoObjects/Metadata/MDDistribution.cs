// Stand-in for the GIS SDK's metadata distribution section (medium, format, distributor).
namespace RalteTec.GeoObjects.Metadata
{
    [System.Serializable]
    public class MDDistribution
    {
        public string Medium { get; set; }
        public string Format { get; set; }
        public MDDistributor Distributor { get; set; }
    }
}
