/*
 * Presents manual sub-region picking as a desktop command. OnCreate keeps the application as hk
 * and subscribes to state changes, whose handler decides enablement from the polygon-active state.
 * A click builds a ManualSearchSubReg for the active map view's control and installs it as the
 * base tool; it is the only tool here given a second constructor argument, and that argument is
 * null. The other properties return fixed values. OnClick needs OnCreate to have stored a non-null
 * hook.
 */
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GISControl;
using RalteTec.WorkSpaceEngine;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using System.Drawing;
using Resources = RalteTec.Desktop.Resources;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 手工拾取子区命令
    /// </summary>
    public class HandSearchChildReg : ICommand, IPlugin
    {
        /// <summary>
        /// 当前主控件
        /// </summary>
        IApplication hk;

        /// <summary>
        /// 位图句柄
        /// </summary>
        public Bitmap Bitmap
        {
            get { return Resources.Png_RegSearchChild_16; }
        }
        /// <summary>
        /// 命令标签
        /// </summary>
        public string Caption
        {
            // "&K" designates K as the Windows Forms access key. Message and Tooltip use the same
            // text without it.
            get { return Properties.Resources.String_ManualPickSubRegion + @"(&K)"; }
        }

        /// <summary>
        /// 命令类别
        /// </summary>
        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
        }

        /// <summary>
        /// 命令选中
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// 命令是否可用
        /// </summary>
        public bool Enabled
        {
            // Fixed at false. The host learns the real enabled state through the state-change
            // handler.
            get { return false; }
        }

        /// <summary>
        /// 信息值
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_ManualPickSubRegion; }
        }

        /// <summary>
        /// 命令名
        /// </summary>
        public string Name
        {
            get { return "HandSearchChildReg"; }
        }

        /// <summary>
        /// 命令消息响应
        /// </summary>
        public void OnClick()
        {
            // No map view means no MapControl to host the tool, so the click is dropped.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                ManualSearchSubReg manualReg = new ManualSearchSubReg(mapControl, null);
                // A new tool instance per click replaces the control's current base tool.
                mapControl.SetBasTool(manualReg);
            }
        }
        /// <summary>
        /// 响应创建
        /// </summary>
        /// <param name="hook">主控件</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // A null hook leaves the command unhooked. Repeated OnCreate calls would attach
                // the handler again each time.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// 响应状态改变事件
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">状态改变参数</param>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Enablement follows StateEnum.Polygon_Active, evaluated by the shared helper against
            // this event's arguments.
            DesktopStateManager.SetPluginEnable(hk,this,e, StateEnum.Polygon_Active,true);
        }

        /// <summary>
        /// 命令提示
        /// </summary>
        public string Tooltip
        {
            // Same resource as Message, without the access-key suffix that Caption adds.
            get { return Properties.Resources.String_ManualPickSubRegion; }
        }
    }
}
