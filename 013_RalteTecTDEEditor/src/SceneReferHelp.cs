/*
 * Links a 3D scene control to a 2D map control so that navigating one moves the view of the other,
 * and places their two MDI windows next to each other. The static list holds the links as
 * MyReferInfo entries. Each entry subscribes to the scene's Jumped event and the map's
 * RefreshStateBarDisplayScale event. A per-entry flag makes either handler do nothing while the
 * other is pushing a view. ShowSceneReferForm creates or updates an entry from a dialog's choices
 * and then calls LayoutForm, and the plugin-unloaded handler removes or clears entries when a
 * scene or map view is unloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.G3DAnalysis;

namespace RalteTec.TDEEditor
{
    // 场景联动帮助
    class SceneReferHelp
    {
        /// <summary>
        /// Shared by every call in this class. Entries are added only in ShowSceneReferForm and
        /// removed only when a scene contents view plugin unloads.
        /// </summary>
        static List<MyReferInfo> infos = new List<MyReferInfo>();

        /// <summary>
        /// One link between a scene control and a map control, plus the layout choice. Its property
        /// setters move event subscriptions when a control is swapped, so assigning null detaches
        /// the handler.
        /// </summary>
        public class MyReferInfo
        {
            private RalteTec.Scene3D.SceneControl sc;

            public RalteTec.Scene3D.SceneControl SceneControl
            {
                get { return sc; }
                // Assigning the same instance again is a no-op, so the handler is never subscribed
                // twice; the old control is unhooked before being replaced. Unlike the
                // constructor, this setter does not hook HandleDestroyed.
                set
                {
                    if (sc != value)
                    {
                        if (sc != null)
                        {
                            sc.Jumped -= sc_Jumped;                         
                        }
                        sc = value;
                        if (sc != null)
                        {
                            sc.Jumped += sc_Jumped;
                        }
                    }
                }
            }
            
            private GISControl.MapControl mc;
            public GISControl.MapControl MapControl
            {
                get { return mc; }
                // Same swap rule as SceneControl: unsubscribe the old map before attaching the new
                // one, and do nothing when the value is unchanged.
                set
                {
                    if (mc != value)
                    {
                        if (mc != null)
                        {
                            mc.RefreshStateBarDisplayScale -= mc_RefreshStateBarDisplayScale;
                        }
                        mc = value;
                        if (mc != null)
                        {
                            mc.RefreshStateBarDisplayScale += mc_RefreshStateBarDisplayScale;
                        }
                    }
                }
            }

            private bool vertical;
            /// <summary>
            /// True places the two windows left and right in LayoutForm; false stacks them top and
            /// bottom.
            /// </summary>
            public bool Vertical
            {
                get { return vertical; }
                set { vertical = value; }
            }

            /// <summary>
            /// Fields are assigned directly, bypassing the setters, so subscriptions are made here
            /// and only for controls that are not disposed. Called with no arguments, as
            /// ShowSceneReferForm does, it hooks nothing and Vertical starts as true.
            /// </summary>
            public MyReferInfo(RalteTec.Scene3D.SceneControl sc = null, GISControl.MapControl mc = null, bool vertical = true)
            {
                this.sc = sc;
                this.mc = mc;
                this.vertical = vertical;

                if (IsValid(this.sc))
                {
                    this.sc.HandleDestroyed += new EventHandler(sc_HandleDestroyed);
                    this.sc.Jumped += sc_Jumped;
                }

                if (IsValid(this.mc))
                {
                    this.mc.HandleDestroyed += new EventHandler(mc_HandleDestroyed);
                    this.mc.RefreshStateBarDisplayScale += mc_RefreshStateBarDisplayScale;
                }
            }

            /// <summary>
            /// Once the scene's window handle is gone the entry stops driving it. The entry stays
            /// in infos with a null scene, so FindReferInfo for that scene no longer finds it.
            /// </summary>
            void sc_HandleDestroyed(object sender, EventArgs e)
            {
                if (sc != null)
                {
                    sc.Jumped -= sc_Jumped;
                }
                sc = null;
            }

            /// <summary>
            /// Same as the scene case: unhook and drop the map so later scene jumps skip this
            /// entry.
            /// </summary>
            void mc_HandleDestroyed(object sender, EventArgs e)
            {
                if (mc != null)
                {
                    mc.RefreshStateBarDisplayScale -= mc_RefreshStateBarDisplayScale;
                }
                mc = null;
            }

            /// <summary>
            /// Set while one handler is pushing a view into the other control. Both handlers test
            /// it first, so an event raised by that push within this entry is ignored instead of
            /// being sent back.
            /// </summary>
            private bool bRefering = false;

            /// <summary>
            /// Drives the map from a scene jump. Nothing happens unless both controls are valid and
            /// the event carries a rectangle; the map's display rect is then fitted around that
            /// rectangle.
            /// </summary>
            private void sc_Jumped(object sender, JumpedEventArgs e)
            {
                if (!bRefering)
                {
                    if (IsValid(sc) && IsValid(mc))
                    {
                        RalteTec.GeoObjects.Geometry.Rect rc = e.rc;
                        if (rc != null)
                        {
                            // 适应矩形
                            double baseScale1 = mc.ViewWidth / (rc.XMax - rc.XMin);
                            double baseScale2 = mc.ViewHeight / (rc.YMax - rc.YMin);

                            // Taking the smaller ratio keeps the map's aspect ratio and makes the
                            // jumped rectangle fill the view in one direction, with room left in
                            // the other. Example: a 1000x500 view and a 100x100 rect give ratios
                            // 10 and 5, so 5 is used, the zoomed view is 200x100, and it is
                            // centred on the same point as the rect. A zero-width or
                            // zero-height rect makes a ratio infinite.
                            double baseScale = Math.Min(baseScale1, baseScale2);

                            // The view sizes converted to world units at the chosen scale. Along
                            // the limiting axis they equal the rect's own extent; along the other
                            // axis they are larger.
                            double zoomViewWidth = mc.ViewWidth / baseScale;
                            double zoomViewHeight = mc.ViewHeight / baseScale;

                            // (XMax + XMin) / 2 is the rect's centre, and half the zoomed size is
                            // taken off and added on each side. Example: rect x 0..100 with zoomed
                            // width 200 gives xmin -50 and xmax 150.
                            double xmin = ((rc.XMax + rc.XMin) - zoomViewWidth) / 2;
                            double ymin = ((rc.YMax + rc.YMin) - zoomViewHeight) / 2;
                            double xmax = ((rc.XMax + rc.XMin) + zoomViewWidth) / 2;
                            double ymax = ((rc.YMax + rc.YMin) + zoomViewHeight) / 2;

                            // 跳转
                            bRefering = true;

                            // Assigning DispRect and refreshing may raise
                            // RefreshStateBarDisplayScale on this map. Because the flag is set,
                            // that handler returns without pushing the rect back to the scene.
                            mc.DispRect = new RalteTec.GeoObjects.Geometry.Rect(xmin, ymin, xmax, ymax);
                            mc.TryRefresh();

                            bRefering = false;
                        }
                    }                    
                }
            }

            /// <summary>
            /// Drives the scene from a map scale change. It reads the map's display rect, makes it
            /// square, and passes it to SetViewRect.
            /// </summary>
            private void mc_RefreshStateBarDisplayScale(object sender, GISControl.RefreshDisplayScaleEventArgs e)
            {
                if (!bRefering)
                {
                    if (IsValid(sc) && IsValid(mc))
                    {
                        RalteTec.GeoObjects.Geometry.Rect rc = mc.DispRect;
                        if (rc != null)
                        {
                            bRefering = true;

                            // The shorter side is widened about its centre to match the longer
                            // side, changing the Rect object returned by DispRect in place.
                            // Example: x 0..200, y 0..100 gives cy 50 and y -50..150, a 200x200
                            // square; equal sides leave the rect as it is.
                            double width = rc.XMax - rc.XMin;
                            double height = rc.YMax - rc.YMin;
                            if (width > height)
                            {
                                double cy = (rc.YMin + rc.YMax) / 2;
                                rc.YMin = cy - width / 2;
                                rc.YMax = cy + width / 2;
                            }
                            if (height > width)
                            {
                                double cx = (rc.XMin + rc.XMax) / 2;
                                rc.XMin = cx - height / 2;
                                rc.XMax = cx + height / 2;
                            }

                            sc.SetViewRect(rc);

                            bRefering = false;
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Only acts when the active contents view is a scene view with a control. The dialog is
        /// pre-filled from the first entry already linked to that scene, or from a fresh entry (no
        /// map, vertical). Cancelling changes nothing and adds nothing.
        /// </summary>
        static public void ShowSceneReferForm(IApplication app)
        {
            if (app != null)
            {
                ISceneContentsView scView = app.ActiveContentsView as ISceneContentsView;
                if (scView != null)
                {
                    // Removing before adding keeps exactly one subscription of the static handler,
                    // however often the dialog is opened.
                    app.PluginContainer.PluginUnLoadedEvent -= PluginContainer_PluginUnLoadedEvent;
                    app.PluginContainer.PluginUnLoadedEvent += PluginContainer_PluginUnLoadedEvent;

                    RalteTec.Scene3D.SceneControl rearSC = scView.SceneControl;
                    if (rearSC != null)
                    {
                        bool bReUse = false;
                        List<MyReferInfo> mriLst = FindReferInfo(rearSC);
                        // This empty entry hooks no events yet; they are attached through the
                        // property setters if the dialog returns OK.
                        MyReferInfo mri = new MyReferInfo();
                        if (mriLst.Count > 0)
                        {
                            mri = mriLst[0];
                            bReUse = true;
                        }

                        SceneReferForm sceneReferForm = new SceneReferForm(rearSC, GetMapControls(app));
                        sceneReferForm.MapControl = mri.MapControl;
                        sceneReferForm.Vertical = mri.Vertical;
                        if (sceneReferForm.ShowDialog() == DialogResult.OK)
                        {
                            mri.SceneControl = rearSC;
                            mri.MapControl = sceneReferForm.MapControl;
                            mri.Vertical = sceneReferForm.Vertical;
                            if (!bReUse)
                            {
                                infos.Add(mri);
                            }
                            // LayoutForm does nothing unless the chosen map control is valid, so
                            // choosing no map only records the entry.
                            LayoutForm(rearSC, sceneReferForm.MapControl, sceneReferForm.Vertical);
                        }
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // disposed here.
                        sceneReferForm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the list of choices for the dialog from every map contents view in the plugin
        /// container, skipping views without a control. Returns an empty list when app is null.
        /// </summary>
        static public List<RalteTec.GISControl.MapControl> GetMapControls(IApplication app)
        {
            List<RalteTec.GISControl.MapControl> mcLst = new List<GISControl.MapControl>();
            if (app != null)
            {
                foreach (var item in app.PluginContainer.ContentsViews)
                {
                    if (item.Value is IMapContentsView)
                    {
                        RalteTec.GISControl.MapControl mc = (item.Value as IMapContentsView).MapControl;
                        if (mc != null)
                        {
                            mcLst.Add(mc);
                        }
                    }
                }                
            }
            return mcLst;
        }

        /// <summary>
        /// When a scene view unloads, its entries are removed and cleared, and the setters detach
        /// their events. When a map view unloads, its entries only lose the map, so each scene
        /// stays registered and can be linked again through the dialog.
        /// </summary>
        static void PluginContainer_PluginUnLoadedEvent(IPlugin plugin)
        {
            if (plugin is ISceneContentsView)
            {
                ISceneContentsView scView = plugin as ISceneContentsView;

                List<MyReferInfo> mriLst = FindReferInfo(scView.SceneControl);
                foreach (MyReferInfo mri in mriLst)
                {
                    if (mri != null)
                    {
                        // Removing from infos inside this loop works because mriLst is a separate
                        // list built by FindReferInfo, not infos itself.
                        infos.Remove(mri);
                        mri.SceneControl = null;
                        mri.MapControl = null;
                        mri.Vertical = false;
                    }
                }
            }
            else if (plugin is IMapContentsView)
            {
                IMapContentsView mapView = plugin as IMapContentsView;

                List<MyReferInfo> mriLst = FindReferInfo(mapView.MapControl);
                foreach (MyReferInfo mri in mriLst)
                {
                    if (mri != null)
                    {
                        mri.MapControl = null;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the first non-null scene by index, or null when sc is null or holds no scenes.
        /// </summary>
        static public RalteTec.Scene3D.Scene GetScene(RalteTec.Scene3D.SceneControl sc)
        {
            RalteTec.Scene3D.Scene scene = null;
            if (sc != null)
            {
                int sceneCount = sc.GetSceneNum();
                for (int i = 0; i < sceneCount; i++)
                {
                    RalteTec.Scene3D.Scene scene1 = sc.GetScene(i);
                    if (scene1 != null)
                    {
                        scene = scene1;
                        break;
                    }
                }
            }
            return scene;
        }
        /// <summary>
        /// Returns a new list of entries whose SceneControl equals sc. A null sc gives an empty
        /// list, never null.
        /// </summary>
        static public List<MyReferInfo> FindReferInfo(RalteTec.Scene3D.SceneControl sc)
        {
            List<MyReferInfo> miLst = new List<MyReferInfo>();
            if (sc != null && infos != null)
            {
                foreach (MyReferInfo mi in infos)
                {
                    if (mi != null && mi.SceneControl == sc)
                    {
                        miLst.Add(mi);
                    }
                }
            }
            return miLst;
        }

        /// <summary>
        /// Several entries can share one map, since the dialog may pick the same map for different
        /// scenes, so every match is returned.
        /// </summary>
        static public List<MyReferInfo> FindReferInfo(RalteTec.GISControl.MapControl mc)
        {
            List<MyReferInfo> miLst = new List<MyReferInfo>();
            if (mc != null && infos != null)
            {
                foreach (MyReferInfo mi in infos)
                {
                    if (mi != null && mi.MapControl == mc)
                    {
                        miLst.Add(mi);
                    }
                }
            }
            return miLst;
        }

        /// <summary>
        /// Collects the non-null map controls of the given entries. Unlike FindReferInfo, a null
        /// entry in the list is not skipped and throws.
        /// </summary>
        static public List<RalteTec.GISControl.MapControl> GetMapControls(List<MyReferInfo> mriLst)
        {
            List<RalteTec.GISControl.MapControl> mcLst = new List<GISControl.MapControl>();
            if (mriLst != null)
            {
                foreach (MyReferInfo mri in mriLst)
                {
                    if (mri.MapControl != null)
                    {
                        mcLst.Add(mri.MapControl);
                    }
                }
            }
            return mcLst;
        }

        /// <summary>
        /// Mirror of GetMapControls for scene controls, with the same behaviour for a null entry.
        /// </summary>
        static public List<RalteTec.Scene3D.SceneControl> GetSceneControls(List<MyReferInfo> mriLst)
        {
            List<RalteTec.Scene3D.SceneControl> scLst = new List<RalteTec.Scene3D.SceneControl>();
            if (mriLst != null)
            {
                foreach (MyReferInfo mri in mriLst)
                {
                    if (mri.SceneControl != null)
                    {
                        scLst.Add(mri.SceneControl);
                    }
                }
            }
            return scLst;
        }

        /// <summary>
        /// A control counts as usable when it is non-null and neither disposed nor being disposed.
        /// The handlers and LayoutForm check this before touching a control.
        /// </summary>
        static public bool IsValid(Control control)
        {
            bool bIsValid = false;
            if (control != null && !control.IsDisposed && !control.Disposing)
            {
                bIsValid = true;
            }
            return bIsValid;
        }

        /// <summary>
        /// Only acts when both controls sit on forms and the scene's form is an MDI child placed
        /// directly in an MdiClient. Both windows are restored to Normal so the sizes set below
        /// take effect.
        /// </summary>
        private static void LayoutForm(RalteTec.Scene3D.SceneControl sc, GISControl.MapControl mc, bool vertical)
        {
            if (IsValid(sc) && IsValid(mc))
            {
                Form frm1 = sc.ParentForm;
                Form frm2 = mc.ParentForm;
                if (frm1 != null && frm2 != null)
                {
                    Form frmMdi = frm1.MdiParent;
                    if (frmMdi != null && frm1.Parent is MdiClient)
                    {
                        if (frm1.WindowState != FormWindowState.Normal)
                        {
                            frm1.WindowState = FormWindowState.Normal;
                        }

                        if (frm2.WindowState != FormWindowState.Normal)
                        {
                            frm2.WindowState = FormWindowState.Normal;
                        }

                        // Detaching the tabbed MDI manager turns the children back into ordinary
                        // MDI windows that can be positioned. The AppDomain flag is raised only
                        // for the duration of that assignment, for code that reads it through
                        // GetData.
                        var tabManager = DevExpress.XtraTabbedMdi.XtraTabbedMdiManager.GetXtraTabbedMdiManager(frmMdi);
                        if (tabManager != null)
                        {
                            AppDomain.CurrentDomain.SetData("MdiParentChanging", true);

                            tabManager.MdiParent = null;

                            AppDomain.CurrentDomain.SetData("MdiParentChanging", false);
                        }


                        // Both forms are sized from the scene form's MdiClient area. Example: a
                        // 1200x800 area with vertical gives the scene 600x800 at (0,0) and the map
                        // 600x800 at (600,0). Horizontal gives 1200x400 at (0,0) and (0,400).
                        // Integer division drops an odd pixel.
                        System.Drawing.Size childArea = ((MdiClient)(frm1.Parent)).ClientSize;
                        frm1.Location = new System.Drawing.Point(0, 0);

                        if (vertical)
                        {
                            frm1.Size = new System.Drawing.Size(childArea.Width / 2, childArea.Height);
                            frm2.Location = new System.Drawing.Point(childArea.Width / 2, 0);
                        }
                        else
                        {
                            frm1.Size = new System.Drawing.Size(childArea.Width, childArea.Height / 2);
                            frm2.Location = new System.Drawing.Point(0, childArea.Height / 2);
                        }

                        frm2.Size = frm1.Size;
                        // Activating the map first and the scene last leaves the scene window
                        // active.
                        frm2.Activate();
                        frm1.Activate();
                    }
                }
            }
        }
    }
}
