/*
 * Registers the line-cutting command with the plugin host, with a fixed icon, captions and
 * category; it is always enabled and never checked. OnCreate stores the host and subscribes to
 * state changes, and each later click creates a new CLineCutCls on that host.
 */
using RalteTec.PluginEngine;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CLine_Cut_Cmd : ICommand
    {

        #region 构造函数
        public CLine_Cut_Cmd()
        {

        }
        #endregion

        #region 接口实现
        // 图片地址集
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_CutLin;
            }
        }

        // 用于显示的标题
        public string Caption
        {
            get { return "剪断线"; }
        }

        // 当前Plugin所在的类目
        public string Category
        {
            get { return "编辑工具"; }
        }

        // 当前Plugin的显示状态：指示当前工具条是否被选中
        public bool Checked
        {
            get { return false; }
        }

        // 当前Plugin的可用状态
        public bool Enabled
        {
            get { return true; }
        }

        // 消息提示
        public string Message
        {
            get { return ""; }
        }

        // 命令名
        public string Name
        {
            get { return "剪断线"; }
        }

        // Tag
        public string Tooltip
        {
            get { return "剪断线"; }
        }

        // 菜单被单击后执行的动作
        public void OnClick()
        {
            // 加载功能模块
            if (App != null)
            {
                // Nothing happens until OnCreate has supplied a host, and each click replaces the
                // previous CActionObj reference.
                CActionObj = new CLineCutCls(App);
            }
        }

        // 对插件进行初始化
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                // Hooks the handler below so that the button's enabled flag is set again after
                // state changes.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion


        private IApplication App;
        private CLineCutCls CActionObj;

        //状态改变，显示Cmd按钮是否可用
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The button is enabled on every state change, whatever the new state is.
            App.PluginContainer.PluginEnable(this, true);
        }
    }
}
