/*
 * Puts an IARvsTool on the active map control as its basic tool and closes it when the map stops
 * offering the layers it needs. OnClick builds the tool from the first editable raster layer and
 * the first editable bound layer. The state-change handler sets the enabled state and closes the
 * tool when the active view is not a map view or either editable layer list is empty. OnCreate
 * stores the hook that both of them read, so it must come first.
 */
using RalteTec.Desktop;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using System.Collections.Generic;
using System.Drawing;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
    public class IArvsToolCommand : ICommand
    {
        private IApplication hk;

        public Bitmap Bitmap
        {
            get
            {
                return Resources.Png_IArvsToolCommand_16;
            }
        }

        public string Caption
        {
            get
            {
                return ResString.String_ActiveArvs;
            }
        }

        public string Category
        {
            get
            {
                return ResString.String_Vector;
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
                return ResString.String_ActiveArvs;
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
                return ResString.String_ActiveArvs;
            }
        }
        /// <summary>
        /// Layer lists from the latest click or state change; each query replaces them.
        /// </summary>
        private List<MapLayer> lstRaslayer;
        private List<MapLayer> lstLinlayer;
        /// <summary>
        /// Tool put in place by the last successful click, so the state-change handler can close
        /// it; null when none is installed.
        /// </summary>
        private IARvsTool iatool;
        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl pGISControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                if (pGISControl.ActiveMap == null)
                    return;

                lstRaslayer = pGISControl.ActiveMap.GetEditLayer(EditLayerType.Raster, SelectLayerControl.OpenByEdit);
                lstLinlayer = pGISControl.ActiveMap.GetEditLayer(EditLayerType.Bound, SelectLayerControl.OpenByEdit);
                // Creates the tool only when both an editable raster layer and an editable bound
                // layer are present; otherwise nothing changes.
                if (lstRaslayer != null && lstLinlayer != null && lstRaslayer.Count != 0 && lstLinlayer.Count != 0)
                {
                    RasterLayer rasterlayer = lstRaslayer[0] as RasterLayer;
                    MapLayer mapLayer = lstLinlayer[0];
                    iatool = new IARvsTool(pGISControl, rasterlayer, mapLayer);


                    // Clearing the basic tool first removes the previous one from the control
                    // before this tool is set.
                    pGISControl.SetBasTool(null);
                    pGISControl.SetBasTool(iatool);
                   
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                hk.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        /// <summary>
        /// Called on each state change: after setting the enabled state, it repeats the layer check
        /// from OnClick and closes the tool when the check fails.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            //设置命令状态

            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.State_UnVisualData | StateEnum.State_DocVie, true);

                if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl pGISControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                    // With no active map the handler stops here and the tool stays installed.
                    if (pGISControl.ActiveMap == null)
                        return;
                    lstRaslayer = pGISControl.ActiveMap.GetEditLayer(EditLayerType.Raster, SelectLayerControl.OpenByEdit);
                    lstLinlayer = pGISControl.ActiveMap.GetEditLayer(EditLayerType.Bound, SelectLayerControl.OpenByEdit);
                    // One of the editable layer lists is null or empty, so the tool is closed and
                    // the field reset.
                    if (lstRaslayer == null || lstLinlayer == null || lstRaslayer.Count == 0 || lstLinlayer.Count == 0)
                    {
                        if (iatool != null)
                        {
                            iatool.Close();
                            iatool = null;
                        }
                        return;
                    }                
                }
                else
                {
                    // The active view is not a map view, so the tool is closed.
                    if (iatool != null)
                    {
                        iatool.Close();
                        iatool = null;
                    }
                }                        

        }
    }
}
