/*
 * Registers a command that installs a MoveItemTool restricted to line data on the active map
 * control. OnCreate stores the host application and subscribes to state changes, and OnClick needs
 * that stored hook to reach the active IMapContentsView. Availability is set by the state-changed
 * handler. The remaining members return an icon, resource texts and constant flags.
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
    /// 移动线
    /// </summary>
    public class MoveLine : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand 成员

        /// <summary>
        /// Bitmap
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_MoveLine_16; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            // "(&M)" gives the menu item the access key M.
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_MoveLine + "(&M)"; }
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
            // Constant false; usability is set through the state-changed handler instead.
            get { return false; }
        }
        /// <summary>
        /// 状态栏提示
        /// </summary>
        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_MoveLine; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return "MoveLine"; }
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
                // Unlike most sibling tools, this one takes only two arguments: the MapControl and
                // SelectDataType.LINE, the same data type CopyLine passes to CopyTool.
                MoveItemTool moveitemtool = new MoveItemTool(pMapControl,RalteTec.GeoMap.SelectDataType.LINE);
                // A fresh tool is set on each click, with no null reset first.
                pMapControl.SetBasTool(moveitemtool);
            }
        
        }
        /// <summary>
        /// Stays null unless OnCreate receives a non-null hook; OnClick dereferences it directly.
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
                // Repeated OnCreate calls with a hook would subscribe the handler repeatedly.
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
            // Line_Editable and true tie the command's availability to the line-editing state.
            DesktopStateManager.SetPluginEnable(hk, this,e,StateEnum.Line_Editable, true);
        }
        /// <summary>
        /// 直接提示
        /// </summary>
        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_MoveLine; }
        }

        #endregion
    }
}
