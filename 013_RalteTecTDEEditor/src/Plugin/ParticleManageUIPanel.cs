/*
 * Keeps one ParticleManageCtrl per SceneControl inside this panel and shows only the control for
 * the active scene view. The constructor subscribes to the plugin container's view-changed and
 * view-closing events. On a view change, the handler calls DisplayParticleManageView on the panel
 * of the ParticleManageView dock window, and that method hides every child, then finds or creates
 * the control for the scene and shows it. Closing a scene view destroys and removes that scene's
 * control, and the dock window is destroyed once none are left.
 */
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalteTec.TDEEditor.Plugin
{
    public class ParticleManageUIPanel : Panel
    {
        /// <summary>
        /// A null hook leaves app null, so no events are subscribed and DisplayParticleManageView
        /// does nothing.
        /// </summary>
        public ParticleManageUIPanel(IApplication hook)
        {
            app = hook;
            if (app != null)
            {
                // These subscriptions are removed in OnDestroy.
                app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                app.PluginContainer.ContentsViewClosingEvent += new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
            }
        }
        /// <summary>
        /// This destroys the child controls and removes the event subscriptions; the dictionary is
        /// left as it is.
        /// </summary>
        public void OnDestroy()
        {
            if (app != null)
            {
                // A new delegate for the same target and method compares equal to the one added in
                // the constructor, so this detaches it.
                app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                app.PluginContainer.ContentsViewClosingEvent -= new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
            }
            // The destroyed controls are not removed from this.Controls either.
            foreach (ParticleManageCtrl ctrl in ctrlLst.Values)
            {
                ctrl.OnDestroy();
            }
        }
        public void DisplayParticleManageView(IApplication hook, SceneControl sceneCtrl)
        {
            if (app != null && sceneCtrl != null)
            {
                // Hiding every child first means at most one control is visible after the call.
                foreach (ParticleManageCtrl ctrl in ctrlLst.Values)
                {
                    ctrl.Visible = false;
                }
                particleManageCtrl = null;
                ctrlLst.TryGetValue(sceneCtrl, out particleManageCtrl);
                // A miss creates, docks and registers a control; a hit reuses it. For example,
                // with controls for scenes A and B, showing B again reuses B's control, while
                // showing a new scene C adds a third entry.
                if (particleManageCtrl == null)
                {
                    particleManageCtrl = new ParticleManageCtrl(app);
                    particleManageCtrl.Dock = DockStyle.Fill;
                    this.Controls.Add(particleManageCtrl);
                    // Reached only on a lookup miss, so Add never sees a duplicate key.
                    ctrlLst.Add(sceneCtrl, particleManageCtrl);
                }
                particleManageCtrl.Visible = true;
            }
        }
        void PluginContainer_ContentsViewClosingEvent(RalteTec.PluginEngine.IContentsView contentsView, RalteTec.PluginEngine.ContentsViewClosingEventArgs args)
        {
            if (contentsView is ISceneContentsView)
            {
                // When the main MDI form itself is closing, the per-scene controls are left in
                // place for OnDestroy.
                if (args.CloseReason != CloseReason.MdiFormClosing)
                {
                    SceneControl sceneCtrl = (contentsView as ISceneContentsView).SceneControl;
                    if (sceneCtrl != null)
                    {
                        ParticleManageCtrl ctrl = null;
                        ctrlLst.TryGetValue(sceneCtrl, out ctrl);
                        if (ctrl != null)
                        {
                            ctrl.OnDestroy();
                            ctrlLst.Remove(sceneCtrl);
                            this.Controls.Remove(ctrl);
                        }
                        IDockWindow dockWindow = null;
                        // The dock window is looked up by the full type name of
                        // ParticleManageView.
                        app.PluginContainer.DockWindows.TryGetValue(typeof(ParticleManageView).ToString(), out dockWindow);
                        // The window stays while other scenes still have controls. With two scene
                        // views open, closing one keeps it, and closing the second destroys it.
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
                // Without an open ParticleManageView window, view changes are ignored.
                app.PluginContainer.DockWindows.TryGetValue(typeof(ParticleManageView).ToString(), out dockWindow);
                if (dockWindow != null)
                {
                    if (contentsView is ISceneContentsView)
                    {
                        SceneControl sceneCtrl = (contentsView as ISceneContentsView).SceneControl;
                        if (sceneCtrl != null)
                            (dockWindow as ParticleManageView).panel.DisplayParticleManageView(app, sceneCtrl);
                    }
                    else
                    {
                        // A non-scene view hides all controls but keeps them in the dictionary, so
                        // returning to a scene reuses its control.
                        foreach (ParticleManageCtrl ctrl in ctrlLst.Values)
                        {
                            ctrl.Visible = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Holds the control most recently shown by DisplayParticleManageView.
        /// </summary>
        public ParticleManageCtrl particleManageCtrl;

        private IApplication app;

        /// <summary>
        /// Keyed by SceneControl reference. An entry is removed only when its scene view closes
        /// outside an MDI shutdown.
        /// </summary>
        public Dictionary<SceneControl, ParticleManageCtrl> ctrlLst = new Dictionary<SceneControl, ParticleManageCtrl>();
    }
}
