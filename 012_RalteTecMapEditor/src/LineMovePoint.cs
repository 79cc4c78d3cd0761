/*
 * A map-editing tool that lets the user pick one editable polyline, load it into a sketch list and
 * move its vertices. Vertices can be dragged with the mouse, stepped through one by one with the R
 * key, or typed in through the accurate-input dialog. The tool keeps a small amount of shared
 * state: the sketch node indices (non-empty while a feature is under edit), the part and vertex
 * under edit, and the R-mode flag. All on-screen feedback goes through EditXORDraw, and the code
 * relies on the second drawing of the same shape erasing the first, so draw calls come in matched
 * pairs. Save writes the sketch back to the layer inside an edit-history step and raises
 * DataChanged. Exit drops the sketch without writing it back.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Geometry;
using System.Collections.Generic;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GeoDataBase;
using System.Windows.Forms;
using RalteTec.GeoObjects.SpatialRef;


namespace RalteTec.MapEditor
{
    /// <summary>
    /// 编辑图形中一点移动的操作
    /// </summary>   
    public class LineMovePoint : GISBasTool
    {
        private MapControl m_control = null;                    // m_control for operation
        private SelectTool m_SelectTool = null;                 // m_SelectTool for select elements
        private RalteTec.GISControl.SnapTool m_SnapTool;          // m_SnapTool for the snap operation

        /// <summary>
        /// Index of the grabbed vertex within its part; -1 when no vertex is grabbed. OnMouseMove
        /// drags only while both this and m_CurNodeIndex are non-negative.
        /// </summary>
        private int m_CurPntIndex = -1;                         // current index of the selected dot
        /// <summary>
        /// Used as an index into the part list returned by GetDots, not into the sketch list. It is
        /// set by the ref argument of ConfirmPntOnLine and keeps its old value when the hit test
        /// misses.
        /// </summary>
        private int m_CurNodeIndex = -1;                        // the current gissketchnode index

        /// <summary>
        /// Set in OnMouseDown and cleared in OnMouseUp. Together with m_IsR it decides whether a
        /// mouse move drags the grabbed vertex.
        /// </summary>
        private bool m_MouseIsDown = false;                     // whether the left button is down
        /// <summary>
        /// While true, the grabbed vertex follows the mouse with no button held, and a left click
        /// jumps to the next vertex.
        /// </summary>
        private bool m_IsR = false;                             // 判断快捷键R是否按下
        
        /// <summary>
        /// 编辑操作图层
        /// </summary>
        private RalteTec.GeoMap.MapLayer m_MapLayer = null;
        private Dot m_InDot = new Dot(); // the in dot

        /// <summary>
        /// Together with m_MapLayer, identifies the feature being edited; -1 when nothing is
        /// loaded.
        /// </summary>
        private long m_Oid = -1;                                    // geometry's oid in the corresponding layer
        /// <summary>
        /// Indices in the sketch list of the nodes loaded for the edited feature. A non-empty list
        /// is what every handler tests for "a feature is under edit". Only element 0 is read for
        /// its dots.
        /// </summary>
        private List<int> m_SketchNodeIndex = new List<int>();//记录编辑要素
        /// <summary>
        /// Set when a left press lands on a vertex, so that OnMouseUp refreshes the tip message
        /// only after a real vertex grab.
        /// </summary>
        private bool moveOrNot = false;//当前是否移动节点
        /// <summary>
        /// Remembered on every move because the accurate-input hotkey arrives as a key event and
        /// has no mouse position of its own.
        /// </summary>
        private Point m_CurMouseLocation;                           // 当前鼠标位置

        #region 操作提示
        /// <summary>
        /// 线操作提示消息
        /// </summary>
        private RalteTec.MapEditor.Plugin.LineOperTipMessage operLineTipMessage = null;

        #endregion

        #region 数据改变事件处理
        /// <summary>
        /// 数据改变事件处理
        /// </summary>
        public event DataChangedHandler DataChanged;
        #endregion

        /// <summary>
        /// Created lazily by GetGisSketchList; use that method instead of reading this field
        /// directly.
        /// </summary>
        private GisSketchList m_GisSketchList;

        #region 锁定光标实验
        /// <summary>
        /// Win32 ClientToScreen converts a point in the window's client area to screen coordinates
        /// in place; GoToThePoint needs this to position the system cursor.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern Int32 ClientToScreen(IntPtr hwnd, ref PointApi lpPoint);
        #endregion

        #region 构造函数
        /// <summary>
        /// 编辑图形中一点移动的操作
        /// </summary>
        /// <param name="control">MapControl控件</param>
        /// <param name="trans">Transformation</param>
        public LineMovePoint(MapControl control, RalteTec.GeoMap.Transformation trans)
        {
            // The constructor sets up point selection of ordinary features on editable layers
            // only, replacing the previous selection. It hooks the tool's life-cycle events, then
            // creates the tip message and the snap helper.
            m_control = control;

            //初始化SelectTool
            SelectOption opt = new SelectOption();
            opt.DataType = SelectDataType.enumSelectDataTypeOrd;
            opt.LayerCtrl = SelectLayerControl.enumSelectLayerControlEditableOnly;
            opt.SelMode = SelectMode.enumSelectModeNew;
            opt.UnMode = UnionMode.enumUnionModeOr;
            // Selection finishes in SelectTool_Selected, which turns the picked feature into
            // sketch nodes and switches the mouse handlers from selecting to vertex editing.
            m_SelectTool = new SelectTool(control, SelectType.enumSelectTypePoint, opt, SpaQueryMode.enumSpaQueryModeWhollyContain, null);
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            //注册相关事件
            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PreRefresh += new ToolEventHandler(tool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);
            // The tip message is processed once here, so its first prompt is shown as soon as the
            // tool is built.
            operLineTipMessage = new RalteTec.MapEditor.Plugin.LineOperTipMessage(12, control);
            operLineTipMessage.Process();
            m_SnapTool = new RalteTec.GISControl.SnapTool(m_control,null);
            
        }
        #endregion

        #region 操作
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Save(object sender, EventArgs e)
        {
            // When a feature is under edit, the sketch overlay is erased first by drawing it a
            // second time. The sketch is then written to the layer and its nodes are removed,
            // inside one edit-history step. With no feature loaded, only the state reset and
            // redraw below run.
            if (m_SketchNodeIndex.Count > 0)
            {
                // Every block that converts coordinates or draws is bracketed by SetSourceSRef
                // with the edited layer and ResumeSourceSRef with the returned value, so the
                // control's transformation is restored afterwards.
                TransParam param = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                DrawLineAndDot(exord, GetDots());
                exord.EndNoBlt();

                OperTransformation.ResumeSourceSRef(param);
                // History recording starts before UpdateTo and the node deletions, so that both
                // fall into one undoable step; the sketch list is attached to this same history in
                // GetGisSketchList.
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);
                GetGisSketchList().UpdateTo();

                // All sketch nodes loaded for the feature are deleted, not only the first one,
                // whose dots are the ones edited.
                foreach (int ix in m_SketchNodeIndex)
                {
                    GetGisSketchList().DeleteNode(ix);
                }
                m_control.EditHistory.End();
                if (DataChanged != null)
                {
                    DataChanged(this, new EventArgs());
                }
                //重置编辑绘制
                m_SketchNodeIndex.Clear();
            }

            //强制中断快捷键R操作
            m_IsR = false;

            // Clearing both indices stops OnMouseMove from dragging, and re-allows the R key,
            // which requires both to be -1.
            m_CurPntIndex = -1;
            m_CurNodeIndex = -1;
            // When TryRefresh returns zero or less, the feature is redrawn directly in
            // NormalUnDraw mode instead of through the refresh handlers.
            if (m_control.TryRefresh() <= 0)
            {
                TransParam param1 = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.NormalUnDraw);
                OperTransformation.ResumeSourceSRef(param1);
            }
            // Unlike Exit, the snap and select helpers are post-refreshed here whether or not the
            // fallback redraw ran.
            m_SnapTool.PostRefresh();
            m_SelectTool.PostRefresh();

            if (operLineTipMessage != null)
                operLineTipMessage.Process(MouseButtons.Right);

            m_control.Cursor = MyCursors.TopoEdit;
		}
		
		/// <summary>
        /// 退出编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Exit(object sender, EventArgs e)
        {
            // Same erase and teardown as Save, but without UpdateTo, edit history or DataChanged.
            // Vertex moves made on the sketch nodes are therefore dropped with them.
            if (m_SketchNodeIndex.Count > 0)
            {
                TransParam param = OperTransformation.SetSourceSRef(
                    m_control.Transformation, m_MapLayer);
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                DrawLineAndDot(exord, GetDots());
                exord.EndNoBlt();

                OperTransformation.ResumeSourceSRef(param);
              
            
                foreach (int ix in m_SketchNodeIndex)
                {
                    GetGisSketchList().DeleteNode(ix);
                }
                //重置编辑绘制
                m_SketchNodeIndex.Clear();
                
            }

            //强制中断快捷键R操作
            m_IsR = false;

            m_CurPntIndex = -1;
            m_CurNodeIndex = -1;
            // Here the snap and select helpers are post-refreshed only inside the fallback branch.
            if (m_control.TryRefresh() <= 0)
            {
                TransParam param1 = OperTransformation.SetSourceSRef(
                    m_control.Transformation, m_MapLayer);
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid,
                    EditDrawMode.NormalUnDraw);
                OperTransformation.ResumeSourceSRef(param1);
                m_SnapTool.PostRefresh();
                m_SelectTool.PostRefresh();
            }
            if (operLineTipMessage != null)
                operLineTipMessage.Process(MouseButtons.Right);

            m_control.Cursor = MyCursors.TopoEdit;
        }

        /// <summary>
        /// 当操作激活时，进入编辑状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_Active(object sender, GISEventArgs e)
        {
            // Activation resumes feature selection; editing starts only once SelectTool_Selected
            // loads a polyline.
            m_control.EndFlash();
            m_control.Cursor = MyCursors.TopoEdit;
            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        /// <summary>
        /// 当操作非激活时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            // Deactivating commits any pending vertex moves through Save before selection is
            // paused.
            ToolStripMenuItem_Save(null, EventArgs.Empty);
            m_SelectTool.Pause();
        }

        /// <summary>
        /// 取消操作；释放资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            // Cancel also goes through Save, so pending edits are written back, not discarded;
            // Exit is the discarding path.
            ToolStripMenuItem_Save(null, EventArgs.Empty);
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 做mapcontrol刷新之前的动作
        /// </summary>
        /// <param name="sender">当前状态</param>
        /// <param name="e">GIS事件参数</param>
        private void tool_PreRefresh(object sender, GISEventArgs e)
        {
            // Nothing is drawn before a refresh when no feature is loaded.
            if (m_SketchNodeIndex.Count == 0)
            {
                return;
            }
            TransParam param = OperTransformation.SetSourceSRef(
                   m_control.Transformation, m_MapLayer);
            // The feature's select drawing and the sketch overlay are drawn once here and once
            // again in tool_PostRefresh. This pairing keeps the XOR overlay balanced across a map
            // refresh.
            EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid,
                EditDrawMode.SelectUnDraw);
            EditXORDraw exord = new EditXORDraw(m_control.Display);
            exord.Begin(IntPtr.Zero);
            DrawLineAndDot(exord, GetDots());
            exord.EndNoBlt();

            OperTransformation.ResumeSourceSRef(param);

        }

        /// <summary>
        /// 做mapcontrol刷新之后的动作
        /// </summary>
        /// <param name="sender">当前状态</param>
        /// <param name="e">GIS事件参数</param>
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            // Mirror of tool_PreRefresh: the same two drawings are repeated after the refresh,
            // then the helpers redraw their own overlays.
            if (m_SketchNodeIndex.Count != 0)
            {
                TransParam param = OperTransformation.SetSourceSRef(
                       m_control.Transformation, m_MapLayer);
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid,
                    EditDrawMode.SelectUnDraw);
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                DrawLineAndDot(exord, GetDots());
                exord.EndNoBlt();
                OperTransformation.ResumeSourceSRef(param);
            }
            // The snap and select helpers are post-refreshed even when no feature is loaded.
            m_SnapTool.PostRefresh();
            m_SelectTool.PostRefresh();
        }

        /// <summary>
        /// MouseDown事件
        /// </summary>
        /// <param name="sender">当前状态</param>
        /// <param name="e">GIS事件参数</param>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // In R mode a left click moves on to the next vertex. For example, with parts of 4 and
            // 3 dots and vertex 3 of part 0 grabbed, the next vertex is vertex 0 of part 1. m_IsR
            // is cleared first because GoToThePoint calls OnMouseDown again with a synthetic
            // click, and that call must take the normal hit-test path below.
            if (m_IsR && e.Button == MouseButtons.Left)
            {
                //中断快捷键
                m_IsR = false;

                List<Dots> pBuffers = GetDots();//根据获取的gissketchnode得到线图形点串集合
                int lineIndex = 0;//移动图形线索引
                int nodeIndex = 0;//移动图形点索引
                GetNextPointIndex(pBuffers, m_CurNodeIndex, m_CurPntIndex, out lineIndex, out nodeIndex);
                GoToThePoint(pBuffers, lineIndex, nodeIndex);

                // Re-entering R mode keeps the newly grabbed vertex following the mouse without a
                // button held.
                m_IsR = true;
                return 0;
            }

            m_control.Cursor = MyCursors.TopoEdit;

            // The click position is taken through Wp2Lp and then Lp2Dp, so that it lies in the
            // same space as the vertices ConfirmPntOnLine converts with LpToDp. A failed
            // conversion falls back to (0, 0).
            m_MouseIsDown = true;
            TransParam param = OperTransformation.SetSourceSRef(
                m_control.Transformation, m_MapLayer);
            double x = 0;
            double y = 0;
            Dot ptLp = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null,
                e.Location.X, e.Location.Y);
            if (ptLp == null)
                ptLp = new Dot(0, 0);
            Dot ptDp = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null,
                ptLp);
            if (ptDp == null)
                ptDp = new Dot(0, 0);

            x = ptDp.X;
            y = ptDp.Y;
            if (e.Button == MouseButtons.Left)
            {
                // 进行图上当前点的确定
                if (m_SketchNodeIndex.Count == 0)
                {
                    // With no feature under edit, the press is passed on to the select tool; a
                    // completed selection arrives in SelectTool_Selected.
                    m_SelectTool.OnMouseDown(sender, e);
                }
                else
                {
                    // Grabs the first vertex, in part order, within the snap radius of the click.
                    // On a miss, m_CurPntIndex becomes -1 and no drag follows, even though
                    // m_CurNodeIndex may keep an earlier value.
                    m_CurPntIndex = ConfirmPntOnLine(GetDots(), x, y,
                        CommMethods.GetSnapRadius(m_control),
                        m_control.Transformation, out m_InDot, ref m_CurNodeIndex);
                    if (m_CurPntIndex < 0)
                    {
                        moveOrNot = false;
                    }
                    else
                    {

                        moveOrNot = true;
                    }
                }
            }
            OperTransformation.ResumeSourceSRef(param);
            return 0;
        }

        /// <summary>
        /// MouseUp事件
        /// </summary>
        /// <param name="sender">当前状态</param>
        /// <param name="e">GIS事件参数</param>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Outside R mode, releasing the button ends the drag. In R mode the grabbed vertex
            // stays set and keeps following the mouse.
            m_MouseIsDown = false;

            if(!m_IsR)
            {
                m_CurPntIndex = -1;
                m_CurNodeIndex = -1;
            }
            // With no feature loaded, the release completes a selection. Otherwise the snap
            // helper's state from the drag is refreshed and reset.
            if (m_SketchNodeIndex.Count == 0)
            {
                m_SelectTool.OnMouseUp(sender, e);
            }
            else
            {
                m_SnapTool.TurnRefresh();
                m_SnapTool.ResetState();
            }
            // The tip message is advanced only when this left press had actually grabbed a vertex.
            if ((e.Button == MouseButtons.Left) && moveOrNot)
            {
                if (operLineTipMessage != null)
                {
                    operLineTipMessage.Process();
                }
                moveOrNot = false;
            }

            return 0;
        }

        /// <summary>
        /// MouseMove事件
        /// </summary>
        /// <param name="sender">当前状态</param>
        /// <param name="e">GIS事件参数</param>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Three cases: forward to the select tool when nothing is loaded, show hover feedback
            // when idle, or drag the grabbed vertex when the button is down or R mode is on.
            m_CurMouseLocation = e.Location;
            if (m_SketchNodeIndex.Count == 0)
            {
                m_SelectTool.OnMouseMove(sender, e);
            }
            else if (!m_MouseIsDown && !m_IsR)
            {
                // Hover feedback: the cursor becomes the move-dot cursor when a vertex lies within
                // the snap radius. A local index is used so that the grabbed-part state is left
                // alone.
                TransParam param = OperTransformation.SetSourceSRef(
                   m_control.Transformation, m_MapLayer);

                Dot ptLp = CoordinateTran.Wp2Lp(m_control.Transformation,
                    (MapLayer)null, e.Location.X, e.Location.Y);
                if (ptLp == null)
                    ptLp = new Dot(0, 0);
                Dot ptDp = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null,
                    ptLp);
                if (ptDp == null)
                    ptDp = new Dot(0, 0);
                int curNodeIndex = -1;
                int id = ConfirmPntOnLine(GetDots(), ptDp.X, ptDp.Y, CommMethods.GetSnapRadius(m_control),
                    m_control.Transformation, out m_InDot, ref curNodeIndex);

                m_control.Cursor = id >= 0 ? MyCursors.MoveDot : MyCursors.TopoEdit;

                OperTransformation.ResumeSourceSRef(param);
            }


            if ((m_SketchNodeIndex != null) && m_SketchNodeIndex.Count > 0)
            {
                if (m_MouseIsDown || m_IsR)
                {
                    // Dragging needs a grabbed vertex. After a missed press the indices stay -1
                    // and mouse moves only snap-track nothing.
                    if (m_CurPntIndex != -1 && m_CurNodeIndex != -1)
                    {
                        m_SnapTool.OnMouseMove(sender, e);
                        TransParam param = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                        // The segments next to the vertex are drawn once at the old position to
                        // erase them. The vertex is then updated and the same segments are drawn
                        // again at the new position.
                        EditXORDraw exord = new EditXORDraw(m_control.Display);
                        exord.Begin(IntPtr.Zero);
                        DrawLineAndDotOnMouseMove(exord, GetDots()[m_CurNodeIndex], m_CurPntIndex);
                        // The snapped map point replaces the raw mouse position. It is converted
                        // with Mp2Lp and written back into p, falling back to (0, 0) when the
                        // conversion fails.
                        Dot p = m_SnapTool.OnMouseDown(sender, e);
                        
                        double x = 0;
                        double y = 0;
                        Dot ptLp =
                            CoordinateTran.Mp2Lp(m_control.Transformation, (MapLayer)null, p.Clone());
                        if (ptLp == null)
                            ptLp = new Dot(0, 0);
                        x = ptLp.X;
                        y = ptLp.Y;
                        p.X = x;
                        p.Y = y;
                        List<Dots> eBuff = GetDots();
                        // The sketch node stores the parts as one flat sequence, so the vertex's
                        // flat index is the sum of the counts of the preceding parts plus its
                        // index in its part. For example, parts of 4 and 3 dots with vertex 1 of
                        // part 1 give 4 + 1 = 5.
                        int count = 0;
                        for (int i = 0; i < m_CurNodeIndex; i++)
                        {
                            count += eBuff[i].Count;
                        }

                        SketchNode n = GetGisSketchList()[m_SketchNodeIndex[0]];
                        if (n != null)
                        {
                            n.UpdateDot(count + m_CurPntIndex, new Dot3D(p.X, p.Y, 0.0));
                        }

                        // GetDots is read again so that the redraw uses the dot just updated.
                        DrawLineAndDotOnMouseMove(exord, GetDots()[m_CurNodeIndex], m_CurPntIndex);

                        exord.EndNoBlt();
                        OperTransformation.ResumeSourceSRef(param);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// MouseDbClick事件
        /// </summary>
        /// <param name="sender">当前状态</param>
        /// <param name="e">GIS事件参数</param>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// KeyDown事件
        /// </summary>
        /// <param name="sender">当前状态</param>
        /// <param name="e">GIS事件参数</param>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Hotkeys are handled only while a feature is under edit.
            if ((m_SketchNodeIndex != null) && m_SketchNodeIndex.Count > 0)
            {
                HotKeyHelp help = new HotKeyHelp(m_control.HotKeyManage);

                #region 精确定位
                // Accurate input: the vertex under the last known mouse position becomes the
                // starting point of the MoveDots dialog. When no vertex is within the snap radius,
                // it falls back to vertex 0 of part 0.
                if (help.IsHotKey(help.InputEditGroup.AccurateInput, e))
                {
                    TransParam param = OperTransformation.SetSourceSRef(
                        m_control.Transformation, m_MapLayer);
                    double x = 0;
                    double y = 0;
                    Dot ptLp = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null,
                        m_CurMouseLocation.X, m_CurMouseLocation.Y);
                    if (ptLp == null)
                        ptLp = new Dot(0, 0);
                    Dot ptDp = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null,
                        ptLp);
                    if (ptDp == null)
                        ptDp = new Dot(0, 0);
                    x = ptDp.X;
                    y = ptDp.Y;
                    int curNodeIndex = 0;
                    int curLineDotIndex = 0;
                    curLineDotIndex = ConfirmPntOnLine(GetDots(), x, y,
                        CommMethods.GetSnapRadius(m_control),
                       m_control.Transformation, out m_InDot, ref curNodeIndex);

                    if (curLineDotIndex == -1)
                    {
                        curNodeIndex = 0;
                        curLineDotIndex = 0;
                    }

                    List<Dots> pDotBuffers = GetDots();
                    // The start index is flattened the same way as in OnMouseMove, by adding the
                    // counts of the preceding parts.
                    int dots = 0;
                    for (int i = 0; i < curNodeIndex; i++)
                    {
                        dots += pDotBuffers[i].Count;
                    }

                    //尝试合并最后需要添加的点集
                    Dots pDotFuse = new Dots();
                    // The dialog edits one flat sequence of all parts. The per-part counts are
                    // recorded so that its results can be split back into parts, for example
                    // counts 4 and 3 map flat items 0-3 and 4-6 to the two parts.
                    List<int> tempLineDotNum = new List<int>();
                    foreach (Dots pDots in pDotBuffers)
                    {
                        tempLineDotNum.Add(pDots.Count);
                        pDotFuse.Append(pDots);
                    }

                    // oldListDots and oldDot always hold whatever preview is currently drawn, so
                    // that each update and the final close can erase exactly that.
                    List<Dots> oldListDots = pDotBuffers;//用于撤销

                    MoveDots movePnt = new MoveDots(pDotFuse, false, dots + curLineDotIndex);
                    Dot oldDot = pDotFuse.GetItem(dots + curLineDotIndex);
                    // The starting vertex is highlighted with DrawDot, whose brush differs from
                    // the one DrawLineAndDot uses for ordinary vertices.
                    EditXORDraw exordd = new EditXORDraw(m_control.Display);
                    exordd.Begin(IntPtr.Zero);
                    DrawDot(exordd, oldDot);
                    exordd.EndNoBlt();
                    // On each change reported by the dialog, the previous highlight and lines are
                    // erased first. The first time, this erases the sketch overlay itself, because
                    // oldListDots starts as the current parts.
                    movePnt.DotChangedEvent += (int index, bool bChanged,
                        bool bNext, Dot newDot) =>
                    {
                        //撤销移动
                        EditXORDraw exord1 = new EditXORDraw(m_control.Display);
                        exord1.Begin(IntPtr.Zero);
                        DrawDot(exord1, oldDot);
                        DrawLineAndDot(exord1, oldListDots);
                        exord1.EndNoBlt();

                        // The highlighted dot is the neighbour of the reported index, the next one
                        // when bNext is true and the previous one otherwise.
                        int i = bNext ? (index + 1) : (index - 1);
                        Dots pDots = movePnt.Dots;
                        // Rebuilds the per-part lists from the dialog's flat dots, taking as many
                        // items for each part as it had before.
                        List<Dots> QDL = new List<Dots>();
                        int listindex = 0;
                        foreach (int directi in tempLineDotNum)
                        {
                            Dots noneed = new Dots();
                            for (int ni = 0; ni < directi; ni++)
                            {
                                noneed.Append(pDots.GetItem(ni + listindex));
                            }
                            listindex += noneed.Count;
                            QDL.Add(noneed);
                        }
                        Dot PointNow = pDots.GetItem(i);

                        //每变动一次就更新图
                        EditXORDraw exord = new EditXORDraw(m_control.Display);
                        exord.Begin(IntPtr.Zero);
                        DrawLineAndDot(exord, QDL);
                        DrawDot(exord, PointNow);
                        exord.EndNoBlt();
                        oldListDots = QDL;//用于撤销
                        oldDot = PointNow;
                    };

                    // On OK, the preview is erased and every flat dot from the dialog is written
                    // into the first sketch node by flat index. The sketch is then committed,
                    // removed and reset as in Save, all within one history step.
                    if (movePnt.ShowDialog() == DialogResult.OK)
                    {
                        EditXORDraw exord1 = new EditXORDraw(m_control.Display);
                        exord1.Begin(IntPtr.Zero);
                        DrawDot(exord1, oldDot);
                        DrawLineAndDot(exord1, oldListDots);
                        exord1.EndNoBlt();

                        m_control.EditHistory.Start(this.ToString());
                        m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);

                        Dots pDots = movePnt.Dots;
                        int count = pDots.Count;
                        ////更新编辑地物的点集
                        SketchNode node1 = GetGisSketchList()[m_SketchNodeIndex[0]];
                        if (node1 != null)
                        {
                            // Flat index i matches the layout used in OnMouseMove, so each dialog
                            // dot goes back to its own part and position.
                            for (int i = 0; i < count; i++)
                            {
                                Dot pDot = pDots.GetItem(i);
                                node1.UpdateDot(i, new Dot3D(pDot.X, pDot.Y, 0.0));
                                pDot.Dispose();
                            }
                            GetGisSketchList().UpdateTo();
                        }
                        foreach (int ix in m_SketchNodeIndex)
                        {
                            GetGisSketchList().DeleteNode(ix);
                        }
                        m_control.EditHistory.End();

                        if (DataChanged != null)
                        {
                            DataChanged(this, new EventArgs());
                        }

                        //重置编辑绘制
                        m_SketchNodeIndex.Clear();

                        //强制中断快捷键R操作
                        m_IsR = false;

                        m_CurPntIndex = -1;
                        m_CurNodeIndex = -1;
                        // This fallback redraw runs while the source reference set at the start of
                        // the hotkey block is still active; it is restored only after the dialog
                        // is disposed.
                        if (m_control.TryRefresh() <= 0)
                        {
                            EditXORDraw.DrawElem(
                                   m_control.Display, m_MapLayer, m_Oid,
                                   EditDrawMode.NormalUnDraw);
                            m_SnapTool.PostRefresh();
                            m_SelectTool.PostRefresh();
                        }
                        if (operLineTipMessage != null)
                            operLineTipMessage.Process(MouseButtons.Right);
                    }
                    else
                    {
                        // On cancel, the preview is erased, which also covers the original overlay
                        // if nothing was changed. The unchanged sketch is then drawn again so that
                        // an overlay remains visible.
                        EditXORDraw exord1 = new EditXORDraw(m_control.Display);
                        exord1.Begin(IntPtr.Zero);
                        DrawDot(exord1, oldDot);
                        DrawLineAndDot(exord1, oldListDots);
                        exord1.EndNoBlt();
                        EditXORDraw exord = new EditXORDraw(m_control.Display);
                        exord.Begin(IntPtr.Zero);
                        DrawLineAndDot(exord, GetDots());
                        exord.EndNoBlt();
                    }
                    movePnt.Dispose();

                    OperTransformation.ResumeSourceSRef(param);
                    return 0;
                }
                #endregion

                #region 取消操作
                else if (help.IsHotKey(help.InputEditGroup.Cancel, e))
                {
                    if (m_SketchNodeIndex.Count > 0)
                    {
                        // The cancel hotkey discards pending moves through Exit, unlike
                        // deactivation, which saves.
                        ToolStripMenuItem_Exit(null, EventArgs.Empty);
                    }
                    return 0;
                }
                #endregion
                #region 转到（下一顶点）
                else if (e.KeyCode == Keys.R
                    && Control.MouseButtons == System.Windows.Forms.MouseButtons.None
                    && m_CurPntIndex == -1 && m_CurNodeIndex == -1 && !m_IsR)
                {
                    // The R key is accepted only with no button held, no vertex grabbed and R mode
                    // off. It grabs vertex 0 of part 0 through a synthetic click, then turns on R
                    // mode so that the vertex follows the mouse.
                    GoToThePoint(GetDots(), 0, 0);

                    m_IsR = true;
                    return 0;
                }
                #endregion
            }

            return 0;
        }
        #region 转到（下一顶点）
        /// <summary>
        /// 转到当前点
        /// </summary>
        /// <param name="pDot3DBuffs"></param>
        /// <param name="lineIndex"></param>
        /// <param name="nodeIndex"></param>
        private void GoToThePoint(List<Dots> pDot3DBuffs, int lineIndex, int nodeIndex)
        {
            // Moves the system cursor onto the given vertex and sends a synthetic left press
            // there, so that OnMouseDown's hit test grabs exactly that vertex.
            Dot geoDot = pDot3DBuffs[lineIndex].GetItem(nodeIndex);
            double x = 0;
            double y = 0;
            TransParam param = OperTransformation.SetSourceSRef(
                  m_control.Transformation, m_MapLayer);
            // Lp2Wp gives the vertex in window coordinates; they are truncated to whole pixels for
            // the cursor and the synthetic event.
            Dot ptLp = CoordinateTran.Lp2Wp(m_control.Transformation, (MapLayer)null,
                geoDot.Clone());
            if (ptLp == null)
                ptLp = new Dot(0, 0);
            x = ptLp.X;
            y = ptLp.Y;
            OperTransformation.ResumeSourceSRef(param);

            //锁定光标
            PointApi gsLpdPnt = new PointApi();
            gsLpdPnt.x = (int)x;
            gsLpdPnt.y = (int)y;

            // Cursor.Position takes screen coordinates, so the window point is converted through
            // ClientToScreen with the map view handle first.
            ClientToScreen(m_control.ViewHandle, ref gsLpdPnt);
            Cursor.Position = new Point(gsLpdPnt.x, gsLpdPnt.y);

            // The synthetic event carries the client coordinates, as real mouse events do.
            MouseEventArgs eMouse = new MouseEventArgs(MouseButtons.Left, 0, (int)x, (int)y, 1);//点击事件
            this.OnMouseDown(this, eMouse);
        }

        /// <summary>
        /// 获得下一个点的索引
        /// </summary>
        /// <param name="pDot3DBuffs">点集合</param>
        /// <param name="curLineIndex">当前线索引</param>
        /// <param name="curNodeIndex">当前节点索引</param>
        /// <param name="lineIndex">要获得的当前线索引</param>
        /// <param name="nodeIndex">要获得的当前节点索引</param>
        private void GetNextPointIndex(List<Dots> pDot3DBuffs, int curLineIndex, int curNodeIndex,
            out int lineIndex, out int nodeIndex)
        {
            // Both outputs start at 0, so an invalid current position (-1) yields the first vertex
            // of the first part.
            lineIndex = 0;
            nodeIndex = 0;

            if (curLineIndex == -1 || curNodeIndex == -1)
            {
                return;
            }

            // Past the last vertex of a part, stepping goes to vertex 0 of the next part, and
            // after the last part it wraps to part 0. For example, with part counts 4 and 3,
            // position (1, 2) wraps to (0, 0).
            if ((curNodeIndex + 1) >= pDot3DBuffs[curLineIndex].Count)
            {
                nodeIndex = 0;
                if ((curLineIndex + 1) >= pDot3DBuffs.Count)
                {
                    lineIndex = 0;
                    return;
                }
                else
                {
                    lineIndex = curLineIndex + 1;
                    return;
                }
            }
            else
            {
                lineIndex = curLineIndex;
                nodeIndex = curNodeIndex + 1;
                return;
            }
        }
        
        #endregion
		/// <summary>
        /// KeyUp事件
        /// </summary>
        /// <param name="sender">当前状态</param>
        /// <param name="e">GIS事件参数</param>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 快捷菜单事件
        /// </summary>
        /// <param name="X">横坐标</param>
        /// <param name="Y">纵坐标</param>
        public override int OnContextMenu(int X, int Y)
        {
            // Returns 1 after saving when a feature is under edit, and 0 otherwise, where nothing
            // is done.
            if (m_SketchNodeIndex.Count > 0)
            {
                ToolStripMenuItem_Save(null, EventArgs.Empty);
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// 子类型
        /// </summary>
        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        #endregion

        #region 事件处理
        /// <summary>
        /// SelectTool结束选择要素后的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // Runs only for a successful selection while no feature is loaded, and takes just the
            // first item and its first ID.
            if (e.IsSuccess && m_SketchNodeIndex.Count == 0)
            {
                if (e.SelSet == null)
                    return;
                List<SelectSetItem> sel = e.SelSet.Get();
                if (sel.Count <= 0)
                    return;
                SelectSetItem item = sel[0];
                if (item.IDList.Count <= 0)
                    return;
                // Analysis geometries are refused with a message before anything is loaded.
                if (CommMethods.IsAnalysisGeom(item.Layer, item.IDList[0]))
                {
                    XMessageBox.Information(Resources.String_NonsupportAnalysisSymbolItem);
                    return;
                }
                m_MapLayer = item.Layer;
                m_Oid = item.IDList[0];
                GisSketchList gissketchlist = GetGisSketchList();
                List<SketchNode> nodes = new List<SketchNode>();
                if (m_SketchNodeIndex.Count > 0)
                {
                    foreach (int ix in m_SketchNodeIndex)
                    {
                        gissketchlist.DeleteNode(ix);
                    }
                }
                // LoadFrom fills nodes with the sketch nodes made from the feature, and their list
                // indices are recorded. Only the first node's geometry type and dots are checked
                // and drawn.
                gissketchlist.LoadFrom(item.Layer, m_Oid, ref nodes);
                foreach (SketchNode n in nodes)
                {
                    m_SketchNodeIndex.Add(gissketchlist.GetNodeIndex(n));
                }
                if (m_SketchNodeIndex.Count == 0)
                {
                    return;
                }
                List<Dots> pDot3DBuffs = null;
                NodeType nodeType;
                nodes[0].GetDots(out pDot3DBuffs, out nodeType);
                // Anything other than a polyline is unloaded again, and layer and ID are reset so
                // that the tool returns to selection mode.
                if (nodeType != NodeType.POLYLINE)//判断是不是线图形
                {
                    gissketchlist.Clear();
                    m_SketchNodeIndex.Clear();
                    m_MapLayer = null;
                    m_Oid = -1;
                    XMessageBox.Information(Resources.String_NonsupportAnalysisSymbolItem);
                    return;
                }
                TransParam param = OperTransformation.SetSourceSRef(
                    m_control.Transformation, m_MapLayer);
                // The feature's select drawing and the sketch overlay are drawn once here, which
                // the refresh handlers and Save later balance.
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid,
                    EditDrawMode.SelectUnDraw);


                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                DrawLineAndDot(exord, pDot3DBuffs);
                exord.EndNoBlt();

                OperTransformation.ResumeSourceSRef(param);
                if (operLineTipMessage != null)
                {
                    operLineTipMessage.Process();
                }
                // The selection set is cleared once the feature is held as a sketch.
                e.SelSet.Clear();
            }
        }
        #endregion

        #region 辅助函数

        /// <summary>
        /// 确认点是否在线上，如果是，返回点在集合中的索引，否则，返回-1
        /// </summary>
        /// <param name="InX">用于确认的像素坐标点</param>
        /// <param name="InY">用于确认的像素坐标点</param>
        /// <param name="pDot3DBuffs">节点集合</param>
        /// <param name="Radius">点捕捉半径</param>
        /// <param name="pTrans">Transformation</param>
        /// <param name="dot">获得的那个点</param>
        /// <param name="nodeIndex">获得那个点所在的节点</param>
        /// <returns></returns>
        private int ConfirmPntOnLine(List<Dots> pDot3DBuffs,
            double InX, double InY, int Radius, RalteTec.GeoMap.Transformation pTrans,
            out Dot dot, ref int nodeIndex)
        {
            // Each vertex is converted with LpToDp and compared with the input point by
            // straight-line distance. The first vertex strictly closer than Radius wins, scanning
            // parts in order and vertices in order within each part. On a miss, it returns -1 with
            // dot null and leaves nodeIndex unchanged.
            dot = null;
            for (int k = 0; k < pDot3DBuffs.Count; k++)
            {
                Dots pDots = pDot3DBuffs[k];
                for (int i = 0; i < pDots.Count; i++)
                {
                    double x = 0;
                    double y = 0;
                    pTrans.LpToDp(pDots.GetItem(i).X, pDots.GetItem(i).Y, ref x, ref y);
                    if (GisMath.DistanceOf2Pnt(x, y, InX, InY) < Radius)
                    {
                        dot = pDots.GetItem(i);
                        nodeIndex = k;
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 画线实体和点
        /// </summary>
        /// <param name="exord">屏幕绘制器</param>
        /// <param name="pDotBuffers">要画的点集</param>
        private void DrawLineAndDot(EditXORDraw exord, List<Dots> pDotBuffers)
        {
            // Each part is drawn as its own polyline with a filled circle of size 5 on every
            // vertex; the exact same call erases the drawing again.
            foreach (Dots pDots in pDotBuffers)
            {
                exord.SetUnitMode(UnitMode.Lp);
                exord.SetPen(0, 3);
                exord.DrawPolyPolyLine(pDots, false);
                exord.SetBrush(7, 0, 0, 0, 0.0f);
                for (int i = 0; i < pDots.Count; i++)
                {
                    exord.DrawCircleFill(pDots.GetItem(i), 5.0, false);
                }
            }
        }

        /// <summary>
        /// 画点实体
        /// </summary>
        /// <param name="exord">屏幕绘制器</param>
        /// <param name="pDotBuffers">要画的点</param>
        private void DrawDot(EditXORDraw exord, Dot dot)
        {
            // Draws a single filled circle with a different brush from DrawLineAndDot, used as the
            // highlight for the vertex chosen in the accurate-input dialog.
            exord.SetUnitMode(UnitMode.Lp);
            exord.SetBrush(6, 0, 0, 0, 0.0f);
            exord.DrawCircleFill(dot, 5.0, false);
        }

        /// <summary>
        /// 画线实体和点
        /// </summary>
        /// <param name="exord">屏幕绘制器</param>
        /// <param name="pDotBuffer">要画的点集</param>
        private void DrawLineAndDotOnMouseMove(EditXORDraw exord, Dots pDotBuffer, int index)
        {
            // Draws only the segments touching the vertex at index, plus that vertex's circle.
            // This lets a drag erase and redraw a small part of the line instead of the whole
            // sketch.
            exord.SetUnitMode(UnitMode.Lp);
            exord.SetPen(0, 3);
            // The first vertex has only a following segment and the last only a preceding one; an
            // inner vertex has both. Reading item 1 for index 0 assumes the part has at least two
            // dots.
            if (index == 0)
                exord.DrawLine(pDotBuffer.GetItem(0), pDotBuffer.GetItem(1), false);
            else if (index == pDotBuffer.Count - 1)
                exord.DrawLine(pDotBuffer.GetItem(index - 1), pDotBuffer.GetItem(index), false);
            else
            {
                exord.DrawLine(pDotBuffer.GetItem(index - 1), pDotBuffer.GetItem(index), false);
                exord.DrawLine(pDotBuffer.GetItem(index), pDotBuffer.GetItem(index + 1), false);
            }

            exord.SetBrush(7, 0, 0, 0, 0.0f);
            // The loop draws a circle only at index, so the other vertices keep their earlier
            // drawing.
            for (int i = 0; i < pDotBuffer.Count; i++)
            {
                if (i == index)
                {
                    exord.DrawCircleFill(pDotBuffer.GetItem(i), 5.0, false);
                }
            }
        }

		/// <summary>
        /// 获得编辑图件
        /// </summary>
        private GisSketchList GetGisSketchList()
        {
            // Created on first use and attached to the control's edit history, so that its updates
            // and deletions are recorded in the history steps opened by Save and the
            // accurate-input OK path.
            if (m_GisSketchList == null)
            {
                m_GisSketchList = new GisSketchList();
                m_GisSketchList.AttachHistory(m_control.EditHistory);
            }
            return m_GisSketchList;
        }

        /// <summary>
        /// 获得图上要修改集合的所有节点集
        /// </summary>
        /// <returns></returns>
        private List<Dots> GetDots()
        {
            // Reads the current parts of the first loaded sketch node as a new list. It expects
            // m_SketchNodeIndex to be non-empty, which every caller checks first, directly or
            // through R mode.
            GisSketchList list = GetGisSketchList();
            List<Dots> pDot3DBuffs = new List<Dots>();
            RalteTec.GeoMap.NodeType nodeType;
            SketchNode node = list[m_SketchNodeIndex[0]];//获得GisSketchNode
            if (node != null)
            {
                node.GetDots(out pDot3DBuffs, out nodeType);
                // The node obtained from the list is disposed after its dots are read; the
                // returned parts are used from then on.
                node.Dispose();
            }
            return pDot3DBuffs;
        }

      #endregion
    }
}
