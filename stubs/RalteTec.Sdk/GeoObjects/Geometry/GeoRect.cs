// Stand-in for the GIS SDK's axis-parallel rectangle: two corners, dispersed into a closed line's points.
namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class GeoRect : GeoVarLine
    {
        private Dot lb = new Dot();
        private Dot rt = new Dot();

        public Dot GetLBDot()
        {
            return lb.Clone();
        }

        public Dot GetRTDot()
        {
            return rt.Clone();
        }

        public void SetLBDot(Dot dot)
        {
            lb = dot != null ? dot.Clone() : new Dot();
        }

        public void SetRTDot(Dot dot)
        {
            rt = dot != null ? dot.Clone() : new Dot();
        }

        /// <summary>Replaces the points by the four corners, the first repeated at the end.</summary>
        public void DisperseToDots(double step)
        {
            Clear();
            Append(new Dot(lb.X, lb.Y));
            Append(new Dot(rt.X, lb.Y));
            Append(new Dot(rt.X, rt.Y));
            Append(new Dot(lb.X, rt.Y));
            Append(new Dot(lb.X, lb.Y));
        }

        public new void Dispose()
        {
        }
    }
}
