/*
 * Installs a height-value tool on the map control for the first line layer that is in edit.
 * OnCreate stores the application hook and subscribes to state changes. OnClick builds a
 * HeightTakeValueTool when the active map view has such a layer. The state handler ties the
 * command's enable state to Line_Active and closes the tool when the view is not a map view or no
 * line layer is in edit.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.GISControl;

namespace RalteTec.MapEditor.Plugin
{
    public class HeightTakeValueToolCommand : ICommand, IPlugin
    {
        /// <summary>
        /// Application hook set by OnCreate; if OnCreate gets a null hook it stays null and no
        /// state subscription is made.
        /// </summary>
        private IApplication hk = null;
        /// <summary>
        /// Refetched on every click and every state change, so it only reflects the most recent
        /// query.
        /// </summary>
        private List<MapLayer> lstLinlayer;

        /// <summary>
        /// Tool installed by OnClick; set back to null whenever the state handler closes it, so the
        /// next click builds a fresh one.
        /// </summary>
        private HeightTakeValueTool heihtakevaluetool = null;
        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_HeightTakeValueToolCommand_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_HeightTakeValue;
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_Vector;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Always false here; the state handler sets enabling through
        /// DesktopStateManager.SetPluginEnable instead.
        /// </summary>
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
                return Properties.Resources.String_HeightTakeValue;
            }
        }

        public string Name
        {
            get
            {
                return "";
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_HeightTakeValue;
            }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                if (mapControl.ActiveMap == null)
                    return;

                // When several line layers are in edit, the tool binds to the first one in the
                // returned list.
                lstLinlayer = mapControl.ActiveMap.GetEditLayer(EditLayerType.SimpleLineLayer, SelectLayerControl.Edit);
                if (lstLinlayer != null && lstLinlayer.Count != 0)
                {
                    MapLayer layer_Lin = lstLinlayer[0];
                    this.heihtakevaluetool = new HeightTakeValueTool(mapControl, layer_Lin);
                    // Setting null first clears any earlier tool, including one from a previous
                    // click, before the new one goes in.
                    mapControl.SetBasTool(null);
                    mapControl.SetBasTool(this.heihtakevaluetool);
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (null != hook)
            {
                this.hk = hook;
                this.hk.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);

            if (this.hk.ActiveContentsView != null && this.hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (this.hk.ActiveContentsView as IMapContentsView).MapControl;
                // With a map view but no active map the handler returns here and leaves any
                // existing tool in place.
                if (mapControl.ActiveMap == null)
                    return;

                lstLinlayer = mapControl.ActiveMap.GetEditLayer(EditLayerType.SimpleLineLayer, SelectLayerControl.Edit);
                // A null list and an empty list are handled the same way: the tool is closed and
                // the field is cleared.
                if (lstLinlayer == null || lstLinlayer.Count == 0)
                {
                    if (this.heihtakevaluetool != null)
                    {
                        this.heihtakevaluetool.Close();
                        this.heihtakevaluetool = null;
                    }
                }
            }
            else
            {
                if(this.heihtakevaluetool != null)
                {
                    this.heihtakevaluetool.Close();
                    this.heihtakevaluetool = null;
                }
            }
        }
        #endregion ICommand
    }
}
