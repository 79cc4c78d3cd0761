/*
 * Lets the user click out a polygon on the map and passes the closed ring of vertices to a
 * measurement dialog. Left clicks, and right clicks once two vertices exist, append snapped
 * vertices to m_GeoVarLine. Mouse moves draw rubber-band lines to the cursor: one from the last
 * vertex, and from the second vertex on, one from the first vertex as well. All on-screen feedback
 * is drawn in XOR mode, so a line is removed by drawing it again, and m_MouseMoveLocation
 * remembers where the current rubber bands end so they can be erased. The context menu closes the
 * ring, shows the dialog, then erases and clears everything; deactivating the tool also erases and
 * clears.
 */
using System;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 自动横断面面积量算工具
    /// </summary>
    public class MeasureAreaTool : GISBasTool
    {
        #region Field

        /// <summary>
        /// Map control whose display, cursor, transformation and active map's spatial reference
        /// every draw step uses.
        /// </summary>
        private MapControl m_control;
        /// <summary>
        /// 捕捉工具
        /// </summary>
        private SnapTool m_SnapTool;

        /// <summary>
        /// 拾取的顶点
        /// </summary>
        private GeoVarLine m_GeoVarLine = new GeoVarLine();

        /// <summary>
        /// Null means no rubber band is currently on screen, so the next move erases nothing; it is
        /// reset whenever the vertices are cleared.
        /// </summary>
        private Dot m_MouseMoveLocation = null;//记录鼠标移动时的点，用于绘制当前位置与最后一点及最开始点的连线。

        #endregion

        #region Constructor

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">地图控件</param>
        /// <param name="trans">坐标变换参数</param>
        public MeasureAreaTool(MapControl control, Transformation trans = null)
        {
            this.m_control = control;

            // Every vertex and every cursor position passes through this snap tool, so clicks and
            // rubber bands end on the same snapped point.
            this.m_SnapTool = new SnapTool(this.m_control, null);

            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            // PreRefresh and PostRefresh share one handler, so the same XOR overlay is drawn once
            // before and once after each refresh.
            this.PreRefresh += new ToolEventHandler(tool_PostRefresh);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);

            // Runs a ComOperTipMessage for this control as soon as the tool is built.
            RalteTec.MapEditor.Plugin.ComOperTipMessage com = new RalteTec.MapEditor.Plugin.ComOperTipMessage(16, control);
            com.Process();
        }
         
        #endregion

        #region Action

        /// <summary>
        /// 工具响应
        /// </summary>
        private void tool_Active(object sender, GISEventArgs e)
        {
            // Activation only switches to a crosshair cursor.
            this.m_control.Cursor = System.Windows.Forms.Cursors.Cross;
        }
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            // On deactivation the overlay is erased by redrawing exactly what is on screen, then
            // all vertices are dropped; with no vertices nothing was drawn and only the
            // rubber-band end is reset.
            if (this.m_GeoVarLine.DotNum > 0)
            {
                // Temporarily points the control's transformation at the map's spatial reference
                // for drawing in world units; the returned param must be handed back to
                // ResumeSourceSRef once drawing ends.
                TransParam param = OperTransformation.SetSourceSRef(this.m_control.Transformation, this.m_control.ActiveMap.SRSInfo);
                RalteTec.GeoMap.EditUtility.EditXORDraw draw = new RalteTec.GeoMap.EditUtility.EditXORDraw(this.m_control.Display);
                draw.Begin();
                draw.SetUnitMode(RalteTec.GeoMap.UnitMode.World);
                CommMethods.SetXorColor(m_control);
                // Redraws each fixed segment from vertex i to i+1; with n vertices that is n-1
                // segments, for example 3 segments for 4 vertices.
                for (int i = 0; i < this.m_GeoVarLine.DotNum - 1; i++)
                {

                    draw.DrawLine(this.m_GeoVarLine.Get2D(i), this.m_GeoVarLine.Get2D(i + 1), false);
                }
                // Erases the rubber band from the last vertex and, from two vertices on, the one
                // from the first vertex, matching the conditions under which OnMouseMove draws
                // them.
                if (m_MouseMoveLocation != null)
                {
                    draw.DrawLine(this.m_GeoVarLine.Get2D(this.m_GeoVarLine.DotNum - 1), this.m_MouseMoveLocation, false);
                    if (m_GeoVarLine.DotNum >= 2)
                    {
                        draw.DrawLine(this.m_GeoVarLine.Get2D(0), this.m_MouseMoveLocation, false);
                    }
                }
                draw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(param);

                // Deletes from the highest index down so the remaining indexes stay valid during
                // removal.
                for (int i = this.m_GeoVarLine.DotNum - 1; i >= 0; i--)
                {

                    this.m_GeoVarLine.Delete(i);
                }
            }        

            m_MouseMoveLocation = null;
        }
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            // Cancel only restores the default cursor; collected vertices and the overlay are left
            // as they are.
            this.m_control.Cursor = System.Windows.Forms.Cursors.Default;
        }
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            // Redraws the same overlay that tool_Unactive erases: fixed segments plus any rubber
            // bands.
            if (this.m_GeoVarLine.DotNum > 0)
            {
                TransParam param = OperTransformation.SetSourceSRef(this.m_control.Transformation, this.m_control.ActiveMap.SRSInfo);
                RalteTec.GeoMap.EditUtility.EditXORDraw draw = new RalteTec.GeoMap.EditUtility.EditXORDraw(this.m_control.Display);
                draw.Begin();
                draw.SetUnitMode(RalteTec.GeoMap.UnitMode.World);
                CommMethods.SetXorColor(m_control);
                for (int i = 0; i < this.m_GeoVarLine.DotNum - 1; i++)
                {

                    draw.DrawLine(this.m_GeoVarLine.Get2D(i), this.m_GeoVarLine.Get2D(i + 1), false);
                }
                if (m_MouseMoveLocation != null)
                {
                    draw.DrawLine(this.m_GeoVarLine.Get2D(this.m_GeoVarLine.DotNum - 1), this.m_MouseMoveLocation, false);
                    if (m_GeoVarLine.DotNum >= 2)
                    {
                        draw.DrawLine(this.m_GeoVarLine.Get2D(0), this.m_MouseMoveLocation, false);
                    }
                }
                draw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(param);
            }          

             // The snap tool refreshes its own feedback even when no vertices exist.
             m_SnapTool.PostRefresh();
        }

         // Handles mouse down events for the command.
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // A left click appends the snapped point as a vertex without drawing a segment; when
            // the click lands where the last move was snapped, the rubber band from the previous
            // vertex already lies there and becomes that segment.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)//左键捕捉单点
            {
                this.m_control.Cursor = System.Windows.Forms.Cursors.Cross;
                Dot es = this.m_SnapTool.OnMouseDown(sender, e);
               
                this.m_GeoVarLine.Append(es);
                // With two vertices the rubber band from vertex 0 is now segment 0-1; clearing the
                // end point keeps the next move from erasing it as the first-vertex line, which
                // OnMouseMove erases once DotNum is at least 2.
                if (m_GeoVarLine.DotNum == 2)
                {
                    m_MouseMoveLocation = null;
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A right click with two or more vertices also adds a snapped vertex; with exactly
                // one vertex it adds nothing and erases that single rubber band, since
                // OnContextMenu erases no line when one vertex is left.
                if (this.m_GeoVarLine.DotNum > 1)
                {
                    Dot es = this.m_SnapTool.OnMouseDown(sender, e);
                    this.m_GeoVarLine.Append(es);
                }
                else if (this.m_GeoVarLine.DotNum == 1 && this.m_MouseMoveLocation != null)
                {
                    TransParam param =OperTransformation.SetSourceSRef(this.m_control.Transformation, this.m_control.ActiveMap.SRSInfo);
                    RalteTec.GeoMap.EditUtility.EditXORDraw draw = new RalteTec.GeoMap.EditUtility.EditXORDraw(this.m_control.Display);
                    draw.Begin();
                    draw.SetUnitMode(RalteTec.GeoMap.UnitMode.World);
                    CommMethods.SetXorColor(m_control);
                    draw.DrawLine(this.m_GeoVarLine.Get2D(0), this.m_MouseMoveLocation, false);
                    draw.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(param);
                }
            }
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Mouse up is only forwarded to the snap tool.
            this.m_SnapTool.OnMouseUp(sender, e);
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
           this.m_SnapTool.OnMouseMove(sender, e);
            if (this.m_GeoVarLine.DotNum > 0)
            {
                TransParam param = OperTransformation.SetSourceSRef(this.m_control.Transformation, this.m_control.ActiveMap.SRSInfo);
                // The snap tool's OnMouseDown is reused to get the snapped cursor position, the
                // same way clicks obtain their vertices.
                Dot ptLastMove = this.m_SnapTool.OnMouseDown(sender, e);
                RalteTec.GeoMap.EditUtility.EditXORDraw draw = new RalteTec.GeoMap.EditUtility.EditXORDraw(this.m_control.Display);
                draw.Begin();
                draw.SetUnitMode(RalteTec.GeoMap.UnitMode.World);
                CommMethods.SetXorColor(m_control);
                Dot ptMove = ptLastMove;
                // Erases the previous rubber band from the last vertex by drawing it again, before
                // drawing the new one to the current snapped point.
                if (m_MouseMoveLocation != null)
                {
                    draw.DrawLine(this.m_GeoVarLine.Get2D(this.m_GeoVarLine.DotNum - 1), this.m_MouseMoveLocation, false);
                }
                draw.DrawLine(this.m_GeoVarLine.Get2D(this.m_GeoVarLine.DotNum - 1), ptMove, false);
                // The line from vertex 0 exists only from two vertices on; with one vertex it
                // would coincide with the other rubber band.
                if (m_GeoVarLine.DotNum >= 2)
                {
                    if (m_MouseMoveLocation != null)
                    {
                        draw.DrawLine(this.m_GeoVarLine.Get2D(0), this.m_MouseMoveLocation, false);
                    }
                    draw.DrawLine(this.m_GeoVarLine.Get2D(0), ptMove, false);
                }
                // Stores the new end so the next move, refresh or cleanup erases exactly these
                // lines.
                m_MouseMoveLocation = ptMove;
                draw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(param);
            }            
            return 0;
        }

        /// <summary>
        /// Double-click, wheel and key events are ignored and return 0.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        // Handles mouse wheel event for the command.
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        // Called when the user presses a key.
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        // Called when the user releases a key.
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// With three or more vertices the ring is measured, with one or two it is discarded;
        /// either way the vertices are cleared and 1 is returned, while 0 is returned when no
        /// vertex exists.
        /// </summary>
        public override int OnContextMenu(Int32 X, Int32 Y)
        {
            if (this.m_GeoVarLine.DotNum > 0)
            {
                if (this.m_GeoVarLine.DotNum >= 3)
                {
                    // The map's spatial reference is cloned once per dialog argument, or null is
                    // passed for both when the map has none.
                    SRefData sRefDataSrc = this.m_control.ActiveMap.SRSInfo;
                    Dot ds = this.m_GeoVarLine.Get2D(0);
                   // Appends a copy of vertex 0 so the dots form a closed ring, for example A,B,C
                   // becomes A,B,C,A.
                   this.m_GeoVarLine.Append(new Dot(ds.X, ds.Y));
                    MeasureDisOrAreaForm md = new MeasureDisOrAreaForm(sRefDataSrc== null ? null : sRefDataSrc.Clone(), sRefDataSrc == null ? null : sRefDataSrc.Clone(), this.m_GeoVarLine.Get2Dots(), true);
                    // The dialog is modal; erasing and clearing happen only after it closes.
                    md.ShowDialog();
                    md.Dispose();
                    TransParam param = OperTransformation.SetSourceSRef(this.m_control.Transformation, this.m_control.ActiveMap.SRSInfo);
                    RalteTec.GeoMap.EditUtility.EditXORDraw draw = new RalteTec.GeoMap.EditUtility.EditXORDraw(this.m_control.Display);
                    draw.Begin();
                    draw.SetUnitMode(RalteTec.GeoMap.UnitMode.World);
                    CommMethods.SetXorColor(m_control);
                    // This redraw also covers the new closing segment from the previous last
                    // vertex to the copy of vertex 0.
                    for (int i = 0; i < this.m_GeoVarLine.DotNum - 1; i++)
                    {

                        draw.DrawLine(this.m_GeoVarLine.Get2D(i), this.m_GeoVarLine.Get2D(i + 1), false);
                    }
                    if (m_MouseMoveLocation != null)
                    {
                        // Both lines start at the copy of vertex 0, so they are the same line
                        // drawn twice.
                        draw.DrawLine(this.m_GeoVarLine.Get2D(this.m_GeoVarLine.DotNum - 1), this.m_MouseMoveLocation, false);
                        draw.DrawLine(this.m_GeoVarLine.Get2D(0), this.m_MouseMoveLocation, false);
                    }
                    draw.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(param);
                    // The appended copy is cleared too, so the next measurement starts empty.
                    for (int i = this.m_GeoVarLine.DotNum - 1; i >= 0; i--)
                    {

                        this.m_GeoVarLine.Delete(i);
                    }
                    m_MouseMoveLocation = null;
                    return 1;
                }
                else if (this.m_GeoVarLine.DotNum == 2)
                {

                    // With two points the single segment and any rubber band are erased. With one
                    // point no segment was drawn, so none is erased.
                    TransParam param = OperTransformation.SetSourceSRef(this.m_control.Transformation, this.m_control.ActiveMap.SRSInfo);
                    RalteTec.GeoMap.EditUtility.EditXORDraw draw = new RalteTec.GeoMap.EditUtility.EditXORDraw(this.m_control.Display);
                    draw.Begin();
                    draw.SetUnitMode(RalteTec.GeoMap.UnitMode.World);
                    CommMethods.SetXorColor(m_control);
                    draw.DrawLine(this.m_GeoVarLine.Get2D(0), this.m_GeoVarLine.Get2D(1), false);
                    if (m_MouseMoveLocation != null)
                    {
                        draw.DrawLine(this.m_GeoVarLine.Get2D(1), this.m_MouseMoveLocation, false);
                        draw.DrawLine(this.m_GeoVarLine.Get2D(0), this.m_MouseMoveLocation, false);
                    }
                    draw.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(param);
                }
                // With one or two vertices they are discarded without any measurement.
                for (int i = this.m_GeoVarLine.DotNum - 1; i >= 0; i--)
                {

                    this.m_GeoVarLine.Delete(i);
                }
                m_MouseMoveLocation = null;
                return 1;
            }
            // No vertices means nothing to finish, so 0 is returned.
            return 0;
        }
      

        #endregion

        #region Property

        /// <summary>
        /// SubType is fixed at 0 for this tool.
        /// </summary>
        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        #endregion
    }
}
