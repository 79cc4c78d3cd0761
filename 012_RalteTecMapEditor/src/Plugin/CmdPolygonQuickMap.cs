/*
 * Plugin command that, when clicked in a map view with an active map, installs a
 * PolygonQuickMapTool as the current tool of that view's MapControl. The framework first passes
 * its application hook through OnCreate; OnClick reads the active contents view from it, and the
 * same hook is handed to the new tool. The remaining members supply fixed icon, text and state
 * from resources.
 */
using System.Windows.Forms;
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.WorkSpace.Plugin;
using RalteTec.GeoMap;
using RalteTec.MapEditor.Plugin.Properties;



namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 多边形快速制图命令类
    /// </summary>
    [RalteTec.PluginEngine.PlugInAttribute("2CC05477-070D-49c6-BC32-3F931261471D")]
    public class CmdPolygonQuickMap : RalteTec.PluginEngine.ICommand
    {
        /// <summary>
        /// Application hook set by OnCreate; OnClick reads it without a null check, so OnCreate
        /// must have received a hook before any click.
        /// </summary>
        private RalteTec.PluginEngine.IApplication hk = null;

        #region ICommand 成员
        /// <summary>
        /// 获取命令的图标。
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                 return Resources.Png_QuickMapPolygon_16;
            }
        }
        /// <summary>
        /// 获取命令的显示名称。
        /// </summary>
        public string Caption
        {
            get
            {
                // The caption depends on whether the host uses a ribbon; Message, Name and Tooltip
                // always use the non-ribbon string.
                if (!RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return Resources.String_PolygonQuickMap;
                }
                else
                {
                    return Resources.String_PolygonToMap;
                }
            }
        }
        /// <summary>
        /// 获取命令的分组名称。
        /// </summary>
        public string Category
        {
            get
            {
                return Resources.String_QuickMap;
            }
        }
        /// <summary>
        /// 返回命令被选中的状态
        /// </summary>
        public bool Checked
        {
            get
            {
                // The command is never shown as checked and is always enabled.
                return false;
            }
        }
        /// <summary>
        /// 返回是否非激活状态
        /// </summary>
        public bool Enabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 获取命令消息。
        /// </summary>
        public string Message
        {
            get
            {
                return Resources.String_PolygonQuickMap;
            }
        }
        /// <summary>
        /// 获取命令的名称。
        /// </summary>
        public string Name
        {
            get
            {
                return Resources.String_PolygonQuickMap;
            }
        }
        /// <summary>
        /// 获取命令的 ToolTip。
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_PolygonQuickMap;
            }
        }
        /// <summary>
        /// 在具有焦点时单击了按钮或菜单时调用。
        /// </summary>
        public void OnClick()
        {
            // Acts only when the active view is a map view; other views, a missing control or a
            // control without an active map leave the current tool unchanged.
            if (hk.ActiveContentsView != null &&
                hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                if (mapControl == null || mapControl.ActiveMap == null)
                    return;
                PolygonQuickMapTool pqtool = new PolygonQuickMapTool(mapControl);
                // The tool receives the same hook before it becomes the control's current tool.
                pqtool.Application = hk;
                mapControl.SetBasTool(pqtool);

            }
        }
        /// <summary>
        /// 对命令进行初始化，并设置底层应用程序框架的句柄。
        /// </summary>
        /// <param name="hook">应用程序框架的顶级对象,go IApplication Hook</param>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // A null hook is ignored, keeping any hook stored earlier.
            if (hook != null)
            {
                hk = hook;
            }
        }
        #endregion
    }
}
