// Stand-in for the GIS SDK's edit operate.
namespace RalteTec.GeoMap.EditUtility
{
    public static class EditOperate
    {
        /// <summary>The length (a region's perimeter) and area of a feature, in plane units (no ellipsoid engine for the true values); 0 for a feature that is not there.</summary>
        public static void CalcSFeatureAreaAndLength(RalteTec.GeoDataBase.SFeatureCls cls, long oid, int arg3, int arg4, out double length, out double area)
        {
            RalteTec.GeoObjects.Geometry.IGeometry g = cls != null ? cls.GetGeometry(oid) : null;
            length = RalteTec.GeoObjects.Geometry.PlaneGeometry.Length(g);
            area = RalteTec.GeoObjects.Geometry.PlaneGeometry.Area(g);
        }
        /// <summary>The new regions the line closes off against the layer's regions (the faces of the line and the region edges
        /// that lie in no region yet); null when it closes none.</summary>
        public static void MakeRegByLine(RalteTec.GeoMap.MapLayer pLayer, RalteTec.GeoObjects.Geometry.GeoVarLine sl, object cleanRadius, out RalteTec.GeoObjects.Geometry.GeoPolygons polyList)
        {
            polyList = null;
            var line = sl != null ? RalteTec.GeoObjects.Geometry.PlaneGeometry.Points(sl) : new System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dot>();
            if (line.Count < 2)
                return;
            var cls = pLayer != null ? pLayer.GetData() as RalteTec.GeoDataBase.SFeatureCls : null;
            var lines = new System.Collections.Generic.List<System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dot>> { line };
            var existing = new System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.GeoPolygon>();
            RalteTec.GeoDataBase.RecordSet set = cls != null ? cls.SelectAllFeature() : null;
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
            {
                var polygon = set.Geometry as RalteTec.GeoObjects.Geometry.GeoPolygon;
                if (polygon == null)
                    continue;
                existing.Add(polygon);
                foreach (var ring in RalteTec.GeoObjects.Geometry.PlaneGeometry.Rings(polygon))
                {
                    var closed = new System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dot>(ring);
                    closed.Add(ring[0]);
                    lines.Add(closed);
                }
            }
            double tol = cleanRadius != null ? System.Convert.ToDouble(cleanRadius) : 1e-4;
            var result = new RalteTec.GeoObjects.Geometry.GeoPolygons();
            foreach (var face in RalteTec.Analysis.SpatialAnalysis.TopoNet.FromLines(lines, tol > 0 ? tol : 1e-4).Faces())
            {
                RalteTec.GeoObjects.Geometry.Dot a = face[0], b = face[1];
                double len = System.Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
                if (len <= 0)
                    continue;
                // A point just left of the first edge of the anticlockwise face lies inside it.
                double px = (a.X + b.X) / 2 - (b.Y - a.Y) / len * len * 1e-3, py = (a.Y + b.Y) / 2 + (b.X - a.X) / len * len * 1e-3;
                if (!existing.Exists(p => RalteTec.GeoObjects.Geometry.PlaneGeometry.Inside(p, px, py)))
                    result.Append(RalteTec.Analysis.SpatialAnalysis.TopoNet.Polygon(new System.Collections.Generic.List<System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dot>> { face }));
            }
            if (result.Count > 0)
                polyList = result;
        }
        /// <summary>
        /// Brings the end of the first line nearer the other line (arg2, a sketch node) onto it: arg4 1 extends the end along its
        /// last segment to where it meets the other line, 0 moves it to the nearest point of the other line. With
        /// m_AddPonitOnMatherLine the point is also put into the other line. param.Cross gets the point; 1 when done, 0 when not.
        /// </summary>
        public static int NearTo(RalteTec.GeoMap.SketchNode secF, object arg2, bool m_AddPonitOnMatherLine, int arg4, RalteTec.GeoMap.EditUtility.CrossStruct param)
        {
            var target = arg2 as RalteTec.GeoMap.SketchNode;
            System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dots3D> first, other;
            RalteTec.GeoMap.NodeType type;
            if (secF == null || target == null || !secF.GetDots(out first, out type) || !target.GetDots(out other, out type))
                return 0;
            RalteTec.GeoObjects.Geometry.Dots3D line = first[first.Count - 1], mother = other[other.Count - 1];
            if (line.Count < 2 || mother.Count < 2)
                return 0;
            // The end of the first line nearer the other line moves.
            RalteTec.GeoObjects.Geometry.Dot3D head = line.GetItem(0), tail = line.GetItem(line.Count - 1);
            int seg;
            RalteTec.GeoObjects.Geometry.Dot headFoot = Foot(mother, head.X, head.Y, out seg), tailFoot = Foot(mother, tail.X, tail.Y, out seg);
            bool atHead = Dist(head.X, head.Y, headFoot) < Dist(tail.X, tail.Y, tailFoot);
            int end = atHead ? 0 : line.Count - 1;
            RalteTec.GeoObjects.Geometry.Dot3D endDot = line.GetItem(end), prev = line.GetItem(atHead ? 1 : line.Count - 2);
            RalteTec.GeoObjects.Geometry.Dot at = null;
            if (arg4 == 1)
            {
                // The ray from the next-to-end point through the end, to its first meeting with the other line.
                double dx = endDot.X - prev.X, dy = endDot.Y - prev.Y, best = double.MaxValue;
                for (int i = 1; i < mother.Count; i++)
                {
                    RalteTec.GeoObjects.Geometry.Dot3D c = mother.GetItem(i - 1), d = mother.GetItem(i);
                    double sx = d.X - c.X, sy = d.Y - c.Y, den = dx * sy - dy * sx;
                    if (System.Math.Abs(den) < 1e-12)
                        continue;
                    double t = ((c.X - prev.X) * sy - (c.Y - prev.Y) * sx) / den, u = ((c.X - prev.X) * dy - (c.Y - prev.Y) * dx) / den;
                    if (t >= 1 - 1e-9 && u >= -1e-9 && u <= 1 + 1e-9 && t < best)
                    {
                        best = t;
                        at = new RalteTec.GeoObjects.Geometry.Dot(prev.X + t * dx, prev.Y + t * dy);
                        seg = i;
                    }
                }
            }
            else
                at = Foot(mother, endDot.X, endDot.Y, out seg);
            if (at == null)
                return 0;
            secF.UpdateDot(end, new RalteTec.GeoObjects.Geometry.Dot3D(at.X, at.Y, endDot.Z));
            if (m_AddPonitOnMatherLine)
                target.InsertDot(seg, new RalteTec.GeoObjects.Geometry.Dot3D(at.X, at.Y, 0));
            if (param != null)
                param.Cross = at;
            return 1;
        }

        /// <summary>The nearest point of the line to (x, y); seg: the index of the end of its segment.</summary>
        private static RalteTec.GeoObjects.Geometry.Dot Foot(RalteTec.GeoObjects.Geometry.Dots3D line, double x, double y, out int seg)
        {
            RalteTec.GeoObjects.Geometry.Dot best = null;
            seg = 1;
            for (int i = 1; i < line.Count; i++)
            {
                RalteTec.GeoObjects.Geometry.Dot3D a = line.GetItem(i - 1), b = line.GetItem(i);
                double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
                double t = len2 > 0 ? System.Math.Max(0, System.Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / len2)) : 0;
                var p = new RalteTec.GeoObjects.Geometry.Dot(a.X + t * dx, a.Y + t * dy);
                if (best == null || Dist(x, y, p) < Dist(x, y, best))
                {
                    best = p;
                    seg = i;
                }
            }
            return best;
        }

        private static double Dist(double x, double y, RalteTec.GeoObjects.Geometry.Dot p)
        {
            return System.Math.Sqrt((p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y));
        }
    }
}
