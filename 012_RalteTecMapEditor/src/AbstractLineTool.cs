/*
 * Simplifies selected line features on the map with a distance threshold by wrapping a rectangle
 * SelectTool, forwarding left-button mouse input and the tool's lifecycle events to it. When the
 * select tool raises Selected, SelectTool_Selected removes every feature that has a non-line
 * sketch node. It then runs DataEditOper.Abstract with m_Eps inside one EditHistory transaction,
 * draws the result if the map did not refresh, and raises DataChanged. m_Eps comes from the
 * constructor and can be replaced through a hotkey dialog. m_Start records that an edit ran, so
 * OnContextMenu can report whether it consumed a right-click.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoDataBase;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 地图编辑状态下线抽稀工具类
    /// </summary>
    public class AbstractLineTool : GISBasTool
    {
        /// <summary>
        /// 调用该编辑工具的主地图窗口
        /// </summary>
        private MapControl m_control = null;
        /// <summary>
        /// 选择操作工具作为操作工具类的子工具
        /// </summary>
        private SelectTool m_SelectTool = null;
        /// <summary>
        /// 抽稀阈值
        /// </summary>
        private double m_Eps = 0.1;
        /// <summary>
        /// 操作成果开始标志
        /// 为了区别右键菜单直接结束的情况
        /// </summary>
        private bool m_Start = false;
        /// <summary>
        /// 数据编辑成功事件
        /// </summary>
        public event DataChangedHandler DataChanged;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">地图窗口</param>
        /// <param name="trans">变换</param>
        /// <param name="eps">抽稀阈值</param>
        public AbstractLineTool(MapControl control, Transformation trans, double eps)
        {
            // The threshold is stored as given with no range check, and it is the value passed to
            // Abstract until the hotkey dialog replaces it.
            m_Eps = eps;
            m_control = control;
            //选择工具
            SelectOption selOption = new SelectOption
            {
                DataType = SelectDataType.AnalysisLineType,
                LayerCtrl = SelectLayerControl.OneLayer,
                SelMode = SelectMode.Default,
                UnMode = UnionMode.Or
            };
            // Rectangle selection on one layer, limited to analysis-line data and using the
            // containment query mode; results reach SelectTool_Selected through the Selected
            // subscription on the next line.
            m_SelectTool = new SelectTool(control, SelectType.Rect, selOption, SpaQueryMode.SpaContain, null);
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            //工具事件
            Active += new ToolEventHandler(tool_Active);
            Unactive += new ToolEventHandler(tool_Unactive);
            Cancel += new ToolEventHandler(tool_Cancel);
            PostRefresh += new ToolEventHandler(tool_PostRefresh);
        }
            

        #region 工具响应消息传递
        private void tool_Active(object sender, GISEventArgs e)
        {
            // Any running flash is stopped before the select tool starts, then the current
            // selection set is flashed again.
            m_control.EndFlash();
            m_control.Cursor = MyCursors.TopoEdit;
            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            // Deactivation only pauses the select tool, while cancelling calls its Cancel and
            // restores the default cursor.
            m_SelectTool.Pause();
        }
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            m_SelectTool.PostRefresh();
        }
        #endregion

        #region 工具响应

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            //设置鼠标
            m_control.Cursor = MyCursors.TopoEdit;
            // Only the left button drives selection; other buttons just set the cursor and return
            // 0.
            if (e.Button == MouseButtons.Left)
            {
                m_SelectTool.PostRefresh();
                m_SelectTool.OnMouseDown(sender, e);
            }
            return 0;
        }
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_SelectTool.OnMouseMove(sender, e);    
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
            HotKeyHelp helper = new HotKeyHelp(m_control.HotKeyManage);
            // The AlterParam hotkey of the edit group opens AbstractForm preloaded with the
            // current threshold; m_Eps changes only when the dialog returns OK, and the form is
            // disposed either way.
            if (helper.IsHotKey(helper.InputEditGroup.AlterParam, e))
            {
                var frm = new AbstractForm();
                frm.Eps = m_Eps;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    m_Eps = frm.Eps;
                }
                frm.Dispose();
            }


            return 0;
        }
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 右键点击的时候
        /// 告之本工具停止数据操作
        /// 如果开始了数据操作
        /// 那么退出操作
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            // Returns 1 only if an edit ran since the last right-click, and resets m_Start so a
            // second right-click returns 0.
            if (m_Start)
            {
                m_control.EndFlash();
                m_Start = false;
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// 工具类型，目前只有点选取（0）、框选取（1）、圆选取（2）、多边形（3）选取
        /// </summary>
        public override int SubType
        {
            // Always reports 1, the rectangle subtype in the list above.
            get { return 1; }
        }
        #endregion


        /// <summary>
        /// 选择事件
        /// </summary>
        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // A failed, null or empty selection does nothing.
            if (e.IsSuccess && e.SelSet != null && e.SelSet.GetCount() > 0)
            {
                //仅仅选取线
                int count = e.SelSet.GetCount();
                List<SelectSetItem> layerList = e.SelSet.Get();
                GisSketchList sketchlist = new GisSketchList();
                foreach (SelectSetItem item in layerList)
                {
                    // Each selected feature is loaded as sketch nodes; at the first node whose
                    // type is not nlLine the feature is dropped from the set and the scan of its
                    // nodes stops.
                    foreach (long Id in item.IDList)
                    {
                        List<SketchNode> nodeList = new List<SketchNode>();
                        sketchlist.LoadFrom(item.Layer, Id, ref nodeList);
                        foreach (SketchNode node in nodeList)
                        {
                            if (node.Type != NodeType.nlLine)
                            {
                                e.SelSet.Remove(item.Layer, Id);
                                break;
                            }
                        }
                    }

                }
                // The sketch list serves only the type check, so it is cleared and disposed before
                // editing starts.
                sketchlist.Clear();
                sketchlist.Dispose();
                //提醒操作后长度
                int removedCount = e.SelSet.GetCount();
                // Example: 5 features selected and 2 dropped gives count 5 and removedCount 3, so
                // the message is shown and the edit goes on with 3; if all 5 are dropped, the
                // method returns before any history transaction opens.
                if (removedCount < count)
                {

                    XMessageBox.Information(Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                    if (removedCount == 0)
                    {
                        return;
                    }
                }
                //开始数据操作
                m_Start = true;
                // The transaction closed by End below wraps the whole edit, so each accepted
                // selection yields one Start/End pair whether Abstract succeeds or not.
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);
                DataEditOper oper = new DataEditOper(e.SelSet, m_control.EditHistory);
                //数据操作结果
                if (oper.Abstract(m_Eps, m_control.ActiveMap.SRSInfo))
                {
                    // When TryRefresh returns zero or less, each edited feature is drawn in New
                    // then Old mode and the select tool's overlay is refreshed by hand.
                    if (m_control.TryRefresh() <= 0)
                    {
                        //显示编辑效果
                        List<SelectSetItem> listSelItems = e.SelSet.Get();
                        foreach (SelectSetItem item in listSelItems)
                        {
                            List<long> ids = item.IDList;
                            foreach (long id in ids)
                            {
                                EditXORDraw.DrawElem(m_control.Display, item.Layer, id, EditDrawMode.New);
                                EditXORDraw.DrawElem(m_control.Display, item.Layer, id, EditDrawMode.Old);
                            }
                        }
                        m_SelectTool.PostRefresh();
                    }
                }
                m_control.EditHistory.End();
                // DataChanged is raised after the transaction ends, including when Abstract
                // returned false.
                if (DataChanged != null)
                    DataChanged(this, new EventArgs());
                // Clearing the set means the next rectangle starts from an empty selection.
                e.SelSet.Clear();
            }
        }

    }
}
