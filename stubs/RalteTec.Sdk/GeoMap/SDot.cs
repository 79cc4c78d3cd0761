// Stand-in for the GIS SDK's sdot.
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class SDot
    {
        public int X { get; set; }
        public int Y { get; set; }
    }
}
