/*
 * A toggle command that flips the shared Snap3DConfig.IsSnap flag on each click and passes the new
 * value to the plugin container as this command's checked state. Checked reads the flag directly,
 * so it follows changes made anywhere else. OnCreate must be given a non-null application before
 * OnClick runs, because OnClick calls through the stored hook.
 */
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

using System.Windows.Forms;
using System.Drawing;

namespace GMPrjPlugin
{
    public class GMPntSnaporCommand : ICommand
    {
        /// <summary>
        /// Assigned only by OnCreate when the application is non-null, and otherwise stays null.
        /// </summary>
        private IApplication hk;
        public System.Drawing.Bitmap Bitmap
        {
            get { return null; }
        }
        public string Caption
        {
            get { return "点捕捉"; }
        }
        public string Category
        {
            get { return null; }
        }
        public bool Checked
        {
            get { return Snap3DConfig.IsSnap; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public string Message
        {
            get { return "点捕捉"; }
        }
        public string Name
        {
            get { return "点捕捉"; }
        }
        public string Tooltip
        {
            get { return "点捕捉"; }
        }

        public void OnClick()
        {
            Snap3DConfig.IsSnap = !Snap3DConfig.IsSnap;
            hk.PluginContainer.SetCommandCheckState(this, Snap3DConfig.IsSnap);
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
            }
        }
    }
}
