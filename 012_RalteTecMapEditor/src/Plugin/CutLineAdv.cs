/*
 * Registers a command that installs a CutLineNoDot tool on the active map control. OnCreate stores
 * the host hook and subscribes to its state changes, and OnClick depends on that hook to locate
 * the active IMapContentsView. Availability comes from the state-changed handler rather than the
 * Enabled getter. The remaining members return an icon, resource texts and fixed flags.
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
    /// 自动打断线2
    /// </summary>
    public class CutLineAdv : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand 成员

        /// <summary>
        /// Bitmap
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_CutLineAdv_16; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            // "(&N)" sets N as the WinForms access key; NearLineDef appends the same suffix.
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_NoBreak + "(&N)"; }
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
            // Always false; the handler below sets whether the command is usable.
            get { return false; }
        }
        /// <summary>
        /// 状态栏提示
        /// </summary>
        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_NoBreak; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return "CutLineAdv"; }
        }

        /// <summary>
        /// 当用户单击该Command对象时所要执行的代码。
        /// </summary>
        public void OnClick()
        {
            //如果当前选中Item是IMapContent或此活动内容控件是IMapContentsView。
            if (this.hk.ActiveContentsView != null && (this.hk.ActiveContentsView) is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl pMapControl = (this.hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                // Mirrors CutLine except for the tool type: the MapControl and a null second
                // argument go to CutLineNoDot.
                CutLineNoDot cutlinebynobroketool = new CutLineNoDot(pMapControl, null);
                // Each click installs a new instance without a preceding SetBasTool(null).
                pMapControl.SetBasTool(cutlinebynobroketool);
            }
        
        }
        /// <summary>
        /// Remains null unless OnCreate got a non-null hook; OnClick uses it without a guard.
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
                // Every OnCreate call with a hook adds a subscription, so calling it twice doubles
                // the handler calls.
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
            // Line_Editable with true ties the command's availability to the line-editing state.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable, true);
        }
        /// <summary>
        /// 直接提示
        /// </summary>
        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_NoBreak; }
        }
        #endregion
    }
}
