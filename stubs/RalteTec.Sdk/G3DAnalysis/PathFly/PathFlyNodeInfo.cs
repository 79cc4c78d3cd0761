// Stand-in for the GIS SDK's fly path control point: where the flyer is, how it looks (pitch, turn, slope in degrees) and its
// speed there.
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.G3DAnalysis.PathFly
{
    public class PathFlyNodeInfo
    {
        public Dot3D Pos { get; set; } = new Dot3D();
        public float PitchAngle { get; set; }
        public float RotateAngle { get; set; }
        public float SlopeAngle { get; set; }
        public float Speed { get; set; }

        internal PathFlyNodeInfo Copy()
        {
            return new PathFlyNodeInfo { Pos = Pos.Clone(), PitchAngle = PitchAngle, RotateAngle = RotateAngle, SlopeAngle = SlopeAngle, Speed = Speed };
        }
    }
}
