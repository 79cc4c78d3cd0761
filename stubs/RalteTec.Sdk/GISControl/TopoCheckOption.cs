// Stand-in for the GIS SDK's topo check option.
namespace RalteTec.GISControl
{
    public class TopoCheckOption
    {
        public bool AcrossArc { get; set; }
        public bool DangleArc { get; set; }
        public bool DelShortArc { get; set; }
        public bool RepeatArc { get; set; }
        public bool RepeatDot { get; set; }
        public bool SelfCross { get; set; }
        public bool ShortArc { get; set; }
    }
}
