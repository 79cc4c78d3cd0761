/*
 * Static helpers that inspect the host's contents views. IsMapView and IsLayoutView test the type
 * of the view that is currently active. GetMapControl and GetLayoutControl look up the current
 * document's map or layout view by key and return its control, or null.
 */
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public static class CommFunctions
    {
        /// <summary>
        /// 检测是否地图视图
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static bool IsMapView(IApplication app)
        {
            // app must be non-null, because it is dereferenced without a check, as it is in
            // IsLayoutView.
            bool ret = false;
            if (app.ActiveContentsView is IMapContentsView)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 检测是否布局视图
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static bool IsLayoutView(IApplication app)
        {
            bool ret = false;
            if (app.ActiveContentsView is ILayoutContentsView)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 获取当前LayoutControl
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static LayoutControl GetLayoutControl(IApplication app)
        {
            LayoutControl layoutCtrl = null;

            if (app != null)
            {
                IContentsView contentsview = null;
                // The key is the current document's handle text plus "$LayoutView", so handle 42
                // gives "42$LayoutView"; app.Document is assumed to be set whenever app is.
                app.PluginContainer.ContentsViews.TryGetValue(app.Document.Handle.ToString() + "$LayoutView", out contentsview);
                if (contentsview is ILayoutContentsView)
                {
                    layoutCtrl = (contentsview as ILayoutContentsView).LayoutControl;
                }
            }

            // The result is null when app is null, when no view is stored under the key, or when
            // the stored view is not a layout view.
            return layoutCtrl;
        }

        /// <summary>
        /// 获取当前mapControl
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static MapControl GetMapControl(IApplication app)
        {
            MapControl mapCtrl = null;

            if (app != null)
            {
                IContentsView contentsview = null;
                // This uses the same key scheme with the "$MapView" suffix, and null results arise
                // the same way as in GetLayoutControl.
                app.PluginContainer.ContentsViews.TryGetValue(app.Document.Handle.ToString() + "$MapView", out contentsview);
                if (contentsview is IMapContentsView)
                {
                    mapCtrl = (contentsview as IMapContentsView).MapControl;
                }
            }

            return mapCtrl;
        }
    }
}
