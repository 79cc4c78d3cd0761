/*
 * Starts a terrain cross-section tool on the active 3D scene view. The state handler enables the
 * command only while the scene control has an active DEM edit layer, and it drops an active
 * TerrainCutTool when that layer goes away. Each click installs a new tool, fills a fresh section
 * info with fixed defaults and lets a modal dialog edit it. OK applies the edited info and starts
 * the tool, and cancel removes the tool. Nothing is kept between clicks, so earlier dialog choices
 * are not reused.
 */
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoMap;

namespace RalteTec.TDEEditor.Plugin
{
    public class TerrainSectionAnalyze : ICommand
    {
        private IApplication hk = null;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_TerrainSectionAnalyze_16;
            }
        }

        public string Caption
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_TerrainCutting; }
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
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_TerrainCutting; }
        }

        public string Name
        {
            get { return "TerrainSectionAnalyze"; }
        }

        public void OnClick()
        {
            if (hk == null || hk.ActiveContentsView == null || !(hk.ActiveContentsView is ISceneContentsView))
                return;

            RalteTec.Scene3D.SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
            if (sceneControl == null)
                return;

            // The tool becomes active before the dialog opens and replaces whatever tool was
            // active, even if the dialog is later cancelled.
            TerrainCutTool tool = new TerrainCutTool(sceneControl);
            sceneControl.SetActiveTool(tool);

            // Fresh defaults are built on every click. The numeric values go to the dialog and the
            // tool unchanged.
            TerrainCutInfo info = new TerrainCutInfo();
            info.CutLinClr = 6;
            info.LinWidth = 10;
            info.ShowSection = 1;
            info.SampleState = 0;
            info.SamplePntNum = 50;
            info.GraphClr = 7;
            info.GraphLinClr = 7;
            using (TerrCutInfoForm daForm = new TerrCutInfoForm(info))
            {
                if (daForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The form's Info replaces the local defaults, so only confirmed values reach
                    // the tool.
                    info = daForm.Info;
                    tool.SetSetionInfo(info);
                    tool.Start();
                }
                else
                {
                    // Removing the tool on cancel undoes the SetActiveTool call above.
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
                        // Only a TerrainCutTool is cleared; other active tools stay.
                        TerrainCutTool tool = sceneControl.GetActiveTool() as TerrainCutTool;
                        if (tool != null)
                        {
                            sceneControl.SetActiveTool(null);
                        }
                    }
                }
                
            }
            // The host's enabled state follows this value on every state change, not the constant
            // Enabled property.
            hk.PluginContainer.PluginEnable(this, enable);
        }

        public string Tooltip
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_TerrainCutting; }
        }

        #endregion
    }
}
