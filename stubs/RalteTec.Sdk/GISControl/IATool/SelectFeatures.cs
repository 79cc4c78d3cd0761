// Stand-in for the GIS SDK's feature picking behind the select tools: which features of a map a click or a rectangle hits,
// joined into the map's selection as the option says.
using System;
using System.Collections.Generic;
using System.Drawing;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    internal static class SelectFeatures
    {
        /// <summary>The pick tolerance in pixels.</summary>
        private const int Tolerance = 5;

        internal static SelectSet Select(MapControl ctrl, Transformation tran, SelectOption option, Point from, Point to, bool isPoint)
        {
            SelectSet hits = new SelectSet();
            Map map = ctrl == null ? null : ctrl.ActiveMap;
            if (map == null)
                return hits;
            Transformation t = tran ?? ctrl.Transformation;
            option = option ?? new SelectOption();
            Dot a = t.WpToLp(from.X, from.Y), b = t.WpToLp(to.X, to.Y);
            Dot c = t.WpToLp(from.X + Tolerance, from.Y);
            double tol = Math.Abs(c.X - a.X);
            Rect box = isPoint ? new Rect(a.X - tol, a.Y - tol, a.X + tol, a.Y + tol)
                : new Rect(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));

            MapLayer bestLayer = null;
            long bestId = -1;
            double bestDistance = double.MaxValue;
            foreach (MapLayer layer in map.GetEditLayer(KindsOf(option.DataType), option.LayerCtrl))
            {
                IVectorCls cls = layer.GetData() as IVectorCls;
                if (cls == null)
                    continue;
                List<long> ids = new List<long>();
                RecordSet set = cls.Select((QueryDef)null);
                for (set.MoveFirst(); set != null && !set.IsEOF; set.MoveNext())
                {
                    IGeometry geometry = set.Geometry;
                    if (geometry == null)
                        continue;
                    if (isPoint)
                    {
                        double d = DistanceTo(geometry, a);
                        if (d <= tol)
                        {
                            ids.Add(set.CurrentID);
                            if (d < bestDistance)
                            {
                                bestDistance = d;
                                bestLayer = layer;
                                bestId = set.CurrentID;
                            }
                        }
                    }
                    else if (Inside(geometry.CalRect(), box))
                        ids.Add(set.CurrentID);
                }
                if (ids.Count > 0 && !(isPoint && option.SelMode == SelectMode.Single))
                    hits.Append(layer, ids);
            }
            if (isPoint && option.SelMode == SelectMode.Single && bestLayer != null)
                hits.Append(bestLayer, new List<long> { bestId });

            SelectSet current = map.GetSelectSet();
            switch (option.UnMode)
            {
                case UnionMode.Add:
                    foreach (SelectSetItem item in hits.Get())
                        current.Append(item.Layer, item.IDList);
                    break;
                case UnionMode.Subtract:
                    foreach (SelectSetItem item in hits.Get())
                        current.Remove(item.Layer, item.IDList);
                    break;
                case UnionMode.Intersection:
                    List<SelectSetItem> kept = current.Get();
                    current.Clear();
                    foreach (SelectSetItem item in kept)
                        foreach (SelectSetItem hit in hits.Get())
                            if (hit.Layer == item.Layer)
                                current.Append(item.Layer, item.IDList.FindAll(hit.IDList.Contains));
                    break;
                default:
                    current.Clear();
                    foreach (SelectSetItem item in hits.Get())
                        current.Append(item.Layer, item.IDList);
                    break;
            }
            ctrl.TryRefresh();
            return hits;
        }

        // The kinds joined in the type; none of them (All, None) sets no type filter (the edit tools treat it as "any").
        private static EditLayerType KindsOf(SelectDataType type)
        {
            EditLayerType kinds = 0;
            if ((type & SelectDataType.Point) != 0)
                kinds |= EditLayerType.Point;
            if ((type & SelectDataType.Line) != 0)
                kinds |= EditLayerType.Line;
            if ((type & SelectDataType.Region) != 0)
                kinds |= EditLayerType.Region;
            if ((type & SelectDataType.Annotation) != 0)
                kinds |= EditLayerType.Annotation;
            return kinds == 0 ? EditLayerType.Vector : kinds;
        }

        private static bool Inside(Rect r, Rect box)
        {
            return r != null && r.XMin >= box.XMin && r.XMax <= box.XMax && r.YMin >= box.YMin && r.YMax <= box.YMax;
        }

        /// <summary>The distance from a point to a geometry (0 inside a region).</summary>
        internal static double DistanceTo(IGeometry geometry, Dot p)
        {
            if (geometry is Dot)
                return Dist(p, (Dot)geometry);
            if (geometry is GeoPoint)
                return Dist(p, new Dot(((GeoPoint)geometry).Dot.X, ((GeoPoint)geometry).Dot.Y));
            if (geometry is GeoPolygon)
            {
                GeoPolygon polygon = (GeoPolygon)geometry;
                double best = double.MaxValue;
                bool inside = false;
                for (int c = 0; c < polygon.CircleNum; c++)
                    for (int l = 0; l < polygon.Get(c).Count; l++)
                    {
                        Dots dots = polygon.Get(c).GetLine(l).Get2Dots();
                        best = Math.Min(best, ToLine(p, dots));
                        if (Contains(dots, p))
                            inside = !inside;
                    }
                return inside ? 0 : best;
            }
            if (geometry is GeoLines)
            {
                GeoLines lines = (GeoLines)geometry;
                double best = double.MaxValue;
                for (int l = 0; l < lines.Count; l++)
                    best = Math.Min(best, ToLine(p, lines.GetLine(l).Get2Dots()));
                return best;
            }
            if (geometry is IGeoLine)
                return ToLine(p, ((IGeoLine)geometry).Get2Dots());
            Rect r = geometry.CalRect();
            if (r == null)
                return double.MaxValue;
            double dx = Math.Max(0, Math.Max(r.XMin - p.X, p.X - r.XMax)), dy = Math.Max(0, Math.Max(r.YMin - p.Y, p.Y - r.YMax));
            return Math.Sqrt(dx * dx + dy * dy);
        }

        private static double Dist(Dot a, Dot b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        private static double ToLine(Dot p, Dots dots)
        {
            double best = double.MaxValue;
            for (int i = 0; i < dots.Count; i++)
            {
                Dot a = dots.GetItem(i);
                if (i == 0)
                {
                    best = Dist(p, a);
                    continue;
                }
                Dot b = dots.GetItem(i - 1);
                double vx = a.X - b.X, vy = a.Y - b.Y, len2 = vx * vx + vy * vy;
                double k = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - b.X) * vx + (p.Y - b.Y) * vy) / len2));
                best = Math.Min(best, Dist(p, new Dot(b.X + k * vx, b.Y + k * vy)));
            }
            return best;
        }

        private static bool Contains(Dots ring, Dot p)
        {
            bool inside = false;
            for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
            {
                Dot a = ring.GetItem(i), b = ring.GetItem(j);
                if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }
    }
}
