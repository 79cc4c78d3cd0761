/*
 * Lets the user pick one editable polyline on the map and lengthen or shorten it from one end,
 * then writes the change back to its layer. A left click with nothing in edit goes through the
 * select tool; SelectTool_Selected loads the picked object into a sketch list, keeps its node
 * index and picks the end nearer the click. Later clicks and hotkeys add or remove dots at that
 * end on the sketch node while XOR segments are drawn over the map. Save pushes the sketch back
 * inside an edit-history bracket and resets the state; deactivation, cancel or the context menu
 * trigger it. m_Oid being -1 marks that no line is in edit, and every handler branches on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl.IATool;
using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;

using RalteTec.GeoDataBase;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 线段延长缩短
    /// </summary>
    public class LengthenShortenLine : RalteTec.GISControl.GISBasTool
    {
        private MapControl m_control = null;
        private SelectTool m_SelectTool;   //Select工具
        private MapLayer m_MapLayer = null;  //当前层
        /// <summary>
        /// Indices into the sketch list of the nodes loaded for the picked object; only the first
        /// entry is ever edited, and an empty list means nothing is loaded.
        /// </summary>
        private List<int> m_CurSketchNodeIndex = new List<int>();  //当前草图对应MapLayer上节点的索引

        private LineOperTipMessage operLineTipMessage;  //操作状态信息提示
        private GisSketchList m_GisSketchList = null;  //编辑管理器
        /// <summary>
        /// Lets a right click show the tip only once; a left click that adds a point, or a new
        /// selection, turns it back on.
        /// </summary>
        private bool isSelected = false;//是否选中
        private SnapTool m_SnapTool;  //捕捉工具
        private Point m_SelectPoint;  //选择时的屏幕点
        /// <summary>
        /// Free end of the rubber-band segment drawn during mouse moves, in logical coordinates;
        /// null when no such segment is on screen.
        /// </summary>
        private Dot m_EndDot = null;  //当前绘制的延长线终点
        private Point m_MouseLocation;  //当前鼠标位置
        /// <summary>
        /// Last snapped map point from a mouse move, kept so the AddPnt hotkey can add it later.
        /// </summary>
        private Dot m_MapDot = null;  //捕捉后的地图坐标

        /// <summary>
        /// 数据改变事件
        /// </summary>
        public event DataChangedHandler DataChanged;

        //状态变量
        private long m_Oid = -1;   //当前选中对象ID
        /// <summary>
        /// True means new dots are appended after the last dot of the line; false means they are
        /// inserted before the first dot at index 0.
        /// </summary>
        private bool m_BeginToEnd = true;  //开始端与结束端标志

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">MapControl</param>
        /// <param name="trans">ITransformation</param>
        public LengthenShortenLine(MapControl control, Transformation trans)
        {
            m_control = control;
            // Selection is limited to polylines, so SelectTool_Selected only has to reject
            // analysis geometry and non-line nodes.
            SelectOption selOption = new SelectOption();
            selOption.DataType = SelectDataType.Polyline;
            selOption.LayerCtrl = SelectLayerControl.EditableNoCADOnce;
            selOption.SelMode = SelectMode.Top;
            selOption.UnMode = UnionMode.AllVisible;

            //构建选择工具
            m_SelectTool = new SelectTool(control, SelectType.Geom, selOption,
                SpaQueryMode.Intersect, null);
            // Selection results and the tool's lifecycle events are routed to the private handlers
            // below.
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);
            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PreRefresh += new ToolEventHandler(tool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);

            //构建线段延长缩短信息提示
            operLineTipMessage = new LineOperTipMessage(13, control);
            // Shows the tip before anything is picked; the same call is repeated after each
            // selection and each added point.
            operLineTipMessage.Process();
            //构建线段延长缩短否是选中的提示
            isSelected = true;
            m_SnapTool = new SnapTool(m_control, null);
        }

        /// <summary>
        /// 工具激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tool_Active(object sender, GISEventArgs e)
        {
            m_control.EndFlash();
            m_control.Cursor = Cursors.Cross;

            m_SnapTool.ResetState();
            // The select tool is started here, so the first left click can pick a line.
            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        /// <summary>
        /// 工具变为非激活状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tool_Unactive(object sender, GISEventArgs e)
        {
            // A line still in edit is written back before the tool goes inactive, so leaving the
            // tool does not lose the added or removed points.
            if (m_Oid != -1)
            {
                //保存
                Save();
            }
            m_SelectTool.Pause();
        }

        /// <summary>
        /// 工具取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tool_Cancel(object sender, GISEventArgs e)
        {
            if (m_Oid != -1)
            {
                //保存
                Save();
            }
            // Saves any pending edit first, then cancels the select tool and gives back the
            // default cursor.
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 刷新之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tool_PreRefresh(object sender, GISEventArgs e)
        {
            // XOR drawing removes itself when drawn twice, so the sketch is drawn once before the
            // refresh to take it off the screen.
            if (GetGisSketchList().Count != 0)
            {
                //draw
                DrawLine();
            }
        }

        /// <summary>
        /// 刷新之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tool_PostRefresh(object sender, GISEventArgs e)
        {
            // Drawn again after the refresh so the sketch shows over the freshly painted map; then
            // the snap and select tools repaint their own marks.
            if (GetGisSketchList().Count != 0)
            {
                //draw
                DrawLine();
            }
            m_SnapTool.PostRefresh();
            m_SelectTool.PostRefresh();
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;
            if (e.Button == MouseButtons.Left)
            {
                // 先选择对象，然后根据对象将看做草图进行编辑
                if (m_Oid == -1)
                {
                    // Stored so SelectTool_Selected can measure which end of the picked line lies
                    // nearer the click.
                    m_SelectPoint = e.Location;
                    //重绘一次屏幕
                    m_SelectTool.PostRefresh();
                    m_SnapTool.PostRefresh();
                    //选择
                    m_SelectTool.OnMouseDown(sender, e);
                    // The down and the up are both passed on at once, so the select tool sees one
                    // full click; its Selected event may fire during this call.
                    m_SelectTool.OnMouseUp(sender, e);
                }
                else
                {
                    // Makes the layer's spatial reference the source for conversions; it has to be
                    // restored with ResumeSourceSRef below, or later conversions would keep using
                    // this layer.
                    TransParam curTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

                    //获取坐标捕捉经过处理的地图坐标
                    Dot pMapDot = m_SnapTool.OnMouseDown(sender, e);
                    double lpx = 0;
                    double lpy = 0;
                    // The snapped map point is turned into logical coordinates; if the conversion
                    // fails, (0,0) is used.
                    Dot lpDot = CoordinateTran.Mp2Lp(m_control.Transformation, (MapLayer)null, pMapDot.Clone() as Dot);
                    if (lpDot == null)
                    {
                        lpDot = new Dot(0, 0); ;
                    }
                    lpx = lpDot.X;
                    lpy = lpDot.Y;

                    // Only the first loaded node is edited, whatever else the sketch list holds.
                    SketchNode pSketchNode = GetGisSketchList()[m_CurSketchNodeIndex[0]];
                    if (pSketchNode != null)
                    {

                        //将当前点捕捉后的点，添加到对应层选中对象的最开始或最后面.
                        if (m_BeginToEnd)
                        {
                            // Extending at the end: the point becomes the new last dot.
                            pSketchNode.AppendDot(new Dot3D(lpx, lpy, 0));
                        }
                        else
                        {
                            // Extending at the start: the point becomes the new first dot.
                            pSketchNode.InsertDot(0, new Dot3D(lpx, lpy, 0));
                        }
                    }

                    // The rubber band now ends at a real dot, so the next mouse move starts a new
                    // one instead of erasing the old.
                    m_EndDot = null;
                    OperTransformation.ResumeSourceSRef(curTransParam);

                    //恢复鼠标右键点击时的标志
                    if (operLineTipMessage != null)
                    {
                        operLineTipMessage.Process();
                    }

                    // Allows the right-click tip to show again.
                    isSelected = true;

                }
            }
            else if (e.Button == MouseButtons.Right)//点击鼠标右键提示信息
            {
                // Shown only once between left clicks, because the flag is cleared right away.
                if (isSelected && operLineTipMessage != null)
                {
                    operLineTipMessage.Process(e.Button);
                    isSelected = false;
                }
            }
            return 0;
        }
        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_MouseLocation = e.Location;
            // The rubber band follows the mouse only while a line is loaded; the snapped point is
            // taken through the snap tool's OnMouseDown and kept in m_MapDot.
            if (m_Oid != -1)
            {
                TransParam curTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

                //获取坐标捕捉经过处理的地图坐标
                m_MapDot = m_SnapTool.OnMouseDown(sender, e);
                double lpx = 0;
                double lpy = 0;
                Dot lpDot = CoordinateTran.Mp2Lp(m_control.Transformation, (MapLayer)null, m_MapDot.Clone() as Dot);
                if (lpDot == null)
                {
                    lpDot = new Dot(0, 0); ;
                }
                lpx = lpDot.X;
                lpy = lpDot.Y;

                // 绘制线型
                List<Dots> pDotBuffers = GetDots();
                // Anchor of the rubber band: the last dot of the last buffer when extending the
                // end, or the first dot of the first buffer otherwise.
                Dot temp = m_BeginToEnd ? (pDotBuffers[pDotBuffers.Count - 1].GetItem(pDotBuffers[pDotBuffers.Count - 1].Count - 1)) : (pDotBuffers[0].GetItem(0));

                Dot pDot = new Dot(lpx, lpy);

                //遍历线段，修改当前点的坐标值,绘制XOR线
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                exord.SetUnitMode(UnitMode.LP);
                exord.SetPen(0, 5);
                // Drawing the previous segment again removes it before the new segment to the
                // current point is drawn.
                if (m_EndDot != null)
                {
                    exord.DrawLine(temp, m_EndDot, false);
                }
                exord.DrawLine(temp, pDot, false);
                m_EndDot = pDot;

                //绘制完成
                exord.EndNoBlt();

                OperTransformation.ResumeSourceSRef(curTransParam);
                // The snap tool handles the move only after the source reference has been
                // restored.
                m_SnapTool.OnMouseMove(sender, e);
            }
            return 0;
        }
        /// <summary>
        /// 鼠标双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 鼠标滚轮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //若输入的是退点键,获取终点坐标，坐标值在初值的基础上减去偏差值
            HotKeyHelp hotKeyHelp = new HotKeyHelp(m_control.HotKeyManage);
            // Removes the end dot at the active end, but only while that end's buffer holds more
            // than two dots, so the line keeps at least two points.
            if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.RecedePnt, e) && m_Oid != -1)
            {
                List<Dots> pDotBuffers = GetDots();
                if (pDotBuffers != null)
                {
                    // Size of the buffer at the active end: the last buffer when extending the
                    // end, the first buffer otherwise.
                    int num = pDotBuffers[m_BeginToEnd ? (pDotBuffers.Count - 1) : 0].Count;
                    if (num > 2)
                    {
                        int itemCount = 0;
                        // Counts dots in every buffer before the last. Example: buffers of 4 and 5
                        // dots give itemCount 4 and num 5, so the last dot overall has index 8.
                        for (int i = 0; i < pDotBuffers.Count - 1; i++)
                        {
                            itemCount += pDotBuffers[i].Count;
                        }
                        // The sketch is XOR-drawn off before the deletion and drawn again after
                        // it, so the screen matches the shorter line.
                        DrawLine();
                        SketchNode pSketchNode = GetGisSketchList()[m_CurSketchNodeIndex[0]];
                        if (pSketchNode != null)
                        {
                            // The same index is passed as both bounds, so exactly one dot is
                            // removed: the last index overall, or 0 at the start.
                            pSketchNode.DeleteDot(m_BeginToEnd ? (itemCount + num - 1) : 0, m_BeginToEnd ? (itemCount + num - 1) : 0);
                        }
                        DrawLine();
                        return 1;
                    }
                }
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AccurateInput, e) && m_Oid != -1)
            {
                // The mouse position is turned into map coordinates to prefill a dialog, and the
                // typed X and Y replace them before the point is added.
                Dot pMapDot = CoordinateTran.Wp2Mp(m_control.Transformation, m_MapLayer, m_MouseLocation);
                if (pMapDot != null)
                {
                    InputLocationForm pForm = new InputLocationForm(pMapDot.X, pMapDot.Y);
                    if (pForm.ShowDialog() == DialogResult.OK)
                    {
                        pMapDot.X = pForm.X;
                        pMapDot.Y = pForm.Y;

                        //将输入的点添加到对应层选中对象的最开始或最后面.
                        Dot lpDot = CoordinateTran.Mp2Lp(m_control.Transformation, m_MapLayer, pMapDot);
                        if (lpDot != null)
                        {
                            AppendDot(lpDot);
                        }
                    }
                    // The dialog is disposed whether it was accepted or not.
                    pForm.Dispose();
                }

            }
            else if (Keys.Z == e.KeyData && m_Oid != -1)
            {
                List<Dots> pDotBuffers = GetDots();
                // Takes the dot at the opposite end and adds it at the active end; when extending
                // the end, the first dot is appended after the last.
                Dot lpDot = !m_BeginToEnd ? (pDotBuffers[pDotBuffers.Count - 1].GetItem(pDotBuffers[pDotBuffers.Count - 1].Count - 1)) : (pDotBuffers[0].GetItem(0));
                AppendDot(lpDot);
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AddPnt, e) && m_Oid != -1)
            {
                //添加偏移值后的最终屏幕坐标
                if (m_MapDot != null)
                {
                    // Adds the last snapped position from OnMouseMove; nothing happens if the
                    // mouse has not moved since the line was picked.
                    Dot lpDot = CoordinateTran.Mp2Lp(m_control.Transformation, m_MapLayer, m_MapDot);
                    if (lpDot != null)
                    {
                        AppendDot(lpDot);
                    }
                }
            }
            else if (e.KeyData == Keys.F11)
            {
                //切换开始结束
                DrawLine();
                // The rubber-band anchor depends on this flag, so the sketch is erased with the
                // old end and redrawn with the new end.
                m_BeginToEnd = !m_BeginToEnd;
                DrawLine();
            }
            return 0;
        }
        /// <summary>
        /// 键盘弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 右键事件
        /// </summary>
        /// <param name="X">X坐标</param>
        /// <param name="Y">Y坐标</param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Right click ends the edit by saving; returning 1 tells the caller the click was
            // handled.
            if (m_Oid != -1)
            {
                //保存
                Save();
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// 子类型
        /// </summary>
        public override int SubType
        {
            // Reports ToolType.Null as the tool's subtype.
            get { return ((int)ToolType.Null); }
        }

        /// <summary>
        /// Select工具选中后触发
        /// </summary>
        /// <param name="sender">SelectTool对象</param>
        /// <param name="e">事件</param>
        void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // Ignores a selection while a line is already loaded; the count is cleared only in
            // Save or on the rejection paths below.
            if (e.IsSuccess && m_CurSketchNodeIndex.Count == 0 && e.SelSet != null)
            {
                List<SelectSetItem> pSel = e.SelSet.Get();
                if (pSel.Count > 0)
                {
                    SelectSetItem curItem = pSel[0];
                    if (curItem.IDList.Count > 0)
                    {
                        // Analysis geometry is refused with a message, before any state is set.
                        if (CommMethods.IsAnalysisGeom(curItem.Layer, curItem.IDList[0]))
                        {
                            XMessageBox.Information(Resources.String_NonsupportAnalysisSymbolItem);
                            return;
                        }

                        //当前层
                        m_MapLayer = curItem.Layer;

                        //获取OID
                        m_Oid = curItem.IDList[0];

                        //获取初始点
                        GisSketchList pGisSketchList = GetGisSketchList();
                        // Clears any earlier sketch so the list holds only the newly picked
                        // object.
                        pGisSketchList.Clear();

                        //加载草图列表对象到GisSketch并从GisSketch中返回SketchNode节点
                        m_CurSketchNodeIndex.Clear();
                        List<SketchNode> modifySketchNode = new List<SketchNode>();
                        // LoadFrom fills modifySketchNode with the nodes it created, and their
                        // indices are kept for later lookups.
                        pGisSketchList.LoadFrom(curItem.Layer, m_Oid, ref modifySketchNode);
                        foreach (SketchNode s in modifySketchNode)
                        {
                            m_CurSketchNodeIndex.Add(pGisSketchList.GetNodeIndex(s));
                        }

                        // Nothing could be loaded, so the tool goes back to the no-selection
                        // state.
                        if (m_CurSketchNodeIndex.Count == 0)
                        {
                            m_MapLayer = null;
                            m_Oid = -1;
                            return;
                        }

                        //判断对象是否为线
                        List<RalteTec.GeoObjects.Geometry.Dots> retDotBuffers = null;
                        RalteTec.GeoMap.NodeType retNodeType;
                        modifySketchNode[0].GetDots(out retDotBuffers, out retNodeType);
                        // Only line nodes can be extended; anything else is unloaded and the same
                        // message is shown.
                        if (retNodeType != NodeType.TYPE_LINE)
                        {
                            pGisSketchList.Clear();
                            m_CurSketchNodeIndex.Clear();
                            m_MapLayer = null;
                            m_Oid = -1;
                            XMessageBox.Information(Resources.String_NonsupportAnalysisSymbolItem);
                            return;
                        }

                        //恢复选中点
                        Point ss = m_SelectPoint;
                        double ls_x = 0;
                        double ls_y = 0;

                        //屏幕坐标转变为逻辑
                        TransParam curTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                        // The click point saved in OnMouseDown is turned into logical coordinates
                        // under the layer's reference, the same space as the sketch dots.
                        Dot lsDot = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, ss.X, ss.Y);
                        if (lsDot == null)
                        {
                            lsDot = new Dot(0, 0); ;
                        }
                        ls_x = lsDot.X;
                        ls_y = lsDot.Y;
                        OperTransformation.ResumeSourceSRef(curTransParam);

                        List<Dots> retDotBuffersEnd = GetDots();
                        Dot firstDot = retDotBuffersEnd[0].GetItem(0);
                        Dot endDot = retDotBuffersEnd[retDotBuffersEnd.Count - 1].GetItem(retDotBuffersEnd[retDotBuffersEnd.Count - 1].Count - 1);

                        if (firstDot != null && endDot != null)
                        {
                            double firstD = GisMath.DistanceOf2Pnt(ls_x, ls_y, firstDot.X, firstDot.Y);
                            double lastD = GisMath.DistanceOf2Pnt(ls_x, ls_y, endDot.X, endDot.Y);
                            // The nearer end becomes the active end. Example: distance 3 to the
                            // first dot and 10 to the last gives false, so points are inserted
                            // before the first dot.
                            m_BeginToEnd = firstD > lastD;
                        }

                        DrawLine();
                        //恢复选择工具的显示
                        if (operLineTipMessage != null)
                        {
                            operLineTipMessage.Process();
                        }
                        isSelected = true; // 设置是否为选择对象
                        // The selection set is emptied after loading, so the picked object is held
                        // only as the sketch from here on.
                        e.SelSet.Clear();
                    }
                }
            }
        }
        /// <summary>
        /// 获取当前编辑状态草图列表
        /// </summary>
        /// <returns></returns>
        private GisSketchList GetGisSketchList()
        {
            //与历史记录交互
            if (m_GisSketchList == null)
            {
                // Created on first use and attached to the control's edit history, so UpdateTo in
                // Save writes through that history.
                m_GisSketchList = new GisSketchList();
                m_GisSketchList.AttachHistory(m_control.EditHistory);
            }
            return m_GisSketchList;
        }
        /// <summary>
        /// 获取草图集合
        /// </summary>
        /// <returns></returns>
        private List<Dots> GetDots()
        {
            GisSketchList pSketchList = GetGisSketchList();
            List<Dots> retDotBuffers = new List<Dots>();
            NodeType retNodeType = NodeType.TYPE_UNKNOWN;
            // Returns an empty list when nothing is loaded; callers that index [0] rely on a line
            // being in edit.
            if (m_CurSketchNodeIndex.Count == 0)
            {
                return retDotBuffers;
            }

            SketchNode pSketchNode = pSketchList[m_CurSketchNodeIndex[0]];
            if (pSketchNode != null)
            {
                pSketchNode.GetDots(out retDotBuffers, out retNodeType);
                // The node is disposed after its dots are read; the dots list is what gets
                // returned.
                pSketchNode.Dispose();
            }
            return retDotBuffers;
        }
        /// <summary>
        /// 绘制线型
        /// </summary>
        /// <param name="exord">XOR画笔</param>
        /// <param name="pDotBuffers">点集合</param>
        private void DrawLine(EditXORDraw exord, List<Dots> pDotBuffers)
        {
            // Draws each buffer as its own polyline in logical units with the same pen as the
            // rubber band.
            for (int index = 0; index < pDotBuffers.Count; ++index)
            {

                Dots TempDots = pDotBuffers[index];
                exord.SetUnitMode(UnitMode.LP);
                exord.SetPen(0, 5);
                exord.DrawPolyPolyLine(TempDots, false);
            }
        }
        /// <summary>
        /// 绘制线段方法1
        /// </summary>
        /// <remarks>通过擦除原线段，暂存保存结果</remarks>
        private void DrawLine()
        {
            TransParam curTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

            // The stored element is drawn in Erase mode before the sketch is XOR-drawn over it; a
            // second call to this method undoes both.
            EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.Erase, true);
            EditXORDraw exord = new EditXORDraw(m_control.Display);
            exord.Begin(IntPtr.Zero);
            DrawLine(exord, GetDots());
            // When a rubber band is showing, it is drawn too, so this method toggles it together
            // with the sketch.
            if (m_EndDot != null)
            {
                List<Dots> pDotBuffers = GetDots();
                Dot temp = m_BeginToEnd ? (pDotBuffers[pDotBuffers.Count - 1].GetItem(pDotBuffers[pDotBuffers.Count - 1].Count - 1)) : (pDotBuffers[0].GetItem(0));
                exord.DrawLine(temp, m_EndDot, false);
            }
            exord.EndNoBlt();

            //恢复
            OperTransformation.ResumeSourceSRef(curTransParam);
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            // Does nothing when no line is in edit; otherwise commits, notifies listeners and
            // resets to the selection state.
            if (m_Oid != -1)
            {
                //擦除之前的线
                DrawLine();

                //开始编辑
                m_control.EditHistory.Start(this.ToString());
                // AppendDevEnv and UpdateTo run between EditHistory.Start and End, so the sketch
                // is written to the layer inside one edit bracket.
                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);

                //数据起作用
                GetGisSketchList().UpdateTo();

                //结束编辑
                m_control.EditHistory.End();

                //事件激活
                if (DataChanged != null)
                {
                    // Raised after the write, so listeners see the updated data.
                    DataChanged(this, EventArgs.Empty);
                }

                //绘制线
                m_CurSketchNodeIndex.Clear();
                GetGisSketchList().Clear();
                // If TryRefresh returns zero or less, the element is drawn normally by hand in
                // place of a full repaint.
                if (m_control.TryRefresh() <= 0)
                {
                    TransParam curTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                    EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.Normal, true);
                    OperTransformation.ResumeSourceSRef(curTransParam);
                }

                //刷新工具
                m_SnapTool.PostRefresh();
                m_SelectTool.PostRefresh();

                //重置状态变量
                m_Oid = -1;  //当前选中对象ID
                // These resets come last because the fallback drawing above still needs m_Oid and
                // m_MapLayer.
                m_MapLayer = null;
                m_EndDot = null;
            }
        }

        /// <summary>
        /// 添加点 
        /// </summary>
        /// <param name="lp">逻辑坐标点</param>
        private void AppendDot(Dot lp)
        {
            //添加点
            List<Dots> pDotBuffers = GetDots();
            // The current end is read before the new dot is added, so it is the old end and the
            // segment drawn below starts there.
            Dot temp = m_BeginToEnd ? (pDotBuffers[pDotBuffers.Count - 1].GetItem(pDotBuffers[pDotBuffers.Count - 1].Count - 1)) : (pDotBuffers[0].GetItem(0));
            if (m_EndDot != null)
            {
                // Erases the rubber band before the point is added.
                TransParam curTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                exord.SetUnitMode(UnitMode.LP);
                exord.SetPen(0, 5);
                exord.DrawLine(temp, m_EndDot, false);
                exord.EndNoBlt();

                OperTransformation.ResumeSourceSRef(curTransParam);
                m_EndDot = null;
            }

            SketchNode pSketchNode = GetGisSketchList()[m_CurSketchNodeIndex[0]];
            if (pSketchNode != null)
            {
                //将当前点捕捉后的点，添加到对应层选中对象的最开始或最后面.
                if (m_BeginToEnd)
                {
                    pSketchNode.AppendDot(new Dot3D(lp.X, lp.Y, 0));
                }
                else
                {
                    pSketchNode.InsertDot(0, new Dot3D(lp.X, lp.Y, 0));
                }
            }

            //绘制线
            TransParam curTransParam2 = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

            // Only the new segment from the old end to the added dot is XOR-drawn, not the whole
            // sketch.
            EditXORDraw exord2 = new EditXORDraw(m_control.Display);
            exord2.Begin(IntPtr.Zero);
            exord2.SetUnitMode(UnitMode.LP);
            exord2.SetPen(0, 5);
            exord2.DrawLine(temp, lp, false);
            exord2.EndNoBlt();

            OperTransformation.ResumeSourceSRef(curTransParam2);
        }
    }
}
