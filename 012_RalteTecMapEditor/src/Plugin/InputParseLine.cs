/*
 * Provides the command that installs an InputComLine tool on the active map, the only tool of that
 * type used by this group of commands. OnCreate records the host and subscribes to state changes,
 * and each change is forwarded to DesktopStateManager.SetPluginEnable with Line_Active. OnClick
 * finds the map control of the active map view, sets a newly built InputComLine on it and moves
 * focus there. A non-null hook must already be stored when OnClick runs.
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
    /// 沿上图参考线输入复合线命令
    /// </summary>
    public class InputParseLine : ICommand, IPlugin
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
                return RalteTec.Desktop.Resources.Png_InputLinCompose_16;
            }
        }

        /// <summary>
        /// 获取命令标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The &M suffix gives Alt+M as the access key for this caption.
                return Properties.Resources.String_ParseCompositeLine + "(&M)";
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
                // This getter returns a constant false; this class tracks state only through the
                // state-change handler.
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
                return Properties.Resources.String_ParseCompositeLine;
            }
        }

        /// <summary>
        /// 获取命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "InputParseLine";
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
                    // Unlike the InputLin commands, InputComLine takes no line type: it receives
                    // only the map control and a null second argument.
                    InputComLine tool = new InputComLine(mapctrl, null);
                    mapctrl.SetBasTool(tool);
                    // Focus is moved to the map after SetBasTool, so the new tool receives the
                    // following input.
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
                // Calling OnCreate again with a non-null hook overwrites hk and adds a second
                // subscription.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Line_Active is passed as the state flag, as in the other drawing commands.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取命令工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                // Tooltip and Message return the same resource string; only Caption adds the
                // access-key suffix.
                return Properties.Resources.String_ParseCompositeLine;
            }
        }

        #endregion
    }
}
