// Stand-in for the GIS SDK's data edit operations: changes to the features of a select set (delete, move, copy and paste,
// rotate, zoom, mirror, align, combine, decompose, line clean-up, attribute and graphic-info updates), each recorded in the
// edit history so that it can be undone.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.GeoMap.EditUtility
{
    public class DataEditOper : IDisposable
    {
        private class Clip
        {
            public MapLayer Layer;
            public IGeometry Geometry;
            public Record Att;
            public GeomInfo Info;
        }

        /// <summary>What Copy took, for Paste.</summary>
        private static readonly List<Clip> clipboard = new List<Clip>();

        private readonly SelectSet selectSet;
        private readonly EditHistory history;

        public DataEditOper(SelectSet selectSet, EditHistory editHistory)
        {
            this.selectSet = selectSet ?? new SelectSet();
            history = editHistory;
        }

        public void Dispose()
        {
        }

        private IEnumerable<KeyValuePair<MapLayer, long>> Features()
        {
            foreach (SelectSetItem item in selectSet.Get())
                foreach (long id in item.IDList)
                    yield return new KeyValuePair<MapLayer, long>(item.Layer, id);
        }

        private static IVectorCls Cls(MapLayer layer)
        {
            return layer == null ? null : layer.GetData() as IVectorCls;
        }

        private bool MapAll(Func<Dot, Dot> f)
        {
            bool done = false;
            foreach (var feature in Features())
            {
                IVectorCls cls = Cls(feature.Key);
                IGeometry geometry = cls == null ? null : cls.GetGeometry(feature.Value);
                if (geometry != null)
                    done |= FeatureEdits.Update(history, feature.Key, feature.Value, FeatureEdits.Map(geometry, f), null);
            }
            return done;
        }

        public bool Delete()
        {
            bool done = false;
            foreach (var feature in Features())
                done |= FeatureEdits.Delete(history, feature.Key, feature.Value);
            return done;
        }

        /// <summary>Moves the features by the offset (logical units).</summary>
        public void Move(Dot dot, bool refresh, Transformation trans)
        {
            if (dot != null)
                MapAll(d => new Dot(d.X + dot.X, d.Y + dot.Y));
        }

        /// <summary>Rotates the features about the centre by the angle (radians, counter-clockwise).</summary>
        public bool Rotate(Dot dotCenter, double rotateAngle, bool refresh, Transformation trans)
        {
            double a = rotateAngle, c = Math.Cos(a), s = Math.Sin(a);
            return dotCenter != null && MapAll(d => new Dot(dotCenter.X + (d.X - dotCenter.X) * c - (d.Y - dotCenter.Y) * s, dotCenter.Y + (d.X - dotCenter.X) * s + (d.Y - dotCenter.Y) * c));
        }

        /// <summary>Scales the features about the point.</summary>
        public void Zoom(Dot pt, double scaleX, double scaleY, bool refresh, Transformation trans)
        {
            if (pt != null)
                MapAll(d => new Dot(pt.X + (d.X - pt.X) * scaleX, pt.Y + (d.Y - pt.Y) * scaleY));
        }

        /// <summary>Mirrors the features about the line from head to end; returns the number mirrored.</summary>
        public int MirrorSetlin(Dot dtHead, Dot dtEnd, bool refresh, Transformation trans)
        {
            if (dtHead == null || dtEnd == null)
                return 0;
            double dx = dtEnd.X - dtHead.X, dy = dtEnd.Y - dtHead.Y, len2 = dx * dx + dy * dy;
            if (len2 == 0)
                return 0;
            int count = 0;
            foreach (var feature in Features())
                count++;
            MapAll(d =>
            {
                double k = ((d.X - dtHead.X) * dx + (d.Y - dtHead.Y) * dy) / len2;
                double fx = dtHead.X + k * dx, fy = dtHead.Y + k * dy;
                return new Dot(2 * fx - d.X, 2 * fy - d.Y);
            });
            return count;
        }

        /// <summary>Moves each feature so that its box's left, right or centre lines up with the point.</summary>
        public void Align(Dot dot, EditAlignMode mode, object arg3)
        {
            if (dot == null)
                return;
            foreach (var feature in Features())
            {
                IVectorCls cls = Cls(feature.Key);
                IGeometry geometry = cls == null ? null : cls.GetGeometry(feature.Value);
                Rect r = geometry == null ? null : geometry.CalRect();
                if (r == null)
                    continue;
                double dx = 0, dy = 0;
                switch (mode)
                {
                    case EditAlignMode.AlignLeft: dx = dot.X - r.XMin; break;
                    case EditAlignMode.AlignRight: dx = dot.X - r.XMax; break;
                    case EditAlignMode.AlignCenterX: dx = dot.X - (r.XMin + r.XMax) / 2; break;
                    case EditAlignMode.AlignCenterY: dy = dot.Y - (r.YMin + r.YMax) / 2; break;
                }
                FeatureEdits.Update(history, feature.Key, feature.Value, FeatureEdits.Map(geometry, d => new Dot(d.X + dx, d.Y + dy)), null);
            }
        }

        /// <summary>Keeps the features for Paste and returns what was taken.</summary>
        public List<SelectSetItem> Copy()
        {
            clipboard.Clear();
            foreach (var feature in Features())
            {
                IVectorCls cls = Cls(feature.Key);
                IGeometry geometry;
                Record att;
                GeomInfo info;
                if (cls != null && cls.Get(feature.Value, out geometry, out att, out info))
                    clipboard.Add(new Clip { Layer = feature.Key, Geometry = geometry.Clone(), Att = att, Info = info });
            }
            return selectSet.Get();
        }

        /// <summary>Appends what Copy took to its layers again; returns the new features.</summary>
        public List<SelectSetItem> Paste()
        {
            return Paste(null);
        }

        /// <summary>Appends what Copy took of the layer's kind to the layer (null: each to its own layer); returns the new features.</summary>
        public List<SelectSetItem> Paste(MapLayer pNodeLayer)
        {
            SelectSet pasted = new SelectSet();
            foreach (Clip clip in clipboard)
            {
                if (pNodeLayer != null && Map.KindOf(clip.Layer) != Map.KindOf(pNodeLayer))
                    continue;
                MapLayer layer = pNodeLayer ?? clip.Layer;
                long id = FeatureEdits.Append(history, layer, clip.Geometry.Clone(), clip.Att, clip.Info);
                if (id > 0)
                    pasted.Append(layer, new List<long> { id });
            }
            return pasted.Get();
        }

        /// <summary>Combines the selected features of one layer into one (the given id keeps its attributes, or a new one).</summary>
        public bool Combinate(long keepId, bool asNew)
        {
            foreach (SelectSetItem item in selectSet.Get())
            {
                IVectorCls cls = Cls(item.Layer);
                if (cls == null || item.IDList.Count < 2)
                    continue;
                GeoLines lines = new GeoLines();
                GeoPolygon polygon = new GeoPolygon();
                foreach (long id in item.IDList)
                {
                    IGeometry g = cls.GetGeometry(id);
                    if (g is GeoPolygon)
                        for (int c = 0; c < ((GeoPolygon)g).CircleNum; c++)
                            polygon.Append(((GeoPolygon)g).Get(c));
                    else if (g is GeoLines)
                        for (int l = 0; l < ((GeoLines)g).Count; l++)
                            lines.Append(((GeoLines)g).GetLine(l));
                    else if (g is IGeoLine)
                        lines.Append((IGeoLine)g);
                }
                IGeometry combined = polygon.CircleNum > 0 ? (IGeometry)polygon : lines;
                long target = asNew || !item.IDList.Contains(keepId) ? item.IDList[0] : keepId;
                if (asNew)
                {
                    target = FeatureEdits.Append(history, item.Layer, combined, cls.GetAtt(item.IDList[0]), cls.GetInfo(item.IDList[0]));
                    foreach (long id in item.IDList)
                        FeatureEdits.Delete(history, item.Layer, id);
                }
                else
                {
                    FeatureEdits.Update(history, item.Layer, target, combined, null);
                    foreach (long id in item.IDList)
                        if (id != target)
                            FeatureEdits.Delete(history, item.Layer, id);
                }
                return target > 0;
            }
            return false;
        }

        /// <summary>Splits multi-part features into one feature per part.</summary>
        public bool Decompose()
        {
            bool done = false;
            foreach (var feature in Features())
            {
                IVectorCls cls = Cls(feature.Key);
                IGeometry geometry;
                Record att;
                GeomInfo info;
                if (cls == null || !cls.Get(feature.Value, out geometry, out att, out info))
                    continue;
                List<IGeometry> parts = new List<IGeometry>();
                if (geometry is GeoLines)
                    for (int l = 0; l < ((GeoLines)geometry).Count; l++)
                        parts.Add(((GeoLines)geometry).GetLine(l));
                else if (geometry is GeoPolygon)
                    for (int c = 0; c < ((GeoPolygon)geometry).CircleNum; c++)
                    {
                        GeoPolygon one = new GeoPolygon();
                        one.Append(((GeoPolygon)geometry).Get(c));
                        parts.Add(one);
                    }
                if (parts.Count < 2)
                    continue;
                FeatureEdits.Update(history, feature.Key, feature.Value, parts[0], null);
                for (int i = 1; i < parts.Count; i++)
                    FeatureEdits.Append(history, feature.Key, parts[i], att, info);
                done = true;
            }
            return done;
        }

        /// <summary>Thins the lines: keeps the points a line within eps of them needs.</summary>
        public bool Abstract(double eps, SRefData sref)
        {
            return MapLines(dots => Thin(dots, eps));
        }

        /// <summary>Smooths the lines: each inner point moves to the mean of itself and its neighbours.</summary>
        public bool Smooth(double radius, RalteTec.GISControl.IATool.SmoothMode mode, SRefData sref)
        {
            return MapLines(dots =>
            {
                Dots flat = new Dots();
                for (int i = 0; i < dots.Count; i++)
                    flat.Append(dots.GetItem(i).X, dots.GetItem(i).Y);
                Dots smooth = GisMath.SmoothLine(flat, radius, mode);
                Dots3D result = new Dots3D();
                for (int i = 0; smooth != null && i < smooth.Count; i++)
                    result.Append(smooth.GetItem(i).X, smooth.GetItem(i).Y, 0);
                return result;
            });
        }

        /// <summary>Moves the line ends inside the rectangle to the centre point.</summary>
        public void NodeConcent(Dot center, Rect rect, object arg3, SRefData sref)
        {
            if (center == null || rect == null)
                return;
            MapLines(dots =>
            {
                Dots3D result = dots.Clone();
                foreach (int i in new[] { 0, dots.Count - 1 })
                {
                    Dot3D p = dots.GetItem(i);
                    if (p.X >= rect.XMin && p.X <= rect.XMax && p.Y >= rect.YMin && p.Y <= rect.YMax)
                        result.SetItem(i, new Dot3D(center.X, center.Y, p.Z));
                }
                return result;
            });
        }

        /// <summary>Deletes the point (or annotation) features of the layer lying within the radius of an earlier one.</summary>
        public void ClearRepeatPoint(MapLayer lyr, double cleanRadius)
        {
            IVectorCls cls = Cls(lyr);
            if (cls == null)
                return;
            List<Dot> kept = new List<Dot>();
            List<long> repeated = new List<long>();
            RecordSet set = cls.Select((QueryDef)null);
            for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
            {
                Rect r = set.Geometry == null ? null : set.Geometry.CalRect();
                if (r == null)
                    continue;
                Dot p = new Dot((r.XMin + r.XMax) / 2, (r.YMin + r.YMax) / 2);
                if (kept.Exists(q => Math.Sqrt((p.X - q.X) * (p.X - q.X) + (p.Y - q.Y) * (p.Y - q.Y)) <= cleanRadius))
                    repeated.Add(set.CurrentID);
                else
                    kept.Add(p);
            }
            foreach (long id in repeated)
                FeatureEdits.Delete(history, lyr, id);
        }

        // Applies the change to every line of the features: each line of a line feature, each ring of a region (kept closed).
        private bool MapLines(Func<Dots3D, Dots3D> f)
        {
            bool done = false;
            foreach (var feature in Features())
            {
                IVectorCls cls = Cls(feature.Key);
                IGeometry geometry = cls == null ? null : cls.GetGeometry(feature.Value);
                IGeometry changed = null;
                if (geometry is IGeoLine)
                    changed = new GeoVarLine(f(((IGeoLine)geometry).Get3Dots()));
                else if (geometry is GeoLines)
                    changed = MapLines((GeoLines)geometry, f, false);
                else if (geometry is GeoPolygon)
                {
                    GeoPolygon polygon = (GeoPolygon)geometry, result = new GeoPolygon();
                    for (int c = 0; c < polygon.CircleNum; c++)
                        result.Append(MapLines(polygon.Get(c), f, true));
                    changed = result;
                }
                if (changed != null)
                    done |= FeatureEdits.Update(history, feature.Key, feature.Value, changed, null);
            }
            return done;
        }

        private static GeoLines MapLines(GeoLines lines, Func<Dots3D, Dots3D> f, bool closed)
        {
            GeoLines result = new GeoLines();
            for (int i = 0; i < lines.Count; i++)
            {
                Dots3D dots = f(lines.GetLine(i).Get3Dots());
                if (closed && dots.Count > 0)
                {
                    Dot3D first = dots.GetItem(0), last = dots.GetItem(dots.Count - 1);
                    if (first.X != last.X || first.Y != last.Y)
                        dots.Append(first.Clone());
                }
                result.Append(new GeoVarLine(dots));
            }
            return result;
        }

        /// <summary>Keeps the points the line needs so that no dropped point is farther than eps from it (Douglas-Peucker).</summary>
        private static Dots3D Thin(Dots3D dots, double eps)
        {
            if (dots.Count < 3)
                return dots.Clone();
            bool[] keep = new bool[dots.Count];
            keep[0] = keep[dots.Count - 1] = true;
            KeepFarthest(dots, 0, dots.Count - 1, eps, keep);
            Dots3D result = new Dots3D();
            for (int i = 0; i < dots.Count; i++)
                if (keep[i])
                    result.Append(dots.GetItem(i).Clone());
            return result;
        }

        /// <summary>Keeps the point between first and last farthest from the segment first-last (from the point where they meet) when it is farther than eps, then does the same on both sides.</summary>
        private static void KeepFarthest(Dots3D dots, int first, int last, double eps, bool[] keep)
        {
            Dot3D a = dots.GetItem(first), b = dots.GetItem(last);
            double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy), far = eps;
            int farthest = -1;
            for (int i = first + 1; i < last; i++)
            {
                Dot3D p = dots.GetItem(i);
                double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / (len * len)));
                double ex = p.X - (a.X + t * dx), ey = p.Y - (a.Y + t * dy), d = Math.Sqrt(ex * ex + ey * ey);
                if (d > far)
                {
                    far = d;
                    farthest = i;
                }
            }
            if (farthest < 0)
                return;
            keep[farthest] = true;
            KeepFarthest(dots, first, farthest, eps, keep);
            KeepFarthest(dots, farthest, last, eps, keep);
        }

        public int AttributeUpdate(Record rcd)
        {
            int count = 0;
            foreach (var feature in Features())
            {
                AttributeUpdate(feature.Key, feature.Value, rcd);
                count++;
            }
            return count;
        }

        public void AttributeUpdate(MapLayer layer, long id, Record att)
        {
            IVectorCls cls = Cls(layer);
            IGeometry geometry;
            Record oldAtt;
            GeomInfo info;
            if (cls == null || att == null || !cls.Get(id, out geometry, out oldAtt, out info) || !cls.UpdateAtt(id, att))
                return;
            if (history != null)
                history.Append(new FeatureChange(layer, id, geometry, oldAtt, info, geometry, att, info));
        }

        public Record GetAttribute(MapLayer layer, long id)
        {
            IVectorCls cls = Cls(layer);
            return cls == null ? null : cls.GetAtt(id);
        }

        public PntInfo GetPntInfo(MapLayer layer, long itemID)
        {
            IVectorCls cls = Cls(layer);
            return cls == null ? null : cls.GetInfo(itemID) as PntInfo;
        }

        public GeoAnno GetAnnDat(MapLayer layer, long id)
        {
            IVectorCls cls = Cls(layer);
            return cls == null ? null : cls.GetGeometry(id) as GeoAnno;
        }

        public bool UpdateAnnString(MapLayer layer, long id, GeoAnno theAnno)
        {
            return theAnno != null && FeatureEdits.Update(history, layer, id, theAnno.Clone(), null);
        }

        /// <summary>The points of a feature.</summary>
        public void GetGeomPos(MapLayer layer, long objID, out Dot[] dotPos)
        {
            IVectorCls cls = Cls(layer);
            dotPos = cls == null ? new Dot[0] : FeatureEdits.Points(cls.GetGeometry(objID)).ToArray();
        }

        /// <summary>The box of the selected features (null when none).</summary>
        public Rect GetRect()
        {
            Rect r = null;
            foreach (var feature in Features())
            {
                IVectorCls cls = Cls(feature.Key);
                IGeometry geometry = cls == null ? null : cls.GetGeometry(feature.Value);
                if (geometry != null)
                    r = FeatureEdits.Union(r, geometry.CalRect());
            }
            return r;
        }

        public Rect GetRect(bool isProj, SRefData sRefData)
        {
            return GetRect();
        }

        /// <summary>Writes the graphic info of one feature.</summary>
        public void UpdateInfo(MapLayer layer, long oid, GeomInfo info)
        {
            IVectorCls cls = Cls(layer);
            IGeometry geometry;
            Record att;
            GeomInfo oldInfo;
            if (cls == null || info == null || !cls.Get(oid, out geometry, out att, out oldInfo) || !cls.UpdateInfo(oid, info))
                return;
            if (history != null)
                history.Append(new FeatureChange(layer, oid, geometry, att, oldInfo, geometry, att, info));
        }

        public void UpdateInfo(MapLayer layer, long oid, PntInfo pntInfo)
        {
            UpdateInfo(layer, oid, (GeomInfo)pntInfo);
        }

        public void UpdateInfo(MapLayer layer, long oid, LinInfo lInfo)
        {
            UpdateInfo(layer, oid, (GeomInfo)lInfo);
        }

        public void UpdateInfo(MapLayer layer, long oid, RegInfo rInfo)
        {
            UpdateInfo(layer, oid, (GeomInfo)rInfo);
        }

        /// <summary>Writes an annotation (its geometry and, for a text, its info).</summary>
        public void UpdateInfo(MapLayer layer, long oid, GeoAnno geoAnno)
        {
            if (geoAnno == null)
                return;
            TextAnno text = geoAnno as TextAnno;
            FeatureEdits.Update(history, layer, oid, geoAnno.Clone(), text != null ? text.GetAnnInfo() : null);
        }

        public void UpdateInfo(MapLayer layer, long oid, TextAnno textAnno)
        {
            UpdateInfo(layer, oid, (GeoAnno)textAnno);
        }

        /// <summary>Writes the info of each kind to the selected features of that kind.</summary>
        public bool UpdateInfo(PntInfo pntInfo, LinInfo linInfo, RegInfo regInfo, GeoAnno annData)
        {
            bool done = false;
            foreach (var feature in Features())
            {
                IVectorCls cls = Cls(feature.Key);
                GeomInfo current = cls == null ? null : cls.GetInfo(feature.Value);
                GeomInfo info = current is PntInfo ? pntInfo : current is LinInfo ? linInfo : current is RegInfo ? regInfo : (GeomInfo)null;
                if (info != null)
                {
                    UpdateInfo(feature.Key, feature.Value, info);
                    done = true;
                }
                else if (annData != null && cls != null && cls.GetGeometry(feature.Value) is GeoAnno)
                {
                    UpdateInfo(feature.Key, feature.Value, annData);
                    done = true;
                }
            }
            return done;
        }
    }
}
