/*
 * Saves the open mapping document under a new name. The whole flow is left to
 * GMRunTime.SaveGMDocumentAs. On every state change the command's enabled state is updated from
 * the workspace tree. OnCreate has to receive a non-null hook first: it stores the hook and
 * subscribes the state handler.
 */
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using System.Drawing;

namespace GMPrjPlugin
{
    public class GMPSaveAsCommand : ICommand
    {
        /// <summary>
        /// Set by OnCreate. OnClick does nothing while it is null.
        /// </summary>
        IApplication hk;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return global::RalteTec.G3DMPrjPlugin.Properties.Resources.Png_SaveAs_16; }
        }

        public string Caption
        {
            get { return "另存为"; }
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
            get { return "另存为"; }
        }

        public string Name
        {
            get { return "另存为"; }
        }

        public string Tooltip
        {
            get { return "另存为"; }
        }

        public void OnClick()
        {
            if (null == hk) return;
            GMRunTime.SaveGMDocumentAs(hk);
        }

        public void OnCreate(IApplication hook)
        {
            if (null != hook)
            {
                hk = hook;
                // Each OnCreate call with a hook adds another subscription. Two calls would run
                // the handler twice per change.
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
            // If no workspace tree control is found, the enabled state is left as it was.
            if (null == clttree)
            {
                return;
            }
            DevExpress.XtraTreeList.TreeList treeList = clttree.GetTreeList;
            // A missing TreeList still enables the command. Otherwise TreeList.HasChildren
            // decides: true enables it, false disables it.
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
    }
}
