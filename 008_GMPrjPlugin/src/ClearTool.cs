/*
 * Resets the two-dimensional editing state of the active map view, and sets whether the command is
 * enabled from the kind of view that is active. OnCreate stores the application hook and
 * subscribes to its state-changed event. After that, every state change recalculates the enabled
 * flag. OnClick raises a state change itself after clearing, so the enable check and any other
 * listeners run again right after each reset.
 */
using System;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using System.Drawing;

namespace GMPrjPlugin
{
    public class ClearTool : ICommand
    {
         /// <summary>
         /// Set by OnCreate from a non-null hook. OnClick and the state handler read it without
         /// testing for null, so OnCreate must run before either of them.
         /// </summary>
         RalteTec.PluginEngine.IApplication hk = null;

        #region ICommand 成员

         public Bitmap Bitmap
         {
             get { return global::RalteTec.G3DMPrjPlugin.Properties.Resources.Png_StateClear_16; }
         }

         public string Caption
        {
            get { return "二维状态清空"; }
        }

        public string Category
        {
            get { return "二维状态清空"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            // Starts out disabled. The state handler later reports the real value through
            // PluginEnable.
            get { return false; }
        }

        public string Name
        {
            get { return "ClearTool"; }
        }

        public string Tooltip
        {
            get { return "二维状态清空"; }
        }

        public string Message
        {
            get { return "二维状态清空"; }
        }

        public void OnClick()
        {
            // Only a map contents view has a MapControl to reset. A layout view passes the enable
            // check, but a click in one does nothing here.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                MapControl ctr = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

                 RalteTec.GeoMap.Map map=ctr.ActiveMap;
                 // The selection set is cleared only when the control has an active map. The
                 // remaining resets run either way.
                 if (map != null)
    	        {
		            map.GetSelectSet().Clear();
    	        }	
                // Passing null clears the current tool before the sketch list is emptied.
                ctr.SetBasTool(null);
                ctr.SketchList.Clear();
                // The copy and cut sources are stored as application-domain data under these keys.
                // Nulling them means any code reading those keys in this domain finds nothing
                // pending.
                System.AppDomain.CurrentDomain.SetData("AtomCopyDataEditOper", null);
                System.AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", null);

                // 这句很重要，状态改变事件会关闭插件命令的激活状态
                hk.StateManager.OnStateChanged(this, new StateEventArgs());
                    
                // Runs after the state change has been raised: it stops the flash highlight and
                // restores the default cursor.
                ctr.EndFlash();
                ctr.Cursor = Cursors.Default;	
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (null != hook)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Defaults to disabled. This covers a null view and any view type other than map or
            // layout.
            bool isenable = false;
            if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                if (null != (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl)
                    isenable = true;
            }
            else if (hk.ActiveContentsView is RalteTec.PluginEngine.ILayoutContentsView)//以防在插件中容易操作当前视窗
            {
                if (null != (hk.ActiveContentsView as RalteTec.PluginEngine.ILayoutContentsView).LayoutControl)
                    isenable = true;
            }

            // Reported on every state change, including the one that OnClick raises.
            hk.PluginContainer.PluginEnable(this, isenable);
        }

        #endregion
    }
}
