/*
 * Smooths line features picked on the map. It wraps a pick-mode selection tool, passes left-button
 * mouse events to it, and does all editing when that tool reports a selection. Each selection is
 * filtered, then smoothed inside one edit-history transaction using the stored radius and
 * smoothing mode. The result is redrawn, DataChanged is raised and the selection set is cleared. A
 * hotkey opens a dialog that changes radius and mode for later selections, and the tool's
 * activate, deactivate and cancel events start, pause and cancel the selection tool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.WorkSpace;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoDataBase;
namespace RalteTec.MapEditor
{
    /// <summary>
    /// 光滑线工具
    /// </summary>
    public class SmoothLineTool : GISBasTool
    {
        // momap控件
        private MapControl m_control = null;
        // 选择工具
        private SelectTool m_SelectTool = null;
        // 启动
        private bool m_Start = false;
        // 缓冲半径
        private double m_Radius = 3.0;
        // 光滑模式
        private SmoothMode m_SmoothMode = SmoothMode.SmoothBSpline;
        // 数据变更事件
        public event DataChangedHandler DataChanged;
        /// <summary>
        /// 构造
        /// </summary>
        public SmoothLineTool(MapControl control, Transformation trans, double raduis, SmoothMode sm)
        {
            // These values are only the starting parameters; the hotkey dialog in OnKeyDown can
            // replace both for later smoothing.
            m_Radius = raduis;
            m_SmoothMode = sm;

            m_control = control;

            // Picks any geometry type in the current layer only, with view-based selection and the
            // ClearAndAdd union mode.
            SelectOption option = new SelectOption();
            option.DataType = SelectDataType.SelAllGeo;
            // 默认只在当前图层进行选择
            option.LayerCtrl = SelectLayerControl.OnlyCurrentLayer;
            option.SelMode = SelectMode.ViewBase;
            option.UnMode = UnionMode.ClearAndAdd;
            m_SelectTool = new SelectTool(control, SelectType.Pick, option, RalteTec.GeoDataBase.SpaQueryMode.Unknown);
            // The mouse handlers only feed the selection tool; every edit happens in
            // SelectTool_Selected when this event fires.
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            this.Active += new RalteTec.GeoMap.ToolEventHandler(tool_Active);
            this.Unactive += new RalteTec.GeoMap.ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PostRefresh += new RalteTec.GeoMap.ToolEventHandler(tool_PostRefresh);
        }

        // 工具激活
        private void tool_Active(object sender, GISEventArgs e)
        {
            // Any flashing left over from before is ended first, then the current selection set is
            // flashed once the selection tool has started.
            m_control.EndFlash();
            m_control.Cursor = MyCursors.TopoEdit;
            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        // 工具停用
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            m_SelectTool.Pause();
        }

        // 工具取消
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }

        // 刷新事件
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            m_SelectTool.PostRefresh();
        }

        // 鼠标点击
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            m_control.Cursor = MyCursors.TopoEdit;
            // Only the left button reaches the selection tool, so other buttons change nothing but
            // the cursor.
            if (e.Button == MouseButtons.Left)
            {
                m_SelectTool.PostRefresh();
                m_SelectTool.OnMouseDown(sender, e);
            }
            return 0;
        }

        // 鼠标弹出
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                m_SelectTool.OnMouseUp(sender, e);
            return 0;
        }

        // 鼠标移动
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                m_SelectTool.OnMouseMove(sender, e);
            return 0;
        }

        // 鼠标双击
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        // 鼠标滚轮
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        // 键盘按下
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {      
             //检查映射表
            HotKeyHelp helpHotKey = new HotKeyHelp(m_control.HotKeyManage);

            // Only the AlterParam hotkey from the control's hotkey map is handled; every other key
            // returns 0 with no effect.
            if (helpHotKey.IsHotKey(helpHotKey.InputEditGroup.AlterParam, e))
            {
                //修改参数
                SmoothForm f = new SmoothForm(m_control, false);
                f.Radius = m_Radius;
                f.SmoothMode = m_SmoothMode;
                f.SmoothMutual = false;
                // Radius and mode are copied back only on OK, so cancelling the dialog keeps the
                // old values; the form is disposed either way.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    m_Radius = f.Radius;
                    m_SmoothMode = f.SmoothMode;
                }
                f.Dispose();

            }
            return 0;
        }

        // 键盘弹出
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        // 右键
        public override int OnContextMenu(int X, int Y)
        {
            // m_Start is set after a selection has been smoothed, so the first right-click after
            // that ends flashing, clears the flag and returns 1; later right-clicks return 0.
            if (m_Start)
            {
                m_control.EndFlash();
                m_Start = false;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 子类型
        /// </summary>
        public override int SubType
        {
            get { return 0; }
        }

        // 选择实体事件
        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess && e.SelSet != null 
                && e.SelSet.GetCount() > 0)
            {
                // The count before filtering is kept so the code can tell later whether any
                // features were removed.
                int src_count = e.SelSet.GetCount();

                // 排除注记等无效要素
                List<SelectSetItem> itemList = e.SelSet.Get();
                GisSketchList grabList = new GisSketchList();
                List<SketchNode> nodes;
                foreach (SelectSetItem item in itemList)
                {
                    foreach (long featureID in item.IDList)
                    {
                        nodes = new List<SketchNode>();
                        grabList.LoadFrom(item.Layer, featureID, ref nodes);
                        foreach (SketchNode node in nodes)
                        {
                            // A feature leaves the selection set as soon as one of its loaded
                            // sketch nodes is not Normal; break skips its remaining nodes.
                            if (node.Type != NodeType.Normal)
                            {
                                e.SelSet.Remove(item.Layer, featureID);
                                break;
                            }
                        }
                    }
                }
                // The sketch list serves only for this check and is cleared and disposed before
                // smoothing starts.
                grabList.Clear();
                grabList.Dispose();

                int check_count = e.SelSet.GetCount();
                // Example: 5 features picked and 2 removed leaves 3, so the message is shown and
                // those 3 are smoothed; if all 5 are removed, the method returns before the edit
                // history is started.
                if (check_count < src_count)
                {
                    RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                    if (check_count == 0)
                        return;
                }

                m_Start = true;
                //编辑操作历史开始
                m_control.EditHistory.Start(this.ToString());
                //记录当前设备环境
                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);
                //光滑数据
                DataEditOper editOper = new DataEditOper(e.SelSet, m_control.EditHistory);
                // Smooth works on the filtered selection set and records into the open edit
                // history, using the active map's spatial reference; the history is ended even
                // when Smooth returns false.
                if (editOper.Smooth(m_Radius, m_SmoothMode, m_control.ActiveMap.SRSInfo))
                {
                    // 刷新显示
                    if (m_control.TryRefresh() <= 0)
                    {
                        // 闪烁选中集
                        List<SelectSetItem> new_itemList = e.SelSet.Get();
                        // When TryRefresh returns 0 or less, each remaining selected feature is
                        // XOR-drawn straight onto the display instead.
                        foreach (SelectSetItem item in new_itemList)
                        {
                            List<long> id_list = item.IDList;
                            foreach (long id in id_list)
                            {
                                EditXORDraw.DrawElem(m_control.Display, item.Layer, id);
                            }
                        }
                        m_SelectTool.PostRefresh();
                    }
                }
                //编辑操作历史结束
                m_control.EditHistory.End();

                // Raised after every completed smoothing attempt, including one where Smooth
                // returned false.
                if (DataChanged != null)
                    DataChanged(this, EventArgs.Empty);

                // 清空选择集
                e.SelSet.Clear();
            }
        }
    }
}
