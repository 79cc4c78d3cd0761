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

        public bool MoveFirst()
        {
            pos = 0;
            return pos < ids.Count;
        }

        public bool MoveNext()
        {
            if (pos < ids.Count)
                pos++;
            return pos < ids.Count;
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

        /// <summary>The geometry and attributes of the current row; the info object passed in is the caller's and is left as it is.</summary>
        public bool Get(out IGeometry geometry, out Record att, GeomInfo info)
        {
            geometry = Geometry;
            att = Att;
            return Current != null;
        }

        /// <summary>The rows of this set that pass the test.</summary>
        internal RecordSet Where(System.Func<long, bool> keep)
        {
            return new RecordSet(data, ids.FindAll(id => keep(id)));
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
