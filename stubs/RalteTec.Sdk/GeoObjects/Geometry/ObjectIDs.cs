// Stand-in for the GIS SDK's object ids.
namespace RalteTec.GeoObjects.Geometry
{
    public class ObjectIDs
    {
        private readonly System.Collections.Generic.List<ObjectID> items = new System.Collections.Generic.List<ObjectID>();

        public void Append(ObjectID selID)
        {
            items.Add(selID);
        }
        public ObjectID GetItem(int arg1)
        {
            return arg1 >= 0 && arg1 < items.Count ? items[arg1] : null;
        }
        public int Count
        {
            get { return items.Count; }
        }
    }
}
