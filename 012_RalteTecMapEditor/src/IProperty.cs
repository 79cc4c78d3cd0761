using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 属性面板：设置窗口中一类要素的属性页
    /// </summary>
    public interface IProperty
    {
        Control PropertyUI { get; }
        string Title { get; }
        bool NeedRefresh { get; }
        void SetInfo(MapControl mapControl, MapLayer layer, long oid);
        bool OnOK();
        bool OnCancel();
    }
}
