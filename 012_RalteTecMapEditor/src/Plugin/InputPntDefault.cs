/*
 * Menu command that starts default-mode point input on the active map control. OnClick builds an
 * InputPnt tool in PntDefault mode, installs it and focuses the map. OnCreate keeps the
 * application and subscribes to state changes, so enablement is handed to
 * DesktopStateManager.SetPluginEnable with Pnt_Active as the required flag. The Enabled property
 * always returns false, and OnClick assumes OnCreate got a non-null hook.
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
    public class InputPntDefault : ICommand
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
                    return RalteTec.Desktop.Resources.Png_InputPntDefault_16;
                }
                else
                {
                    return RalteTec.Desktop.Resources.Png_InputPntDefault_32;
                }
            }
        }

        public string Caption
        {
            get
            {
                // "(&D)" makes D the menu access key.
                return Resources.String_PointSymbolParmDefault + "(&D)";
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
                return Resources.String_PointSymbolParmDefault;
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
                return Resources.String_PointSymbolParmDefault;
            }
        }

        public void OnClick()
        {
            // Skips silently when the active view is missing or not a map view.
            if ((this.app.ActiveContentsView != null) && (this.app.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapCtrl = (this.app.ActiveContentsView as IMapContentsView).MapControl;
                // The CrtPntType value decides which point input the shared InputPnt tool runs.
                // The sibling input commands differ mainly in this value.
                InputPnt draw = new InputPnt(mapCtrl, null, CrtPntType.PntDefault);
                mapCtrl.SetBasTool(draw);
                // Focus is given to the map control right after the tool is set, so keyboard input
                // goes to the map without another click.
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
            // Only Pnt_Active is required for this command.
            MapEditor.Plugin.DesktopStateManager.SetPluginEnable(this.app, this, e, StateEnum.Pnt_Active);
        }

        #endregion
    }
}
