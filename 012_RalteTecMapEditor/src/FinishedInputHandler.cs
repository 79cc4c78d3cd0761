using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号编辑输入工具保存后的通知：目标图层与新对象的ID
    /// </summary>
    public delegate void FinishedInputHandler(MapLayer layer, long[] oids);
}
