// Stand-in for the GIS SDK's map decoration.
namespace RalteTec.GeoMap
{
    public class MapDecoration
    {
        public int Add(Decoration newDecoration)
        {
            return default;
        }
        public void Calculate()
        {
        }
        public void Dispose()
        {
        }
        public void FromXML(object arg1)
        {
        }
        public Decoration Get(string arg1)
        {
            return default;
        }
        public int GetLocation(string arg1, out double x, out double y, out string leftname, out string topname, out string rightname, out string bellowname, out double rotation, out double offset, out string viewfieldname, out string align, out string downlayerfieldname, out string downlayeralign, out double viewmaxvalue, out double viewminvalue, out byte placedPos)
        {
            x = default;
            y = default;
            leftname = default;
            topname = default;
            rightname = default;
            bellowname = default;
            rotation = default;
            offset = default;
            viewfieldname = default;
            align = default;
            downlayerfieldname = default;
            downlayeralign = default;
            viewmaxvalue = default;
            viewminvalue = default;
            placedPos = default;
            return default;
        }
        public void Make(DataCanvas dataCanvas)
        {
        }
        public void Remove(string key)
        {
        }
        public int SetLocation(string strDecoration, double px, double py, string xref1, string xdot1, string xref2, string xdot2, double pxref, double dx, string yref1, string ydot1, string yref2, string ydot2, double pyref, double dy, byte angle)
        {
            return default;
        }
        public object ToXML()
        {
            return default;
        }
        public int Num { get; set; }
        public Decoration Get(int i)
        {
            return default;
        }
    }
}
