/*
 * Lets the user measure a polyline distance on the map: each left click appends a snapped point,
 * mouse moves redraw a rubber-band segment from the last point, and the context menu hands the
 * collected points to a measure dialog. Segments are drawn with XOR drawing in screen units, so
 * drawing a segment a second time erases it. Every drawing pass sits between SetSourceSRef and
 * ResumeSourceSRef on the control's transformation. m_GeoVarLine and m_MouseMoveLocation are the
 * shared state, and what is on screen must match them, so each handler that clears them first
 * redraws what is shown in order to erase it.
 */
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 测距
    /// </summary>
    public class MeasureDistance : GISBasTool
    {
        private MapControl m_control;
        private SnapTool m_SnapTool;

        /// <summary>
        /// Points clicked so far, in order; a DotNum of zero means no measurement is in progress
        /// and nothing is drawn.
        /// </summary>
        private GeoVarLine m_GeoVarLine = new GeoVarLine();
        /// <summary>
        /// End of the rubber-band segment now on screen, or null when none is drawn; OnMouseMove
        /// redraws from it to erase it before drawing the new one.
        /// </summary>
        private Dot m_MouseMoveLocation;
        private RalteTec.MapEditor.Plugin.ComOperTipMessage operComTipMessage;

        /// <summary>
        /// Wires the tool's lifecycle events to the handlers below and shows the starting tip
        /// message.
        /// </summary>
        public MeasureDistance(MapControl control, Transformation trans = null)
        {
            m_control = control;
            // The snap tool gets no sketch list; it supplies the points used for clicks and moves.
            m_SnapTool = new SnapTool(m_control, (GisSketchList)null);
            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            // The pre-refresh and post-refresh events both run the same redraw handler.
            this.PreRefresh += new ToolEventHandler(tool_PostRefresh);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);

            operComTipMessage = new RalteTec.MapEditor.Plugin.ComOperTipMessage(EnumOperState.Mes_MeasureDistance, control);
            operComTipMessage.Process();
        }

        /// <summary>
        /// Sets the crosshair cursor and resets the snap state each time the tool is activated.
        /// </summary>
        private void tool_Active(object sender, GISEventArgs e)
        {
            m_control.Cursor = System.Windows.Forms.Cursors.Cross;
            m_SnapTool.ResetState();
        }

        /// <summary>
        /// On deactivation, erases the drawn segments and the rubber band by XOR-drawing them
        /// again, then empties the point list so the next activation starts fresh.
        /// </summary>
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            if (m_GeoVarLine.DotNum > 0)
            {
                TransParam save = OperTransformation.SetSourceSRef(m_control.Transformation, m_control.ActiveMap.SRSInfo);
                EditXORDraw xorDraw = new EditXORDraw(m_control.Display);
                xorDraw.Begin();
                xorDraw.SetUnitMode(UnitMode.Screen);
                CommMethods.SetXorColor(m_control);
                // Draws segment i to i+1; with 3 points this draws 0-1 and 1-2.
                for (int i = 0; i < m_GeoVarLine.DotNum - 1; i++)
                {
                    xorDraw.DrawLine(m_GeoVarLine.Get2D(i), m_GeoVarLine.Get2D(i + 1), false);
                }
                if (m_MouseMoveLocation != null)
                    xorDraw.DrawLine(m_GeoVarLine.Get2D(m_GeoVarLine.DotNum - 1), m_MouseMoveLocation, false);
                xorDraw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(save);

                // Deletes from the last index down, so each index is still valid when it is
                // reached.
                for (int i = m_GeoVarLine.DotNum - 1; i >= 0; i--)
                {
                    m_GeoVarLine.Delete(i);
                }
                m_MouseMoveLocation = null;
            }
        }

        private void tool_Cancel(object sender, GISEventArgs e)
        {
            m_control.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Redraws the collected segments and the rubber band in XOR around a map refresh, then
        /// forwards the refresh to the snap tool.
        /// </summary>
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            if (m_GeoVarLine.DotNum > 0)
            {
                TransParam save = OperTransformation.SetSourceSRef(m_control.Transformation, m_control.ActiveMap.SRSInfo);
                EditXORDraw xorDraw = new EditXORDraw(m_control.Display);
                xorDraw.Begin();
                xorDraw.SetUnitMode(UnitMode.Screen);
                CommMethods.SetXorColor(m_control);
                for (int i = 0; i < m_GeoVarLine.DotNum - 1; i++)
                {
                    xorDraw.DrawLine(m_GeoVarLine.Get2D(i), m_GeoVarLine.Get2D(i + 1), false);
                }
                if (m_MouseMoveLocation != null)
                    xorDraw.DrawLine(m_GeoVarLine.Get2D(m_GeoVarLine.DotNum - 1), m_MouseMoveLocation, false);
                xorDraw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(save);
            }
            m_SnapTool.PostRefresh();
        }

        //鼠标按下
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //设置当前数据框光标
                m_control.Cursor = System.Windows.Forms.Cursors.Cross;
                // The snapped point, not the raw mouse position, is appended; the first click
                // starts the line.
                Dot dot = m_SnapTool.OnMouseDown(sender, e);

                m_GeoVarLine.Append(dot);

                if (operComTipMessage != null)
                {
                    operComTipMessage.Process();//中部提示
                }
            }
            return 0;
        }

        //鼠标抬起
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            m_SnapTool.OnMouseUp(sender, e);
            return 0;
        }

        //鼠标移动
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The snap tool tracks every move, but rubber-band drawing only happens once a point
            // exists.
            m_SnapTool.OnMouseMove(sender, e);

            if (m_GeoVarLine.DotNum > 0)
            {
                //当前映射的地图坐标点
                Dot tempDot = m_SnapTool.OnMouseDown(sender, e);

                TransParam save = OperTransformation.SetSourceSRef(m_control.Transformation, m_control.ActiveMap.SRSInfo);
                EditXORDraw xorDraw = new EditXORDraw(m_control.Display);
                xorDraw.Begin();
                xorDraw.SetUnitMode(UnitMode.Screen);
                CommMethods.SetXorColor(m_control); //设置绘制线的颜色
                Dot end = tempDot;
                // Erases the previous rubber band by XOR-drawing it again, then draws the new one
                // to the current snapped point and remembers that point for the next move.
                if (m_MouseMoveLocation != null)
                    xorDraw.DrawLine(m_GeoVarLine.Get2D(m_GeoVarLine.DotNum - 1), m_MouseMoveLocation, false);
                xorDraw.DrawLine(m_GeoVarLine.Get2D(m_GeoVarLine.DotNum - 1), end, false);
                m_MouseMoveLocation = end;
                xorDraw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(save);
            }
            return 0;
        }

        //鼠标双击
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        //鼠标滚轮
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        //键盘按下
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        //键盘抬起
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        //菜单
        public override int OnContextMenu(int X, int Y)
        {
            // With points collected, erases the rubber band and then either finishes the
            // measurement or drops a lone first point, returning 1 in both cases; returns 0 when
            // no measurement is in progress.
            if (m_GeoVarLine.DotNum > 0)
            {
                TransParam save = OperTransformation.SetSourceSRef(m_control.Transformation, m_control.ActiveMap.SRSInfo);
                EditXORDraw xorDraw = new EditXORDraw(m_control.Display);
                xorDraw.Begin();
                xorDraw.SetUnitMode(UnitMode.Screen);
                CommMethods.SetXorColor(m_control); //设置绘制线的颜色
                if (m_MouseMoveLocation != null)
                    xorDraw.DrawLine(m_GeoVarLine.Get2D(m_GeoVarLine.DotNum - 1), m_MouseMoveLocation, false);

                xorDraw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(save);
                if (m_GeoVarLine.DotNum > 1)
                {
                    // The two spatial-reference arguments each get their own clone of the active
                    // map's reference, or null when the map has none; the points go in through
                    // Get2Dots.
                    SRefData cloneData = m_control.ActiveMap.SRSInfo;
                    MeasureDisOrAreaForm dataForm1 = new MeasureDisOrAreaForm(cloneData == null ? null : cloneData.Clone(), cloneData == null ? null : cloneData.Clone(), m_GeoVarLine.Get2Dots(), false);
                    // The dialog is modal, so the line stays drawn until it closes.
                    dataForm1.ShowDialog();
                    dataForm1.Dispose();

                    if (operComTipMessage != null)
                    {
                        operComTipMessage.Process(MouseButtons.Right);//中部提示
                    }

                    save = OperTransformation.SetSourceSRef(m_control.Transformation, m_control.ActiveMap.SRSInfo);
                    xorDraw = new EditXORDraw(m_control.Display);
                    xorDraw.Begin();
                    xorDraw.SetUnitMode(UnitMode.Screen);
                    CommMethods.SetXorColor(m_control); //设置绘制线的颜色
                    // The rubber band was already erased above, so only the fixed segments are
                    // redrawn here to erase them before the points are cleared.
                    for (int i = 0; i < m_GeoVarLine.DotNum - 1; i++)
                    {
                        xorDraw.DrawLine(m_GeoVarLine.Get2D(i), m_GeoVarLine.Get2D(i + 1), false);
                    }
                    xorDraw.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(save);
                    for (int i = m_GeoVarLine.DotNum - 1; i >= 0; i--)
                    {
                        m_GeoVarLine.Delete(i);
                    }
                    m_MouseMoveLocation = null;
                    return 1;
                }
                else
                {
                    // With only one point there are no segments on screen, so deleting it and
                    // clearing the rubber band is enough to reset the tool.
                    m_GeoVarLine.Delete(0);
                    m_MouseMoveLocation = null;
                    return 1;
                }
            }
            return 0;
        }

        public override int SubType
        {
            get
            {
                // This tool reports no sub-type.
                return (int)enumGISToolSubType.NoSubType;
            }
        }
    }
}
