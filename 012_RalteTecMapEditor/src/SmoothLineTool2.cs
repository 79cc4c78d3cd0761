/*
 * Smooths part of an existing line feature on the map. A click first selects a line through
 * SelectTool, and the feature is loaded as an editable sketch in a GisSketchList. The user then
 * picks two points on the same part of that line, either existing vertices or points on a segment,
 * which are inserted as new vertices. After the second pick, the vertices between them are
 * replaced by GisMath.SmoothLine output inside one edit-history step, and the sketch is written
 * back. m_CurSketchNodeIndex and m_Dots hold the whole editing state: an empty index list means no
 * line is loaded, and the pick handlers, refresh handlers and save or exit paths all branch on it.
 */
using System;
using System.Collections.Generic;
using RalteTec.GISControl;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.MapEditor.Plugin;
using RalteTec.GISControl.IATool;
using RalteTec.PlugUtility;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    public class SmoothLineTool2:GISBasTool
    {
        private MapControl m_control = null;
        /// <summary>
        /// Selects lines only, on vector layers, in highlight mode with union; its Selected event
        /// loads the line to edit.
        /// </summary>
        private SelectTool m_SelectTool = null;
        /// <summary>
        /// Supplies snapped positions and the matching select items for each click, and redraws its
        /// own overlay after refreshes.
        /// </summary>
        private SnapTool m_SnapTool = null;
        /// <summary>
        /// 原要素所在图层
        /// </summary>
        private MapLayer m_MapLayer = null;
        /// <summary>
        /// 要素id
        /// </summary>
        private long m_Oid = -1;
        /// <summary>
        /// 保存要素
        /// </summary>
        private GisSketchList m_GisSketchList = null;
        /// <summary>
        /// 当前被选中high要素线节点的索引
        /// </summary>
        private List<int> m_CurSketchNodeIndex = new List<int>();
        /// <summary>
        /// Set on every mouse up, so SelectTool_Selected can replay the click that selected the
        /// line as the first pick.
        /// </summary>
        private Point m_LastPoint = new Point();
        /// <summary>
        /// Points picked on the loaded line, in logical coordinates; 0, 1 or 2 entries, and
        /// reaching 2 starts the save.
        /// </summary>
        private Dots m_Dots = new Dots();
        private SmoothMode m_SmoothMode = SmoothMode.BEZIER;
        /// <summary>
        /// Passed with m_SmoothMode to GisMath.SmoothLine; both can be changed by the AlterParam
        /// hotkey dialog.
        /// </summary>
        private double m_Radius = 0;
        private LineOperTipMessage operLineTipMessage = null;
        /// <summary>
        /// Part index of the previous pick; compared with the current part so that both picks lie
        /// on the same part.
        /// </summary>
        int m_lastLineIndex = -1;
        /// <summary>
        /// In-part vertex index of the previous pick, used to demand at least one vertex between
        /// the two picks.
        /// </summary>
        int m_lastDotIndex = -1;

        
        /// <summary>
        /// Wires the select tool and the tool's lifecycle events, then shows the first operation
        /// tip; the tool starts with no line loaded.
        /// </summary>
        public SmoothLineTool2(MapControl control,Transformation trans,double raduis,SmoothMode sm)
        {
            m_SmoothMode = sm;
            m_Radius = raduis;
            m_control = control;
            m_SnapTool = new SnapTool(m_control);
            // Only lines can be selected, and a selection is unioned with highlighted items
            // instead of replacing them.
            SelectOption selopt = new SelectOption();
            selopt.DataType = SelectDataType.LINE;
            selopt.LayerCtrl = SelectLayerControl.VECTOR;
            selopt.SelMode = SelectMode.HIGHLIGHT;
            selopt.UnMode = UnionMode.UNION;
            m_SelectTool = new SelectTool(control, SelectType.SELECT_SPA_QUERY_BY_MOUSE, selopt);
            m_SelectTool.Selected += SelectTool_Selected;
            // Activation, deactivation, cancel and the two refresh hooks all go to the handlers
            // below; deactivation and cancel both commit through the save path.
            this.Active += new RalteTec.GeoMap.ToolEventHandler(tool_Active);
            this.Unactive += new RalteTec.GeoMap.ToolEventHandler(tool_Unactive);
            this.Cancel += new RalteTec.GeoMap.ToolEventHandler(tool_Cancel);
            this.PreRefresh += new RalteTec.GeoMap.ToolEventHandler(tool_PreRefresh);
            this.PostRefresh += new RalteTec.GeoMap.ToolEventHandler(tool_PostRefresh);

            //操作提示
            operLineTipMessage = new LineOperTipMessage(OperateID.SMOOTHLINE, control);
            operLineTipMessage.Process();  
        }
        
        /// <summary>
        /// Commits the pending smoothing if two points are picked and resets all editing state
        /// either way. It is also run on deactivate, cancel and right click, with whatever has been
        /// picked so far.
        /// </summary>
        private void ToolStripMenuItem_Save(object sender, EventArgs e)
        {           
            // Points the transformation at the feature's layer for the drawing below;
            // ResumeSourceSRef at the end restores it, so every early exit must also resume it.
            TransParam trans = OperTransformation.SetSourceSRef((GeoMap.Transformation)m_control.Transformation, m_MapLayer);
            if (m_CurSketchNodeIndex.Count > 0)
            {
                // Draws the line and markers a second time in XOR, which removes the overlay from
                // the screen before the sketch is changed.
                List<Dots> pDotBuffer = GetDots();
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                DrawLineAndDot(exord, pDotBuffer);
                exord.EndNoBlt();

            }
            // Smoothing only happens with exactly two picks; with fewer, the method just clears
            // state.
            if (m_Dots.Count == 2)
            {
                List<Dots> pDotBuffer = GetDots();
                List<int> dotindex = new List<int>();
                int count = 0;
                Dots drawDots = new Dots();
                bool bstart = false;
                bool bend = false;
                int dotbufindex = -1;
                // Walks the parts while count holds the number of dots in earlier parts, so j +
                // count is a global index across all parts. From the first dot matching either
                // pick until the second one is matched, each dot is copied into drawDots, and the
                // scan stops there.
                for (int i = 0; i < pDotBuffer.Count; i++)
                {
                    dotbufindex = i;
                    bool b = false;
                    Dots tmpdots = pDotBuffer[i];
                    if (i > 0)
                        count += pDotBuffer[i - 1].Count;
                    for (int j = 0; j < tmpdots.Count; j++)
                    {
                        Dot tmpdot = tmpdots.GetItem(j);
                        if (m_Dots.GetItem(0).X == tmpdot.X && m_Dots.GetItem(0).Y == tmpdot.Y)
                        {
                            bstart = true;
                            dotindex.Add(j + count);
                        }
                        if (m_Dots.GetItem(1).X == tmpdot.X && m_Dots.GetItem(1).Y == tmpdot.Y)
                        {
                            bend = true;
                            dotindex.Add(j + count);
                        }
                        // Copying starts at whichever pick comes first along the line, so dotindex
                        // is in ascending order whichever point was clicked first.
                        if (bstart || bend)
                        {
                            drawDots.Append(tmpdot);
                        }
                        if (bstart)
                        {
                            if (bend)
                            {
                                b = true;
                                bstart = false;
                                bend = false;
                                break;
                            }
                        }
                    }
                    if (b)
                        break;
                }

                // Both picks must be found, with at least one vertex between them (three dots
                // including the ends), and the smoothed run must also have three or more dots.
                if (dotindex.Count == 2 &&  drawDots.Count>=3)
                {
                    Dots tmpSmoothdots = GisMath.SmoothLine(drawDots, m_Radius, m_SmoothMode);
                    if (tmpSmoothdots != null && tmpSmoothdots.Count >= 3)
                    {
                        // Starting the history step before the sketch edits lets UpdateTo and the
                        // vertex changes undo as one step.
                        m_control.EditHistory.Start(this.ToString());
                        m_control.EditHistory.AppendDevEnv(((DocumentItem)m_control.ActiveMap).Handle);

                        // 在空间插入要素
                        SketchNode pNode = GetGisSketchList()[m_CurSketchNodeIndex[0]];
                        // True when the picks are the first and last dots of the part. Example: a
                        // 6-dot part picked at 0 and 5 gives 5 - 0 + 1 = 6. Inserting before
                        // deleting means the part is never emptied at any step.
                        if (pDotBuffer[dotbufindex].Count == dotindex[1] - dotindex[0] + 1)
                        {
                            for (int i = 0; i < tmpSmoothdots.Count; ++i)
                            {
                                Dot dot = tmpSmoothdots.GetItem(i);
                                pNode.InsertDot(dotindex[0] + i, new Dot3D(dot.X, dot.Y, 0));
                            }
                            // With n smoothed dots inserted at dotindex[0], the old run has
                            // shifted to dotindex[0] + n through dotindex[1] + n. Example: 10 new
                            // dots and picks 0 and 5 remove indices 10 to 15.
                            pNode.DeleteDot(dotindex[0] + tmpSmoothdots.Count, dotindex[1] + tmpSmoothdots.Count);
                        }
                        else
                        {
                            // Example: picks at 2 and 5 in an 8-dot part remove dots 2 to 5, and
                            // the smoothed dots go in from index 2 onward.
                            pNode.DeleteDot(dotindex[0], dotindex[1]);
                            for (int i = 0; i < tmpSmoothdots.Count; ++i)
                            {
                                Dot dot = tmpSmoothdots.GetItem(i);
                                Dot3D tmpdot = new Dot3D(dot.X, dot.Y, 0);
                                // If an insert at the computed index fails, as it can where the
                                // run ended the part, the dot is appended instead.
                                if (!pNode.InsertDot(dotindex[0] + i, tmpdot))
                                {
                                    pNode.AppendDot(tmpdot);

                                }
                                tmpdot.Dispose();
                                dot.Dispose();
                            }
                        }
                        pNode.Dispose();
                        // Writes the edited sketch back to the feature, so these edits become part
                        // of the open history step.
                        GetGisSketchList().UpdateTo();
                        GetGisSketchList().Clear();
                        m_control.EditHistory.End();
                        // Raised only after a successful write-back, never when the picks were
                        // rejected or smoothing gave too few dots.
                        if(DataChanged!=null)
                            DataChanged(this, EventArgs.Empty);
                    }
                }
            }
            // A sketch that was not written back is dropped too, so no stale node is left behind.
            GetGisSketchList().Clear();
            m_CurSketchNodeIndex.Clear();
            m_Dots.Clear();

            // When TryRefresh reports no refresh (zero or less), nothing repaints the map, so the
            // feature is flashed and the snap and select overlays are drawn directly.
            if (m_control.TryRefresh() <= 0)
            {
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.Flash, true);
                m_SnapTool.PostRefresh();
                m_SelectTool.PostRefresh();
            }

            OperTransformation.ResumeSourceSRef(trans);
            operLineTipMessage.Process(MouseButtons.Right);
        }

        /// <summary>
        /// Drops the loaded line without writing anything: the overlay is removed, the sketch nodes
        /// are deleted and the picks are cleared. Vertices inserted by picks are discarded because
        /// UpdateTo is never called.
        /// </summary>
        private void ToolStripMenuItem_Exit(object sender, EventArgs e)
        {
            TransParam trans = OperTransformation.SetSourceSRef((GeoMap.Transformation)m_control.Transformation, m_MapLayer);
            if (m_CurSketchNodeIndex.Count > 0)
            {
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                DrawLineAndDot(exord, GetDots());
                exord.EndNoBlt();

                // Deleting the nodes instead of calling UpdateTo leaves the feature as stored.
                foreach (int index in m_CurSketchNodeIndex)
                {
                    GetGisSketchList().DeleteNode(index);
                }
                m_CurSketchNodeIndex.Clear();
            }
            m_Dots.Clear();

            if (m_control.TryRefresh() <= 0)
            {
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.Flash, true);
                m_SnapTool.PostRefresh();
                m_SelectTool.PostRefresh();
            }

            OperTransformation.ResumeSourceSRef(trans);
            operLineTipMessage.Process(MouseButtons.Right);
        }

        /// <summary>
        /// Ends any running flash and restarts selection; a loaded line, if any, stays loaded.
        /// </summary>
        private void tool_Active(object sender, GeoMap.GISEventArgs e)
        {
            m_control.EndFlash();
            m_control.Cursor = Cursors.Cross;
            m_SelectTool.Start();
            //增加对选中符号化要素的闪烁
            m_control.FlashSelectSet();
        }

        private void tool_Unactive(object sender, GeoMap.GISEventArgs e)
        {
            // Deactivating the tool commits two pending picks or otherwise clears the edit, then
            // pauses selection.
            ToolStripMenuItem_Save(null, EventArgs.Empty);
            m_SelectTool.Pause();
        }
        private void tool_Cancel(object sender, GeoMap.GISEventArgs e)
        {
            // Cancel also goes through the save path, so two complete picks are still smoothed
            // before selection is cancelled.
            ToolStripMenuItem_Save(null, EventArgs.Empty);
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Does the same XOR drawing of the feature and overlay as tool_PostRefresh, so the two
        /// calls stay paired around each repaint; it does nothing when no line is loaded.
        /// </summary>
        private void tool_PreRefresh(object sender, GeoMap.GISEventArgs e)
        {
            if (m_CurSketchNodeIndex.Count == 0)
            {
                return;
            }
            TransParam trans = OperTransformation.SetSourceSRef((GeoMap.Transformation)m_control.Transformation, m_MapLayer);
            EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.XOR, true);

            EditXORDraw exord = new EditXORDraw(m_control.Display);
            exord.Begin(IntPtr.Zero);
            DrawLineAndDot(exord, GetDots());
            exord.EndNoBlt();
            OperTransformation.ResumeSourceSRef(trans);
        }
        /// <summary>
        /// After a repaint, redraws the feature and the line-with-markers overlay while a line is
        /// loaded; the snap and select overlays are redrawn in every case.
        /// </summary>
        private void tool_PostRefresh(object sender, GeoMap.GISEventArgs e)
        {
            if (m_CurSketchNodeIndex.Count > 0)
            {
                TransParam trans = OperTransformation.SetSourceSRef((GeoMap.Transformation)m_control.Transformation, m_MapLayer);
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.XOR, true);

                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(IntPtr.Zero);
                DrawLineAndDot(exord, GetDots());
                exord.EndNoBlt();
                OperTransformation.ResumeSourceSRef(trans);
            }

            m_SnapTool.PostRefresh();
            m_SelectTool.PostRefresh();
        }

        #region 响应各种窗口消息
        /// <summary>
        /// With no line loaded, a left click goes to selection. With a line loaded, the click
        /// becomes a pick: an exact vertex, or a point on a segment within the snap radius. Each
        /// pick is validated against the previous one, marked, stored in m_Dots, and the second
        /// pick saves.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;
            if (e.Button == MouseButtons.Left)
            {
                // An empty index list means no line is loaded yet, so the click is handled by
                // SelectTool.
                if (m_CurSketchNodeIndex.Count == 0)
                {
                    m_SelectTool.PostRefresh();
                    m_SelectTool.OnMouseDown(sender, e);
                }
                else
                {
                    GeoObjects.Geometry.Dot tmpdot = new GeoObjects.Geometry.Dot();
                    //创建临时参数，并设置到原要素图层上
                    TransParam trans = OperTransformation.SetSourceSRef((GeoMap.Transformation)m_control.Transformation, m_MapLayer);

                    double x1 = 0;
                    double y1 = 0;
                    double x2 = 0;
                    double y2 = 0;
                    // A missing conversion result falls back to (0, 0) here and in the conversions
                    // below, so later code always gets a dot.
                    GeoObjects.Geometry.Dot tmdp1 = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
                    if (tmdp1 == null)
                        tmdp1 = new GeoObjects.Geometry.Dot(0, 0);
                    GeoObjects.Geometry.Dot tmdp2 = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null, tmdp1);
                    if (tmdp2 == null)
                        tmdp2 = new GeoObjects.Geometry.Dot(0, 0);
                    List<SelectSetItem> ses = null;
                    //保存捕捉到的点
                    GeoObjects.Geometry.Dot dot = m_SnapTool.OnMouseDown(sender, e, out ses);
                    //保存要素类型
                    bool snapBool = false;
                    // The snapped point is in map coordinates; its device form gives x2 and y2 for
                    // the segment test, which uses the pixel snap radius.
                    GeoObjects.Geometry.Dot snapResult = CoordinateTran.Mp2Dp(m_control.Transformation, (MapLayer)null, dot.Clone());
                    if (snapResult == null)
                        snapResult = new GeoObjects.Geometry.Dot(0, 0);
                    x2 = snapResult.X;
                    y2 = snapResult.Y;
                    List<Dots> pDotBuffer = GetDots();
                    // 查找有无重复
                    int curlineIndex = -1;
                    // An exact vertex hit returns that vertex's index within its part, and
                    // curlineIndex names the part.
                    int dotIndex = PntIsLinePnt(pDotBuffer, dot.X, dot.Y, m_control.Transformation, out curlineIndex);
                    int curdotIndex = -1;
                    if (dotIndex >= 0)
                    {
                        
                        if (m_Dots.Count == 1)
                        {
                            //确认两次选择的点所在的线一样
                            if (curlineIndex != m_lastLineIndex)
                            {
                                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectSameLine);
                                OperTransformation.ResumeSourceSRef(trans);
                                return 0;
                            }
                            else
                            {
                                // Example: a previous vertex pick at 3 and a new one at 4 gives |4
                                // - 3| + 1 = 2, which is rejected; a pick at 5 gives 3, leaving
                                // vertex 4 between them.
                                if (Math.Abs(dotIndex - m_lastDotIndex) + 1 <= 2)
                                {
                                    XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_BetPntThreePnt);
                                    OperTransformation.ResumeSourceSRef(trans);
                                    return 0;
                                }
                            }

                        }
                        // Remembered only after a pick passes validation, so a rejected click
                        // leaves the previous pick as the reference.
                        m_lastLineIndex = curlineIndex;
                        m_lastDotIndex = dotIndex;
                        GeoObjects.Geometry.Dot pDot = pDotBuffer[curlineIndex].GetItem(dotIndex);
                        tmpdot.X = pDot.X;
                        tmpdot.Y = pDot.Y;
                    }
                    else
                    {
                        GeoObjects.Geometry.Dot outPnt = new GeoObjects.Geometry.Dot(0, 0);
                        GeoObjects.Geometry.Dot prePnt = null;
                        GeoObjects.Geometry.Dot nextPnt = null;

                        // Looks for the nearest segment within the snap radius. dotIndex is the
                        // in-part index of the segment's end vertex, and curdotIndex is the same
                        // position counted across all parts.
                        bool isInLine = ConfirmPntOnLine(pDotBuffer, x2, y2, CommMethods.GetSnapRadius(m_control), m_control.Transformation, ref outPnt, ref prePnt, ref nextPnt, ref curdotIndex, ref curlineIndex, ref dotIndex);

                        if (!isInLine)
                        {
                            OperTransformation.ResumeSourceSRef(trans);
                            return 0;
                        }
                        else
                        {
                            //推断线上两点
                            if (m_Dots.Count == 1)
                            {
                                //确认两次选择的点所在的线一样
                                if (curlineIndex != m_lastLineIndex)
                                {
                                    XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectSameLine);
                                    OperTransformation.ResumeSourceSRef(trans);
                                    return 0;
                                }
                                else
                                {
                                    // dotIndex is where the new point will be inserted. Example:
                                    // previous pick at vertex 3 and a click on segment 3–4 gives 4
                                    // - 3 + 1 = 2, which is rejected; a click on segment 4–5 gives
                                    // 3 and is accepted.
                                    if (dotIndex >= m_lastDotIndex)
                                    {
                                        if (dotIndex - m_lastDotIndex + 1 <= 2)
                                        {
                                            XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_BetPntThreePnt);
                                            OperTransformation.ResumeSourceSRef(trans);
                                            return 0;
                                        }
                                    }
                                    else
                                    {
                                        // Compared against m_lastDotIndex + 1. Example: previous
                                        // pick at 5 and a click on segment 3–4 (dotIndex 4) gives
                                        // |4 - 6| + 1 = 3, which is accepted.
                                        if (Math.Abs(dotIndex - (m_lastDotIndex + 1)) + 1 <= 2)
                                        {
                                            XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_BetPntThreePnt);
                                            OperTransformation.ResumeSourceSRef(trans);
                                            return 0;
                                        }
                                    }
                                }

                            }
                            m_lastLineIndex = curlineIndex;
                            m_lastDotIndex = dotIndex;
                            // If the snap landed on the feature being edited, the snapped map
                            // position is used. Otherwise the point computed on the segment, in
                            // device coordinates, is converted to logical coordinates.
                            if (SnapMe(ses))
                            {
                                //参数转换
                                GeoObjects.Geometry.Dot tmpCoord = CoordinateTran.Mp2Lp(m_control.Transformation, (MapLayer)null, dot.Clone());
                                if (tmpCoord == null)
                                    tmpCoord = new GeoObjects.Geometry.Dot(0, 0);
                                x1 = tmpCoord.X;
                                y1 = tmpCoord.Y;
                                tmpdot.X = x1;
                                tmpdot.Y = y1;
                            }
                            else
                            {
                                //捕捉不成功  指定直线所在的线上的两点
                                GeoObjects.Geometry.Dot tmpCoord = CoordinateTran.Dp2Lp(m_control.Transformation, (MapLayer)null, outPnt.Clone());
                                if (tmpCoord == null)
                                    tmpCoord = new GeoObjects.Geometry.Dot(0, 0);
                                tmpdot.X = tmpCoord.X;
                                tmpdot.Y = tmpCoord.Y;
                            }
                            // Marks that this pick is a new point, which must be inserted into the
                            // sketch as a vertex so that the save can find it by exact
                            // coordinates.
                            snapBool = true;
                        }
                    }

                    // A click that exactly matches an already picked point is ignored, so the same
                    // position cannot be both ends.
                    if (IsStartDot(tmpdot))
                    {
                        OperTransformation.ResumeSourceSRef(trans);
                        return 0;
                    }

                    // 画标记点
                    EditXORDraw exord = new EditXORDraw(m_control.Display);
                    // The marker is a filled circle in logical units; DrawLineAndDot later redraws
                    // the same markers from m_Dots.
                    exord.Begin(IntPtr.Zero);
                    exord.SetUnitMode(UnitMode.Logical);
                    exord.SetPen(1, 2);
                    exord.SetBrush(7, 0, 0, 0, 0);
                    exord.DrawCircleFill(tmpdot, 5, false);
                    exord.EndNoBlt();

                    if (snapBool)
                    {
                        // The insert uses the global index across parts, and the coordinates are
                        // identical to the stored pick, so the equality scan in the save path
                        // matches it.
                        SketchNode pNode = GetGisSketchList()[m_CurSketchNodeIndex[0]];
                        if (pNode != null)
                        {
                            pNode.InsertDot(curdotIndex, new GeoObjects.Geometry.Dot3D(tmpdot.X, tmpdot.Y, 0));
                        }
                    }
                    m_Dots.Append(tmpdot);
                    OperTransformation.ResumeSourceSRef(trans);
                    if (operLineTipMessage != null)
                    {
                        operLineTipMessage.Process();
                    }
                    // The second accepted pick commits at once; sender and args are unused by the
                    // save path.
                    if (m_Dots.Count == 2)
                        ToolStripMenuItem_Save(null, null);
                }
            }
            return 0;
        }

        /// <summary>
        /// m_LastPoint is stored before forwarding, so that if selection completes during this
        /// call, SelectTool_Selected replays this position.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            m_LastPoint = e.Location;
            // 选择图形
            if (m_CurSketchNodeIndex.Count == 0)
            {
                m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// Only snap feedback follows the cursor; no rubber-band drawing is done.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            m_SnapTool.OnMouseMove(sender, e);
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
            if (m_CurSketchNodeIndex.Count > 0)
            {
                // The Cancel hotkey discards a loaded line through the exit path, and does nothing
                // when no line is loaded.
                HotKeyHelp helper = new HotKeyHelp(m_control.HotKeyManage);
                if (helper.IsHotKey(helper.InputEditGroup.Cancel, e))
                {
                    ToolStripMenuItem_Exit(null, EventArgs.Empty);
                }
            }
            HotKeyHelp helpe = new HotKeyHelp(m_control.HotKeyManage);
            // The AlterParam hotkey opens the smoothing dialog. Radius and mode change only on OK
            // and apply to the next save, including a pending one.
            if (helpe.IsHotKey(helpe.InputEditGroup.AlterParam, e))
            {
                //修改当前参数
                SmoothForm form = new SmoothForm(m_control, false);
                form.Radius = m_Radius;
                form.SmoothMode = m_SmoothMode;
                form.SmoothMutual = true;
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_Radius = form.Radius;
                    m_SmoothMode = form.SmoothMode;
                }
                form.Dispose();
            }
            return 0;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }
        #endregion

        #region 响应右键
        /// <summary>
        /// A right click with a line loaded commits through the save path and returns 1; otherwise
        /// it returns 0.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (m_CurSketchNodeIndex.Count > 0)
            {
                ToolStripMenuItem_Save(null, EventArgs.Empty);
                return 1;
            }
            return 0;
        }
        #endregion
        public override int SubType
        {
            get { return 0; }
        }

        /// <summary>
        /// Runs after a selection. Only when no line is loaded does it take the first selected
        /// feature, load it as a sketch and check that it is a non-empty line. It then draws it and
        /// replays the selecting click as the first pick.
        /// </summary>
        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            if (!e.IsSuccess)
            {
                return;
            }
            if (m_CurSketchNodeIndex.Count == 0)
            {
                if (e.SelSet == null || e.SelSet.GetCount() == 0)
                {
                    return;
                }
                //从选择集中获取高亮线
                List<SelectSetItem> set = e.SelSet.Get();
                // Only the first select item and its first ID are used, even when the union
                // selection holds more.
                SelectSetItem item = set[0];
                if (item.IDList.Count > 0)
                {
                    

                    // Analysis-symbol geometry is refused with a message before any state changes.
                    if (CommMethods.IsAnalysisGeom(item.Layer, item.IDList[0]))
                    {
                        XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                        return;
                    }
                    m_MapLayer = item.Layer;
                    m_Oid = item.IDList[0];
                    GisSketchList list = GetGisSketchList();
                    foreach (int index in m_CurSketchNodeIndex)
                    {
                        list.DeleteNode(index);
                    }
                    List<SketchNode> pSketchNodes = new List<SketchNode>();
                    // LoadFrom fills pSketchNodes, and their list positions are recorded; an empty
                    // result leaves the tool with no line loaded.
                    list.LoadFrom(item.Layer, m_Oid,ref pSketchNodes);
                    foreach (SketchNode node in pSketchNodes)
                    {
                        m_CurSketchNodeIndex.Add(list.GetNodeIndex(node));
                    }
                    if (m_CurSketchNodeIndex.Count == 0)
                    {
                        return;
                    }
                    //取出线的所有点
                    List<Dots> dots = null;
                    NodeType type;
                    pSketchNodes[0].GetDots(out dots, out type);
                    // Only the first node's type and dots are checked; a failure resets the index
                    // list, sketch list, layer and ID to the unloaded state.
                    if (type != NodeType.LINENODE)
                    {
                        //非线要素
                        m_CurSketchNodeIndex.Clear();
                        list.Clear();
                        m_MapLayer = null;
                        m_Oid = -1;
                        return;
                    }
                    if (dots == null || dots.Count <= 0)
                    {
                        XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectCorrLin);
                        m_CurSketchNodeIndex.Clear();
                        list.Clear();
                        m_MapLayer = null;
                        m_Oid = -1;
                        return;
                    }
                    TransParam trans = OperTransformation.SetSourceSRef((GeoMap.Transformation)m_control.Transformation, m_MapLayer);
                    // 闪烁原要素
                    EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.XOR, true);

                    EditXORDraw exord = new EditXORDraw(m_control.Display);
                    exord.Begin(IntPtr.Zero);
                    DrawLineAndDot(exord, dots);
                    exord.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(trans);

                    
                    // Replays a left press at the last mouse-up position. With the index list now
                    // filled, it is handled as a pick instead of a selection.
                    this.OnMouseDown(this, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, m_LastPoint.X, m_LastPoint.Y, 1));
                    m_SnapTool.PostRefresh();
                    // Clearing the selection set keeps the highlight from gathering features
                    // across repeated selections.
                    e.SelSet.Clear();
                    }

            }
        }

        /// <summary>
        /// Converts each segment of each part to device coordinates and keeps the closest one,
        /// within Radius pixels, that GisMath.VerticalPtInLine accepts for the input point. For it,
        /// the method sets the part index, the in-part end index, the global end index, the
        /// segment's ends and the point GisMath.GetAVectDot computes on it.
        /// </summary>
        private bool ConfirmPntOnLine(List<Dots> pDot3DBuffes, double InX, double InY, int Radius, Transformation pTrans, ref GeoObjects.Geometry.Dot OutPnt, ref GeoObjects.Geometry.Dot prePnt, ref GeoObjects.Geometry.Dot nextPnt, ref int DotIndex, ref int lineIndex, ref int dotIndex)
        {
            double minDistance = -1;
            GeoObjects.Geometry.Dot point1 = new GeoObjects.Geometry.Dot(0, 0);
            GeoObjects.Geometry.Dot point2 = new GeoObjects.Geometry.Dot(0, 0);
            double calculDis;
            GeoObjects.Geometry.Dot tempdot1 = new GeoObjects.Geometry.Dot();
            GeoObjects.Geometry.Dot tempdot2 = new GeoObjects.Geometry.Dot();
            GeoObjects.Geometry.Dot tempdot3 = new GeoObjects.Geometry.Dot();
            GeoObjects.Geometry.Dot tempdot4 = new GeoObjects.Geometry.Dot();

            bool isInLine = false;
            int count = 0;
            for (int t = 0; t < pDot3DBuffes.Count; t++)
            {
                GeoObjects.Geometry.Dots dots = pDot3DBuffes[t];
                if (t > 0)
                    count += pDot3DBuffes[t - 1].Count;
                for (int i = 1; i < dots.Count; i++)
                {
                    double tempX = 0;
                    double tempY = 0;
                    pTrans.LpToDp(dots.GetItem((i - 1)).X, dots.GetItem((i - 1)).Y, ref tempX, ref tempY);
                    point1.X = tempX;
                    point1.Y = tempY;
                    pTrans.LpToDp(dots.GetItem(i).X, dots.GetItem(i).Y, ref tempX, ref tempY);
                    point2.X = tempX;
                    point2.Y = tempY;

                    // Segments rejected by VerticalPtInLine are never measured, whatever their
                    // distance.
                    if (GisMath.VerticalPtInLine(point1.X, point1.Y, point2.X, point2.Y, InX, InY))
                    {
                        calculDis = GisMath.DisOfPt2Line(point1.X, point1.Y, point2.X, point2.Y, InX, InY);
                        if (calculDis < Radius)
                        {
                            // minDistance starts at -1, meaning no candidate yet; after that, only
                            // a strictly closer segment replaces the outputs.
                            if ((minDistance == -1) || (minDistance > calculDis))
                            {
                                lineIndex = t;
                                dotIndex = i;
                                DotIndex = count + i;
                                minDistance = calculDis;
                                tempdot1.X = point1.X;
                                tempdot1.Y = point1.Y;
                                tempdot2.X = point2.X;
                                tempdot2.Y = point2.Y;
                                tempdot3.X = InX;
                                tempdot3.Y = InY;
                                GisMath.GetAVectDot(tempdot1, tempdot2, tempdot3, out tempdot4);
                                prePnt = dots.GetItem(i - 1);
                                nextPnt = dots.GetItem(i);
                                OutPnt.X = tempdot4.X;
                                OutPnt.Y = tempdot4.Y;
                            }
                            // Set for any segment within the radius, even one farther than the
                            // current best; the outputs still describe the nearest.
                            isInLine = true;
                        }
                    }
                }
            }
            return isInLine;
        }
        /// <summary>
        /// 判断给定的点是否为组成线要素的几何点中的点。
        /// </summary>
        /// <param name="pDot3DBuffes">组成线要素的几何点集合。</param>
        /// <param name="mapX">给定地图坐标的东坐标。</param>
        /// <param name="mapY">给定地图坐标的北坐标。</param>
        /// <param name="pTrans">图形窗口参数属性对象。</param>
        /// <returns>找到所在的位置，如果没有找到，则返回为-1。</returns>
        private int PntIsLinePnt(List<Dots> pDot3DBuffes, double mapX, double mapY, Transformation pTrans,out int lineIndex)
        {
            // Returns the in-part index of the first vertex whose map coordinates exactly equal
            // the input. lineIndex ends at that vertex's part, or at the last part (-1 for an
            // empty list) when -1 is returned.
            lineIndex = -1;
            foreach (Dots dots in pDot3DBuffes)
            {
                lineIndex ++;
                for (int i = 0; i < dots.Count; ++i)
                {
                    double tempmpx = 0;
                    double tempmpy = 0;
                    pTrans.LpToMp(dots.GetItem(i).X, dots.GetItem(i).Y, ref tempmpx, ref tempmpy);
                    // Exact floating-point equality, so this only matches positions that came from
                    // the same vertex, such as a vertex snap.
                    if (tempmpx == mapX && tempmpy == mapY)
                        return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Draws every part as a polyline and then marks each picked point in m_Dots, not in the
        /// list passed in. Drawing it again through the same XOR drawer is how callers remove it.
        /// </summary>
        private void DrawLineAndDot(EditXORDraw exord, List<Dots> pDotBuffer)
        {
            exord.SetUnitMode(UnitMode.Logical);
            exord.SetPen(0, 5);
            foreach (Dots tdots in pDotBuffer)
            {
                exord.DrawPolyPolyLine(tdots, false);
            }
            exord.SetBrush(7, 0, 0, 0, 0);
            // 绘制点
            for (int k = 0; k < m_Dots.Count; ++k)
            {
                exord.DrawCircleFill(m_Dots.GetItem(k), 5, false);
            }
        }

        /// <summary>
        /// Creates the sketch list lazily and attaches the control's edit history, so sketch edits
        /// are recorded in it.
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
        /// 获得要素线的几何坐标点
        /// </summary>
        private List<Dots> GetDots()
        {
   
            // Reads the dots of the first loaded sketch node only, one Dots per part; returns null
            // when that node is absent or has no dots. Callers must have a line loaded, since
            // index 0 is read without a check.
            GisSketchList list = GetGisSketchList();
            List<Dots> outPnts = new List<Dots>();
            NodeType type = NodeType.ERRORNODE;
            SketchNode pNode = list[m_CurSketchNodeIndex[0]];
            if (pNode != null)
            {
                pNode.GetDots(out outPnts, out type);
                pNode.Dispose();
                if (outPnts != null && outPnts.Count > 0)
                {
                    return outPnts;
                }
            }
            return null;
        }

        /// <summary>
        /// True when the point equals any picked point in exact X and Y.
        /// </summary>
        private bool IsStartDot(GeoObjects.Geometry.Dot dot)
        {
            for (int i = 0; i < m_Dots.Count; ++i)
            {
                GeoObjects.Geometry.Dot dot1 = m_Dots.GetItem(i);
                if (dot.X == dot1.X && dot.Y == dot1.Y)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when a line is loaded and one of the snap's select items is on the same layer
        /// (by handle) and includes the edited feature's ID.
        /// </summary>
        private bool SnapMe(List<SelectSetItem> ses)
        {
            if (m_MapLayer == null || ses == null || m_Oid == -1)
            {
                return false;
            }
            foreach (SelectSetItem ss in ses)
            {
                if (ss != null && ss.Layer != null && ss.Layer.Handle == m_MapLayer.Handle
                   && ss.IDList != null && ss.IDList.Contains(m_Oid))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Raised after a smoothed line has been written back inside its edit-history step.
        /// </summary>
        public event DataChangedHandler DataChanged;
    }
}
