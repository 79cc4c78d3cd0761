// Stand-in for the GIS SDK's arc anno.
namespace RalteTec.GeoMap.EditUtility
{
    [System.Serializable]
    public class ArcAnno : RalteTec.GeoObjects.Geometry.GeoAnno
    {
    }
}
