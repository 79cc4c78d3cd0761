// Stand-in for the GIS SDK's query cursor: the rows a query selected, visited in id order.
using System.Collections.Generic;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoDataBase
{
    public class RecordSet : System.IDisposable
    {
        private readonly XClsData data;
        private readonly List<long> ids;
        private int pos;

        internal RecordSet(XClsData data, List<long> ids)
        {
            this.data = data;
            this.ids = ids;
        }

        public int Count
        {
            get { return ids.Count; }
        }

        public bool IsEmpty
        {
            get { return ids.Count == 0; }
        }

        public bool IsEOF
        {
            get { return pos >= ids.Count; }
        }

        public int CursorPos
        {
            get { return pos; }
            set { pos = value; }
        }

        public void MoveFirst()
        {
            pos = 0;
        }

        public void MoveNext()
        {
            if (pos < ids.Count)
                pos++;
        }

        private XClsData.Row Current
        {
            get
            {
                XClsData.Row row = null;
                if (pos < ids.Count)
                    data.Rows.TryGetValue(ids[pos], out row);
                return row;
            }
        }

        public long CurrentID
        {
            get { return pos < ids.Count ? ids[pos] : 0; }
        }

        public IGeometry Geometry
        {
            get { return Current != null ? Current.Geometry as IGeometry : null; }
        }

        public Record Att
        {
            get { return Current != null && Current.Att != null ? Current.Att.Clone() : null; }
        }

        public GeomInfo Info
        {
            get { return Current != null ? Current.Info as GeomInfo : null; }
        }

        public bool Get(out IGeometry geometry, out Record att, out GeomInfo info)
        {
            geometry = Geometry;
            att = Att;
            info = Info;
            return Current != null;
        }

        public void Detach()
        {
        }

        public void Dispose()
        {
        }
        public RalteTec.GeoObjects.Geometry.Rect Rect { get; set; }
    }
}
