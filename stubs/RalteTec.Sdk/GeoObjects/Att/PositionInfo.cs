// Stand-in for the GIS SDK's position info.
namespace RalteTec.GeoObjects.Att
{
    public class PositionInfo
    {
        public int FieldIndex { get; set; }
        public bool IsCalc { get; set; }
        public double OffSet { get; set; }
    }
}
