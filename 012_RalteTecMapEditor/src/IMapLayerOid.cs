using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图层与对象ID：量算结果中一项所指的要素
    /// </summary>
    public interface IMapLayerOid
    {
        MapLayer GetMapLayer();
        long GetOid();
    }
}
