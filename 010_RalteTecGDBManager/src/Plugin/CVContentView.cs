using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.GDBManager.Plugin.Properties;

namespace RalteTec.GDBManager.Plugin
{
    /// <summary>
    /// 数据管理内容视图：目录树当前节点的数据预览、类信息与日志。
    /// 程序启动时创建，以类型全名为键。
    /// </summary>
    public class CVContentView : IContentsView
    {
        private DataContentView dataCV;

        /// <summary>视图中的数据内容控件</summary>
        internal DataContentView DataCV
        {
            get { return dataCV; }
        }

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RalteTecCatalog_16; }
        }

        public string Caption
        {
            get { return Resources.String_DataManage; }
        }

        public bool ControlBox
        {
            get { return false; }
        }

        public bool InitCreate
        {
            get { return true; }
        }

        public string Name
        {
            get { return ToString(); }
        }

        public Control ObjecthWnd
        {
            get { return dataCV; }
        }

        public void OnActive(bool isActive)
        {
        }

        public void OnClose()
        {
            if (dataCV != null && dataCV.xClsView != null)
                dataCV.xClsView.CloseAndSaveMetadata();
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
                dataCV = new DataContentView(hook);
        }
    }
}
