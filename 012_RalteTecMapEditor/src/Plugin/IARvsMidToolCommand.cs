/*
 * Installs an IARvsEdgeTool in Mid mode on the map control, pairing the first raster layer in edit
 * with the first line layer in edit. OnCreate keeps the hook and subscribes to state changes.
 * OnClick builds and installs the tool only when both lists are non-empty. The state handler
 * drives enabling from a combined raster and line state and closes the tool as soon as either
 * layer kind is missing or the view is not a map view.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.GISControl;

namespace RalteTec.MapEditor.Plugin
{
    public class IArvsMidToolCommand : ICommand, IPlugin
    {
        private IApplication hk = null;

        /// <summary>
        /// Raster layers in edit, requeried together with the line list on each click and each
        /// state change.
        /// </summary>
        private List<MapLayer> lstRaslayer;
        private List<MapLayer> lstLinlayer;
        /// <summary>
        /// Tool from the latest successful click; null before the first click and after the state
        /// handler closes it.
        /// </summary>
        private IARvsEdgeTool iaedgetool = null;
        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_IArvsMidToolCommand_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_ArvsMid;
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
                return Properties.Resources.String_ArvsMid;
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
                return Properties.Resources.String_ArvsMid;
            }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                if (mapControl.ActiveMap == null)
                    return;

                lstRaslayer = mapControl.ActiveMap.GetEditLayer(EditLayerType.RasterLayer, SelectLayerControl.Edit);
                lstLinlayer = mapControl.ActiveMap.GetEditLayer(EditLayerType.SimpleLineLayer, SelectLayerControl.Edit);
                // Both kinds are required: for example, with one raster layer and zero line layers
                // in edit, the click does nothing.
                if (lstRaslayer != null && lstLinlayer != null && lstRaslayer.Count != 0 && lstLinlayer.Count != 0)
                {
                    // Only the first entry of each list is used; the raster entry is cast to
                    // RasterLayer for the tool.
                    RasterLayer layer_Ras = lstRaslayer[0] as RasterLayer;
                    MapLayer layer_Lin = lstLinlayer[0];
                    // The same tool type is built with RvsType.Mid, which selects its mode.
                    this.iaedgetool = new IARvsEdgeTool(mapControl,layer_Ras, layer_Lin,RvsType.Mid);
                    // Clearing with null first means any earlier tool is removed before the new
                    // one is set.
                    mapControl.SetBasTool(null);
                    mapControl.SetBasTool(this.iaedgetool);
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
            // The two StateEnum flags are combined with bitwise OR into one required state for
            // enabling.
            DesktopStateManager.SetPluginEnable(hk, this, e, (StateEnum.Raster_MapDocExist|StateEnum.Line_Active), true);

            if (this.hk.ActiveContentsView != null && this.hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (this.hk.ActiveContentsView as IMapContentsView).MapControl;
                if (mapControl.ActiveMap == null)
                    return;

                lstRaslayer = mapControl.ActiveMap.GetEditLayer(EditLayerType.RasterLayer, SelectLayerControl.Edit);
                lstLinlayer = mapControl.ActiveMap.GetEditLayer(EditLayerType.SimpleLineLayer, SelectLayerControl.Edit);
                // The tool is closed if either list is null or empty: a raster in edit with no
                // line layer in edit still closes it.
                if ((lstRaslayer == null || lstLinlayer == null) || (lstRaslayer.Count == 0 || lstLinlayer.Count == 0))
                { 
                    if(this.iaedgetool != null)
                    {
                        this.iaedgetool.Close();
                        this.iaedgetool = null;
                    }                    
                }
            }
            else
            {
                // Leaving the map view also closes and drops the tool.
                if (this.iaedgetool != null)
                {
                    this.iaedgetool.Close();
                    this.iaedgetool = null;
                }
            }
        }
        #endregion ICommand
    }
}
