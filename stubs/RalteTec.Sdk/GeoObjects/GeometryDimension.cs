// Stand-in for the GIS SDK's geometry dimensions (callers spell each several ways; one value per dimension).
namespace RalteTec.GeoObjects
{
    public enum GeometryDimension
    {
        GD_2D = 2, enumGDT2D = GD_2D,
        GD_3D = 3, enumGDT3D = GD_3D,
    }
}
