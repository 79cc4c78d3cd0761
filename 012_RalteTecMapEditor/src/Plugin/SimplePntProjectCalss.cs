using RalteTec.PluginEngine;
using System.Windows.Forms;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 单图转换
    /// </summary>
    public  class SimplePntProjectCalss : RalteTec.PluginEngine.ICommand
    {
        #region ICommand 成员
        /// <summary>
        /// 指定插件单击按钮要显示的位图
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return null; }
        }
        /// <summary>
        /// 单图转换
        /// </summary>
        public string Caption
        {
            get
            {
                return Properties.Resources.String_SingleProject;
            }
        }
        /// <summary>
        /// 工具
        /// </summary>
        public string Category
        {
            get
            {
                return Properties.Resources.String_Tools;
            }
        }
        /// <summary>
        /// 插件是否已经被单击
        /// </summary>
        public bool Checked
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 插件默认都是可用的
        /// </summary>
        public bool Enabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 单图转换
        /// </summary>
        public string Message
        {
            get
            {
                return Properties.Resources.String_SingleProject;
            }
        }
        /// <summary>
        /// 此插件的名 
        /// </summary>
        public string Name
        {
            // Returns an empty name, unlike the subitems, which use the type name.
            get { return ""; }
        }
        /// <summary>
        /// 【当用户单击按钮时运行该方法，主要包括接口调用、打开窗体等命令执行代码】
        /// </summary>
        public void OnClick()
        {
            using (SimplePntProjectForm aForm = new SimplePntProjectForm())
            {
                // The form is shown modally and disposed after it closes.
                aForm.ShowDialog();
            }
        }
        /// <summary>
        /// 【在插件初始化时调用,在插件加载时会调用Oncreate方法,它会通过钩子变量hook得到主窗体对象】
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
        }
        /// <summary>
        /// 单图转换
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_SingleProject;
            }
        }

        #endregion
    }
}
