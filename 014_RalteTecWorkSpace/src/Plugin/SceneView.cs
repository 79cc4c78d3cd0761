/*
 * Hosts the 3D scene view as a contents view. OnCreate builds the scene view control and hands it
 * the application. OnClose empties the scene control and clears it from the workspace panel. It
 * keeps no tool state of its own and does nothing on activation.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public class SceneView : ISceneContentsView
    {
        #region 变量声明

        private SceneViewCtrl mvCtrl;
        private IApplication app;

        #endregion

        #region 方法实现

        #endregion

        #region IContentsView接口实现

        public ITool ActiveTool
        {
            get { return null; }
            // Reads always return null and writes are ignored.
            set { }
        }

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_SceneView_16; }
        }
        public string Caption
        {
            get { return Resources.String_MapView; }
        }
        public bool ControlBox
        {
            get { return true; }
        }
        public bool InitCreate
        {
            get { return false; }
        }
        public string Name
        {
            get { return ToString(); }
        }
        public Control ObjecthWnd
        {
            get { return mvCtrl; }
        }
        public void OnActive(bool isActive)
        {
        }
        /// <summary>
        /// Needs OnCreate to have run first, because mvCtrl is dereferenced directly here, unlike
        /// in SceneControl.
        /// </summary>
        public void OnClose()
        {
            //关闭的时候先移除所有的扩展，让内部的事件得以清空
            mvCtrl.sceneControl1.RemoveAll();
            WorkSpacePanel.ClearSceneControl(mvCtrl.sceneControl1);
        }
        public void OnCreate(IApplication hook)
        {
            app = hook;
            mvCtrl = new SceneViewCtrl();
            mvCtrl._hk = app;
        }
        #endregion

        #region ISceneContentsView 成员

        public RalteTec.Scene3D.SceneControl SceneControl
        {
            get
            {
                // Returns null before OnCreate instead of throwing.
                if (mvCtrl == null)
                    return null;
                return mvCtrl.sceneControl1;
            }
        }

        #endregion
    }
}
