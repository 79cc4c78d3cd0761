// Stand-in for the GIS SDK's ways a particle faces the viewer (in the order the particle panel lists them).
namespace RalteTec.Scene3D
{
    public enum RenderFaceType
    {
        Point = 0,
        OrientedCommon = 1,
        OrientedSelf = 2,
        PerpendicularCommon = 3,
        PerpendicularSelf = 4,
    }
}
