// Stand-in for the GIS SDK's regular polygon pipe section: the number of edges, the radius and the wall thickness.
namespace RalteTec.G3DAnalysis.GeoModeling
{
    public class PipePolySec : PipeSection
    {
        public PipePolySec()
        {
        }

        public PipePolySec(int edgeNum, double radius, double ply)
        {
            New(edgeNum, radius, ply);
        }

        public int EdgeNum { get; set; } = 6;
        public double Radius { get; set; } = 1;

        public void New(int edgeNum, double radius, double ply)
        {
            EdgeNum = edgeNum;
            Radius = radius;
            Ply = ply;
        }

        internal override System.Collections.Generic.List<double[]> Outline()
        {
            return Regular(EdgeNum, Radius, System.Math.PI / EdgeNum);
        }
    }
}
