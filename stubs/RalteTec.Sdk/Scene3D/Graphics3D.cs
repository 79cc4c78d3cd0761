// Stand-in for the GIS SDK's scene graphics: temporary models (previews, marks) a tool draws over a scene.
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.Scene3D
{
    public class Graphics3D
    {
        private readonly SceneControl control;
        private readonly Dictionary<uint, Model> models = new Dictionary<uint, Model>();
        private readonly HashSet<uint> highlighted = new HashSet<uint>();
        private uint lastId;

        internal Graphics3D(SceneControl control)
        {
            this.control = control;
        }

        /// <summary>Adds the model; returns its handle.</summary>
        public uint Append(Model model)
        {
            models[++lastId] = model;
            model.Id = lastId;
            control.Invalidate();
            return lastId;
        }

        /// <summary>Adds the geometry drawn with the look; returns its handle.</summary>
        public uint Append(IGeometry geometry, GeomInfo info)
        {
            Model model = new Model().FromGeometry(geometry);
            if (info is SurfaceInfo) model.SetSurfaceInfo(info as SurfaceInfo);
            else if (info is LinInfo) model.SetLineInfo(info as LinInfo);
            else if (info is PntInfo) model.SetPointInfo(info as PntInfo);
            return Append(model);
        }

        public void SetScale(uint handle, Dot3D scale)
        {
            Model model;
            if (scale != null && models.TryGetValue(handle, out model))
                model.SetScale(scale);
            control.Invalidate();
        }

        /// <summary>Shows the model highlighted or not.</summary>
        public void HightDispMdl(uint handle, bool highlight, string name = "")
        {
            if (highlight)
                highlighted.Add(handle);
            else
                highlighted.Remove(handle);
            control.Invalidate();
        }

        public void RemoveAll()
        {
            models.Clear();
            highlighted.Clear();
            control.Invalidate();
        }

        internal IEnumerable<KeyValuePair<uint, Model>> Models
        {
            get { return models; }
        }

        internal bool IsHighlighted(uint handle)
        {
            return highlighted.Contains(handle);
        }
    }
}
