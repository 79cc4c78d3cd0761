// Stand-in for the GIS SDK's tic: a control point, where it should be (theory) and where the data has it (practice).
namespace RalteTec.GeoObjects.Geometry
{
    public class Tic
    {
        /// <summary>The theory point first, then the practice point (as a control point file's X, Y and its pixel, line).</summary>
        public Tic(Dot dot, Dot dot2)
        {
            TheoryDot = dot;
            PracticeDot = dot2;
        }
        public Dot PracticeDot { get; set; }
        public Dot TheoryDot { get; set; }
        public Tic()
        {
        }
    }
}
