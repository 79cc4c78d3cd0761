/*
 * Registers a command that puts a CopyTool, limited to line data, onto the active map control.
 * OnCreate keeps the host application and subscribes to its state changes, and OnClick relies on
 * that stored hook to find the active IMapContentsView. Availability is set from the state-changed
 * handler. The property getters return resource texts, an icon and fixed flags.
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
    /// 复制线
    /// </summary>
    public class CopyLine : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand 成员

        /// <summary>
        /// Bitmap
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_CopyLine_16; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            // The "(&C)" suffix marks C as the WinForms menu access key.
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CopyLine + "(&C)"; }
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
            // Returns false unconditionally; enabling happens through the state-changed handler.
            get { return false; }
        }
        /// <summary>
        /// 状态栏提示
        /// </summary>
        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CopyLine; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return "CopyLine"; }
        }
        /// <summary>
        /// 当用户单击该Command对象时所要执行的代码。
        /// </summary>
        public void OnClick()
        {
            //如果当前选中Item是IMapContent或此活动内容控件是IMapContentsView。
            if (this.hk.ActiveContentsView != null && (this.hk.ActiveContentsView) is RalteTec.PluginEngine.IMapContentsView)
            {
                // The as cast cannot fail because the is test above matched the same view.
                RalteTec.GISControl.MapControl pMapControl = (this.hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                // SelectDataType.LINE is the data type passed to the generic CopyTool, the same
                // value MoveLine passes to MoveItemTool.
                CopyTool copytool = new CopyTool(pMapControl, null, RalteTec.GeoMap.SelectDataType.LINE);
                // Each click installs a new CopyTool instance; no null tool is set first here.
                pMapControl.SetBasTool(copytool);
            }
        
        }
        /// <summary>
        /// Holds the hook from OnCreate; it remains null if OnCreate was never called or got null.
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
                // Each non-null OnCreate call adds one more subscription, so duplicates would call
                // SetPluginEnable repeatedly per event.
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
            // Line_Editable and true are passed with the event, linking availability to the
            // line-editing state.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable, true);
        }
        /// <summary>
        /// 直接提示
        /// </summary>
        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CopyLine; }
        }


        #endregion
    }
}
