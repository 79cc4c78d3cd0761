/*
 * Adds an ellipse-input command to the line-edit category. OnCreate saves the host and subscribes
 * to state changes, and each change is forwarded to DesktopStateManager.SetPluginEnable with
 * Line_Active. When the active content view is a map view, OnClick installs a new InputLin of type
 * LinType.Ellipse on its map control and focuses the control. OnClick assumes OnCreate has already
 * stored a non-null hook.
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
    /// 输入椭圆命令
    /// </summary>
    public class InputEllipseLine:ICommand,IPlugin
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
                return RalteTec.Desktop.Resources.Png_InputLinEllipse_16;
            }
        }

        /// <summary>
        /// 获取命令标题
        /// </summary>
        public string Caption
        {
            get
            {
                // &E makes E the Windows Forms access key for this item.
                return Properties.Resources.String_Ellipse + "(&E)";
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
                // This getter always returns false; application state reaches this command only
                // through the state-change handler.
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
                return Properties.Resources.String_Ellipse;
            }
        }

        /// <summary>
        /// 获取命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "InputEllipseLine";
            }
        }

        /// <summary>
        /// 命令响应方法
        /// </summary>
        public void OnClick()
        {
            // No active view means no tool change: the method returns without touching any map
            // control.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl mapctrl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                    // A new InputLin is created on each click, with LinType.Ellipse as the only
                    // setting that distinguishes it from the other InputLin commands.
                    InputLin tool = new InputLin(mapctrl, null, LinType.Ellipse);
                    mapctrl.SetBasTool(tool);
                    // Focusing after SetBasTool means the installed ellipse tool receives the
                    // map's next keyboard and mouse input.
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
                // Every subscription made here adds the same handler again, so OnCreate should run
                // once per hook.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Line_Active is the state flag passed for this drawing command.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取命令工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_Ellipse;
            }
        }

        #endregion
    }
}
