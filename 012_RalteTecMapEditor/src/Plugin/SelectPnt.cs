/*
 * Menu command that opens or activates the select-set view and then makes a point SelectData tool
 * the current tool of the active map control. The tool's StateChanged events are passed to the
 * application state manager. OnCreate stores the application and subscribes to state changes, and
 * enablement is decided by DesktopStateManager.SetPluginEnable with Pnt_Editable. Enabled always
 * returns false. CommonEditToolBar refers to this command by the same type-name string that Name
 * returns.
 */
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using Resources = RalteTec.MapEditor.Plugin.Properties.Resources;

///编目插件的类
using RalteTec.WorkSpace.Plugin;

using System.Drawing;
using RalteTec.WorkSpace;

namespace RalteTec.MapEditor.Plugin
{
	public class SelectPnt : ICommand
	{
        private RalteTec.PluginEngine.IApplication app = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                // Chooses the _32 image when Application.IsRibbon is true and the _16 image
                // otherwise.
                if (!RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return RalteTec.Desktop.Resources.Png_SelectPntItem_16;
                }
                else
                {
                    return RalteTec.Desktop.Resources.Png_SelectPntItem_32;
                }
            }
        }

        public string Caption
        {
            get
            {
                // "(&S)" marks S as the access key.
                return Resources.String_SelectPointSymbol + "(&S)";
            }
        }

        public string Category
        {
            get
            {
                return Resources.String_PointEdit;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Resources.String_SelectPointSymbol;
            }
        }

        public string Name
        {
            get
            {
                // The full type name, matching typeof(SelectPnt).ToString() in the toolbar.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get
            {
                // Uses String_SelectPoint, while Caption and Message use String_SelectPointSymbol.
                return Resources.String_SelectPoint;
            }
        }

        public void OnClick()
        {
            // Nothing happens, including no select-set view, unless a map view is active.
            if ((this.app.ActiveContentsView != null) && (this.app.ActiveContentsView is IMapContentsView))
            {
                //地图窗口打开 打开属性表窗口

                CommMethods.CreateOrActiveSelectSetView(this.app, false);
                // The select-set view is handled first, then the tool is built and installed.
                GISControl.MapControl mapCtrl = (this.app.ActiveContentsView as IMapContentsView).MapControl;
                SelectData selTool = new SelectData(mapCtrl, null, SelectDataType.SelectPnt);
                // Subscribed before SetBasTool, so state changes raised once the tool is current
                // are passed on.
                selTool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                mapCtrl.SetBasTool(selTool);
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                this.app = hook;
                app.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        #endregion

        #region IPlugin 成员


        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Enabled through Pnt_Editable only.
            MapEditor.Plugin.DesktopStateManager.SetPluginEnable(this.app, this, e, StateEnum.Pnt_Editable);
        }

        #endregion

        #region 帮助方法
        private void tool_StateChanged(object sender, object e)
        {
            // Passes each tool state change to the application state manager with this command as
            // sender and new, empty StateEventArgs.
            this.app.StateManager.OnStateChanged(this, new StateEventArgs());
        }
        #endregion
    }
}
