// Stand-in for the GIS SDK's view change data: the map rectangle the scene view now shows.
using System;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class JumpedEventArgs : EventArgs
    {
        public JumpedEventArgs(Rect rc)
        {
            this.rc = rc;
        }

        public Rect rc;
    }
}
