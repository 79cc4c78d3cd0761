// Stand-in for the GIS SDK's tic.
namespace RalteTec.GeoObjects.Geometry
{
    public class Tic
    {
        public Tic(Dot dot, Dot dot2)
        {
            PracticeDot = dot;
            TheoryDot = dot2;
        }
        public Dot PracticeDot { get; set; }
        public Dot TheoryDot { get; set; }
        public Tic()
        {
        }
    }
}
