/*
 * Registers a command that installs an InvertedLine tool on the active map control. OnCreate
 * stores the host application and subscribes to its state changes, and OnClick needs that stored
 * hook to locate the active map contents view. The state-changed handler, not the Enabled getter,
 * decides whether the command can be used. The remaining members return resource strings, an icon
 * and constant flags.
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
    /// 线状体方向变向
    /// </summary>
    public class ChangeDirection : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand 成员

        /// <summary>
        /// Bitmap
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_ChangeDirection_16; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            // "(&C)" gives the menu item the access key C; CopyLine and CutLineRatio append the
            // same suffix.
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ChangeLineDirection + "(&C)"; }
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
            // Always false; availability comes from DesktopStateManager.SetPluginEnable in the
            // handler below.
            get { return false; }
        }
        /// <summary>
        /// 状态栏提示
        /// </summary>
        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ChangeLineDirection; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return "ChangeDirection"; }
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
                // The tool is built from the MapControl of the view matched above, with null as
                // its second argument.
                InvertedLine invertedlinetool = new InvertedLine(pMapControl, null);
                // A new instance replaces nothing explicitly beforehand; no SetBasTool(null) call
                // comes first in this command.
                pMapControl.SetBasTool(invertedlinetool);
            }
        
        }
        /// <summary>
        /// Null until OnCreate receives a non-null hook; OnClick dereferences it directly.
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
                // Calling OnCreate more than once with a hook would subscribe the handler again
                // each time.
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
            // Uses Line_Editable with true, so availability tracks the line-editing state.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable, true);
        }
        /// <summary>
        /// 直接提示
        /// </summary>
        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ChangeLineDirection; }
        }

        #endregion
    }
}
