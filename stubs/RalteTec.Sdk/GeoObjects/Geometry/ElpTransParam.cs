// Stand-in for the GIS SDK's elp trans param.
namespace RalteTec.GeoObjects.Geometry
{
    public class ElpTransParam
    {
        public object TransName { get; set; }
    }
}
