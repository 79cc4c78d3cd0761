/*
 * Closes the open mapping project and updates whether the command is enabled from the workspace
 * tree. OnClick closes the volume in the workspace tree control. For a document flagged m_isNewDoc
 * it shows a save prompt first. It then closes the document through GMRunTime and raises
 * EventContents.GMPClosed. OnCreate stores the hook and subscribes to state changes, and each
 * change recalculates the enabled state.
 */
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using System.Drawing;
using System.Windows.Forms;

namespace GMPrjPlugin
{
    public class GMPCloseCommand : ICommand
    {
        /// <summary>
        /// Set by OnCreate. GMClose returns without action while it is null.
        /// </summary>
        IApplication hk;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return global::RalteTec.G3DMPrjPlugin.Properties.Resources.Png_Close_16; }
        }

        public string Caption
        {
            get { return "关闭"; }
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
            get { return "关闭"; }
        }

        public string Name
        {
            get { return "关闭"; }
        }

        public string Tooltip
        {
            get { return "关闭"; }
        }

        public void OnClick()
        {
            // The workspace tree control is looked up on each click. If the lookup yields no
            // XtraEditTreeControl, the click does nothing.
            XtraEditTreeControl clttree = GMRunTime.GetMapControl(hk, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (null == clttree)
            {
                return;
            }
            // The volume is closed before the save prompt, so CloseVolume has already run even
            // when the prompt then aborts the close.
            clttree.CloseVolume(null);
            if (clttree.m_isNewDoc)
            {
                DialogResult dialogResult = DialogResult.Yes;
                XtraFormIsSave isSave = new XtraFormIsSave(hk);
                dialogResult = isSave.ShowDialog();
                // Both Cancel and No abort the close. Any other result goes on to close the
                // document.
                if (DialogResult.Cancel == dialogResult || DialogResult.No == dialogResult)
                {
                    return;
                }
            }
                
            // GMPClosed is raised after the document is closed, so listeners see the closed state.
            GMClose();
            EventContents.GMPClosed(null);
        }

        public void OnCreate(IApplication hook)
        {
            if (null != hook)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        /// <summary>
        /// 改变状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            XtraEditTreeControl clttree = GMRunTime.GetMapControl(hk, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (null == clttree)
            {
                return;
            }
            DevExpress.XtraTreeList.TreeList treeList = clttree.GetTreeList;
            // With no TreeList the command stays enabled. Otherwise the TreeList's HasChildren
            // value enables (true) or disables (false) it.
            if (null == treeList)
            {
                hk.PluginContainer.PluginEnable(this, true);
            }
            else
            {
                if (treeList.HasChildren)
                {
                    hk.PluginContainer.PluginEnable(this, true);
                }
                else
                {
                    hk.PluginContainer.PluginEnable(this, false);
                }
            }
        }
        #endregion

        /// <summary>
        /// 关闭三维填图
        /// </summary>
        public void GMClose()
        {
            // Returns without closing anything if OnCreate never received a hook.
            if (null == hk) return;
            GMRunTime.CloseGMDocument(hk);
        }
    }
}
