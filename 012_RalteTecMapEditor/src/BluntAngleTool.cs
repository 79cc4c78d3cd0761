/*
 * Simplifies blunt angles on one selected line at a time. Mouse events go to an internal
 * SelectTool, and all editing happens in SelectTool_Selected. For each selected line it loads the
 * sketch, discretizes it with angle handling at radius m_Eps, and writes the new dots back inside
 * one edit-history record. It then raises DataChanged and redraws. The radius can be changed
 * through a hotkey dialog, and a right-click after an edit ends flashing instead of opening the
 * context menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using System.Windows.Forms;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl.IATool;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 简化钝角插件
    /// </summary>
    public class BluntAngleTool : GISBasTool
    {
        #region 变量

        private RalteTec.GISControl.MapControl m_control;     // 地图窗口控件
        private SelectTool m_SelectTool;                    // 选择工具
        /// <summary>
        /// Set to true once a selection has been processed and reset by OnContextMenu. While it is
        /// true, the next right-click is used to stop flashing.
        /// </summary>
        private bool m_Start;                               // 是否进行变换
        /// <summary>
        /// Radius passed to SetDaoAngleRadius for every processed line. The constructor argument
        /// replaces the 0.1 default, and the hotkey dialog can change it later.
        /// </summary>
        private double m_Eps = 0.1;                         // 处理精度
        public event DataChangedHandler DataChanged;        // 数据变动事件

        #endregion

        #region 构造

        /// <summary>
        /// 带参构造
        /// </summary>
        /// <param name="control">地图窗口控件</param>
        /// <param name="trans">坐标变换</param>
        /// <param name="eps">处理精度</param>
        public BluntAngleTool(MapControl control, Transformation trans, double eps)
        {
            m_Eps = eps;
            m_control = control;

            // The select tool picks lines only, on edit layers only, one element per pick, using
            // inverse-add union with intersect queries.
            SelectOption so = new SelectOption();
            so.DataType = SelectDataType.SelectDataType_Line;
            so.LayerCtrl = SelectLayerControl.SelectLayerCtrl_Edit;
            so.SelMode = SelectMode.SelectMode_One;
            so.UnMode = UnionMode.UnionMode_InverseAdd;
            m_SelectTool = new SelectTool(control, SelectType.Common, so, SpaQueryMode.IntersectMode, null);
            // The selection callback does all the editing. The mouse overrides only forward input
            // to the select tool.
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            // Activation, deactivation, cancel and refresh all go through the handlers below.
            Active += new ToolEventHandler(tool_Active);
            Unactive += new ToolEventHandler(tool_Unactive);
            Cancel += new ToolEventHandler(tool_Cancel);
            PostRefresh += new ToolEventHandler(tool_PostRefresh);
        }

        #endregion

        #region 事件

        /// <summary>
        /// 激活任务
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void tool_Active(object sender, GISEventArgs e)
        {
            // Ends any running flash before the selection restarts, then flashes the current
            // selection set.
            m_control.EndFlash();
            m_control.Cursor = MyCursors.TopoEdit;
            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        /// <summary>
        /// 失效任务
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            // Pauses rather than cancels, so only tool_Cancel clears the select tool and resets
            // the cursor.
            m_SelectTool.Pause();
        }

        /// <summary>
        /// 取消任务
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            m_SelectTool.Cancel();    // 选择工具
            m_control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            m_SelectTool.PostRefresh();    // 重画动态绘制
        }

        #endregion 

        #region Tool基类方法重载

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The cursor is reset on every press because other tools may have changed it while
            // this one stayed active.
            m_control.Cursor = MyCursors.TopoEdit;
            if (e.Button == MouseButtons.Left)
            {
                // Redraws the dynamic drawing before the select tool handles the new press.
                m_SelectTool.PostRefresh();         // 重画动态绘制
                m_SelectTool.OnMouseDown(sender, e);    // 选择
            }
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_SelectTool.OnMouseUp(sender, e);      // 选择
            }
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Only left-button drags are forwarded, so hover movement does nothing.
            if (e.Button == MouseButtons.Left)
            {
                m_SelectTool.OnMouseMove(sender, e);    // 选择
            }
            return 0;
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only the AccurateInput hotkey of the edit input group opens the radius dialog. Other
            // keys are ignored.
            HotKeyHelp help = new HotKeyHelp(m_control.HotKeyManage);
            if (help.IsHotKey(help.InputEditGroup.AccurateInput, e))
            {
                // 获取用户输入范围值
                AbstractForm from = new AbstractForm(Resources.String_ChamferRadiusSet, Resources.String_ChamferRadius, 1e-6M, Convert.ToDecimal(m_Eps), 1);
                if (from.ShowDialog() == DialogResult.OK)
                {
                    // m_Eps changes only when the dialog returns OK. The form is disposed either
                    // way.
                    m_Eps = from.Eps;
                }
                from.Dispose();
            }
            return 0;
        }
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnContextMenu(int X, int Y)
        {
            // Returning 1 stops the context menu once and clears m_Start, so the following
            // right-click shows the menu again.
            if (m_Start)
            {
                m_control.EndFlash();
                m_Start = false;
                return 1;  // true 不弹出快捷菜单
            }
            return 0;
        }

        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        #endregion 

        #region 私有方法

        /// <summary>
        /// 选择工具处理函数
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // Does nothing when the pick failed, the set is null or the set is empty.
            if (e.IsSuccess && e.SelSet != null && e.SelSet.GetCount() > 0)
            {
                List<SelectSetItem> items = e.SelSet.Get();
                m_Start = true;
                // The sketch list is attached to the edit history, so UpdateTo below can record
                // its changes for undo.
                GisSketchList sketchLst = new GisSketchList();
                sketchLst.AttachHistory(m_control.EditHistory);
                foreach (SelectSetItem item in items)
                {
                    foreach (long id in item.IDList)
                    {
                        List<SketchNode> nodeLst = new List<SketchNode>();
                        // LoadFrom fills nodeLst. Only a result with exactly one node is
                        // processed, and any other count is skipped with no message.
                        sketchLst.LoadFrom(item.Layer, id, ref nodeLst);
                        if (nodeLst.Count == 1)
                        {
                            SketchNode node = nodeLst[0];
                            if (node.Type == NodeType.NT_GeoLine)
                            {
                                #region 处理线类型节点

                                // The edit parameters are read again for each line, so the current
                                // smooth radius is used as the reduce rate.
                                EditDefParam param = new EditDefParam();
                                m_control.GisEnvironment.GetEditParam(ref param);
                                node.SetReduceRate(param.SmoothRadius);
                                // Angle processing is switched on only around
                                // GetDiscretizationDots and switched off again afterwards, so the
                                // node's later handling does not apply it.
                                node.SetDaoAngleState(true);
                                node.SetDaoAngleRadius(m_Eps);
                                List<Dots3D> dots = null;
                                NodeType type = NodeType.NT_GeoLine;
                                int count = node.GetDiscretizationDots(out dots, out type);
                                // When discretization yields no dots, the line keeps its original
                                // dots.
                                if (count > 0)
                                {
                                    node.ClearDots();
                                    node.SetNodeInfo(dots);
                                }
                                node.SetDaoAngleState(false);

                                #endregion
                            }
                            else
                            {
                                // The message appears once for each single-node sketch that is not
                                // a line, so a multi-line pick could show it several times.
                                XMessageBox.Information(Resources.String_NonsupportAnalysisSymbolItem);
                            }
                        }
                    }
                }
                // Start, AppendDevEnv, UpdateTo and End must run in this order so that every
                // changed line is written inside one history record.
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);
                sketchLst.UpdateTo();
                m_control.EditHistory.End();

                // Raised after the write and before the sketches are cleared, so listeners see the
                // updated data.
                if (DataChanged != null)
                {
                    DataChanged(this, EventArgs.Empty);
                }
                sketchLst.Clear();

                //是否需要开灯
                if (m_control.TryRefresh() <= 0)
                {
                    // When TryRefresh returns zero or less, each selected element is redrawn in
                    // XOR add mode and the select tool's dynamic drawing is refreshed.
                    foreach (SelectSetItem item in items)
                    {
                        List<long> idList = item.IDList;
                        foreach (long id in idList)
                        {
                            EditXORDraw.DrawElem(m_control.Display, item.Layer, id, EditDrawMode.Add);
                        }
                    }
                    m_SelectTool.PostRefresh();
                }
                // Clears the selection so that the next pick starts from an empty set.
                e.SelSet.Clear();
            }
        }

        #endregion 
    }
}
