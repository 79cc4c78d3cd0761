// Stand-in for the GIS SDK's topo option item.
namespace RalteTec.GeoObjects.Info
{
    public class TopoOptionItem
    {
        public object EntiyType { get; set; }
        public object Oid { get; set; }
        public object OpType { get; set; }
        public RalteTec.GeoDataBase.SFeatureCls Sfcls { get; set; }
    }
}
