// Stand-in for the GIS SDK's gcp.
namespace RalteTec.Analysis.Correction
{
    public class GCP
    {
        public double GCPLine { get; set; }
        public double GCPPixel { get; set; }
        public double GCPX { get; set; }
        public double GCPY { get; set; }
        public int GCPZ { get; set; }
        public string ID { get; set; }
        public string Information { get; set; }
        public int IsInUse { get; set; }
    }
}
