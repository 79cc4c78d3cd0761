/*
 * Menu command that opens the modal InputPntForm for the active map control, but only when the
 * active map has at least one editable point layer. Unlike the sibling point commands, it does not
 * install a map tool. OnCreate stores the application and subscribes to state changes, which are
 * passed to DesktopStateManager.SetPluginEnable with Pnt_Visible, Map_Open and false. The Enabled
 * property always returns false.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using Resources = RalteTec.MapEditor.Plugin.Properties.Resources;

///编目插件的类
using RalteTec.WorkSpace.Plugin;

using System.Drawing;
using RalteTec.WorkSpace;

namespace RalteTec.MapEditor.Plugin
{
	public class InputPointTool : ICommand
	{
        private RalteTec.PluginEngine.IApplication app = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_InputPoint_16;
            }
        }

        public string Caption
        {
            get
            {
                return Resources.String_InputPointSymbol;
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
                return Resources.String_Point;
            }
        }

        public string Name
        {
            get
            {
                // The full type name, since ToString is not overridden.
                return this.ToString ();
            }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_InputPointSymbol;
            }
        }

        public void OnClick()
        {
            // Returns without action if the active view is missing or not a map view.
            if ((this.app.ActiveContentsView != null) && (this.app.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapCtrl = (this.app.ActiveContentsView as IMapContentsView).MapControl;
                // Each step is null-checked: map control, active map, then the layer list.
                if (mapCtrl != null)
                {
                    Map map = mapCtrl.ActiveMap;
                    if (map != null)
                    {
                        // Collects point layers that are editable. A null or empty result means
                        // the form is not shown, and no message is given.
                        List<MapLayer> layers = map.GetEditLayer(EditLayerType.Point, SelectLayerControl.EditableLayer);
                        if (layers != null && layers.Count > 0)
                        {
                            InputPntForm form = new InputPntForm(mapCtrl);
                            // ShowDialog blocks until the form closes.
                            form.ShowDialog();
                            // A form shown with ShowDialog is not disposed on close, so it is
                            // disposed explicitly here.
                            form.Dispose();
                        }
                    }
                }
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
            // Combines Pnt_Visible and Map_Open and passes false as the last argument.
            MapEditor.Plugin.DesktopStateManager.SetPluginEnable(this.app, this, e, StateEnum.Pnt_Visible | StateEnum.Map_Open, false);
        }

        #endregion
    }
}
