/*
 * Registers a region-edit menu command that puts the map control into boundary-point adding mode
 * for polygon regions. OnCreate stores the application handle and subscribes to state changes. The
 * state handler enables the command only while an active polygon layer exists whose parent is not
 * a FileLayer6x. OnClick either switches an already active RegEdgeOperation to AddPnt or installs
 * a new one, so this command and MovePointOnLine1 can share one edge tool.
 */
using RalteTec.PluginEngine;

using RalteTec.GeoMap;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 添加面状区边界点
    /// </summary>
    public class AddPointOnLine1 : ICommand, IPlugin
    {
        //声明应用程序平台句柄
        private RalteTec.PluginEngine.IApplication hk;

        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_AddPointOnLine_16; }
        }

        /// <summary>
        /// The '&amp;' before A marks A as the menu access key, following the usual Windows
        /// mnemonic convention.
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_RegionBoundaryAddPoint + "(&A)"; }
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

        public string Name
        {
            get { return "AddPointOnLine1"; }
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_RegionBoundaryAddPoint; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_RegionBoundaryAddPoint; }
        }

        /// <summary>
        /// 实现添加面状区边界点操作
        /// </summary>
        public void OnClick()
        {
            // Together these guards make a click do nothing unless the active view is a map view,
            // because only IMapContentsView supplies the MapControl used below.
            if (this.hk.ActiveContentsView == null)
                return;
            if (!(this.hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView))
                return;
            //获取当前地图控制对象
            RalteTec.GISControl.MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

            //声明获取需要操作的数据
            RalteTec.GISControl.GISBasTool tool = mapControl.ActiveTool;
            // If an edge tool is already active, for example one set by MovePointOnLine1, only its
            // operation type changes to AddPnt and the method returns, so the user switches mode
            // on the same tool.
            if (tool is RegEdgeOperation)
            {
                (tool as RegEdgeOperation).ChangOpType(RegEdgeOperType.AddPnt);
                return;
            }
            // Otherwise a new RegEdgeOperation starting in AddPnt mode is built and handed to the
            // map control as its tool.
            RegEdgeOperation regEdgeOperTool = new RegEdgeOperation(mapControl, null, RegEdgeOperType.AddPnt);
            mapControl.SetBasTool(regEdgeOperTool);
        }

        //初始化插件
        /// <summary>
        /// 描述：对菜单类进行初始化
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // A null hook is ignored and the handle stays unset; OnClick reads the stored handle,
            // so a valid hook must arrive here before any click.
            if (hook != null)
            {
                this.hk = hook;
                this.hk.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion

        #region 事件
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (this.hk != null)
            {
                // Asks for the active layer of polygon edit type on the current map control; null
                // means no polygon layer is active.
                RalteTec.GeoMap.MapLayer tmpLyr = RalteTec.MapEditor.CommMethods.GetActiveLayer(RalteTec.MapEditor.CommMethods.GetMapControl(this.hk), EditLayerType.Polygon);
                if (tmpLyr != null && !(tmpLyr.Parent is FileLayer6x))//6X暂不支持
                {
                    DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Polygon_Active,true);
                }
                else
                {
                    // Without a usable polygon layer the command is disabled directly through the
                    // plugin container rather than through DesktopStateManager.
                    this.hk.PluginContainer.PluginEnable(this, false);
                }
            }
            else
            {
                this.hk.PluginContainer.PluginEnable(this, false);
            }
        }
        #endregion
    }
}
