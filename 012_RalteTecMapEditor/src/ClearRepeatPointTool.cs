/*
 * Removes duplicate points from the first editable point layer and duplicate annotations from the
 * first editable point-annotation layer of the active map, using the clean radius from the
 * environment's edit parameters. ClearRepeatItem handles each layer in its own EditHistory
 * Start/End block, clears the map's selection after each pass and then reports how many features
 * each pass removed.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.GISControl;

using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap.EditUtility;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    ///  清除重复点注记的功能类
    /// </summary>
    class ClearRepeatPointTool
    {
        private MapControl mapControl;
        public ClearRepeatPointTool(MapControl control)
        {
            mapControl = control;
        }

        public void ClearRepeatItem()
        {
            // Only the first layer returned for each type is cleaned; any others are ignored.
            MapLayer lyr = null;
            MapLayer annLyr = null;
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                Map map = mapControl.ActiveMap;
                List<MapLayer> lyrList = map.GetEditLayer(EditLayerType.Point, SelectLayerControl.SelectAndEditLayer);
                if (lyrList != null && lyrList.Count > 0)
                {
                    lyr = lyrList[0];
                }
                lyrList = map.GetEditLayer(EditLayerType.PntAnnotation, SelectLayerControl.SelectAndEditLayer);
                if (lyrList != null && lyrList.Count > 0)
                {
                    annLyr = lyrList[0];
                }
            }
            if (lyr == null && annLyr == null)
            {
                XMessageBox.Information(Resources.String_NoPointAnnClsLayer);//没有点注记图层，不能进行本操作。
                return;
            }

            // -1 marks a pass that did not run, so it is left out of the report, while a real
            // count of 0 is still reported.
            int ptCountSub = -1;
            if (lyr != null)
            {
                IVectorCls ptCls = lyr.GetData() as IVectorCls;
                if (ptCls != null)
                {
                    int prePtCount = ptCls.Count;
                    // A fresh empty SelectSet is passed, and the layer to clean goes directly to
                    // ClearRepeatPoint.
                    DataEditOper pointEdit = new DataEditOper(new SelectSet(), mapControl.EditHistory);
                    mapControl.EditHistory.Start(ToString());
                    mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                    EditDefParam editParam = new EditDefParam();
                    mapControl.GisEnvironment.GetEditParam(ref editParam);
                    pointEdit.ClearRepeatPoint(lyr, editParam.CleanRadius);
                    
                    // The removed count is the drop in feature count: 50 before and 47 after gives
                    // 3.
                    ptCountSub = prePtCount - ptCls.Count;
                    mapControl.TryRefresh();
                    mapControl.EditHistory.End();
                    mapControl.ActiveMap.GetSelectSet().Clear();
                }
            }

            int annCountSub = -1;
            if (annLyr != null)
            {
                IVectorCls annCls = annLyr.GetData() as IVectorCls;
                if (annCls != null)
                {
                    int preAnnCount = annCls.Count;
                    DataEditOper annEdit = new DataEditOper(new SelectSet(), mapControl.EditHistory);
                    mapControl.EditHistory.Start(ToString());
                    mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                    EditDefParam editParam = new EditDefParam();
                    mapControl.GisEnvironment.GetEditParam(ref editParam);
                    annEdit.ClearRepeatPoint(annLyr, editParam.CleanRadius);
                    
                    annCountSub = preAnnCount - annCls.Count;
                    mapControl.TryRefresh();
                    mapControl.EditHistory.End();
                    mapControl.ActiveMap.GetSelectSet().Clear();
                }
            }

            // With both passes run, removing 3 and 0, the text is the point phrase with 3, a
            // full-width semicolon, then the annotation phrase with 0; the semicolon appears only
            // when the point part exists.
            string message = "";
            if (ptCountSub >= 0)
            {
                message = Resources.String_RemoveRepeatedPoint + " " + ptCountSub + " " + Resources.String_Count;
            }
            if (annCountSub >= 0)
            {
                message += (message != "" ? "；" : "") + Resources.String_ClearRepeatAnn + " " + annCountSub + " " + Resources.String_Count;
            }

            // Nothing is shown when neither layer's data is an IVectorCls, because both counts
            // then stay -1.
            if (message != "")
            {
                XMessageBox.Information(message + "。");//删除了XX个重复点 ； 清除了XX个重复注记
            }
        }
    }
}
