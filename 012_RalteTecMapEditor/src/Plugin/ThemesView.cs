/*
 * Dock window plugin that shows the theme properties of a 2D or 3D layer in a ThemesUIPanel.
 * OnCreate builds the panel and subscribes to the application's closing event and to
 * WorkSpacePanel events. The removal handlers clear the display, the property handlers refresh it,
 * and the menu handler opens or activates the window. The static Display methods find the
 * registered ThemesView in the plugin container by its type name and forward to its panel, so
 * other code can update the view without holding a reference.
 */
using System;
using RalteTec.UI.Controls;
using System.Drawing;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.WorkSpaceEngine;
using RalteTec.WorkSpace;
using RalteTec.Scene3D;

namespace RalteTec.MapEditor.Plugin
{
    public class ThemesView : IDockWindow, IPlugin
    {
        /// <summary>
        /// Host application stored in OnCreate; the property-change handlers do nothing while it is
        /// null.
        /// </summary>
        private IApplication app;

        /// <summary>
        /// Created in OnCreate, so it is null until then; ChildHWND hands this same panel to the
        /// docking host.
        /// </summary>
        public ThemesUIPanel panel;
        
        #region 属性
        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_Attribute_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ThemeAttribute; }
        }

        public Control ChildHWND
        {
            get
            {
                return panel;
            }
        }

        public DockingStyle DefaultDock
        {
            get { return DockingStyle.DockBottom; }
        }

        public bool InitCreate
        {
            get { return false; }
        }

        public string Name
        {
            get { return "ThemesView"; }
        }
        #endregion

        public void OnActive(bool isActive)
        {
        }

        /// <summary>
        /// 初始化事件处理
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            app = hook;
            // The panel is created before the subscriptions below because every handler reads
            // panel or its editors.
            panel = new ThemesUIPanel();
            
            // On close, the visible editor's UI state is saved through ThemesUIPanel.SaveUIInfo.
            hook.ApplicationClosingEvent += new ApplicationClosingHandler(hook_ApplicationClosingEvent);
            WorkSpacePanel.RemoveLayerEvent += WorkSpacePanel_RemoveLayerEvent;
            WorkSpacePanel.Remove3DLayerEvent += WorkSpacePanel_Remove3DLayerEvent;

            WorkSpacePanel.MenuItemOnClickEvent += WorkSpacePanel_MenuItemOnClickEvent;
            WorkSpacePanel.LayerPropertyChangedEvent += WorkSpacePanel_LayerPropertyChangedEvent;
            WorkSpacePanel.Layer3DPropertyChangedEvent += WorkSpacePanel_Layer3DPropertyChangedEvent;
        }

        /// <summary>
        /// Reacts only to the theme-property menu item; every other type name reaches the default
        /// case and is ignored.
        /// </summary>
        private void WorkSpacePanel_MenuItemOnClickEvent(string typeName, DocumentItem item)
        {
            IDockWindow dockWindow;
           
            switch (typeName)
            {
                case "RalteTec.WorkSpace.Style.ThemeProperty":
                    dockWindow = null;
                    // ToString is not overridden in this class, so it yields the type's full name,
                    // the same key the static methods build with typeof(ThemesView).ToString().
                    app.PluginContainer.DockWindows.TryGetValue(this.ToString(), out dockWindow);

                    if (dockWindow == null)
                    {
                        // When the window did not exist yet, it is created here, so
                        // the new window is what gets passed to ActiveDockWindow.
                        dockWindow = app.PluginContainer.CreateDockWindow(this.ToString());
                    }
                    app.PluginContainer.ActiveDockWindow(dockWindow);
                    break;

                default:
                    break;
            }

        }

        private void hook_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            panel.SaveUIInfo();
        }

        /// <summary>
        /// Clears the 2D editor only when the removed layer has the same Handle as the layer it
        /// currently shows; removing any other layer leaves the display as it is.
        /// </summary>
        private void WorkSpacePanel_RemoveLayerEvent(Map map, MapLayer ly)
        {
            if (panel.ui != null)
            {
                MapLayer layer = panel.ui.currLayer;
                if (layer != null && layer.Handle == ly.Handle)
                {
                    // Redisplays the editor with no layer, no theme and index -1, going through
                    // the static lookup rather than this.panel directly.
                    DisplayThemeInfo(app, null, null, -1);
                }
            }
        }

        void WorkSpacePanel_Remove3DLayerEvent(Scene scene, G3DLayer layer3D)
        {
            if (panel.ui3D != null)
            {
                Vector3DLayer layer = panel.ui3D.currLayer3D;
                // Same Handle check as the 2D case, made against the 3D editor's current layer.
                if (layer != null && layer.Handle == layer3D.Handle)
                {
                    DisplayTheme3DInfo(app, null, null, -1);
                }
            }
        }

        #region 属性修改事件
        void WorkSpacePanel_LayerPropertyChangedEvent(MapLayer layer, string propertyName)
        {
            // Only a change to the property named systemlibrary on a VectorLayer triggers a
            // refresh, compared case-insensitively through ToLower; for example "SystemLibrary"
            // matches, while any other name is ignored.
            if (propertyName.ToLower() == "systemlibrary"
                && app != null
                && layer is VectorLayer)
            {
                IDockWindow dockWindow = null;
                // The refresh targets the instance registered in the plugin container under the
                // type name, and is skipped if that window was never created or its 2D editor has
                // not been built yet.
                app.PluginContainer.DockWindows.TryGetValue(typeof(ThemesView).ToString(), out dockWindow);
                if (dockWindow != null
                    && dockWindow is ThemesView
                    && (dockWindow as ThemesView).panel.ui != null)
                {
                    (dockWindow as ThemesView).panel.ui.ThemesUIRefresh();
                }
            }
        }

        void WorkSpacePanel_Layer3DPropertyChangedEvent(G3DLayer layer, string propertyName)
        {
            // Mirrors the 2D handler, for a Vector3DLayer and the 3D editor.
            if (propertyName.ToLower() == "systemlibrary"
                && app != null
                && layer is Vector3DLayer)
            {
                IDockWindow dockWindow = null;
                app.PluginContainer.DockWindows.TryGetValue(typeof(ThemesView).ToString(), out dockWindow);
                if (dockWindow != null
                    && dockWindow is ThemesView
                    && (dockWindow as ThemesView).panel.ui3D != null)
                {
                    (dockWindow as ThemesView).panel.ui3D.ThemesUIRefresh();
                }
            }
        }
        #endregion

        public void OnDestroy()
        {
        }

        /// <summary>
        /// 显示2D图层样式信息
        /// </summary>
        public static void DisplayThemeInfo(IApplication app, MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
            // Does nothing when app is null or no ThemesView is registered, so the call is a
            // silent no-op until the dock window has been created.
            if (app != null)
            {
                IDockWindow dockwindow = null;
                app.PluginContainer.DockWindows.TryGetValue(typeof(ThemesView).ToString(), out dockwindow);
                if (dockwindow != null && dockwindow is ThemesView)
                {
                    (dockwindow as ThemesView).panel.DisplayThemeInfo(app, layer, theme, themeInfoIndex);
                }
            }
        }

        /// <summary>
        /// 显示3D图层样式信息
        /// </summary>
        public static void DisplayTheme3DInfo(IApplication app, Vector3DLayer layer3D, Theme3D theme3D, int themeInfoIndex)
        {
            // Same lookup as DisplayThemeInfo, but forwarding to the 3D path, which hides the 2D
            // editor.
            if (app != null)
            {
                IDockWindow dockwindow = null;
                app.PluginContainer.DockWindows.TryGetValue(typeof(ThemesView).ToString(), out dockwindow);
                if (dockwindow != null && dockwindow is ThemesView)
                {
                    (dockwindow as ThemesView).panel.DisplayTheme3DInfo(app, layer3D, theme3D, themeInfoIndex);
                }
            }
        }
    }
}
