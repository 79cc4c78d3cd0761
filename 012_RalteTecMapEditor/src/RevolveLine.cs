/*
 * Rotates one selected map feature around a center point. While no feature is loaded (m_Oid is
 * -1), mouse input goes to an embedded rectangle select tool. Its Selected callback loads the
 * picked feature into a sketch list and records the feature's layer and id. While a feature is
 * loaded, a left drag near the center cross moves the center, a left drag elsewhere rotates the
 * feature, arrow keys rotate it in fixed steps and the A key opens a parameter dialog. Each change
 * draws the overlay once before and once after the geometry changes. Save writes the sketch back
 * through the edit history and resets state; right-click, deactivation and cancel all call it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 以一个选中要素为中心的转动线
    /// </summary>
    public class RevolveLine : GISBasTool
    {
        private MapControl m_control = null;
        private SelectTool m_SelectTool = null;
        private MapLayer m_MapLayer = null;

        /// <summary>
        /// Indices in the sketch list of the loaded feature's nodes. While this list has entries,
        /// new selections are ignored; only element [0] is read by GetDots, and Save clears the
        /// list.
        /// </summary>
        private List<int> m_CurSketchNodeIndex = new List<int>();
        private GisSketchList m_GisSketchList = null;

        /// <summary>
        /// The id -1 means no feature is loaded; the mouse, key and refresh handlers use this to
        /// choose between selecting and editing.
        /// </summary>
        private long m_Oid = -1;
        /// <summary>
        /// Window position of the last drag point. It is updated after each rotation step, so every
        /// step rotates only by the movement since the previous event.
        /// </summary>
        private Point m_MouseDownPnt = new Point();
        /// <summary>
        /// Cached rotation center in layer coordinates. It is null until CenterDot computes it and
        /// is reset to null by Save, so the next feature gets its own center.
        /// </summary>
        private Dot m_CenterDot = null;

        /// <summary>
        /// Arrow cursor for selecting, revolve cursor for rotating, move cursor for dragging the
        /// center. OnMouseMove compares the current cursor with m_MoveCur to pick the drag mode.
        /// </summary>
        private Cursor m_ArrowCur = new Cursor(new System.IO.MemoryStream(Desktop.Resources.Cur_Arrow));
        private Cursor m_RevolveCur = new Cursor(new System.IO.MemoryStream(Desktop.Resources.Cur_Cur00002));
        private Cursor m_MoveCur = new Cursor(new System.IO.MemoryStream(Desktop.Resources.Cur_CursorN));

        public RevolveLine(MapControl control, Transformation trans)
        {
            m_control = control;

            // The select tool picks elements on active visible layers by point, unions results and
            // uses intersect queries; its Selected event starts an edit.
            SelectOption option = new SelectOption();
            option.DataType = SelectDataType.DataType_Elem;
            option.LayerCtrl = SelectLayerControl.LayerCtrl_ActVisible;
            option.SelMode = SelectMode.SelMode_Pnt;
            option.UnMode = UnionMode.UnMode_Union;
            m_SelectTool = new SelectTool(control, SelectType.Rect, option, SpaQueryMode.Intersect, null);
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PreRefresh += new ToolEventHandler(tool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);
        }

        #region 过程
        private void tool_Active(object sender, GISEventArgs e)
        {
            m_control.EndFlash();
            m_control.Cursor = this.m_ArrowCur;
            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        /// <summary>
        /// A pending rotation is saved, not discarded, before the select tool pauses.
        /// </summary>
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            if (m_Oid != -1)
            {
                Save();
            }
            m_SelectTool.Pause();
        }

        /// <summary>
        /// Cancel also saves a loaded feature before cancelling selection, so the rotation made so
        /// far is kept.
        /// </summary>
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            if (m_Oid != -1)
            {
                Save();
            }
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// When a sketch is loaded, the feature overlay is drawn around each refresh.
        /// </summary>
        void tool_PreRefresh(object sender, GISEventArgs e)
        {
            if (GetGisSketchList().Count != 0)
            {
                this.DrawLine();
            }
        }

        void tool_PostRefresh(object sender, GISEventArgs e)
        {
            if (GetGisSketchList().Count != 0)
            {
                this.DrawLine();
            }
            m_SelectTool.PostRefresh();
        }
        #endregion

        #region 响应
        /// <summary>
        /// With no feature loaded, the press starts a selection; otherwise it only records where a
        /// rotate or move drag begins.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (m_Oid == -1)
                {
                    m_control.Cursor = this.m_ArrowCur;
                    m_SelectTool.PostRefresh();
                    m_SelectTool.OnMouseDown(sender, e);
                }
                else
                {
                    m_MouseDownPnt = e.Location;
                }
            }
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (m_Oid == -1 && e.Button == MouseButtons.Left)
            {
                m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// Three cases: a left drag without a feature feeds the select tool; a left drag with a
        /// feature moves the center or rotates; moving with no button only updates the cursor.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (m_Oid == -1 && e.Button == MouseButtons.Left)
            {
                m_SelectTool.OnMouseMove(sender, e);
            }
            else if (m_Oid != -1 && e.Button == MouseButtons.Left)
            {
                //移动中心点
                if (m_control.Cursor == m_MoveCur)
                {
                    // The window point is converted to layer coordinates while the layer's source
                    // spatial reference is temporarily set; a failed conversion falls back to
                    // (0,0). The saved parameters must be restored afterwards.
                    TransParam tpSave = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                    Dot dot = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
                    if (dot == null)
                    {
                        dot = new Dot(0, 0);
                    }
                    OperTransformation.ResumeSourceSRef(tpSave);
                    // The cross is drawn at the old center, the center is moved, then the cross is
                    // drawn at the new center.
                    DrawCross();
                    this.CenterDot.X = dot.X;
                    this.CenterDot.Y = dot.Y;
                    DrawCross();
                }
                    //转动要素
                else
                {
                    TransParam tpSave = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                    Dot dot1 = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
                    if (dot1 == null)
                    {
                        dot1 = new Dot(0, 0);
                    }
                    Dot dot2 = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, m_MouseDownPnt);
                    if (dot2 == null)
                    {
                        dot2 = new Dot(0, 0);
                    }
                    OperTransformation.ResumeSourceSRef(tpSave);

                    // Angles of the current and previous pointer positions around the center. For
                    // example, a previous angle of 0.5 rad and a current angle of 0.7 rad rotate
                    // the feature by 0.2 rad. A jump across the zero direction gives a difference
                    // near 2π, which amounts to the same small turn.
                    double angle1 = GisMath.Cal_2PIAngle(this.CenterDot, dot1);
                    double angle2 = GisMath.Cal_2PIAngle(this.CenterDot, dot2);

                    DrawLine();
                    GetGisSketchList()[0].Rotate(this.CenterDot, angle1 - angle2, true, m_control.Transformation);
                    DrawLine();
                    m_MouseDownPnt = e.Location;
                }
            }
            else if (m_Oid != -1 && e.Button == MouseButtons.None)
            {
                // The center is projected to window pixels. Within 5 pixels the move cursor is
                // shown; otherwise the revolve cursor is shown. Because the cursor changes only
                // while no button is held, the mode stays fixed for a whole drag.
                Dot dot = TransDotLpToWp(this.CenterDot.X, this.CenterDot.Y);
                if (GisMath.DistanceOf2Pnt(dot.X, dot.Y, e.Location.X, e.Location.Y) <= 5)
                {
                    m_control.Cursor = this.m_MoveCur;
                }
                else
                {
                    m_control.Cursor = this.m_RevolveCur;
                }
            }
            return 0;
        }

        /// <summary>
        /// Converts a layer-coordinate point to window coordinates with the display's current
        /// transformation, falling back to (0,0) if the conversion returns null.
        /// </summary>
        private Dot TransDotLpToWp(double lx, double ly)
        {
            TransParam tpSave = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
            Transformation trans1 = m_control.Display.GetTransformation();
            double px = 0;
            double py = 0;
            Dot dot = CoordinateTran.Lp2Wp(trans1, (MapLayer)null, new Dot(lx, ly));
            if (dot == null)
            {
                dot = new Dot(0, 0);
            }
            px = dot.X;
            py = dot.Y;

            OperTransformation.ResumeSourceSRef(tpSave);
            return new Dot(px, py);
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
        /// Up/Right rotate by +π/12 (15°) and Down/Left by −π/12. KeyData includes modifiers, so
        /// for example Shift+Up matches none of these branches.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            if (m_Oid == -1)
            {
                return 0;
            }
            if (e.KeyData == Keys.Up || e.KeyData == Keys.Right)
            {
                DrawLine();
                GetGisSketchList()[0].Rotate(this.CenterDot, Math.PI / 12, true, m_control.Transformation);
                DrawLine();
            }
            else if (e.KeyData == Keys.Down || e.KeyData == Keys.Left)
            {
                DrawLine();
                GetGisSketchList()[0].Rotate(this.CenterDot, -Math.PI / 12, true, m_control.Transformation);
                DrawLine();
            }
            else if (e.KeyData == Keys.A)
            {
                // The dialog starts from the current center. On OK the center is replaced and the
                // entered angle in degrees is converted to radians, for example 90 becomes π/2.
                // The form is disposed whether or not OK was chosen.
                RevolveLineParamForm form = new RevolveLineParamForm(this.CenterDot);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    DrawLine();
                    this.CenterDot.X = form.Center.X;
                    this.CenterDot.Y = form.Center.Y;
                    GetGisSketchList()[0].Rotate(this.CenterDot, form.Angle * Math.PI / 180, true, m_control.Transformation);
                    DrawLine();
                }
                form.Dispose();
            }
            return 0;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Right-click saves a loaded feature and returns 1; with nothing loaded it returns 0.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (m_Oid != -1)
            {
                Save();
                m_control.Cursor = this.m_ArrowCur;
                return 1;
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

        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // Selections are ignored while a feature is already loaded or when the result is
            // empty.
            if (!e.IsSuccess || m_CurSketchNodeIndex.Count != 0 || e.SelSet == null)
            {
                return;
            }
            List<SelectSetItem> itemlist = e.SelSet.Get();
            if (itemlist.Count <= 0)
            {
                return;
            }
            // Only the first item and its first id are used, even if the selection holds more.
            SelectSetItem item = itemlist[0];
            if (item.IDList.Count <= 0)
            {
                return;
            }

            m_MapLayer = item.Layer;
            m_Oid = item.IDList[0];

            // The sketch list is cleared, then filled with the feature's nodes; each node's index
            // is kept for drawing.
            GisSketchList gsList = GetGisSketchList();
            gsList.Clear();
            List<SketchNode> gsNOdeList = new List<SketchNode>();
            gsList.LoadFrom(item.Layer, m_Oid, ref gsNOdeList);
            foreach (SketchNode node in gsNOdeList)
            {
                m_CurSketchNodeIndex.Add(gsList.GetNodeIndex(node));
            }
            // If loading produced no nodes, the tool returns to selection mode.
            if (m_CurSketchNodeIndex.Count == 0)
            {
                m_Oid = -1;
                m_MapLayer = null;
                return;
            }
            List<Dots> dotBuffers = null;
            NodeType nodetp;
            gsNOdeList[0].GetDots(out dotBuffers, out nodetp);

            DrawLine();

            m_control.Cursor = this.m_RevolveCur;
        }
        #endregion

        #region GisSketch

        /// <summary>
        /// Creates the sketch list on first use and attaches the control's edit history to it, so
        /// UpdateTo in Save goes through that history.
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
        /// Reads the point buffers of the first recorded node and disposes that node afterwards. It
        /// returns an empty list if the node is null.
        /// </summary>
        private List<Dots> GetDots()
        {
            GisSketchList gsList = GetGisSketchList();

            List<Dots> dotBuffers = new List<Dots>();
            NodeType nodetp;
            SketchNode node = gsList[m_CurSketchNodeIndex[0]];
            if (node != null)
            {
                node.GetDots(out dotBuffers, out nodetp);
                node.Dispose();
            }
            return dotBuffers;
        }

        /// <summary>
        /// The center of the first sketch entry's bounding rectangle, e.g. x 10..30 and y 0..40
        /// give (20,20). If GetRect fails, the field stays null and is tried again on the next
        /// access.
        /// </summary>
        private Dot CenterDot
        {
            get
            {
                if (m_CenterDot == null)
                {
                    Rect rect = null;
                    if (GetGisSketchList()[0].GetRect(out rect))
                    {
                        m_CenterDot = new Dot((rect.XMin + rect.XMax) / 2, (rect.YMin + rect.YMax) / 2);
                    }
                }
                return m_CenterDot;
            }
            set 
            {
                m_CenterDot =  value; 
            }
        }
        #endregion

        #region Draw
        /// <summary>
        /// Works in layer units: each buffer is drawn as a polyline, then the cross at the center,
        /// so the cross is included in every redraw of the line.
        /// </summary>
        private void DrawLine(EditXORDraw exord, List<Dots> pDotBuffers)
        {
            exord.SetUnitMode(UnitMode.Lp);
            exord.SetPen(0, 5);

            for (int i = 0; i < pDotBuffers.Count; i++)
            {
                Dots pdots = pDotBuffers[i];
                exord.DrawPolyPolyLine(pdots, false);
            }
            exord.DrawCross(CenterDot, 1, false);
        }

        /// <summary>
        /// The stored element is first drawn in delete mode, then the sketch geometry and cross are
        /// drawn over it with the layer's spatial reference in effect.
        /// </summary>
        private void DrawLine()
        {
            TransParam tpSave = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

            EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.DeleteDraw_lp, true);
            EditXORDraw exord = new EditXORDraw(m_control.Display);
            exord.Begin(IntPtr.Zero);
            this.DrawLine(exord, this.GetDots());

            exord.EndNoBlt();

            OperTransformation.ResumeSourceSRef(tpSave);
        }
        /// <summary>
        /// Draws only the center cross, used while the center is being dragged.
        /// </summary>
        private void DrawCross()
        {
            TransParam tpSave = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
            EditXORDraw exord = new EditXORDraw(m_control.Display);
            exord.Begin(IntPtr.Zero);
            exord.DrawCross(CenterDot, 1, false);
            exord.EndNoBlt();
            OperTransformation.ResumeSourceSRef(tpSave);
        }
        #endregion

        #region 存储

        /// <summary>
        /// Draws the overlay once more, then wraps UpdateTo in one edit-history step. After that it
        /// clears the sketch and node indices. If TryRefresh returns 0 or less, the element is
        /// redrawn directly. m_Oid and m_MapLayer are reset only after that redraw, which still
        /// needs them.
        /// </summary>
        private void Save()
        {
            if (m_Oid != -1)
            {
                DrawLine();
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);

                GetGisSketchList().UpdateTo();
                m_control.EditHistory.End();

                m_CurSketchNodeIndex.Clear();
                GetGisSketchList().Clear();

                if (m_control.TryRefresh() <= 0)
                {
                    TransParam tpSave = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                    EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.NormalDrawAndTag, true);
                    OperTransformation.ResumeSourceSRef(tpSave);
                    m_SelectTool.PostRefresh();
                }
                this.m_Oid = -1;
                this.m_MapLayer = null;
                m_CenterDot = null;
                this.m_SelectTool.PostRefresh();
            }
        }

        #endregion
    }
}
