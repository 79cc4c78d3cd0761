/*
 * Event payload pairing a MapLayer with a long object id; both are fixed in the constructor,
 * unchecked, and exposed only through read-only properties.
 */
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    public class InputEndedEventArgs : System.EventArgs
    {
        private MapLayer layer;
        private long oid;

        public InputEndedEventArgs(MapLayer layer,long oid)
        {
            this.layer = layer;
            this.oid = oid;
        }

        public MapLayer Layer
        {
            get
            {
                return this.layer;
            }
        }

        public long Oid
        {
            get
            {
                return this.oid;
            }
        }
    }
}
