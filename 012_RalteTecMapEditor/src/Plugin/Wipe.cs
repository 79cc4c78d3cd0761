/*
 * Performs the region eraser operation as a desktop command. A click runs an AtomRegOperate in
 * Subtract mode on the active map view's control and listens for its data-update event. When that
 * event fires, the command asks the state manager for a fresh state change. That change runs the
 * enablement handler again. The handler enables the command only when three conditions hold: the
 * active region layer is not under a FileLayer6x, the polygon state check passes, and exactly two
 * objects are selected. OnCreate must have stored a non-null hook before OnClick.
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
    /// 橡皮擦命令
    /// </summary>
    public class Wipe : ICommand, IPlugin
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
            get { return Resources.Png_RegionW_16; }
        }
        /// <summary>
        /// 命令标签
        /// </summary>
        public string Caption
        {
            // "&W" marks W as the Windows Forms access key. Message and Tooltip use the bare
            // resource text.
            get { return Properties.Resources.String_Wipe + @"(&W)"; }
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
            // Always false. The state-change handler below computes and reports the real enabled
            // state.
            get { return false; }
        }

        /// <summary>
        /// 信息值
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_Wipe; }
        }

        /// <summary>
        /// 命令名
        /// </summary>
        public string Name
        {
            get { return "Wipe"; }
        }

        /// <summary>
        /// 命令消息响应
        /// </summary>
        public void OnClick()
        {
            // The operation needs a map control, so it only runs while a map view is active.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The operation object is rebuilt per click with RegOperType.Subtract. Its update
                // subscription belongs to that instance only, so handlers do not pile up across
                // clicks.
                AtomRegOperate gismess = new AtomRegOperate(mapControl, null, RegOperType.Subtract);
                gismess.UpdateDataEvent += new UpdateDataHandler(tool_UpdateDataEvent);
                // RegOperate is invoked only after the update handler is attached, so a data
                // update raised during the operation can still reach this command.
                gismess.RegOperate();
            }
        }

        /// <summary>
        /// Raises a fresh state change on the host after the region data changes. This reruns the
        /// enablement handlers, including this class's own, so the two-selection rule is checked
        /// again against the updated selection.
        /// </summary>
        private void tool_UpdateDataEvent()
        {
            hk.StateManager.OnStateChanged(this, new StateEventArgs());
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
            // Every path ends with an explicit PluginEnable call, so the host always gets a
            // definite enabled or disabled state from this handler.
            if (hk != null)
            {
                MapLayer maplayer = CommMethods.GetActiveLayer(CommMethods.GetMapControl(hk),
                    EditLayerType.Region);
                // Disabled outright when there is no active region layer or when that layer's
                // parent is a FileLayer6x.
                if (maplayer != null && !(maplayer.Parent is FileLayer6x))
                {
                    // The false argument here means the helper's verdict is used as a first gate,
                    // and this method then makes the final PluginEnable call itself.
                    bool bEnable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Polygon_Active, false);
                    if (bEnable)
                    {
                        // Reset so that passing the polygon state check is not enough on its own;
                        // the selection test below must also pass.
                        bEnable = false;
                        SelectSet selectSet = DesktopStateManager.GetSelectSet(hk);
                        if (selectSet != null)
                        {
                            int iCnt = CommMethods.GetSelectCount(selectSet);
                            // Exactly two selected objects are required. For example, a count of 2
                            // enables the command, while 1 or 3 leaves it disabled. A missing
                            // select set also leaves it disabled.
                            if (iCnt == 2)
                                bEnable = true;
                        }
                    }
                    // Reports the combined result. It is true only if every check above passed.
                    hk.PluginContainer.PluginEnable(this, bEnable);
                }
                else hk.PluginContainer.PluginEnable(this, false);
            }
            else hk.PluginContainer.PluginEnable(this, false);
        }

        /// <summary>
        /// 命令提示
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_Wipe; }
        }
    }
}
