// Stand-in for the GIS SDK's display model: a geometry with the look to draw it with, shown over a scene.
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.Scene3D
{
    public class Model
    {
        private Dot3D scale = new Dot3D(1, 1, 1);

        internal IGeometry Geometry { get; private set; }
        internal GeomInfo Info { get; private set; }
        internal uint Id { get; set; }

        /// <summary>Takes the geometry to show and returns this model.</summary>
        public Model FromGeometry(IGeometry geometry)
        {
            Geometry = geometry;
            return this;
        }

        public void SetSurfaceInfo(SurfaceInfo info)
        {
            Info = info;
        }

        public void SetEntityInfo(EntityInfo info)
        {
            Info = info;
        }

        public void SetLineInfo(LinInfo info)
        {
            Info = info;
        }

        public void SetLine3DInfo(LinInfo3D info)
        {
            Info = info;
        }

        public void SetPointInfo(PntInfo info)
        {
            Info = info;
        }

        /// <summary>The id the control gave the model when it was appended (0 before).</summary>
        public uint GetModelID()
        {
            return Id;
        }

        public Dot3D GetScale()
        {
            return scale.Clone();
        }

        internal void SetScale(Dot3D scale)
        {
            this.scale = scale.Clone();
        }

        public void Dispose()
        {
        }
    }
}
