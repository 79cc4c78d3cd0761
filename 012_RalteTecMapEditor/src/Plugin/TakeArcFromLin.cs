/*
 * Registers a command that installs a PickUpLine tool on the active map view's control. OnCreate
 * stores the host and subscribes to its state-change event, whose handler passes Line_Editable and
 * Reg_Editable, combined into one value, to DesktopStateManager.SetPluginEnable. OnClick creates
 * the tool from the map control and a null second argument and sets it without moving focus.
 * OnClick reads the stored hook without a check, so OnCreate must come first.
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
    /// 从面域边界中拾取边作为线的命令
    /// </summary>
    public class TakeArcFromLin : ICommand, IPlugin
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
                return RalteTec.Desktop.Resources.Png_InputLinFromRegEdge_16;
            }
        }

        /// <summary>
        /// 获取命令标题
        /// </summary>
        public string Caption
        {
            get
            {
                // &L makes L the access key for the menu caption.
                return Properties.Resources.String_LineFromArc + "(&L)";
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
                // This getter is a constant false; state is handled only in the state-change
                // handler.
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
                return Properties.Resources.String_LineFromArc;
            }
        }

        /// <summary>
        /// 获取命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "TakeArcFromLin";
            }
        }

        /// <summary>
        /// 命令响应方法
        /// </summary>
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                // The is-check guarantees the as-cast on the next line yields a map view, not
                // null.
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl mapctrl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                    // A new PickUpLine is built per click with a null second argument and no
                    // data-type argument.
                    PickUpLine tool = new PickUpLine(mapctrl, null);
                    // Unlike most drawing commands here, no Focus call follows SetBasTool.
                    mapctrl.SetBasTool(tool);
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
                // Only a non-null hook is stored and subscribed; repeated calls add duplicate
                // subscriptions.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Line_Editable and Reg_Editable are combined with a bitwise OR into a single
            // StateEnum argument, which makes this the only command in the group that passes two
            // states.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable | StateEnum.Reg_Editable, true);
        }

        /// <summary>
        /// 获取命令工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                // Message and Tooltip return the same resource string without the access-key
                // suffix.
                return Properties.Resources.String_LineFromArc;
            }
        }

        #endregion
    }
}
