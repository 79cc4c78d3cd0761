/*
 * Provides the line-deletion command to the plugin host. OnCreate stores the host and subscribes
 * to its state-change event, and the handler forwards each change to
 * DesktopStateManager.SetPluginEnable with Line_Editable. OnClick builds a DeleteTool for lines on
 * the active map view and hands it to that view's map control. OnCreate must have run with a
 * non-null hook before OnClick, because OnClick reads the stored hook without a null check.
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
    /// 删除线命令
    /// </summary>
    public class DeleteLine : ICommand, IPlugin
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
                return RalteTec.Desktop.Resources.Png_LineDel_16;
            }
        }

        /// <summary>
        /// 获取命令标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The ampersand makes D the Windows Forms access key, so D is shown underlined and
                // Alt+D selects the item.
                return Properties.Resources.String_DeleteLine + "(&D)";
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
                // This getter returns a constant false, so it never reflects state; only the
                // state-change handler below passes state on for this command.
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
                return Properties.Resources.String_DeleteLine;
            }
        }

        /// <summary>
        /// 获取命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "DeleteLine";
            }
        }

        /// <summary>
        /// 命令响应方法
        /// </summary>
        public void OnClick()
        {
            // When no view is active, or the active view is not a map view, the click does
            // nothing.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl mapctrl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                    // A new DeleteTool is built on every click with SelectDataType.Line, so each
                    // activation gets its own tool instance.
                    DeleteTool tool = new DeleteTool(mapctrl, null, SelectDataType.Line);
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
                // Each call with a non-null hook adds one more subscription, so the handler then
                // runs once per call; a null hook leaves hk null and subscribes nothing.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable, true);
        }

        /// <summary>
        /// 获取命令工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_DeleteLine;
            }
        }

        #endregion
    }
}
