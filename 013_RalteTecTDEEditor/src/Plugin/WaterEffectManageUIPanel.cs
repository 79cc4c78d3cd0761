/*
 * Gives each SceneControl its own WaterManageCtrl, docked to fill this panel, and keeps visible
 * only the control belonging to the current scene view. The constructor hooks the plugin
 * container's view-changed and view-closing events, and OnDestroy unhooks them and destroys the
 * children. When the active view changes, the handler asks the WaterEffectManageView dock window's
 * panel to display that scene's control. When a scene view closes, its control is destroyed and
 * dropped. The dock window itself goes away once the dictionary is empty.
 */
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalteTec.TDEEditor.Plugin
{
    public class WaterEffectManageUIPanel : Panel
    {
        public WaterEffectManageUIPanel(IApplication hook)
        {
            // With a null hook nothing is subscribed, and DisplayWaterManageView returns at once
            // because app stays null.
            app = hook;
            if (app != null)
            {
                app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                app.PluginContainer.ContentsViewClosingEvent += new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
            }
        }
        /// <summary>
        /// Destroys the child controls and removes the event subscriptions; the dictionary remains.
        /// </summary>
        public void OnDestroy()
        {
            if (app != null)
            {
                // Unsubscribing with a freshly built delegate works because delegates to the same
                // method and target are equal.
                app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                app.PluginContainer.ContentsViewClosingEvent -= new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
            }
            // Each child gets OnDestroy but stays in this.Controls and in ctrlLst.
            foreach (WaterManageCtrl ctrl in ctrlLst.Values)
            {
                ctrl.OnDestroy();
            }
        }
        public void DisplayWaterManageView(IApplication hook, SceneControl sceneCtrl)
        {
            if (app != null && sceneCtrl != null)
            {
                // All children are hidden before one is chosen, so at most one is visible
                // afterwards.
                foreach (WaterManageCtrl ctrl in ctrlLst.Values)
                {
                    ctrl.Visible = false;
                }
                waterManageCtrl = null;
                ctrlLst.TryGetValue(sceneCtrl, out waterManageCtrl);
                // The first visit to a scene builds its control; later visits find it in ctrlLst
                // and only make it visible again.
                if (waterManageCtrl == null)
                {
                    waterManageCtrl = new WaterManageCtrl(app);
                    waterManageCtrl.Dock = DockStyle.Fill;
                    this.Controls.Add(waterManageCtrl);
                    // Only reached when the lookup failed, so this Add cannot hit an existing key.
                    ctrlLst.Add(sceneCtrl, waterManageCtrl);
                }
                waterManageCtrl.Visible = true;
            }
        }
        void PluginContainer_ContentsViewClosingEvent(RalteTec.PluginEngine.IContentsView contentsView, RalteTec.PluginEngine.ContentsViewClosingEventArgs args)
        {
            if (contentsView is ISceneContentsView)
            {
                // An MDI form shutdown skips per-scene cleanup and leaves it to OnDestroy.
                if (args.CloseReason != CloseReason.MdiFormClosing)
                {
                    SceneControl sceneCtrl = (contentsView as ISceneContentsView).SceneControl;
                    if (sceneCtrl != null)
                    {
                        WaterManageCtrl ctrl = null;
                        ctrlLst.TryGetValue(sceneCtrl, out ctrl);
                        if (ctrl != null)
                        {
                            ctrl.OnDestroy();
                            ctrlLst.Remove(sceneCtrl);
                            this.Controls.Remove(ctrl);
                        }
                        IDockWindow dockWindow = null;
                        // The dock window is found by WaterEffectManageView's full type name.
                        app.PluginContainer.DockWindows.TryGetValue(typeof(WaterEffectManageView).ToString(), out dockWindow);
                        // The window is destroyed only after the last scene's control is removed.
                        // For example, with three scene views open it survives the first two
                        // closings.
                        if (dockWindow != null && ctrlLst.Count == 0)
                        {
                            app.PluginContainer.DestroyDockWindow(dockWindow);
                        }
                    }
                }
            }
        }
        void PluginContainer_ContentsViewChangedEvent(RalteTec.PluginEngine.IContentsView contentsView, RalteTec.PluginEngine.IContentsView oldContentsView)
        {
            if (app != null)
            {
                IDockWindow dockWindow = null;
                // No WaterEffectManageView window open means nothing to update.
                app.PluginContainer.DockWindows.TryGetValue(typeof(WaterEffectManageView).ToString(), out dockWindow);
                if (dockWindow != null)
                {
                    if (contentsView is ISceneContentsView)
                    {
                        SceneControl sceneCtrl = (contentsView as ISceneContentsView).SceneControl;
                        if (sceneCtrl != null)
                            (dockWindow as WaterEffectManageView).panel.DisplayWaterManageView(app, sceneCtrl);
                    }
                    else
                    {
                        // Switching to a view that is not a scene hides every control without
                        // discarding any.
                        foreach (WaterManageCtrl ctrl in ctrlLst.Values)
                        {
                            ctrl.Visible = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Last control made visible by DisplayWaterManageView.
        /// </summary>
        public WaterManageCtrl waterManageCtrl;

        private IApplication app;

        /// <summary>
        /// One entry per SceneControl reference, removed when that scene view closes outside an MDI
        /// shutdown.
        /// </summary>
        public Dictionary<SceneControl, WaterManageCtrl> ctrlLst = new Dictionary<SceneControl, WaterManageCtrl>();
    }
}
