// Stand-in for the GIS SDK's ann info.
namespace RalteTec.GeoObjects.Info
{
    public class AnnInfo : GeomInfo
    {
    }
}
