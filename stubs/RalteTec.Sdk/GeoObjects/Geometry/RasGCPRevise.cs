// Stand-in for the GIS SDK's ras gcprevise.
namespace RalteTec.GeoObjects.Geometry
{
    public static class RasGCPRevise
    {
        public static void ReadGCPFile(string text, ref System.Collections.Generic.List<RalteTec.Analysis.Correction.GCP> gcpList)
        {
        }
        public static void WriteGCPFile(System.Collections.Generic.List<RalteTec.Analysis.Correction.GCP> gcpList, string fileName)
        {
        }
    }
}
