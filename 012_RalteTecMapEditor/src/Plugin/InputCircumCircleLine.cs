/*
 * Registers a command that starts circle input of type LinType.CircumCircle on the active map.
 * OnCreate stores the host and hooks its state-change event, and the handler forwards each change
 * to DesktopStateManager.SetPluginEnable with Line_Active. When clicked, the command reads the
 * active content view through the stored host. If that view is a map view, it installs a fresh
 * InputLin tool on the view's map control and focuses the control.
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
    /// 半径-三点确定圆
    /// </summary>
    public class InputCircumCircleLine:ICommand,IPlugin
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
                return RalteTec.Desktop.Resources.Png_InputLinCircleOut_16;
            }
        }

        /// <summary>
        /// 获取命令标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The &R marks R as the access key in the caption; the bare resource string is
                // reused for Message and Tooltip.
                return Properties.Resources.String_CircumCircleLine + "(&R)";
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
                // This getter is a constant false; this class ties the command to application
                // state only through the state-change handler.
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
                return Properties.Resources.String_CircumCircleLine;
            }
        }

        /// <summary>
        /// 获取命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "InputCircumCircleLine";
            }
        }

        /// <summary>
        /// 命令响应方法
        /// </summary>
        public void OnClick()
        {
            // The two nested checks let a click with no active view, or with a view that is not a
            // map view, fall through without any effect.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl mapctrl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                    // The null second argument is passed unchanged, and LinType.CircumCircle
                    // selects the kind of line input for this tool.
                    InputLin tool = new InputLin(mapctrl, null, LinType.CircumCircle);
                    mapctrl.SetBasTool(tool);
                    // Keyboard focus is moved only after SetBasTool, so the newly set tool is in
                    // place when the map receives input.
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
                // Repeated OnCreate calls with a non-null hook stack subscriptions, and the
                // handler then runs once for each one.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The fifth argument is true, as it is in every command of this group.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取命令工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_CircumCircleLine;
            }
        }

        #endregion
    }
}
