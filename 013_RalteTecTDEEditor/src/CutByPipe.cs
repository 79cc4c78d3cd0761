/*
 * Lets the user draw a line in a 3D scene and then opens a cutting form for it. Mouse, key and
 * context-menu input is handed to an inner MakeCutSurfaceTool. When that tool raises Finish with
 * 3D geometry, CutData checks that the first scene has compound-mask edit layers. If it does,
 * CutData passes the drawn line to CutByPipeForm. Activating or cancelling closes any open form,
 * and Stop gives control input back to the scene control.
 */
using System.Collections.Generic;
using RalteTec;
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Geometry;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 用空间体切割指定的图层
    /// </summary>
    class CutByPipe : BasTool
    {
        SceneControl control;
        /// <summary>
        /// Inner drawing tool that receives all forwarded input; Stop sets it to null, after which
        /// every forwarder returns 0.
        /// </summary>
        MakeCutSurfaceTool tool;
        GeomType type;

        public CutByPipe(SceneControl control, GeomType type = GeomType.GT_Spot)
        {
            this.type = type;
            this.control = control;
            tool = new MakeCutSurfaceTool(this.control);
            // Finish is the only route from a completed drawing to CutData.
            tool.Finish += tool_Finish;

            Active += new ToolEventHandler(CutByPipe_Active);
            Cancel += new ToolEventHandler(CutByPipe_Cancel);
        }

        void CutByPipe_Active(object sender, ToolEventArgs e)
        {
            // Turns off the control's own input tool while this tool runs; Stop turns it back on.
            control.EnableInputTool(false);
            control.Cursor = MyCursors.InputLine;
            CutByPipeForm.CloseForm();
        }

        void CutByPipe_Cancel(object sender, ToolEventArgs e)
        {
            // Stop runs first so input and the cursor are restored even while a form is open.
            this.Stop();
            CutByPipeForm.CloseForm();
        }

        void tool_Finish(object sender, ToolEventArgs e)
        {
            IGeometry geo = e.Geom;
            // Only 3D geometry goes on to CutData; any other geometry is dropped without feedback.
            if (geo is RalteTec.GeoObjects.Geometry3D.IGeometry3D)
            {
                CutData(geo as IGeometry3D);
            }
        }

        /// <summary>
        /// 开启面工具
        /// </summary>
        public override void Start()
        {
            // The inner tool is null after a Stop, so a later Start only runs base.Start.
            if (tool != null)
                tool.Start();

            base.Start();
        }

        /// <summary>
        /// 结束面工具
        /// </summary>
        public override void Stop()
        {
            control.EnableInputTool(true);
            control.Cursor = System.Windows.Forms.Cursors.Default;
            if (tool != null)
                tool.Stop();

            base.Stop();
            this.tool = null;
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Defaults to 0 when no inner tool exists; the other forwarders follow the same
            // pattern.
            int nResult = 0;
            if (tool != null)
            {
                nResult = tool.OnContextMenu(X, Y);
            }
            return nResult;
        }

        /// <summary>
        /// 重写BasTool的OnKeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int nResult = 0;
            if (tool != null)
            {
                nResult = tool.OnKeyDown(sender, e);
            }
            return nResult;
        }

        /// <summary>
        /// 鼠标按键被触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int nResult = 0;
            if (tool != null)
            {
                nResult = tool.OnMouseDown(sender, e);
            }
            return nResult;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int nResult = 0;
            if (tool != null)
            {
                nResult = tool.OnMouseMove(sender, e);
            }
            return nResult;
        }

        /// <summary>
        /// 鼠标抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int nResult = 0;
            if (tool != null)
            {
                nResult = tool.OnMouseUp(sender, e);
            }
            // A right-button release first reaches the inner tool and then ends this whole tool.
            if (e.Button == MouseButtons.Right)
            {
                this.Stop();
            }
            return nResult;
        }

        private void CutData(IGeometry3D geom)
        {
            if (geom == null) return;
            // Only the scene at index 0 is checked; a missing scene ends the cut without showing
            // anything.
            Scene3D.Scene scene = control.GetScene(0);
            if (scene == null) return;
            // Looks for compound-mask edit layers across all layers; with none, no form is opened.
            List<G3DLayer> gList = scene.GetEditLayer(EditLayerType.CompoundMask, SelectLayerControl.AllLayerSet);
            if (gList == null || gList.Count == 0) return;
            // The form gets the line held by the inner tool, not the 3D geometry passed to this
            // method.
            CutByPipeForm.ShowForm(control, tool.GetLine());
        }
    }
}
