/*
 * Registers a command that starts rectangle input of type LinType.VertRectangle on the active map.
 * OnCreate stores the host and subscribes to its state-change event, whose handler forwards each
 * change to DesktopStateManager.SetPluginEnable with Line_Active. OnClick reads the active content
 * view through the stored host, so it needs a prior OnCreate call with a non-null hook. If that
 * view is a map view, OnClick installs a new InputLin on the map control and focuses the control.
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
    /// 输入直角矩形命令
    /// </summary>
    public class InputVertRectLine:ICommand,IPlugin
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
                return RalteTec.Desktop.Resources.Png_InputLinVertRect_16;
            }
        }

        /// <summary>
        /// 获取命令标题
        /// </summary>
        public string Caption
        {
            get
            {
                // &R sets R as the access key for the menu caption.
                return Properties.Resources.String_OrthogonalRectangle + "(&R)";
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
                // This getter always returns false; the state-change handler is where this class
                // passes state on.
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
                return Properties.Resources.String_OrthogonalRectangle;
            }
        }

        /// <summary>
        /// 获取命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "InputVertRectLine";
            }
        }

        /// <summary>
        /// 命令响应方法
        /// </summary>
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                // A view that is active but not an IMapContentsView ends the click here with no
                // effect.
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl mapctrl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                    // LinType.VertRectangle is the only constructor argument that differs from the
                    // other InputLin-based commands.
                    InputLin tool = new InputLin(mapctrl, null, LinType.VertRectangle);
                    mapctrl.SetBasTool(tool);
                    // Focus goes to the map control so the rectangle tool receives the input that
                    // follows the click.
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
                // Each non-null hook passed in adds one more subscription to the handler.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Line_Active is passed as the state flag, together with this command instance.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取命令工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_OrthogonalRectangle;
            }
        }

        #endregion
    }
}
