// Stand-in for the GIS SDK's spatial analysis engine (overlay, clipping, topology checks of feature classes).
namespace RalteTec.Analysis.SpatialAnalysis
{
    public class SpatialAnalysis
    {
        private ClipLineMode clipLineMode;
        private ClipRefMode clipRefMode;

        /// <summary>Cuts the lines of the class where they cross each other (within Tolerance): each cut line is replaced by its
        /// pieces. pArcIds gets the ids of the pieces, polyIds the ids of the lines replaced; false without a class.</summary>
        public bool ClipArc(RalteTec.GeoDataBase.SFeatureCls sfCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs pArcIds, out RalteTec.GeoObjects.Geometry.ObjectIDs polyIds)
        {
            pArcIds = new RalteTec.GeoObjects.Geometry.ObjectIDs();
            polyIds = new RalteTec.GeoObjects.Geometry.ObjectIDs();
            if (sfCls == null || !sfCls.HasOpen())
                return false;
            return RalteTec.GeoObjects.Geometry.LineNet.Split(sfCls, Tolerance, pArcIds, polyIds);
        }

        public bool ClipArcEx(RalteTec.GeoDataBase.SFeatureCls sfCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs pArcIds, out RalteTec.GeoObjects.Geometry.ObjectIDs polyIds)
        {
            return ClipArc(sfCls, arg2, out pArcIds, out polyIds);
        }

        public void SetClipArcMode(ClipLineMode mode)
        {
            clipLineMode = mode;
        }

        public void SetClipType(ClipRefMode mode)
        {
            clipRefMode = mode;
        }

        public void Dispose()
        {
        }
        /// <summary>Overlays two classes into the result class. Two region classes are cut: intersect gives each pair's common
        /// part; erase each input region less the overlay regions; identity both of those; symmetric difference each region of
        /// either less the other class; union the common parts and both differences; update the input's differences, then all
        /// the overlay's regions. Other classes are taken feature by feature, kept whole: union takes both; intersect the
        /// input's features meeting an overlay feature; erase those meeting none; identity all the input's; symmetric
        /// difference the features of each meeting none of the other; update the input's meeting none, then all the overlay's.
        /// False when a class is not open.</summary>
        public bool OverLay(RalteTec.GeoDataBase.SFeatureCls zdsf, RalteTec.GeoDataBase.SFeatureCls bdsf, RalteTec.GeoDataBase.SFeatureCls resultsf, OverlayOption overlayoption)
        {
            if (zdsf == null || bdsf == null || resultsf == null || !zdsf.HasOpen() || !bdsf.HasOpen() || !resultsf.HasOpen())
                return false;
            OverlayType type = overlayoption != null ? overlayoption.OverlayType : OverlayType.eUnit;
            var a = Features(zdsf);
            var b = Features(bdsf);
            if (zdsf.GeomType == RalteTec.GeoObjects.GeomType.Region && bdsf.GeomType == RalteTec.GeoObjects.GeomType.Region)
                return OverLayRegions(zdsf, a, bdsf, b, resultsf, type);
            System.Func<RalteTec.GeoObjects.Geometry.IGeometry, System.Collections.Generic.List<long>, RalteTec.GeoDataBase.SFeatureCls, bool> meets =
                (g, others, cls) => others.Exists(o => Meet(g, cls.GetGeometry(o)));
            foreach (long id in a)
            {
                RalteTec.GeoObjects.Geometry.IGeometry g = zdsf.GetGeometry(id);
                bool hit = meets(g, b, bdsf);
                bool keep = type == OverlayType.eUnit || type == OverlayType.eIdentity || (type == OverlayType.eIntersect ? hit : !hit);
                if (keep)
                    resultsf.Append(g, zdsf.GetAtt(id), zdsf.GetInfo(id));
            }
            foreach (long id in b)
            {
                RalteTec.GeoObjects.Geometry.IGeometry g = bdsf.GetGeometry(id);
                bool keep = type == OverlayType.eUnit || type == OverlayType.eUpdate || type == OverlayType.eSymDiff && !meets(g, a, zdsf);
                if (keep)
                    resultsf.Append(g, bdsf.GetAtt(id), bdsf.GetInfo(id));
            }
            return true;
        }

        private static bool OverLayRegions(RalteTec.GeoDataBase.SFeatureCls zdsf, System.Collections.Generic.List<long> a,
            RalteTec.GeoDataBase.SFeatureCls bdsf, System.Collections.Generic.List<long> b, RalteTec.GeoDataBase.SFeatureCls resultsf, OverlayType type)
        {
            System.Func<RalteTec.GeoDataBase.SFeatureCls, System.Collections.Generic.List<long>, RalteTec.GeoObjects.Geometry.IGeometry> all = (cls, ids) =>
            {
                RalteTec.GeoObjects.Geometry.IGeometry union = new RalteTec.GeoObjects.Geometry.GeoPolygons();
                foreach (long id in ids)
                    union = RalteTec.GeoObjects.Geometry.PolygonOverlay.Union(union, cls.GetGeometry(id));
                return union;
            };
            RalteTec.GeoObjects.Geometry.IGeometry allA = all(zdsf, a), allB = all(bdsf, b);
            System.Action<RalteTec.GeoObjects.Geometry.IGeometry, RalteTec.GeoDataBase.SFeatureCls, long> put = (g, cls, id) =>
            {
                var parts = g as RalteTec.GeoObjects.Geometry.GeoPolygons;
                if (parts == null)
                    resultsf.Append(g, cls.GetAtt(id), cls.GetInfo(id));
                for (int i = 0; parts != null && i < parts.Count; i++)
                    resultsf.Append(parts[i], cls.GetAtt(id), cls.GetInfo(id));
            };
            if (type == OverlayType.eUnit || type == OverlayType.eIntersect || type == OverlayType.eIdentity)
                foreach (long ia in a)
                    foreach (long ib in b)
                        put(RalteTec.GeoObjects.Geometry.PolygonOverlay.Intersection(zdsf.GetGeometry(ia), bdsf.GetGeometry(ib)), zdsf, ia);
            if (type != OverlayType.eIntersect)
                foreach (long ia in a)
                    put(RalteTec.GeoObjects.Geometry.PolygonOverlay.Difference(zdsf.GetGeometry(ia), allB), zdsf, ia);
            if (type == OverlayType.eUnit || type == OverlayType.eSymDiff)
                foreach (long ib in b)
                    put(RalteTec.GeoObjects.Geometry.PolygonOverlay.Difference(bdsf.GetGeometry(ib), allA), bdsf, ib);
            if (type == OverlayType.eUpdate)
                foreach (long ib in b)
                    resultsf.Append(bdsf.GetGeometry(ib), bdsf.GetAtt(ib), bdsf.GetInfo(ib));
            return true;
        }

        private static System.Collections.Generic.List<long> Features(RalteTec.GeoDataBase.SFeatureCls cls)
        {
            var ids = new System.Collections.Generic.List<long>();
            RalteTec.GeoDataBase.RecordSet set = cls.SelectAllFeature();
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
                ids.Add(set.CurrentID);
            return ids;
        }

        /// <summary>Two geometries meet: one is a polygon the other has a point in or crosses, or their lines cross.</summary>
        private static bool Meet(RalteTec.GeoObjects.Geometry.IGeometry g1, RalteTec.GeoObjects.Geometry.IGeometry g2)
        {
            if (g1 == null || g2 == null)
                return false;
            var p1 = g1 as RalteTec.GeoObjects.Geometry.GeoPolygon;
            var p2 = g2 as RalteTec.GeoObjects.Geometry.GeoPolygon;
            if (p1 != null)
                return p1.Intersects(g2);
            if (p2 != null)
                return p2.Intersects(g1);
            var l1 = g1 as RalteTec.GeoObjects.Geometry.GeoVarLine;
            return l1 != null && l1.Crosses(g2);
        }
        public double Tolerance { get; set; }
    }
}
