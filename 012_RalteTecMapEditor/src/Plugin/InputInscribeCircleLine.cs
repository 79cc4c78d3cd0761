/*
 * Registers a command that starts circle input of type LinType.InscribedCircle on the active map
 * view. OnCreate keeps the host and subscribes to its state-change event, and each change is
 * handed to DesktopStateManager.SetPluginEnable with Line_Active. OnClick reads the active view
 * through the stored host, which must have been set by OnCreate. If the view is a map view,
 * OnClick sets a new InputLin on its map control and focuses the control.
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
    /// 输入完整圆线
    /// </summary>
    public class InputInscribeCircleLine : ICommand, IPlugin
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
                return RalteTec.Desktop.Resources.Png_InputLinCircleIn_16;
            }
        }

        /// <summary>
        /// 获取命令标题
        /// </summary>
        public string Caption
        {
            get
            {
                return Properties.Resources.String_InscribedCircleLine + "(&I)";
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
                // This getter is a constant false; the handler below is the only link between this
                // command and application state.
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
                return Properties.Resources.String_InscribedCircleLine;
            }
        }

        /// <summary>
        /// 获取命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "InputInscribeCircleLine";
            }
        }

        /// <summary>
        /// 命令响应方法
        /// </summary>
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                // The is-check ensures the as-cast on the next line cannot produce null.
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl mapctrl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                    // The null second argument and LinType.InscribedCircle are passed to InputLin
                    // unchanged.
                    InputLin tool = new InputLin(mapctrl, null, LinType.InscribedCircle);
                    mapctrl.SetBasTool(tool);
                    // Focus moves to the map control after the tool is installed, so input after
                    // the click reaches the map.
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
                // A null hook skips both the assignment and the subscription.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The current event data e is passed through unchanged, together with Line_Active.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取命令工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_InscribedCircleLine;
            }
        }

        #endregion
    }
}
