/*
 * Clears analysis tools from the active 3D scene view through the shared CommMethod.ClearTool
 * routine. OnCreate hooks the host's state changes. The handler enables the command whenever the
 * scene control returns a scene at index 0, and it makes no layer check. OnClick does nothing
 * unless the active view is a scene view with a non-null scene control.
 */
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    public class ClearAnalyzeTool : ICommand
    {
        private IApplication hk = null;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_ClearAnalyzeTool_16; }
        }

        public string Caption
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_ClearAnalyzeTool; }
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
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_ClearAnalyzeTool; }
        }

        public string Name
        {
            // This returns ClearToolAnalyze, not the class name, so any lookup of this command by
            // name must use that string.
            get { return "ClearToolAnalyze"; }
        }

        public void OnClick()
        {
            if (hk == null || hk.ActiveContentsView == null || !(hk.ActiveContentsView is ISceneContentsView))
                return;

            RalteTec.Scene3D.SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
            if (sceneControl == null)
                return;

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
                    // Only the first scene is checked. A control whose scene 0 is null keeps the
                    // command disabled.
                    Scene scene = sceneControl.GetScene(0);
                    if(scene != null)
                    {
                        enable = true;
                    }
                }
                
            }
            // This runs on every state change, so switching to a non-scene view disables the
            // command.
            hk.PluginContainer.PluginEnable(this, enable);
        }

        public string Tooltip
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_ClearAnalyzeTool; }
        }

        #endregion
    }
}
