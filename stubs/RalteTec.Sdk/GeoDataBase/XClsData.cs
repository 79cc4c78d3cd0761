// Stand-in for the GIS SDK's stored class: its description, attribute structure and rows, kept in its database.
using System.Collections.Generic;
using RalteTec.GeoObjects.Att;

namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    internal class XClsData
    {
        [System.Serializable]
        internal class Row
        {
            public object Geometry;
            public Record Att;
            public object Info;
        }

        public XClsData(XClsInfo info, Fields fields)
        {
            Info = info;
            Fields = fields ?? new Fields();
        }

        public XClsInfo Info;
        public Fields Fields;
        public readonly SortedDictionary<long, Row> Rows = new SortedDictionary<long, Row>();
        public long NextRowID = 1;
        /// <summary>Anything else a kind of class keeps (network weights, map sheets, index names...).</summary>
        public readonly Dictionary<string, object> Extra = new Dictionary<string, object>();
    }
}
