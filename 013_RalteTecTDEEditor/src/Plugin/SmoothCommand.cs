/*
 * Opens a modal smoothing dialog for the active 3D scene control. The state handler enables the
 * command only when scene 0 has at least one selectable model edit layer. OnClick passes the scene
 * control straight to the form and ignores the dialog result, so all smoothing work happens inside
 * the form. No tool is installed on the scene control, and nothing is kept between clicks.
 */
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.Scene3D;
namespace RalteTec.TDEEditor.Plugin
{
    public class SmoothCommand : ICommand
    {
        private IApplication hk = null;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_SmoothCommand_16; }
        }

        public string Caption
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_SmoothSFCls; }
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
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_SmoothSFCls; }
        }

        public string Name
        {
            get { return "SmoothCommand"; }
        }

        public void OnClick()
        {
            if (hk == null || hk.ActiveContentsView == null || !(hk.ActiveContentsView is ISceneContentsView))
                return;

            RalteTec.Scene3D.SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
            if (sceneControl == null)
                return;

            // The using block disposes the form once ShowDialog returns, whichever way it was
            // closed.
            using(SmoothForm daform = new SmoothForm(sceneControl))
            {
                daform.ShowDialog();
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
                    Scene scene = sceneControl.GetScene(0);
                    if(scene != null)
                    {
                        // Only model edit layers marked selectable are requested; other model
                        // layers do not count.
                        System.Collections.Generic.List<G3DLayer> layers = scene.GetEditLayer(RalteTec.GeoMap.EditLayerType.eModelLayer, RalteTec.GeoMap.SelectLayerControl.eSelectable);

                        // A null list and an empty list both leave the command disabled.
                        if(layers != null && layers.Count > 0)
                        {
                            enable = true;
                        }
                    }
                }
                
            }
            hk.PluginContainer.PluginEnable(this, enable);
        }

        public string Tooltip
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_SmoothSFCls; }
        }

        #endregion
    }
}
