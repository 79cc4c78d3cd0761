// Stand-in for the GIS SDK's list of 3D points.
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.GeoObjects.Geometry
{
    [Serializable]
    public class Dots3D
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

        private readonly List<Dot3D> items = new List<Dot3D>();

        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>A copy of the point at the index (changing it leaves the list as it is; SetItem puts a point back).</summary>
        public Dot3D GetItem(int index)
        {
            return items[index].Clone();
        }

        public void SetItem(int index, Dot3D dot)
        {
            items[index] = dot;
        }

        public int Append(Dot3D dot)
        {
            items.Add(dot);
            return items.Count;
        }

        public int Append(Dots3D dots)
        {
            for (int i = 0; dots != null && i < dots.Count; i++)
                items.Add(dots.GetItem(i));
            return items.Count;
        }

        public int Append(double x, double y, double z)
        {
            return Append(new Dot3D(x, y, z));
        }

        public void Remove(int index)
        {
            items.RemoveAt(index);
        }

        public void Clear()
        {
            items.Clear();
        }

        public Dots3D Clone()
        {
            Dots3D copy = new Dots3D();
            foreach (Dot3D dot in items)
                copy.Append(dot.Clone());
            return copy;
        }

        /// <summary>The box around the points (an empty box when there are none).</summary>
        public Rect3D CalRect()
        {
            Rect3D rect = new Rect3D();
            for (int i = 0; i < items.Count; i++)
            {
                Dot3D d = items[i];
                if (i == 0)
                {
                    rect = new Rect3D(d.X, d.Y, d.Z, d.X, d.Y, d.Z);
                    continue;
                }
                rect.XMin = Math.Min(rect.XMin, d.X); rect.XMax = Math.Max(rect.XMax, d.X);
                rect.YMin = Math.Min(rect.YMin, d.Y); rect.YMax = Math.Max(rect.YMax, d.Y);
                rect.ZMin = Math.Min(rect.ZMin, d.Z); rect.ZMax = Math.Max(rect.ZMax, d.Z);
            }
            return rect;
        }

        /// <summary>The length of the polyline through the points.</summary>
        public double GetLength()
        {
            double length = 0;
            for (int i = 1; i < items.Count; i++)
            {
                Dot3D a = items[i - 1], b = items[i];
                length += Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y) + (b.Z - a.Z) * (b.Z - a.Z));
            }
            return length;
        }

        public void Dispose()
        {
        }
    }
}
