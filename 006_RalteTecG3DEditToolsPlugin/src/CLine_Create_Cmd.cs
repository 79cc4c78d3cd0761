using RalteTec.PluginEngine;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 点击输入线
    /// </summary>
    public class CLine_Create_Cmd : ICommand
    {
        #region 接口实现
        // 图片地址集
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_InputLine;
            }
        }

        // 用于显示的标题
        public string Caption
        {
            get { return "点击输入线"; }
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
            get { return "点击输入线"; }
        }

        public string Tooltip
        {
            get { return "点击输入线"; }
        }

        // 菜单被单击后执行的动作
        public void OnClick()
        {
            if (App != null)
            {
                CActionObj = new CLineCreateCls(App);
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
        private CLineCreateCls CActionObj;
    }
}
