// Stand-in for the native engine's temporary topology (CTempTopoCls): the arcs of a line class, kept as its lines.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;

namespace NativeEngine
{
    internal sealed unsafe class Topology
    {
        public IntPtr Source;
        public IntPtr ArcClass;
        private readonly List<GeoVarLine> arcs = new List<GeoVarLine>();

        /// <summary>Takes the lines of the source class as arcs; true when there is at least one.</summary>
        public bool Build()
        {
            SFeatureCls c = Features.Of((void*)Source);
            arcs.Clear();
            if (c == null)
                return false;
            foreach (long id in Features.Ids(c))
            {
                var l = c.GetGeometry(id) as GeoVarLine;
                if (l != null)
                    arcs.Add(l);
            }
            ArcClass = Source;
            return arcs.Count > 0;
        }

        /// <summary>Copies arc arcID (from 1) into the line behind the handle.</summary>
        public bool Arc(long arcID, void* line)
        {
            if (arcID < 1 || arcID > arcs.Count)
                return false;
            Dots3D d = arcs[(int)arcID - 1].Get3Dots();
            var pts = new List<double[]>();
            for (int i = 0; i < d.Count; i++)
                pts.Add(new[] { d.GetItem(i).X, d.GetItem(i).Y, d.GetItem(i).Z });
            Lines.SetPoints(line, pts);
            return true;
        }

        /// <summary>The arcs are also the polygons here: each closed arc bounds the polygon of the same number.</summary>
        public long[] PolygonsOf(long arcID)
        {
            return arcID >= 1 && arcID <= arcs.Count && Closed(arcs[(int)arcID - 1]) ? new[] { arcID } : new long[0];
        }

        public long[] ArcsOf(uint polygonID)
        {
            return polygonID >= 1 && polygonID <= arcs.Count && Closed(arcs[(int)polygonID - 1]) ? new[] { (long)polygonID } : new long[0];
        }

        private static bool Closed(GeoVarLine l)
        {
            Dots3D d = l.Get3Dots();
            return d.Count > 2 && d.GetItem(0).X == d.GetItem(d.Count - 1).X && d.GetItem(0).Y == d.GetItem(d.Count - 1).Y;
        }

        /// <summary>Writes the arcs into the class; their number.</summary>
        public long Bound(void* cls)
        {
            SFeatureCls c = Features.Of(cls);
            if (c == null)
                return 0;
            foreach (GeoVarLine l in arcs)
                c.Append(l, null, null);
            return arcs.Count;
        }
    }
}
