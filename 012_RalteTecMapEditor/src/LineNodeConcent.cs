/*
 * Implements a map tool that pulls line nodes toward a snapped point. A left drag sets the snapped
 * center on press and the radius on release, and forwards the gesture to a rectangle select tool.
 * When that tool reports a non-empty selection, SelectTool_Selected runs NodeConcent on it inside
 * one edit-history block, raises DataChanged, clears the selection and refreshes. The center and
 * radius are shared state, so they must be set by the mouse handlers before the selection callback
 * reads them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using EditUtility = RalteTec.GeoMap.EditUtility;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    #region 线结点集中工具

    /// <summary>
    /// Stores the tool's state between mouse events; m_Start marks that a concentration has run
    /// since the last context menu.
    /// </summary>
    public class LineNodeConcent : GISBasTool
    {
        private GISControl.MapControl m_control;
        private RalteTec.GISControl.IATool.SelectTool m_SelectTool;
        public event DataChangedHandler DataChanged;
        private bool m_Start = false;
        private Dot m_CenterDot = new Dot();
        private double m_Radius = 0;
        private SnapTool m_SnapTool;
        public LineNodeConcent(RalteTec.GISControl.MapControl control, Transformation trans)
        {
            m_control = control;
            m_SnapTool = new SnapTool(m_control, null);

            //创建选择工具
            SelectOption so = new SelectOption();
            // Rectangle selection on the map, with Replace union and Contain query, so each drag
            // selects afresh instead of adding to the earlier set.
            so.DataType = SelectDataType.Map;
            so.LayerCtrl = SelectLayerControl.Map;
            so.SelMode = SelectMode.Point;
            so.UnMode = UnionMode.Replace;
            m_SelectTool = new RalteTec.GISControl.IATool.SelectTool(control,RalteTec.GISControl.IATool.SelectType.Rectangle, so,SpaQueryMode.Contain,null);
            m_SelectTool.Selected += new RalteTec.GISControl.IATool.SelectTool.SelectHandler(
                                               SelectTool_Selected);

            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);

            //广播
            LineOperTipMessage message = new MapEditor.Plugin.LineOperTipMessage(21, control);
            message.Process();
        }

        private void tool_Active(object sender, GISEventArgs e)
        {
            m_control.EndFlash();
            m_control.Cursor = MyCursors.TopoEdit;
            m_SelectTool.Start();

            m_control.FlashSelectSet();
        }

        private void tool_Unactive(object sender, GISEventArgs e)
        {
            m_SelectTool.Pause();
        }

        private void tool_Cancel(object sender, GISEventArgs e)
        {
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }

        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            m_SnapTool.PostRefresh();
            m_SelectTool.PostRefresh();
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The center is updated for any button, but only a left press starts the selection
            // rectangle.
            Dot pt = m_SnapTool.OnMouseDown(sender, e);
            m_CenterDot.X = pt.X;
            m_CenterDot.Y = pt.Y;

            m_control.Cursor = MyCursors.TopoEdit;

            if (e.Button == MouseButtons.Left)
            {
                m_SelectTool.PostRefresh();
                m_SelectTool.OnMouseDown(sender, e);
            }
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // The radius is the distance from the pressed center to the snapped release point. It
            // is computed before the release is forwarded, so it is already set if the select tool
            // raises Selected from that call.
            Dot pt = m_SnapTool.OnMouseDown(sender, e);
            m_Radius = EditUtility.GisMath.DistanceOf2Pnt(m_CenterDot.X, m_CenterDot.Y, pt.X, pt.Y);
            if (e.Button == MouseButtons.Left)
            {
                m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            m_SnapTool.OnMouseMove(sender, e);
            if (e.Button == MouseButtons.Left)
            {
                m_SelectTool.OnMouseMove(sender, e);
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
            return 0;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int SubType
        {
            get { return 0; }
        }

        /// <summary>
        /// Returns 1, and stops the flash, only when a concentration has run since the last call;
        /// otherwise it returns 0.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (this.m_Start == true)
            {
                m_control.EndFlash();
                this.m_Start = false;
                return 1;
            }
            return 0;
        }

        private void SelectTool_Selected(object sender, RalteTec.GISControl.IATool.SelectEventArgs e)
        {
            // Empty, failed or null selections are ignored, so no history entry is opened and
            // DataChanged is not raised.
            if (e.IsSuccess && e.SelSet != null && e.SelSet.GetCount() > 0)
            {
                this.m_Start = true;
                // Start and End bracket the NodeConcent changes under one history entry named by
                // this tool.
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);
                DataEditOper oper = new DataEditOper(e.SelSet, m_control.EditHistory);
                // The circle is passed as its bounding square, for example center (10,20) and
                // release (13,24) give radius 5 and Rect(5,15,15,25). A zero radius, from a click
                // with no drag, gives a degenerate rectangle at the center.
                oper.NodeConcent(m_CenterDot,
                    new Rect(m_CenterDot.X-m_Radius,m_CenterDot.Y-m_Radius,//圆区域
                    m_CenterDot.X+m_Radius,m_CenterDot.Y+m_Radius), null,
                    m_control.ActiveMap.SRSInfo);
                m_control.EditHistory.End();

                if (DataChanged != null)
                    DataChanged(this, EventArgs.Empty);

                // The selection is cleared after the edit so the next drag starts from an empty
                // set.
                e.SelSet.Clear();

                m_control.TryRefresh();
            }
        }
    }
    #endregion
}
