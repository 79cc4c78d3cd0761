/*
 * Saves the open mapping document in place through GMRunTime.SaveGMDocument. It updates whether it
 * is enabled on each state change from the workspace tree. OnCreate stores the hook and subscribes
 * the handler. Before that call, a click does nothing and no enable updates arrive.
 */
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using System.Drawing;

namespace GMPrjPlugin
{
    public class GMPSaveCommand : ICommand
    {
        /// <summary>
        /// Set by OnCreate from a non-null hook. It is both the save target and the route to the
        /// plugin container.
        /// </summary>
        IApplication hk;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return global::RalteTec.G3DMPrjPlugin.Properties.Resources.Png_Save_16; }
        }

        public string Caption
        {
            get { return "保存"; }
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
            get { return "保存"; }
        }

        public string Name
        {
            get { return "保存"; }
        }

        public string Tooltip
        {
            get { return "保存"; }
        }

        public void OnClick()
        {
            if (null == hk) return;
            // All of the saving, including any path handling, happens inside GMRunTime.
            GMRunTime.SaveGMDocument(hk);
        }

        public void OnCreate(IApplication hook)
        {
            if (null != hook)
            {
                hk = hook;
                // Each call with a hook adds another subscription to the shared state manager.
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
            // Without an XtraEditTreeControl for the workspace, the handler returns and leaves the
            // enabled state unchanged.
            if (null == clttree)
            {
                return;
            }
            DevExpress.XtraTreeList.TreeList treeList = clttree.GetTreeList;
            // With no TreeList the command is enabled. With one, it is enabled only while
            // HasChildren is true.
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
