// Stand-in for the GIS SDK's ann info.
namespace RalteTec.GeoObjects.Info
{
    [System.Serializable]
    public class AnnInfo : GeomInfo
    {
    }
}
