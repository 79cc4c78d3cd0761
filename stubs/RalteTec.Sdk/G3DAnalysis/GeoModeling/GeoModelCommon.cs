// Stand-in for the GIS SDK's 3D modelling: surfaces and bodies raised from regions and lines (extruded, walled, laid flat,
// swept along as pipes), for one geometry or for every feature of a class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;

namespace RalteTec.G3DAnalysis.GeoModeling
{
    public static class GeoModelCommon
    {
        #region One geometry

        /// <summary>Fills the surface with the polygon the outline points close, less the holes: their rings one after another, each
        /// closed by its first point (other arguments: texture, not used).</summary>
        public static int CreateAnySurface(GeoAnySurface surface, Dots3D outline, Dots3D holes, Dots texture, int textureNum, double[] parameters)
        {
            List<List<Dot3D>> rings = new List<List<Dot3D>> { new List<Dot3D>() };
            foreach (Dot3D d in ToList(holes))
            {
                List<Dot3D> ring = rings[rings.Count - 1];
                ring.Add(d);
                if (ring.Count > 3 && d.X == ring[0].X && d.Y == ring[0].Y && d.Z == ring[0].Z)
                    rings.Add(new List<Dot3D>());
            }
            return SetPolygon(surface, ToList(outline), rings) ? 1 : 0;
        }

        /// <summary>Fills the surface with the wall between two rings of as many points.</summary>
        public static int CreateSideSur(GeoAnySurface surface, Dots3D bottom, Dots3D top)
        {
            return SetWall(surface, ToList(bottom), ToList(top)) ? 1 : 0;
        }

        /// <summary>The body the region makes raised from the base height by the height: floor and roof (open over its holes) and
        /// the walls of its outline and of each hole.</summary>
        public static int CreateClosedSurByReg(GeoAnyEntity entity, GeoPolygon region, float height, float baseZ, RasterDataSet dem, int scale)
        {
            int n = 0;
            foreach (GeoAnySurface s in ClosedSurfaces(Rings(region, baseZ), height))
            {
                Copy(s, entity.AppendSurface());
                n++;
            }
            return n;
        }

        public static int CreateClosedSurByReg(GeoMultiSurface multi, GeoPolygon region, float height, float baseZ, RasterDataSet dem, int scale)
        {
            int n = 0;
            foreach (GeoAnySurface s in ClosedSurfaces(Rings(region, baseZ), height))
            {
                multi.Append(s);
                n++;
            }
            return n;
        }

        /// <summary>The region laid flat at the height, open over its holes.</summary>
        public static int CreateHorizontalSurByReg(GeoAnySurface surface, GeoPolygon region, float z, RasterDataSet dem, int scale)
        {
            List<List<Dot3D>> rings = Rings(region, z);
            return rings.Count > 0 && SetPolygon(surface, rings[0], rings.GetRange(1, rings.Count - 1)) ? 1 : 0;
        }

        public static int CreateHorizontalSurByReg(GeoAnySurface surface, GeoPolygon region, float z)
        {
            return CreateHorizontalSurByReg(surface, region, z, null, 1);
        }

        /// <summary>The walls standing on the region's outline and round each of its holes, from the base height up by the height.</summary>
        public static int CreateVerticalSurByReg(GeoAnySurface surface, GeoPolygon region, float height, float baseZ, RasterDataSet dem, int scale)
        {
            List<List<Dot3D>> rings = Rings(region, baseZ);
            return rings.Count > 0 && SetWalls(surface, rings, height) ? 1 : 0;
        }

        /// <summary>The wall standing on the line, from the base height up by the height.</summary>
        public static int CreateVerticalSurByLine(GeoAnySurface surface, GeoVarLine line, float height, float baseZ, RasterDataSet dem, int scale)
        {
            List<Dot3D> bottom = Flat(ToList(line.Get3Dots()), baseZ);
            return SetWall(surface, bottom, Raised(bottom, height)) ? 1 : 0;
        }

        /// <summary>A flat band of the width along the line, at the height.</summary>
        public static int CreateHorizontalSurByLine(GeoAnySurface surface, GeoVarLine line, float width, float z, RasterDataSet dem, int scale)
        {
            List<Dot3D> points = Flat(ToList(line.Get3Dots()), z);
            if (points.Count < 2)
                return 0;
            List<Dot3D> left = new List<Dot3D>(), right = new List<Dot3D>();
            for (int i = 0; i < points.Count; i++)
            {
                Dot3D a = points[Math.Max(0, i - 1)], b = points[Math.Min(points.Count - 1, i + 1)];
                double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
                double nx = len > 0 ? -dy / len * width / 2 : 0, ny = len > 0 ? dx / len * width / 2 : 0;
                left.Add(new Dot3D(points[i].X + nx, points[i].Y + ny, z));
                right.Add(new Dot3D(points[i].X - nx, points[i].Y - ny, z));
            }
            return SetWall(surface, right, left) ? 1 : 0;
        }

        /// <summary>The pipe of the section swept along the line (its points' heights plus the offset); closed at both ends.</summary>
        public static int CreatePipeSurByLine(GeoAnyEntity entity, GeoVarLine line, PipeSection section, PipeModelInfo info, float offset, RasterDataSet dem, double scale)
        {
            int n = 0;
            foreach (GeoAnySurface s in PipeSurfaces(line, section, offset))
            {
                Copy(s, entity.AppendSurface());
                n++;
            }
            return n;
        }

        public static int CreatePipeSurByLine(GeoMultiSurface multi, GeoVarLine line, PipeSection section, PipeModelInfo info, float offset, RasterDataSet dem, double scale)
        {
            int n = 0;
            foreach (GeoAnySurface s in PipeSurfaces(line, section, offset))
            {
                multi.Append(s);
                n++;
            }
            return n;
        }

        #endregion

        #region Every feature of a class

        /// <summary>Bodies from the regions of the class, raised by the height (a number, or the name of a number field); into a
        /// class that is not a solid class, each body's faces as one multi-surface.</summary>
        public static int CreateClosedSursByReg(SFeatureCls src, SFeatureCls dst, string height, GeomInfo info, bool useSrcColor, bool globe, short attMode, float offset, RasterDataSet dem, double scale)
        {
            return ForEach(src, dst, info, attMode, (geometry, att) =>
            {
                GeoPolygon region = geometry as GeoPolygon;
                if (region == null)
                    return null;
                double h = HeightOf(height, att);
                if (dst.GeomType != GeomType.Entity)
                {
                    GeoMultiSurface multi = new GeoMultiSurface();
                    CreateClosedSurByReg(multi, region, (float)h, offset, dem, 1);
                    return multi.IsEmpty ? null : multi;
                }
                GeoAnyEntity entity = new GeoAnyEntity();
                CreateClosedSurByReg(entity, region, (float)h, offset, dem, 1);
                return entity.IsEmpty ? null : entity;
            });
        }

        public static int CreateHorizontalSursByReg(SFeatureCls src, SFeatureCls dst, SurfaceInfo info, bool useSrcColor, bool globe, short attMode, float offset, RasterDataSet dem, double scale)
        {
            return ForEach(src, dst, info, attMode, (geometry, att) =>
            {
                GeoAnySurface s = new GeoAnySurface();
                return geometry is GeoPolygon && CreateHorizontalSurByReg(s, geometry as GeoPolygon, offset, dem, 1) > 0 ? s : null;
            });
        }

        public static int CreateVerticalSursByReg(SFeatureCls src, SFeatureCls dst, SurfaceInfo info, float height, bool useSrcColor, bool globe, short attMode, float offset, RasterDataSet dem, double scale)
        {
            return ForEach(src, dst, info, attMode, (geometry, att) =>
            {
                GeoAnySurface s = new GeoAnySurface();
                return geometry is GeoPolygon && CreateVerticalSurByReg(s, geometry as GeoPolygon, height, offset, dem, 1) > 0 ? s : null;
            });
        }

        public static int CreateVerticalSursByLine(SFeatureCls src, SFeatureCls dst, SurfaceInfo info, float height, bool useSrcColor, bool globe, short attMode, float offset, RasterDataSet dem, double scale)
        {
            return ForEach(src, dst, info, attMode, (geometry, att) =>
            {
                GeoAnySurface s = new GeoAnySurface();
                return geometry is GeoVarLine && CreateVerticalSurByLine(s, geometry as GeoVarLine, height, offset, dem, 1) > 0 ? s : null;
            });
        }

        public static int CreateHorizontalSursByLine(SFeatureCls src, SFeatureCls dst, SurfaceInfo info, float width, bool useSrcColor, bool globe, short attMode, float offset, RasterDataSet dem, double scale)
        {
            return ForEach(src, dst, info, attMode, (geometry, att) =>
            {
                GeoAnySurface s = new GeoAnySurface();
                return geometry is GeoVarLine && CreateHorizontalSurByLine(s, geometry as GeoVarLine, width, offset, dem, 1) > 0 ? s : null;
            });
        }

        public static int CreatePipeSursByLine(SFeatureCls src, SFeatureCls dst, PipeSection section, GeomInfo info, bool useSrcColor, bool globe, short attMode, PipeModelInfo pipeInfo, float offset, RasterDataSet dem, double scale)
        {
            return ForEach(src, dst, info, attMode, (geometry, att) =>
            {
                if (dst.GeomType != GeomType.Entity)
                {
                    GeoMultiSurface multi = new GeoMultiSurface();
                    return geometry is GeoVarLine && CreatePipeSurByLine(multi, geometry as GeoVarLine, section, pipeInfo, offset, dem, scale) > 0 ? multi : null;
                }
                GeoAnyEntity entity = new GeoAnyEntity();
                return geometry is GeoVarLine && CreatePipeSurByLine(entity, geometry as GeoVarLine, section, pipeInfo, offset, dem, scale) > 0 ? entity : null;
            });
        }

        // Appends what the maker makes of each feature of the source (mode 0: no attributes, 1: the source's fields, 2: the fields
        // and each feature's values; a class made without fields takes the source's); returns how many.
        private static int ForEach(SFeatureCls src, SFeatureCls dst, GeomInfo info, short attMode, Func<IGeometry, Record, IGeometry> make)
        {
            if (src == null || dst == null || src.core.Data == null)
                return 0;
            if (attMode != 0 && dst.Fields != null && dst.Fields.Count == 0)
                dst.Fields = src.Fields;
            int n = 0;
            foreach (long id in new List<long>(src.core.Data.Rows.Keys))
            {
                IGeometry geometry;
                Record att;
                GeomInfo srcInfo;
                if (!src.Get(id, out geometry, out att, out srcInfo))
                    continue;
                foreach (IGeometry part in Parts(geometry))
                {
                    IGeometry made = make(part, att);
                    if (made != null && dst.Append(made, attMode == 2 ? att : null, info) > 0)
                        n++;
                }
            }
            return n;
        }

        // A feature's lines one by one (the lines of a line set), else the geometry itself.
        private static IEnumerable<IGeometry> Parts(IGeometry geometry)
        {
            GeoLines lines = geometry as GeoLines;
            if (lines == null)
            {
                yield return geometry;
                yield break;
            }
            for (int i = 0; i < lines.Count; i++)
                yield return lines.GetLine(i);
        }

        // The height a text gives: a number, or the value of the named number field of the record.
        private static double HeightOf(string height, Record att)
        {
            double h;
            if (double.TryParse(height, NumberStyles.Float, CultureInfo.InvariantCulture, out h) || double.TryParse(height, out h))
                return h;
            object value = att != null && !string.IsNullOrEmpty(height) ? att.GetValue(height) : null;
            return value != null && double.TryParse(System.Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out h) ? h : 0;
        }

        #endregion

        #region Building

        private static List<Dot3D> ToList(Dots3D dots)
        {
            List<Dot3D> list = new List<Dot3D>();
            for (int i = 0; dots != null && i < dots.Count; i++)
                list.Add(dots.GetItem(i));
            return list;
        }

        private static List<Dot3D> Flat(List<Dot3D> points, double z)
        {
            return points.ConvertAll(p => new Dot3D(p.X, p.Y, z));
        }

        private static List<Dot3D> Raised(List<Dot3D> points, double height)
        {
            return points.ConvertAll(p => new Dot3D(p.X, p.Y, p.Z + height));
        }

        // The region's rings at the height, without the closing point: its outline first, then its holes (as GeoPolygon.Dots).
        private static List<List<Dot3D>> Rings(GeoPolygon region, double z)
        {
            List<List<Dot3D>> rings = new List<List<Dot3D>>();
            for (int i = 0; region != null && i < region.CircleNum; i++)
            {
                GeoLines lines = region.Get(i);
                if (lines.Count == 0)
                    continue;
                List<Dot3D> ring = Flat(ToList(lines.GetLine(0).Get3Dots()), z);
                if (ring.Count > 1 && ring[0].X == ring[ring.Count - 1].X && ring[0].Y == ring[ring.Count - 1].Y)
                    ring.RemoveAt(ring.Count - 1);
                if (ring.Count >= 3)
                    rings.Add(ring);
            }
            return rings;
        }

        // Floor and roof of the outline less the holes, and the walls of all the rings, raised by the height.
        private static List<GeoAnySurface> ClosedSurfaces(List<List<Dot3D>> rings, double height)
        {
            List<GeoAnySurface> surfaces = new List<GeoAnySurface>();
            if (rings.Count == 0)
                return surfaces;
            List<List<Dot3D>> top = rings.ConvertAll(r => Raised(r, height));
            GeoAnySurface floor = new GeoAnySurface(), roof = new GeoAnySurface(), wall = new GeoAnySurface();
            if (SetPolygon(floor, rings[0], rings.GetRange(1, rings.Count - 1)))
                surfaces.Add(floor);
            if (SetPolygon(roof, top[0], top.GetRange(1, top.Count - 1)))
                surfaces.Add(roof);
            if (SetWalls(wall, rings, height))
                surfaces.Add(wall);
            return surfaces;
        }

        // The walls standing on the rings (each closed by its first point), raised by the height, as one surface.
        private static bool SetWalls(GeoAnySurface surface, List<List<Dot3D>> rings, double height)
        {
            List<Dot3D> bottom = new List<Dot3D>();
            List<int> ringOf = new List<int>();
            for (int r = 0; r < rings.Count; r++)
                foreach (Dot3D d in rings[r].Concat(new[] { rings[r][0] }))
                {
                    bottom.Add(d);
                    ringOf.Add(r);
                }
            return SetWall(surface, bottom, Raised(bottom, height), ringOf);
        }

        // The sections of the pipe at each point of the line, joined by walls, closed by the end sections.
        private static List<GeoAnySurface> PipeSurfaces(GeoVarLine line, PipeSection section, double offset)
        {
            List<GeoAnySurface> surfaces = new List<GeoAnySurface>();
            List<Dot3D> points = Raised(ToList(line.Get3Dots()), offset);
            if (points.Count < 2 || section == null)
                return surfaces;
            List<double[]> outline = section.Outline();
            List<List<Dot3D>> rings = new List<List<Dot3D>>();
            for (int i = 0; i < points.Count; i++)
            {
                Dot3D a = points[Math.Max(0, i - 1)], b = points[Math.Min(points.Count - 1, i + 1)];
                double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
                double sx = len > 0 ? dy / len : 1, sy = len > 0 ? -dx / len : 0;
                rings.Add(outline.ConvertAll(o => new Dot3D(points[i].X + sx * o[0], points[i].Y + sy * o[0], points[i].Z + o[1])));
            }
            for (int i = 1; i < rings.Count; i++)
            {
                GeoAnySurface wall = new GeoAnySurface();
                List<Dot3D> r0 = new List<Dot3D>(rings[i - 1]) { rings[i - 1][0] }, r1 = new List<Dot3D>(rings[i]) { rings[i][0] };
                if (SetWall(wall, r0, r1))
                    surfaces.Add(wall);
            }
            GeoAnySurface start = new GeoAnySurface(), end = new GeoAnySurface();
            if (SetPolygon(start, rings[0]))
                surfaces.Add(start);
            if (SetPolygon(end, rings[rings.Count - 1]))
                surfaces.Add(end);
            return surfaces;
        }

        // The wall between two point rows of as many points (two triangles between each pair of neighbours; with the ring of each
        // point given, between neighbours of the same ring only).
        private static bool SetWall(GeoAnySurface surface, List<Dot3D> bottom, List<Dot3D> top, List<int> ringOf = null)
        {
            int n = Math.Min(bottom.Count, top.Count);
            if (n < 2)
                return false;
            Dots3D dots = new Dots3D();
            List<uint> triangles = new List<uint>();
            for (int i = 0; i < n; i++)
            {
                dots.Append(bottom[i]);
                dots.Append(top[i]);
                if (i > 0 && (ringOf == null || ringOf[i] == ringOf[i - 1]))
                {
                    uint a = (uint)(2 * i - 2), b = (uint)(2 * i - 1), c = (uint)(2 * i), d = (uint)(2 * i + 1);
                    triangles.AddRange(new[] { a, c, d, a, d, b });
                }
            }
            surface.Set(dots, triangles.ToArray(), null, null, null, 0, null);
            return true;
        }

        // The polygon the points close (less the holes), cut into triangles by ears in the plane it lies in most.
        private static bool SetPolygon(GeoAnySurface surface, List<Dot3D> ring, List<List<Dot3D>> holes = null)
        {
            if (ring.Count > 3 && ring[0].X == ring[ring.Count - 1].X && ring[0].Y == ring[ring.Count - 1].Y && ring[0].Z == ring[ring.Count - 1].Z)
                ring = ring.GetRange(0, ring.Count - 1);
            if (ring.Count < 3)
                return false;
            double nx = 0, ny = 0, nz = 0;
            for (int i = 0; i < ring.Count; i++)
            {
                Dot3D a = ring[i], b = ring[(i + 1) % ring.Count];
                nx += (a.Y - b.Y) * (a.Z + b.Z);
                ny += (a.Z - b.Z) * (a.X + b.X);
                nz += (a.X - b.X) * (a.Y + b.Y);
            }
            Func<Dot3D, double> u, v;
            if (Math.Abs(nz) >= Math.Abs(nx) && Math.Abs(nz) >= Math.Abs(ny)) { u = p => p.X; v = p => p.Y; }
            else if (Math.Abs(nx) >= Math.Abs(ny)) { u = p => p.Y; v = p => p.Z; }
            else { u = p => p.Z; v = p => p.X; }
            double area = 0;
            for (int i = 0; i < ring.Count; i++)
                area += u(ring[i]) * v(ring[(i + 1) % ring.Count]) - u(ring[(i + 1) % ring.Count]) * v(ring[i]);
            List<int> left = new List<int>();
            for (int i = 0; i < ring.Count; i++)
                left.Add(area >= 0 ? i : ring.Count - 1 - i);
            // The holes' points follow the outline's (in a copy); turn: twice the signed area of a-b-c in the plane.
            ring = new List<Dot3D>(ring);
            Func<int, int, int, double> turn = (a, b, c) => (u(ring[b]) - u(ring[a])) * (v(ring[c]) - v(ring[a])) - (v(ring[b]) - v(ring[a])) * (u(ring[c]) - u(ring[a]));
            // Each hole, the one reaching farthest in u first, is bridged from its farthest point to the nearest outline point
            // that sees it, and the outline goes round the hole the other way and back over the bridge.
            List<List<int>> around = new List<List<int>>();
            foreach (List<Dot3D> hole in holes ?? new List<List<Dot3D>>())
            {
                List<Dot3D> open = hole.Count > 3 && hole[0].X == hole[hole.Count - 1].X && hole[0].Y == hole[hole.Count - 1].Y ? hole.GetRange(0, hole.Count - 1) : hole;
                if (open.Count < 3)
                    continue;
                List<int> h = Enumerable.Range(ring.Count, open.Count).ToList();
                ring.AddRange(open);
                if (Enumerable.Range(1, h.Count - 2).Sum(k => turn(h[0], h[k], h[k + 1])) > 0)
                    h.Reverse();
                int far = h.IndexOf(h.OrderByDescending(k => u(ring[k])).First());
                around.Add(h.Skip(far).Concat(h.Take(far)).ToList());
            }
            // within: q lies in the corner a-p-c on its inner (left) side; crosses: a-b and c-d cross inside both; far2: squared distance.
            Func<int, int, int, int, bool> within = (a, p, c, q) => turn(a, p, c) >= 0 ? turn(a, p, q) >= 0 && turn(p, c, q) >= 0 : turn(a, p, q) >= 0 || turn(p, c, q) >= 0;
            Func<int, int, int, int, bool> crosses = (a, b, c, d) => turn(a, b, c) * turn(a, b, d) < 0 && turn(c, d, a) * turn(c, d, b) < 0;
            Func<int, int, double> far2 = (a, b) => Math.Pow(u(ring[a]) - u(ring[b]), 2) + Math.Pow(v(ring[a]) - v(ring[b]), 2);
            foreach (List<int> h in around.OrderByDescending(x => u(ring[x[0]])))
            {
                int m = h[0], best = -1;
                List<int[]> edges = around.SelectMany(x => x.Select((k, i) => new[] { k, x[(i + 1) % x.Count] })).Concat(left.Select((k, i) => new[] { k, left[(i + 1) % left.Count] })).ToList();
                for (int i = 0; i < left.Count; i++)
                {
                    int p = left[i];
                    if ((best < 0 || far2(p, m) < far2(left[best], m)) && within(left[(i + left.Count - 1) % left.Count], p, left[(i + 1) % left.Count], m)
                        && within(h[h.Count - 1], m, h[1], p) && !edges.Any(e => crosses(p, m, e[0], e[1])))
                        best = i;
                }
                if (best >= 0)
                    left.InsertRange(best + 1, h.Concat(new[] { m, left[best] }));
            }
            List<uint> triangles = new List<uint>();
            int guard = 0;
            while (left.Count > 3 && guard++ < 10000)
            {
                bool cut = false;
                for (int i = 0; i < left.Count && !cut; i++)
                {
                    int ia = left[(i + left.Count - 1) % left.Count], ib = left[i], ic = left[(i + 1) % left.Count];
                    double ax = u(ring[ia]), ay = v(ring[ia]), bx = u(ring[ib]), by = v(ring[ib]), cx = u(ring[ic]), cy = v(ring[ic]);
                    double cross = (bx - ax) * (cy - ay) - (by - ay) * (cx - ax);
                    if (cross <= 0)
                        continue;
                    bool inside = false;
                    foreach (int j in left)
                        if (j != ia && j != ib && j != ic && InTriangle(u(ring[j]), v(ring[j]), ax, ay, bx, by, cx, cy, cross * 1e-9))
                            inside = true;
                    if (inside)
                        continue;
                    triangles.AddRange(new[] { (uint)ia, (uint)ib, (uint)ic });
                    left.RemoveAt(i);
                    cut = true;
                }
                if (!cut)
                    break;
            }
            if (left.Count == 3)
                triangles.AddRange(new[] { (uint)left[0], (uint)left[1], (uint)left[2] });
            Dots3D dots = new Dots3D();
            foreach (Dot3D d in ring)
                dots.Append(d.Clone());
            surface.Set(dots, triangles.ToArray(), null, null, null, 0, null);
            return triangles.Count >= 3;
        }

        // In the triangle or on its edges; a point off an edge by rounding alone (within eps) counts as on it.
        private static bool InTriangle(double px, double py, double ax, double ay, double bx, double by, double cx, double cy, double eps)
        {
            double d1 = (px - bx) * (ay - by) - (ax - bx) * (py - by);
            double d2 = (px - cx) * (by - cy) - (bx - cx) * (py - cy);
            double d3 = (px - ax) * (cy - ay) - (cx - ax) * (py - ay);
            bool neg = d1 < -eps || d2 < -eps || d3 < -eps, pos = d1 > eps || d2 > eps || d3 > eps;
            return !(neg && pos);
        }

        private static void Copy(GeoAnySurface from, GeoAnySurface to)
        {
            to.Set(from.GetPoints(), from.GetTriangles(), null, null, null, 0, null);
        }

        #endregion
    }
}
