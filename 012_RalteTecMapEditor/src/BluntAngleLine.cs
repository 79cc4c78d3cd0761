/*
 * Implements an interactive map-editing tool that replaces the corner between two picked points on
 * line features with a circular arc through a third clicked point. For each of the first two
 * picks, a left click goes to the select tool; its Selected handler loads the feature into one
 * shared GisSketchList and replays the click into OnMouseDown. That second pass snaps to an
 * existing vertex, or inserts the perpendicular foot on the nearest segment, and records a
 * BluntDotInfo for the pick. The count of m_Dots (0, 1 or 2) is the tool's phase: with two picks,
 * mouse moves draw a rubber-band arc, and the third click calls Save. Save rebuilds the geometry
 * for the same-part, different-part or different-feature case and writes the sketch list back
 * inside one edit-history record. The context menu discards an unfinished sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
using System.Windows.Forms;
using RalteTec.GISControl.IATool;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 削去钝角线
    /// </summary>
    public class BluntAngleLine : GISBasTool
    {
        /// <summary>
        /// 线节点选择的结构体
        /// </summary>
        public class BluntDotInfo
        {
            /// <summary>
            /// 点所在地图图层
            /// </summary>
            public MapLayer m_MapLayer;

            /// <summary>
            /// 要素oid
            /// </summary>
            public long m_Oid;

            /// <summary>
            /// 线的索引
            /// </summary>
            public int m_LineIndex;

            /// <summary>
            /// 点的索引
            /// </summary>
            public int m_DotIndex;

            /// <summary>
            /// 点的足迹索引
            /// </summary>
            public int m_SketchNodeIndex;
        }

        /// <summary>
        /// 地图控件
        /// </summary>
        private MapControl m_control;

        /// <summary>
        /// 选择工具
        /// </summary>
        private SelectTool m_SelectTool;

        /// <summary>
        /// 捕捉工具
        /// </summary>
        private SnapTool m_SnapTool;

        /// <summary>
        /// 当前选择的图层
        /// </summary>
        private MapLayer m_MapLayer;

        /// <summary>
        /// 工具栏提示信息
        /// </summary>
        private RalteTec.MapEditor.Plugin.LineOperTipMessage operLineTipMessage;

        /// <summary>
        /// 当前工具使用的GisSketchList
        /// </summary>
        private GisSketchList m_GisSketchList;

        /// <summary>
        /// 第一个节点信息
        /// </summary>
        private BluntDotInfo m_FirstDotInfo;

        /// <summary>
        /// 第二个节点信息
        /// </summary>
        private BluntDotInfo m_ThirdDotInfo;

        /// <summary>
        /// 上一次点击的位置
        /// </summary>
        private System.Drawing.Point m_LastPoint;

        /// <summary>
        /// 上一次移动的点
        /// </summary>
        private Dot m_LastMoveDot;

        /// <summary>
        /// 数据修改事件
        /// </summary>
        public event DataChangedHandler DataChanged;

        /// <summary>
        /// 当前选择的要素oid
        /// </summary>
        private long m_Oid = -1;

        /// <summary>
        /// 当前选择的足迹索引
        /// </summary>
        private int m_SketchNodeIndex = -1;

        /// <summary>
        /// 已输入的点
        /// </summary>
        private Dots m_Dots = new Dots();

        /// <summary>
        /// 是否使用选择工具
        /// </summary>
        private bool m_UseSelectTool = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public BluntAngleLine(MapControl control, Transformation trans)
        {
            // Sets up the tool: a snap tool for capturing points, a click select tool whose
            // Selected event feeds SelectTool_Selected, and the activation and refresh handlers.
            // Every later coordinate conversion reads m_control.Transformation.
            m_control = control;

            //捕捉工具
            m_SnapTool = new SnapTool(m_control);

            //选择设置
            SelectOption selOpt = new SelectOption();
            // Click selection of one feature at a time. SelectTool_Selected reads only the first
            // layer item and its first oid, so any extra hits would be ignored anyway.
            selOpt.DataType = SelectDataType.SelectData;
            selOpt.LayerCtrl = SelectLayerControl.SelectFix;
            selOpt.SelMode = SelectMode.SelectOne;
            selOpt.UnMode = UnionMode.Reset;
            m_SelectTool = new SelectTool(control, SelectType.Click, selOpt);
            // SelectTool_Selected is the only path by which a feature becomes the target of a
            // pick. It replays the stored click back into OnMouseDown.
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            // Deactivation only pauses the select tool, and Cancel only cancels it and resets the
            // cursor. Neither clears m_Dots, the picked point infos or the loaded sketch nodes.
            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);

            // Both refresh handlers draw the same overlay. Drawing a figure a second time with the
            // XOR drawer removes it, so the overlay is taken off before a redraw and put back
            // afterwards.
            this.PreRefresh += new ToolEventHandler(tool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);

            // The tip message is built for the blunt-angle operation type. Process() is called
            // again after each accepted pick, and with a mouse-button argument on right clicks and
            // on completion, to update the prompt.
            operLineTipMessage = new RalteTec.MapEditor.Plugin.LineOperTipMessage((int)Plugin.LineOperTipMessage.LineOperType.BluntLineAngle, control);
            //显示工具栏提示信息
            operLineTipMessage.Process();
        }

        /// <summary>
        /// 工具激活时处理事件
        /// </summary>
        private void tool_Active(object sender, GISEventArgs e)
        {
            // Ends any flashing before switching to the crosshair cursor. After the select tool
            // starts, the current selection set flashes again.
            m_control.EndFlash();
            m_control.Cursor = System.Windows.Forms.Cursors.Cross;

            m_SelectTool.Start();

            m_control.FlashSelectSet();
        }

        /// <summary>
        /// 工具失活时处理事件
        /// </summary>
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            // Only pauses the select tool, so a pick sequence already in progress is still there
            // when the tool is activated again.
            m_SelectTool.Pause();
        }

        /// <summary>
        /// 工具取消事件
        /// </summary>
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            m_SelectTool.Cancel();
            m_control.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 屏幕重绘前处理
        /// </summary>
        private void tool_PreRefresh(object sender, GISEventArgs e)
        {
            // With no picks, no XOR marks are on screen and there is nothing to toggle.
            if (m_Dots.Count == 0)
            {
                return;
            }

            // Overlay drawing happens in the layer's source spatial reference. Every SetSourceSRef
            // in this class is paired with ResumeSourceSRef on each exit path, including the early
            // returns in OnMouseDown.
            TransParam transParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
            EditXORDraw draw = new EditXORDraw(m_control.Display);
            draw.Begin(System.IntPtr.Zero);
            // Draws the pick circles and then, if the cursor has moved while two points were
            // picked, the rubber-band arc. DrawArc ignores a null m_LastMoveDot.
            DrawLineAndDot(draw);
            draw.EndNoBlt();

            DrawArc(m_LastMoveDot);
            OperTransformation.ResumeSourceSRef(transParam);
        }

        /// <summary>
        /// 屏幕重绘之后处理
        /// </summary>
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            // Draws the same overlay as tool_PreRefresh over the fresh map image. The snap and
            // select tools then restore their own marks.
            if (m_Dots.Count != 0)
            {
                TransParam transParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                EditXORDraw draw = new EditXORDraw(m_control.Display);
                draw.Begin(System.IntPtr.Zero);
                DrawLineAndDot(draw);
                draw.EndNoBlt();

                DrawArc(m_LastMoveDot);
                OperTransformation.ResumeSourceSRef(transParam);
            }
            m_SnapTool.PostRefresh();
            m_SelectTool.PostRefresh();
        }

        //点击事件
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_control.Cursor = System.Windows.Forms.Cursors.Cross;

            //刷新捕捉轨迹
            m_SnapTool.PostRefresh();
            // Clears the snap marks from the last move and resets the snap state, so this click is
            // judged on its own snap result.
            m_SnapTool.ResetState();

            // Left clicks advance the pick sequence. Right clicks only update the tip message;
            // OnContextMenu is where a sequence is abandoned.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)//左键处理
            {
                // For the first two picks, one left click is handled twice. First it goes to the
                // select tool while m_UseSelectTool is true. If a feature is selected,
                // SelectTool_Selected sets the flag to false and calls OnMouseDown again with
                // m_LastPoint, which then lands in the else branch. If nothing is selected, the
                // click ends here.
                if (m_Dots.Count < 2 && m_UseSelectTool)
                {
                    m_LastPoint = e.Location;
                    m_SelectTool.PostRefresh();
                    m_SelectTool.OnMouseDown(sender, e);
                    m_SelectTool.OnMouseUp(sender, e);
                }
                else
                {
                    // Re-arming the flag sends the next pick click through the select tool again.
                    // Once two points are picked the flag no longer matters, because m_Dots.Count
                    // < 2 already fails.
                    m_UseSelectTool = true;
                    //第一点或第二点
                    //对结点图层初始化
                    GetGisSketchList();

                    Dot pDot = new Dot();

                    TransParam transParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

                    //用户输入的原始点-地理点
                    double x = 0;
                    double y = 0;
                    // Converts the window point to logical coordinates. x and y keep this raw,
                    // unsnapped point, which Save uses as the arc's pass-through point on the
                    // third click. A failed conversion falls back to a default Dot instead of
                    // stopping.
                    Dot orgPnt = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
                    if (orgPnt == null)
                    {
                        orgPnt = new Dot();
                    }
                    x = orgPnt.X;
                    y = orgPnt.Y;

                    // Device coordinates of the raw click. For the first two picks they are
                    // replaced by the device form of the snapped point below.
                    Dot lastPnot = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null, orgPnt);
                    if (lastPnot == null)
                    {
                        lastPnot = new Dot();
                    }
                    //用于后续的识别捕捉左键与右键
                    double xFirst = lastPnot.X;
                    double yFirst = lastPnot.Y;

                    // With fewer than two picks, this click places an arc end point on the feature
                    // just selected.
                    if (m_Dots.Count < 2)
                    {
                        List<SelectSetItem> ses = null;
                        // The snap tool returns the snapped map point and the features it snapped
                        // to. The device form of that point is what the segment search measures
                        // against.
                        Dot lastDot = m_SnapTool.OnMouseDown(sender, e, out ses);
                        lastPnot = CoordinateTran.Mp2Dp(m_control.Transformation, (MapLayer)null, lastDot);
                        if (lastPnot == null)
                        {
                            lastPnot = new Dot();
                        }
                        xFirst = lastPnot.X;
                        yFirst = lastPnot.Y;

                        bool isChange = false;
                        int lineIndex = -1;
                        // Reads the parts of the node loaded by SelectTool_Selected.
                        // m_SketchNodeIndex is always the node of the most recently selected
                        // feature.
                        List<Dots> pDot3DBuffies = GetDots(m_SketchNodeIndex);
                        // pnt >= 0 only when the snapped map point equals a vertex exactly after
                        // logical-to-map conversion. In that case the vertex is reused and nothing
                        // is inserted.
                        int pnt = PntIsLinePnt(pDot3DBuffies, lastDot.X, lastDot.Y, m_control.Transformation, out lineIndex);

                        int dotIndex = -1;
                        
                        if (pnt >= 0)
                        {
                            // Copies the existing vertex's stored logical coordinates into pDot,
                            // and isChange stays false.
                            Dot tmp = pDot3DBuffies[lineIndex].GetItem(pnt);
                            pDot.X = tmp.X;
                            pDot.Y = tmp.Y;
                        }
                        else
                        {
                            // Not on a vertex: the nearest segment within the snap radius,
                            // measured in device pixels, is searched. The call fills dotIndex with
                            // the insert position counted across all parts of the node, pnt with
                            // the index inside its part, and lineIndex with the part.
                            Dot secendPoint = new Dot();
                            Dot prePoint = null;
                            Dot nextPoint = null;
                            
                            if (!ConfirmPntOnLine(pDot3DBuffies,
                                                xFirst, yFirst, CommMethods.GetSnapRadius(m_control),
                                                m_control.Transformation,
                                                ref secendPoint, ref prePoint, ref nextPoint,
                                                  ref dotIndex, ref lineIndex, ref pnt))
                            {
                                // The click is too far from every segment of the selected line, so
                                // nothing is recorded. m_UseSelectTool is already true, so the
                                // next click starts with a fresh selection.
                                OperTransformation.ResumeSourceSRef(transParam);
                                return 0;
                            }

                            // If the snap hit the selected feature itself, the snapped map point
                            // is used. Otherwise the perpendicular foot is used, converted from
                            // device coordinates. In both cases pDot ends up in logical
                            // coordinates.
                            if (SnapMe(ses))
                            {
                                Dot secendP = CoordinateTran.Mp2Lp(m_control.Transformation, (MapLayer)null, lastDot.Clone());
                                x = secendP.X;
                                y = secendP.Y;
                                pDot.X = x;
                                pDot.Y = y;
                            }
                            else
                            {
                                Dot secendP = CoordinateTran.Dp2Lp(m_control.Transformation, (MapLayer)null, secendPoint.Clone());
                                if (secendP == null)
                                {
                                    secendP = new Dot();
                                }
                                pDot.X = secendP.X;
                                pDot.Y = secendP.Y;
                            }
                            // Marks pDot as a new vertex to be inserted at dotIndex. After that
                            // insertion, pnt is the vertex's index inside its part.
                            isChange = true;
                        }

                        //起点不能和第一点或者第二点重合
                        if (IsStartDot(pDot))
                        {
                            // A pick equal to an earlier pick is dropped before any vertex is
                            // inserted, so the line is left unchanged.
                            OperTransformation.ResumeSourceSRef(transParam);
                            return 0;
                        }

                        // Marks the accepted pick with a filled radius-5 circle. DrawLineAndDot
                        // draws the identical circle later, and that second drawing is what
                        // removes the mark.
                        EditXORDraw draw = new EditXORDraw(m_control.Display);
                        draw.Begin(System.IntPtr.Zero);
                        draw.SetUnitMode(UnitMode.Geographic);
                        draw.SetPen(0, 5);
                        draw.SetBrush(7, 0x000000, 0, 0x000000, 0);
                        draw.DrawCircleFill(pDot, 5, false);
                        draw.EndNoBlt();
                        switch (m_Dots.Count)
                        {
                            // Stores where the first pick lies: layer, feature, part, vertex index
                            // and sketch node. Save rebuilds the geometry from these indices.
                            case 0:
                                //给第一个节点信息赋值
                                m_FirstDotInfo = new BluntDotInfo();
                                m_FirstDotInfo.m_MapLayer = m_MapLayer;
                                m_FirstDotInfo.m_Oid = m_Oid;
                                m_FirstDotInfo.m_LineIndex = lineIndex;
                                m_FirstDotInfo.m_DotIndex = pnt;
                                m_FirstDotInfo.m_SketchNodeIndex = m_SketchNodeIndex;
                                break;
                            case 1:
                                //给第二个节点信息赋值
                                m_ThirdDotInfo = new BluntDotInfo();
                                m_ThirdDotInfo.m_MapLayer = m_MapLayer;
                                m_ThirdDotInfo.m_Oid = m_Oid;
                                m_ThirdDotInfo.m_LineIndex = lineIndex;
                                m_ThirdDotInfo.m_DotIndex = pnt;
                                m_ThirdDotInfo.m_SketchNodeIndex = m_SketchNodeIndex;

                                // When both picks lie on the same part of the same feature, and
                                // the second vertex is inserted at or before the first one's
                                // index, that insertion pushes the first vertex one place right.
                                // Example: the first pick sits at index 4 and the second is
                                // inserted at 2, so the first moves to 5 and its stored index is
                                // incremented. Reusing an existing vertex (isChange false) shifts
                                // nothing.
                                if (((DocumentItem)m_FirstDotInfo.m_MapLayer).Handle == ((DocumentItem)m_ThirdDotInfo.m_MapLayer).Handle &&
                                    m_FirstDotInfo.m_Oid == m_ThirdDotInfo.m_Oid &&
                                    m_FirstDotInfo.m_LineIndex == m_ThirdDotInfo.m_LineIndex)
                                {
                                    if (m_ThirdDotInfo.m_DotIndex <= m_FirstDotInfo.m_DotIndex)
                                    {
                                        if (isChange)
                                        {
                                            m_FirstDotInfo.m_DotIndex++;
                                        }
                                    }
                                }
                                break;
                        }

                        // Inserts the foot point into the sketch node now, so the stored indices
                        // refer to a real vertex. The change stays in the sketch list until Save
                        // calls UpdateTo, or it is dropped when the list is cleared.
                        if (isChange)
                        {
                            GetGisSketchList()[m_SketchNodeIndex].InsertDot(dotIndex, new Dot3D(pDot.X, pDot.Y, 0));
                        }
                        // m_Dots holds the logical coordinates of the picks in pick order. Its
                        // count is the tool's phase.
                        m_Dots.Append(pDot);
                        if (operLineTipMessage != null)
                        {
                            operLineTipMessage.Process();
                        }
                    }
                    else if (m_Dots.Count == 2)
                    {
                        // Third click: the raw logical click point becomes the point the arc must
                        // pass through. Save also clears m_Dots, which ends the sequence.
                        Save(new Dot(x, y));
                        if (operLineTipMessage != null)
                        {
                            operLineTipMessage.Process(System.Windows.Forms.MouseButtons.Right);
                        }
                    }

                    OperTransformation.ResumeSourceSRef(transParam);
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)//右键处理
            {
                if (operLineTipMessage != null)
                {
                    // Right clicks only move the toolbar prompt along. They do not change picks or
                    // geometry.
                    operLineTipMessage.Process(e.Button);
                }
            }

            return 0;
        }

        //弹起事件
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        //移动事件
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // With two picks, the cursor drives a rubber-band preview of the arc. Otherwise the
            // move only feeds the snap tool's tracking.
            if (m_Dots.Count == 2)
            {
                // Uses the first pick's layer, because m_MapLayer may already point at the second
                // feature.
                TransParam transParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_FirstDotInfo.m_MapLayer);

                double x = 0;
                double y = 0;
                //原始点
                Dot orgPnt = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
                if (orgPnt == null)
                {
                    orgPnt = new Dot();
                }

                x = orgPnt.X;
                y = orgPnt.Y;

                Dot lastPnot = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null, orgPnt);
                if (lastPnot == null)
                {
                    lastPnot = new Dot();
                }

                double xFirst = lastPnot.X;
                double yFirst = lastPnot.Y;

                Dot pDot = new Dot(x, y);

                // Redrawing the previous preview removes it. The new preview is then drawn and
                // remembered, so the next move, refresh, Save or context menu can remove it in
                // turn.
                if (m_LastMoveDot != null)
                {
                    DrawArc(m_LastMoveDot);
                }
                DrawArc(pDot);

                m_LastMoveDot = pDot;

                OperTransformation.ResumeSourceSRef(transParam);
            }
            else
            {
                m_SnapTool.OnMouseMove(sender, e);
            }

            return 0;
        }

        /// <summary>
        /// 鼠标双击事件
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 鼠标滚轮事件
        /// </summary>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 键盘按下事件处理
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 键盘释放时处理事件
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 右键返回事件
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            // Abandons the current sequence. It removes the circles and the preview and forgets
            // the last cursor point. It clears the sketch list, which discards any inserted foot
            // vertices without calling UpdateTo, and empties the picks. It returns 1 only when
            // there was a sequence to discard.
            if (m_Dots.Count > 0)
            {
                TransParam transParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                EditXORDraw draw = new EditXORDraw(m_control.Display);
                draw.Begin(System.IntPtr.Zero);
                DrawLineAndDot(draw);
                draw.EndNoBlt();

                DrawArc(m_LastMoveDot);
                m_LastMoveDot = null;
                GetGisSketchList().Clear();
                m_Dots.Clear();
                OperTransformation.ResumeSourceSRef(transParam);

                return 1;
            }
            return 0;
        }

        public override int SubType
        {
            get
            {
                // The tool reports a fixed subtype of 0.
                return 0;
            }
        }

        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // Ignored when the selection failed or is null, or when both end points are already
            // picked, so the third click can never start a selection.
            if (!e.IsSuccess || m_Dots.Count >= 2 || e.SelSet == null)
            {
                return;
            }

            List<SelectSetItem> items = e.SelSet.Get();
            if (items.Count == 0)
            {
                return;
            }

            // Only the first layer item and its first oid are used. An item with no ids is
            // ignored.
            SelectSetItem item = items[0];
            if (item.IDList.Count == 0)
            {
                return;
            }

            MapLayer layer = item.Layer;
            long it = item.IDList[0];

            //判断该数据是不是符号化图元，若是则提示不支持符号化图元
            bool isSymbolItem = false;
            // Loads the feature into a throwaway sketch list only to inspect its node types. Any
            // node other than gwCenterSketch makes the feature rejected with a message. The nodes
            // and the list are disposed before returning, so the shared list is untouched by this
            // check.
            GisSketchList symbolSl = new GisSketchList();
            List<SketchNode> nodes1 = new List<SketchNode>();
            symbolSl.LoadFrom(layer, it, ref nodes1);
            foreach (SketchNode sn in nodes1)
            {
                if( sn.Type != NodeType.gwCenterSketch)
                {
                    isSymbolItem = true;
                    break;
                }
            }
            foreach (SketchNode sn in nodes1)
            {
                sn.Dispose();
            }
            symbolSl.Clear();
            symbolSl.Dispose();
            if (isSymbolItem)
            {
                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                return;
            }

            switch (m_Dots.Count)
            {
                // First pick: the shared list is cleared so it holds only this feature. A feature
                // that loads as zero nodes or several is rejected, and any loaded nodes are
                // removed from the list.
                case 0:
                    {
                        //对结点图层初始化
                        GisSketchList sl = GetGisSketchList();
                        sl.Clear();

                        List<SketchNode> nodes = new List<SketchNode>();
                        sl.LoadFrom(layer, it, ref nodes);
                        if (nodes.Count != 1)
                        {
                            foreach (SketchNode sn in nodes)
                            {
                                sl.DeleteNode(sn);
                            }
                            return;
                        }
                        // Remembers which node in the shared list belongs to this feature.
                        // OnMouseDown and the BluntDotInfo read it from there.
                        m_SketchNodeIndex = sl.GetNodeIndex(nodes[0]);
                    }
                    break;
                // Second pick: on the same feature (same layer handle and oid) the already loaded
                // node is reused, keeping any vertex the first pick inserted. A different feature
                // is loaded alongside, so both nodes live in one list and a single UpdateTo writes
                // both.
                case 1:
                    {
                        //是不是第一次选的要素
                        if (m_MapLayer != null && ((DocumentItem)m_MapLayer).Handle == ((DocumentItem)layer).Handle &&
                            it == m_Oid)
                        {

                        }
                        else
                        {
                            //对结点图层初始化
                            GisSketchList sl = GetGisSketchList();
                            List<SketchNode> nodes = new List<SketchNode>();
                            sl.LoadFrom(layer, it, ref nodes);
                            if (nodes.Count != 1)
                            {
                                foreach (SketchNode sn in nodes)
                                {
                                    sl.DeleteNode(sn);
                                }
                                return;
                            }
                            m_SketchNodeIndex = sl.GetNodeIndex(nodes[0]);
                        }
                    }
                    break;
            }

            // Makes this the current feature and sets the flag so the replayed click skips the
            // select tool. It clears the selection, then replays the stored click location as a
            // left click to place the point on this feature.
            m_MapLayer = layer;
            m_Oid = it;
            m_UseSelectTool = false;
            e.SelSet.Clear();
            OnMouseDown(this, new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, m_LastPoint.X, m_LastPoint.Y, 1));
            
        }

        /// <summary>
        /// 画弧线 
        /// </summary>
        private void DrawArc(Dot secendDot)
        {
            // The argument is null before the cursor has moved with two picks, and again after
            // Save or the context menu reset it.
            if (secendDot == null)
            {
                return;
            }

            Dot center = null;
            double startAngle;
            double swingAngle;
            double roundRadius;
            bool clockWise;

            // Fits an arc through three points: first pick, cursor, second pick. The angles come
            // back in radians, which is why they are converted to degrees below. The radius comes
            // back in logical units.
            GisMath.CalArcParam(m_Dots.GetItem(0), secendDot, m_Dots.GetItem(1), out center, out startAngle, out swingAngle, out roundRadius, out clockWise);

            EditXORDraw draw = new EditXORDraw(m_control.Display);
            draw.Begin(System.IntPtr.Zero);//开始绘制
            draw.SetUnitMode(UnitMode.Geographic);//设置绘制方式
            draw.SetPen(0, 5);//边线
            // Draws straight lines from each pick to the cursor, together with the arc, so the
            // user sees the corner being replaced.
            draw.DrawLine(m_Dots.GetItem(0), secendDot, false);
            draw.DrawLine(secendDot, m_Dots.GetItem(1), false);

            //把半径转换成地理坐标系下的
            Transformation trans = m_control.Display.GetTransformation();
            double sAX = 0;
            double sAY = 0;
            double sBX = 0;
            double sBY = 0;
            trans.LpToMp(0, 0, ref sAX, ref sBY);
            trans.LpToMp(roundRadius, 0, ref sBX, ref sAY);
            double rrr = GisMath.DistanceOf2Pnt(sBX, sAY, sAX, sBY);

            draw.DrawArc(center, rrr, (startAngle * 180.0 / Math.PI), (swingAngle * 180.0 / Math.PI), false);
            draw.EndNoBlt();
        }


        /// <summary>
        /// 确认点是否在线上,并获取点在线上的节点对象和在节点线上的索引
        /// </summary>
        private bool ConfirmPntOnLine(List<Dots> pDot3DBuffes, double InX,
           double InY, int Radius, Transformation pTrans, ref Dot OutPnt, ref Dot prePnt, ref Dot nextPnt, ref int DotIndex, ref int lineIndex, ref int dotIndex)
        {
            // Finds the closest segment to a device point among segments whose perpendicular foot
            // falls inside them and whose distance is within Radius. It returns false if none
            // qualify. DotIndex receives the insert position counted across the node, lineIndex
            // the part, and dotIndex the end-vertex index within the part. OutPnt receives the
            // foot in device coordinates.
            double MinDis = double.MaxValue;
            Dot dot1 = new Dot(0, 0);
            Dot dot2 = new Dot(0, 0);
            double dis;

            Dot tempP = new Dot();
            Dot tempEndPnt = new Dot();
            Dot pnt2 = new Dot();
            Dot pOutPnt = new Dot();
            bool bFind = false;

            //顺便统计上所有的点的个数
            int pPointCount = 0;
            // pPointCount sums the vertex counts of earlier parts. Example: with parts of 4 and 5
            // vertices, a hit between vertices 2 and 3 of the second part gives lineIndex 1,
            // dotIndex 3 and DotIndex 4 + 3 = 7.
            int count = pDot3DBuffes.Count;
            for (int i = 0; i < count; i++)
            {
                Dots pDot3DBuf = pDot3DBuffes[i];
                if (i > 0)
                {
                    pPointCount += pDot3DBuffes[i - 1].Count;
                }

                //这里还是采用节点的缓存节点
                for (int nIndex = 1; nIndex < pDot3DBuf.Count; nIndex++)
                {
                    double dx = 0;
                    double dy = 0;
                    // Stored vertices are logical coordinates. Both segment ends are converted to
                    // device coordinates so the distance compares directly with the snap radius in
                    // pixels.
                    pTrans.LpToDp(pDot3DBuf.GetItem(nIndex - 1).X, pDot3DBuf.GetItem(nIndex - 1).Y, ref dx, ref dy);
                    dot1.X = dx; dot1.Y = dy;
                    pTrans.LpToDp(pDot3DBuf.GetItem(nIndex).X, pDot3DBuf.GetItem(nIndex).Y, ref dx, ref dy);
                    dot2.X = dx; dot2.Y = dy;
                    //获取垂直交点,用设备坐标判断
                    if (GisMath.VerticalPtInLine(dot1.X, dot1.Y, dot2.X, dot2.Y, InX, InY))
                    {
                        dis = GisMath.DisOfPt2Line(dot1.X, dot1.Y, dot2.X, dot2.Y, InX, InY);
                        if (dis <= Radius)
                        {
                            // The comparison is strict, so on equal distances the segment found
                            // first keeps the match.
                            if (MinDis > dis)
                            {
                                {
                                    tempP.X = dot1.X;
                                    tempP.Y = dot1.Y;
                                    tempEndPnt.X = dot2.X;
                                    tempEndPnt.Y = dot2.Y;
                                    pnt2.X = InX;
                                    pnt2.Y = InY;

                                    // Computes the foot point. If its distance to the click
                                    // differs from dis by more than 1e-7, the segment is skipped
                                    // and does not set bFind.
                                    GisMath.GetAVectDot(tempP, tempEndPnt, pnt2, out pOutPnt);

                                    if (Math.Abs(GisMath.DistanceOf2Pnt(InX, InY, pOutPnt.X, pOutPnt.Y) - dis) > 0.0000001)
                                    {
                                        continue;
                                    }

                                    lineIndex = i;
                                    dotIndex = nIndex;

                                    DotIndex = pPointCount + nIndex;
                                    MinDis = dis;
                                    // prePnt and nextPnt are the segment's stored end vertices.
                                    // OutPnt is copied field by field into the caller's Dot.
                                    prePnt = pDot3DBuf.GetItem(nIndex - 1);
                                    nextPnt = pDot3DBuf.GetItem(nIndex);
                                    OutPnt.X = pOutPnt.X;
                                    OutPnt.Y = pOutPnt.Y;
                                }
                                bFind = true;
                            }
                        }
                    }
                }
            }

            return bFind;  //找到,返回true
        }


        /// <summary>
        /// 点是否是线上的节点
        /// </summary>
        private int PntIsLinePnt(List<Dots> pDot3DBuffes, double mapX, double mapY, Transformation pTrans, out int lineIndex)
        {
            // Converts each vertex from logical to map coordinates and compares exactly with the
            // given map point. It returns the index within the part. lineIndex counts the parts
            // visited, so without a match it ends at the last part's index, or -1 when there are
            // no parts.
            lineIndex = -1;

            foreach(Dots pDot3DBuf in pDot3DBuffes)
            {
                lineIndex++;
                for (int nIndex = 0; nIndex < pDot3DBuf.Count; nIndex++)
                {
                    double x = 0;
                    double y = 0;

                    pTrans.LpToMp(pDot3DBuf.GetItem(nIndex).X, pDot3DBuf.GetItem(nIndex).Y, ref x, ref y);
                    if (x == mapX && y == mapY)
                    {
                        return nIndex;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// 画线上以及母线的点
        /// </summary>
        private void DrawLineAndDot(EditXORDraw exord)
        {
            // Draws a filled radius-5 circle at each pick. The same circles are drawn in
            // OnMouseDown when a pick is accepted, so each call toggles them on or off.
            exord.SetUnitMode(UnitMode.Geographic);

            //画线
            exord.SetPen(0, 5);
            exord.SetBrush(7, 0x000000, 0, 0x000000, 0);
            for (int i = 0; i < m_Dots.Count; i++)
            {
                exord.DrawCircleFill(m_Dots.GetItem(i), 5, false);
            }
        }

        /// <summary>
        /// 获取当前工具使用的GisSketchList
        /// </summary>
        private GisSketchList GetGisSketchList()
        {
            // Created once and attached to the control's edit history. The same list is reused for
            // every feature during the tool's life; Clear empties it but keeps the object.
            if (m_GisSketchList == null)
            {
                m_GisSketchList = new GisSketchList();
                m_GisSketchList.AttachHistory(m_control.EditHistory); //关联历史
            }
            return m_GisSketchList;
        }

        /// <summary>
        /// 获取当前的线
        /// </summary>
        private List<Dots> GetDots(int sketchNodeIndex)
        {
            // Reads the parts of the node at the given index as logical point lists. The node
            // wrapper is disposed right after reading. It returns null when the node has no parts.
            GisSketchList sl = GetGisSketchList();
            List<Dots> lines = null;
            NodeType nodeType = NodeType.gwNull;
            SketchNode node = (SketchNode)sl[sketchNodeIndex];
            node.GetDots(out lines, out nodeType);
            node.Dispose();
            if (lines != null && lines.Count > 0)
            {
                return lines;
            }
            return null;
        }

        /// <summary>
        /// 判断击打的点是否和第一点或者第二点相同,相同就不要记录,直接返回
        /// </summary>
        private bool IsStartDot(Dot dot)
        {
            //判断第一个和第二个
            for (int i = 0; i < m_Dots.Count; i++)
            {
                // Exact coordinate equality with any earlier pick. Nearby but unequal points count
                // as different.
                Dot ft = m_Dots.GetItem(i);
                if (dot.X == ft.X && dot.Y == ft.Y)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void Save(Dot secendDot)
        {
            // Removes the pick circles and the arc preview first, so nothing stale remains on
            // screen once the geometry changes.
            if (m_Dots.Count > 0)
            {
                EditXORDraw draw = new EditXORDraw(m_control.Display);
                draw.Begin(System.IntPtr.Zero);
                DrawLineAndDot(draw);
                draw.EndNoBlt();

                DrawArc(m_LastMoveDot);
                m_LastMoveDot = null;
            }

            // Three cases: same feature and same part, same feature but different parts, and
            // different features or layers, which go to FunLine.
            if (m_Dots.Count == 2)
            {
                if (((DocumentItem)m_FirstDotInfo.m_MapLayer).Handle == ((DocumentItem)m_ThirdDotInfo.m_MapLayer).Handle)
                {
                    if (m_FirstDotInfo.m_Oid == m_ThirdDotInfo.m_Oid)
                    {
                        //削一个线的两个点
                        if (m_FirstDotInfo.m_LineIndex == m_ThirdDotInfo.m_LineIndex)
                        {
                            Dot center = null;
                            double startAngle;
                            double swingAngle;
                            double roundRadius;
                            bool clockWise;
                            //两个点的点的索引
                            int firstPoint = m_FirstDotInfo.m_DotIndex;
                            int ScendPoint = m_ThirdDotInfo.m_DotIndex;

                            int ftDot = 0;
                            //计算节点全部编辑后的pnt位置
                            List<Dots> pDot3DBuffes = GetDots(m_FirstDotInfo.m_SketchNodeIndex);
                            for (int j = 0; j < m_FirstDotInfo.m_LineIndex; j++)
                            {
                                ftDot += pDot3DBuffes[j].Count;
                            }

                            // The arc is always computed starting from the pick with the lower
                            // vertex index and ending at the higher one. This keeps its direction
                            // tied to the order of the vertices it replaces.
                            bool sameDir = (firstPoint > ScendPoint);
                            if (sameDir)
                            {
                                GisMath.CalArcParam(m_Dots.GetItem(1), secendDot, m_Dots.GetItem(0), out center, out startAngle, out swingAngle, out roundRadius, out clockWise);
                            }
                            else
                            {
                                GisMath.CalArcParam(m_Dots.GetItem(0), secendDot, m_Dots.GetItem(1), out center, out startAngle, out swingAngle, out roundRadius, out clockWise);
                            }

                            RalteTec.GeoMap.EditUtility.EditDefParam arcSpotEditParam = new RalteTec.GeoMap.EditUtility.EditDefParam();
                            m_control.GisEnvironment.GetEditParam(ref arcSpotEditParam);
                            //离散成点集
                            Dots dskrtPts = GisMath.DisperseArc(arcSpotEditParam.SmoothRadius, center, roundRadius, startAngle, swingAngle, clockWise);

                            // Deletes only the vertices strictly between the two picks. Example:
                            // with min 2, max 6 and ftDot 0, positions 3 through 5 go. Adjacent
                            // picks (difference 1) delete nothing.
                            int minDotIndex = Math.Min(firstPoint, ScendPoint);
                            int maxDotIndex = Math.Max(firstPoint, ScendPoint);
                            SketchNode sn = GetGisSketchList()[m_FirstDotInfo.m_SketchNodeIndex];

                            if ((maxDotIndex - minDotIndex) > 1)
                            {
                                sn.DeleteDot(ftDot + minDotIndex + 1, ftDot + maxDotIndex - 1);
                            }

                            //在削的两点之间插入新的点
                            if (clockWise)
                            {
                                for (int j = 0; j < dskrtPts.Count; j++)
                                {
                                    Dot tmp = dskrtPts.GetItem(j);
                                    sn.InsertDot(ftDot + minDotIndex + 1, new Dot3D(tmp.X, tmp.Y, 0));
                                }
                            }
                            else
                            {
                                for (int j = dskrtPts.Count - 1; j >= 0; j--)
                                {
                                    Dot tmp = dskrtPts.GetItem(j);
                                    sn.InsertDot(ftDot + minDotIndex + 1, new Dot3D (tmp.X, tmp.Y, 0));
                                }
                            }

                            sn.Dispose();

                            //记录历史
                            m_control.EditHistory.Start(this.ToString());
                            m_control.EditHistory.AppendDevEnv(((DocumentItem)m_control.ActiveMap).Handle);
                            GetGisSketchList().UpdateTo();
                            //结束记录
                            m_control.EditHistory.End();
                        }
                        else//同一个要素，但不同的线
                        {
                            // Same feature, different parts: the two parts are joined into one
                            // through the arc.
                            GisSketchList firstSketchList = GetGisSketchList();
                            List<Dots3D> pDot3DBuffes = null;
                            NodeType nodeType = NodeType.gwLine;
                            List<Dots3D> newPart3DBuffs = new List<Dots3D>();

                            SketchNode node1 = (SketchNode)firstSketchList[m_FirstDotInfo.m_SketchNodeIndex];
                            node1.GetDots(out pDot3DBuffes, out nodeType);

                            bool isMerged = false;
                            // The merged part goes where the earlier of the two part indices was.
                            // The later index is skipped through isMerged, and other parts are
                            // copied unchanged, so the feature ends with one part fewer.
                            for (int i = 0; i < pDot3DBuffes.Count; i++)
                            {
                                if (i == m_FirstDotInfo.m_LineIndex || i == m_ThirdDotInfo.m_LineIndex)
                                {
                                    if (!isMerged)
                                    {
                                        Dots3D newDot3DBuffer = new Dots3D();
                                        Dots3D pDot3DBuffer1 = GetFirstNodeInfoDots(m_Dots.GetItem(0));
                                        Dots3D pDot3DBuffer2 = GetThirdNodeInfoDots(m_Dots.GetItem(1));

                                        // The first fragment ends at the first pick. The second
                                        // fragment starts at the second pick, so the arc has to
                                        // run between those two points.
                                        newDot3DBuffer.Append(pDot3DBuffer1);

                                        Dot center = null;
                                        double startAngle;
                                        double swingAngle;
                                        double roundRadius;
                                        bool clockWise;
                                        GisMath.CalArcParam(m_Dots.GetItem(0), secendDot, m_Dots.GetItem(1), out center, out startAngle, out swingAngle, out roundRadius, out clockWise);

                                        RalteTec.GeoMap.EditUtility.EditDefParam arcSpotEditParam = new RalteTec.GeoMap.EditUtility.EditDefParam();
                                        m_control.GisEnvironment.GetEditParam(ref arcSpotEditParam);
                                        //离散成点集
                                        Dots dskrtPts = GisMath.DisperseArc(arcSpotEditParam.SmoothRadius, center, roundRadius, startAngle, swingAngle, clockWise);

                                        // The arc points are appended in whichever order starts
                                        // nearer the first fragment's last vertex. This way the
                                        // joined line runs fragment, arc, fragment without a jump
                                        // back.
                                        if (GisMath.DistanceOf2Pnt(pDot3DBuffer1.GetItem(pDot3DBuffer1.Count - 1).X, pDot3DBuffer1.GetItem(pDot3DBuffer1.Count - 1).Y, dskrtPts.GetItem(0).X, dskrtPts.GetItem(0).Y)
                                            < GisMath.DistanceOf2Pnt(pDot3DBuffer1.GetItem(pDot3DBuffer1.Count - 1).X, pDot3DBuffer1.GetItem(pDot3DBuffer1.Count - 1).Y, dskrtPts.GetItem(dskrtPts.Count - 1).X, dskrtPts.GetItem(dskrtPts.Count - 1).Y))
                                        {
                                            for (int j = 0; j < dskrtPts.Count; j++)
                                            {
                                                newDot3DBuffer.Append(new Dot3D(dskrtPts.GetItem(j).X, dskrtPts.GetItem(j).Y, 0));
                                            }
                                        }
                                        else
                                        {
                                            for (int j = dskrtPts.Count - 1; j >= 0; j--)
                                            {
                                                newDot3DBuffer.Append(new Dot3D(dskrtPts.GetItem(j).X, dskrtPts.GetItem(j).Y, 0));
                                            }
                                        }
                                        newDot3DBuffer.Append(pDot3DBuffer2);

                                        newPart3DBuffs.Add(newDot3DBuffer);
                                        isMerged = true;
                                    }
                                }
                                else
                                {
                                    newPart3DBuffs.Add(pDot3DBuffes[i]);
                                }
                                
                            }

                            // Replaces all parts of the node with the rebuilt list. The feature
                            // itself changes only at UpdateTo below.
                            node1.ClearDots();
                            node1.SetNodeInfo(newPart3DBuffs);
                            node1.Dispose();

                            //记录历史
                            m_control.EditHistory.Start(this.ToString());
                            m_control.EditHistory.AppendDevEnv(((DocumentItem)m_control.ActiveMap).Handle);
                            GetGisSketchList().UpdateTo();
                            //结束记录
                            m_control.EditHistory.End();
                        }
                    }
                    else
                    {
                        // The picks lie on different features (different oid, or a different
                        // layer), so the features are joined by FunLine.
                        FunLine(secendDot);
                    }
                }
                else
                {
                    FunLine(secendDot);
                }

                // Raised after any of the three edits, before the sketch list is emptied.
                if (DataChanged != null)
                {
                    DataChanged(this, EventArgs.Empty);
                }

                //清空sketchList
                GetGisSketchList().Clear();
            }

            // m_Dots is emptied here whatever the count. m_FirstDotInfo is kept and read just
            // below.
            m_Dots.Clear();

            //重绘
            if (m_control.TryRefresh() <= 0)
            {
                // When TryRefresh returns 0 or less, the edited feature is drawn highlighted
                // directly, and the snap and select tools restore their own marks.
                RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(m_control.Display, m_FirstDotInfo.m_MapLayer, m_FirstDotInfo.m_Oid, RalteTec.GeoMap.EditUtility.EditDrawMode.Hilighted, true);
                m_SnapTool.PostRefresh();
                m_SelectTool.PostRefresh();
            }
        }

        //两个点不在一个要素上操作函数
        private void FunLine(Dot secendDot)
        {
        
            {
                double startAngle;
                double swingAngle;
                double roundRadius;
                bool clockWise;
                Dot center = null;

                // Both features' nodes live in the same shared sketch list; both variables below
                // refer to that one object. A single UpdateTo therefore writes the extended first
                // feature and the shortened second one.
                GisSketchList firstSketchList = GetGisSketchList();
                List<Dots3D> pDot3DBuffes = null;
                NodeType nodeType = NodeType.gwLine;
                List<Dots3D> newPart3DBuffs = new List<Dots3D>();

                SketchNode node = (SketchNode)firstSketchList[m_FirstDotInfo.m_SketchNodeIndex];
                node.GetDots(out pDot3DBuffes, out nodeType);

                // The first feature's picked part is replaced by first fragment, arc and second
                // fragment, where the second fragment is copied from the other feature. Its other
                // parts are copied unchanged.
                for (int i = 0; i < pDot3DBuffes.Count; i++)
                {
                    if (i == m_FirstDotInfo.m_LineIndex )
                    {
                        {
                            Dots3D newDot3DBuffer = new Dots3D();
                            Dots3D pDot3DBuffer1 = GetFirstNodeInfoDots(m_Dots.GetItem(0));
                            Dots3D pDot3DBuffer2 = GetThirdNodeInfoDots(m_Dots.GetItem(1));

                            newDot3DBuffer.Append(pDot3DBuffer1);

                            GisMath.CalArcParam(m_Dots.GetItem(0), secendDot, m_Dots.GetItem(1), out center, out startAngle, out swingAngle, out roundRadius, out clockWise);

                            RalteTec.GeoMap.EditUtility.EditDefParam arcSpotEditParam = new RalteTec.GeoMap.EditUtility.EditDefParam();
                            m_control.GisEnvironment.GetEditParam(ref arcSpotEditParam);
                            //离散成点集
                            Dots dskrtPts = GisMath.DisperseArc(arcSpotEditParam.SmoothRadius, center, roundRadius, startAngle, swingAngle, clockWise);

                            // The arc points are ordered to start nearer the first fragment's end,
                            // as in the same-feature merge in Save.
                            if (GisMath.DistanceOf2Pnt(pDot3DBuffer1.GetItem(pDot3DBuffer1.Count - 1).X, pDot3DBuffer1.GetItem(pDot3DBuffer1.Count - 1).Y, dskrtPts.GetItem(0).X, dskrtPts.GetItem(0).Y)
                                    < GisMath.DistanceOf2Pnt(pDot3DBuffer1.GetItem(pDot3DBuffer1.Count - 1).X, pDot3DBuffer1.GetItem(pDot3DBuffer1.Count - 1).Y, dskrtPts.GetItem(dskrtPts.Count - 1).X, dskrtPts.GetItem(dskrtPts.Count - 1).Y))
                            {
                                for (int j = 0; j < dskrtPts.Count; j++)
                                {
                                    newDot3DBuffer.Append(new Dot3D(dskrtPts.GetItem(j).X, dskrtPts.GetItem(j).Y, 0));
                                }
                            }
                            else
                            {
                                for (int j = dskrtPts.Count - 1; j >= 0; j--)
                                {
                                    newDot3DBuffer.Append(new Dot3D(dskrtPts.GetItem(j).X, dskrtPts.GetItem(j).Y, 0));
                                }
                            }

                            newDot3DBuffer.Append(pDot3DBuffer2);

                            newPart3DBuffs.Add(newDot3DBuffer);
                        }
                    }
                    else
                    {
                        newPart3DBuffs.Add(pDot3DBuffes[i]);
                    }
                }

                node.ClearDots();
                node.SetNodeInfo(newPart3DBuffs);
                node.Dispose();
                
                GisSketchList secendSketchList = GetGisSketchList();
                bool isDeleteNode = false;
                List<Dots3D> pDot3DBuffes1 = null;
                NodeType nodeType1 = NodeType.gwLine;
                List<Dots3D> newPart3DBuffs1 = new List<Dots3D>();

                SketchNode node1 = (SketchNode)secendSketchList[m_ThirdDotInfo.m_SketchNodeIndex];
                node1.GetDots(out pDot3DBuffes1, out nodeType1);

                // The second feature loses the part that was joined in. If that was its only part,
                // its node is removed from the sketch list and the feature is marked for deletion
                // below.
                if (pDot3DBuffes1.Count > 1)
                {
                    isDeleteNode = false;
                    for (int i = 0; i < pDot3DBuffes1.Count; i++)
                    {
                        if (i != m_ThirdDotInfo.m_LineIndex)
                        {
                            newPart3DBuffs1.Add(pDot3DBuffes1[i]);
                        }
                    }

                    node1.ClearDots();
                    node1.SetNodeInfo(newPart3DBuffs1);
                }
                else
                {
                    firstSketchList.DeleteNode(node1);
                    isDeleteNode = true;
                }

                node1.Dispose();

                //记录历史
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv(((DocumentItem)m_control.ActiveMap).Handle);
                GetGisSketchList().UpdateTo();

                // The second feature is deleted through a DataEditOper bound to the same edit
                // history, inside the record opened above. One undo entry therefore covers both
                // the merge and the deletion.
                if (isDeleteNode)
                {
                    SelectSet second = new SelectSet();
                    List<long> oids = new List<long>();
                    oids.Add(m_ThirdDotInfo.m_Oid);
                    second.Append(m_ThirdDotInfo.m_MapLayer, oids);
                    RalteTec.GeoMap.EditUtility.DataEditOper oper = new RalteTec.GeoMap.EditUtility.DataEditOper(second, m_control.EditHistory);
                    oper.Delete();
                    second.Clear();
                }

                //结束记录
                m_control.EditHistory.End();
            }
        }

        /// <summary>
        /// 获取该点的捕捉对象是否是操作线
        /// </summary>
        private bool SnapMe(List<SelectSetItem> ses)
        {
            // Returns true when any snapped item is the current feature, meaning the same layer
            // handle and an ID list containing m_Oid. It returns false when no feature has been
            // selected yet (layer null or oid -1) or when the snap reported no hits.
            if (m_MapLayer == null || ses == null || m_Oid == -1)
            {
                return false;
            }

            foreach(SelectSetItem item in ses)
            {
                if (item != null && item.Layer != null && ((DocumentItem)item.Layer).Handle == ((DocumentItem)m_MapLayer).Handle &&
                    item.IDList != null && item.IDList.Contains(m_Oid))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 获取第一个节点的数据
        /// </summary>
        private Dots3D GetFirstNodeInfoDots(Dot dot)
        {
            // Returns the first pick's part trimmed so that it ends at the picked vertex, dropping
            // the stub toward the nearer end. Example: with 10 vertices and a pick at index 2
            // nearer the start, the result is 9 down to 2. With a pick at 7 nearer the end, the
            // result is 0 to 7. Z is set to 0, and the result is null when the part index is not
            // found.
            Dots3D pDot3DBuffes = null;
            List<Dots> pDot3DBuffes1 = GetDots(m_FirstDotInfo.m_SketchNodeIndex);
            for (int i = 0; i < pDot3DBuffes1.Count; i++)
            {
                if (i == m_FirstDotInfo.m_LineIndex)
                {
                    Dot startPnt = pDot3DBuffes1[i].GetItem(0);
                    Dot endPnt = pDot3DBuffes1[i].GetItem(pDot3DBuffes1[i].Count - 1);
                    pDot3DBuffes = new Dots3D();
                    if (GisMath.DistanceOf2Pnt(startPnt.X, startPnt.Y, dot.X, dot.Y) < GisMath.DistanceOf2Pnt(endPnt.X, endPnt.Y, dot.X, dot.Y))
                    {
                        for (int j = pDot3DBuffes1[i].Count - 1; j >= m_FirstDotInfo.m_DotIndex; j--)
                        {
                            pDot3DBuffes.Append(new Dot3D(pDot3DBuffes1[i].GetItem(j).X, pDot3DBuffes1[i].GetItem(j).Y, 0));
                        }
                    }
                    else
                    {
                        for (int k = 0; k <= m_FirstDotInfo.m_DotIndex; k++)
                        {
                            pDot3DBuffes.Append(new Dot3D(pDot3DBuffes1[i].GetItem(k).X, pDot3DBuffes1[i].GetItem(k).Y, 0));
                        }
                    }
                }
            }

            return pDot3DBuffes;
        }

        /// <summary>
        /// 获取第二个节点的数据
        /// </summary>
        private Dots3D GetThirdNodeInfoDots(Dot dot)
        {
            // Mirror of GetFirstNodeInfoDots for the second pick. The result starts at the picked
            // vertex and runs away from the nearer end. Example: with 10 vertices and a pick at 2
            // nearer the start, the result is 2 to 9. With a pick at 7 nearer the end, the result
            // is 7 down to 0.
            Dots3D pDot3DBuffes = null;
            List<Dots> pDot3DBuffes1 = GetDots(m_ThirdDotInfo.m_SketchNodeIndex);
            for (int i = 0; i < pDot3DBuffes1.Count; i++)
            {
                if (i == m_ThirdDotInfo.m_LineIndex)
                {
                    Dot startPnt = pDot3DBuffes1[i].GetItem(0);
                    Dot endPnt = pDot3DBuffes1[i].GetItem(pDot3DBuffes1[i].Count - 1);
                    pDot3DBuffes = new Dots3D();
                    if (GisMath.DistanceOf2Pnt(startPnt.X, startPnt.Y, dot.X, dot.Y) < GisMath.DistanceOf2Pnt(endPnt.X, endPnt.Y, dot.X, dot.Y))
                    {
                        for (int j = m_ThirdDotInfo.m_DotIndex; j < pDot3DBuffes1[i].Count; j++)
                        {
                            pDot3DBuffes.Append(new Dot3D(pDot3DBuffes1[i].GetItem(j).X, pDot3DBuffes1[i].GetItem(j).Y, 0));
                        }
                    }
                    else
                    {
                        for (int k = m_ThirdDotInfo.m_DotIndex; k >= 0; k--)
                        {
                            pDot3DBuffes.Append(new Dot3D(pDot3DBuffes1[i].GetItem(k).X, pDot3DBuffes1[i].GetItem(k).Y, 0));
                        }
                    }
                }
            }
            return pDot3DBuffes;
        }
    }
}
