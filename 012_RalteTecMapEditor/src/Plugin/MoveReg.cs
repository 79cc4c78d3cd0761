/*
 * Defines the region-edit menu command that starts moving region features on the active map.
 * OnCreate stores the application handle and subscribes to state changes. Each change passes
 * Polygon_Editable to DesktopStateManager to decide enablement. A click builds a MoveItemTool for
 * SelectDataType.Region and makes it the map control's tool.
 */
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;


namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 移动面状区
    /// </summary>
    public class MoveReg : ICommand, IPlugin
    {
        //声明应用程序平台句柄
        private RalteTec.PluginEngine.IApplication hk;

        #region ICommand
        /// <summary>
        /// 图标
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_MoveReg_16; }
        }

        /// <summary>
        /// 命令的标题
        /// </summary>
        public string Caption
        {
            // The "(&M)" suffix marks M as the menu access key.
            get { return Properties.Resources.String_MoveRegion + "(&M)"; }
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
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_MoveRegion; }
        }

        public string Name
        {
            get { return "MoveReg"; }
        }

        /// <summary>
        /// 实现移动面状区要素的操作
        /// </summary>
        public void OnClick()
        {
            // Returns early unless the active view is a map view, since the tool needs its
            // MapControl.
            if (this.hk.ActiveContentsView == null)
                return;
            if (!(this.hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView))
                return;
            //获取当前地图控制对象
            RalteTec.GISControl.MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

            //声明移动要素的操作
            MoveItemTool moveRegTool = new MoveItemTool(mapControl, SelectDataType.Region);
            // A new MoveItemTool, which takes only the map control and the data type, is installed
            // on each click without checking the current tool.
            mapControl.SetBasTool(moveRegTool);
        }

        //初始化插件
        /// <summary>
        /// 描述：对菜单类进行初始化
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // The handle is stored only for a non-null hook; OnClick reads it, so a valid hook
            // must come first.
            if (hook != null)
            {
                this.hk = hook;
                this.hk.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_MoveRegion; }
        }
        #endregion

        #region 事件
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Passes false as the last argument for Polygon_Editable, as EditRegAtt does.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Polygon_Editable,false);
        }
        #endregion
    }
}
