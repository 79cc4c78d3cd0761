/*
 * Stops a running explosion tool and then clears the analysis tools of the active 3D scene. The
 * state handler enables the command only while the scene control has an active model edit layer.
 * Unlike the command that starts the tool, it leaves the active tool in place when that layer goes
 * away. OnClick stops an active BombTool if there is one and then hands the scene control to the
 * shared clear routine.
 */
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
namespace RalteTec.TDEEditor.Plugin
{
    public class BombToolReSet : ICommand
    {
        private IApplication hk = null;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_BombToolReSet_16; }
        }

        public string Caption
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_BombToolReSet; }
        }

        public string Category
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_3DAnalyze; }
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
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_BombToolReSet; }
        }

        public string Name
        {
            get { return "BombToolReSet"; }
        }

        public void OnClick()
        {
            if (hk == null || hk.ActiveContentsView == null || !(hk.ActiveContentsView is ISceneContentsView))
                return;

            RalteTec.Scene3D.SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
            if (sceneControl != null)
            {
                // Stop is called only when the active tool is a BombTool; other tools are left to
                // the clear step.
                BombTool tool = sceneControl.GetActiveTool() as BombTool;
                if(tool != null)
                {
                    tool.Stop();
                }
            }

            // This runs whether or not a BombTool was found, so every click that passes the view
            // check reaches it.
            CommMethod.ClearTool(sceneControl);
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
                    // This is the same test the start command uses, so reset is available exactly
                    // when starting is.
                    G3DLayer layer = CommMethod.GetActiveLayer(sceneControl, RalteTec.GeoMap.EditLayerType.eModelLayer);
                    if (layer != null)
                    {
                        enable = true;
                    }
                }
                
            }
            hk.PluginContainer.PluginEnable(this, enable);
        }

        public string Tooltip
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_BombToolReSet; }
        }

        #endregion
    }
}
