/*
 * Registers a command that asks for cutting parameters in a modal CutLineForm before installing a
 * CutLineByForm tool on the active map control. OnCreate must run first to store the host hook and
 * subscribe to state changes. OnClick uses that hook to find the active IMapContentsView. Only an
 * OK result installs the tool, and the form is disposed in both cases.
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
    /// 按比例打断线
    /// </summary>
    public class CutLineRatio : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand 成员

        /// <summary>
        /// Bitmap
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_CutALine_16; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            // "(&C)" marks C as the menu access key.
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CutLineCSD + "(&C)"; }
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
            // Constant false; availability is decided by the state-changed handler.
            get { return false; }
        }
        /// <summary>
        /// 状态栏提示
        /// </summary>
        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CutLineCSD; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return ""; }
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
                // The form is created before the dialog opens and receives null as its constructor
                // argument.
                CutLineForm cutlineform = new CutLineForm(null);

                if (cutlineform.ShowDialog() == DialogResult.OK)
                {
                    // GetCutLineInfo is read after OK and passed as the cut information that
                    // CutLineByForm is built with.
                    CutLineByForm cutlinebyformtool = new CutLineByForm(pMapControl, null, cutlineform.GetCutLineInfo());
                    // The map control's tool is set to null first, then the new tool is installed.
                    pMapControl.SetBasTool(null);
                    pMapControl.SetBasTool(cutlinebyformtool);
                }
                // Runs whether the dialog returned OK or not; on cancel no tool is set.
                cutlineform.Dispose();

            }

        }
        /// <summary>
        /// Assigned only from a non-null hook in OnCreate; OnClick reads it directly.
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
                // Repeated non-null OnCreate calls add repeated subscriptions.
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
            // Line_Editable and true make the command's availability follow the line-editing
            // state.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable, true);
        }
        /// <summary>
        /// 直接提示
        /// </summary>
        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CutLineCSD; }
        }
        #endregion
    }
}
