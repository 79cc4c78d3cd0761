// Stand-in for the GIS SDK's cut enum.
namespace RalteTec.GeoObjects.Geometry
{
    public enum CutEnum
    {
        Center,
        Rate,
        Distance,
    }
}
