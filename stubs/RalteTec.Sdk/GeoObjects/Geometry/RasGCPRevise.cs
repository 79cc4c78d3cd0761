// Stand-in for the GIS SDK's ras gcprevise.
namespace RalteTec.GeoObjects.Geometry
{
    /// <summary>Control point files: one point a line, tab-separated: ID, pixel, line, X, Y, Z, in use, information.</summary>
    public static class RasGCPRevise
    {
        private static readonly System.Globalization.CultureInfo Inv = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>Appends the control points of the file to the list (made when null); lines that are not points are skipped.</summary>
        public static void ReadGCPFile(string text, ref System.Collections.Generic.List<RalteTec.Analysis.Correction.GCP> gcpList)
        {
            if (gcpList == null)
                gcpList = new System.Collections.Generic.List<RalteTec.Analysis.Correction.GCP>();
            if (string.IsNullOrEmpty(text) || !System.IO.File.Exists(text))
                return;
            foreach (string line in System.IO.File.ReadAllLines(text))
            {
                string[] p = line.Split('\t');
                double pixel, row, x, y;
                int z, inUse;
                if (p.Length < 7 || !double.TryParse(p[1], System.Globalization.NumberStyles.Float, Inv, out pixel) || !double.TryParse(p[2], System.Globalization.NumberStyles.Float, Inv, out row)
                    || !double.TryParse(p[3], System.Globalization.NumberStyles.Float, Inv, out x) || !double.TryParse(p[4], System.Globalization.NumberStyles.Float, Inv, out y)
                    || !int.TryParse(p[5], out z) || !int.TryParse(p[6], out inUse))
                    continue;
                gcpList.Add(new RalteTec.Analysis.Correction.GCP { ID = p[0], GCPPixel = pixel, GCPLine = row, GCPX = x, GCPY = y, GCPZ = z, IsInUse = inUse, Information = p.Length > 7 ? p[7] : "" });
            }
        }
        public static void WriteGCPFile(System.Collections.Generic.List<RalteTec.Analysis.Correction.GCP> gcpList, string fileName)
        {
            var lines = new System.Collections.Generic.List<string>();
            foreach (RalteTec.Analysis.Correction.GCP g in gcpList ?? new System.Collections.Generic.List<RalteTec.Analysis.Correction.GCP>())
                lines.Add(string.Join("\t", g.ID ?? "", g.GCPPixel.ToString("R", Inv), g.GCPLine.ToString("R", Inv), g.GCPX.ToString("R", Inv), g.GCPY.ToString("R", Inv),
                    g.GCPZ.ToString(Inv), g.IsInUse.ToString(Inv), (g.Information ?? "").Replace('\t', ' ').Replace('\n', ' ')));
            System.IO.File.WriteAllLines(fileName, lines);
        }
    }
}
