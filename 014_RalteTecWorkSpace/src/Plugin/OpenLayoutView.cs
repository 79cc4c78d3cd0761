using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    /// <summary>
    /// 打开当前文档的布局视图（与工作空间树上文档的“布局视图”菜单相同）
    /// </summary>
    public class OpenLayoutView : ICommand, IPlugin
    {
        private IApplication hk = null;

        #region ICommand 成员
        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_LayoutView_16; }
        }
        public string Caption
        {
            get { return Resources.String_LayoutView + "(&L)"; }
        }
        public string Category
        {
            get { return Resources.String_CommonTools; }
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
            get { return Resources.String_LayoutView; }
        }
        public string Name
        {
            get { return "OpenLayoutView"; }
        }
        public string Tooltip
        {
            get { return Resources.String_LayoutView; }
        }
        public void OnClick()
        {
            if (hk != null && hk.WorkSpaceEngine != null)
            {
                hk.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewLayout", hk.Document);
            }
        }
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
            }
        }
        #endregion
    }
}
