/*
 * Plugin command that opens the QuickMap dialog for the active map of the current map view
 * directly, instead of installing a drawing tool as the polygon and rectangle commands do. A null
 * Rect is passed as the range, and the dialog is shown only when QuickMap.IsDataOk accepts the
 * result of InitUI. OnCreate stores the application hook that OnClick reads and hands to the
 * dialog.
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
    /// 范围快速制图命令类
    /// </summary>
    [RalteTec.PluginEngine.PlugInAttribute("357E07FD-6AD6-4bf3-9D7D-B06E28F131AD")]
    public class CmdWholeRangeQuickMap:RalteTec.PluginEngine.ICommand
    {
        /// <summary>
        /// Hook from OnCreate; OnClick uses it without a null check, so OnCreate must have stored
        /// one first.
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
                return Resources.Png_QuickMapWhole_16;
            }
        }
        /// <summary>
        /// 获取命令的显示名称。
        /// </summary>
        public string Caption
        {
            get
            {
                // The caption switches on the ribbon setting; Message, Name and Tooltip always
                // return the non-ribbon string.
                if (!RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return Resources.String_WholeRangeQuickMap;
                }
                else
                {
                    return Resources.String_WholeRangeToMap;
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
                // Never checked and always enabled.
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
                return Resources.String_WholeRangeQuickMap;
            }
        }
        /// <summary>
        /// 获取命令的名称。
        /// </summary>
        public string Name
        {
            get
            {
                return Resources.String_WholeRangeQuickMap;
            }
        }
        /// <summary>
        /// 获取命令的 ToolTip。
        /// </summary>
        public string Tooltip
        {
            get 
            {
                return Resources.String_WholeRangeQuickMap;
            }
        }
        /// <summary>
        /// 在具有焦点时单击了按钮或菜单时调用。
        /// </summary>
        public void OnClick()
        {
            // Requires a map view with a control and an active map; otherwise no dialog is
            // created.
            if (hk.ActiveContentsView != null &&
                hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                if (mapControl == null || mapControl.ActiveMap == null)
                    return;
                // The range is left null, so QuickMap is constructed without any explicit
                // rectangle.
                RalteTec.GeoObjects.Geometry.Rect rect = null;

                QuickMap qMap = new QuickMap(mapControl.ActiveMap, rect);
                // The dialog receives the same application hook as this command.
                qMap.Application = hk;
                // InitUI runs first; only when IsDataOk approves its result is the dialog shown
                // modally, otherwise the click ends here.
                if (QuickMap.IsDataOk(qMap.InitUI()))
                    qMap.ShowDialog();
            }
        }
        /// <summary>
        /// 对命令进行初始化，并设置底层应用程序框架的句柄。
        /// </summary>
        /// <param name="hook">应用程序框架的顶级对象,go IApplication Hook</param>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // A null hook leaves the stored hook unchanged.
            if (hook != null)
            {
                hk = hook;
            }
        }
        #endregion
    }
}
