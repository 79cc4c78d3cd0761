// Stand-in for the GIS SDK's circular pipe section: the number of segments around, the radius and the wall thickness.
namespace RalteTec.G3DAnalysis.GeoModeling
{
    public class PipeCircleSec : PipeSection
    {
        public PipeCircleSec()
        {
        }

        public PipeCircleSec(uint cirSecNum, double radius, double ply)
        {
            New((int)cirSecNum, radius, ply);
        }

        public PipeCircleSec(int cirSecNum, double radius, double ply)
        {
            New(cirSecNum, radius, ply);
        }

        public int CirSecNum { get; set; } = 16;
        public double Radius { get; set; } = 1;

        public void New(int cirSecNum, double radius, double ply)
        {
            CirSecNum = cirSecNum;
            Radius = radius;
            Ply = ply;
        }

        internal override System.Collections.Generic.List<double[]> Outline()
        {
            return Regular(CirSecNum, Radius, 0);
        }
    }
}
