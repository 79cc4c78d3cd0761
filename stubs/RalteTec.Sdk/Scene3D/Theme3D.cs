// Stand-in for the GIS SDK's 3D theme of a 3D layer.
namespace RalteTec.Scene3D
{
    public class Theme3D
    {
        public string Name { get; set; }
        public RalteTec.GeoMap.Theme3DType Type { get; set; }
    }
}
