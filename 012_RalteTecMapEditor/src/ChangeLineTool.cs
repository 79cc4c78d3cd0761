/*
 * Lets the user pick one line object on the map and rescale it about a movable center point, then
 * writes the change back to its layer. Until an object is loaded (m_Oid is -1), mouse input goes
 * to an inner SelectTool, and its Selected callback loads the picked object into a GisSketchList
 * and switches the tool into edit mode. In edit mode, mouse moves without a button hit-test the
 * handles of the sketch's bounding rectangle to choose a MouseState. Left-button drags, the arrow
 * keys or the A dialog then call Zoom on the first sketch with CenterDot as the fixed point. The
 * overlay is XOR-drawn, so every change is bracketed by one DrawLine before it and one after it.
 * Save commits the sketch as one edit-history step and returns the tool to selection mode; it runs
 * on right-click, on deactivation and on cancel.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;

using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoDataBase;
using EditUtility = RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Map tool with two modes keyed on m_Oid: picking, which is delegated to m_SelectTool, and
    /// scaling of the picked line about CenterDot.
    /// </summary>
    public class ChangeLineTool : GISBasTool
	{
        MapControl m_control;
        /// <summary>
        /// Inner picker, used only while no object is loaded; the constructor configures it to pick
        /// lines on the top selectable layer.
        /// </summary>
        SelectTool m_SelectTool;
        /// <summary>
        /// Layer of the loaded object. It is passed to SetSourceSRef before every coordinate
        /// conversion or draw, and Save resets it to null.
        /// </summary>
        MapLayer m_MapLayer = null;
        /// <summary>
        /// Created lazily by GetGisSketchList; always reach it through that method so it gets
        /// attached to the edit history.
        /// </summary>
        GisSketchList m_GisSketchList = null;
        /// <summary>
        /// Screen location of the press or of the last applied drag step. OnMouseMove measures each
        /// zoom factor against it and then moves it to the current point, so successive factors are
        /// incremental rather than relative to the first press.
        /// </summary>
        Point m_MouseDownPnt;
        /// <summary>
        /// Sketch indices of the nodes loaded from the picked object. Only element 0 is read, by
        /// GetDots. While the list is non-empty, SelectTool_Selected ignores new picks.
        /// </summary>
        List<int> m_CurSketchNodeIndex = new List<int>();
        /// <summary>
        /// Id of the loaded object, or -1 when none is loaded; every input handler branches on this
        /// to choose between picking and editing.
        /// </summary>
        long m_Oid = -1;

        /// <summary>
        /// Cached fixed point for all scaling. It is computed once from the sketch rectangle and
        /// kept across zooms until Save clears it, unlike the handle dots below, which are
        /// recomputed on each read.
        /// </summary>
        Dot m_CenterDot = null;
        Dot m_RightTopDot = null;
        Dot m_RightCenterDot = null;
        Dot m_RightBottomDot = null;
        Dot m_LeftTopDot = null;
        Dot m_LeftCenterDot = null;
        Dot m_LeftBottomDot = null;
        Dot m_CenterTopDot = null;
        Dot m_CenterBottomDot = null;

        /// <summary>
        /// Cursor built from embedded resource bytes; SetCursor shows it when the mouse is over the
        /// center point.
        /// </summary>
        Cursor m_MoveCur = new Cursor(new System.IO.MemoryStream(RalteTec.Desktop.Resources.Cur_CursorN));
        /// <summary>
        /// Handle under the cursor. SetCursor sets it only on moves without the left button, so it
        /// stays fixed for the whole of a drag.
        /// </summary>
        MouseState m_MouseState = MouseState.Default;
        /// <summary>
        /// Eight handles on the bounding rectangle (corners scale both axes, edge midpoints scale
        /// one axis), then the center point, the inside of the rectangle, and nothing.
        /// </summary>
        enum MouseState
        {
            RightTopDot,
            RightCenterDot,
            RightBottomDot,
            LeftTopDot,
            LeftCenterDot,
            LeftBottomDot,
            CenterTopDot,
            CenterBottomDot,

            MoveCenterDot,
            MoveInRect,

            Default
        }

        /// <summary>
        /// Only the control is kept; trans is not stored.
        /// </summary>
        public ChangeLineTool(MapControl control, Transformation trans)
		{
            m_control = control;

            // The picker selects by a single point with an intersect query, takes one piece
            // without union, and reports back through SelectTool_Selected.
            SelectOption option = new SelectOption();
            option.DataType = SelectDataType.SDT_Line;
            option.LayerCtrl = SelectLayerControl.SLC_SEL_TOP;
            option.SelMode = SelectMode.SM_PIECE;
            option.UnMode = UnionMode.UM_NONE;
            m_SelectTool = new SelectTool(control, SelectType.ST_POINT, option, SpaQueryMode.SQM_INTERSECT, null);
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PreRefresh += new ToolEventHandler(tool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);
		}

        void tool_Active(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            // Stops any flashing and starts the picker, so the first click after activation
            // selects a line.
            this.m_control.EndFlash();
            this.m_control.Cursor = Cursors.Cross;
            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        void tool_Unactive(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            // Deactivating commits a pending edit rather than dropping it.
            if (this.m_Oid!=-1)
            {
                Save();
            }
            m_SelectTool.Pause();
        }
        void tool_Cancel(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            // Cancel also commits the scaled geometry instead of discarding it, then stops the
            // picker.
            if (this.m_Oid!=-1)
            {
                Save();
            }
            this.m_SelectTool.Cancel();
            this.m_control.Cursor = Cursors.Default;
        }
        void tool_PreRefresh(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            // Pairs with the same call in tool_PostRefresh, so the XOR overlay is toggled on both
            // sides of a repaint; skipped when nothing is loaded.
            if (this.GetGisSketchList().Count!=0)
            {
                DrawLine();
            }
        }
        void tool_PostRefresh(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            if (this.GetGisSketchList().Count != 0)
            {
                DrawLine();
            }
            // The picker redraws its own feedback after every refresh, in both modes.
            m_SelectTool.PostRefresh();
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // No object yet: the press goes to the picker.
                if (m_Oid==-1)
                {
                    this.m_SelectTool.PostRefresh();
                    this.m_SelectTool.OnMouseDown(sender, e);
                }
                else
                {
                    // Editing: only the drag start is remembered here; the geometry changes in
                    // OnMouseMove.
                    m_MouseDownPnt = e.Location;
                }
            }
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (m_Oid==-1 && e.Button == MouseButtons.Left)
            {
                this.m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Three cases: a picking drag, an editing drag, and an editing hover, which only
            // updates m_MouseState and the cursor.
            if (m_Oid==-1 && e.Button == MouseButtons.Left )
            {
                this.m_SelectTool.OnMouseMove(sender, e);
            }
            else if (m_Oid != -1 && e.Button == MouseButtons.Left)
            {
                double mousex = 0;
                double mousey = 0;
                double downx = 0;
                double downy = 0;
                // The current point and the press point are both converted while the layer's
                // spatial reference is set, and it is restored before any drawing; a failed
                // conversion falls back to (0,0).
                TransParam transParam = OperTransformation.SetSourceSRef(this.m_control.Transformation, m_MapLayer);
                Dot dp = CoordinateTran.Wp2Lp(this.m_control.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
                if (dp == null)
                {
                    dp = new Dot(0, 0);
                }
                mousex = dp.X;
                mousey = dp.Y;
                Dot dpDown = CoordinateTran.Wp2Lp(this.m_control.Transformation, (MapLayer)null, m_MouseDownPnt.X, m_MouseDownPnt.Y);
                if (dpDown==null)
                {
                    dpDown = new Dot(0, 0);
                }
                downx = dpDown.X;
                downy = dpDown.Y;
                OperTransformation.ResumeSourceSRef(transParam);

                // Factors start at 1, so an axis that the chosen handle does not control is left
                // unchanged.
                double zoomx = 1;
                double zoomy = 1;
                // Offset of the press point from the center. Each factor works out to (mouse -
                // center) / (press - center) on its axis; for example center x 100, press x 150
                // and mouse x 160 give (160 - 150 + 50) / 50 = 1.2.
                double ptcx = downx - this.CenterDot.X;
                double ptcy = downy - this.CenterDot.Y;
                switch (m_MouseState)
                {
                    case MouseState.RightTopDot:
                        zoomx = (mousex - downx + ptcx) / ptcx;
                        zoomy = (mousey - downy + ptcy) / ptcy;
                        break;
                    case MouseState.RightCenterDot:
                        zoomx = (mousex - downx + ptcx) / ptcx;
                        zoomy = 1;
                        break;
                    case MouseState.RightBottomDot:
                        zoomx = (mousex - downx + ptcx) / ptcx;
                        zoomy = (mousey - downy + ptcy) / ptcy;
                        break;
                    case MouseState.CenterTopDot:
                        zoomx = 1;
                        zoomy = (mousey - downy + ptcy) / ptcy;
                        break;
                    case MouseState.CenterBottomDot:
                        zoomx = 1;
                        zoomy = (mousey - downy + ptcy) / ptcy;
                        break;
                    case MouseState.LeftTopDot:
                        zoomx = (mousex - downx + ptcx) / ptcx;
                        zoomy = (mousey - downy + ptcy) / ptcy;
                        break;
                    case MouseState.LeftCenterDot:
                        zoomx = (mousex - downx + ptcx) / ptcx;
                        zoomy = 1;
                        break;
                    case MouseState.LeftBottomDot:
                        zoomx = (mousex - downx + ptcx) / ptcx;
                        zoomy = (mousey - downy + ptcy) / ptcy;
                        break;
                    case MouseState.MoveInRect:
                        // Inside the rectangle the scale is uniform: the ratio of the mouse's
                        // distance from the center to the press point's distance. For example,
                        // distances 30 and 20 give 1.5 on both axes.
                        zoomx = zoomy = EditUtility.GisMath.DistanceOf2Pnt(mousex, mousey, this.CenterDot.X, this.CenterDot.Y) / EditUtility.GisMath.DistanceOf2Pnt(downx, downy, this.CenterDot.X, this.CenterDot.Y);
                        break;
                    default:
                        break;
                }
                if (m_MouseState == MouseState.MoveCenterDot)
                {
                    // Moving the center only repositions the cross: XOR-draw it at the old place
                    // to erase it, update the point, then draw it at the new place. The line
                    // itself is not changed.
                    DrawCross();
                    this.CenterDot.X = mousex;
                    this.CenterDot.Y = mousey;
                    DrawCross();
                }
                else if (m_MouseState != MouseState.Default && m_MouseState != MouseState.MoveCenterDot
                    && zoomx != 0 && zoomx<double.MaxValue && zoomx>double.MinValue && zoomy != 0 && zoomy < double.MaxValue && zoomy > double.MinValue)
                {
                    // Reached only for a scaling handle with a finite, non-zero factor on both
                    // axes. A press level with the center makes ptcx or ptcy 0, the division
                    // yields infinity or NaN, and both fail the range tests, so that step is
                    // skipped.
                    DrawLine();
                    this.GetGisSketchList()[0].Zoom(CenterDot, zoomx, zoomy, true, null);
                    DrawLine();
                    // The press point moves to here, so the next move applies only the further
                    // change.
                    m_MouseDownPnt = e.Location;
                }
            }
            else if (m_Oid != -1)
            {
                // Hover while editing picks the handle and cursor that the next drag will use.
                m_MouseState = SetCursor(e);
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
            // Keys act only while an object is loaded.
            if (m_Oid == -1)
            {
                return 0;
            }

            // Arrow keys scale about the center: Up doubles y and Down halves it, Right doubles x
            // and Left halves it.
            if (e.KeyData == Keys.Up)
            {
                DrawLine();
                this.GetGisSketchList()[0].Zoom(CenterDot, 1, 2, true, null);
                DrawLine();
            }
            else if (e.KeyData == Keys.Down)
            {
                DrawLine();
                this.GetGisSketchList()[0].Zoom(CenterDot, 1, 0.5, true, null);
                DrawLine();
            }
            else if (e.KeyData == Keys.Left)
            {
                DrawLine();
                this.GetGisSketchList()[0].Zoom(CenterDot, 0.5, 1, true, null);
                DrawLine();
            }
            else if(e.KeyData == Keys.Right)
            {
                DrawLine();
                this.GetGisSketchList()[0].Zoom(CenterDot, 2, 1, true, null);
                DrawLine();
            }
            else if (e.KeyData == Keys.A)
            {
                // A opens a dialog seeded with the current center. On OK the center is replaced
                // and the sketch is scaled by the dialog's percentages, so 150 and 50 give factors
                // 1.5 and 0.5.
                ChangeLineParamForm frm = new ChangeLineParamForm(CenterDot);
                if (frm.ShowDialog() == DialogResult.OK)
                { 
                    // The erase has to come before the center moves, because the overlay includes
                    // the cross drawn at the old center.
                    DrawLine();
                    this.CenterDot.X = frm.dtCenter.X;
                    this.CenterDot.Y = frm.dtCenter.Y;
                    this.GetGisSketchList()[0].Zoom(CenterDot, frm.ZoomScaleX / 100.0, frm.ZoomScaleY / 100.0, true, null);
                    DrawLine();
                }
                // Disposed whether or not the dialog was confirmed.
                frm.Dispose();
            }
            return 0;
        }
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        //右菜单
        public override int OnContextMenu(int X, int Y)
        {
            // Returns 1 only when it committed an edit; with nothing loaded it returns 0.
            if (m_Oid!=-1)
            {
                Save();

                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 编辑项子类型
        /// </summary>
        public override int SubType
        {
            get
            {
                // Always reports EST_NULL.
                return (int)EDITSUBTYPE.EST_NULL;
            }
        }

        #region 杂
        //选图素的回调
        void SelectTool_Selected(object sender, RalteTec.GISControl.IATool.SelectEventArgs e)
        {
            // A pick is taken only when it succeeded and no object is loaded yet, so clicks during
            // editing cannot replace the current object. Only the first item and its first id are
            // used.
            if (e.IsSuccess && m_CurSketchNodeIndex.Count == 0 && e.SelSet != null)
            {
                List<SelectSetItem> selsetitems = e.SelSet.Get();
                if (selsetitems.Count > 0)
                {
                    SelectSetItem selsetitem = selsetitems[0];
                    if (selsetitem.IDList.Count > 0)
                    {
                        m_MapLayer = selsetitem.Layer;
                        m_Oid = selsetitem.IDList[0];
                        GisSketchList gissketchlist = this.GetGisSketchList();
                        // The shared sketch is emptied before loading so that no earlier geometry
                        // remains in it.
                        gissketchlist.Clear();

                        List<SketchNode> pnodelist = new List<SketchNode>();
                        // LoadFrom fills the sketch and returns its nodes; their sketch indices
                        // are kept for GetDots.
                        gissketchlist.LoadFrom(selsetitem.Layer, m_Oid, ref pnodelist);

                        foreach (SketchNode node in pnodelist)
                        {
                            m_CurSketchNodeIndex.Add(gissketchlist.GetNodeIndex(node));
                        }

                        // If the object produced no nodes there is nothing to edit. The pick is
                        // dropped in this case, so the tool stays in selection mode.
                        if (m_CurSketchNodeIndex.Count == 0)
                        {
                            m_Oid = -1;
                            m_MapLayer = null;
                            return;
                        }

                        List<Dots> pDotBuffers = null;
                        NodeType nodetype;
                        pnodelist[0].GetDots(out pDotBuffers, out nodetype);

                        // The first XOR draw shows the overlay; later changes toggle it with
                        // paired DrawLine calls.
                        DrawLine();

                    }
                }

            }
        }

        //拓扑编辑草图
        GisSketchList GetGisSketchList()
        {
            // Created on first use and attached to the control's edit history.
            if (m_GisSketchList == null)
            {
                m_GisSketchList = new GisSketchList();
                m_GisSketchList.AttachHistory(this.m_control.EditHistory);
            }
            return m_GisSketchList;
        }

        /// <summary>
        /// Reads the vertex buffers of the node at the first stored index, so m_CurSketchNodeIndex
        /// must be non-empty. The node from the indexer is disposed after reading, and an empty
        /// list comes back when it is null.
        /// </summary>
        List<Dots> GetDots()
        {
            GisSketchList gissketchlist = this.GetGisSketchList();
            List<Dots> pDotBuffers = new List<Dots>();
            NodeType nodetype = NodeType.NODE_LINE | NodeType.NODE_LINEMID | NodeType.NODE_ARCLINE | NodeType.NODE_ARCLINEMID;
            SketchNode pNode = gissketchlist[this.m_CurSketchNodeIndex[0]];
            if (pNode != null)
            {
                pNode.GetDots(out pDotBuffers, out nodetype);
                pNode.Dispose();
            }
            return pDotBuffers;
        }

        /// <summary>
        /// XOR-draws the center cross. Two calls at the same CenterDot leave the screen as it was,
        /// which OnMouseMove relies on to move the cross.
        /// </summary>
        void DrawCross()
        {
            TransParam transParam = OperTransformation.SetSourceSRef(this.m_control.Transformation, m_MapLayer);
            EditXORDraw exord = new EditXORDraw(this.m_control.Display);
            exord.Begin(IntPtr.Zero);
            exord.DrawCross(CenterDot, 1, false);
            exord.EndNoBlt();
            OperTransformation.ResumeSourceSRef(transParam);
        }

        /// <summary>
        /// Draws each buffer as a polyline in UM_LP units with pen width 5, then the center cross,
        /// on an XOR context that the caller has begun and will end.
        /// </summary>
        void DrawLine(EditXORDraw exord, List<Dots> pDotBuffers)
        {
            exord.SetUnitMode(UnitMode.UM_LP);
            exord.SetPen(0, 5);
            for (int i = 0; i < pDotBuffers.Count; i++)
            {
                Dots dots = pDotBuffers[i];
                exord.DrawPolyPolyLine(dots, false);
            }
            exord.DrawCross(CenterDot, 1, false);
        }
        /// <summary>
        /// Toggles the whole overlay. Because it XOR-draws, two calls restore the screen, so
        /// callers bracket every geometry change with one call before and one after. It also calls
        /// DrawElem with EDM_BEGIN, which Save matches with EDM_END when the control does not
        /// refresh.
        /// </summary>
        void DrawLine()
        {
            // The layer's spatial reference is set for the whole drawing and restored at the end.
            TransParam transParam = OperTransformation.SetSourceSRef(this.m_control.Transformation, m_MapLayer);
            //XOR绘制
            EditXORDraw.DrawElem(this.m_control.Display, m_MapLayer, m_Oid, EditDrawMode.EDM_BEGIN, true);
            EditXORDraw copyexord = new EditXORDraw(this.m_control.Display);
            copyexord.Begin(IntPtr.Zero);
            this.DrawLine(copyexord, this.GetDots());

            RalteTec.GeoObjects.Geometry.Rect rect = null;
            // Bounding rectangle of the first sketch, drawn with a thinner pen, with the resize
            // handles that SetCursor hit-tests drawn on it.
            GetGisSketchList()[0].GetRect(out rect);  
            if (rect != null)
            {
                copyexord.SetPen(0, 3);
                copyexord.DrawRect(rect, false);
            }
            copyexord.SetBrush(7, 0, 0, 0, 0);
            copyexord.DrawZoomHandle(rect, 5);

            copyexord.EndNoBlt();
            OperTransformation.ResumeSourceSRef(transParam);
        }
        void Save()
        {
            // Does nothing while no object is loaded, so the callers can invoke it freely.
            if (m_Oid!=-1)
            {
                // The overlay is erased first, while the sketch still holds the geometry it was
                // drawn from.
                this.DrawLine();
                // UpdateTo writes the sketch back to the layer between Start and End, which makes
                // the write one history step labelled with this tool's ToString.
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);
                this.GetGisSketchList().UpdateTo();
                m_control.EditHistory.End();
                // Clearing the indices reopens SelectTool_Selected for the next pick.
                m_CurSketchNodeIndex.Clear();
                this.GetGisSketchList().Clear();
                // When TryRefresh returns 0 or less, the element draw begun in DrawLine is ended
                // explicitly and the picker feedback is redrawn.
                if (m_control.TryRefresh() <= 0)
                {
                    TransParam transParam = OperTransformation.SetSourceSRef(this.m_control.Transformation, m_MapLayer);
                    EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.EDM_END, true);
                    OperTransformation.ResumeSourceSRef(transParam);
                    m_SelectTool.PostRefresh();
                }
                // Back to selection mode. The center is cleared so that the next object gets its
                // own center.
                m_Oid = -1;
                m_MapLayer = null;
                m_CenterDot = null;

                m_SelectTool.PostRefresh();
            }
        }

        //设置鼠标样式
        MouseState SetCursor(MouseEventArgs e)
        {
            // Hit-tests with a tolerance below 3 in the space Lp2Dp returns: the mouse point goes
            // through Wp2Lp and then Lp2Dp, and each handle goes through Lp2Dp. The first handle
            // in range wins, in the order right top, right center, right bottom, left top, left
            // center, left bottom, center top, center bottom, center. After that comes the inside
            // of the rectangle, tested in Wp2Lp coordinates; otherwise the result is Default with
            // a cross cursor.
            double mousex = 0;
            double mousey = 0;
            double pntx = 0;
            double pnty = 0;
            double fixpntx = 0;
            double fixpnty = 0;
            // Every return path below restores the spatial reference set here.
            TransParam transParam = OperTransformation.SetSourceSRef(this.m_control.Transformation, m_MapLayer);
            Dot dp = CoordinateTran.Wp2Lp(this.m_control.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
            if (dp == null)
            {
                dp = new Dot(0, 0);
            }
            mousex = dp.X;
            mousey = dp.Y;
            Dot dpTransfer = CoordinateTran.Lp2Dp(this.m_control.Transformation, (MapLayer)null, dp.Clone());
            if (dpTransfer==null)
            {
                dpTransfer = new Dot(0, 0);
            }
            pntx = dpTransfer.X;
            pnty = dpTransfer.Y;
            Dot dpTransferChange = CoordinateTran.Lp2Dp(this.m_control.Transformation, (MapLayer)null, RightTopDot.Clone());
            if (dpTransferChange==null)
            {
                dpTransferChange = new Dot(0, 0);
            }
            fixpntx = dpTransferChange.X;
            fixpnty = dpTransferChange.Y;
            // For example, a mouse 2 units from the right-top handle returns RightTopDot even when
            // another handle is also within 3.
            if(EditUtility.GisMath.DistanceOf2Pnt(pntx,pnty,fixpntx,fixpnty) < 3)
            {
                this.m_control.Cursor = Cursors.SizeNESW;

                OperTransformation.ResumeSourceSRef(transParam);
                return MouseState.RightTopDot;
            }
            dpTransferChange = CoordinateTran.Lp2Dp(this.m_control.Transformation, (MapLayer)null, RightCenterDot.Clone());
            if (dpTransferChange == null)
            {
                dpTransferChange = new Dot(0, 0);
            }
            fixpntx = dpTransferChange.X;
            fixpnty = dpTransferChange.Y;
            if (EditUtility.GisMath.DistanceOf2Pnt(pntx, pnty, fixpntx, fixpnty) < 3)
            {
                this.m_control.Cursor = Cursors.SizeWE;

                OperTransformation.ResumeSourceSRef(transParam);
                return MouseState.RightCenterDot;
            }
            dpTransferChange = CoordinateTran.Lp2Dp(this.m_control.Transformation, (MapLayer)null, RightBottomDot.Clone());
            if (dpTransferChange == null)
            {
                dpTransferChange = new Dot(0, 0);
            }
            fixpntx = dpTransferChange.X;
            fixpnty = dpTransferChange.Y;
            if (EditUtility.GisMath.DistanceOf2Pnt(pntx, pnty, fixpntx, fixpnty) < 3)
            {
                this.m_control.Cursor = Cursors.SizeNWSE;

                OperTransformation.ResumeSourceSRef(transParam);
                return MouseState.RightBottomDot;
            }
            dpTransferChange = CoordinateTran.Lp2Dp(this.m_control.Transformation, (MapLayer)null, LeftTopDot.Clone());
            if (dpTransferChange == null)
            {
                dpTransferChange = new Dot(0, 0);
            }
            fixpntx = dpTransferChange.X;
            fixpnty = dpTransferChange.Y;
            if (EditUtility.GisMath.DistanceOf2Pnt(pntx, pnty, fixpntx, fixpnty) < 3)
            {
                this.m_control.Cursor = Cursors.SizeNWSE;

                OperTransformation.ResumeSourceSRef(transParam);
                return MouseState.LeftTopDot;
            }
            dpTransferChange = CoordinateTran.Lp2Dp(this.m_control.Transformation, (MapLayer)null, LeftCenterDot.Clone());
            if (dpTransferChange == null)
            {
                dpTransferChange = new Dot(0, 0);
            }
            fixpntx = dpTransferChange.X;
            fixpnty = dpTransferChange.Y;
            if (EditUtility.GisMath.DistanceOf2Pnt(pntx, pnty, fixpntx, fixpnty) < 3)
            {
                this.m_control.Cursor = Cursors.SizeWE;

                OperTransformation.ResumeSourceSRef(transParam);
                return MouseState.LeftCenterDot;
            }
            dpTransferChange = CoordinateTran.Lp2Dp(this.m_control.Transformation, (MapLayer)null, LeftBottomDot.Clone());
            if (dpTransferChange == null)
            {
                dpTransferChange = new Dot(0, 0);
            }
            fixpntx = dpTransferChange.X;
            fixpnty = dpTransferChange.Y;
            if (EditUtility.GisMath.DistanceOf2Pnt(pntx, pnty, fixpntx, fixpnty) < 3)
            {
                this.m_control.Cursor = Cursors.SizeNESW;

                OperTransformation.ResumeSourceSRef(transParam);
                return MouseState.LeftBottomDot;
            }
            dpTransferChange = CoordinateTran.Lp2Dp(this.m_control.Transformation, (MapLayer)null, CenterTopDot.Clone());
            if (dpTransferChange == null)
            {
                dpTransferChange = new Dot(0, 0);
            }
            fixpntx = dpTransferChange.X;
            fixpnty = dpTransferChange.Y;
            if (EditUtility.GisMath.DistanceOf2Pnt(pntx, pnty, fixpntx, fixpnty) < 3)
            {
                this.m_control.Cursor = Cursors.SizeNS;

                OperTransformation.ResumeSourceSRef(transParam);
                return MouseState.CenterTopDot;
            }
            dpTransferChange = CoordinateTran.Lp2Dp(this.m_control.Transformation, (MapLayer)null, CenterBottomDot.Clone());
            if (dpTransferChange == null)
            {
                dpTransferChange = new Dot(0, 0);
            }
            fixpntx = dpTransferChange.X;
            fixpnty = dpTransferChange.Y;
            if (EditUtility.GisMath.DistanceOf2Pnt(pntx, pnty, fixpntx, fixpnty) < 3)
            {
                this.m_control.Cursor = Cursors.SizeNS;

                OperTransformation.ResumeSourceSRef(transParam);
                return MouseState.CenterBottomDot;
            }
            dpTransferChange = CoordinateTran.Lp2Dp(this.m_control.Transformation, (MapLayer)null, CenterDot.Clone());
            if (dpTransferChange == null)
            {
                dpTransferChange = new Dot(0, 0);
            }
            fixpntx = dpTransferChange.X;
            fixpnty = dpTransferChange.Y;
            if (EditUtility.GisMath.DistanceOf2Pnt(pntx, pnty, fixpntx, fixpnty) < 3)
            {
                this.m_control.Cursor = m_MoveCur;

                OperTransformation.ResumeSourceSRef(transParam);
                return MouseState.MoveCenterDot;
            }
            else
            {
                RalteTec.GeoObjects.Geometry.Rect rect = null;
                GetGisSketchList()[0].GetRect(out rect);
                // Strict comparisons, so a point exactly on the rectangle's edge is not counted as
                // inside; a null rectangle also falls through to Default.
                if (rect != null && mousex > rect.XMin && mousex < rect.XMax && mousey > rect.YMin && mousey < rect.YMax)
                {
                    this.m_control.Cursor = Cursors.NoMove2D;

                    OperTransformation.ResumeSourceSRef(transParam);
                    return MouseState.MoveInRect;
                }
            }
            this.m_control.Cursor = Cursors.Cross;

            OperTransformation.ResumeSourceSRef(transParam);
            return MouseState.Default;
        }

        /// <summary>
        /// Computed lazily as the midpoint of the first sketch's rectangle, so x 0..10 and y 0..4
        /// give (5, 2). It stays null if GetRect fails. OnMouseMove and the A dialog change its X
        /// and Y in place.
        /// </summary>
        Dot CenterDot
        {
            get
            {
                if (m_CenterDot == null)
                {
                    RalteTec.GeoObjects.Geometry.Rect p = null;
                    if (GetGisSketchList()[0].GetRect(out p))
                    {
                        m_CenterDot = new Dot((p.XMin + p.XMax) / 2, (p.YMin + p.YMax) / 2);
                    }
                }
                return m_CenterDot;
            }
            set
            {
                m_CenterDot = value;
            }
        }
        /// <summary>
        /// Recomputed from the current rectangle on every read, so it follows each zoom. If GetRect
        /// fails, the last computed value is returned, which can be null. The other handle
        /// properties below work the same way.
        /// </summary>
        Dot RightTopDot
        {
            get
            {
                RalteTec.GeoObjects.Geometry.Rect p = null;
                if (GetGisSketchList()[0].GetRect(out p))
                {
                    m_RightTopDot = new Dot(p.XMax, p.YMax);
                }
                return m_RightTopDot;
            }
            set
            {
                m_RightTopDot = value;
            }
        }

        /// <summary>
        /// Midpoint of the right edge: x at the maximum, y halfway between the minimum and maximum.
        /// </summary>
        Dot RightCenterDot
        {
            get
            {
                RalteTec.GeoObjects.Geometry.Rect p = null;
                if (GetGisSketchList()[0].GetRect(out p))
                {
                    m_RightCenterDot = new Dot(p.XMax, (p.YMax + p.YMin)/2);
                }
                return m_RightCenterDot;
            }
            set
            {
                m_RightCenterDot = value;
            }
        }

        Dot RightBottomDot
        {
            get
            {
                RalteTec.GeoObjects.Geometry.Rect p = null;
                if (GetGisSketchList()[0].GetRect(out p))
                {
                    m_RightBottomDot = new Dot(p.XMax, p.YMin);
                }
                return m_RightBottomDot;
            }
            set
            {
                m_RightBottomDot = value;
            }
        }

        /// <summary>
        /// Top-left corner: minimum x, maximum y; SetCursor pairs it with the diagonal resize
        /// cursor.
        /// </summary>
        Dot LeftTopDot
        {
            get
            {
                RalteTec.GeoObjects.Geometry.Rect p = null;
                if (GetGisSketchList()[0].GetRect(out p))
                {
                    m_LeftTopDot = new Dot(p.XMin, p.YMax);
                }
                return m_LeftTopDot;
            }
            set
            {
                m_LeftTopDot = value;
            }
        }

        /// <summary>
        /// Midpoint of the left edge, dragged to scale x only.
        /// </summary>
        Dot LeftCenterDot
        {
            get
            {
                RalteTec.GeoObjects.Geometry.Rect p = null;
                if (GetGisSketchList()[0].GetRect(out p))
                {
                    m_LeftCenterDot = new Dot(p.XMin, (p.YMax + p.YMin) / 2);
                }
                return m_LeftCenterDot;
            }
            set
            {
                m_LeftCenterDot = value;
            }
        }

        Dot LeftBottomDot
        {
            get
            {
                RalteTec.GeoObjects.Geometry.Rect p = null;
                if (GetGisSketchList()[0].GetRect(out p))
                {
                    m_LeftBottomDot = new Dot(p.XMin, p.YMin);
                }
                return m_LeftBottomDot;
            }
            set
            {
                m_LeftBottomDot = value;
            }
        }

        /// <summary>
        /// Midpoint of the top edge, dragged to scale y only.
        /// </summary>
        Dot CenterTopDot
        {
            get
            {
                RalteTec.GeoObjects.Geometry.Rect p = null;
                if (GetGisSketchList()[0].GetRect(out p))
                {
                    m_CenterTopDot = new Dot((p.XMin + p.XMax) / 2, p.YMax);
                }
                return m_CenterTopDot;
            }
            set
            {
                m_CenterTopDot = value;
            }
        }

        /// <summary>
        /// Midpoint of the bottom edge; like CenterTopDot, it scales y only, about CenterDot.
        /// </summary>
        Dot CenterBottomDot
        {
            get
            {
                RalteTec.GeoObjects.Geometry.Rect p = null;
                if (GetGisSketchList()[0].GetRect(out p))
                {
                    m_CenterBottomDot = new Dot((p.XMin + p.XMax) / 2, p.YMin);
                }
                return m_CenterBottomDot;
            }
            set
            {
                m_CenterBottomDot = value;
            }
        }
        #endregion
    }
}
