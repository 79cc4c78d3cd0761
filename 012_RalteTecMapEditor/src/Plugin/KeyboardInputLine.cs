/*
 * Provides a command that opens ManualLineForm for the active map control instead of installing a
 * map tool. OnCreate stores the host and subscribes to state changes, and each change is forwarded
 * to DesktopStateManager.SetPluginEnable with Line_Active. OnClick requires the stored hook to be
 * non-null. When the active view is a map view, it shows the form modally, disposes it once it
 * closes and then returns focus to the map control.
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
    /// 键盘输入线命令
    /// </summary>
    public class KeyboardInputLine : ICommand, IPlugin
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
                return RalteTec.Desktop.Resources.Png_InputLinKeyboard_16;
            }
        }

        /// <summary>
        /// 获取命令标题
        /// </summary>
        public string Caption
        {
            get
            {
                // &K gives Alt+K as the access key; Message and Tooltip drop the suffix.
                return Properties.Resources.String_KeyboardInputLine + "(&K)";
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
                // This getter is a constant false; state is passed on only through the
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
                return Properties.Resources.String_KeyboardInputLine;
            }
        }

        /// <summary>
        /// 获取命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "KeyboardInputLine";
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
                    // Each click builds a new ManualLineForm bound to the current map control, so
                    // no form instance is kept between clicks.
                    ManualLineForm frm = new ManualLineForm(mapctrl);
                    // ShowDialog blocks until the form closes, and its result is not inspected, so
                    // every way of closing the form leads to the same cleanup.
                    frm.ShowDialog();
                    // The form is disposed right after the modal call returns, because a form
                    // shown with ShowDialog is not disposed automatically when it closes.
                    frm.Dispose();
                    // Focus returns to the map control once the form is gone.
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
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Line_Active is the state flag passed for keyboard line input.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取命令工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_KeyboardInputLine;
            }
        }

        #endregion
    }
}
