// Stand-in for the GIS SDK's layer enumerator: the layers of a map, one after the other.
namespace RalteTec.GeoMap
{
    public class LayerEnum
    {
        private readonly Map map;
        private int next;

        internal LayerEnum(Map map)
        {
            this.map = map;
        }

        public bool MoveToFirst()
        {
            next = 0;
            return map.LayerCount > 0;
        }

        /// <summary>The next layer, or null after the last.</summary>
        public MapLayer Next()
        {
            return next < map.LayerCount ? map.get_Layer(next++) : null;
        }
    }
}
