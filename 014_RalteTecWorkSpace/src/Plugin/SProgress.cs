using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    /// <summary>
    /// 状态栏进度单元格：显示其他插件通过SetStaticCaption设置的进度文字
    /// </summary>
    public class SProgress : IStatic, IPlugin
    {
        #region 接口成员
        public StaticAlignment Alignment
        {
            get { return StaticAlignment.Left; }
        }
        public StaticItemSize AutoSize
        {
            get { return StaticItemSize.Spring; }
        }
        public string Caption
        {
            get { return ""; }
        }
        public string Category
        {
            get { return Resources.String_StatusBar; }
        }
        public string Name
        {
            get { return "SProgress"; }
        }
        public void OnCreate(IApplication hook)
        {
        }
        public int Width
        {
            get { return 0; }
        }
        public void OnDoubleClick()
        {
        }
        #endregion
    }
}
