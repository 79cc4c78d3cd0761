/*
 * Menu command that puts the map control into line-chamfer mode. OnCreate keeps the host
 * application and registers a state-change handler, which hands this command with
 * StateEnum.Line_Editable to DesktopStateManager.SetPluginEnable. OnClick takes the MapControl of
 * the active map view and sets a new BluntAngleLine as its base tool. Unlike BluntAngle, it has no
 * dialog or parameter step.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 钝化线插件类
    /// </summary> 
    public class BluntLineAngle : ICommand, IPlugin
    {
        /// <summary>
        /// Host application stored by OnCreate. OnClick reads it unchecked, so OnCreate with a
        /// non-null hook must come first.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        ///获取插件工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
               
                return RalteTec.Desktop.Resources.Png_BluntLineAngle_16;
            }
        }
        /// <summary>
        /// 获取菜单的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // "(&N)" makes N the access key of this menu caption.
                return Resources.String_BluntingLineChamfer + "(&N)";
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
                return Resources.String_BluntingLineChamfer;
            }
        }
        /// <summary>
        /// 获取菜单的名称
        /// </summary>
        public string Name
        {
            get { return "BluntLineAngle"; }
        }

        /// <summary>
        /// 菜单响应事件
        /// </summary>
        public void OnClick()
        {
            // The click is ignored unless the active view exists and is an IMapContentsView.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl pMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                    // The tool is built with a null second argument and installed directly,
                    // without the null reset that BluntAngle and the cut commands perform first.
                    BluntAngleLine pBluntLine = new BluntAngleLine(pMapControl, null);
                        pMapControl.SetBasTool(pBluntLine);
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
            // Ties this command to Line_Editable, while the cut and topology commands use
            // Line_Active instead.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable, true);
        }

        /// <summary>
        /// 获取插件的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_BluntingLineChamfer;
            }
        }

    }
}
