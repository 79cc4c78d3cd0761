/*
 * Menu command that smooths lines in the active map view after the user sets parameters in a
 * SmoothForm. OnClick processes a LineOperTipMessage for LineOperType.SmoothLine and shows the
 * form. On OK it chooses between SmoothLineTool2 and SmoothLineTool according to the form's
 * SmoothMutual flag, and both tools receive the form's Radius and SmoothMode. The chosen tool
 * replaces the base tool after a null reset, and the tip is processed a second time. Enabling
 * follows StateEnum.Line_Editable.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
using static RalteTec.MapEditor.Plugin.LineOperTipMessage;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 光滑线插件类
    /// </summary> 
    public class SmoothLine : ICommand, IPlugin
    {
        /// <summary>
        /// Host application from OnCreate. OnClick reads it without a check, so OnCreate must have
        /// been given a non-null hook.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        ///获取插件工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_SmoothLine_16;
            }
        }
        /// <summary>
        /// 获取菜单的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // "(&H)" makes H the access key.
                return Resources.String_SmoothLine + "(&H)";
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
                return Resources.String_SmoothLine;
            }
        }
        /// <summary>
        /// 获取菜单的名称
        /// </summary>
        public string Name
        {
            get { return "SmoothLine"; }
        }

        /// <summary>
        /// 菜单响应事件
        /// </summary>
        public void OnClick()
        {
            // Without an active IMapContentsView, neither the tip nor the form is shown.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl pMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                    // The first Process call happens before the dialog, so it runs even if the
                    // user then cancels.
                    LineOperTipMessage pTip = new LineOperTipMessage((int)LineOperType.SmoothLine,pMapControl);
                    pTip.Process();

                    // 弹出设置窗体（高斯半径）
                    SmoothForm pSmoothForm = new SmoothForm(pMapControl);
                    // On Cancel no tool is created, the current base tool stays and the second
                    // Process call is skipped.
                    if (pSmoothForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // true selects SmoothLineTool2 and false selects SmoothLineTool. The two
                        // branches pass the same arguments and follow the same null-then-tool
                        // order.
                        if (pSmoothForm.SmoothMutual)
                        {// 互斥光滑
                            SmoothLineTool2 pSmoothLineTool2 = new SmoothLineTool2(pMapControl, null, pSmoothForm.Radius, pSmoothForm.SmoothMode);
                            pMapControl.SetBasTool(null);
                            pMapControl.SetBasTool(pSmoothLineTool2);

                            // The tip is processed again only after a tool is installed, exactly
                            // as in the other branch.
                            pTip.Process();
                        }
                        else
                        {
                            SmoothLineTool pSmoothLineTool = new SmoothLineTool(pMapControl, null, pSmoothForm.Radius, pSmoothForm.SmoothMode);
                            pMapControl.SetBasTool(null);
                            pMapControl.SetBasTool(pSmoothLineTool);
                            pTip.Process();
                        }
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
            // Enabling is tied to Line_Editable.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable, true);
        }

        /// <summary>
        /// 获取插件的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_SmoothLine;
            }
        }

    }
}
