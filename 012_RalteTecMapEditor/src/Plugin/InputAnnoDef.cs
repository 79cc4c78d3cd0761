/*
 * Exposes the default-parameter annotation input command to the plugin host. When clicked, it
 * installs an InputAnn tool in CrtPntType.AnnDefault mode on the active MapControl and then
 * focuses that control. The icon size follows Application.IsRibbon. OnCreate stores the host
 * application and subscribes to state changes, which are forwarded to
 * DesktopStateManager.SetPluginEnable with the Ann_Active flag. InputAnnoKeyb, InputAnnoParam,
 * InputLayoutAnno and InputPictureAnno follow the same shape with other modes.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.MapEditor.Plugin
{
    public class InputAnnoDef : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // The 16-pixel image is used outside ribbon mode, and the 32-pixel image when
                // IsRibbon is true.
                if (!Application.IsRibbon)
                    return Desktop.Resources.Png_InputAnnoDef_16;
                else
                    return Desktop.Resources.Png_InputAnnoDef_32;
            }
        }

        public string Caption
        {
            get
            {
                // "(&D)" sets D as the access key.
                return Properties.Resources.String_InputTextAnn + "(&D)";
            }
        }

        public string Category
        {
            get { return Properties.Resources.String_PointEdit; }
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
                // The getter returns false in every case.
                return false;
            }
        }

        public string Message
        {
            get { return Properties.Resources.String_AnnotationParmDefault; }
        }

        public string Name
        {
            get
            {
                // There is no override, so this gives RalteTec.MapEditor.Plugin.InputAnnoDef.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_AnnotationParmDefault; }
        }

        public void OnClick()
        {
            // If there is no view, or the view is not a map view, the click changes nothing.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // The second argument is null, and AnnDefault selects the mode.
                InputAnn tool = new InputAnn(mapControl, null, CrtPntType.AnnDefault);
                mapControl.SetBasTool(tool);
                // Focus is called only after SetBasTool, so the newly installed tool is in place
                // when the map control takes focus.
                mapControl.Focus();
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // Each call with a non-null hook subscribes again.
                app.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // This forwards state changes with the Ann_Active flag.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Ann_Active, false);
        }
    }
}
