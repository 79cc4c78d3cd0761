/*
 * Plugin command that puts the current map view into point-parameter editing by installing the
 * edit tools registered for MapEditToolType.ModifyPntingLayer. It needs a map view whose active
 * map has a current edit object layer; the tools are found through CommMethods.FindMapEditTool
 * using the stored hook and are then set on the MapControl one by one. The other members supply
 * fixed text, icon and state.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoObjects;
using RalteTec.WorkSpace.Plugin;
using RalteTec.GeoMap;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 修改点符号参数（旋转角度、大小等）工具
    /// </summary>
    [RalteTec.PluginEngine.PlugInAttribute("BD5A9D29-5D15-4e83-9487-5221BBCA3AFD")]
    public class ModifyPntParam : RalteTec.PluginEngine.ICommand
    {
        /// <summary>
        /// Set by OnCreate and read without a null check in OnClick, so OnCreate must run with a
        /// hook first.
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
                return Resources.Png_ModifyPoint;
            }
        }
        /// <summary>
        /// 获取命令的显示名称。
        /// </summary>
        public string Caption
        {
            get
            {
                return Resources.string_ModifyPntParams;
            }
        }
        /// <summary>
        /// 获取命令的分组名称。
        /// </summary>
        public string Category
        {
            get
            {
                // The category is an empty string rather than a resource text.
                return string.Empty;
            }
        }
        /// <summary>
        /// 返回命令被选中的状态
        /// </summary>
        public bool Checked
        {
            get
            {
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
                return Resources.string_ModifyPntParams;
            }
        }
        /// <summary>
        /// 获取命令的名称。
        /// </summary>
        public string Name
        {
            get
            {
                return Resources.string_ModifyPntParams;
            }
        }
        /// <summary>
        /// 获取命令的 ToolTip。
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.string_ModifyPntParams;
            }
        }
        /// <summary>
        /// 在具有焦点时单击了按钮或菜单时调用。
        /// </summary>
        public void OnClick()
        {
            if (this.hk.ActiveContentsView != null &&
                this.hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (this.hk.ActiveContentsView as IMapContentsView).MapControl;
                // An edit object layer is required in addition to an active map; without one the
                // click is ignored.
                if (mapControl == null || mapControl.ActiveMap == null || mapControl.ActiveMap.CurrentEditObjectLayer == null)
                    return;

                // Looks up edit tools of the single type ModifyPntingLayer for this control.
                List<ISMapEditTool> seditTools = CommMethods.FindMapEditTool(this.hk, new MapEditToolType[] { MapEditToolType.ModifyPntingLayer }, mapControl);

                // Each found tool is passed to SetSMapEditTool in list order; an empty list
                // changes nothing.
                if (seditTools.Count > 0)
                {
                    foreach (ISMapEditTool tool in seditTools)
                        mapControl.SetSMapEditTool(tool);
                }

            }
        }
        /// <summary>
        /// 对命令进行初始化，并设置底层应用程序框架的句柄。
        /// </summary>
        /// <param name="hook">应用程序框架的顶级对象,go IApplication Hook</param>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // Only a non-null hook is kept.
            if (hook != null)
            {
                this.hk = hook;
            }
        }
        #endregion
    }
}
