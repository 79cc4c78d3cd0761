/*
 * Runs AutoRvsTool once over the active map when clicked. It takes the first editable raster layer
 * and the first editable bound layer, fills default line geometry info from the GIS environment,
 * calls AutoRvs with RvsValueClass.dMinLinLength, and then refreshes the map. OnCreate must run
 * first, since it stores the application hook that OnClick reads and subscribes the handler that
 * sets the command's enabled state on each state change.
 */
using System.Collections.Generic;

using RalteTec.PluginEngine;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using RalteTec.GISControl;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;
using RalteTec.Desktop;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects;



namespace RalteTec.MapEditor.Plugin
{
    public class AutoRvsToolCommand : ICommand
    {
        private IApplication hk;

        public Bitmap Bitmap
        {
            get
            {
                return Resources.Png_AutoRvsToolCommand_16;
            }
        }

        public string Caption
        {
            get
            {
                return ResString.String_AutoArvs;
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

        /// <summary>
        /// Constant false; the enabled state shown to the user is set through
        /// DesktopStateManager.SetPluginEnable in the state-change handler.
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
                return ResString.String_AutoArvs;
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
                return ResString.String_AutoArvs;
            }
        }

        public void OnClick()
        {
            // Only a map contents view with an active map gives the command something to work on;
            // any other view makes the click do nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl pGISControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                if (pGISControl.ActiveMap == null)
                    return;

                List<MapLayer> lstRaslayer = pGISControl.ActiveMap.GetEditLayer(EditLayerType.Raster, SelectLayerControl.OpenByEdit);
                List<MapLayer> lstLinlayer = pGISControl.ActiveMap.GetEditLayer(EditLayerType.Bound, SelectLayerControl.OpenByEdit);
                // Both an editable raster layer and an editable bound layer are required; if
                // either list is null or empty, the click does nothing.
                if (lstRaslayer == null || lstLinlayer == null || lstRaslayer.Count == 0 || lstLinlayer.Count == 0)
                    return;
                RasterLayer rasterlayer = lstRaslayer[0] as RasterLayer;
                MapLayer mapLayer = lstLinlayer[0];

                AutoRvsTool pAutoValtoolL = new AutoRvsTool(rasterlayer);

                //LinInfo線图层属性结构体
                RalteTec.GeoObjects.Info.LinInfo pLinInfo = new RalteTec.GeoObjects.Info.LinInfo();
                // Fills pLinInfo with the environment's default line geometry info, which is then
                // passed to AutoRvs.
                pGISControl.GisEnvironment.GetDefGeomInfo(pLinInfo,null);

                pAutoValtoolL.AutoRvs(mapLayer, pLinInfo, RvsValueClass.dMinLinLength);
                pGISControl.TryRefresh();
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
        /// Runs on every state change and makes the command available only for the state flags
        /// given here.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            {
                //设置命令状态
                DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.State_UnVisualData | StateEnum.State_DocVie, true);

            }
        }
    }
}
