/*
 * Menu command that makes a ModifyGraphParamTool for point data the current tool of the active map
 * control, passing the application along. OnCreate keeps the application and subscribes to state
 * changes. Enablement is handed to DesktopStateManager.SetPluginEnable with Pnt_Editable as the
 * required flag, while Enabled always returns false. OnClick needs OnCreate to have stored a
 * non-null hook.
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
    public class ModifyPntParam : ICommand
    {
        private RalteTec.PluginEngine.IApplication app = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_PntGraphe_16;
            }
        }

        public string Caption
        {
            get
            {
                // "(&P)" marks P as the access key.
                return Resources.String_ModifyPointSymbolParm + "(&P)";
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
                return Resources.String_ModifyPointSymbolParm;
            }
        }

        public string Name
        {
            get
            {
                // The full type name, since ToString is not overridden.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get
            {    
                return Resources.String_ModifyPointSymbolParm;
            }
        }

        public void OnClick()
        {
            // No action without an active map view.
            if ((this.app.ActiveContentsView != null) && (this.app.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapCtrl = (this.app.ActiveContentsView as IMapContentsView).MapControl;
                // Works on point data, and the tool also receives app. SetBasTool makes it
                // current.
                ModifyGraphParamTool modPara = new ModifyGraphParamTool(this.app, mapCtrl, RalteTec.GeoMap.SelectDataType.SelectPnt);
                mapCtrl.SetBasTool(modPara);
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

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Requires Pnt_Editable only.
            MapEditor.Plugin.DesktopStateManager.SetPluginEnable(this.app, this, e, StateEnum.Pnt_Editable);
        }
    }
}
