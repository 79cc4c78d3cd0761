/*
 * Offers a scene-editing command that loads a point file into the active 3D scene control.
 * OnCreate stores the host application in hk and subscribes to its state-change event. On each
 * state change the handler works out whether a scene view with a loaded scene is active and passes
 * that flag to the plugin container. OnClick repeats the view, control and scene checks, asks for
 * a .txt or .asc file and hands its path to SceneControl.Append. Until OnCreate has received a
 * non-null hook, OnClick does nothing.
 */
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoDataBase;

namespace RalteTec.TDEEditor.Plugin
{
    public class AddDotsCommand : RalteTec.PluginEngine.ICommand
    {

        /// <summary>
        /// Set only by OnCreate. It stays null when OnCreate gets a null hook, and that turns
        /// OnClick into a no-op.
        /// </summary>
        private PluginEngine.IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get 
            {
                return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_AddDotsCommand_16; 
            }
        }

        public string Caption
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_AddDotsCloud; }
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
        /// Constant false. The live availability is pushed through PluginEnable in the state
        /// handler, not read from this getter.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_AddDotsCloud; }
        }

        public string Name
        {
            get { return "AddDotsCommand"; }
        }


        public void OnClick()
        {
           
            // The is test already rules out null, so the as-cast below always yields an
            // ISceneContentsView.
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;
                if (ctrl != null)
                {
                    Scene scene = ctrl.GetScene();
                    if (scene != null)
                    {
                        OpenFileDialog dialog = new OpenFileDialog();
                        // WinForms filter format: the text before the pipe is the label shown in
                        // the dialog, and the pattern after it limits the list to .txt and .asc
                        // files.
                        dialog.Filter = global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_Files + "(*.txt;*.asc)|*.txt;*.asc";

                            // Cancelling or closing the dialog returns something other than OK, so
                            // the scene is left untouched.
                            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                string filevalue = dialog.FileName;
                                ctrl.Append(filevalue);
                            }
                    }
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // Calling OnCreate again with another hook adds a second subscription, and the
                // handler then runs once per subscription.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// This handler is attached only after OnCreate has assigned hk, so hk is used without a
        /// null check. The flag stays false unless the scene view, its control and the control's
        /// scene are all present.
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
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_AddDotsCloud; }
        }
    }
}
