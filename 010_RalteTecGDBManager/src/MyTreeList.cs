/*
 * Subclasses TreeList so that dragging a node raises CustomDragDrop. The hit info under the cursor
 * is recorded on mouse-down and cleared on mouse-up. A left-button move raises the event when node
 * dragging is enabled, the control is already in its node-dragging state, the press landed on a
 * node and the pointer has moved past the system drag threshold.
 */
using System;
using DevExpress.XtraTreeList;
using System.Windows.Forms;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 继承TreeList，使其支持自定义的拖拽，取代其原来的拖拽，使其仅能支持节点内部拖拽的问题
    /// </summary>
    internal class MyTreeList:TreeList
    {
        private TreeListHitInfo downInfo = null;
        internal event MethodInvoker CustomDragDrop;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            downInfo = CalcHitInfo(e.Location);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            downInfo = null;
            base.OnMouseUp(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool isDraging = this.State == TreeListState.NodeDragging;
            if ((e.Button & MouseButtons.Left) != 0)
            {
                // Start the Drag-n-Drop operation
                if (this.OptionsBehavior.DragNodes)
                {
                    if (isDraging && this.downInfo != null && downInfo.Node != null)
                    {
                        // With a 4 by 4 system drag size, moving 5 pixels on either axis from the
                        // press point qualifies, and the event is raised again on every later move
                        // that qualifies, not just once.
                        if (CanSetDragMode(e.X - this.downInfo.MousePoint.X, e.Y - this.downInfo.MousePoint.Y))
                        {
                            if (CustomDragDrop != null)
                                CustomDragDrop();
                        }
                    }
                }
            }
            base.OnMouseMove(e);

        }

        protected bool CanSetDragMode(int dx, int dy)
        {
            if (Math.Abs(dx) > SystemInformation.DragSize.Width || Math.Abs(dy) > SystemInformation.DragSize.Height) return true;
            else return false;
        }
    }
}
