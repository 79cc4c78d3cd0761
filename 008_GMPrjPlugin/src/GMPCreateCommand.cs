/*
 * Creates a new mapping project. If the workspace document is flagged m_isNewDoc, a save prompt
 * comes first. The FormGMPCreate dialog runs next, and EventContents.GMPCreated is raised unless
 * either dialog returned Cancel.
 */
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using System.Drawing;

namespace GMPrjPlugin
{
    public class GMPCreateCommand : ICommand
    {
        /// <summary>
        /// Set by OnCreate and passed to both dialogs that OnClick opens.
        /// </summary>
        IApplication hk;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return global::RalteTec.G3DMPrjPlugin.Properties.Resources.Png_New_16; }
        }

        public string Caption
        {
            get { return "创建"; }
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
            get { return "创建"; }
        }

        public string Name
        {
            get { return "创建"; }
        }

        public string Tooltip
        {
            get { return "创建"; }
        }

        public void OnClick()
        {
            // The workspace tree is looked up on each click. Its m_isNewDoc flag decides whether
            // the save prompt is shown.
            XtraEditTreeControl clttree = GMRunTime.GetMapControl(hk, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (clttree.m_isNewDoc)
            {
                // Cancelling the save prompt abandons the create command.
                XtraFormIsSave isSave = new XtraFormIsSave(hk);
                if (isSave.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;
            }
            // Only a Cancel result stops the flow here. OK or any other result goes on to raise
            // GMPCreated.
            FormGMPCreate fGMPC = new FormGMPCreate(hk);
            if (fGMPC.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;
            
            // Listeners hear about the new project once the create dialog was not cancelled.
            EventContents.GMPCreated(null);
        }

        public void OnCreate(IApplication hook)
        {
            if (null != hook)
            {
                // A null hook is ignored, and hk keeps its previous value.
                hk = hook;
            }
        }

        #endregion
    }
}
