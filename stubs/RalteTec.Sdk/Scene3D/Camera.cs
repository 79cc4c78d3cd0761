// Stand-in for the GIS SDK's scene camera: where the view looks from and how far it sees.
using System.Drawing;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class Camera
    {
        private Dot3D position = new Dot3D();
        private Color bgLightColor = Color.White;

        // The control the camera looks through.
        internal SceneControl Control { get; set; }

        public double Fov { get; set; } = 45;
        public double NearClip { get; set; } = 1;
        public double FarClip { get; set; } = 1e7;

        public Dot3D GetPosition()
        {
            return position.Clone();
        }

        internal void SetPosition(Dot3D position)
        {
            this.position = position.Clone();
        }

        public Color GetBGLightColor()
        {
            return bgLightColor;
        }

        public void SetBGLightColor(Color color)
        {
            bgLightColor = color;
        }
    }
}
