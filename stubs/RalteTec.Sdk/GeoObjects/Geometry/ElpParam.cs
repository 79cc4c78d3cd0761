// Stand-in for the GIS SDK's elp param.
namespace RalteTec.GeoObjects.Geometry
{
    public class ElpParam
    {
        public string Name { get; set; }
    }
}
