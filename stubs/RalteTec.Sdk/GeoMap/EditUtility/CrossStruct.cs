// Stand-in for the GIS SDK's cross struct.
namespace RalteTec.GeoMap.EditUtility
{
    public class CrossStruct
    {
        public RalteTec.GeoObjects.Geometry.Dot Cross { get; set; }
    }
}
