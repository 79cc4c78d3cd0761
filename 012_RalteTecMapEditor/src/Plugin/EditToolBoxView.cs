/*
 * Docking-window plugin that hosts the editing toolbox. The host reads its bitmap, caption and
 * left-dock default from the properties. OnCreate stores the application and builds the
 * EditToolBoxUserControl that ChildHWND exposes. OnDestroy disposes that control.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class EditToolBoxView: IDockWindow, IPlugin
     { 
        private IApplication hk = null;
        private EditToolBoxUserControl _ChildHWND=null;


        #region IDockWindow 成员

        /// <summary>
        /// 显示资源
        /// </summary>
        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_ToolBox_16; }
        }


        public string Caption
        {
            get
            {
                return Plugin.Properties.Resources.String_EditToolsBox;
            }
        }


        /// <summary>
        /// 子窗口
        /// </summary>
        public Control ChildHWND
        {
            get { return _ChildHWND; }
        }

        public DockingStyle DefaultDock
        {
            get
            {
                return DockingStyle.Left;
            }
        }

        public bool InitCreate
        {
            get { return false; }
        }

        public string Name
        {
            get {return "";}
        }
       
        /// <summary>
        /// OnActive
        /// </summary>
        public void OnActive(bool isActive)
        {
 
        }
        
        /// <summary>
        /// 初始化编辑工具箱控件
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            hk = hook;
            // ChildHWND returns null until this runs.
            _ChildHWND = new EditToolBoxUserControl(hk);
        }
        #endregion

        #region IPlugin 成员

        public void OnDestroy()
        {
            // Disposing saves the toolbox layout and detaches the control from the host's events.
            if (_ChildHWND != null)
            {
                _ChildHWND.Dispose();
            }
        }

        #endregion
    }
}
