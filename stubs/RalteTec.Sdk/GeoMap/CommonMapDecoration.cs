// Stand-in for the GIS SDK's common map decoration.
namespace RalteTec.GeoMap
{
    public class CommonMapDecoration
    {
        public MapDecoration EnterSuperMode()
        {
            return default;
        }
        public bool FromXML(string innerXml)
        {
            return default;
        }
        public CommonDecorationInfo GetDefaultInfo(int scale)
        {
            return default;
        }
        public CommonDecorationInfo GetInfo()
        {
            return default;
        }
        public void Init(RalteTec.GeoObjects.SpatialRef.SRefData sRefData, RalteTec.GeoObjects.Geometry.Rect range, RalteTec.GeoObjects.SpatialRef.SRefLenUnit rangeUnit, int scale)
        {
        }
        public bool Make(DataCanvas can)
        {
            return default;
        }
        public void SetInfo(CommonDecorationInfo renderInfo)
        {
        }
    }
}
