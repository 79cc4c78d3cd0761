/*
 * Menu command that automatically cuts lines over the entire map after a confirmation prompt. It
 * installs no tool. On a Yes answer it calls LineTopoCheckError.AutoClipArc once on the active map
 * view's MapControl and returns. Enabling follows StateEnum.Line_Editable, set through
 * DesktopStateManager.SetPluginEnable from the host's state-change event.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
using RalteTec.PlugUtility;
using System.Windows.Forms;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 自动切割插件类
    /// </summary> 
    public class CutIntsectLineAuto : ICommand, IPlugin
    {
        /// <summary>
        /// Stored by OnCreate. OnClick dereferences it immediately, so OnCreate with a non-null
        /// hook is a precondition for clicking.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        ///获取插件工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                
                return RalteTec.Desktop.Resources.Png_AllCutAutomatic_16;
            }
        }
        /// <summary>
        /// 获取菜单的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // "(&E)" gives the caption E as its access key.
                return Resources.String_EntireMapAutocut + "(&E)";
            }
        }
        /// <summary>
        /// 获取菜单所属的类目。 
        /// 通过类目，可以调整菜单的显示效果
        /// </summary>
        public string Category
        {
            get
            {
                return Resources.String_LineEdit;
            }
        }

        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return false; }
        }
        public string Message
        {
            get
            {
                return Resources.String_EntireMapAutocut;
            }
        }
        /// <summary>
        /// 获取菜单的名称
        /// </summary>
        public string Name
        {
            get { return "CutIntsectLineAuto"; }
        }

        /// <summary>
        /// 菜单响应事件
        /// </summary>
        public void OnClick()
        {
            // With no active view, or a view that is not an IMapContentsView, neither the prompt
            // nor the cut runs.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl pMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                    //询问用户是否进行整图自动剪断
                    if (XMessageBox.QuestionEx(Resources.String_AskEntireMapAutocut, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Reached only when the prompt returns DialogResult.Yes.
                        // MessageBoxDefaultButton.Button2 makes the second button the default, and
                        // any result other than Yes leaves the map untouched by this command.
                        LineTopoCheckError.AutoClipArc(pMapControl);
                    }
                }
            }
        }
        /// <summary>
        /// 当鼠标按下时菜单产生的操作
        /// </summary>
        /// <param name="hook">传递的应用程序对象</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Forwards every state change with Line_Editable, the same state used by
            // CutIntsectLine's editing counterparts such as RotateLine.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable, true);
        }

        /// <summary>
        /// 获取插件的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_EntireMapAutocut;
            }
        }

    }
}
