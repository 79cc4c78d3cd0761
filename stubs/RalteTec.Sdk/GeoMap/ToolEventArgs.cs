// Stand-in for the GIS SDK's tool event data.
using System;

namespace RalteTec.GeoMap
{
    public class ToolEventArgs : GISEventArgs
    {
        public ToolEventArgs()
        {
        }

        /// <summary>The event of a tool that made the geometry (a drawn line, surface...).</summary>
        public ToolEventArgs(RalteTec.GeoObjects.Geometry.IGeometry geom)
        {
            Geom = geom;
        }

        public ToolEventArgs(int arg1, RalteTec.GeoObjects.Geometry.GeoRect rect)
        {
        }
        public RalteTec.GeoObjects.Geometry.IGeometry Geom { get; set; }
    }
}
