// Stand-in for the GIS SDK's list of 2D points.
using System;
using System.Collections.Generic;

namespace RalteTec.GeoObjects.Geometry
{
    [Serializable]
    public class Dots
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

        private readonly List<Dot> items = new List<Dot>();

        public int Count
        {
            get { return items.Count; }
        }

        public Dot GetItem(int index)
        {
            return items[index];
        }

        public void SetItem(int index, Dot dot)
        {
            items[index] = dot;
        }

        public int Append(Dot dot)
        {
            items.Add(dot);
            return items.Count;
        }

        public int Append(double x, double y)
        {
            return Append(new Dot(x, y));
        }

        public void Add(Dot dot)
        {
            items.Add(dot);
        }

        public bool Remove(int index)
        {
            if (index < 0 || index >= items.Count)
                return false;
            items.RemoveAt(index);
            return true;
        }

        public void Clear()
        {
            items.Clear();
        }

        public Dots Clone()
        {
            Dots copy = new Dots();
            foreach (Dot dot in items)
                copy.Append(dot.Clone());
            return copy;
        }

        /// <summary>The box around the points (null when there are none).</summary>
        public Rect CalRect()
        {
            if (items.Count == 0)
                return null;
            Rect rect = new Rect(double.MaxValue, double.MaxValue, double.MinValue, double.MinValue);
            foreach (Dot dot in items)
            {
                rect.XMin = Math.Min(rect.XMin, dot.X);
                rect.YMin = Math.Min(rect.YMin, dot.Y);
                rect.XMax = Math.Max(rect.XMax, dot.X);
                rect.YMax = Math.Max(rect.YMax, dot.Y);
            }
            return rect;
        }

        public void Dispose()
        {
        }
        public int Append(Dots dots)
        {
            if (dots != null)
                items.AddRange(dots.items);
            return items.Count;
        }
    }
}
