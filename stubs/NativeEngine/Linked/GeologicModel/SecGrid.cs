// Stand-in for the native engine's section-grid model (CSecGridAutoMdl): surfaces between the section lines of a
// line class, closed into bodies.
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace NativeEngine
{
    internal sealed unsafe class SecGrid
    {
        public IntPtr Fault, Cut;
        public bool Ready;
        public readonly string[] Urls = new string[4];
        private readonly List<List<double[]>> lines = new List<List<double[]>>();
        private readonly List<GeoAnySurface> made = new List<GeoAnySurface>();
        private DataBase db;

        public int Init()
        {
            Ready = true;
            return 1;
        }

        /// <summary>
        /// Takes the 3D lines of the class as the section lines to model between (of a section surface, its upper edge: its
        /// highest points in order along the section); their number.
        /// </summary>
        public int SetLines(void* cls)
        {
            SFeatureCls c = Features.Of(cls);
            lines.Clear();
            if (c == null)
                return 0;
            db = db ?? c.GDataBase;
            foreach (long id in Features.Ids(c))
            {
                IGeometry g = c.GetGeometry(id);
                var l = g as GeoVarLine;
                Dots3D d = l != null ? l.Get3Dots() : g is GeoAnySurface ? ((GeoAnySurface)g).GetPoints() : null;
                List<double[]> pts = d == null ? new List<double[]>() : Enumerable.Range(0, d.Count).Select(i => new[] { d.GetItem(i).X, d.GetItem(i).Y, d.GetItem(i).Z }).ToList();
                if (g is GeoAnySurface && pts.Count > 0)
                {
                    double top = pts.Max(p => p[2]);
                    pts = pts.Where(p => p[2] >= top - 1e-6).ToList();
                    bool alongX = pts.Max(p => p[0]) - pts.Min(p => p[0]) >= pts.Max(p => p[1]) - pts.Min(p => p[1]);
                    pts = pts.OrderBy(p => alongX ? p[0] : p[1]).ToList();
                }
                if (pts.Count >= 2)
                    lines.Add(pts);
            }
            return lines.Count;
        }

        /// <summary>
        /// Writes the section lines into the class (none given: a scratch class beside the section class) as the assist
        /// lines (kept as the model's assist-line URL); their number.
        /// </summary>
        public int WriteLines(void* cls)
        {
            SFeatureCls c = Features.Of(cls);
            if (c == null && cls == null && db != null)
            {
                c = new SFeatureCls(db);
                if (c.Create("辅助线_" + Guid.NewGuid().ToString("N").Substring(0, 8), RalteTec.GeoObjects.GeomType.Line, 0, 0, null) <= 0)
                    c = null;
            }
            if (c == null)
                return 0;
            foreach (List<double[]> pts in lines)
            {
                var line = new GeoVarLine();
                foreach (double[] p in pts)
                    line.Append(new Dot3D(p[0], p[1], p[2]));
                c.Append(line, null, null);
            }
            Urls[0] = c.URL;
            return lines.Count;
        }

        /// <summary>Adds the 3D lines of the class to the section lines.</summary>
        public void AddLines(void* cls)
        {
            var kept = new List<List<double[]>>(lines);
            SetLines(cls);
            lines.InsertRange(0, kept);
        }

        /// <summary>A surface between each two neighbouring section lines, into the class; the number of surfaces.</summary>
        public int Surfaces(void* cls)
        {
            SFeatureCls c = Features.Of(cls);
            if (!Ready || c == null || lines.Count < 2)
                return 0;
            made.Clear();
            Urls[2] = c.URL;
            for (int i = 0; i + 1 < lines.Count; i++)
            {
                var s = new GeoAnySurface();
                D_3DOT* a = Buf(lines[i]), b = Buf(lines[i + 1]);
                NativeEngine.Surfaces.Loft(State.HandleOf(s), a, lines[i].Count, b, lines[i + 1].Count);
                Heap.Free(a);
                Heap.Free(b);
                c.Append(s, null, null);
                made.Add(s);
            }
            return made.Count;
        }

        /// <summary>The surfaces made last, each closed 1 deep into a body, into the class; the number of bodies.</summary>
        public int Entities(void* cls)
        {
            SFeatureCls c = Features.Of(cls);
            if (c == null || made.Count == 0)
                return 0;
            foreach (GeoAnySurface s in made)
                c.Append(NativeEngine.Surfaces.Extrude(s, 1), null, null);
            return made.Count;
        }

        private static D_3DOT* Buf(List<double[]> pts)
        {
            var b = (D_3DOT*)Heap.Alloc((uint)(pts.Count * sizeof(D_3DOT)));
            for (int i = 0; i < pts.Count; i++)
            {
                b[i].x = pts[i][0];
                b[i].y = pts[i][1];
                b[i].z = pts[i][2];
            }
            return b;
        }
    }
}
