/*
 * Offers a command that opens a modal image-output dialog for the active 3D scene control.
 * OnCreate keeps the host in hk and hooks its state-change event. The handler reports to the
 * plugin container whether a scene view with a loaded scene is active. OnClick needs only a scene
 * view and a non-null control. It does not test the scene itself and relies on the enable state
 * computed by the handler.
 */
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    public class ImageOutputCommand : RalteTec.PluginEngine.ICommand
    {

        private PluginEngine.IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get 
            {
                return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_ImageOutputCommand_16; 
            }
        }

        public string Caption
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_ImageOutput; }
        }

        public string Category
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_Edit3D; }
        }

        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// Always false here. Availability comes from the PluginEnable call in the state handler.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_ImageOutput; }
        }

        public string Name
        {
            get { return "ImageOutputCommand"; }
        }


        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;

                if (ctrl != null)
                {
                    // The using block disposes the form once ShowDialog returns, so each click
                    // builds a fresh form bound to the current control.
                    using(ImageOutputForm aF = new ImageOutputForm(ctrl))
                    {
                        aF.ShowDialog();
                    }
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Attached only after hk is set. The flag becomes true only when the view, the control and
        /// the GetScene result are all non-null. For example, a scene view whose control has no
        /// scene yet gives false.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool flag = false;

            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;

                if (ctrl != null)
                {
                    Scene scene = ctrl.GetScene();

                    if (scene != null)
                    {
                        flag = true;
                    }
                }
            }

            hk.PluginContainer.PluginEnable(this, flag);
        }

        public string Tooltip
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_ImageOutput; }
        }
    }
}
