// Stand-in for the GIS SDK's exploded-view settings: style, axis, distance, frame count and radial scale.
namespace RalteTec.Scene3D
{
    public class BombInfo
    {
        public BombType CurBombStyle { get; set; }
        public AxisDirection AxisType { get; set; }
        public float ExpDis { get; set; }
        public int BombFrameNum { get; set; }
        public float RadioScale { get; set; } = 1;
    }
}
