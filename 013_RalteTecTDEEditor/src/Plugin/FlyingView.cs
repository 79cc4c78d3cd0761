/*
 * Manages a dockable fly-through window whose panel holds one path-fly control per scene view. It
 * shows only the control of the currently active view. FlyingView creates the panel the first time
 * it is set up while a scene view is active, and it closes itself when the document closes. The
 * panel reacts to view switches: it shows the matching control, creating it if needed, or hides
 * all controls for non-scene views. When a scene view closes, the panel disposes that view's
 * control. Once no controls remain, it destroys the dock window, found by FlyingView's full type
 * name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using ClosedDocumentHandle = RalteTec.GeoMap.Document.ClosedDocumentHandle;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 漫游控制界面
    /// </summary>
    public class FlyingUIPanel : Panel
    {
        /// <summary>
        /// 飞翔漫游控制工具条
        /// </summary>
        public PathFlyCtrl pathFlyCtrl = null;
        /// <summary>
        /// The application this panel was created for; DisplayFlyingView and both event handlers
        /// work through it rather than through the hook argument.
        /// </summary>
        private IApplication app = null;
        /// <summary>
        /// 视图和漫游控制面板对应关系
        /// </summary>
        public Dictionary<SceneControl, PathFlyCtrl> ctrlLst = new Dictionary<SceneControl, PathFlyCtrl>(); 

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hook">应用程序</param>
        public FlyingUIPanel(IApplication hook)
        {
            // The handlers subscribed here are removed in OnDestroy.
            app = hook;
            if (app != null)
            {
                // Both handlers are removed in OnDestroy with newly built delegates; these compare
                // equal to the originals because they share target and method.
                app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                app.PluginContainer.ContentsViewClosingEvent += new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
            }
        }

        /// <summary>
        /// 销毁所有漫游控制面板
        /// </summary>
        public void OnDestroy()
        {
            // Removes the subscriptions and tells each fly control to stop; the controls stay in
            // the dictionary and in this panel's Controls collection.
            if (app != null)
            {
                app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                app.PluginContainer.ContentsViewClosingEvent -= new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
            }
            // Controls already removed by the closing handler are no longer in the dictionary, so
            // only controls of still-open views are told to stop.
            foreach(PathFlyCtrl p in ctrlLst.Values)
            {
                p.OnDestroy();
            }
        }

        /// <summary>
        /// 显示面板
        /// </summary>
        /// <param name="hook">应用程序</param>
        /// <param name="sceneCtrl">场景视图</param>
         public void DisplayFlyingView(IApplication hook, SceneControl sceneCtrl)
        {
            // With a null sceneCtrl or no application, nothing changes, not even the hiding of the
            // current control.
            if (app != null && sceneCtrl != null)
            {
                //隐藏之前控制面板
                foreach (PathFlyCtrl c in ctrlLst.Values)
                {
                    // Every control is hidden first, so at most one stays visible after this call.
                    c.Visible = false;
                }

                //获取当前视图对应控制面板
                pathFlyCtrl = null;
                // The scene control is the dictionary key; when no entry exists, TryGetValue
                // leaves pathFlyCtrl null and a new control is built.
                ctrlLst.TryGetValue(sceneCtrl, out pathFlyCtrl);
                if (pathFlyCtrl == null)
                {
                    // New controls fill the panel and are added both to Controls and to the
                    // dictionary, so later calls for the same view reuse them.
                    pathFlyCtrl = new PathFlyCtrl(app);
                    pathFlyCtrl.Dock = DockStyle.Fill;
                    this.Controls.Add(pathFlyCtrl);//添加视图
                   
                    ctrlLst.Add(sceneCtrl, pathFlyCtrl);//添加到字典
                }

                //设置视图可见
                pathFlyCtrl.Visible = true;
            }
        }

         /// <summary>
         /// Removes the fly control of a closing scene view and tears down the dock window after
         /// the last one goes.
         /// </summary>
         private void PluginContainer_ContentsViewClosingEvent(IContentsView contentsView, ContentsViewClosingEventArgs args)
         {
             // Closes caused by the main MDI form shutting down are skipped, leaving controls and
             // the dock window to the normal destroy path.
             if (contentsView is ISceneContentsView&&args.CloseReason!=CloseReason.MdiFormClosing)
             {
                 SceneControl sceneCtrl = (contentsView as ISceneContentsView).SceneControl;
                 if (sceneCtrl != null)
                 {
                     PathFlyCtrl pCtrl = null;
                     ctrlLst.TryGetValue(sceneCtrl,out pCtrl);

                     if (pCtrl != null)
                     {
                         ctrlLst.Remove(sceneCtrl);
                         // The control is disposed, then taken out of the panel's Controls.
                         pCtrl.Dispose();
                         this.Controls.Remove(pCtrl);
                     }

                     //如果当前窗口已经都关闭，则释放飞翔窗口
                     IDockWindow dock = null;
                     // Dock windows are keyed by type-name string, so the lookup uses
                     // "RalteTec.TDEEditor.Plugin.FlyingView".
                     app.PluginContainer.DockWindows.TryGetValue(typeof(FlyingView).ToString(), out dock);
                     // The dock window is destroyed only when it exists and the dictionary is
                     // empty, e.g. after closing the last of two scene views.
                     if (dock != null && ctrlLst.Count == 0)
                     {
                         app.PluginContainer.DestroyDockWindow(dock);
                     }
                 }
             }
         }

        /// <summary>
        /// 视图切换事件
        /// </summary>
        /// <param name="contentsView">当前视图</param>
        /// <param name="oldContentsView">之前的视图</param>
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // Nothing happens unless the fly-through dock window is currently open, so switching
            // views never creates it.
            if (app != null)
            {
                IDockWindow dock = null;
                app.PluginContainer.DockWindows.TryGetValue(typeof(FlyingView).ToString(), out dock);
                if (dock != null)
                {
                    if (contentsView is ISceneContentsView)
                    {
                        SceneControl sceneCtrl = (contentsView as ISceneContentsView).SceneControl;
                        // The call goes through the dock window's panel field, which is the panel
                        // that owns these handlers when the window was created by
                        // FlyingView.OnCreate.
                        if (sceneCtrl != null)
                        {
                            (dock as FlyingView).panel.DisplayFlyingView(app, sceneCtrl);
                        }
                    }
                    else
                    {
                        // Switching to a view that is not a scene view hides every fly control but
                        // keeps them for later reuse.
                        foreach(PathFlyCtrl p in ctrlLst.Values)
                        {
                            p.Visible = false;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 漫游控制面板。
    /// </summary>
    public class FlyingView : IDockWindow
    {
        /// <summary>
        /// 飞翔窗口
        /// </summary>
        public FlyingUIPanel panel = null;

        /// <summary>
        /// Set in OnCreate; later used to unsubscribe from the document and to destroy this window.
        /// </summary>
        private IApplication app = null;

        #region IDockWindow 成员

        /// <summary>
        /// 窗口图标
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get {
                return Properties.Resources.Png_PathFly_16;
            }
        }

        /// <summary>
        /// 窗口标题
        /// </summary>
        public string Caption
        { 
            get
            {
                return Properties.Resources.String_FlyManager;
            }
        }

        /// <summary>
        /// 窗口控件
        /// </summary>
        public Control ChildHWND
        {
            // The hosted control is null until OnCreate has run with an active scene view.
            get { return panel; }
        }

        /// <summary>
        /// 初始的停靠类型
        /// </summary>
        public DockingStyle DefaultDock
        {
            // The window initially docks on the right.
            get { return DockingStyle.dsRight; }
        }

        /// <summary>
        /// 在应用程序创建时就初始化
        /// </summary>
        public bool InitCreate
        {
            // False, so the window is not built at application start-up.
            get { return false; }
        }

        /// <summary>
        /// 窗口名称
        /// </summary>
        public string Name

        {   get  { return "FlyingView";}
        }
     
        /// <summary>
        /// 窗口激活事件
        /// </summary>
        /// <param name="isActive">在活着状态</param>
        public void OnActive(bool isActive)
        {
         
        }

        /// <summary>
        /// 创建一个新的实例
        /// </summary>
        /// <param name="hook">应用程序</param>
        public void OnCreate(IApplication hook)
        { 
            // Without an active scene view with a scene control, no panel is created and ChildHWND
            // stays null.
            if (hook != null)
            {
                app = hook;
                if (app != null && app.ActiveContentsView != null)
                {
                    if (app.ActiveContentsView is ISceneContentsView)
                    {
                        //如果是场景窗口，那么显示相应的视图对应的飞翔UI。
                        SceneControl sceneCtrl = (app.ActiveContentsView as ISceneContentsView).SceneControl;
                        if (sceneCtrl != null)
                        {
                            // The panel and the document-closed subscription are created only
                            // once; later calls reuse the panel and just switch the displayed
                            // view.
                            if (panel == null)
                            {
                                panel = new FlyingUIPanel(app);

                                //监听文档关闭事件
                                app.Document.ClosedDocument += new ClosedDocumentHandle(Document_ClosedDocument);
                            }

                            // Shows, and if needed creates, the fly control for the scene view
                            // that is active now.
                            panel.DisplayFlyingView(app, sceneCtrl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 文档关闭事件
        /// </summary>
        void Document_ClosedDocument(object sender, EventArgs e)
        {
            //关闭漫游窗口
            app.PluginContainer.DestroyDockWindow(this);
        }

        /// <summary>
        /// 销毁窗口
        /// </summary>
        public void OnDestroy()
        {
            // With no panel, OnDestroy does nothing, including no unsubscribing, which matches
            // OnCreate subscribing only when it built the panel.
            if (panel != null)
            {
                panel.OnDestroy();
                // Uses a new delegate for the same method, which equals the one added in OnCreate,
                // so the subscription is removed.
                app.Document.ClosedDocument -= new ClosedDocumentHandle(Document_ClosedDocument);
                // Clearing the field lets a later OnCreate build a fresh panel and subscribe
                // again.
                panel = null;
            }
        }

        #endregion
    }
}
