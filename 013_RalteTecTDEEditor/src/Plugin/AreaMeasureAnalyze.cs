/*
 * Adds a command that measures area over terrain in the active 3D scene view. OnCreate stores the
 * host and subscribes to its state changes. On each change the handler enables the command only
 * while the scene control has an active DEM edit layer, and it removes an area tool that is still
 * active once that layer is gone. OnClick installs a new area tool first, then asks for the
 * measure type in a modal dialog, and either starts the tool or clears it if the dialog is
 * cancelled.
 */
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
namespace RalteTec.TDEEditor.Plugin
{
    public class AreaMeasureAnalyze : ICommand
    {
        /// <summary>
        /// Host given to OnCreate. It stays null until then, so OnClick returns at once if OnCreate
        /// never ran with a non-null host.
        /// </summary>
        private IApplication hk = null;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_AreaMeasureAnalyze_16; }
        }

        public string Caption
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_AreaMeasurement; }
        }

        public string Category
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_3DTerrainAnalyze; }
        }

        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// Constant false. The state the host sees comes from the PluginEnable call in the state
        /// handler.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_AreaMeasurement; }
        }

        public string Name
        {
            get { return "AreaMeasureAnalyze"; }
        }

        public void OnClick()
        {
            if (hk == null || hk.ActiveContentsView == null || !(hk.ActiveContentsView is ISceneContentsView))
                return;

            RalteTec.Scene3D.SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
            if (sceneControl == null)
                return;

            AreaMeasureTool tool = new AreaMeasureTool(sceneControl);
            sceneControl.SetActiveTool(tool);

            using (AreaMeasureForm daForm = new AreaMeasureForm())
            {
                if (daForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The dialog's value is narrowed to short before the enum cast, so it must be
                    // one of the AreaMeasureType values. The second argument fixes the result
                    // source to terrain.
                    RalteTec.Scene3D.AreaMeasureType type = (AreaMeasureType)(short)daForm.MeasureType;
                    tool.SetMeasureType(type, (int)MeasureRsType.eTerrain);
                    tool.Start();
                }
                else
                {
                    // Cancelling removes the tool installed above, so no unconfigured tool stays
                    // active.
                    sceneControl.SetActiveTool(null);
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook == null)
                return;
            hk = hook;
            hk.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                if(sceneControl != null)
                {
                    G3DLayer layer = CommMethod.GetActiveLayer(sceneControl, RalteTec.GeoMap.EditLayerType.eDEMLayer);
                    if (layer != null)
                    {
                        enable = true;
                    }
                    if (!enable)
                    {
                        // Only an AreaMeasureTool is cleared here; any other active tool is left
                        // in place.
                        AreaMeasureTool tool = sceneControl.GetActiveTool() as AreaMeasureTool;
                        if (tool != null)
                        {
                            sceneControl.SetActiveTool(null);
                        }
                    }
                }
                
            }
            hk.PluginContainer.PluginEnable(this, enable);
        }

        public string Tooltip
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_AreaMeasurement; }
        }

        #endregion
    }
}
