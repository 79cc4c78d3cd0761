// Stand-in for the GIS SDK's object id.
namespace RalteTec.GeoObjects.Geometry
{
    public class ObjectID
    {
        public long Int64Val { get; set; }
    }
}
