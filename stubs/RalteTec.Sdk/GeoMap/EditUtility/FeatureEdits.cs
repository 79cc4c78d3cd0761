// Stand-in for the GIS SDK's feature-level edit records and geometry arithmetic behind the edit operations: a change to one
// feature (before and after) that an edit history can take back and make again, and point-wise geometry transforms.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMap.EditUtility
{
    /// <summary>One feature's state before and after a change (null geometry: the feature does not exist).</summary>
    internal class FeatureChange : AtomOperData
    {
        private readonly MapLayer layer;
        private long id;
        private readonly IGeometry oldGeometry, newGeometry;
        private readonly Record oldAtt, newAtt;
        private readonly GeomInfo oldInfo, newInfo;

        internal FeatureChange(MapLayer layer, long id, IGeometry oldGeometry, Record oldAtt, GeomInfo oldInfo, IGeometry newGeometry, Record newAtt, GeomInfo newInfo)
        {
            this.layer = layer;
            this.id = id;
            this.oldGeometry = oldGeometry;
            this.oldAtt = oldAtt;
            this.oldInfo = oldInfo;
            this.newGeometry = newGeometry;
            this.newAtt = newAtt;
            this.newInfo = newInfo;
        }

        public override MapLayer Layer
        {
            get { return layer; }
        }

        public override long OID
        {
            get { return id; }
        }

        protected internal override void Undo()
        {
            Apply(oldGeometry, oldAtt, oldInfo);
        }

        protected internal override void Redo()
        {
            Apply(newGeometry, newAtt, newInfo);
        }

        private void Apply(IGeometry geometry, Record att, GeomInfo info)
        {
            IVectorCls cls = layer.GetData() as IVectorCls;
            if (cls == null)
                return;
            if (geometry == null)
                cls.Delete(id);
            else if (cls.GetGeometry(id) != null)
                cls.Update(id, geometry.Clone(), att, info);
            else
                id = cls.Append(geometry.Clone(), att, info);
        }
    }

    internal static class FeatureEdits
    {
        /// <summary>Replaces a feature's geometry (and info when given), recording the change in the history.</summary>
        internal static bool Update(EditHistory history, MapLayer layer, long id, IGeometry geometry, GeomInfo info)
        {
            IVectorCls cls = layer == null ? null : layer.GetData() as IVectorCls;
            IGeometry oldGeometry;
            Record att;
            GeomInfo oldInfo;
            if (cls == null || geometry == null || !cls.Get(id, out oldGeometry, out att, out oldInfo))
                return false;
            GeomInfo newInfo = info ?? oldInfo;
            if (!cls.Update(id, geometry, att, newInfo))
                return false;
            if (history != null)
                history.Append(new FeatureChange(layer, id, oldGeometry, att, oldInfo, geometry.Clone(), att, newInfo));
            return true;
        }

        internal static long Append(EditHistory history, MapLayer layer, IGeometry geometry, Record att, GeomInfo info)
        {
            IVectorCls cls = layer == null ? null : layer.GetData() as IVectorCls;
            if (cls == null || geometry == null)
                return -1;
            long id = cls.Append(geometry, att, info);
            if (id > 0 && history != null)
                history.Append(new FeatureChange(layer, id, null, null, null, geometry.Clone(), att, info));
            return id;
        }

        internal static bool Delete(EditHistory history, MapLayer layer, long id)
        {
            IVectorCls cls = layer == null ? null : layer.GetData() as IVectorCls;
            IGeometry geometry;
            Record att;
            GeomInfo info;
            if (cls == null || !cls.Get(id, out geometry, out att, out info) || !cls.Delete(id))
                return false;
            if (history != null)
                history.Append(new FeatureChange(layer, id, geometry, att, info, null, null, null));
            return true;
        }

        /// <summary>A copy of the geometry with every point mapped.</summary>
        internal static IGeometry Map(IGeometry geometry, Func<Dot, Dot> f)
        {
            if (geometry == null)
                return null;
            if (geometry is Dot)
                return f((Dot)geometry);
            if (geometry is GeoPoint)
            {
                Dot3D d = ((GeoPoint)geometry).Dot;
                Dot m = f(new Dot(d.X, d.Y));
                return new GeoPoint(new Dot3D(m.X, m.Y, d.Z));
            }
            if (geometry is GeoAnno)
            {
                GeoAnno anno = (GeoAnno)geometry.Clone();
                anno.AnchorDot = f(anno.AnchorDot ?? new Dot());
                return anno;
            }
            if (geometry is GeoPolygon)
            {
                GeoPolygon src = (GeoPolygon)geometry, result = new GeoPolygon();
                for (int c = 0; c < src.CircleNum; c++)
                    result.Append((GeoLines)Map(src.Get(c), f));
                return result;
            }
            if (geometry is GeoLines)
            {
                GeoLines src = (GeoLines)geometry, result = new GeoLines();
                for (int l = 0; l < src.Count; l++)
                    result.Append((GeoVarLine)Map(src.GetLine(l), f));
                return result;
            }
            if (geometry is IGeoLine)
            {
                Dots3D src = ((IGeoLine)geometry).Get3Dots(), result = new Dots3D();
                for (int i = 0; i < src.Count; i++)
                {
                    Dot m = f(new Dot(src.GetItem(i).X, src.GetItem(i).Y));
                    result.Append(m.X, m.Y, src.GetItem(i).Z);
                }
                return new GeoVarLine(result);
            }
            return geometry.Clone();
        }

        /// <summary>The points of a geometry, in order.</summary>
        internal static List<Dot> Points(IGeometry geometry)
        {
            List<Dot> points = new List<Dot>();
            Map(geometry, d =>
            {
                points.Add(d);
                return d;
            });
            return points;
        }

        /// <summary>The union of the rectangles (null when there is none).</summary>
        internal static Rect Union(Rect a, Rect b)
        {
            if (a == null)
                return b == null ? null : b.Clone();
            if (b == null)
                return a.Clone();
            return new Rect(Math.Min(a.XMin, b.XMin), Math.Min(a.YMin, b.YMin), Math.Max(a.XMax, b.XMax), Math.Max(a.YMax, b.YMax));
        }
    }
}
