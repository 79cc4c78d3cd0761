// Stand-in for the GIS SDK's data view args.
namespace RalteTec.GeoMap
{
    public class DataViewArgs : System.EventArgs
    {
        public bool Continue { get; set; }
        public RalteTec.GeoObjects.Geometry.Rect Range { get; set; }
    }
}
