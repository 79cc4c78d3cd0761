// Stand-in for the GIS SDK's circle anno.
namespace RalteTec.GeoMap.EditUtility
{
    [System.Serializable]
    public class CircleAnno : RalteTec.GeoObjects.Geometry.GeoAnno
    {
    }
}
