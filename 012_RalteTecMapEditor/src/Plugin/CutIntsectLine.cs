/*
 * Menu command that enters interactive cutting of intersecting lines. OnClick builds a
 * CutCrossLine on the active map view's MapControl with its third argument set to true, and makes
 * it the base tool. CutIntsectLineRM builds the same tool with false. Unlike most of the line edit
 * commands here, its enabling is tied to StateEnum.Line_Active rather than Line_Editable.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 切割线插件类
    /// </summary> 
    public class CutIntsectLine : ICommand, IPlugin
    {
        /// <summary>
        /// Host application from OnCreate. OnClick uses it without a null check, so OnCreate must
        /// have received a non-null hook first.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        ///获取插件工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                
                return RalteTec.Desktop.Resources.Png_CutIncLinDdf_16;
            }
        }
        /// <summary>
        /// 获取菜单的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // "(&C)" sets C as the access key of this caption.
                return Resources.String_CutGeneratrix + "(&C)";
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
                return Resources.String_CutGeneratrix;
            }
        }
        /// <summary>
        /// 获取菜单的名称
        /// </summary>
        public string Name
        {
            get { return "CutIntsectLine"; }
        }

        /// <summary>
        /// 菜单响应事件
        /// </summary>
        public void OnClick()
        {
            // Skips everything when no view is active or the active view is not an
            // IMapContentsView.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl pMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                    // Passing true selects this command's mode of CutCrossLine. The release
                    // command differs only by passing false here.
                    CutCrossLine pCutLine = new CutCrossLine(pMapControl, null, true);
                    // The base tool is cleared to null before the cutting tool is set, the same
                    // order CutIntsectLineRM uses.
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
            // Enabling is keyed to Line_Active, as in CutIntsectLineRM and the topology commands.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取插件的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_CutGeneratrix;
            }
        }

    }
}
