// Stand-in for the GIS SDK's polyline (a line through a list of points).
using System;

namespace RalteTec.GeoObjects.Geometry
{
    public class GeoVarLine : IGeoLine
    {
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

        /// <summary>The geometry in another spatial reference (no projection engine: the coordinates are kept).</summary>
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef)
        {
            return Clone();
        }

        public void Dispose()
        {
        }
        public bool Crosses(IGeometry geometry)
        {
            return default;
        }
        public void Delete(int i)
        {
            if (i < 0 || i >= dots.Count)
                return;
            dots.Remove(i);
            if (i < heights.Count)
                heights.RemoveAt(i);
        }
        public Dot Get2D(int i)
        {
            return i >= 0 && i < dots.Count ? dots.GetItem(i) : null;
        }
        public object Reduce(double radius)
        {
            return default;
        }
        public object Smooth(int smoothType, double radius)
        {
            return default;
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
