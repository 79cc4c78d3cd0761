/*
 * Opens a mapping workspace file chosen by the user. For a document flagged m_isNewDoc, OnClick
 * first shows a save prompt, then asks for a .gmw file. Only after OK does it close the current
 * document, raise GMPClosed, open the chosen file through GMRunTime, clear the new-document flag
 * and raise GMPOpened.
 */
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using System.Drawing;
using System.Windows.Forms;

namespace GMPrjPlugin
{
    public class GMPOpenCommand : ICommand
    {
        IApplication hk;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return global::RalteTec.G3DMPrjPlugin.Properties.Resources.Png_Open_16; }
        }

        public string Caption
        {
            get { return "打开"; }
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
            get { return "打开"; }
        }

        public string Name
        {
            get { return "打开"; }
        }

        public string Tooltip
        {
            get { return "打开"; }
        }

        public void OnClick()
        {
            // Without a hook from OnCreate, the click does nothing.
            if (null == hk) return;
            XtraEditTreeControl clttree = GMRunTime.GetMapControl(hk, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (clttree.m_isNewDoc)
            {
                XtraFormIsSave isSave = new XtraFormIsSave(hk);
                isSave.ShowDialog();
                // The prompt's dialog result is not read. Only a CloseReason of UserClosing aborts
                // the open.
                if (isSave.CloseReason == CloseReason.UserClosing)
                { 
                    return;
                }
            }

            string filepath = null;
            OpenFileDialog opFileDig = new OpenFileDialog();
            //打开工作空间
            opFileDig.Filter = "MapWorkSpace Files(*.gmw)|*.gmw";
            opFileDig.Title = "填图项目配置路径";
            DialogResult dResult = opFileDig.ShowDialog();
            // Any result other than OK returns before the flag reset and GMPOpened, leaving the
            // current document open.
            if (DialogResult.OK == dResult)
            {
                // The current document is closed and GMPClosed is raised before the new file
                // opens, so listeners get the close before the open.
                GMRunTime.CloseGMDocument(hk);
                EventContents.GMPClosed(null);
                filepath = opFileDig.FileName;
                GMRunTime.OpenGMDocument(hk, filepath);
            }
            else
            {
                return;
            }

            // Cleared after the file is opened, so later commands that test m_isNewDoc skip their
            // save prompt for this document.
            clttree.m_isNewDoc = false;
            EventContents.GMPOpened(null);
        }

        public void OnCreate(IApplication hook)
        {
            if (null != hook)
            {
                hk = hook;
            }
        }

        #endregion
    }
}
