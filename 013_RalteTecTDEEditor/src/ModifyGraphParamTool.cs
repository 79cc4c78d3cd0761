/*
 * Scene tool that lets the user pick records on the active layer and then edit their graphic
 * parameters. Mouse input is forwarded to an inner SelectTool. When its selection set, after
 * CommMethod.FilterSelectSetByModel has filtered it, still holds items, those items blink in the
 * scene and the ModifyGraphParamEx form opens for them. That form is closed again when the tool is
 * cancelled or deactivated, or the first time the active contents view changes. A right click
 * stops the tool and clears the scene's active tool.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GISControl;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 修改图形参数工具
    /// </summary>
    class ModifyGraphParamTool : BasTool
    {
        /// <summary>
        /// Scene  控件
        /// </summary>
        private SceneControl sceneCtrl;
        /// <summary>
        /// 选择工具
        /// </summary>
        private SelectTool selectTool;
        /// <summary>
        /// 插件应用程序
        /// </summary>
        private IApplication app = null;
        public ModifyGraphParamTool(IApplication hk, SceneControl control)
        {
            app = hk;
            sceneCtrl = control;
            // The inner select tool works on records of the active layer only.
            SelectOption option = new SelectOption();
            option.DataType = SelectDataType.sdtRecord;
            option.LayerCtrl = SelectLayerControl.sctrlActiveLayer;
            option.SelMode = SelectMode.selectSet;
            option.UnMode = UnionMode.AutoUnion;         
            selectTool = new SelectTool(sceneCtrl, option);
            // Selection and tool-state handlers are wired once here; the contents-view handler is
            // attached on activation instead and removed on deactivation.
            selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
            this.Active += new ToolEventHandler(ModifyGraphParamTool_Active);
            this.Unactive += new ToolEventHandler(ModifyGraphParamTool_Unactive);
            this.Cancel += new ToolEventHandler(ModifyGraphParamTool_Cancel);
        }
        /// <summary>
        /// 选择地质体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void selectTool_Selected(object sender, Select3DEventArgs e)
        {
            // The same set is passed to the filter and then counted, so the form opens only if
            // something remains after filtering; an empty result does nothing.
            CommMethod.FilterSelectSetByModel(e.SelSet, true);
            if ( CommMethod.GetSelectCount(e.SelSet)>0)
            {
                ///开始那地质体高亮对象
                //以红色与黄色闪烁
                sceneCtrl.StartCustomDisplay(CommMethod.GetScene(sceneCtrl), e.SelSet, CustomDisplayType.cdtBlink);
                // Blinking starts before the form opens, so the chosen objects are already marked
                // while their parameters are edited.
                ModifyGraphParamEx.ShowForm(sceneCtrl, e.SelSet);
            }
        }

        /// <summary>
        /// 作废
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ModifyGraphParamTool_Cancel(object sender, ToolEventArgs e)
        {
            ModifyGraphParamEx.CloseForm();
        }
        void ModifyGraphParamTool_Unactive(object sender, ToolEventArgs e)
        {
            // Detaching here means a later reactivation subscribes the view handler once again
            // rather than twice.
            ModifyGraphParamEx.CloseForm();
            if (app != null)
            {
                app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            }
        }
        void ModifyGraphParamTool_Active(object sender, ToolEventArgs e)
        {
            if (app!=null)
            {
                // The handler removes itself on the first contents view change, and deactivation
                // removes it too, so this subscription lasts until a view switch or deactivation.
                app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            }
        }
        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            ModifyGraphParamEx.CloseForm();
            // Removal works with a fresh delegate because delegates to the same method on the same
            // object compare equal.
            app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }

        /// <summary>
        /// 工具开始
        /// </summary>
        public override void Start()
        {
            sceneCtrl.Cursor = MyCursors.Pickup;
            selectTool.Start();          
            base.Start();
        }

        /// <summary>
        /// 工具停止
        /// </summary>
        public override void Stop()
        {
            // Stopping runs opposite to Start: inner select tool first, then the base tool, and
            // the default cursor last.
            selectTool.Stop();
            base.Stop();
            sceneCtrl.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Returns 0 without showing a menu, since right clicks end the tool in the mouse handlers.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            int ret = 0;
            return ret;
        }

        /// <summary>
        /// 键盘按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int ret = 0;
            return ret;
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int ret = 0;

            // Only the left button reaches the select tool on press; other buttons leave ret at 0.
            if (e.Button == MouseButtons.Left)
            {
                ret = selectTool.OnMouseDown(sender, e);
            }
            //右键按下
            //右键按下时不触发选择事件,也不处理相应的图形拖动等，由菜单操作
            if (e.Button == MouseButtons.Right)
            {
                // Ends the tool completely: stops selection, re-enables scene input, stops the
                // scene's current tool and sets no active tool.
                Stop();
                sceneCtrl.EnableInputTool(true);
                sceneCtrl.StopTool();
                sceneCtrl.SetActiveTool(null);
            }
            return ret;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int ret = 0;
            // Moves are forwarded whatever button is held, and the select tool's result is
            // returned.
            ret = selectTool.OnMouseMove(sender, e);
            return ret;
        }

        /// <summary>
        /// 鼠标抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int ret = 0;
            // Release goes to the select tool for any button before the right-button teardown
            // below.
            ret = selectTool.OnMouseUp(sender, e);
            //右键抬起
            //右键按下时不触发选择事件,也不处理相应的图形拖动等，由菜单操作
            if (e.Button == MouseButtons.Right)
            {
                Stop();
                sceneCtrl.EnableInputTool(true);
                sceneCtrl.StopTool();
                sceneCtrl.SetActiveTool(null);
            }
            return ret;
        }
    }
}
