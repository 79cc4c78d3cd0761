/*
 * Offers a command that switches the active map to circle input with LinType.CircleCenter.
 * OnCreate keeps the host and subscribes to its state changes, and each change is passed to
 * DesktopStateManager.SetPluginEnable with Line_Active. OnClick depends on OnCreate having
 * received a non-null hook. It creates an InputLin on the active map view's control, installs it
 * with SetBasTool and then moves focus to that control.
 */
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.WorkSpaceEngine;
using RalteTec.GeoMap;
using System.Windows.Forms;
using RalteTec.GeoMap.EditUtility;
using System.Drawing;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 圆心-半径绘制圆线命令
    /// </summary>
    public class InputCentCircleLine : ICommand, IPlugin
    {
        /// <summary>
        /// 应用程序对象
        /// </summary>
        private IApplication hk = null;

        #region ICommand 成员

        /// <summary>
        /// 获取命令图片
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_InputLinCircleCenterRadius_16;
            }
        }

        /// <summary>
        /// 获取命令标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The &C suffix makes C the access key (Alt+C); Message and Tooltip use the same
                // resource string without the suffix.
                return Properties.Resources.String_CenterRadiusCircleLine + "(&C)";
            }
        }

        /// <summary>
        /// 获取命令申明
        /// </summary>
        public string Category
        {
            get
            {
                return Properties.Resources.String_LineEdit;
            }
        }

        /// <summary>
        /// 获取命令选中状态
        /// </summary>
        public bool Checked
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 获取命令可用状态
        /// </summary>
        public bool Enabled
        {
            get
            {
                // This getter is a constant false; availability is handled only in the
                // state-change handler further down.
                return false;
            }
        }

        /// <summary>
        /// 获取当鼠标滑过命令时，在标准状态条上要显示的提示信息
        /// </summary>
        public string Message
        {
            get
            {
                return Properties.Resources.String_CenterRadiusCircleLine;
            }
        }

        /// <summary>
        /// 获取命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "InputCentCircleLine";
            }
        }

        /// <summary>
        /// 命令响应方法
        /// </summary>
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl mapctrl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                    // Among the InputLin-based commands in this group, LinType.CircleCenter is the
                    // only argument that differs.
                    InputLin tool = new InputLin(mapctrl, null, LinType.CircleCenter);
                    mapctrl.SetBasTool(tool);
                    // Focus moves to the map control after the tool is set, so keyboard input that
                    // follows the click reaches the map rather than the control that was clicked.
                    mapctrl.Focus();
                }
            }
        }

        /// <summary>
        /// 当应用程序加载时发生
        /// </summary>
        /// <param name="hook">应用程序对象</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // With a null hook nothing is subscribed and hk stays null, so a later OnClick
                // would fail when it reads hk.ActiveContentsView.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Passes Line_Active, whereas the delete and modify commands pass Line_Editable.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取命令工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_CenterRadiusCircleLine;
            }
        }

        #endregion
    }
}
