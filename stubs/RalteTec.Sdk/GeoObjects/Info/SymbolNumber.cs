// Stand-in for the GIS SDK's symbol number.
namespace RalteTec.GeoObjects.Info
{
    public class SymbolNumber
    {
        public object geomType { get; set; }
        public object No { get; set; }
        public object SubNo { get; set; }
    }
}
