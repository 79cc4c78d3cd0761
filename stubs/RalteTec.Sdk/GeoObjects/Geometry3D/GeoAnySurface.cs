// Stand-in for the GIS SDK's triangulated 3D surface: points and triangles (three point indices each).
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoObjects.Geometry3D
{
    [Serializable]
    public class GeoAnySurface : IGeometry3D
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

        private Dots3D points = new Dots3D();
        private uint[] triangles = new uint[0];
        private uint[] topo;
        private uint[] colors;
        private Dots3D normals;
        private List<Dots> texturePositions = new List<Dots>();
        private int textureIndex = -1;

        public GeometryType Type
        {
            get { return GeometryType.G3D_Any_Surface; }
        }

        public bool IsEmpty
        {
            get { return points.Count == 0 || triangles.Length < 3; }
        }

        /// <summary>Sets points and triangles (and the optional topology, colours, normals and texture positions); returns 1.</summary>
        public int Set(Dots3D dots, uint[] triangles, uint[] topo, uint[] colors, Dots3D normals, int textureLayerNum, Dots texturePos)
        {
            points = dots != null ? dots.Clone() : new Dots3D();
            this.triangles = triangles != null ? (uint[])triangles.Clone() : new uint[0];
            this.topo = topo;
            this.colors = colors;
            this.normals = normals;
            texturePositions = new List<Dots>();
            if (texturePos != null && textureLayerNum > 0)
                texturePositions.Add(texturePos.Clone());
            return 1;
        }

        public int Set(Dots3D dots, uint[] triangles, uint[] topo, uint[] colors)
        {
            return Set(dots, triangles, topo, colors, null, 0, null);
        }

        public Dots3D GetPoints()
        {
            return points;
        }

        public uint[] GetTriangles()
        {
            return triangles;
        }

        public int GetPointNum()
        {
            return points.Count;
        }

        public int GetTriangleNum()
        {
            return triangles.Length / 3;
        }

        public uint[] GetTopo()
        {
            return topo;
        }

        public uint[] GetColor()
        {
            return colors;
        }

        public Dots3D GetNormalVector()
        {
            return normals;
        }

        public int GetTextureLayerNum()
        {
            return texturePositions.Count;
        }

        public Dots GetTexturePosition(int layer)
        {
            return layer >= 0 && layer < texturePositions.Count ? texturePositions[layer] : null;
        }

        public int HasTexturePosition()
        {
            return texturePositions.Count;
        }

        /// <summary>Texture positions by plain projection of the points on the XY plane of the surface's range.</summary>
        public void CalcTextureCoor()
        {
            Rect3D rect = CalRect3D();
            double w = rect.XMax - rect.XMin, h = rect.YMax - rect.YMin;
            Dots pos = new Dots();
            for (int i = 0; i < points.Count; i++)
            {
                Dot3D d = points.GetItem(i);
                pos.Append(new Dot(w > 0 ? (d.X - rect.XMin) / w : 0, h > 0 ? (d.Y - rect.YMin) / h : 0));
            }
            texturePositions = new List<Dots> { pos };
        }

        /// <summary>Ties the surface's texture positions to the texture at the index.</summary>
        public void CalcTextureCoorMap(int index, SurfaceInfo info)
        {
            textureIndex = index;
        }

        /// <summary>The index of the texture the surface's positions belong to (-1 when none).</summary>
        public void InverseTextureCoorMap(SurfaceInfo info, ref int index)
        {
            index = textureIndex;
        }

        public void Empty()
        {
            points = new Dots3D();
            triangles = new uint[0];
            topo = null;
            colors = null;
            normals = null;
            texturePositions = new List<Dots>();
        }

        public Rect3D CalRect3D()
        {
            return points.CalRect();
        }

        public Rect CalRect()
        {
            Rect3D r = CalRect3D();
            return new Rect(r.XMin, r.YMin, r.XMax, r.YMax);
        }

        public GeoAnySurface Move(double dx, double dy, double dz)
        {
            GeoAnySurface moved = Clone() as GeoAnySurface;
            moved.points = Transform3D.Move(points, dx, dy, dz);
            return moved;
        }

        /// <summary>A copy turned about the centre by the degrees about X, then Y, then Z.</summary>
        public GeoAnySurface Rotate(Dot3D center, double xDegree, double yDegree, double zDegree)
        {
            GeoAnySurface turned = Clone() as GeoAnySurface;
            turned.points = Transform3D.Rotate(points, center, xDegree, yDegree, zDegree);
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
            GeoAnySurface copy = new GeoAnySurface();
            copy.points = points.Clone();
            copy.triangles = (uint[])triangles.Clone();
            copy.topo = topo;
            copy.colors = colors;
            copy.normals = normals != null ? normals.Clone() : null;
            foreach (Dots pos in texturePositions)
                copy.texturePositions.Add(pos.Clone());
            copy.textureIndex = textureIndex;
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
