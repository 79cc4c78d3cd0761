/*
 * A map tool that does its work when it is activated, not on mouse or key input. It takes the
 * first editable region layer of the active map and asks the user to confirm. On a Yes, it
 * collects the IDs selected on that layer, if any, and reads the edit clean radius as the
 * tolerance. It then runs a topology search for sub-regions inside enclosed areas of that layer's
 * feature class. Once a region layer is found, it clears itself as the control's tool, so each
 * activation runs at most one search; every input override returns 0.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 自动搜索一个封闭区内岛洞图
    /// </summary>
    public class AutoSearchSubReg : GISBasTool
    {
        /// <summary>
        /// The control whose active map is searched and whose tool slot is cleared afterwards; it
        /// is set once, in the constructor.
        /// </summary>
        private MapControl mapControl;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">控件</param>
        public AutoSearchSubReg(MapControl control)
        {
            mapControl = control;
            // Subscribing to Active is what drives the tool: the search runs from the activation
            // event, not from any of the input handlers below.
            Active += AutoSearchSubReg_Active;
        }
        /// <summary>
        /// 智能工具的子类型
        /// </summary>
        public override int SubType
        {
            get { return 0; }
        }

        /// <summary>
        /// 自动搜索岛洞
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">参数</param>
        void AutoSearchSubReg_Active(object sender, ToolEventArgs e)
        {
            // With no control or no active map, nothing happens and the tool stays set.
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                Map map = mapControl.ActiveMap;

                //判断是否有编辑面图层
                var layers = map.GetEditLayer(EditLayerType.Reg, SelectLayerControl.Editor);
                // Returning here also skips the SetBasTool(null) call at the end, so without an
                // editable region layer the tool remains current.
                if (layers == null || layers.Count <= 0)
                {
                    return;
                }

                // Only the first returned layer is used, even when several region layers are
                // editable.
                var layer = layers[0];
                // If the layer's data is not an SFeatureCls, fc is null, the prompt is skipped and
                // the tool is simply cleared.
                var fc = layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;

                // The second button is the default; only an explicit Yes runs the search, and
                // either answer still clears the tool.
                if (fc != null && PlugUtility.XMessageBox.QuestionEx(Plugin.Properties.Resources.String_AutoSearchSubRegionTip, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Stays null unless the scan below finds an entry for this layer that has an
                    // ID list; it is passed to SearchSubReg as it stands.
                    RalteTec.GeoObjects.Geometry.ObjectIDs selIDs = null;
                    var selSet = map.GetSelectSet();
                    if (selSet != null)
                    {
                        var selectSetItemArrayList = selSet.Get();
                        if (selectSetItemArrayList != null)
                        {
                            foreach (var temp in selectSetItemArrayList)
                            {
                                // Entries from other layers are skipped by comparing layer
                                // handles.
                                if (temp.Layer == null || temp.Layer.Handle != layer.Handle)
                                {
                                    continue;
                                }

                                if (temp.IDList == null)
                                {
                                    // A matching entry without an ID list ends the scan with
                                    // selIDs still null, and later entries are not examined.
                                    break;
                                }

                                // Only the first matching entry is converted, and each 64-bit ID
                                // is wrapped in an ObjectID; for example, IDs {5, 9} become two
                                // ObjectIDs with Int64Val 5 and 9.
                                selIDs = new RalteTec.GeoObjects.Geometry.ObjectIDs();
                                foreach (var id in temp.IDList)
                                {
                                    RalteTec.GeoObjects.Geometry.ObjectID selID = new RalteTec.GeoObjects.Geometry.ObjectID();
                                    selID.Int64Val = id;
                                    selIDs.Append(selID);
                                }
                                break;
                            }
                        }
                    }
                    // This is the fallback tolerance, used when the environment returns no edit
                    // parameters.
                    double tolerance = 0.0001;
                    //返回编辑参数
                    var editParam = new RalteTec.GeoMap.EditUtility.EditDefParam();
                    // GetEditParam fills editParam by reference, and only a true result lets
                    // CleanRadius replace 0.0001.
                    if (mapControl.GisEnvironment.GetEditParam(ref editParam))
                    {
                        tolerance = editParam.CleanRadius;
                    }

                    //拓扑计算自动搜索区内岛洞区
                    RalteTec.Analysis.SpatialAnalysis.TopoOperation topoOP = new RalteTec.Analysis.SpatialAnalysis.TopoOperation();
                    // The tolerance is set before SearchSubReg, which receives the whole feature
                    // class plus the optional ID list.
                    topoOP.Tolerance = tolerance;
                    topoOP.SearchSubReg(fc, selIDs);
                }

                //销毁工具
                mapControl.SetBasTool(null);
            }
        }
        /// <summary>
        /// 菜单操作
        /// </summary>
        /// <param name="X">X坐标</param>
        /// <param name="Y">Y坐标</param>
        /// <returns>处理结果</returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Context-menu requests are ignored; like every handler here, this one returns 0.
            return 0;
        }
        /// <summary>
        /// 键盘按下
        /// </summary>
        /// <param name="sender">键盘事件来源</param>
        /// <param name="e">键盘参数</param>
        /// <returns>处理结果</returns>
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 键盘松开
        /// </summary>
        /// <param name="sender">键盘事件来源</param>
        /// <param name="e">键盘参数</param>
        /// <returns>处理结果</returns>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender">鼠标事件来源</param>
        /// <param name="e">鼠标参数</param>
        /// <returns>处理结果</returns>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender">鼠标事件来源</param>
        /// <param name="e">鼠标参数</param>
        /// <returns>处理结果</returns>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Mouse input plays no part in this tool, because the work happens on activation.
            return 0;
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender">鼠标事件来源</param>
        /// <param name="e">鼠标参数</param>
        /// <returns>处理结果</returns>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="sender">鼠标事件来源</param>
        /// <param name="e">鼠标参数</param>
        /// <returns>处理结果</returns>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标滚动
        /// </summary>
        /// <param name="sender">鼠标事件来源</param>
        /// <param name="e">鼠标参数</param>
        /// <returns>处理结果</returns>
        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
    }
}
