// Stand-in for the GIS SDK's topology fault: its kind, the feature (OID), the surface (index, and subIndex within a body of a
// multi-body; -1 for the whole), and the point (pID), triangle (tID) or edge (segID, two point indexes) at fault; -1 where none is.
namespace RalteTec.G3DAnalysis.Topo
{
    public class TopoErrorInfo
    {
        public TopoErrorType type;
        public long OID;
        public int index = -1;
        public int subIndex = -1;
        public int pID = -1;
        public int tID = -1;
        public int[] segID = { -1, -1 };
    }
}
