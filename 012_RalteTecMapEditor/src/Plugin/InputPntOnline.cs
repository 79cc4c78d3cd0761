/*
 * Menu command that starts InputPnt in PntByLine mode on the active map control and gives the
 * control focus. Its enabled state is set through DesktopStateManager.SetPluginEnable on each
 * state change that OnCreate subscribes to. The flags here combine Pnt_Active with PntOnline, and
 * an extra true argument is passed. The Enabled property always returns false, and OnClick needs
 * OnCreate to have stored a non-null application.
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
    public class InputPntOnline : ICommand
    {
        private RalteTec.PluginEngine.IApplication app = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_InputPntOnline_16;
            }
        }

        public string Caption
        {
            get
            {
                // "(&P)" marks P as the access key.
                return Resources.String_PointAlongLinePointSymbol + "(&P)";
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
                return Resources.String_PointAlongLinePointSymbol;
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
                return Resources.String_PointAlongLinePointSymbol;
            }
        }

        public void OnClick()
        {
            // No action unless the active view is a map view.
            if ((this.app.ActiveContentsView != null) && (this.app.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapCtrl = (this.app.ActiveContentsView as IMapContentsView).MapControl;
                // PntByLine is the only difference from the other InputPnt commands' OnClick.
                InputPnt draw = new InputPnt(mapCtrl, null, CrtPntType.PntByLine);
                mapCtrl.SetBasTool(draw);
                // Focus goes to the map so keyboard input reaches it straight away.
                mapCtrl.Focus();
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
            // Requires Pnt_Active and PntOnline combined, and passes true as the last argument.
            MapEditor.Plugin.DesktopStateManager.SetPluginEnable(this.app, this, e, StateEnum.Pnt_Active|StateEnum.PntOnline, true);
        }

        #endregion
    }
}
