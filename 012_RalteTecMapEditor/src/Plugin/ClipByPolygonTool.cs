using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 多边形裁剪：以地图中选中的区作为裁剪框，打开裁剪窗口
    /// </summary>
    internal class ClipByPolygonTool
    {
        private MapControl mapControl;

        public ClipByPolygonTool(MapControl control)
        {
            mapControl = control;
        }

        public void Clip()
        {
            GeoPolygon polygon = null;
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                List<SelectSetItem> items = mapControl.ActiveMap.GetSelectSet().Get();
                foreach (SelectSetItem item in items)
                {
                    SFeatureCls cls = item.Layer == null ? null : item.Layer.GetData() as SFeatureCls;
                    if (cls == null)
                        continue;
                    foreach (long id in item.IDList)
                    {
                        polygon = cls.GetGeometry(id) as GeoPolygon;
                        if (polygon != null)
                            break;
                    }
                    if (polygon != null)
                        break;
                }
            }
            if (polygon == null)
            {
                XMessageBox.Information(Resources.String_NoCuttingLayerMap);
                return;
            }
            using (ClipForm form = new ClipForm(mapControl, polygon))
            {
                form.ShowDialog();
            }
        }
    }
}
