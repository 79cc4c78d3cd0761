// Stand-in for the GIS SDK's model cutting: splits the triangles of 3D models by a cutting body (inside / outside) or a cutting
// surface (one side / the other), whole triangles by where their centre lies.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;

namespace RalteTec.G3DAnalysis.ModelCut
{
    public class G3DModelCut
    {
        public delegate void CutProHandler(SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg);

        public event CutProHandler CutProgress;

        /// <summary>Cuts every feature of the class; the inside (or under) parts go to the first class, the others to the
        /// second (the same class may be given twice). Returns the number of parts written, or 0 when cancelled.</summary>
        public int CutSFCls(SFeatureCls src, IGeometry3D cutter, GeomInfo cutterInfo, SFeatureCls inCls, GeomInfo inInfo, SFeatureCls outCls, GeomInfo outInfo)
        {
            if (src == null || cutter == null || src.core.Data == null)
                return 0;
            Cutter c = new Cutter(cutter);
            List<long> ids = new List<long>(src.core.Data.Rows.Keys);
            int written = 0;
            for (int i = 0; i < ids.Count; i++)
            {
                IGeometry geometry;
                Record att;
                GeomInfo info;
                if (!src.Get(ids[i], out geometry, out att, out info) || !(geometry is IGeometry3D))
                    continue;
                IGeometry3D inPart, outPart;
                Split(c, geometry as IGeometry3D, out inPart, out outPart);
                if (inPart != null && inCls != null && inCls.Append(inPart, att, inInfo ?? info) > 0)
                    written++;
                if (outPart != null && outCls != null && outCls.Append(outPart, att, outInfo ?? info) > 0)
                    written++;
                bool cancel = false;
                CutProgress?.Invoke(src, (int)ids[i], (i + 1) / (double)ids.Count, ref cancel, "");
                if (cancel)
                    return 0;
            }
            return written;
        }

        /// <summary>Cuts one geometry by the cutter; the parts are added to the two multi-surfaces. Returns the number of parts.</summary>
        public int CutGeometryByGeometry(IGeometry3D geometry, GeomInfo info, IGeometry3D cutter, GeomInfo cutterInfo, GeoMultiSurface inPart, GeomInfo inInfo, GeoMultiSurface outPart, GeomInfo outInfo)
        {
            IGeometry3D a, b;
            Split(new Cutter(cutter), geometry, out a, out b);
            return AddSurfaces(a, inPart) + AddSurfaces(b, outPart);
        }

        public int CutGeometryByGeometry(IGeometry3D geometry, GeomInfo info, IGeometry3D cutter, GeomInfo cutterInfo, GeoMultiEntity inPart, GeomInfo inInfo, GeoMultiEntity outPart, GeomInfo outInfo)
        {
            IGeometry3D a, b;
            Split(new Cutter(cutter), geometry, out a, out b);
            int n = 0;
            if (a != null) { Entity(a, inPart.Append()); n++; }
            if (b != null) { Entity(b, outPart.Append()); n++; }
            return n;
        }

        /// <summary>Cuts a surface by a geometry; the parts on the side of the point go to the first list. Returns the number of parts.</summary>
        public int CutSurfaceByGeometry(IGeometry3D surface, Dot3D side, IGeometry cutter, GeoMultiSurface inPart, GeoMultiSurface outPart)
        {
            IGeometry3D cutter3D = cutter as IGeometry3D;
            if (cutter3D == null || surface == null)
                return 0;
            Cutter c = new Cutter(cutter3D);
            IGeometry3D a, b;
            Split(c, surface, out a, out b);
            if (side != null && !c.IsIn(side.X, side.Y, side.Z))
            {
                IGeometry3D t = a;
                a = b;
                b = t;
            }
            return AddSurfaces(a, inPart) + AddSurfaces(b, outPart);
        }

        /// <summary>Writes the line's points, one "x y z" per line; returns 1, or 0 when the file cannot be written.</summary>
        public static int ExportLinToFile(GeoVarLine line, string path)
        {
            try
            {
                Dots3D dots = line.Get3Dots();
                using (StreamWriter w = new StreamWriter(path))
                    for (int i = 0; i < dots.Count; i++)
                        w.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", dots.GetItem(i).X, dots.GetItem(i).Y, dots.GetItem(i).Z));
                return 1;
            }
            catch (IOException)
            {
                return 0;
            }
            catch (UnauthorizedAccessException)
            {
                return 0;
            }
        }

        public void Dispose()
        {
        }

        // The parts of the geometry in and out of the cutter, of the geometry's own kind (null when a part is empty).
        private static void Split(Cutter cutter, IGeometry3D geometry, out IGeometry3D inPart, out IGeometry3D outPart)
        {
            List<GeoAnySurface> surfaces = Surfaces(geometry);
            List<GeoAnySurface> ins = new List<GeoAnySurface>(), outs = new List<GeoAnySurface>();
            foreach (GeoAnySurface s in surfaces)
            {
                Dots3D p = s.GetPoints();
                uint[] t = s.GetTriangles();
                List<uint> inT = new List<uint>(), outT = new List<uint>();
                for (int i = 0; i + 2 < t.Length; i += 3)
                {
                    Dot3D a = p.GetItem((int)t[i]), b = p.GetItem((int)t[i + 1]), c = p.GetItem((int)t[i + 2]);
                    bool isIn = cutter.IsIn((a.X + b.X + c.X) / 3, (a.Y + b.Y + c.Y) / 3, (a.Z + b.Z + c.Z) / 3);
                    (isIn ? inT : outT).AddRange(new[] { t[i], t[i + 1], t[i + 2] });
                }
                if (inT.Count > 0) ins.Add(Part(p, inT));
                if (outT.Count > 0) outs.Add(Part(p, outT));
            }
            inPart = Make(geometry, ins);
            outPart = Make(geometry, outs);
        }

        private static List<GeoAnySurface> Surfaces(IGeometry3D geometry)
        {
            List<GeoAnySurface> list = new List<GeoAnySurface>();
            if (geometry is GeoAnySurface) list.Add(geometry as GeoAnySurface);
            else if (geometry is GeoAnyEntity) for (int i = 0; i < (geometry as GeoAnyEntity).GetSurfaceNum(); i++) list.Add((geometry as GeoAnyEntity).GetSurface(i));
            else if (geometry is GeoMultiSurface) for (int i = 0; i < (geometry as GeoMultiSurface).GetNum(); i++) list.Add((geometry as GeoMultiSurface).Get(i));
            else if (geometry is GeoMultiEntity) for (int i = 0; i < (geometry as GeoMultiEntity).GetNum(); i++) list.AddRange(Surfaces((geometry as GeoMultiEntity).Get(i)));
            return list;
        }

        // The surface of the triangles, with only the points they use.
        private static GeoAnySurface Part(Dots3D points, List<uint> triangles)
        {
            Dictionary<uint, uint> map = new Dictionary<uint, uint>();
            Dots3D dots = new Dots3D();
            uint[] t = new uint[triangles.Count];
            for (int i = 0; i < triangles.Count; i++)
            {
                uint index;
                if (!map.TryGetValue(triangles[i], out index))
                {
                    index = (uint)dots.Count;
                    map[triangles[i]] = index;
                    dots.Append(points.GetItem((int)triangles[i]).Clone());
                }
                t[i] = index;
            }
            GeoAnySurface s = new GeoAnySurface();
            s.Set(dots, t, null, null, null, 0, null);
            return s;
        }

        private static IGeometry3D Make(IGeometry3D like, List<GeoAnySurface> parts)
        {
            if (parts.Count == 0)
                return null;
            if (like is GeoAnySurface && parts.Count == 1)
                return parts[0];
            if (like is GeoAnyEntity || like is GeoMultiEntity)
            {
                GeoAnyEntity e = new GeoAnyEntity();
                foreach (GeoAnySurface s in parts)
                    e.AppendSurface().Set(s.GetPoints(), s.GetTriangles(), null, null, null, 0, null);
                return e;
            }
            GeoMultiSurface m = new GeoMultiSurface();
            foreach (GeoAnySurface s in parts)
                m.Append(s);
            return m;
        }

        private static int AddSurfaces(IGeometry3D part, GeoMultiSurface to)
        {
            if (part == null || to == null)
                return 0;
            foreach (GeoAnySurface s in Surfaces(part))
                to.Append(s);
            return 1;
        }

        private static void Entity(IGeometry3D part, GeoAnyEntity to)
        {
            foreach (GeoAnySurface s in Surfaces(part))
                to.AppendSurface().Set(s.GetPoints(), s.GetTriangles(), null, null, null, 0, null);
        }

        // A cutting body (in = inside, by counting crossings of a ray) or a cutting surface (in = behind the nearest triangle).
        private class Cutter
        {
            private readonly List<Dot3D[]> triangles = new List<Dot3D[]>();
            private readonly bool closed;

            internal Cutter(IGeometry3D geometry)
            {
                closed = geometry is GeoAnyEntity || geometry is GeoMultiEntity;
                foreach (GeoAnySurface s in Surfaces(geometry))
                {
                    Dots3D p = s.GetPoints();
                    uint[] t = s.GetTriangles();
                    for (int i = 0; i + 2 < t.Length; i += 3)
                        triangles.Add(new[] { p.GetItem((int)t[i]), p.GetItem((int)t[i + 1]), p.GetItem((int)t[i + 2]) });
                }
            }

            internal bool IsIn(double x, double y, double z)
            {
                return closed ? Inside(x, y, z) : Behind(x, y, z);
            }

            // Odd crossings of a ray going up (a little tilted so it misses edges) mean inside.
            private bool Inside(double x, double y, double z)
            {
                double dx = 1e-4, dy = 2e-4, dz = 1;
                int crossings = 0;
                foreach (Dot3D[] t in triangles)
                {
                    double ex = t[1].X - t[0].X, ey = t[1].Y - t[0].Y, ez = t[1].Z - t[0].Z;
                    double fx = t[2].X - t[0].X, fy = t[2].Y - t[0].Y, fz = t[2].Z - t[0].Z;
                    double px = dy * fz - dz * fy, py = dz * fx - dx * fz, pz = dx * fy - dy * fx;
                    double det = ex * px + ey * py + ez * pz;
                    if (Math.Abs(det) < 1e-12)
                        continue;
                    double sx = x - t[0].X, sy = y - t[0].Y, sz = z - t[0].Z;
                    double u = (sx * px + sy * py + sz * pz) / det;
                    if (u < 0 || u > 1)
                        continue;
                    double qx = sy * ez - sz * ey, qy = sz * ex - sx * ez, qz = sx * ey - sy * ex;
                    double v = (dx * qx + dy * qy + dz * qz) / det;
                    if (v < 0 || u + v > 1)
                        continue;
                    if ((fx * qx + fy * qy + fz * qz) / det > 0)
                        crossings++;
                }
                return crossings % 2 == 1;
            }

            // Behind (against the normal of) the cutting surface's triangle nearest to the point.
            private bool Behind(double x, double y, double z)
            {
                double best = double.MaxValue;
                bool behind = false;
                foreach (Dot3D[] t in triangles)
                {
                    double ex = t[1].X - t[0].X, ey = t[1].Y - t[0].Y, ez = t[1].Z - t[0].Z;
                    double fx = t[2].X - t[0].X, fy = t[2].Y - t[0].Y, fz = t[2].Z - t[0].Z;
                    double nx = ey * fz - ez * fy, ny = ez * fx - ex * fz, nz = ex * fy - ey * fx;
                    double cx = (t[0].X + t[1].X + t[2].X) / 3, cy = (t[0].Y + t[1].Y + t[2].Y) / 3, cz = (t[0].Z + t[1].Z + t[2].Z) / 3;
                    double d = (x - cx) * (x - cx) + (y - cy) * (y - cy) + (z - cz) * (z - cz);
                    if (d < best)
                    {
                        best = d;
                        behind = nx * (x - t[0].X) + ny * (y - t[0].Y) + nz * (z - t[0].Z) < 0;
                    }
                }
                return behind;
            }
        }
    }
}
