/*
 * Opens the XtralFormGDB form modelessly. The form is handed the application hook through EditHook
 * before it is shown.
 */
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using System.Drawing;

namespace GMPrjPlugin
{
    public class GMSetGDataBaseCommand : ICommand
    {
        /// <summary>
        /// Set by OnCreate. OnClick passes it to the form, so a click before OnCreate hands the
        /// form a null hook.
        /// </summary>
        IApplication hk = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return null; }
        }

        public string Caption
        {
            get { return "设置填图关联GDB"; }
        }

        public string Category
        {
            get { return null; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "设置填图关联GDB"; }
        }

        public string Name
        {
            get {return "设置填图关联GDB";}
        }

        public string Tooltip
        {
            get {return "设置填图关联GDB";}
        }

        public void OnClick()
        {
            RalteTec.G3DMPrjPlugin.XtralFormGDB xtraFormGDB = new RalteTec.G3DMPrjPlugin.XtralFormGDB();
            // EditHook is assigned before Show, so the hook is already in place when the form
            // first loads.
            xtraFormGDB.EditHook = hk;
            // Show returns at once and the form is not disposed here. Each click opens another
            // instance.
            xtraFormGDB.Show();
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (null != hook)
            {
                hk = hook;
            }
        }

        #endregion
    }
}
