/*
 * Adds a vertex to an existing line object on the map and lets the user drag that new vertex into
 * place. The tool works in two modes, chosen by whether m_CurSketchNodeIndex is empty. While it is
 * empty, mouse input goes to the embedded SelectTool, and SelectTool_Selected loads the picked
 * line into a GisSketchList. Once the list has entries, a left click finds the nearest segment
 * with ConfirmPntOnLine, inserts a dot there, and dragging moves it with UpdateDot.
 * ToolStripMenuItem_Save writes the sketch back inside an edit-history record and
 * ToolStripMenuItem_Exit discards it; both erase the XOR overlay first, and every drawing path
 * brackets its work with OperTransformation.SetSourceSRef/ResumeSourceSRef.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl.IATool;

using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    public class LineAddPoint : GISBasTool
    {
        /// <summary>
        /// Reusable holder for the coordinates of the vertex being inserted, in the space the
        /// sketch stores (after Mp2Lp or Dp2Lp conversion).
        /// </summary>
        Dot m_InDot = new Dot();
        MapControl m_control = null;
        SelectTool m_SelectTool = null;

        /// <summary>
        /// Stored endpoints of the segment hit by the last successful click, as raw sketch
        /// vertices; used to draw the split segment.
        /// </summary>
        Dot m_PrePnt = null;
        Dot m_NextPnt = null;
        /// <summary>
        /// Overall insertion index across all parts of the line, counting parts in order; -1 means
        /// no dot was inserted on the current press, which blocks dragging.
        /// </summary>
        int m_AddDotIndex = -1;
        /// <summary>
        /// Result of ConfirmPntOnLine for the last click: 1 when a segment was within the snap
        /// radius, 0 otherwise, -1 before any click.
        /// </summary>
        int m_GetPntSucFlg = -1;
        MapLayer m_MapLayer = null;

        LineOperTipMessage operLineTipMessage = null;

        // 当前绘制结点的索引
        List<int> m_CurSketchNodeIndex = new List<int>();

        /// <summary>
        /// Object id of the line being edited; -1 when none is loaded, which also makes SnapMe
        /// return false.
        /// </summary>
        long m_Oid = -1;

        /// <summary>
        /// Created lazily by GetGisSketchList so that it is attached to the control's edit history
        /// once.
        /// </summary>
        GisSketchList m_GisSketchList = null;

        public event DataChangedHandler DataChanged;

        /// <summary>
        /// 捕捉工具
        /// </summary>
        private SnapTool m_SnapTool;

        /// <summary>
        /// Position inside the part (the j of ConfirmPntOnLine) where the new dot now sits, used to
        /// redraw only its neighbouring segments while dragging.
        /// </summary>
        int m_CurPntIndex = -1;
        /// <summary>
        /// Index of the part (the i of ConfirmPntOnLine) that holds the new dot.
        /// </summary>
        int m_CurNodeIndex = -1;

        /// <summary>
        /// The tool hooks its own lifecycle events and the select tool's Selected event here, so
        /// selection results and refreshes reach this class without further setup.
        /// </summary>
        public LineAddPoint(MapControl control, Transformation trans)
        {
            m_control = control;

            //gis对象选择的设置
            SelectOption SelectOpt = new SelectOption();
            // Selection is limited to geodatabase objects on selectable layers, topmost layer
            // only, so one click yields at most the top object.
            SelectOpt.DataType = SelectDataType.sdt_GeoDataBase;
            SelectOpt.LayerCtrl = SelectLayerControl.slc_OnlySelectable;
            SelectOpt.SelMode = SelectMode.sm_OnlyTopLayer;
            SelectOpt.UnMode = UnionMode.um_And;

            this.m_SelectTool = new SelectTool(control, SelectType.st_Normal, SelectOpt, SpaQueryMode.sqm_Intersect, null);
            this.m_SelectTool.Selected += new SelectTool.SelectHandler(this.SelectTool_Selected);

            this.Active += new ToolEventHandler(this.tool_Active);
            this.Unactive += new ToolEventHandler(this.tool_Unactive);
            this.Cancel += new ToolEventHandler(this.tool_Cancel);
            this.PreRefresh += new ToolEventHandler(this.tool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(this.tool_PostRefresh);

            // Snap tool with no extra options; its OnMouseDown result is the click position used
            // for both hit testing and placement.
            m_SnapTool = new SnapTool(this.m_control, null);

            this.operLineTipMessage = new LineOperTipMessage(10, control);
            operLineTipMessage.Process();
        }

        /// <summary>
        /// 确认添加点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Save(object sender, EventArgs e)
        {
            // The source spatial reference is switched to the edited layer for the whole method
            // and restored at the end; drawing in between depends on it.
            TransParam orgtp = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

            #region 完成跟踪
            // Drawing the same polyline and dots again in XOR mode erases the overlay drawn when
            // the line was selected or refreshed.
            if (this.m_CurSketchNodeIndex.Count > 0)
            {
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                DrawLineAndDot(exord, GetDots());
                exord.EndNoBlt();
            }

            if (this.m_CurSketchNodeIndex.Count > 0)
            {
                // Writing the sketch back and deleting its nodes sit in one history record, so the
                // whole add-point edit undoes as a unit.
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);

                GisSketchList sketchList = GetGisSketchList();
                // UpdateTo is called before the nodes are deleted; deleting first would leave
                // nothing to write back.
                sketchList.UpdateTo();
                int sketchCount = sketchList.Count;
                foreach (int g in this.m_CurSketchNodeIndex)
                {
                    sketchList.DeleteNode(g);
                }
                m_control.EditHistory.End();

                if (DataChanged != null)
                {
                    DataChanged(this, new EventArgs());
                }

                // Clearing the index list returns the tool to selection mode for the next click.
                m_CurSketchNodeIndex.Clear();
            }
            #endregion

            // When the control does not refresh, the element's XOR highlight is toggled off
            // directly instead.
            if (m_control.TryRefresh() <= 0)
            {
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.edm_Xor, true);
            }

            m_SelectTool.PostRefresh();
            m_SnapTool.PostRefresh();

            OperTransformation.ResumeSourceSRef(orgtp);

            if (this.operLineTipMessage != null)
            {
                this.operLineTipMessage.Process(MouseButtons.Right);
            }
        }

        /// <summary>
        /// Discards pending dots: the sketch nodes are deleted without UpdateTo and without an
        /// edit-history record.
        /// </summary>
        private void ToolStripMenuItem_Exit(object sender, EventArgs e)
        {
            TransParam orgtp = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

            #region 取消跟踪
            if (this.m_CurSketchNodeIndex.Count > 0)
            {
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                DrawLineAndDot(exord, GetDots());
                exord.EndNoBlt();

                // 取消操作要清空
                foreach (int g in this.m_CurSketchNodeIndex)
                {
                    // GetGisSketchList returns the same lazily created list on each pass, so this
                    // deletes from one list.
                    GetGisSketchList().DeleteNode(g);
                }
                this.m_CurSketchNodeIndex.Clear();
            }
            #endregion

            if (m_control.TryRefresh() <= 0)
            {
                //清除对象的XOR显示效果
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.edm_Xor, true);

                m_SelectTool.PostRefresh();
                m_SnapTool.PostRefresh();
            }

            OperTransformation.ResumeSourceSRef(orgtp);

            if (this.operLineTipMessage != null)
            {
                this.operLineTipMessage.Process(MouseButtons.Right);
            }
        }

        /// <summary>
        /// Ends any flashing, sets the edit cursor, starts selection and then flashes the current
        /// selection set.
        /// </summary>
        private void tool_Active(object sender, GISEventArgs e)
        {
            m_control.EndFlash();

            ((Control)m_control).Cursor = MyCursors.TopoEdit;
            this.m_SelectTool.Start();

            m_control.FlashSelectSet();
        }

        /// <summary>
        /// Deactivating the tool saves pending dots rather than discarding them.
        /// </summary>
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            this.ToolStripMenuItem_Save(null, EventArgs.Empty);
            this.m_SelectTool.Pause();
        }

        private void tool_Cancel(object sender, GISEventArgs e)
        {
            // Cancelling also saves first, then cancels selection and restores the default cursor.
            this.ToolStripMenuItem_Save(null, EventArgs.Empty);
            this.m_SelectTool.Cancel();

            ((Control)m_control).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Before a refresh the XOR overlay is drawn once more so that it is erased and does not
        /// remain on the redrawn map.
        /// </summary>
        private void tool_PreRefresh(object sender, GISEventArgs e)
        {
            if (this.m_CurSketchNodeIndex.Count != 0)
            {
                TransParam orgtp = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                //清除对象的XOR显示效果
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.edm_XorTmp, true);

                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                this.DrawLineAndDot(exord, this.GetDots());
                exord.EndNoBlt();
                OperTransformation.ResumeSourceSRef(orgtp);
            }
        }

        /// <summary>
        /// After a refresh the element highlight and sketch are drawn again, then the select and
        /// snap tools redraw their own overlays.
        /// </summary>
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            if (this.m_CurSketchNodeIndex.Count != 0)
            {
                TransParam orgtp = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                //清除对象的XOR显示效果
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.edm_XorTmp, true);

                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                this.DrawLineAndDot(exord, this.GetDots());
                exord.EndNoBlt();
                OperTransformation.ResumeSourceSRef(orgtp);
            }

            this.m_SelectTool.PostRefresh();
            this.m_SnapTool.PostRefresh();
        }

        /// <summary>
        /// Left button only. In selection mode the press is passed to the select tool; in edit mode
        /// it tries to insert a dot into the loaded line at the segment nearest the click.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            ((Control)m_control).Cursor = MyCursors.TopoEdit;

            // Reset on every press so a press that misses the line leaves dragging disabled in
            // OnMouseMove.
            m_AddDotIndex = -1;
            if (e.Button == MouseButtons.Left)
            {
                TransParam orgtp = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

                double x = 0;
                double y = 0;
                // 即与无投影坐标系下操作
                List<SelectSetItem> selectedItems;
                // The snap tool returns the possibly snapped point and the items it snapped to;
                // SnapMe checks the latter.
                Dot inDot = m_SnapTool.OnMouseDown(sender, e, out selectedItems);
                // Converted with Mp2Dp so the click is in the same space as the vertices that
                // ConfirmPntOnLine converts with Lp2Dp and the snap radius it compares against.
                Dot tmp = CoordinateTran.Mp2Dp(m_control.Transformation, (MapLayer)null, inDot.Clone());
                if (tmp == null)
                {
                    tmp = new Dot(0, 0);
                }
                x = tmp.X;
                y = tmp.Y;

                if (this.m_CurSketchNodeIndex.Count == 0)
                {
                    // 第一下实体的选择
                    this.m_SelectTool.OnMouseDown(sender, e);
                }
                else
                {

                    // 给X、Y赋初值的目的是希望输出端口必须为连接对象
                    Dot OutPnt = new Dot(0, 0);
                    // On success this fills OutPnt with the computed point on the segment, the
                    // segment endpoints, the overall insertion index and the part and in-part
                    // indices.
                    this.m_GetPntSucFlg = this.ConfirmPntOnLine(this.GetDots(),
                        x, y,
                        CommMethods.GetSnapRadius(m_control),
                        m_control.Transformation,
                        ref OutPnt,
                        ref this.m_PrePnt, ref this.m_NextPnt,
                        ref this.m_AddDotIndex, ref this.m_CurNodeIndex, ref this.m_CurPntIndex);
                    // No segment within the snap radius: nothing is inserted, and the spatial
                    // reference is restored before the early return.
                    if (this.m_GetPntSucFlg == 0)
                    {
                        OperTransformation.ResumeSourceSRef(orgtp);
                        return 0;
                    }

                    // 可捕捉：捕捉
                    if (SnapMe(selectedItems))
                    {
                        x = 0;
                        y = 0;
                        tmp = CoordinateTran.Mp2Lp(m_control.Transformation, (MapLayer)null, inDot.Clone());
                        if (tmp == null)
                        {
                            tmp = new Dot(0, 0);
                        }
                        x = tmp.X;
                        y = tmp.Y;

                        this.m_InDot.X = x;
                        this.m_InDot.Y = y;
                    }
                    else
                    {
                        // OutPnt is in the converted space of ConfirmPntOnLine, so it is turned
                        // back with Dp2Lp into sketch coordinates.
                        tmp = CoordinateTran.Dp2Lp(m_control.Transformation, (MapLayer)null, OutPnt.Clone());
                        if (tmp == null)
                        {
                            tmp = new Dot(0, 0);
                        }
                        this.m_InDot.X = tmp.X;
                        this.m_InDot.Y = tmp.Y;
                    }

                    if (this.m_GetPntSucFlg == 1)
                    {
                        // 显示出来加上的对象线
                        EditXORDraw exord = new EditXORDraw(m_control.Display);

                        exord.Begin(IntPtr.Zero);
                        exord.SetUnitMode(UnitMode.um_Model);

                        exord.SetPen(0, 3);
                        // In XOR mode this erases the original segment, and the next two lines
                        // draw the two halves through the new dot.
                        exord.DrawLine(this.m_PrePnt, this.m_NextPnt, false);
                        exord.DrawLine(this.m_PrePnt, this.m_InDot, false);
                        exord.DrawLine(this.m_InDot, this.m_NextPnt, false);

                        //标记点
                        exord.SetBrush(7, 0, 0, 0, 0);
                        exord.DrawCircleFill(this.m_InDot, 5, false);
                        exord.EndNoBlt();

                        if (this.operLineTipMessage != null)
                        {
                            this.operLineTipMessage.Process();
                        }
                    }

                    // 将加上的点设置到当前的对象中去
                    SketchNode sketch = GetGisSketchList()[this.m_CurSketchNodeIndex[0]];
                    if (sketch != null)
                    {
                        sketch.InsertDot(this.m_AddDotIndex, new Dot3D(this.m_InDot.X, this.m_InDot.Y, 0));
                    }
                }
                OperTransformation.ResumeSourceSRef(orgtp);
            }

            return 0;
        }

        /// <summary>
        /// Mouse-up is needed only by the select tool, so it is ignored while a line is being
        /// edited.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (this.m_CurSketchNodeIndex.Count == 0)
            {
                this.m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// Forwards movement to the select tool or, while editing, to the snap tool, and drags the
        /// newly inserted dot when the left button is held.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (this.m_CurSketchNodeIndex.Count == 0)
            {
                this.m_SelectTool.OnMouseMove(sender, e);
            }
            else
            {
                m_SnapTool.OnMouseMove(sender, e);
            }

            // Dragging requires a successful insertion on the current press: flag 1 and a
            // non-negative insertion index.
            if (e.Button == MouseButtons.Left && this.m_CurSketchNodeIndex.Count > 0 && this.m_GetPntSucFlg == 1 && this.m_AddDotIndex >= 0)
            {
                TransParam orgtp = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

                EditXORDraw exord = new EditXORDraw(m_control.Display);

                exord.Begin(IntPtr.Zero);
                // The first draw uses the dot's old position and, being XOR, erases the segments
                // drawn last time; the second draw after UpdateDot shows the new position.
                this.DrawLineAndDotOnMouseMove(exord, this.GetDots()[this.m_CurNodeIndex], this.m_CurPntIndex);
                //===============================================================================//
                Dot point = new Dot(0, 0);//获得点捕捉时的当前点
                // The point returned by the snap tool is used, so the dragged dot can snap to
                // nearby features.
                point = m_SnapTool.OnMouseDown(sender, e);
                double x = 0;
                double y = 0;
                //  实际应用中当前的投影坐标 ---> 为统一处理转换为无投影坐标再转换成结构坐标
                Dot tmp = CoordinateTran.Mp2Lp(m_control.Transformation, (MapLayer)null, point.Clone());
                if (tmp == null)
                {
                    tmp = new Dot(0, 0);
                }
                x = tmp.X;
                y = tmp.Y;

                // 结构值
                point.X = x;
                point.Y = y;
                //===============================================================================//
                SketchNode sketch = GetGisSketchList()[this.m_CurSketchNodeIndex[0]];
                if (sketch != null)
                {
                    // The same overall index used for InsertDot addresses the inserted dot, so it
                    // moves in place and no further dots are added.
                    sketch.UpdateDot(this.m_AddDotIndex, new Dot3D(point.X, point.Y, 0));
                }

                this.DrawLineAndDotOnMouseMove(exord, this.GetDots()[this.m_CurNodeIndex], this.m_CurPntIndex);
                exord.EndNoBlt();

                OperTransformation.ResumeSourceSRef(orgtp);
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

        /// <summary>
        /// Only the cancel hotkey of the edit group is handled, and only while a line is loaded; it
        /// discards pending dots.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            if (this.m_CurSketchNodeIndex.Count > 0)
            {
                HotKeyHelp hk = new HotKeyHelp(m_control.HotKeyManage);
                if (hk.IsHotKey(hk.InputEditGroup.Cancel, e))
                {
                    ToolStripMenuItem_Exit(null, System.EventArgs.Empty);
                }
            }

            return 0;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// A right click while editing saves and returns 1, which reports the context menu as
        /// handled; otherwise 0.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (this.m_CurSketchNodeIndex.Count > 0)
            {
                this.ToolStripMenuItem_Save(null, System.EventArgs.Empty);
                return 1;
            }
            return 0;
        }

        public override int SubType
        {
            get { return 0; }
        }

        /// <summary>
        /// Handles only the first selected item and its first id, and only when no line is loaded
        /// yet.
        /// </summary>
        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess && this.m_CurSketchNodeIndex.Count == 0)
            {
                if (e.SelSet != null)
                {
                    List<SelectSetItem> setItem = e.SelSet.Get();
                    if (setItem.Count > 0)
                    {
                        SelectSetItem item = setItem[0];
                        if (item.IDList.Count > 0)
                        {
                            // 加点命令对地貌线的特殊处理
                            if (CommMethods.IsAnalysisGeom(item.Layer, item.IDList[0]))
                            {
                                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                                return;
                            }

                            this.m_MapLayer = item.Layer;
                            this.m_Oid = item.IDList[0];
                            GisSketchList sketchList = this.GetGisSketchList();

                            //删除以前选择的图形
                            foreach (int g in this.m_CurSketchNodeIndex)
                            {
                                sketchList.DeleteNode(g);
                            }

                            List<SketchNode> tmpNode = new List<SketchNode>();
                            // LoadFrom returns the created nodes, and their positions in the
                            // sketch list are recorded as the edit-mode marker.
                            sketchList.LoadFrom(item.Layer, this.m_Oid, ref tmpNode);
                            foreach (SketchNode node in tmpNode)
                            {
                                this.m_CurSketchNodeIndex.Add(sketchList.GetNodeIndex(node));
                            }

                            // An object that produced no sketch nodes leaves the tool in selection
                            // mode.
                            if (this.m_CurSketchNodeIndex.Count == 0)
                            {
                                return;
                            }

                            List<Dots> nodeDots = null;
                            NodeType ni;
                            tmpNode[0].GetDots(out nodeDots, out ni);

                            // Only line geometry is accepted; for any other node type the list and
                            // all state are reset, so the tool returns to selection mode.
                            if (ni != NodeType.SNT_Line)
                            {
                                sketchList.Clear();
                                this.m_CurSketchNodeIndex.Clear();
                                this.m_MapLayer = null;
                                this.m_Oid = -1;

                                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                                return;
                            }

                            TransParam orgtp = OperTransformation.SetSourceSRef(m_control.Transformation, this.m_MapLayer);
                            //显示该图形
                            EditXORDraw.DrawElem(m_control.Display, this.m_MapLayer, this.m_Oid, EditDrawMode.edm_XorTmp, true);

                            EditXORDraw exord = new EditXORDraw(m_control.Display);
                            exord.Begin(IntPtr.Zero);
                            this.DrawLineAndDot(exord, nodeDots);
                            exord.EndNoBlt();

                            OperTransformation.ResumeSourceSRef(orgtp);

                            if (this.operLineTipMessage != null)
                            {
                                this.operLineTipMessage.Process();
                            }

                            // The selection set is cleared so the object is not also drawn as a
                            // selection while editing.
                            e.SelSet.Clear();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 当鼠标移动的划线与打点的辅助
        /// </summary>
        /// <param name="exord">XOR的效果输出工具</param>
        /// <param name="pDotBuffer">显示点的内部缓冲区</param>
        /// <param name="index">当前点的个数</param>
        private void DrawLineAndDotOnMouseMove(EditXORDraw exord, Dots pDotBuffer, int index)
        {
            // 画线
            exord.SetUnitMode(UnitMode.um_Model);
            exord.SetPen(0, 3);
            if (index == 0)
            {
                exord.DrawLine(pDotBuffer.GetItem(0), pDotBuffer.GetItem(1), false);
            }
            else if (index == (pDotBuffer.Count - 1))
            {
                exord.DrawLine(pDotBuffer.GetItem(index - 1), pDotBuffer.GetItem(index), false);
            }
            else
            {
                exord.DrawLine(pDotBuffer.GetItem(index - 1), pDotBuffer.GetItem(index), false);
                exord.DrawLine(pDotBuffer.GetItem(index), pDotBuffer.GetItem(index + 1), false);
            }

            // 打点
            exord.SetBrush(7, 0, 0, 0, 0);
            // The loop marks only the dot at index and stops there; if index is out of range no
            // dot is marked.
            for (int i = 0; i < pDotBuffer.Count; i++)
            {
                if (i == index)
                {
                    exord.DrawCircleFill(pDotBuffer.GetItem(i), 5, false);
                    return;
                }
            }
        }

        /// <summary>
        /// 判定给定的二维点是否在线段串上，并返回加上点的真实的二维值
        /// </summary>
        /// <param name="pDot3DBuffs">线段串</param>
        /// <param name="InX">屏幕坐标值X</param>
        /// <param name="InY">屏幕坐标值Y</param>
        /// <param name="Radius">屏幕有效的阈值</param>
        /// <param name="pTrans">转换参数</param>
        /// <param name="OutPnt">线段串上符合条件的捕捉点</param>
        /// <param name="prePnt">所在线段上的前点</param>
        /// <param name="nextPnt">所在线段上的后点</param>
        /// <param name="DotIndexInAll">总点的索引值</param>
        /// <returns>1:成功，0:失败</returns>
        private int ConfirmPntOnLine(List<Dots> pDot3DBuffs, double InX, double InY, int Radius, Transformation pTrans, ref Dot OutPnt, ref Dot prePnt, ref Dot nextPnt, ref int DotIndexInAll, ref int curNodeIndex, ref int curPntIndex)
        {
            double next_x;
            double next_y;
            double pre_x;
            double pre_y;
            double currentValue = -1;
            double curDis;
            Dot prePntTmp = new Dot(0.0, 0.0);
            Dot nextPntTmp = new Dot(0.0, 0.0);
            Dot preLpDot = new Dot();
            Dot nextLpDot = new Dot();
            Dot nowLpDot = new Dot();
            Dot fineDot = new Dot();
            short getSucFlg = 0;

            for (int i = 0; i < pDot3DBuffs.Count; i++)
            {
                Dots nodeDots = pDot3DBuffs[i];
                //对于一个边界
                for (int j = 1; j < nodeDots.Count; j++)
                {
                    pre_x = 0;
                    pre_y = 0;
                    // 即与无投影坐标系下操作
                    Dot tmp = CoordinateTran.Lp2Dp(pTrans, (MapLayer)null, new Dot(nodeDots.GetItem(j - 1).X, nodeDots.GetItem(j - 1).Y));
                    if (tmp == null)
                    {
                        tmp = new Dot(0, 0);
                    }
                    pre_x = tmp.X;
                    pre_y = tmp.Y;
                    prePntTmp.X = pre_x;
                    prePntTmp.Y = pre_y;

                    next_x = 0;
                    next_y = 0;
                    tmp = CoordinateTran.Lp2Dp(pTrans, (MapLayer)null, new Dot(nodeDots.GetItem(j).X, nodeDots.GetItem(j).Y));
                    if (tmp == null)
                    {
                        tmp = new Dot(0, 0);
                    }
                    next_x = tmp.X;
                    next_y = tmp.Y;
                    nextPntTmp.X = next_x;
                    nextPntTmp.Y = next_y;

                    if (GisMath.VerticalPtInLine(prePntTmp.X, prePntTmp.Y, nextPntTmp.X, nextPntTmp.Y, InX, InY))
                    {
                        curDis = GisMath.DisOfPt2Line(prePntTmp.X, prePntTmp.Y, nextPntTmp.X, nextPntTmp.Y,
                            InX, InY);

                        if (curDis < Radius)
                        {
                            // A strictly smaller distance replaces the best hit, so on a tie the
                            // earlier segment wins.
                            if (currentValue == -1 || currentValue > curDis)
                            {
                                // Insertion index across parts: with parts of 4 and 3 dots and a
                                // hit on segment j = 2 of part i = 1, allcnt = 4 and DotIndexInAll
                                // = 6, placing the new dot between that part's dots 1 and 2.
                                int allcnt = 0;
                                for (int k = 0; k < i; k++)
                                {
                                    allcnt += pDot3DBuffs[k].Count;
                                }
                                DotIndexInAll = allcnt + j;
                                curNodeIndex = i;
                                curPntIndex = j;
                                currentValue = curDis;
                                preLpDot.X = prePntTmp.X;
                                preLpDot.Y = prePntTmp.Y;

                                nextLpDot.X = nextPntTmp.X;
                                nextLpDot.Y = nextPntTmp.Y;
                                nowLpDot.X = InX;
                                nowLpDot.Y = InY;

                                // fineDot, computed from the segment endpoints and the click,
                                // becomes OutPnt; OnMouseDown uses it when snapping does not
                                // apply.
                                GisMath.GetAVectDot(preLpDot, nextLpDot, nowLpDot, out fineDot);

                                // The endpoints are returned in sketch coordinates, not the
                                // converted ones, because they are drawn directly by OnMouseDown.
                                prePnt = nodeDots.GetItem(j - 1);
                                nextPnt = nodeDots.GetItem(j);

                                OutPnt.X = fineDot.X;
                                OutPnt.Y = fineDot.Y;
                            }

                            // Any segment within the radius marks success, even when it was not
                            // closer than the current best.
                            getSucFlg = 1;
                        }

                    }
                }
            }

            return getSucFlg;
        }

        /// <summary>
        /// 画线和画点->外部统一交互界面
        /// </summary>
        /// <param name="exord">画线画点的工具</param>
        /// <param name="pDotBuffers">所要画的所有点缓冲区</param>
        private void DrawLineAndDot(EditXORDraw exord, List<Dots> pDotBuffers)
        {
            // 画线和画点
            foreach (Dots pDotBuffer in pDotBuffers)
            {
                exord.SetUnitMode(UnitMode.um_Model);
                exord.SetPen(0, 3);
                exord.DrawPolyPolyLine(pDotBuffer, false);

                // 打点
                exord.SetBrush(7, 0, 0, 0, 0);
                int i;
                for (i = 0; i < pDotBuffer.Count; i++)
                {
                    exord.DrawCircleFill(pDotBuffer.GetItem(i), 5, false);
                }
            }
        }

        /// <summary>
        /// Created on first use and attached to the control's edit history, so node changes can be
        /// recorded in the history.
        /// </summary>
        private GisSketchList GetGisSketchList()
        {
            if (m_GisSketchList == null)
            {
                m_GisSketchList = new GisSketchList();
                m_GisSketchList.AttachHistory(m_control.EditHistory);
            }
            return m_GisSketchList;
        }

        /// <summary>
        /// Returns the dot lists of the first loaded sketch node. m_CurSketchNodeIndex must not be
        /// empty, because indexing it at 0 would throw; each caller checks the count or has just
        /// inserted into it.
        /// </summary>
        private List<Dots> GetDots()
        {
            GisSketchList pGisSketchList = GetGisSketchList();
            List<Dots> pDotBuffers = new List<Dots>();

            NodeType ni = NodeType.SNT_All;
            SketchNode tmpSketchNode = pGisSketchList[m_CurSketchNodeIndex[0]];

            // A missing node yields an empty list, so drawing and hit testing then do nothing.
            if (tmpSketchNode != null)
            {
                tmpSketchNode.GetDots(out pDotBuffers, out ni);
                tmpSketchNode.Dispose();
            }

            return pDotBuffers;
        }

        /// <summary>
        /// True only when the snap result contains the object being edited, matched by layer handle
        /// and object id; snapping to any other feature falls back to the point on the clicked
        /// segment.
        /// </summary>
        private bool SnapMe(List<SelectSetItem> ses)
        {
            if (m_MapLayer == null || ses == null || m_Oid == -1)
            {
                return false;
            }

            foreach (SelectSetItem ssi in ses)
            {
                if (ssi != null && ssi.Layer != null && ssi.Layer.Handle == m_MapLayer.Handle && ssi.IDList != null &&
                    ssi.IDList.Contains(m_Oid))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
