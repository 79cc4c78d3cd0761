// Stand-in for the GIS SDK's snaptor.
namespace RalteTec.GISControl
{
    public class Snaptor
    {
        public const int SnaptorNone = 0;
        public const int SnaptorEnd = 1;
        public const int SnaptorHead = 2;
        public const int SnaptorTail = 4;
        public const int SnaptorMiddle = 8;
        public const int SnaptorNear = 16;
        public const int SnaptorVertical = 32;
        public const int SnaptorIntersection = 64;
        public const int SnaptorPartEdge = 128;
        public const int SnaptorScalePnt = 256;

        private readonly RalteTec.GeoMap.Map map;
        private readonly RalteTec.GeoMap.Transformation trans;
        private long snapTypes;
        private bool running;
        private RalteTec.GeoMap.GisSketchList sketch;

        public Snaptor(RalteTec.GeoMap.Map map, RalteTec.GeoMap.Transformation trans)
        {
            this.map = map;
            this.trans = trans;
        }
        /// <summary>Adds kinds of snapping (the Snaptor* flags).</summary>
        public void AppendSnapType(long arg1)
        {
            snapTypes |= arg1;
        }
        public void Dispose()
        {
            running = false;
        }
        public void EndSnaptor()
        {
            running = false;
        }
        /// <summary>
        /// Snaps a map point to the nearest spot of the map's visible vector features within SnaptorRadius pixels, among the kinds
        /// asked for: points and line ends (End, Head, Tail), segment middles (Middle), the nearest point of a line or region edge
        /// (Near, Vertical, PartEdge), the crossings of lines and edges (Intersection). rlst gets the layer and feature snapped to,
        /// type the kind; null when nothing is in reach.
        /// </summary>
        public RalteTec.GeoObjects.Geometry.Dot Run(RalteTec.GeoObjects.Geometry.Dot mpDot, object arg2, bool arg3, out System.Collections.Generic.List<RalteTec.GeoMap.SelectSetItem> rlst, out int type)
        {
            rlst = null;
            type = SnaptorNone;
            if (mpDot == null || map == null)
                return null;
            double reach = SnaptorRadius;
            if (trans != null)
            {
                double x0 = 0, y0 = 0, x1 = 0, y1 = 0;
                trans.DpToMp(0, 0, ref x0, ref y0);
                trans.DpToMp(SnaptorRadius, 0, ref x1, ref y1);
                reach = System.Math.Sqrt((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0));
            }
            RalteTec.GeoObjects.Geometry.Dot best = null;
            double bestDist = reach;
            // Segments within reach of the point, with their feature, for the crossings.
            var near = new System.Collections.Generic.List<System.Tuple<RalteTec.GeoMap.SelectSetItem, RalteTec.GeoObjects.Geometry.Dot[]>>();
            for (int i = 0; i < map.LayerCount; i++)
            {
                var layer = map.get_Layer(i) as RalteTec.GeoMap.VectorLayer;
                var cls = layer != null && layer.State != RalteTec.GeoMap.LayerState.UnVisible ? layer.GetData() as RalteTec.GeoDataBase.SFeatureCls : null;
                RalteTec.GeoDataBase.RecordSet set = cls != null ? cls.SelectAllFeature() : null;
                for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
                {
                    foreach (var candidate in Candidates(set.Geometry, mpDot))
                    {
                        double d = System.Math.Sqrt((candidate.Key.X - mpDot.X) * (candidate.Key.X - mpDot.X) + (candidate.Key.Y - mpDot.Y) * (candidate.Key.Y - mpDot.Y));
                        if (d <= bestDist)
                        {
                            bestDist = d;
                            best = candidate.Key;
                            type = candidate.Value;
                            rlst = new System.Collections.Generic.List<RalteTec.GeoMap.SelectSetItem> { new RalteTec.GeoMap.SelectSetItem(layer, new System.Collections.Generic.List<long> { set.CurrentID }) };
                        }
                    }
                    if ((snapTypes & SnaptorIntersection) == 0)
                        continue;
                    var item = new RalteTec.GeoMap.SelectSetItem(layer, new System.Collections.Generic.List<long> { set.CurrentID });
                    foreach (RalteTec.GeoObjects.Geometry.Dot[] s in RalteTec.GeoObjects.Geometry.PlaneGeometry.Segments(set.Geometry))
                    {
                        if (System.Math.Min(s[0].X, s[1].X) - reach <= mpDot.X && System.Math.Max(s[0].X, s[1].X) + reach >= mpDot.X
                            && System.Math.Min(s[0].Y, s[1].Y) - reach <= mpDot.Y && System.Math.Max(s[0].Y, s[1].Y) + reach >= mpDot.Y)
                            near.Add(System.Tuple.Create(item, s));
                    }
                }
            }
            // Crossings of two segments that are not neighbours on one line.
            for (int i = 0; i < near.Count; i++)
            {
                for (int k = i + 1; k < near.Count; k++)
                {
                    RalteTec.GeoObjects.Geometry.Dot[] a = near[i].Item2, b = near[k].Item2;
                    RalteTec.GeoObjects.Geometry.Dot at;
                    if (near[i].Item1 == near[k].Item1 && (Same(a[0], b[0]) || Same(a[0], b[1]) || Same(a[1], b[0]) || Same(a[1], b[1])))
                        continue;
                    if (!RalteTec.GeoObjects.Geometry.PlaneGeometry.Cross(a[0], a[1], b[0], b[1], out at))
                        continue;
                    double d = System.Math.Sqrt((at.X - mpDot.X) * (at.X - mpDot.X) + (at.Y - mpDot.Y) * (at.Y - mpDot.Y));
                    if (d <= bestDist)
                    {
                        bestDist = d;
                        best = at;
                        type = SnaptorIntersection;
                        rlst = new System.Collections.Generic.List<RalteTec.GeoMap.SelectSetItem> { near[i].Item1, near[k].Item1 };
                    }
                }
            }
            return best;
        }

        private static bool Same(RalteTec.GeoObjects.Geometry.Dot a, RalteTec.GeoObjects.Geometry.Dot b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        /// <summary>The spots of a geometry one may snap to, with their kind, among the kinds asked for.</summary>
        private System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<RalteTec.GeoObjects.Geometry.Dot, int>> Candidates(RalteTec.GeoObjects.Geometry.IGeometry geometry, RalteTec.GeoObjects.Geometry.Dot at)
        {
            var result = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<RalteTec.GeoObjects.Geometry.Dot, int>>();
            if (geometry is RalteTec.GeoObjects.Geometry.GeoPoint point && point.Dot != null)
            {
                if ((snapTypes & (SnaptorEnd | SnaptorIntersection)) != 0)
                    result.Add(new System.Collections.Generic.KeyValuePair<RalteTec.GeoObjects.Geometry.Dot, int>(new RalteTec.GeoObjects.Geometry.Dot(point.Dot.X, point.Dot.Y), SnaptorEnd));
                return result;
            }
            System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dot> points = RalteTec.GeoObjects.Geometry.PlaneGeometry.Points(geometry);
            if (points.Count > 0 && (snapTypes & (SnaptorEnd | SnaptorHead)) != 0)
                result.Add(new System.Collections.Generic.KeyValuePair<RalteTec.GeoObjects.Geometry.Dot, int>(points[0], SnaptorHead));
            if (points.Count > 0 && (snapTypes & (SnaptorEnd | SnaptorTail)) != 0)
                result.Add(new System.Collections.Generic.KeyValuePair<RalteTec.GeoObjects.Geometry.Dot, int>(points[points.Count - 1], SnaptorTail));
            foreach (RalteTec.GeoObjects.Geometry.Dot[] s in RalteTec.GeoObjects.Geometry.PlaneGeometry.Segments(geometry))
            {
                if ((snapTypes & SnaptorMiddle) != 0)
                    result.Add(new System.Collections.Generic.KeyValuePair<RalteTec.GeoObjects.Geometry.Dot, int>(new RalteTec.GeoObjects.Geometry.Dot((s[0].X + s[1].X) / 2, (s[0].Y + s[1].Y) / 2), SnaptorMiddle));
                if ((snapTypes & (SnaptorNear | SnaptorVertical | SnaptorPartEdge)) != 0)
                {
                    double dx = s[1].X - s[0].X, dy = s[1].Y - s[0].Y, len2 = dx * dx + dy * dy;
                    double t = len2 > 0 ? System.Math.Max(0, System.Math.Min(1, ((at.X - s[0].X) * dx + (at.Y - s[0].Y) * dy) / len2)) : 0;
                    result.Add(new System.Collections.Generic.KeyValuePair<RalteTec.GeoObjects.Geometry.Dot, int>(new RalteTec.GeoObjects.Geometry.Dot(s[0].X + t * dx, s[0].Y + t * dy), SnaptorNear));
                }
            }
            return result;
        }

        /// <summary>The sketch being drawn (kept for the snapping run).</summary>
        public void SetSnaptorData(RalteTec.GeoMap.GisSketchList sketchList)
        {
            sketch = sketchList;
        }
        public void StartSnaptor()
        {
            running = true;
        }
        public double SnaptorRadius { get; set; }
    }
}
