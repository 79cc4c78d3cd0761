/*
 * Supplies a dock window, docked left by default and not opened at startup, that hosts a
 * WaterEffectManageUIPanel for the active 3D scene. OnCreate builds the panel once, subscribes to
 * the document's ClosedDocument event, and has the panel display the current scene's water
 * effects. Closing the document makes the plugin container destroy this window; OnDestroy releases
 * the panel, unsubscribes, and clears the field so a later OnCreate starts over.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.TDEEditor.Plugin
{
    using PluginEngine;
    /// <summary>
    /// 水效果管理
    /// </summary>
    public class WaterEffectManageView : IDockWindow, IPlugin
    {
        #region 属性应用

        /// <summary>
        /// 资源图片
        /// </summary>
        public Bitmap Bitmap
        {
            // The 16-pixel icon comes from the project resources.
            get { return Properties.Resources.Png_WaterEffectsManage_16; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_WaterEffectManage; }
        }

        /// <summary>
        /// 窗体实例
        /// </summary>
        public Control ChildHWND
        {
            get { return panel; }
        }

        /// <summary>
        /// 默认视图靠放位置
        /// </summary>
        public DockingStyle DefaultDock
        {
            get { return DockingStyle.Left; }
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
            get { return @"WaterEffectManageView"; }
        }

        /// <summary>
        /// 活动状态
        /// </summary>
        /// <param name="isActive">是否活动</param>
        public void OnActive(bool isActive)
        { }
        #endregion

        #region 方法应用

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // A panel is built only when the active contents view is a scene view; with any
                // other view, or none, ChildHWND stays null.
                if (null != app && null != app.ActiveContentsView && app.ActiveContentsView is ISceneContentsView)
                {
                    RalteTec.Scene3D.SceneControl scene = (app.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (scene != null)
                    {
                        // Only the first successful call creates the panel and subscribes, so the
                        // ClosedDocument handler is attached once, while DisplayWaterManageView
                        // runs on every call with the current scene.
                        if (panel == null)
                        {
                            panel = new WaterEffectManageUIPanel(app);
                            app.Document.ClosedDocument += new RalteTec.GeoMap.Document.ClosedDocumentHandle(Document_ClosedDocument);
                        }
                        panel.DisplayWaterManageView(app, scene);
                    }
                }
            }
        }

        /// <summary>
        /// Document_ClosedDocument
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Document_ClosedDocument(object sender, EventArgs e)
        {
            // Closing the document removes this window from the plugin container.
            app.PluginContainer.DestroyDockWindow(this);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void OnDestroy()
        {
            if (panel != null)
            {
                // The panel is released before the unsubscribe and before the field is cleared, so
                // it is released while still referenced here.
                panel.OnDestroy();
                // A new delegate instance still removes the earlier subscription, because
                // delegates compare equal by target and method.
                app.Document.ClosedDocument -= new RalteTec.GeoMap.Document.ClosedDocumentHandle(Document_ClosedDocument);
                // Clearing the field lets a later OnCreate build a fresh panel and subscribe
                // again.
                panel = null;
            }
        }
        #endregion
        #region 变量申明

        /// <summary>
        /// 面板
        /// </summary>
        public WaterEffectManageUIPanel panel;
        private IApplication app;
        #endregion
    }
}
