// Stand-in for the GIS SDK's edit def param.
namespace RalteTec.GeoMap.EditUtility
{
    public class EditDefParam
    {
        public double CleanRadius { get; set; }
        public double Paralldis { get; set; }
        public bool RealTimeInputAttr { get; set; }
        public double ReduceRate { get; set; }
        public double SmoothRadius { get; set; }
        public int TopoErrorSize { get; set; }
        public object XorColor { get; set; }
    }
}
