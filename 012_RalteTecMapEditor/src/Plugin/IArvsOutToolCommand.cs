/*
 * Activates an IARvsEdgeTool in Out mode on the active map and closes it once the conditions it
 * needs are gone. A click takes the first editable raster layer and first editable bound layer and
 * sets the tool as the map control's basic tool. Every state change updates the command's enabled
 * state and closes the tool if the active view is not a map view or one of the two editable layer
 * lists is empty. Both paths read the hook stored by OnCreate, so it must be called first.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.GISControl;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;
using RalteTec.Desktop;
using RalteTec.GeoMap;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects;

namespace RalteTec.MapEditor.Plugin
{
    public class IArvsOutToolCommand : ICommand
    {
        private IApplication hk;

        public Bitmap Bitmap
        {
            get
            {
                return Resources.Png_IArvsOutToolCommand_16;
            }
        }

        public string Caption
        {
            get
            {
                return ResString.String_ArvsOut;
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
                return ResString.String_ArvsOut;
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
                return ResString.String_ArvsOut;
            }
        }
        /// <summary>
        /// Cached results of the last GetEditLayer queries, refreshed on every click and state
        /// change.
        /// </summary>
        private List<MapLayer> lstRaslayer;
        private List<MapLayer> lstLinlayer;
        /// <summary>
        /// The edge tool this command installed; the state-change handler closes it and sets it
        /// back to null.
        /// </summary>
        private IARvsEdgeTool iaedgetool;
        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl pGISControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                if (pGISControl.ActiveMap == null)
                    return;
                //提取栅格图层
                lstRaslayer = pGISControl.ActiveMap.GetEditLayer(EditLayerType.Raster, SelectLayerControl.OpenByEdit);

                lstLinlayer = pGISControl.ActiveMap.GetEditLayer(EditLayerType.Bound, SelectLayerControl.OpenByEdit);

                // Without at least one editable raster layer and one editable bound layer, no tool
                // is created and the current one is kept.
                if (lstRaslayer != null && lstLinlayer != null && lstRaslayer.Count != 0 && lstLinlayer.Count != 0)
                {
                    RasterLayer rasterlayer = lstRaslayer[0] as RasterLayer;
                    MapLayer mapLayer = lstLinlayer[0];

                    iaedgetool = new IARvsEdgeTool(pGISControl, rasterlayer, mapLayer, RvsType.Out);
                    // The basic tool is cleared before the new one is set, so the previous tool is
                    // detached first.
                    pGISControl.SetBasTool(null);
                    pGISControl.SetBasTool(iaedgetool);
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;

                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Besides enabling or disabling the command, it re-queries the editable layers so the tool
        /// cannot stay active without them.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            //设置命令状态

            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.State_UnVisualData | StateEnum.State_DocVie, true);

            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl pGISControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // No active map: return early without closing the tool.
                if (pGISControl.ActiveMap == null)
                    return;

                lstRaslayer = pGISControl.ActiveMap.GetEditLayer(EditLayerType.Raster, SelectLayerControl.OpenByEdit);

                lstLinlayer = pGISControl.ActiveMap.GetEditLayer(EditLayerType.Bound, SelectLayerControl.OpenByEdit);
                // Either layer list is null or empty, so the installed tool is closed and the
                // field cleared.
                if (lstRaslayer == null || lstLinlayer == null || lstRaslayer.Count == 0 || lstLinlayer.Count == 0)
                {
                    if (iaedgetool != null)
                    {
                        iaedgetool.Close();
                        iaedgetool = null;
                    }
                    return;
                }
            }
            else
            {
                // The view is no longer a map view; any installed tool is closed.
                if (iaedgetool != null)
                {
                    iaedgetool.Close();
                    iaedgetool = null;
                }
            }
        }
    }
}
