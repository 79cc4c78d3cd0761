// Stand-in for the GIS SDK's chart theme represent info.
namespace RalteTec.GeoMap
{
    public class ChartThemeRepresentInfo
    {
        public double BarSpace { get; set; }
        public int LineColor { get; set; }
        public double MaxAttSum { get; set; }
        public double MaxLength { get; set; }
        public double MinAttSum { get; set; }
        public double MinRadius { get; set; }
        public int PieSizeFixFlag { get; set; }
        public int PieTiltedAngle { get; set; }
        public double PlotRadius { get; set; }
        public double RingabPercent { get; set; }
        public int StartAngle { get; set; }
        public double ThickPersent { get; set; }
        public double Width { get; set; }
    }
}
