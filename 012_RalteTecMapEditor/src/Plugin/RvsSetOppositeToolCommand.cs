/*
 * Toggles how the first raster layer in edit is displayed, switching between an inverted view and
 * no view stretch on each click. The current mode is held in the static RvsValueClass.rasView
 * string, and RvsValueClass.SetOpposite is flipped on every click that reaches the switch.
 * Enabling follows RasterDataset_Active, and the state handler does nothing else.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.GISControl;

namespace RalteTec.MapEditor.Plugin
{
    public class RvsSetOppositeToolCommand : ICommand, IPlugin
    {
        private IApplication hk = null;
        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_RvsSetOppositeToolCommand_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_RvsSetOpposite;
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
                return Properties.Resources.String_RvsSetOpposite;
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
                return Properties.Resources.String_RvsSetOpposite;
            }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // Unlike the other commands, this path does not check ActiveMap before reading
                // the edit layers.
                List<MapLayer> lstRaslayer = mapControl.ActiveMap.GetEditLayer(EditLayerType.RasterLayer, SelectLayerControl.Edit);
                // With no raster layer in edit the click returns before touching rasView or
                // SetOpposite, so both stay unchanged.
                if (lstRaslayer.Count == 0)
                {
                    return;
                }
                RasterLayer layer_Ras = lstRaslayer[0] as RasterLayer;
                // Only the exact string "LinearView" leads to the inverted view; any other value,
                // including one never set, falls through to the else branch and becomes
                // "LinearView".
                if (RvsValueClass.rasView == "LinearView")
                {
                    RvsValueClass.rasView = "InvertView";

                    layer_Ras.InvertView(-1d, -1d, 0.005d, 0.995f);                    
                }
                else
                {
                    // The mode string is written before the layer call in both branches, so the
                    // next click reads the mode set here.
                    RvsValueClass.rasView = "LinearView";
                    layer_Ras.NoneView();                    
                }
                // Flipped in both branches, once per click that gets past the empty-list check.
                RvsValueClass.SetOpposite = !RvsValueClass.SetOpposite;
                
                // Redraws the map so the changed raster display shows at once.
                mapControl.TryRefresh();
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
            // The state handler sets only the enable state; this command keeps no tool to close.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.RasterDataset_Active, true);
        }
        #endregion ICommand
    }
}
