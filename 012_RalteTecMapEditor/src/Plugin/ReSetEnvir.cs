/*
 * A settings command that shows the directory environment settings in a modal window with a
 * property grid. It is always enabled and does not subscribe to state changes, so it works
 * whatever view is active. Its icon depends on the UI mode: the 32-pixel image in a ribbon
 * interface, the 16-pixel image otherwise.
 */
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
using System.Drawing;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 打开系统环境
    /// </summary>
    public class ReSetEnvir : ICommand
    {
        #region ICommand 成员

        private IApplication hk = null;

        /// <summary>
        /// 命令类型
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // Ribbon buttons get the large icon; menus and toolbars get the small one.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return RalteTec.Desktop.Resources.Png_DirEnvironment_32;
                }
                else
                {
                    return RalteTec.Desktop.Resources.Png_DirEnvironment_16;
                }
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The "(&C)" suffix makes C the access key for the caption.
                return Resources.String_CatalogEnvironment + "(&C)";
            }
        }
        /// <summary>
        /// 命令路径
        /// </summary>
        public string Category
        {
            get
            {
                return Resources.String_Setting;
            }
        }
        /// <summary>
        /// 命令是否可用
        /// </summary>
        public bool Checked
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool Enabled
        {
            // Always true, because nothing in this command depends on an open map.
            get { return true; }
        }
        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get
            {
                return Resources.String_CatalogEnvironment;
            }
        }
        /// <summary>
        /// 命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "ReSetEnvir";
            }
        }

        /// <summary>
        /// 执行命令操作
        /// </summary>
        /// <param name="hook">命令应用的地图窗口</param>
        public void OnCreate(IApplication hook)
        {
            // A null hook is ignored, leaving hk unchanged.
            if (hook != null)
            {
                hk = hook;
                 
            }
        }
        /// <summary>
        /// 提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_CatalogEnvironment;
            }
        }

        /// <summary>
        /// 设置目录环境：在窗口中修改当前、系统、库和临时目录
        /// </summary>
        public void OnClick()
        {
            // The using block disposes the form, and with it the grid added to its Controls, once
            // the dialog closes.
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                form.Text = Resources.String_CatalogEnvironment;
                form.Size = new Size(420, 300);
                form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                System.Windows.Forms.PropertyGrid grid = new System.Windows.Forms.PropertyGrid();
                grid.Dock = System.Windows.Forms.DockStyle.Fill;
                // The grid edits the shared GisEnv object directly: each committed property value
                // is written to that instance, with no separate confirm or cancel step.
                grid.SelectedObject = RalteTec.GeoDataBase.Config.EnvConfig.GisEnv;
                form.Controls.Add(grid);
                // Shown modally, so OnClick returns only after the user closes the window.
                form.ShowDialog();
            }
        }

        #endregion
    }
}
