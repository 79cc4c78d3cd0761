// Stand-in for the GIS SDK's spatial analysis ex.
namespace RalteTec.GeoObjects.Geometry
{
    public static class SpatialAnalysisEx
    {
        /// <summary>Finds lines that repeat one another (the same points within the tolerance, in either direction). Each group goes
        /// into overIdList as its first line's id, the ids repeating it, then -1. Returns how many lines were checked (0 for none).</summary>
        public static int OverlapCheck(RalteTec.GeoDataBase.SFeatureCls sfcls, ObjectIDs overIdList, double arg3, bool arg4)
        {
            if (sfcls == null || overIdList == null)
                return 0;
            var lines = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<long, System.Collections.Generic.List<Dot>>>();
            RalteTec.GeoDataBase.RecordSet set = sfcls.SelectAllFeature();
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
            {
                if (set.Geometry is IGeoLine || set.Geometry is GeoLines)
                    lines.Add(new System.Collections.Generic.KeyValuePair<long, System.Collections.Generic.List<Dot>>(set.CurrentID, PlaneGeometry.Points(set.Geometry)));
            }
            var done = new bool[lines.Count];
            for (int i = 0; i < lines.Count; i++)
            {
                if (done[i])
                    continue;
                bool group = false;
                for (int j = i + 1; j < lines.Count; j++)
                {
                    if (done[j] || !SameLine(lines[i].Value, lines[j].Value, arg3))
                        continue;
                    if (!group)
                        overIdList.Append(new ObjectID { Int64Val = lines[i].Key });
                    group = true;
                    done[j] = true;
                    overIdList.Append(new ObjectID { Int64Val = lines[j].Key });
                }
                if (group)
                    overIdList.Append(new ObjectID { Int64Val = -1 });
            }
            return lines.Count;
        }

        private static bool SameLine(System.Collections.Generic.List<Dot> a, System.Collections.Generic.List<Dot> b, double tol)
        {
            if (a.Count != b.Count || a.Count == 0)
                return false;
            bool forward = true, backward = true;
            for (int k = 0; k < a.Count; k++)
            {
                forward &= System.Math.Abs(a[k].X - b[k].X) <= tol && System.Math.Abs(a[k].Y - b[k].Y) <= tol;
                Dot r = b[b.Count - 1 - k];
                backward &= System.Math.Abs(a[k].X - r.X) <= tol && System.Math.Abs(a[k].Y - r.Y) <= tol;
            }
            return forward || backward;
        }

        /// <summary>Rebuilds a region with a ring error as valid regions: each ring not inside another becomes the outer ring of a
        /// region, and a ring inside one becomes its hole. Returns how many regions came out (0 when there is no polygon).</summary>
        public static int PolygonAllDeal(GeoPolygon geoPolygon, RalteTec.GeoMap.EditUtility.RegTopoErrorInfo editInfo, out GeoPolygons polyns)
        {
            polyns = null;
            if (geoPolygon == null || geoPolygon.CircleNum == 0)
                return 0;
            var rings = new System.Collections.Generic.List<GeoLines>();
            for (int i = 0; i < geoPolygon.CircleNum; i++)
                rings.Add(geoPolygon.Get(i));
            var inside = new bool[rings.Count, rings.Count];
            var depth = new int[rings.Count];
            for (int i = 0; i < rings.Count; i++)
            {
                var single = new GeoPolygon();
                single.Append(rings[i]);
                for (int j = 0; j < rings.Count; j++)
                {
                    var other = new GeoPolygon();
                    other.Append(rings[j]);
                    inside[i, j] = j != i && other.Contains((IGeometry)single);
                    if (inside[i, j])
                        depth[i]++;
                }
            }
            var parent = new int[rings.Count];
            for (int i = 0; i < rings.Count; i++)
            {
                parent[i] = -1;
                for (int j = 0; j < rings.Count; j++)
                {
                    if (inside[i, j] && depth[j] == depth[i] - 1)
                        parent[i] = j;
                }
            }
            polyns = new GeoPolygons();
            var made = new System.Collections.Generic.Dictionary<int, GeoPolygon>();
            for (int i = 0; i < rings.Count; i++)
            {
                if (depth[i] % 2 == 0)
                {
                    var p = new GeoPolygon();
                    p.Append((GeoLines)rings[i].Clone());
                    made[i] = p;
                    polyns.Append(p);
                }
            }
            for (int i = 0; i < rings.Count; i++)
            {
                if (depth[i] % 2 == 1 && parent[i] >= 0 && made.ContainsKey(parent[i]))
                    made[parent[i]].Append((GeoLines)rings[i].Clone());
            }
            return polyns.Count;
        }
    }
}
