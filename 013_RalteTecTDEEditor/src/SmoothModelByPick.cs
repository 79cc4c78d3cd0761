/*
 * Lets the user pick one model object in the 3D scene and opens a smoothing dialog for it. A
 * SelectTool built in the constructor does the picking, and the mouse handlers forward events to
 * it. Its Selected event filters the selection by model, highlights it, confirms a single object
 * and shows SmoothForm modally with the control and selection set. Start switches off the
 * control's input tool and shows the pickup cursor; Stop clears the highlight and restores both. A
 * right click ends the tool and leaves no active tool on the control.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using RalteTec.G3DAnalysis.GeoModeling;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 通过拾取对象平滑模型
    /// </summary>
    class SmoothModelByPick : BasTool
    {
        private SceneControl control;               //视图控件
        private SelectTool selectTool;

        /// <summary>
        /// 视图状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SmoothModelByPick_Active(object sender, ToolEventArgs e)
        {
            // Tool activation simply calls Start.
            Start();
        }

        void SmoothModelByPick_Cancel(object sender, ToolEventArgs e)
        {
            Stop();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control"></param>
        public SmoothModelByPick(SceneControl control)
        {
            this.control = control;

            this.Active += new ToolEventHandler(SmoothModelByPick_Active);
            this.Cancel += new ToolEventHandler(SmoothModelByPick_Cancel);

            // The selection accepts any object type, restricted to available layers, using nearest
            // selection and latest union mode.
            SelectOption option = new SelectOption();
            option.DataType = SelectDataType.OBJECT;
            option.LayerCtrl = SelectLayerControl.OnlyAvailable;
            option.SelMode = SelectMode.Nearest;
            option.UnMode = UnionMode.latest;

            selectTool = new SelectTool(this.control, option);
            selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
        }

        /// <summary>
        /// 启动
        /// </summary>
        public override void Start()
        {
            // Picking begins with the control's input tool off; Stop or a right click turns it
            // back on.
            this.control.EnableInputTool(false);
            this.control.Cursor = MyCursors.Pickup;
            selectTool.Start();
            base.Start();
        }

        /// <summary>
        /// 停止
        /// </summary>
        public override void Stop()
        {
            // Highlight removal happens before the SelectTool and base tool stop; the default
            // cursor and input tool come back last.
            this.control.StopCustomDisplay();
            this.selectTool.Stop();
            base.Stop();
            this.control.Cursor = Cursors.Default;
            this.control.EnableInputTool(true);
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            // The context menu is not handled; 0 is returned.
            int status = 0;
            return status;
        }

        /// <summary>
        /// 按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Keys are not handled; 0 is returned.
            int status = 0;
            return status;
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int status = 0;
            // Any highlight from the previous pick is removed before the press reaches the
            // SelectTool, whose status is returned.
            this.control.StopCustomDisplay();

            status = selectTool.OnMouseDown(sender, e);

            //右键退出
            if (e.Button == MouseButtons.Right)
            {
                // Besides Stop, the control's tool is stopped and the active tool is set to null,
                // so the tool detaches fully.
                Stop();
                this.control.EnableInputTool(true);
                this.control.StopTool();
                this.control.SetActiveTool(null);
            }
            return status;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int status = 0;
            status = selectTool.OnMouseMove(sender, e);
            return status;
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int status = 0;
            status = selectTool.OnMouseUp(sender, e);
            return status;
        }

        /// <summary>
        /// 选中对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void selectTool_Selected(object sender, Select3DEventArgs e)
        {
            // Nothing is done when the selection did not succeed.
            if (e.IsSuccess)
            {

                // The selection set passes through the model filter before it is highlighted and
                // given to the dialog.
                CommMethod.FilterSelectSetByModel(e.SelSet,true);

                this.control.StartCustomDisplay(CommMethod.GetScene(control), e.SelSet, CustomDisplayType.ByDefined);

                G3DLayer selLayer;
                long oid;

                //单个选择，且只选择了一个对象
                if (CommMethod.SingleSelect(e.SelSet, control, true, out selLayer, out oid))
                {
                    this.control.StartCustomDisplay(CommMethod.GetScene(control), e.SelSet, CustomDisplayType.ByDefined);
                    // SmoothForm runs modally on the same selection set and is disposed by the
                    // using block when closed; the highlight is then cleared in both the single
                    // and non-single cases.
                    using (SmoothForm form = new SmoothForm(control, e.SelSet))
                    {
                        form.ShowDialog();
                    }
                    
                }
                this.control.StopCustomDisplay();
            }
        }
    }
}
