/*
 * Dock window that hosts a ViewItemAttr control for viewing layer data attributes. It is docked on
 * the right and is not created at startup. OnCreate builds the control from the application hook
 * and also keeps the first such control in a static field, so other code can reach it through
 * ViewCtrl without holding the window.
 */
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 用于浏览图层数据属性信息
    /// </summary>
    public class DwViewItemAttr : IDockWindow
    {
        private IApplication app;
        private ViewItemAttr viaCtrl;

        public ViewItemAttr ViaCtrl
        {
            get { return viaCtrl; }
        }

        //返回图标属性
        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_ViewFieldValue_16; }
        }
        //返回标题属性
        public string Caption
        {
            get { return Properties.Resources.String_GraphicElemetAtt; }
        }
        //设置或返回嵌入窗体的指针
        public System.Windows.Forms.Control ChildHWND
        {
            get { return this.viaCtrl; }
        }
        //返回停泊停靠窗口依据
        public DockingStyle DefaultDock
        {
            get { return RalteTec.PluginEngine.DockingStyle.DockingStyleRight; }
        }
        //布尔标记，是否在启动软件时启动该窗口或控件程序
        public bool InitCreate
        {
            get { return false; }
        }
        //窗体唯一标识
        public string Name
        {
            // ToString is not overridden here, so this yields the full type name, and every
            // instance shares that name.
            get { return this.ToString(); }
        }
        //激活工作方式
        public void OnActive(bool isActive)
        {
        }
        //初始化人机交互工作模式
        public void OnCreate(IApplication hook)
        {
            this.app = hook;

            this.viaCtrl = new ViewItemAttr(app);
            // Only the first created control is kept, and later OnCreate calls leave the static
            // reference unchanged.
            if (viewCtrl == null)
            {
                viewCtrl = viaCtrl;
            }
        }

        //释放
        public void OnDestroy()
        {
        }

        /// <summary>
        /// Shared by all instances; it is null until some instance's OnCreate has run.
        /// </summary>
        static ViewItemAttr viewCtrl;

        static public ViewItemAttr ViewCtrl
        {
            get
            {
                return viewCtrl;
            }
        }

    }
}
