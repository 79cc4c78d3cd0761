using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;

namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// 填图项目工作空间（停靠窗口）：承载项目目录树 XtraEditTreeControl。
    /// </summary>
    public class CLDockEditTreeView : IDockWindow
    {
        private XtraEditTreeControl workSpace;

        /// <summary>项目目录树</summary>
        public XtraEditTreeControl WorkSpace
        {
            get { return workSpace; }
        }

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_WorkSpace_16; }
        }

        public string Caption
        {
            get { return "填图项目"; }
        }

        public Control ChildHWND
        {
            get { return workSpace; }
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
            if (hook != null)
                workSpace = new XtraEditTreeControl(hook);
        }

        public void OnDestroy()
        {
            if (workSpace != null)
                workSpace.Dispose();
            workSpace = null;
        }
    }
}
