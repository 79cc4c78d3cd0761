/*
 * Redoes the last undone two-dimensional edit in the active map view through the MapControl's
 * EditHistory. OnCreate stores the hook and subscribes to state changes. Each change then enables
 * the command for a map view with a MapControl or for any layout view. OnClick acts only on a map
 * view: it redoes, moves the display to the history's recent rectangle, and refreshes.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.G3DMappingBase;
using RalteTec.GISControl;

namespace GMPrjPlugin
{
     public class Redo:ICommand
    {
        RalteTec.PluginEngine.IApplication hk = null;
        /// <summary>
        /// Replaced on every click with the active view's MapControl. It keeps that reference
        /// between clicks.
        /// </summary>
        RalteTec.GISControl.MapControl ctr;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return global::RalteTec.G3DMPrjPlugin.Properties.Resources.Png_Redo_16; }
        }

        public string Caption
        {
            get { return "二维重做"; }
        }

        public string Category
        {
            get { return "二维重做"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            // Starts disabled. The state handler later reports the actual value through
            // PluginEnable.
            get { return false; }
        }

        public string Message
        {
            get { return "二维重做"; }
        }

        public string Name
        {
            get { return "Redo"; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                // OnClick reads the hook without a null test, so OnCreate must have run first.
                ctr = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                // A control without an EditHistory is skipped, with nothing redone or redrawn.
                if (ctr.EditHistory != null)
                {
                    ctr.EditHistory.Redo();
                    // DispRect is set from GetRecentDispRect after Redo, so the rectangle reflects
                    // the history after the step.
                    ctr.DispRect = ctr.EditHistory.GetRecentDispRect();
                    // If TryRefresh returns zero or less, the selection set is flashed instead.
                    if(ctr.TryRefresh() <= 0)
                        ctr.FlashSelectSet();
                }
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // The hook is stored and used with no null test, so OnCreate needs a non-null hook or
            // the subscription throws.
            hk = hook;
            hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Defaults to disabled for a null view or any other view type.
            bool isenable = false;
            if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                if (null != (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl)
                    isenable = true;
            }
            else if (hk.ActiveContentsView is RalteTec.PluginEngine.ILayoutContentsView)//如果是版面视图
            {
                // A layout view enables the command, but OnClick redoes only in a map view.
                isenable = true;//重做命令可用 
            }

            hk.PluginContainer.PluginEnable(this, isenable);
        }

        public string Tooltip
        {
            get { return "二维重做"; }
        }
        #endregion
    }
}
