// Stand-in for the GIS SDK's ras reproject.
namespace RalteTec.GeoObjects.Geometry
{
    public class RasReproject
    {
        public RasReproject(RalteTec.GeoDataBase.GeoRaster.RasterDataSet oriRs, RalteTec.GeoObjects.SpatialRef.SRefData oldptr)
        {
        }
        public int RsProjectByPnt(string desName, RalteTec.GeoObjects.SpatialRef.SRefData desptr, ElpTransParam ellparam, sbyte arg4, int arg5, int arg6)
        {
            return default;
        }
        public int RsQuickProject(string desName, RalteTec.GeoObjects.SpatialRef.SRefData desptr, ElpTransParam ellparam, sbyte arg4, int arg5, int arg6)
        {
            return default;
        }
    }
}
