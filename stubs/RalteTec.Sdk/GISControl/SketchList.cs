// Stand-in for the GIS SDK's sketch list of a map view (the temporary input a tool draws).
using System.Collections.Generic;

namespace RalteTec.GISControl
{
    public class SketchList : RalteTec.GeoMap.GisSketchList
    {
        private readonly List<object> nodes = new List<object>();

        public int Count
        {
            get { return nodes.Count; }
        }

        public void Clear()
        {
            nodes.Clear();
        }
    }
}
