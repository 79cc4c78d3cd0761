/*
 * Plugin command that opens the system library manager. OnCreate keeps the application passed by
 * the plugin host, and OnClick hands it to a modal form that is disposed after it closes. The
 * command is always enabled and never checked.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
	/// <summary>
	/// 系统库管理
	/// </summary>
    public class SystemLibCommand : RalteTec.PluginEngine.ICommand
	{
        #region ICommand 成员
        /// <summary>
        /// 指定插件单击按钮要显示的位图
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // The 16-pixel icon is used outside the ribbon layout and the 32-pixel icon inside
                // it.
                if (!RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return Desktop.Resources.Png_SystemLibCommand_16;
                }
                else
                {
                    return Desktop.Resources.Png_SystemLibCommand_32;
                }
            }
        }

        /// <summary>
        /// Set only by OnCreate with a non-null hook; stays null if OnCreate is never called or
        /// gets null.
        /// </summary>
        private IApplication hk;

        /// <summary>
        /// 系统库管理
        /// </summary>
        public string Caption
        {
            get
            {
                return Properties.Resources.String_SystemLibraryManage;
            }
        }

        /// <summary>
        /// 设置
        /// </summary>
        public string Category
        {
            get
            {
                return Properties.Resources.String_Setting;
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
        /// 指定插件是否可用，
        /// </summary>
        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 系统库管理
        /// </summary>
        public string Message
        {
            get
            {
                return Properties.Resources.String_SystemLibraryManage;
            }
        }

        public string Name
        {
            get
            {
                // A fixed string, unlike the sub-items that return their type name.
                return "SystemLibCommand";
            }
        }

        /// <summary>
        /// 【当用户单击按钮时运行该方法，主要包括接口调用、打开窗体等命令执行代码】
        /// </summary>
        public void OnClick()
        {
            // The stored application, which may be null, is passed to the form.
            SystemLibManageForm systemLibManageForm = new SystemLibManageForm(hk);
            systemLibManageForm.ShowDialog();
            systemLibManageForm.Dispose();
        }

        /// <summary>
        /// 【在插件初始化时调用,在插件加载时会调用Oncreate方法,它会通过钩子变量hook得到主窗体对象】
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            // A null hook leaves any earlier application in place.
            if (hook != null)
            {
                this.hk = hook;
            }
        }

        /// <summary>
        /// 系统库管理
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_SystemLibraryManage;
            }
        }
		#endregion
	}
}
