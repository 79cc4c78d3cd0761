/*
 * Menu command that chamfers line corners in the active map view. OnCreate stores the host
 * application and subscribes to its state changes, which pass this command with
 * StateEnum.Line_Editable to DesktopStateManager.SetPluginEnable. OnClick works only when the
 * active view is a map view. It processes a LineOperTipMessage, asks for a chamfer radius in an
 * AbstractForm and, on OK, installs a BluntAngleTool built from that value as the map control's
 * base tool. The remaining properties only supply text and an icon to the menu.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
using static RalteTec.MapEditor.Plugin.LineOperTipMessage;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 钝化拐角插件类
    /// </summary> 
    public class BluntAngle : ICommand, IPlugin
    {
        /// <summary>
        /// Host application set by OnCreate. OnClick dereferences it without a check, so OnCreate
        /// must have run with a non-null hook before any click; a null hook leaves this field null.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        ///获取插件工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {                
                return RalteTec.Desktop.Resources.Png_BluntAngle_16;
            }
        }
        /// <summary>
        /// 获取菜单的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // The "(&B)" suffix marks B as the menu access key, so the caption is the resource
                // text plus that mnemonic.
                return Resources.String_BluntingCorner + "(&B)";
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
        /// <summary>
        /// Returns a constant false. The enabled state is handled by the state-change handler
        /// below, which hands this command to DesktopStateManager.SetPluginEnable.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }
        public string Message
        {
            get
            {
                return Resources.String_BluntingCorner;
            }
        }
        /// <summary>
        /// 获取菜单的名称
        /// </summary>
        public string Name
        {
            get { return "BluntAngle"; }
        }

        /// <summary>
        /// 菜单响应事件
        /// </summary>
        public void OnClick()
        {
            // Nothing happens when there is no active view, or when the active view is not an
            // IMapContentsView.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl pMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                    // The tip is built for LineOperType.BluntAngle and processed here, before the
                    // dialog. It is processed a second time only after a tool has been installed.
                    LineOperTipMessage pTip = new LineOperTipMessage((int)LineOperType.BluntAngle, pMapControl);
                    pTip.Process();
                    AbstractForm pAbstractForm = new AbstractForm(Resources.String_ChamferRadiusSet, Resources.String_ChamferRadius, (decimal)0.000001, 10, 1);

                    if (pAbstractForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The form's Eps value becomes the tool's third constructor argument. On
                        // Cancel no tool is created and the current base tool is left as it was.
                        BluntAngleTool pBluntTool = new BluntAngleTool(pMapControl, null, pAbstractForm.Eps);
                        // The base tool is reset to null before the new tool is set, the same
                        // two-step order used by the cut and smooth commands.
                        pMapControl.SetBasTool(null);
                        pMapControl.SetBasTool(pBluntTool);
                        pTip.Process();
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
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable, true);
        }

        /// <summary>
        /// 获取插件的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_BluntingCorner;
            }
        }

    }
}
