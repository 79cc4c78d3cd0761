/*
 * Supplies a dock window, docked at the bottom by default and not opened at startup, whose content
 * is a SceneReferUI built from the application hook. Unlike the scene-dependent panels, OnCreate
 * needs no active scene and builds a new control on every call. OnDestroy passes the release on to
 * the control but keeps the reference.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 设置场景关联
    /// </summary>
    public class SceneReferPlugin : IDockWindow, IPlugin
    {
        #region 属性应用

        /// <summary>
        /// 资源图片
        /// </summary>
        public Bitmap Bitmap
        {
            // Null means the window shows no icon.
            get { return null; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_SetSceneRelation; }
        }

        /// <summary>
        /// 窗体实例
        /// </summary>
        public Control ChildHWND
        {
            get { return control; }
        }

        /// <summary>
        /// 默认视图靠放位置
        /// </summary>
        public DockingStyle DefaultDock
        {
            get { return DockingStyle.Bottom; }
        }

        /// <summary>
        /// 是否自启动
        /// </summary>
        public bool InitCreate
        {
            get { return false; }
        }

        /// <summary>
        /// 插件名
        /// </summary>
        public string Name
        {
            get { return @"SceneReferPlugin"; }
        }

        /// <summary>
        /// 活动状态
        /// </summary>
        /// <param name="isActive">是否活动</param>
        public void OnActive(bool isActive)
        {
        }

        #endregion

        #region 方法应用

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            hk = hook;
            // Every call constructs a new SceneReferUI, and ChildHWND returns whichever one was
            // built last.
            control = new SceneReferUI(hk);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void OnDestroy()
        {
            if (control != null)
            {
                // The reference is not cleared after release, so ChildHWND still returns the
                // released control.
                control.OnDestroy();
            }
        }

        #endregion

        #region 变量申明

        IApplication hk;
        private SceneReferUI control;

        #endregion
    }
}
