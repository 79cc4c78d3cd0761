/*
 * Opens a modal RvsValueSetForm for the features of the first line layer in edit on the active map
 * view. OnCreate stores the hook and subscribes to state changes, and the state handler ties
 * enabling to Line_Active. The form receives the layer data cast to SFeatureCls and is disposed as
 * soon as the dialog closes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;
using RalteTec.GISControl;

namespace RalteTec.MapEditor.Plugin
{
    public class RvsValueSetCommand : ICommand, IPlugin
    {
        private IApplication hk = null; 
        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_RvsValueSetCommand_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_RvsValueSet;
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
                return Properties.Resources.String_RvsValueSet;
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
                return Properties.Resources.String_RvsValueSet;
            }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // Requeried on every click; only the first line layer in edit is passed to the
                // form.
                List<MapLayer> lstLinlayer = mapControl.ActiveMap.GetEditLayer(EditLayerType.SimpleLineLayer, SelectLayerControl.Edit);
                MapLayer layer_Lin = lstLinlayer[0];

                // The using block disposes the form once ShowDialog returns, so each click builds
                // a new form.
                using (RvsValueSetForm frmRvsValueSet = new RvsValueSetForm(layer_Lin.GetData() as SFeatureCls))
                {
                    // ShowDialog blocks until the user closes the form, so OnClick returns only
                    // after that.
                    frmRvsValueSet.ShowDialog();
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
            // Only the enable state is updated here, because this command opens a form rather than
            // installing a tool.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }
        #endregion ICommand
    }
}
