// Stand-in for the GIS SDK's 3D multi-body: several bodies kept as one feature.
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoObjects.Geometry3D
{
    [System.Serializable]
    public class GeoMultiEntity : IGeometry3D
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

        private List<GeoAnyEntity> entities = new List<GeoAnyEntity>();

        public GeometryType Type
        {
            get { return GeometryType.G3D_Multi_Entity; }
        }

        public bool IsEmpty
        {
            get { return entities.TrueForAll(s => s.IsEmpty); }
        }

        /// <summary>Adds an empty body and returns it to be filled.</summary>
        public GeoAnyEntity Append()
        {
            GeoAnyEntity entity = new GeoAnyEntity();
            entities.Add(entity);
            return entity;
        }

        public int Append(GeoAnyEntity entity)
        {
            entities.Add(entity);
            return entities.Count;
        }

        public GeoAnyEntity Get(int index)
        {
            return index >= 0 && index < entities.Count ? entities[index] : null;
        }

        public int GetNum()
        {
            return entities.Count;
        }

        // The indexes run over the surfaces of every body in turn.
        public void CalcTextureCoorMap(List<int> indexes, EntityInfo info)
        {
            int at = 0;
            foreach (GeoAnyEntity entity in entities)
            {
                int n = entity.GetSurfaceNum();
                if (indexes != null && at < indexes.Count)
                    entity.CalcTextureCoorMap(indexes.GetRange(at, System.Math.Min(n, indexes.Count - at)), info);
                at += n;
            }
        }

        public void InverseTextureCoorMap(EntityInfo info, ref List<int> indexes)
        {
            indexes = new List<int>();
            foreach (GeoAnyEntity entity in entities)
            {
                List<int> part = null;
                entity.InverseTextureCoorMap(info, ref part);
                indexes.AddRange(part);
            }
        }

        public Rect3D CalRect3D()
        {
            Rect3D rect = null;
            foreach (GeoAnyEntity entity in entities)
            {
                if (entity.IsEmpty)
                    continue;
                if (rect == null)
                    rect = entity.CalRect3D();
                else
                    rect.Union(entity.CalRect3D());
            }
            return rect ?? new Rect3D();
        }

        public Rect CalRect()
        {
            Rect3D r = CalRect3D();
            return new Rect(r.XMin, r.YMin, r.XMax, r.YMax);
        }

        public GeoMultiEntity Move(double dx, double dy, double dz)
        {
            GeoMultiEntity moved = new GeoMultiEntity();
            foreach (GeoAnyEntity entity in entities)
                moved.entities.Add(entity.Move(dx, dy, dz));
            return moved;
        }

        public GeoMultiEntity Rotate(Dot3D center, double xDegree, double yDegree, double zDegree)
        {
            GeoMultiEntity turned = new GeoMultiEntity();
            foreach (GeoAnyEntity entity in entities)
                turned.entities.Add(entity.Rotate(center, xDegree, yDegree, zDegree));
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
            GeoMultiEntity copy = new GeoMultiEntity();
            foreach (GeoAnyEntity entity in entities)
                copy.entities.Add(entity.Clone() as GeoAnyEntity);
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
