/*
 * Menu command that enters the release mode of the intersecting-line cut tool. OnClick builds a
 * CutCrossLine on the active map view's MapControl with false as its third argument, clears the
 * base tool and installs it. CutIntsectLine does the same with true. Enabling follows
 * StateEnum.Line_Active through DesktopStateManager.SetPluginEnable.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 释放切割线插件类
    /// </summary> 
    public class CutIntsectLineRM : ICommand, IPlugin
    {
        /// <summary>
        /// Assigned in OnCreate only. OnClick has no null check on it, so OnCreate must have been
        /// given a non-null hook.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        ///获取插件工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                
                return RalteTec.Desktop.Resources.Png_CutIntsectLineRM_16;
            }
        }
        /// <summary>
        /// 获取菜单的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // "(&N)" marks N as the access key of this caption.
                return Resources.String_UncutGeneratrix + "(&N)";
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
                return Resources.String_UncutGeneratrix;
            }
        }
        /// <summary>
        /// 获取菜单的名称
        /// </summary>
        public string Name
        {
            get { return "CutIntsectLineRM"; }
        }

        /// <summary>
        /// 菜单响应事件
        /// </summary>
        public void OnClick()
        {
            // A missing active view, or one that is not an IMapContentsView, ends the click with
            // no effect.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl pMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                    // false is the only difference from CutIntsectLine, which passes true to the
                    // same constructor.
                    CutCrossLine pCutLine = new CutCrossLine(pMapControl, null, false);
                    // The same null-then-tool order as CutIntsectLine.
                    pMapControl.SetBasTool(null);
                    pMapControl.SetBasTool(pCutLine);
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
            // Uses Line_Active, matching CutIntsectLine.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取插件的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_UncutGeneratrix;
            }
        }

    }
}
