/*
 * Implements a plugin command that sets the content view's preview zoom track bar to 2 when
 * clicked. The host must call OnCreate first to hand over the application; OnClick then finds the
 * registered content view through that application's plugin container. The remaining members
 * return fixed display values.
 */
namespace RalteTec.GDBManager.Plugin
{
    #region 视图显示方式命令区域
    /// <summary>
    /// 视图缩小命令。
    /// </summary>
    internal class ViewSmallSize : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region 私有变量

        /// <summary>
        /// Host application from OnCreate; while it is null, OnClick does nothing.
        /// </summary>
        private RalteTec.PluginEngine.IApplication app;
        
        #endregion

        #region 重载实现类 - ICommand成员

        /// <summary>
        /// 获取一个图象句柄（位图命令）。
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_SmallImage_16; }
        }

        /// <summary>
        /// 获取或设置当前命令的显示只题。
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_SmallBitmap; }
        }

        /// <summary>
        /// 获取当前命令的分组类名。
        /// </summary>
        public string Category
        {
            get { return Properties.Resources.String_Standard; }
        }

        /// <summary>
        /// 获取当前命令的打钩状态。
        /// </summary>
        public bool Checked
        {
            // Always unchecked, whatever the preview's current zoom value is.
            get { return false; }
        }

        /// <summary>
        /// 获取命令当前的启用状态。
        /// 
        /// true启用，flase为禁用
        /// </summary>
        public bool Enabled
        {
            get { return true; }
        }

        /// <summary>
        /// 获取命令内容的文本描述。
        /// </summary>
        public string Message
        {
            get { return ""; }
        }

        /// <summary>
        /// 获取当前的命令名
        /// </summary>
        public string Name
        {
            // The class has no ToString override, so this returns the full type name,
            // RalteTec.GDBManager.Plugin.ViewSmallSize.
            get { return ToString(); }
        }

        /// <summary>
        /// 获取命令提示信息。
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_SmallBitmap; }
        }

        /// <summary>
        /// 执行命令的功能。
        /// </summary>
        public void OnClick()
        {
            if (app != null)
            {
                RalteTec.PluginEngine.IContentsView v = null;
                // Content views are keyed by the full type name of their class, so this lookup
                // succeeds only if a CVContentView was registered under that key.
                if (app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out v))
                {
                    // The as-cast yields null for any other view type and is on null is false, so
                    // the zoom is set only on a real CVContentView.
                    if ((v as CVContentView) is CVContentView)
                    {
                        (v as CVContentView).DataCV.previewView.ZoomTrackBarValue = 2;
                    }
                }
            }
        }

        /// <summary>
        /// 初始化命令，以获得相关窗口中对象的引用。
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // The reference is kept for OnClick; calling again replaces it.
            app = hook;
        }
        #endregion
    }
    #endregion
}
