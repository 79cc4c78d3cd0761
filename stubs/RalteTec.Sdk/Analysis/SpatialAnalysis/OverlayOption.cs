// Stand-in for the GIS SDK's overlay option.
namespace RalteTec.Analysis.SpatialAnalysis
{
    public class OverlayOption
    {
        public RalteTec.GeoDataBase.OverlayAttOptType AttOptType { get; set; }
        public bool CleanNode { get; set; }
        public RalteTec.GeoDataBase.OverlayInfoOptType InfoOptType { get; set; }
        public bool LabelPnt { get; set; }
        public OverlayType OverlayType { get; set; }
        public bool ValidReg { get; set; }
    }
}
