// Stand-in for the GIS SDK's sketch node: the points a map tool is drawing (in parts), kept until saved as a feature.
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public class SketchNode : IDisposable
    {
        private readonly List<Dots3D> parts = new List<Dots3D> { new Dots3D() };
        private readonly Dictionary<string, bool> properties = new Dictionary<string, bool>();

        public SketchNode()
            : this(NodeType.NormalNode)
        {
        }

        public SketchNode(NodeType type)
        {
            Type = type;
        }

        public NodeType Type { get; set; }

        /// <summary>The layer and feature the node was loaded from (LoadFrom), or that it was saved to.</summary>
        public MapLayer Layer { get; set; }
        public long OID { get; set; }

        /// <summary>The annotation geometry of an annotation node (SetAnnDat).</summary>
        public GeoAnno Anno { get; private set; }

        public bool AngleConstrained { get; private set; }
        public double ConstraintAngle { get; private set; }
        public double ReduceRate { get; private set; }

        private Dots3D Current
        {
            get { return parts[parts.Count - 1]; }
        }

        public NodeType GetNodeType()
        {
            return Type;
        }

        public void AppendDot(Dot3D dot)
        {
            if (dot != null)
                Current.Append(dot.Clone());
        }

        public void AppendDots(Dots3D dots)
        {
            for (int i = 0; dots != null && i < dots.Count; i++)
                AppendDot(dots.GetItem(i));
        }

        public void AppendDots(List<Dot3D> dots)
        {
            if (dots != null)
                dots.ForEach(AppendDot);
        }

        /// <summary>Starts a new part (another ring or line of the same node).</summary>
        public void AppendSegment()
        {
            if (Current.Count > 0)
                parts.Add(new Dots3D());
        }

        public bool InsertDot(int index, Dot3D dot)
        {
            if (dot == null || index < 0 || index > Current.Count)
                return false;
            Dots3D copy = new Dots3D();
            for (int i = 0; i < Current.Count; i++)
            {
                if (i == index)
                    copy.Append(dot.Clone());
                copy.Append(Current.GetItem(i));
            }
            if (index == Current.Count)
                copy.Append(dot.Clone());
            parts[parts.Count - 1] = copy;
            return true;
        }

        public void UpdateDot(int index, Dot3D dot)
        {
            if (dot != null && index >= 0 && index < Current.Count)
                Current.SetItem(index, dot.Clone());
        }

        /// <summary>Deletes the points from index first to index last of the current part.</summary>
        public void DeleteDot(int first, int last)
        {
            for (int i = Math.Min(last, Current.Count - 1); i >= first && i >= 0; i--)
                Current.Remove(i);
        }

        public void ClearDots()
        {
            parts.Clear();
            parts.Add(new Dots3D());
            Anno = null;
        }

        public void Reverse()
        {
            for (int p = 0; p < parts.Count; p++)
            {
                Dots3D reversed = new Dots3D();
                for (int i = parts[p].Count - 1; i >= 0; i--)
                    reversed.Append(parts[p].GetItem(i));
                parts[p] = reversed;
            }
        }

        /// <summary>The node's parts that have points, as copies.</summary>
        public bool GetDots(out List<Dots3D> dotsList, out NodeType nodeType)
        {
            dotsList = new List<Dots3D>();
            foreach (Dots3D part in parts)
                if (part.Count > 0)
                    dotsList.Add(part.Clone());
            nodeType = Type;
            return dotsList.Count > 0;
        }

        public bool GetDots(out List<Dots> dotsList, out NodeType nodeType)
        {
            List<Dots3D> list;
            bool ok = GetDots(out list, out nodeType);
            dotsList = list.ConvertAll(To2D);
            return ok;
        }

        /// <summary>The node's parts as points; with the blunt-corner state on, each inner corner rounded with the radius.</summary>
        public int GetDiscretizationDots(out List<Dots3D> dots3DList, out NodeType nodeType)
        {
            GetDots(out dots3DList, out nodeType);
            if (AngleConstrained && ConstraintAngle > 0)
                dots3DList = dots3DList.ConvertAll(part => Blunt(part, ConstraintAngle));
            return dots3DList.Count;
        }

        /// <summary>The line with each inner corner replaced by an arc of the radius touching both sides (smaller where a side is too short for it);
        /// a point where the last one is (two arcs meeting halfway along a short side) is written once.</summary>
        private static Dots3D Blunt(Dots3D dots, double radius)
        {
            Dots3D result = new Dots3D();
            Action<Dot3D> add = d =>
            {
                Dot3D last = result.Count > 0 ? result.GetItem(result.Count - 1) : null;
                if (last == null || Math.Abs(last.X - d.X) + Math.Abs(last.Y - d.Y) > 1e-9 * (1 + Math.Abs(d.X) + Math.Abs(d.Y)))
                    result.Append(d);
            };
            for (int i = 0; i < dots.Count; i++)
            {
                Dot3D b = dots.GetItem(i);
                if (i == 0 || i == dots.Count - 1)
                {
                    add(b.Clone());
                    continue;
                }
                Dot3D a = dots.GetItem(i - 1), c = dots.GetItem(i + 1);
                double la = Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y)), lc = Math.Sqrt((c.X - b.X) * (c.X - b.X) + (c.Y - b.Y) * (c.Y - b.Y));
                if (la == 0 || lc == 0)
                    continue;
                double ux = (a.X - b.X) / la, uy = (a.Y - b.Y) / la, vx = (c.X - b.X) / lc, vy = (c.Y - b.Y) / lc;
                double half = Math.Acos(Math.Max(-1, Math.Min(1, ux * vx + uy * vy))) / 2;
                if (half < 1e-9 || Math.PI / 2 - half < 1e-9)
                {
                    add(b.Clone());
                    continue;
                }
                // The tangent points lie t from the corner on each side; a side gives at most half its length.
                double t = Math.Min(radius / Math.Tan(half), Math.Min(la, lc) / 2), r = t * Math.Tan(half);
                double bx = ux + vx, by = uy + vy, bl = Math.Sqrt(bx * bx + by * by), d = r / Math.Sin(half);
                double cx = b.X + bx / bl * d, cy = b.Y + by / bl * d;
                double a0 = Math.Atan2(b.Y + uy * t - cy, b.X + ux * t - cx), a1 = Math.Atan2(b.Y + vy * t - cy, b.X + vx * t - cx);
                double sweep = a1 - a0;
                while (sweep > Math.PI)
                    sweep -= 2 * Math.PI;
                while (sweep < -Math.PI)
                    sweep += 2 * Math.PI;
                int n = Math.Max(2, (int)Math.Ceiling(Math.Abs(sweep) / (Math.PI / 36)));
                for (int k = 0; k <= n; k++)
                {
                    double ang = a0 + sweep * k / n;
                    add(new Dot3D(cx + r * Math.Cos(ang), cy + r * Math.Sin(ang), b.Z));
                }
            }
            return result;
        }

        /// <summary>Replaces the node's points by the given parts.</summary>
        public void SetNodeInfo(List<Dots3D> dots)
        {
            parts.Clear();
            if (dots != null)
                foreach (Dots3D part in dots)
                    parts.Add(part.Clone());
            if (parts.Count == 0)
                parts.Add(new Dots3D());
        }

        public void SetAnlyarc(GeoArc arc)
        {
            arc.DisperseToDots(0);
            SetNodeInfo(new List<Dots3D> { arc.Get3Dots() });
        }

        public void SetAnlyarc(GeoCir cir)
        {
            cir.DisperseToDots(0);
            SetNodeInfo(new List<Dots3D> { cir.Get3Dots() });
        }

        public void SetAnlyarc(GeoEllipse ellipse)
        {
            ellipse.DisperseToDots(0);
            SetNodeInfo(new List<Dots3D> { ellipse.Get3Dots() });
        }

        public void SetAnlyarc(GeoRect rect)
        {
            rect.DisperseToDots(0);
            SetNodeInfo(new List<Dots3D> { rect.Get3Dots() });
        }

        public void SetAnlyarc(GeoRect1 rect)
        {
            SetNodeInfo(new List<Dots3D> { rect.GetDots() });
        }

        public void SetAnnDat(TextAnno anno)
        {
            SetAnno(anno);
        }

        public void SetAnnDat(ImageAnno anno)
        {
            SetAnno(anno);
        }

        public void SetAnnDat(HtmlAnno anno)
        {
            SetAnno(anno);
        }

        private void SetAnno(GeoAnno anno)
        {
            Anno = anno;
            ClearDotsKeepAnno();
            if (anno != null && anno.AnchorDot != null)
                AppendDot(new Dot3D(anno.AnchorDot.X, anno.AnchorDot.Y, 0));
        }

        private void ClearDotsKeepAnno()
        {
            parts.Clear();
            parts.Add(new Dots3D());
        }

        public void SetDaoAngleState(bool isAngle)
        {
            AngleConstrained = isAngle;
        }

        public void SetDaoAngleRadius(double angle)
        {
            ConstraintAngle = angle;
        }

        public void SetReduceRate(double reduceRate)
        {
            ReduceRate = reduceRate;
        }

        public void SetProperty(string name, bool value)
        {
            properties[name ?? ""] = value;
        }

        public bool GetProperty(string name)
        {
            bool value;
            return properties.TryGetValue(name ?? "", out value) && value;
        }

        public void Dispose()
        {
        }

        internal static Dots To2D(Dots3D dots)
        {
            Dots result = new Dots();
            for (int i = 0; i < dots.Count; i++)
                result.Append(dots.GetItem(i).X, dots.GetItem(i).Y);
            return result;
        }
        /// <summary>The box of the node's points; false when it has none.</summary>
        public bool GetRect(out RalteTec.GeoObjects.Geometry.Rect rect)
        {
            rect = null;
            foreach (Dots3D part in parts)
                for (int i = 0; i < part.Count; i++)
                {
                    Dot3D d = part.GetItem(i);
                    if (rect == null)
                        rect = new Rect(d.X, d.Y, d.X, d.Y);
                    else
                        rect = new Rect(Math.Min(rect.XMin, d.X), Math.Min(rect.YMin, d.Y), Math.Max(rect.XMax, d.X), Math.Max(rect.YMax, d.Y));
                }
            return rect != null;
        }

        /// <summary>Rotates the points about the centre by the angle (radians, counter-clockwise).</summary>
        public void Rotate(RalteTec.GeoObjects.Geometry.Dot centerDot, double arg2, bool arg3, Transformation transformation)
        {
            double c = Math.Cos(arg2), s = Math.Sin(arg2);
            MapDots(d => new Dot3D(centerDot.X + (d.X - centerDot.X) * c - (d.Y - centerDot.Y) * s, centerDot.Y + (d.X - centerDot.X) * s + (d.Y - centerDot.Y) * c, d.Z));
        }

        /// <summary>Scales the points about the centre.</summary>
        public void Zoom(RalteTec.GeoObjects.Geometry.Dot centerDot, double zoomx, double zoomy, bool arg4, object arg5)
        {
            MapDots(d => new Dot3D(centerDot.X + (d.X - centerDot.X) * zoomx, centerDot.Y + (d.Y - centerDot.Y) * zoomy, d.Z));
        }

        private void MapDots(Func<Dot3D, Dot3D> f)
        {
            if (f == null)
                return;
            foreach (Dots3D part in parts)
                for (int i = 0; i < part.Count; i++)
                    part.SetItem(i, f(part.GetItem(i)));
        }
    }
}
