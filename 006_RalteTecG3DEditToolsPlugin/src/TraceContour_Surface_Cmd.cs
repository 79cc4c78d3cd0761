/*
 * Registers the surface contour-tracing command with the plugin host, with a fixed icon, captions
 * and category; it is always enabled and never checked. OnCreate keeps the host and hooks state
 * changes. Each click starts a new TraceContourSurfaceCls, which makes itself the active tool when
 * a scene control exists.
 */
using RalteTec.PluginEngine;
using RalteTec.G3DEditTools.Plugin;

namespace RalteTec.G3DEditTools.Plugin
{
    public class TraceContour_Surface_Cmd : ICommand
    {

        #region 构造函数
        public TraceContour_Surface_Cmd()
        {

        }
        #endregion

        #region 接口实现
        // 图片地址集
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_SurfaceTraceLine;
            }
        }

        // 用于显示的标题
        public string Caption
        {
            get { return "追踪面等值线"; }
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
            get { return "追踪面等值线"; }
        }

        // Tag
        public string Tooltip
        {
            get { return "追踪面等值线"; }
        }

        // 菜单被单击后执行的动作
        public void OnClick()
        {
            // 加载功能模块
            if (App != null)
            {
                // Ignored until OnCreate has stored a host, and each click replaces the CActionObj
                // reference.
                CActionObj = new TraceContourSurfaceCls(App);
            }
        }

        // 对插件进行初始化
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                // Hooks the handler below so that the enabled state is set again after each state
                // change.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion


        private IApplication App;
        private TraceContourSurfaceCls CActionObj;

        //状态改变，显示Cmd按钮是否可用
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The button is enabled for every state change, whatever the new state is.
            App.PluginContainer.PluginEnable(this, true);
        }

    }
}
