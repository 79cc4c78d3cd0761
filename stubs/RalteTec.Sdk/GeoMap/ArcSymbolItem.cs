// Stand-in for the GIS SDK's arc symbol item: a circular arc (centre, radius, angles in degrees) in symbol units.
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class ArcSymbolItem : SymbolItem
    {
        public ArcSymbolItem()
        {
            Type = SymbolItemType.enumSILxarc;
        }
        public void Set(SDot cen, int rad, double bag, double eag)
        {
            Center = Copy(cen);
            Radius = rad;
            BeginAngle = bag;
            EndAngle = eag;
        }
        public double BeginAngle { get; set; }
        public SDot Center { get; set; } = new SDot();
        public double EndAngle { get; set; }
        public double Radius { get; set; }
    }
}
