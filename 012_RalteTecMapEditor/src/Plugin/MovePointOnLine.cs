/*
 * Registers a command that installs a LineMovePoint tool on the active map control. OnCreate must
 * run first to keep the host hook and subscribe to its state changes, since OnClick reads that
 * hook to find the active IMapContentsView. The state-changed handler, not Enabled, decides
 * availability. The other members return an icon, resource strings and fixed flags.
 */
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 移动结点
    /// </summary>
    public class MovePointOnLine : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand 成员

        /// <summary>
        /// Bitmap
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_MovePnt_16; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            // "(&V)" makes V the WinForms access key; the tooltip and message reuse the resource
            // without it.
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_MovePointOnLine + "(&V)"; }
        }
        /// <summary>
        /// 种类
        /// </summary>
        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_LineEdit; }
        }
        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool Enabled
        {
            // Always false; the handler below sets whether the command can be used.
            get { return false; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return "MovePointOnLine"; }
        }
        /// <summary>
        /// 直接提示
        /// </summary>
        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_MovePointOnLine; }
        }
        /// <summary>
        /// 状态栏提示
        /// </summary>
        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_MovePointOnLine; }
        }
        /// <summary>
        /// 当用户单击该Command对象时所要执行的代码。
        /// </summary>
        public void OnClick()
        {
            //如果当前选中Item是IMapContent或此活动内容控件是IMapContentsView。
            if (this.hk.ActiveContentsView != null && (this.hk.ActiveContentsView) is RalteTec.PluginEngine.IMapContentsView)
            {
                // The as cast is backed by the is test above, so the view's MapControl is read
                // directly.
                RalteTec.GISControl.MapControl pMapControl = (this.hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                // Constructed with the MapControl and null, like LineAddPoint and LineDeletePoint.
                LineMovePoint linemovepoint = new LineMovePoint(pMapControl, null);
                // A new tool is installed each click, without a prior SetBasTool(null).
                pMapControl.SetBasTool(linemovepoint);
            }
        
        }
        /// <summary>
        /// Assigned only by OnCreate with a non-null hook; OnClick uses it without a null check.
        /// </summary>
        private RalteTec.PluginEngine.IApplication hk;
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="hook">要挂载的对象</param>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                // Each OnCreate call with a hook subscribes once more.
                hk.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// 设置插件是否可用，设置条件：(1)打开地图文档；(2)有活动图形；(3)活动图形是线类型。
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">事件参数</param>
        void StateManager_StateChangedEvent(object sender, RalteTec.PluginEngine.StateEventArgs e)
        {
            // Line_Editable with true makes availability follow the line-editing state.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable, true);
        }

        #endregion
    }
}
