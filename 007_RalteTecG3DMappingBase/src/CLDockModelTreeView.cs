using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;

namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// 模型目录（停靠窗口）：承载数据源、数据库与模型的目录树 XtraModelTreeControl。
    /// </summary>
    public class CLDockModelTreeView : IDockWindow
    {
        private XtraModelTreeControl modelTree;

        /// <summary>模型目录树</summary>
        public XtraModelTreeControl ModelTree
        {
            get { return modelTree; }
        }

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RalteTecCatalog_16; }
        }

        public string Caption
        {
            get { return "模型目录"; }
        }

        public Control ChildHWND
        {
            get { return modelTree; }
        }

        public DockingStyle DefaultDock
        {
            get { return DockingStyle.Left; }
        }

        public bool InitCreate
        {
            get { return true; }
        }

        public string Name
        {
            get { return ToString(); }
        }

        public void OnActive(bool isActive)
        {
        }

        public void OnCreate(IApplication hook)
        {
            modelTree = new XtraModelTreeControl(hook);
        }

        public void OnDestroy()
        {
            if (modelTree != null)
                modelTree.Dispose();
            modelTree = null;
        }
    }
}
