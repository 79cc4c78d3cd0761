// Stand-in for the GIS SDK's net elem geom.
namespace RalteTec.GeoDataBase.Net
{
    public class NetElemGeom
    {
        public int FClsID { get; set; }
        public long FID { get; set; }
    }
}
