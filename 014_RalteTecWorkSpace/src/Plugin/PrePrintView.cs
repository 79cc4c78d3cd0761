using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    /// <summary>
    /// 打印预览：地图视图交给地图编辑插件，其他视图交给布局编辑插件（与Print相同）
    /// </summary>
    public class PrePrintView : ICommand, IPlugin
    {
        private IApplication hk = null;

        #region ICommand 成员
        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_PrintPreView_16; }
        }
        public string Caption
        {
            get { return Resources.String_PrintPreview + "(&V)"; }
        }
        public string Category
        {
            get { return Resources.String_Print; }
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
            get { return Resources.String_PrintPreview; }
        }
        public string Name
        {
            get { return "PrePrintView"; }
        }
        public string Tooltip
        {
            get { return Resources.String_PrintPreview; }
        }
        public void OnClick()
        {
            if (CommMethods.IsMapView(hk))
            {
                if (CommMethods.HasLoadedMapEditor(hk))
                {
                    IFunction fun = CommMethods.GetMapEditorFunction(hk);
                    if (fun != null)
                        fun.Invoke("PrePrintView", hk);
                }
            }
            else
            {
                if (CommMethods.HasLoadedLayoutEditor(hk))
                {
                    IFunction fun = CommMethods.GetLayoutEditorFunction(hk);
                    if (fun != null)
                        fun.Invoke("PrePrintView", hk);
                }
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
