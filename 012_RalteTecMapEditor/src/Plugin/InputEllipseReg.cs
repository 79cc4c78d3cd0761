/*
 * Defines the region-edit menu command that starts drawing an elliptical region on the active map.
 * OnCreate stores the application handle and subscribes to state changes. Each change lets
 * DesktopStateManager set enablement from Polygon_Active. A click installs an InputReg tool in
 * LinType.Ellipse mode and then focuses the map control.
 */
using RalteTec.PluginEngine;
using RalteTec.GISControl;


using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoMap;
using RalteTec.WorkSpaceEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 描述:椭圆区
    /// </summary>
    public class InputEllipseReg : ICommand, IPlugin
    {
        //声明应用程序平台句柄
        private RalteTec.PluginEngine.IApplication hk;
        #region ICommand
        /// <summary>
        /// 图标
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_InputRegEllipse_16; }
        }

        /// <summary>
        /// 命令的标题
        /// </summary>
        public string Caption
        {
            // The "(&E)" suffix marks E as the menu access key.
            get { return Properties.Resources.String_EllipseRegion + "(&E)"; }
        }

        /// <summary>
        /// 命令所属页面名称
        /// </summary>
        public string Category
        {
            get
            {
                return Properties.Resources.String_RegionEdit; ;
            }
        }

        //bool类型的属性 指示命令是否被选中
        public bool Checked
        {
            get { return false; }
        }
        //bool类型的属性 指示命令是否有效
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_EllipseRegion; }
        }

        public string Name
        {
            get { return "InputEllipseReg"; }
        }

        /// <summary>
        /// 绘制椭圆的面状区
        /// </summary>
        public void OnClick()
        {
            // Both checks make the click a no-op unless the active view is a map view, whose
            // MapControl the drawing tool needs.
            if (this.hk.ActiveContentsView == null)
                return;
            if (!(this.hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView))
                return;
            //获取当前地图控制对象
            RalteTec.GISControl.MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
            //声明绘制椭圆区的操作
            InputReg regToolEllipse = new InputReg(mapControl, null, LinType.Ellipse);
            // InputReg is the same tool class used by InputVertRectReg and LinkNodeByLineReg; only
            // the LinType argument, here Ellipse, differs.
            mapControl.SetBasTool(regToolEllipse);
            // Focus is requested after the tool is set, so the map control holds input focus while
            // the new tool is active.
            mapControl.Focus();
        }

        //初始化插件
        /// <summary>
        /// 描述：对菜单类进行初始化
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // A null hook is ignored; the stored handle is read on every click, so OnCreate must
            // receive a valid hook first.
            if (hook != null)
            {
                this.hk = hook;
                this.hk.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Enablement follows Polygon_Active with true as the last argument.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Polygon_Active,true);
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_EllipseRegion; }
        }

        #endregion
    }
}
