/*
 * Starts map clipping from the map editor. When the active map has at least one edit layer, it
 * opens a modal ClipForm for the map control. Otherwise it tells the user there is no layer to
 * clip and clears the control's current base tool.
 */
using System.Collections.Generic;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap.EditUtility;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    class ClipByRegFileTool
    {
        private MapControl mapControl;

        //构造函数
        public ClipByRegFileTool(MapControl control)
        {
            mapControl = control;
        }

        //开始切图方法
        public void ClipByRegFile()
        {
            bool hasClipLayer = false;
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                // Layers of every edit layer type are gathered with the sbSelectToEdit layer
                // control. A null or empty list leaves hasClipLayer false, which leads to the
                // message below.
                List<MapLayer> ldlList = mapControl.ActiveMap.GetEditLayer(EditLayerType.All, SelectLayerControl.sbSelectToEdit);

                if (ldlList != null && ldlList.Count > 0)
                {
                    hasClipLayer = true;
                    using (ClipForm form = new ClipForm(mapControl, null))
                    {
                        form.ShowDialog();
                    }
                }
            }
            if (!hasClipLayer)
            {
                XMessageBox.Information(Resources.String_NoCuttingLayerMap);
                mapControl.SetBasTool(null);
            }
        }
    }
}
