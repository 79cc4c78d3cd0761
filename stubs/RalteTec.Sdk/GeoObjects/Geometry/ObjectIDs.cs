// Stand-in for the GIS SDK's object ids.
namespace RalteTec.GeoObjects.Geometry
{
    public class ObjectIDs
    {
        public void Append(ObjectID selID)
        {
        }
        public ObjectID GetItem(int arg1)
        {
            return default;
        }
        public int Count { get; set; }
    }
}
