/*
 * Runs the double-line input command. On click it reads the edit parameters from the map control's
 * GIS environment and shows SetDBlineDlg, seeded with the stored parallel distance. On OK it
 * writes the chosen distance back, then installs an InputLin of type LinType.Double configured
 * with that distance and the middle-line option. OnCreate stores the host and subscribes to state
 * changes, which go to DesktopStateManager.SetPluginEnable with Line_Active.
 */
using System;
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
    /// 输入双线命令
    /// </summary>
    public class InputDoubleLine:ICommand,IPlugin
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
                return RalteTec.Desktop.Resources.Png_InputLinDouble_16;
            }
        }

        /// <summary>
        /// 获取命令标题
        /// </summary>
        public string Caption
        {
            get
            {
                // Caption appends the &D access key to the resource string, while Message and
                // Tooltip use the plain string.
                return Properties.Resources.String_DoubleLine + "(&D)";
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
                return Properties.Resources.String_DoubleLine;
            }
        }

        /// <summary>
        /// 获取命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "InputDoubleLine";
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

                    // If the map control is null, the dialog, the parameter update and the tool
                    // setup are all skipped.
                    if (mapctrl != null)
                    {
                        EditDefParam editparam = new EditDefParam();
                        // GetEditParam fills the new EditDefParam through ref, so the dialog
                        // starts from the stored settings rather than from a freshly constructed
                        // object.
                        mapctrl.GisEnvironment.GetEditParam(ref editparam);
                        SetDBlineDlg dlg = new SetDBlineDlg(editparam.Paralldis);
                        // Any result other than OK, such as Cancel or closing the window, disposes
                        // the dialog and returns, so the edit parameters and the current tool stay
                        // unchanged.
                        if (dlg.ShowDialog() != DialogResult.OK)
                        {
                            dlg.Dispose();
                            return;
                        }
                        editparam.Paralldis = dlg.Distance;
                        // The chosen distance is stored back in the environment. For example, with
                        // a stored Paralldis of 5 and an entered 8, editparam.Paralldis becomes 8
                        // and SetEditParam saves it, so the next GetEditParam starts from 8.
                        mapctrl.GisEnvironment.SetEditParam(editparam);

                        // The current tool is cleared before the new InputLin is built, so the new
                        // tool is constructed while no base tool is set.
                        mapctrl.SetBasTool(null);
                        InputLin tool = new InputLin(mapctrl, null, LinType.Double);
                        // Distance and EnableMiddleLine are read from the dialog before it is
                        // disposed on the next line; reading them after Dispose would use a
                        // disposed form.
                        tool.SetDBLineParams(dlg.Distance, dlg.EnableMiddleLine);
                        dlg.Dispose();
                        mapctrl.SetBasTool(tool);
                        // Focus returns to the map after the modal dialog closes, so drawing input
                        // goes to the map.
                        mapctrl.Focus();
                    }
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
                // Only a non-null hook is stored and subscribed.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取命令工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_DoubleLine;
            }
        }

        #endregion
    }
}
