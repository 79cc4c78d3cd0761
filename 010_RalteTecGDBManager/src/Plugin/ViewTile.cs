/*
 * Provides a plugin command that, when clicked, looks up the content view registered under the
 * CVContentView type name and sets its preview zoom track bar to 8. OnCreate must run first to
 * store the host application; until then OnClick does nothing.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GDBManager.Plugin.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace RalteTec.GDBManager.Plugin
{
    class ViewTile : ICommand, IPlugin
    {
        /// <summary>
        /// Stays null until OnCreate is called with the host application.
        /// </summary>
        private IApplication app = null;

        #region ICommond 成员

        /// <summary>
        /// 获取命令显示的位图
        /// </summary>
        /// <value>The bitmap.</value>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_Title_16; }
        }

        /// <summary>
        /// 获取命令的标题
        /// </summary>
        /// <value>The caption.</value>
        public string Caption
        {
            get { return Resources.String_SkeletMap; }
        }

        /// <summary>
        /// 获取命令类别
        /// </summary>
        /// <value>The category.</value>
        public string Category
        {
            get { return Resources.String_Standard; }
        }

        /// <summary>
        /// 命令是否被选中
        /// </summary>
        /// <value></value>
        public bool Checked
        {
            // The command is never shown as checked.
            get { return false; }
        }

        /// <summary>
        /// 命令是否可用
        /// </summary>
        /// <value></value>
        public bool Enabled
        {
            // The command is always enabled, whatever state the application is in.
            get { return true; }
        }

        /// <summary>
        /// 命令的详细信息
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            get { return ""; }
        }

        /// <summary>
        /// 获取命令名称
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            // ToString is not overridden here, so this returns the fully qualified type name of
            // ViewTile.
            get { return ToString(); }
        }

        /// <summary>
        /// 获取命令的提示信息
        /// </summary>
        /// <value>The tooltip.</value>
        public string Tooltip
        {
            get { return Resources.String_SkeletMap; }
        }

        /// <summary>
        /// 命令的点击事件
        /// </summary>
        public void OnClick()
        {
            if (app != null)
            {
                IContentsView view = null;
                // The dictionary key is the full type name string; if no entry matches,
                // TryGetValue leaves view null.
                app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out view);
                // A null or differently typed view fails this check, so a missing content view is
                // silently ignored.
                if (view is CVContentView)
                {
                    (view as CVContentView).DataCV.previewView.ZoomTrackBarValue = 8;
                }
            }

        }

        /// <summary>
        /// hook参数是该命令作为插件运行的应用程序的句柄
        /// </summary>
        /// <param name="hook">The hook.</param>
        public void OnCreate(IApplication hook)
        {
            // Keeps the handle for later OnClick calls.
            this.app = hook;
        }

        #endregion

    }
}
