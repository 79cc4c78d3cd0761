using RalteTec.PluginEngine;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 连接线
    /// </summary>
    public class CLink_Lines_Cmd : ICommand
    {
        #region 接口实现
        // 图片地址集
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_LinkLines;
            }
        }

        // 用于显示的标题
        public string Caption
        {
            get { return "连接线"; }
        }

        // 当前Plugin所在的类目
        public string Category
        {
            get { return "编辑工具"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return ""; }
        }

        public string Name
        {
            get { return "连接线"; }
        }

        public string Tooltip
        {
            get { return "连接线"; }
        }

        // 菜单被单击后执行的动作
        public void OnClick()
        {
            if (App != null)
            {
                CActionObj = new CLinkLinesCls(App);
            }
        }

        // 对插件进行初始化
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
            }
        }
        #endregion

        private IApplication App;
        private CLinkLinesCls CActionObj;
    }
}
