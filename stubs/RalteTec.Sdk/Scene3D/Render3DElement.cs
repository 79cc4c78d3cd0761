// Stand-in for the GIS SDK's scene render element (water, particle systems): a named thing placed in a scene.
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class Render3DElement
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public string Name { get; set; }
        public Dot3D Position { get; set; } = new Dot3D();

        /// <summary>The value set for the property name (e.g. "visible"), or null when none was set.</summary>
        public object GetProperty(string name)
        {
            object value;
            return properties.TryGetValue(name, out value) ? value : null;
        }

        public void SetProperty(string name, object value)
        {
            properties[name] = value;
        }

        internal bool Visible
        {
            get { object v = GetProperty("visible"); return v == null || (v is bool && (bool)v); }
        }
    }
}
