/*
 * Static helpers that the plugin commands share. Two of them look up the map editor's or the
 * layout editor's interaction function in the application's plugin container, using a fixed key
 * string. The others test or cast the active contents view. Each helper handles a null application
 * by returning null or false instead of touching it, so a command can call them before OnCreate
 * has stored an application. HasLoadedLayoutEditor and HasLoadedMapEditor simply run the matching
 * lookup, so a command that checks and then fetches performs the dictionary lookup twice.
 */
using RalteTec.PluginEngine;

namespace RalteTec.WorkSpace.Plugin
{
    /// <summary>
    /// 插件命令通用方法类，调用来避免每个命令写重复代码
    /// </summary>
    class CommMethods
    {
        /// <summary>
        /// 获取布局出图编辑器的逻辑交互函数，其必须是布局视图，而且出图编辑器已加载
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static IFunction GetLayoutEditorFunction(IApplication app)
        {
            IFunction func = null;
            if (app != null)
            {
                // TryGetValue sets func to null when the key is absent, so a missing editor plugin
                // gives null rather than an exception. The lookup itself does not look at which
                // view is active, so callers test the view separately.
                app.PluginContainer.Functions.TryGetValue("RalteTec.LayoutEditor.Plugin.InterFunction", out func);
            }
            return func;
        }

        /// <summary>
        /// 获取地图编辑器的逻辑交互函数，其必须是地图视图，而且地图编辑器已加载
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static IFunction GetMapEditorFunction(IApplication app)
        {
            IFunction func = null;
            if (app != null)
            {
                // Same lookup as the layout version, but keyed on the map editor's function name;
                // null means that function is not registered.
                app.PluginContainer.Functions.TryGetValue("RalteTec.MapEditor.Plugin.InterFunction", out func);
            }
            return func;
        }

        /// <summary>
        /// 获取当前的地图视图，其类型必须是地图视图
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static IMapContentsView GetMapView(IApplication app)
        {
            IMapContentsView mapView = null;
            if (app != null)
            {
                // The as cast yields null when there is no active view or it is another kind, for
                // example a layout view, so callers must still null-check the result.
                mapView = app.ActiveContentsView as IMapContentsView;
            }
            return mapView;
        }

        /// <summary>
        /// 获取当前的布局视图，其类型必须是布局视图
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static ILayoutContentsView GetLayoutView(IApplication app)
        {
            ILayoutContentsView layoutView = null;
            if (app != null)
            {
                layoutView = app.ActiveContentsView as ILayoutContentsView;
            }
            return layoutView;
        }

        /// <summary>
        /// 是否地图视图
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static bool IsMapView(IApplication app)
        {
            bool ret = false;
            if (app != null)
            {
                // The is test gives false for a null active view, so no separate null check is
                // needed.
                ret = app.ActiveContentsView is IMapContentsView;
            }
            return ret;
        }


        /// <summary>
        /// 是否布局视图
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static bool IsLayoutView(IApplication app)
        {
            bool ret = false;
            if (app != null)
            {
                ret = app.ActiveContentsView is ILayoutContentsView;
            }
            return ret;
        }

        /// <summary>
        /// 是否已加载了布局出图编辑器
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static bool HasLoadedLayoutEditor(IApplication app)
        {
            // Returns true only when the key is present and its stored value is non-null; a null
            // entry under the key counts as not loaded.
            return GetLayoutEditorFunction(app) != null;
        }

        /// <summary>
        /// 是否已加载了地图编辑器
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static bool HasLoadedMapEditor(IApplication app)
        {
            return GetMapEditorFunction(app) != null;
        }

    }
}
