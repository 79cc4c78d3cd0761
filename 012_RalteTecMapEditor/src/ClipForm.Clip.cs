using System.Collections.Generic;
using System.Data;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    partial class ClipForm
    {
        /// <summary>
        /// 后台线程执行裁剪：选中的每个矢量图层（含注记图层）生成目标类。裁剪区为所画多边形或所选区图层（区文件）的每个区。
        /// 内裁（clipType为0）保留裁剪区内的部分，外裁保留区外的部分：点、注记按是否落在某个区内取舍，线在与区边界的交点处断开后按段取舍，
        /// 区按每个裁剪区逐边裁切；结束后关闭等待窗口
        /// </summary>
        private void ClipLayer(object arg)
        {
            hasCompleted = false;
            List<List<Dots>> clipRings = new List<List<Dots>>();
            AddRings(clipPolygon, clipRings);
            SFeatureCls clipCls = clipSFCls ?? (clipLayer != null ? clipLayer.GetData() as SFeatureCls : null);
            if (clipCls != null && clipCls.HasOpen())
            {
                RecordSet clipSet = clipCls.Select((QueryDef)null);
                for (clipSet.MoveFirst(); !clipSet.IsEOF; clipSet.MoveNext())
                    AddRings(clipSet.Geometry as GeoPolygon, clipRings);
            }
            bool inner = clipType == 0;
            foreach (DataRow row in dataTable.Rows)
            {
                if (waitForm.Canceled)
                    break;
                MapLayer layer = row[4] as MapLayer;
                IVectorCls src = (bool)row[0] && layer != null ? layer.GetData() as IVectorCls : null;
                if (src == null || src.GDataBase == null)
                    continue;
                waitForm.SetMessage(row[2] as string);
                AnnotationCls srcAnn = src as AnnotationCls;
                IVectorCls dest = srcAnn != null ? (IVectorCls)new AnnotationCls(src.GDataBase) : new SFeatureCls(src.GDataBase);
                int id = srcAnn != null ? ((AnnotationCls)dest).Create(row[2] as string, srcAnn.AnnType, srcAnn.DsID, src.SrID, src.Fields)
                    : ((SFeatureCls)dest).Create(row[2] as string, ((SFeatureCls)src).GeomType, ((SFeatureCls)src).DsID, src.SrID, src.Fields);
                if (id <= 0 || !dest.Open(id, 0))
                    continue;
                RecordSet set = src.Select((QueryDef)null);
                for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                {
                    IGeometry clipped = ClipGeometry(set.Geometry, clipRings, inner);
                    if (clipped != null)
                        dest.Append(clipped, set.Att, set.Info);
                }
                dest.Close();
            }
            hasCompleted = true;
            waitForm.Close();
        }

        /// <summary>Adds the polygon's rings as one clip region.</summary>
        internal static void AddRings(GeoPolygon polygon, List<List<Dots>> regions)
        {
            List<Dots> rings = new List<Dots>();
            for (int c = 0; polygon != null && c < polygon.CircleNum; c++)
                for (int l = 0; l < polygon.Get(c).Count; l++)
                    rings.Add(polygon.Get(c).GetLine(l).Get2Dots());
            if (rings.Count > 0)
                regions.Add(rings);
        }

        /// <summary>The part of the geometry inside (inner) or outside the clip regions; null when nothing is left.</summary>
        internal static IGeometry ClipGeometry(IGeometry geometry, List<List<Dots>> rings, bool inner)
        {
            if (geometry == null)
                return null;
            if (geometry is Dot || geometry is GeoPoint || geometry is GeoPoints || geometry is GeoAnno)
            {
                Rect r = geometry.CalRect();
                return r != null && Inside(rings, new Dot((r.XMin + r.XMax) / 2, (r.YMin + r.YMax) / 2)) == inner ? geometry.Clone() : null;
            }
            if (geometry is GeoLines)
            {
                GeoLines lines = (GeoLines)geometry;
                GeoLines result = new GeoLines();
                for (int i = 0; i < lines.Count; i++)
                    foreach (Dots piece in ClipLine(lines.GetLine(i).Get2Dots(), rings, inner))
                        result.Append(new GeoVarLine(piece));
                return result.Count > 0 ? result : null;
            }
            if (geometry is IGeoLine)
            {
                List<Dots> pieces = ClipLine(((IGeoLine)geometry).Get2Dots(), rings, inner);
                if (pieces.Count == 1)
                    return new GeoVarLine(pieces[0]);
                GeoLines result = new GeoLines();
                foreach (Dots piece in pieces)
                    result.Append(new GeoVarLine(piece));
                return result.Count > 0 ? result : null;
            }
            if (geometry is GeoPolygon)
            {
                GeoPolygon polygon = (GeoPolygon)geometry;
                GeoPolygon result = new GeoPolygon();
                for (int c = 0; c < polygon.CircleNum; c++)
                    for (int l = 0; l < polygon.Get(c).Count; l++)
                    {
                        Dots ring = polygon.Get(c).GetLine(l).Get2Dots();
                        foreach (Dots clipRing in rings.SelectMany(region => region))
                        {
                            Dots part = inner ? ClipRing(ring, clipRing) : ring;
                            if (!inner && Inside(rings, Center(ring)) && AllInside(ring, clipRing))
                                part = null;
                            if (part != null && part.Count >= 4)
                            {
                                GeoLines lines = new GeoLines();
                                lines.Append(new GeoVarLine(part));
                                result.Append(lines);
                            }
                        }
                    }
                return result.CircleNum > 0 ? result : null;
            }
            return geometry.Clone();
        }

        /// <summary>The pieces of the polyline inside (inner) or outside the clip regions, split where it crosses their rings.</summary>
        private static List<Dots> ClipLine(Dots dots, List<List<Dots>> rings, bool inner)
        {
            List<Dots> pieces = new List<Dots>();
            Dots current = null;
            for (int i = 0; i + 1 < dots.Count; i++)
            {
                Dot a = dots.GetItem(i), b = dots.GetItem(i + 1);
                List<double> cuts = new List<double> { 0, 1 };
                foreach (Dots ring in rings.SelectMany(region => region))
                    for (int j = 0; j + 1 < ring.Count; j++)
                    {
                        double t;
                        if (Cross(a, b, ring.GetItem(j), ring.GetItem(j + 1), out t))
                            cuts.Add(t);
                    }
                cuts.Sort();
                for (int k = 0; k + 1 < cuts.Count; k++)
                {
                    if (cuts[k + 1] - cuts[k] < 1e-12)
                        continue;
                    Dot p = At(a, b, cuts[k]), q = At(a, b, cuts[k + 1]);
                    bool keep = Inside(rings, At(a, b, (cuts[k] + cuts[k + 1]) / 2)) == inner;
                    if (!keep)
                    {
                        current = null;
                        continue;
                    }
                    if (current == null)
                    {
                        current = new Dots();
                        current.Append(p);
                        pieces.Add(current);
                    }
                    current.Append(q);
                }
            }
            return pieces;
        }

        /// <summary>The ring cut to the clip ring, edge by edge (Sutherland-Hodgman); closed, or null when nothing is left.</summary>
        private static Dots ClipRing(Dots ring, Dots clip)
        {
            List<Dot> output = new List<Dot>();
            for (int i = 0; i + 1 < ring.Count; i++)
                output.Add(ring.GetItem(i));
            double orientation = Area(clip) >= 0 ? 1 : -1;
            for (int e = 0; e + 1 < clip.Count && output.Count > 0; e++)
            {
                Dot c0 = clip.GetItem(e), c1 = clip.GetItem(e + 1);
                List<Dot> input = output;
                output = new List<Dot>();
                for (int i = 0; i < input.Count; i++)
                {
                    Dot p = input[i], q = input[(i + 1) % input.Count];
                    bool pIn = Side(c0, c1, p) * orientation >= 0, qIn = Side(c0, c1, q) * orientation >= 0;
                    if (pIn)
                        output.Add(p);
                    if (pIn != qIn)
                    {
                        double sp = Side(c0, c1, p), sq = Side(c0, c1, q);
                        output.Add(At(p, q, sp / (sp - sq)));
                    }
                }
            }
            if (output.Count < 3)
                return null;
            Dots result = new Dots();
            foreach (Dot d in output)
                result.Append(d);
            result.Append(output[0]);
            return result;
        }

        private static bool AllInside(Dots ring, Dots clip)
        {
            List<List<Dots>> clips = new List<List<Dots>> { new List<Dots> { clip } };
            for (int i = 0; i < ring.Count; i++)
                if (!Inside(clips, ring.GetItem(i)))
                    return false;
            return true;
        }

        private static Dot Center(Dots ring)
        {
            double x = 0, y = 0;
            for (int i = 0; i < ring.Count; i++)
            {
                x += ring.GetItem(i).X;
                y += ring.GetItem(i).Y;
            }
            return ring.Count == 0 ? new Dot(0, 0) : new Dot(x / ring.Count, y / ring.Count);
        }

        private static double Area(Dots ring)
        {
            double a = 0;
            for (int i = 0; i + 1 < ring.Count; i++)
                a += ring.GetItem(i).X * ring.GetItem(i + 1).Y - ring.GetItem(i + 1).X * ring.GetItem(i).Y;
            return a / 2;
        }

        private static double Side(Dot a, Dot b, Dot p)
        {
            return (b.X - a.X) * (p.Y - a.Y) - (b.Y - a.Y) * (p.X - a.X);
        }

        private static Dot At(Dot a, Dot b, double t)
        {
            return new Dot(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t);
        }

        // Whether segment a-b crosses segment c-d; t is the position along a-b.
        private static bool Cross(Dot a, Dot b, Dot c, Dot d, out double t)
        {
            t = 0;
            double rx = b.X - a.X, ry = b.Y - a.Y, sx = d.X - c.X, sy = d.Y - c.Y, den = rx * sy - ry * sx;
            if (System.Math.Abs(den) < 1e-15)
                return false;
            t = ((c.X - a.X) * sy - (c.Y - a.Y) * sx) / den;
            double u = ((c.X - a.X) * ry - (c.Y - a.Y) * rx) / den;
            return t > 0 && t < 1 && u >= 0 && u <= 1;
        }

        // Inside any clip region, each on its own by the even-odd rule over its rings (so where regions overlap the point stays in).
        private static bool Inside(List<List<Dots>> regions, Dot p)
        {
            foreach (List<Dots> rings in regions)
            {
                bool inside = false;
                foreach (Dots ring in rings)
                    for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
                    {
                        Dot a = ring.GetItem(i), b = ring.GetItem(j);
                        if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
                            inside = !inside;
                    }
                if (inside)
                    return true;
            }
            return false;
        }
    }
}
