/*
 * Measures distance over terrain in the active 3D scene view with a length measuring tool. The
 * state handler enables the command only while the scene control has an active DEM edit layer, and
 * it clears an active LengthMeasureTool when that layer disappears. OnClick installs a new tool
 * first, then asks for the measure type in a modal dialog. OK sets the type with the terrain
 * result source and starts the tool, and cancel removes the tool again. The caption changes with
 * ribbon mode, while message and tooltip always use the terrain string.
 */
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
namespace RalteTec.TDEEditor.Plugin
{
    public class TerrainSurdistanceCal : ICommand
    {
        private IApplication hk = null;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_TerrainSurdistanceCal_16; }
        }

        public string Caption
        {
            get 
            {
                // Ribbon mode uses the general distance caption. Otherwise the terrain-specific
                // caption is used, which Message and Tooltip always return.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                    return RalteTec.TDEEditor.Plugin.Properties.Resources.String_DistanceMeasurement;
                else
                    return RalteTec.TDEEditor.Plugin.Properties.Resources.String_DistanceMeasurementTerrain;
            }
        }

        public string Category
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_3DTerrainAnalyze; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_DistanceMeasurementTerrain; }
        }

        public string Name
        {
            get { return "TerrainSurdistanceCal"; }
        }

        public void OnClick()
        {
            if (hk == null || hk.ActiveContentsView == null || !(hk.ActiveContentsView is ISceneContentsView))
                return;

            RalteTec.Scene3D.SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
            if (sceneControl == null)
                return;

            // Each click creates a new tool that replaces the active one, so nothing from an
            // earlier measurement is reused by this command.
            LengthMeasureTool tool = new LengthMeasureTool(sceneControl);
            sceneControl.SetActiveTool(tool);

            using (DistanceMeasureForm daForm = new DistanceMeasureForm())
            {
                if (daForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The form's value is narrowed to short before the enum cast, so it must be
                    // one of the LengthMeasureType values. The second argument fixes the result
                    // source to terrain.
                    RalteTec.Scene3D.LengthMeasureType type = (LengthMeasureType)(short)daForm.MeasureType;
                    tool.SetMeasureType(type, (int)MeasureRsType.eTerrain);
                    tool.Start();
                }
                else
                {
                    // Cancel undoes the SetActiveTool call above, so no unconfigured tool remains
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
                        // The cast matches any LengthMeasureTool, so an active one is cleared here
                        // whichever command installed it.
                        LengthMeasureTool tool = sceneControl.GetActiveTool() as LengthMeasureTool;
                        if (tool != null)
                        {
                            sceneControl.SetActiveTool(null);
                        }
                    }
                }
                
            }
            // This runs on every state change, so the enabled state tracks both the active view
            // and its DEM layer.
            hk.PluginContainer.PluginEnable(this, enable);
        }

        public string Tooltip
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_DistanceMeasurementTerrain; }
        }

        #endregion
    }
}
