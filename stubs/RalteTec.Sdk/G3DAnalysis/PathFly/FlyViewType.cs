// Stand-in for the GIS SDK's views of a fly-through (from the flyer, or from behind its model).
namespace RalteTec.G3DAnalysis.PathFly
{
    public enum FlyViewType
    {
        FlyViewType_FirstPerson = 0,
        FlyViewType_ThirdPerson = 1,
    }
}
