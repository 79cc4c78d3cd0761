/*
 * Opens the XtraFormPrjPath dialog modally. The using block disposes the form as soon as
 * ShowDialog returns.
 */
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using System.Drawing;

namespace GMPrjPlugin
{
    public class GMSetSysPathCommand: ICommand
    {
        /// <summary>
        /// Holds the hook from OnCreate when it is non-null. The dialog is constructed without it.
        /// </summary>
        RalteTec.PluginEngine.IApplication hk = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return null; }
        }

        public string Caption
        {
            get { return "设置填图项目保存路径"; }
        }

        public string Category
        {
            get { return null; }
        }

        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// Always enabled. No state handler changes this command's availability.
        /// </summary>
        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "设置填图项目保存路径"; }
        }

        public string Name
        {
            get { return "设置填图项目保存路径"; }
        }

        public string Tooltip
        {
            get { return "设置填图项目保存路径"; }
        }

        public void OnClick()
        {
            // Execution waits here until the form closes. Its DialogResult is not checked.
            using (XtraFormPrjPath xtraFormPrjPath = new XtraFormPrjPath())
            {
                xtraFormPrjPath.ShowDialog();
            }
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
