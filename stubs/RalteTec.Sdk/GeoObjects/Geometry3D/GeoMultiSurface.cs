// Stand-in for the GIS SDK's 3D multi-surface: several surfaces kept as one feature.
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoObjects.Geometry3D
{
    [System.Serializable]
    public class GeoMultiSurface : IGeometry3D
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

        private List<GeoAnySurface> surfaces = new List<GeoAnySurface>();

        public GeometryType Type
        {
            get { return GeometryType.G3D_Multi_Surface; }
        }

        public bool IsEmpty
        {
            get { return surfaces.TrueForAll(s => s.IsEmpty); }
        }

        /// <summary>Adds an empty surface and returns it to be filled.</summary>
        public GeoAnySurface Append()
        {
            GeoAnySurface surface = new GeoAnySurface();
            surfaces.Add(surface);
            return surface;
        }

        public int Append(GeoAnySurface surface)
        {
            surfaces.Add(surface);
            return surfaces.Count;
        }

        public GeoAnySurface Get(int index)
        {
            return index >= 0 && index < surfaces.Count ? surfaces[index] : null;
        }

        public int GetNum()
        {
            return surfaces.Count;
        }

        public void CalcTextureCoorMap(List<int> indexes, SurfaceInfo info)
        {
            for (int i = 0; i < surfaces.Count && indexes != null && i < indexes.Count; i++)
                surfaces[i].CalcTextureCoorMap(indexes[i], info);
        }

        public void InverseTextureCoorMap(SurfaceInfo info, ref List<int> indexes)
        {
            indexes = new List<int>();
            foreach (GeoAnySurface surface in surfaces)
            {
                int index = -1;
                surface.InverseTextureCoorMap(info, ref index);
                indexes.Add(index);
            }
        }

        public Rect3D CalRect3D()
        {
            Rect3D rect = null;
            foreach (GeoAnySurface surface in surfaces)
            {
                if (surface.IsEmpty)
                    continue;
                if (rect == null)
                    rect = surface.CalRect3D();
                else
                    rect.Union(surface.CalRect3D());
            }
            return rect ?? new Rect3D();
        }

        public Rect CalRect()
        {
            Rect3D r = CalRect3D();
            return new Rect(r.XMin, r.YMin, r.XMax, r.YMax);
        }

        public GeoMultiSurface Move(double dx, double dy, double dz)
        {
            GeoMultiSurface moved = new GeoMultiSurface();
            foreach (GeoAnySurface surface in surfaces)
                moved.surfaces.Add(surface.Move(dx, dy, dz));
            return moved;
        }

        public GeoMultiSurface Rotate(Dot3D center, double xDegree, double yDegree, double zDegree)
        {
            GeoMultiSurface turned = new GeoMultiSurface();
            foreach (GeoAnySurface surface in surfaces)
                turned.surfaces.Add(surface.Rotate(center, xDegree, yDegree, zDegree));
            return turned;
        }

        /// <summary>A copy in the target spatial reference: the same coordinates when both references are the same (or one is
        /// not given); null when they differ, as no projection is worked here.</summary>
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef)
        {
            return fromSref == null || toSRef == null || fromSref == toSRef ? Clone() : null;
        }

        public IGeometry Clone()
        {
            GeoMultiSurface copy = new GeoMultiSurface();
            foreach (GeoAnySurface surface in surfaces)
                copy.surfaces.Add(surface.Clone() as GeoAnySurface);
            return copy;
        }

        public void Dispose()
        {
        }

        public RalteTec.GeoObjects.GeometryDimension Dimension
        {
            get { return RalteTec.GeoObjects.GeometryDimension.GD_3D; }
        }
    }
}
