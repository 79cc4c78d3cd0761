// Stand-in for the GIS SDK's polyline (a line through a list of points).
using System;

namespace RalteTec.GeoObjects.Geometry
{
    [Serializable]
    public class GeoVarLine : IGeoLine
    {
        [System.NonSerialized]
        private System.Runtime.InteropServices.GCHandle nativeHandle;

        /// <summary>The native engine's handle of this object (a GCHandle to it).</summary>
        public System.IntPtr Handle
        {
            get
            {
                if (!nativeHandle.IsAllocated)
                    nativeHandle = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
                return System.Runtime.InteropServices.GCHandle.ToIntPtr(nativeHandle);
            }
        }

        private Dots dots;
        // The heights of the points, when the line was given 3D points.
        private readonly System.Collections.Generic.List<double> heights = new System.Collections.Generic.List<double>();

        public GeoVarLine()
        {
            dots = new Dots();
        }

        /// <summary>A line through the 3D points.</summary>
        public GeoVarLine(Dots3D dots)
            : this()
        {
            for (int i = 0; dots != null && i < dots.Count; i++)
                Append(dots.GetItem(i));
        }

        public GeoVarLine(Dots dots)
        {
            this.dots = dots ?? new Dots();
        }

        public GeometryType Type
        {
            get { return GeometryType.GeoLineVar; }
        }

        public int DotNum
        {
            get { return dots.Count; }
        }

        public int Count
        {
            get { return dots.Count; }
        }

        public Dot GetItem(int index)
        {
            return dots.GetItem(index);
        }

        public int Append(Dot dot)
        {
            return dots.Append(dot);
        }

        public int Append(Dot3D dot)
        {
            while (heights.Count < dots.Count)
                heights.Add(0);
            heights.Add(dot.Z);
            return dots.Append(new Dot(dot.X, dot.Y));
        }

        /// <summary>3 when the line was given points with heights, else 2.</summary>
        public GeometryDimension Dimension
        {
            get { return heights.Count > 0 ? GeometryDimension.GD_3D : GeometryDimension.GD_2D; }
        }

        /// <summary>The points with their heights (0 for points given without one).</summary>
        public Dots3D Get3Dots()
        {
            Dots3D result = new Dots3D();
            for (int i = 0; i < dots.Count; i++)
                result.Append(new Dot3D(dots.GetItem(i).X, dots.GetItem(i).Y, i < heights.Count ? heights[i] : 0));
            return result;
        }

        public Dots Get2Dots()
        {
            return dots;
        }

        public void Clear()
        {
            dots.Clear();
            heights.Clear();
        }

        public double CalLength()
        {
            double length = 0;
            for (int i = 1; i < dots.Count; i++)
            {
                Dot a = dots.GetItem(i - 1), b = dots.GetItem(i);
                length += Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
            }
            return length;
        }

        public Rect CalRect()
        {
            return dots.CalRect();
        }

        public IGeometry Clone()
        {
            GeoVarLine copy = new GeoVarLine(dots.Clone());
            copy.heights.AddRange(heights);
            return copy;
        }

        /// <summary>The line in another spatial reference, point by point (as Dot.TransSRS).</summary>
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef)
        {
            GeoVarLine copy = (GeoVarLine)Clone();
            for (int i = 0; i < copy.dots.Count; i++)
                copy.dots.SetItem(i, (Dot)copy.dots.GetItem(i).TransSRS(fromSref, toSRef));
            return copy;
        }

        public void Dispose()
        {
        }
        /// <summary>A segment of the line crosses a segment (or ring edge) of the geometry.</summary>
        public bool Crosses(IGeometry geometry)
        {
            return geometry != null && PlaneGeometry.AnyCross(PlaneGeometry.Segments(this), PlaneGeometry.Segments(geometry));
        }
        public void Delete(int i)
        {
            if (i < 0 || i >= dots.Count)
                return;
            dots.Remove(i);
            if (i < heights.Count)
                heights.RemoveAt(i);
        }
        /// <summary>The point at the index with its height (null outside the line).</summary>
        public Dot3D Get3D(int i)
        {
            if (i < 0 || i >= dots.Count)
                return null;
            return new Dot3D(dots.GetItem(i).X, dots.GetItem(i).Y, i < heights.Count ? heights[i] : 0);
        }

        /// <summary>Removes every point.</summary>
        public void Empty()
        {
            Clear();
        }

        /// <summary>Inserts the 3D points before the index.</summary>
        public void Insert(int index, Dots3D points)
        {
            if (points == null || index < 0 || index > dots.Count)
                return;
            Dots3D all = Get3Dots();
            Clear();
            for (int i = 0; i < index; i++)
                Append(all.GetItem(i));
            for (int i = 0; i < points.Count; i++)
                Append(points.GetItem(i));
            for (int i = index; i < all.Count; i++)
                Append(all.GetItem(i));
        }

        public Dot Get2D(int i)
        {
            return i >= 0 && i < dots.Count ? dots.GetItem(i) : null;
        }
        /// <summary>The line thinned: points that lie within the radius of the simplified line are dropped (ends kept).</summary>
        public object Reduce(double radius)
        {
            var keep = new bool[dots.Count];
            if (dots.Count > 0)
            {
                keep[0] = keep[dots.Count - 1] = true;
                Thin(0, dots.Count - 1, Math.Max(radius, 0), keep);
            }
            var result = new Dots();
            for (int i = 0; i < dots.Count; i++)
            {
                if (keep[i])
                    result.Append(dots.GetItem(i).Clone());
            }
            return new GeoVarLine(result);
        }

        // Keeps the point farthest from the chord first..last when it lies beyond the radius, and thins both halves.
        private void Thin(int first, int last, double radius, bool[] keep)
        {
            if (last - first < 2)
                return;
            Dot a = dots.GetItem(first), b = dots.GetItem(last);
            int far = -1;
            double most = radius;
            for (int i = first + 1; i < last; i++)
            {
                double d = RalteTec.GeoMap.EditUtility.GisMath.DisOfPt2Segment(a.X, a.Y, b.X, b.Y, dots.GetItem(i).X, dots.GetItem(i).Y);
                if (d > most)
                {
                    most = d;
                    far = i;
                }
            }
            if (far < 0)
                return;
            keep[far] = true;
            Thin(first, far, radius, keep);
            Thin(far, last, radius, keep);
        }

        /// <summary>
        /// The line smoothed by corner cutting (twice: each corner replaced by points a quarter and three quarters along its
        /// segments); the ends stay, and a closed line stays closed. Every smoothing type gives the same curve here.
        /// </summary>
        public object Smooth(int smoothType, double radius)
        {
            Dots current = dots.Clone();
            bool closed = current.Count > 3 && current.GetItem(0).X == current.GetItem(current.Count - 1).X && current.GetItem(0).Y == current.GetItem(current.Count - 1).Y;
            for (int pass = 0; pass < 2 && current.Count > 2; pass++)
            {
                var next = new Dots();
                if (!closed)
                    next.Append(current.GetItem(0).Clone());
                for (int i = 0; i + 1 < current.Count; i++)
                {
                    Dot p = current.GetItem(i), q = current.GetItem(i + 1);
                    if (closed || i > 0)
                        next.Append(new Dot(0.75 * p.X + 0.25 * q.X, 0.75 * p.Y + 0.25 * q.Y));
                    if (closed || i + 2 < current.Count)
                        next.Append(new Dot(0.25 * p.X + 0.75 * q.X, 0.25 * p.Y + 0.75 * q.Y));
                }
                if (closed)
                    next.Append(next.GetItem(0).Clone());
                else
                    next.Append(current.GetItem(current.Count - 1).Clone());
                current = next;
            }
            return new GeoVarLine(current);
        }
        /// <summary>The line meets the geometry (a line's segments cross, or a polygon is met).</summary>
        public bool Intersects(IGeometry geometry)
        {
            if (geometry is GeoPolygon polygon)
                return polygon.Intersects(this);
            return PlaneGeometry.AnyCross(PlaneGeometry.Segments(this), PlaneGeometry.Segments(geometry));
        }

        /// <summary>The band within the left and right radius of the line.</summary>
        public IGeometry Buffer(double leftRadius, double rightRadius)
        {
            return PlaneGeometry.LineBand(PlaneGeometry.Points(this), leftRadius, rightRadius);
        }
        /// <summary>Moves the point at the index (its height, if any, is kept).</summary>
        public void Update(int index, Dot dot)
        {
            if (dot != null && index >= 0 && index < dots.Count)
                dots.SetItem(index, new Dot(dot.X, dot.Y));
        }

        /// <summary>Moves the point at the index to the 3D point.</summary>
        public void Update(int index, Dot3D dot)
        {
            if (dot == null || index < 0 || index >= dots.Count)
                return;
            while (heights.Count < dots.Count)
                heights.Add(0);
            dots.SetItem(index, new Dot(dot.X, dot.Y));
            heights[index] = dot.Z;
        }
    }
}
