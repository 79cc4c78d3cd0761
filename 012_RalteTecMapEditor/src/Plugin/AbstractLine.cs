/*
 * Provides a line-thinning command to the plugin host. OnCreate must run first, because it stores
 * the application hook that OnClick later uses to reach the active map view. On a click, the code
 * processes a tip message for choosing a line object. It then reads the editor's reduce rate as
 * the starting tolerance and shows AbstractForm. On OK, it installs an AbstractLineTool built with
 * the confirmed Eps.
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
    /// 抽稀线
    /// </summary>
    public class AbstractLine : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand 成员

        /// <summary>
        /// Bitmap
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_AbstractLine_16; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            // The "(&R)" suffix follows the WinForms mnemonic convention, so R becomes the menu
            // access key.
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_RarefyLine + "(&R)"; }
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
            // Always false; availability is driven instead by the state-changed handler through
            // DesktopStateManager.SetPluginEnable.
            get { return false; }
        }
        /// <summary>
        /// 状态栏提示
        /// </summary>
        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_RarefyLine; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return "AbstractLine"; }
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
                if (pMapControl != null)
                {
                    LineOperTipMessage lineTipMsg = new LineOperTipMessage((int)Status.CHOICELINEOBJECT, pMapControl);
                    lineTipMsg.Process();
                    EditDefParam param = new EditDefParam();
                    // GetEditParam fills param by reference, so the freshly constructed
                    // EditDefParam only serves as the container for the values read back.
                    pMapControl.GisEnvironment.GetEditParam(ref param);
                    AbstractForm abstractForm = new AbstractForm();
                    // The dialog opens with the stored ReduceRate; after OK, Eps holds whatever
                    // value the user confirmed.
                    abstractForm.Eps = param.ReduceRate;
                    if (abstractForm.ShowDialog() == DialogResult.OK)
                    {
                        AbstractLineTool abstractlinetool = new AbstractLineTool(pMapControl, null, abstractForm.Eps);
                        // The current tool is cleared with null first, then the new tool is set.
                        pMapControl.SetBasTool(null);
                        pMapControl.SetBasTool(abstractlinetool);
                        // The same tip message object is processed a second time, now after the
                        // tool is installed.
                        lineTipMsg.Process();
                    }
                    // Runs on both OK and cancel; on cancel no tool is installed, but the first
                    // Process call has already happened.
                    abstractForm.Dispose();
                }

            }

        }
        /// <summary>
        /// Stays null until OnCreate receives a non-null hook, and OnClick reads it without a
        /// check.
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
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Editable, true);
        }
        /// <summary>
        /// 直接提示
        /// </summary>
        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_RarefyLine; }
        }
        #endregion
    }
}
