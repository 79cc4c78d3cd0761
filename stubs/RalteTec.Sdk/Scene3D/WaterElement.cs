// Stand-in for the GIS SDK's water surface element: a rectangle of water placed in a scene.
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class WaterElement : Render3DElement
    {
        private double width;
        private double height;

        /// <summary>The stretch of the water in X and Y.</summary>
        public Dot Scale { get; set; } = new Dot(1, 1);

        public void SetSize(double width, double height)
        {
            this.width = width;
            this.height = height;
        }

        public void GetSize(ref double width, ref double height)
        {
            width = this.width;
            height = this.height;
        }
    }
}
