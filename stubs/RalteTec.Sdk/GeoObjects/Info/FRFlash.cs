// Stand-in for the GIS SDK's flashing surface: what a view's display is, for the parts that flash features.
namespace RalteTec.GeoObjects.Info
{
    public class FRFlash
    {
    }
}
