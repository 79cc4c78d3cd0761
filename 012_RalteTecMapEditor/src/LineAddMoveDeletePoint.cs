/*
 * Provides an interactive map tool for reshaping one line feature by moving, inserting and
 * deleting its vertices. While m_CurSketchNodeIndex is empty, the tool is in selecting state and
 * forwards mouse input to an inner SelectTool. A successful click selection loads the feature into
 * a sketch list, which switches the tool into editing state. In editing state, a left press on a
 * vertex starts a drag, a left press near a segment inserts a vertex, and the context menu offers
 * deleting a vertex or ending with or without saving. Temporary feedback is drawn with XOR, so
 * drawing the same shapes twice removes them; edit paths erase the old sketch, change it, then
 * draw it again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl.IATool;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GeoMap.EditUtility;
using EditUtility = RalteTec.GeoMap.EditUtility;


namespace RalteTec.MapEditor
{
    class LineAddMoveDeletePoint : GISBasTool
    {
        /// <summary>
        /// Indices of the sketch nodes loaded from the selected feature. Empty means selecting
        /// state and non-empty means editing state. Only the first entry is read for drawing and
        /// vertex changes.
        /// </summary>
        private List<int> m_CurSketchNodeIndex = new List<int>();
        /// <summary>
        /// Logical coordinates of the vertex most recently inserted by a left press near a segment.
        /// </summary>
        private Dot m_InDot = new Dot();
        private SnapTool m_SnapTool;
        private MapControl m_control;
        private RalteTec.GISControl.IATool.SelectTool m_SelectTool;
        /// <summary>
        /// Ends of the segment that receives an inserted vertex, taken in logical coordinates from
        /// the sketch dots by ConfirmPntOnLine.
        /// </summary>
        private Dot m_PrePnt;
        private Dot m_NextPnt;
        /// <summary>
        /// Result of the segment search: 0 when no segment was within the snap radius, 1 when one
        /// was.
        /// </summary>
        private int m_GetPntSucFlg = 0;
        /// <summary>
        /// Index of the segment's end vertex. The new vertex is inserted at this index, so it lands
        /// between that vertex and the one before it.
        /// </summary>
        private int m_AddDotIndex;
        /// <summary>
        /// Index of the vertex being dragged, or -1. It is set on a left press over a vertex and
        /// cleared on mouse up and when editing ends.
        /// </summary>
        private int m_CurPntIndex;
        private MapLayer m_MapLayer;
        /// <summary>
        /// Object id of the feature being edited; together with m_MapLayer it is used to redraw
        /// that feature in normal or XOR mode.
        /// </summary>
        private long m_Oid = -1;
        private bool m_MouseIsDown;
        private ContextMenuStrip m_MainMenu;
        private ContextMenuStrip m_DeleteMenu;
        private GisSketchList m_GisSketchList;
        /// <summary>
        /// Vertex index found under the context-menu point, or -1. The delete menu item reads it,
        /// and it is reset after that item runs or when editing ends.
        /// </summary>
        private int m_DeleteIndex = -1;
        /// <summary>
        /// Sets up selection of a single line feature by click on the top visible layer, hooks the
        /// tool's life-cycle and refresh events, builds the menus, and configures snapping on the
        /// control's GIS environment.
        /// </summary>
        public LineAddMoveDeletePoint(MapControl control, Transformation trans)
        {
            m_control = control;

            SelectOption opt = new SelectOption();
            opt.DataType = SelectDataType.GeoLine;
            opt.LayerCtrl = SelectLayerControl.OnlyTopVisibleLayer;
            opt.SelMode = SelectMode.Normal;
            opt.UnMode = UnionMode.Intersection;
            // tran is the control's transformation. When the first editable vector layer among the
            // top visible layers is a line class, its spatial reference becomes the source
            // reference before the select tool receives tran.
            Transformation tran = control.Transformation;
            Map map = m_control.ActiveMap;

            if (null != map)
            {
                List<MapLayer> mapLayers = map.GetEditLayer(EditLayerType.EditVector, SelectLayerControl.OnlyTopVisibleLayer);
                RalteTec.GeoMap.VectorLayer vecLyr;
                if (null != mapLayers && mapLayers.Count > 0)
                {
                    vecLyr = mapLayers[0] as RalteTec.GeoMap.VectorLayer;
                    if ((null != vecLyr) && (vecLyr.ClsType == RalteTec.GeoDataBase.XClsType.GeoLine))
                        tran.SetSourceSRef(vecLyr.GetSrefInfo());
                }
            }
            m_SelectTool = new RalteTec.GISControl.IATool.SelectTool(control, SelectType.OneElemClick, opt, RalteTec.GeoDataBase.SpaQueryMode.Intersect, tran);
            m_SelectTool.Selected += new RalteTec.GISControl.IATool.SelectTool.SelectHandler(SelectTool_Selected);

            Active += new ToolEventHandler(tool_Active);
            Unactive += new ToolEventHandler(tool_Unactive);
            Cancel += new ToolEventHandler(tool_Cancel);
            //添加以下事件
            PreRefresh += new ToolEventHandler(tool_PreRefresh);
            PostRefresh += new ToolEventHandler(tool_PostRefresh);
            InitMainMenu();


            //设置捕捉环境，根据空间文档
            EditUtility.SnapDefParam sd = new EditUtility.SnapDefParam();
            // Snapping uses a capture radius of 5 with the intersection, near, middle, end, head,
            // vertical, part-edge and tail snaps enabled. m_SnapTool, created afterwards, supplies
            // snapped positions while a vertex is dragged.
            sd.CaptureRadius = 5;
            sd.SnaptorType = Snaptor.SnaptorIntersection | Snaptor.SnaptorNear | Snaptor.SnaptorMiddle | Snaptor.SnaptorEnd | Snaptor.SnaptorHead | Snaptor.SnaptorVertical | Snaptor.SnaptorPartEdge | Snaptor.SnaptorTail;
            sd.EnableSnaptor = true;
            EditUtility.GisEnvironment myGisEnvironment = m_control.GisEnvironment;
            myGisEnvironment.SetSnapParam(sd);

            //设置捕捉环境，完
            m_SnapTool = new SnapTool(m_control, null);


        }
        /// <summary>
        /// Builds the save/discard menu and the one-item delete menu once each; the null checks
        /// make repeated calls harmless.
        /// </summary>
        private void InitMainMenu()
        {
            if (null == m_MainMenu)
            {
                m_MainMenu = new ContextMenuStrip();

                ToolStripMenuItem saveItem = new ToolStripMenuItem(Resources.String_EndSave);
                saveItem.Click += new System.EventHandler(this.ToolStripMenuItem_Save);

                ToolStripMenuItem exitItem = new ToolStripMenuItem(Resources.String_EndNotSave);
                exitItem.Click += new System.EventHandler(this.ToolStripMenuItem_Exit);


                m_MainMenu.Items.Add(saveItem);
                m_MainMenu.Items.Add(exitItem);
            }
            if (null == m_DeleteMenu)
            {
                m_DeleteMenu = new ContextMenuStrip();
                ToolStripMenuItem deleteItem = new ToolStripMenuItem(Resources.String_DeletePoint);
                deleteItem.Click += new System.EventHandler(this.ToolStripMenuItem_Delete);

                m_DeleteMenu.Items.Add(deleteItem);
            }
        }

        #region 工具菜单

        /// <summary>
        /// Ends editing and keeps the changes. The sketch overlay is XOR-drawn once more to erase
        /// it. Between Start and End of the edit history, UpdateTo is called and the nodes are
        /// removed, and the tool then returns to selecting state. The tool also calls this with
        /// null arguments when it is deactivated or cancelled.
        /// </summary>
        private void ToolStripMenuItem_Save(object sender, System.EventArgs e)
        {
            if (this.m_CurSketchNodeIndex.Count > 0)
            {
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(System.IntPtr.Zero);
                this.DrawLineAndDot(exord, this.GetDots());
                exord.EndNoBlt();

                this.m_control.EditHistory.Start(this.ToString());
                this.m_control.EditHistory.AppendDevEnv(this.m_control.ActiveMap.Handle);

                GetGisSketchList().UpdateTo();

                foreach (int index in this.m_CurSketchNodeIndex)
                {
                    GetGisSketchList().DeleteNode(index);
                }

                this.m_control.EditHistory.End();

                this.m_CurSketchNodeIndex.Clear();
            }
            m_CurPntIndex = -1;

            m_DeleteIndex = -1;
            // When TryRefresh reports no refresh, the feature, which was XOR-drawn while editing,
            // is drawn again in normal mode directly.
            if (m_control.TryRefresh() <= 0)
            {
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.DrawModeNormal);
            }
            m_SelectTool.PostRefresh();

        }

        /// <summary>
        /// Ends editing without saving. It matches ToolStripMenuItem_Save except that UpdateTo and
        /// the edit-history calls are skipped, so sketch changes are dropped with the nodes instead
        /// of being passed to UpdateTo.
        /// </summary>
        private void ToolStripMenuItem_Exit(object sender, System.EventArgs e)
        {
            if (this.m_CurSketchNodeIndex.Count > 0)
            {
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(System.IntPtr.Zero);
                this.DrawLineAndDot(exord, this.GetDots());
                exord.EndNoBlt();

                foreach (int index in this.m_CurSketchNodeIndex)
                {
                    GetGisSketchList().DeleteNode(index);
                }

                this.m_CurSketchNodeIndex.Clear();

            }

            m_CurPntIndex = -1;

            m_DeleteIndex = -1;

            if (m_control.TryRefresh() <= 0)
            {
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.DrawModeNormal);
            }
            m_SelectTool.PostRefresh();
        }

        /// <summary>
        /// Removes the vertex picked by OnContextMenu from the first node of the sketch list. The
        /// more-than-two check keeps at least two vertices: a three-vertex line can lose one, a
        /// two-vertex line cannot. The first XOR draw erases the old sketch; because GetDots is
        /// read again after DeleteDot, the second draw shows the shortened line.
        /// </summary>
        private void ToolStripMenuItem_Delete(object sender, System.EventArgs e)
        {
            if (m_DeleteIndex != -1 && GetDots().Count > 2)
            {
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(System.IntPtr.Zero);
                this.DrawLineAndDot(exord, this.GetDots());

                GisSketchList sketchList = GetGisSketchList();
                sketchList[0].DeleteDot(m_DeleteIndex, m_DeleteIndex);
                this.DrawLineAndDot(exord, this.GetDots());
                exord.EndNoBlt();
            }
            m_DeleteIndex = -1;
        }


        #endregion

        /// <summary>
        /// On activation, flashing stops and the select tool starts, then the current selection set
        /// is flashed.
        /// </summary>
        private void tool_Active(object sender, GISEventArgs e)
        {

            m_control.EndFlash();
            m_control.Cursor = Cursors.Cross;
            m_SelectTool.Start();

            m_control.FlashSelectSet();
        }

        /// <summary>
        /// Leaving the tool commits any pending edit through ToolStripMenuItem_Save before the
        /// selection is paused.
        /// </summary>
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            //退出工具
            ToolStripMenuItem_Save(null, System.EventArgs.Empty);
            m_SelectTool.Pause();
        }

        /// <summary>
        /// Cancelling also commits pending edits, because the save handler runs before the select
        /// tool is cancelled and the cursor is reset.
        /// </summary>
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            ToolStripMenuItem_Save(null, System.EventArgs.Empty);
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Only in editing state: applies the same XOR drawing of the feature and sketch as
        /// tool_PostRefresh, on the other side of a map refresh.
        /// </summary>
        private void tool_PreRefresh(object sender, GISEventArgs e)
        {
            if (m_CurSketchNodeIndex.Count == 0)
                return;
            EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.DrawModeXOR);
            //画上编辑时临时的窗口要素
            EditXORDraw exord = new EditXORDraw(m_control.Display);
            exord.Begin(System.IntPtr.Zero);
            DrawLineAndDot(exord, this.GetDots());
            exord.EndNoBlt();
        }

        /// <summary>
        /// After a redraw, editing state puts the XOR feature and sketch back on screen. The select
        /// tool gets its post-refresh call in either state.
        /// </summary>
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            if (m_CurSketchNodeIndex.Count != 0)
            {
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.DrawModeXOR);
                //画上编辑时临时的窗口要素
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin(System.IntPtr.Zero);
                DrawLineAndDot(exord, this.GetDots());
                exord.EndNoBlt();
            }

            m_SelectTool.PostRefresh();

        }

        #region 鼠标事件
        /// <summary>
        /// Handles left presses in device coordinates. In selecting state the press is forwarded to
        /// the select tool. In editing state, a press within the snap radius of a vertex marks it
        /// for dragging; otherwise a press within the radius of a segment inserts a vertex at the
        /// foot of the perpendicular. Other buttons only set the cursor and m_MouseIsDown.
        /// </summary>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;
            m_MouseIsDown = true;

            double x = 0;
            double y = 0;
            // The window point is converted to logical and then to device coordinates, matching
            // the device positions that both ConfirmPntOnLine overloads compare against. A failed
            // conversion falls back to (0, 0).
            Dot pt1 = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
            if (pt1 == null)
                pt1 = new Dot(0, 0);
            Dot pt2 = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null, pt1);
            if (pt2 == null)
                pt2 = new Dot(0, 0);
            x = pt2.X;
            y = pt2.Y;

            if (e.Button == MouseButtons.Left)
            {
                if (0 == this.m_CurSketchNodeIndex.Count)
                {
                    m_SelectTool.PostRefresh();
                    m_SelectTool.OnMouseDown(sender, e);
                }
                else
                {
                    // Vertices are tested first, so a press on an existing vertex drags it instead
                    // of inserting a vertex next to it.
                    m_CurPntIndex = ConfirmPntOnLine(GetDots(), x, y, CommMethods.GetSnapRadius(m_control), this.m_control.Transformation);
                    if (m_CurPntIndex == -1)
                    {
                        Dot OutPnt = new Dot(0, 0);
                        m_GetPntSucFlg = ConfirmPntOnLine(GetDots(), x, y, CommMethods.GetSnapRadius(m_control), this.m_control.Transformation, ref OutPnt, ref m_PrePnt, ref m_NextPnt, ref m_AddDotIndex);
                        // When no segment is within the radius, the press does nothing more.
                        if (0 == m_GetPntSucFlg)
                        {
                            return 0;
                        }
                        // The perpendicular foot comes back in device coordinates and is converted
                        // to logical ones, the units used by the sketch and the XOR drawing.
                        Dot OutPnt1 = CoordinateTran.Dp2Lp(m_control.Transformation, (MapLayer)null, OutPnt.Clone());
                        if (OutPnt1 == null)
                            OutPnt1 = new Dot(0, 0);
                        m_InDot.X = OutPnt1.X;
                        m_InDot.Y = OutPnt1.Y;

                        // XOR-drawing the old segment erases it, and the two new segments plus the
                        // vertex circle show the split. For example, a press near the segment
                        // between vertices 1 and 2 gives m_PrePnt as vertex 1, m_NextPnt as vertex
                        // 2 and m_AddDotIndex as 2.
                        if (1 == m_GetPntSucFlg)
                        {
                            EditXORDraw exord = new EditXORDraw(m_control.Display);
                            exord.Begin(System.IntPtr.Zero);
                            exord.SetUnitMode(UnitMode.LP);
                            exord.SetPen(0, 3);
                            //画选中线
                            exord.DrawLine(m_PrePnt, m_NextPnt);
                            exord.DrawLine(m_PrePnt, m_InDot);
                            exord.DrawLine(m_InDot, m_NextPnt);
                            exord.SetBrush(7, 0, 0, 0, 0);
                            exord.DrawCircleFill(m_InDot, 5);
                            exord.EndNoBlt();
                        }
                        // Inserting at m_AddDotIndex puts the new vertex before the segment's end
                        // vertex: dots A, B, C with a press on B–C become A, B, P, C, with Z set
                        // to 0. m_CurPntIndex stays -1, so holding the button down does not drag
                        // the new vertex.
                        SketchNode sketchNode = GetGisSketchList()[m_CurSketchNodeIndex[0]];
                        if (sketchNode != null)
                            sketchNode.InsertDot(m_AddDotIndex, new Dot3D(m_InDot.X, m_InDot.Y, 0));
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Ends any drag. The release reaches the select tool only in selecting state.
        /// </summary>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_MouseIsDown = false;
            m_CurPntIndex = -1;
            if (0 == this.m_CurSketchNodeIndex.Count)
            {
                m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// On each move while the button is down over a picked vertex, the adjacent segments are
        /// XOR-erased, the vertex is moved, and the segments are drawn again at the new place. In
        /// selecting state the move goes to the select tool instead.
        /// </summary>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.m_CurSketchNodeIndex.Count == 0)
            {
                m_SelectTool.OnMouseMove(sender, e);
            }
            
            if (m_CurSketchNodeIndex.Count > 0 && m_MouseIsDown)
            {
                if (m_CurPntIndex != -1)
                {
                    System.Drawing.Point mouTemp = e.Location;
                    double xTemp = 0;
                    double yTemp = 0;
                    Dot pt1 = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, mouTemp.X, mouTemp.Y);
                    if (pt1 == null)
                        pt1 = new Dot(0, 0);
                    xTemp = pt1.X;
                    yTemp = pt1.Y;
                    Dot ptTemp = null;
                    if (null == ptTemp)
                    {
                        ptTemp = new Dot(xTemp, yTemp);
                    }
                    EditXORDraw exord = new EditXORDraw(m_control.Display);
                    exord.Begin(System.IntPtr.Zero);

                    this.DrawLineAndDotOnMouseMove(exord, this.GetDots(), m_CurPntIndex);

                    // The snap tool's OnMouseDown result becomes the new vertex position, with Z
                    // set to 0. The second draw reads GetDots again, so it shows the moved vertex.
                    Dot OutPnt = m_SnapTool.OnMouseDown(sender, e);
                    SketchNode sketchNode = GetGisSketchList()[m_CurSketchNodeIndex[0]];
                    if (sketchNode != null)
                        sketchNode.UpdateDot(m_CurPntIndex, new Dot3D(OutPnt.X, OutPnt.Y, 0));

                    this.DrawLineAndDotOnMouseMove(exord, this.GetDots(), m_CurPntIndex);
                    exord.EndNoBlt();
                    m_SnapTool.OnMouseMove(sender, e);
                }
            }
            return 0;
        }

        /// <summary>
        /// Double clicks, wheel and key events are not handled here and return 0.
        /// </summary>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 0;
        }

        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Opens a menu only in editing state and then returns MK_Handled; in selecting state it
        /// returns 0. The click point, shifted by 21 pixels on both axes, is converted to device
        /// coordinates and matched against the vertices. A vertex on a line of more than two
        /// vertices gets the delete menu; anything else gets the save/discard menu.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            //当前选中节点数目大于等于1，显示菜单
            if (m_CurSketchNodeIndex.Count > 0)
            {
                double x = 0;
                double y = 0;
                Dot pt1 = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, X - 21, Y - 21);
                if (pt1 == null)
                    pt1 = new Dot(0, 0);
                Dot pt2 = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null, pt1);
                if (pt2 == null)
                    pt2 = new Dot(0, 0);
                x = pt2.X;
                y = pt2.Y;

                //获得线上点的位置
                m_DeleteIndex = ConfirmPntOnLine(GetDots(), x, y, CommMethods.GetSnapRadius(m_control), this.m_control.Transformation);

                //当线上点的适量大于两个，则删除菜单
                if (m_DeleteIndex != -1 && GetDots().Count > 2)
                {
                    this.m_DeleteMenu.Show(m_control, new System.Drawing.Point(X, Y));
                }
                else
                {
                    m_MainMenu.Show(m_control, new System.Drawing.Point(X, Y));
                }
                return (int)MouseKeyFlags.MK_Handled;
            }

            return 0;
        }
        #endregion

        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Turns a successful click selection into an edit session, but only from selecting state.
        /// It takes the first selected layer and its first object id, loads that feature into the
        /// sketch list and records the index of each loaded node. An empty selection, or a load
        /// that yields no nodes, leaves the tool in selecting state.
        /// </summary>
        private void SelectTool_Selected(object sender, RalteTec.GISControl.IATool.SelectEventArgs e)
        {
            //编辑工具操作中 
            if (e.IsSuccess && m_CurSketchNodeIndex.Count == 0)//起始状态
            {
                if (null == e.SelSet)
                {
                    return;
                }
                List<SelectSetItem> SelectSetItem_s = e.SelSet.Get();
                if (SelectSetItem_s.Count <= 0)
                {
                    return;
                }

                SelectSetItem SelectLayerMesgure = SelectSetItem_s[0];

                if (SelectLayerMesgure.IDList.Count <= 0)
                {
                    return;
                }

                m_MapLayer = SelectLayerMesgure.Layer;
                m_Oid = SelectLayerMesgure.IDList[0];

                GisSketchList sketchList = GetGisSketchList();
                foreach (int nodeIndex in m_CurSketchNodeIndex)
                {
                    sketchList.DeleteNode(nodeIndex);
                }

                {
                    List<SketchNode> nodeList = new List<SketchNode>();
                    sketchList.LoadFrom(SelectLayerMesgure.Layer, m_Oid, ref nodeList);
                    foreach (SketchNode sketchNode in nodeList)
                    {
                        m_CurSketchNodeIndex.Add(sketchList.GetNodeIndex(sketchNode));
                    }
                    if (m_CurSketchNodeIndex.Count == 0)
                    {
                        return;
                    }
                    List<Dots> dotsList = null;
                    NodeType nodeType;
                    nodeList[0].GetDots(out dotsList, out nodeType);

                    // The stored feature is XOR-drawn, and the first dots of the first loaded node
                    // are drawn as the sketch overlay. Later the refresh and edit handlers toggle
                    // this same state.
                    EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.DrawModeXOR);
                    EditXORDraw exord = new EditXORDraw(m_control.Display);
                    exord.Begin(System.IntPtr.Zero);
                    DrawLineAndDot(exord, dotsList[0]);
                    exord.EndNoBlt();
                }
            }
        }

        #region 点与线的关系
        /// <summary>
        /// 判断屏幕上的点是否在线的垂线上
        /// </summary>
        /// <param name="pDot3DBuff">线上节点</param>
        /// <param name="InX">用户输入点的X坐标</param>
        /// <param name="InY">用户输入点的Y坐标</param>
        /// <param name="Radius">鼠标敏感距离</param>
        /// <param name="pTrans">屏幕参数</param>
        /// <param name="OutPnt">垂点坐标</param>
        /// <param name="PrePnt">与垂点相邻的前一个线上点</param>
        /// <param name="NextPnt">与垂点相邻的后一个线上点</param>
        /// <param name="DotIndex">与垂点相邻的后一个点在节点数组中的索引位置</param>
        /// <returns>返回0为没有相应垂点，返回1有相应垂点</returns>
        private int ConfirmPntOnLine(Dots pDot3DBuff, double InX, double InY, int Radius, Transformation pTrans,
            ref Dot OutPnt, ref Dot prePnt, ref Dot nextPnt, ref int DotIndex)
        {
            // Converts the segment between dots i-1 and i to whole device pixels. Among segments
            // that VerticalPtInLine accepts and whose distance is below Radius, the closest wins;
            // MinDis of -1 means none found yet. For example, with Radius 5, distances of 3 to
            // segment 1–2 and 4 to segment 2–3 give DotIndex 2. OutPnt gets the foot in device
            // coordinates, and prePnt and nextPnt get the original logical dots.
            double MinDis = -1;
            Dot Dot1 = new Dot(0, 0);
            Dot Dot2 = new Dot(0, 0);
            double dis;
            Dot prePntTemp = new Dot();
            Dot nextPntTemp = new Dot();
            Dot CheckPnt = new Dot();
            Dot OutPntTemp = new Dot();
            short flagTemp = 0;
            for (int i = 1; i < pDot3DBuff.Count; i++)
            {
                int x = 0;
                int y = 0;
                Dot Lpt1 = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null, new Dot(pDot3DBuff.GetItem(i - 1).X, pDot3DBuff.GetItem(i - 1).Y));
                if (Lpt1 == null)
                    Lpt1 = new Dot(0, 0);
                x = (int)Lpt1.X;
                y = (int)Lpt1.Y;
                Dot1.X = x;
                Dot1.Y = y;

                Dot Lpt2 = CoordinateTran.Lp2Dp(pTrans, (MapLayer)null, new Dot(pDot3DBuff.GetItem(i).X, pDot3DBuff.GetItem(i).Y));
                if (Lpt2 == null)
                    Lpt2 = new Dot(0, 0);
                x = (int)Lpt2.X;
                y = (int)Lpt2.Y;
                Dot2.X = x;
                Dot2.Y = y;


                if (EditUtility.GisMath.VerticalPtInLine(Dot1.X, Dot1.Y, Dot2.X, Dot2.Y, InX, InY) == true)
                {
                    dis = EditUtility.GisMath.DisOfPt2Line(Dot1.X, Dot1.Y, Dot2.X, Dot2.Y, InX, InY);

                    if (dis < Radius)
                    {
                        if ((-1 == MinDis) || (MinDis > dis))
                        {
                            DotIndex = i;
                            MinDis = dis;
                            prePntTemp.X = Dot1.X;
                            prePntTemp.Y = Dot1.Y;
                            nextPntTemp.X = Dot2.X;
                            nextPntTemp.Y = Dot2.Y;
                            CheckPnt.X = InX;
                            CheckPnt.Y = InY;
                            EditUtility.GisMath.GetAVectDot(prePntTemp, nextPntTemp, CheckPnt, out OutPntTemp);
                            prePnt = pDot3DBuff.GetItem(i - 1);
                            nextPnt = pDot3DBuff.GetItem(i);
                            OutPnt.X = OutPntTemp.X;
                            OutPnt.Y = OutPntTemp.Y;
                        }
                        // flagTemp becomes 1 for any segment within the radius, not only the
                        // closest, so the result tells whether any match exists.
                        flagTemp = 1;
                    }
                }
            }
            return flagTemp;
        }
        /// <summary>
        /// 判断屏幕上的点是否在屏幕线上的任一点
        /// </summary>
        /// <param name="pDot3DBuff">线上节点</param>
        /// <param name="InX">用户输入X坐标</param>
        /// <param name="InY">用户输入Y坐标</param>
        /// <param name="Radius">屏幕上的敏感距离</param>
        /// <param name="pTrans">屏幕坐标参数</param>
        /// <returns></returns>
        private int ConfirmPntOnLine(Dots pDot3DBuff, double InX, double InY, int Radius, Transformation pTrans)
        {
            // Returns the first vertex, scanning from index 0, whose device position is strictly
            // within Radius of the input. When two vertices are both close, the lower index wins
            // even if it is farther away. Returns -1 when no vertex is close enough.
            int x = 0;
            int y = 0;
            for (int i = 0; i < pDot3DBuff.Count; i++)
            {
                pTrans.LpToDp(pDot3DBuff.GetItem(i).X, pDot3DBuff.GetItem(i).Y, ref x, ref y);

                if (EditUtility.GisMath.DistanceOf2Pnt(x, y, InX, InY) < Radius)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        #region 画线和点的方法
        /// <summary>
        /// 画整条线和点
        /// </summary>
        /// <param name="exord"></param>
        /// <param name="pDotBuffer"></param>
        private void DrawLineAndDot(EditXORDraw exord, Dots pDotBuffer)
        {
            // Draws the whole line in logical units with a filled circle of size 5 at every
            // vertex. In XOR mode a second call with the same dots erases the drawing, which is
            // how callers remove the sketch before changing it.
            exord.SetUnitMode(UnitMode.LP);
            exord.SetPen(0, 3);
            exord.DrawPolyPolyLine(pDotBuffer, false);
            exord.SetBrush(7, 0, 0, 0, 0);
            for (int i = 0; i < pDotBuffer.Count; i++)
            {
                exord.DrawCircleFill(pDotBuffer.GetItem(i), 5);
            }
        }
        /// <summary>
        /// 画鼠标单击点到鼠标释放点的路径的线和点
        /// </summary>
        /// <param name="exord"></param>
        /// <param name="pDotBuffer"></param>
        /// <param name="index"></param>
        private void DrawLineAndDotOnMouseMove(EditXORDraw exord, Dots pDotBuffer, int index)
        {
            exord.SetUnitMode(UnitMode.LP);
            exord.SetPen(0, 3);
            // Draws only the segments touching the vertex at index: the first segment for index 0,
            // the last segment for the final vertex, and both neighbours otherwise. For example,
            // four dots with index 2 draw segments 1–2 and 2–3. At least two dots are needed.
            if (0 == index)
            {
                exord.DrawLine(pDotBuffer.GetItem(0), pDotBuffer.GetItem(1));
            }
            else if (pDotBuffer.Count - 1 == index)
            {
                exord.DrawLine(pDotBuffer.GetItem(index - 1), pDotBuffer.GetItem(index));
            }
            else
            {
                exord.DrawLine(pDotBuffer.GetItem(index - 1), pDotBuffer.GetItem(index));
                exord.DrawLine(pDotBuffer.GetItem(index), pDotBuffer.GetItem(index + 1));
            }
            exord.SetBrush(7, 0, 0, 0, 0);
            // The loop draws a circle only at index and then stops.
            for (int i = 0; i < pDotBuffer.Count; i++)
            {
                if (i == index)
                {
                    exord.DrawCircleFill(pDotBuffer.GetItem(i), 5);
                    break;
                }
            }
        }

        #endregion


        /// <summary>
        /// 获取草图管理器
        /// 创建草图管理器，创建时指定编辑历史
        /// 用这种方式创建的任何所有东西都记录到编辑历史中
        /// </summary>
        private GisSketchList GetGisSketchList()
        {
            // The sketch list is created on first use and attached to the control's edit history
            // once, so every later use shares the same list tied to that history.
            if (null == m_GisSketchList)
            {
                m_GisSketchList = new GisSketchList();
                m_GisSketchList.AttachHistory(m_control.EditHistory);
            }
            return m_GisSketchList;
        }

        /// <summary>
        /// 返回当前的Dots
        /// </summary>
        private Dots GetDots()
        {
            // Needs a non-empty m_CurSketchNodeIndex, since element 0 is read without a check.
            // Returns the first Dots of that node, or null when the node or its dots are missing.
            // The node object is disposed after its dots are read, and each call reads the current
            // dots again.
            GisSketchList sketchList = GetGisSketchList();
            List<Dots> dotsList = null;
            NodeType nodeType = NodeType.ALL;
            SketchNode node = sketchList[m_CurSketchNodeIndex[0]];
            if (node != null)
            {
                node.GetDots(out dotsList, out nodeType);
                node.Dispose();
                if (null != dotsList && dotsList.Count > 0)
                {
                    return dotsList[0];
                }
            }
            return null;
        }

    }
}
