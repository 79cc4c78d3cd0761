/*
 * A dock-window plugin that docks the workspace tree on the left and ties it to application
 * events. OnCreate has to run first: it stores the host, builds the WorkSpacePanel and subscribes
 * the handlers. At load, a .mapx path given as the first command-line argument is opened and the
 * window title is rewritten. At closing, shutdown is cancelled if the tree refuses to close the
 * document. A "RecentDocument" group reopens picked files, and changing the contents view raises a
 * state change.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using RalteTec.WorkSpace;
using RalteTec.WorkSpace.Plugin.Properties;
using System.Drawing;
namespace RalteTec.WorkSpace.Plugin
{    
    public class DwWorkSpace : IDockWindow
    {
        /// <summary>
        /// Host application, set in OnCreate; every handler reads it.
        /// </summary>
        private IApplication app;       
        /// <summary>
        /// 工作空间面板
        /// </summary>
        private WorkSpacePanel wsTree;


        /// <summary>
        /// 获取工作空间帮助类
        /// </summary>
        public WorkSpacePanel WorkSpaceHelp
        {
            get { return wsTree; }
        }


        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_WorkSpace_16; }
        }

        public string Caption
        {
            get { return Resources.String_WorkSpace; }
        }

        public Control ChildHWND
        {
            // Returns the static WorkSpacePanel.Tree, not the wsTree instance built in OnCreate.
            get { return WorkSpacePanel.Tree; }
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
            // ToString is not overridden, so this is the full type name, the same string used as
            // the lookup key in OnLabelClicked.
            get { return this.ToString(); }
        }

        public void OnActive(bool isActive)
        {          
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            wsTree = new WorkSpacePanel(app);
            hook.ApplicationLoadedEvent += new ApplicationLoadedHandler(hook_ApplicationLoadedEvent);
            hook.ApplicationClosingEvent += new ApplicationClosingHandler(hook_ApplicationClosingEvent);

            // Add may return null, in which case recent-file clicks are never handled.
            IRecentFileGroup group = app.RecentFileManager.Add("RecentDocument", Resources.String_CurrentOpen, 5);
            if (group != null)
                group.RecentFileClickEvent += new RecentFileClickHandler(OnLabelClicked);

            app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }

        public void OnDestroy()
        {
            
        }

        #region 响应事件

        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            app.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        private void OnLabelClicked(IRecentFileGroup sender, string filePath)
        {
            // For a missing file the user is asked, and only a Yes removes the entry from the
            // group.
            if (!File.Exists(filePath))
            {
                if (DialogResult.Yes ==
                    XMessageBox.QuestionEx("\"" + filePath + "\"" + Resources.String_NotExistorMoved))
                    sender.Remove(filePath);
            }
            else
            {
                IDockWindow dw = null;
                app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out dw);                
                if (dw != null)
                {
                    DwWorkSpace dwws = dw as DwWorkSpace;
                    if (dwws != null)
                    {
                        // The chosen file opens only if the current document closes; a false from
                        // CloseDocument leaves everything as it was.
                        if (WorkSpacePanel.Tree.CloseDocument(false))
                            WorkSpacePanel.Tree.OpenDocument(filePath);
                    }
                }
            }
        }

        void hook_ApplicationLoadedEvent()
        {
            //打开作为命令参数传来的工程文件
            XTryCatch.DoTryCatch("", new MethodInvoker(() =>
            {
                // Only the first argument is checked, and its extension is compared in lower case,
                // so ".MAPX" also matches. The block runs inside XTryCatch.DoTryCatch.
                if (app.args != null && app.args.Length > 0 && app.args[0].ToLower().EndsWith(".mapx"))
                {
                    var mapxPath = app.args[0];
                    if (File.Exists(mapxPath))
                    {
                        app.Document.Close(false);
                        app.Document.Open(mapxPath);
                    }
                }
            }));
            // Example: the title "Old.mapx - Shell" has its text after the last " - " kept, which
            // gives "Shell", and becomes "New.mapx - Shell". A title with no " - " is kept whole
            // and gets the prefix. A document with no file name uses String_NewDoc.
            if (NewDocumentForm.ReadDisableAppTitle() != "1")
            {
                string filepath = app.Document.GetFilePath();
                string fname = Path.GetFileName(filepath);
                if (string.IsNullOrEmpty(fname))
                {
                    fname = Resources.String_NewDoc;
                }
                string title = app.Title;
                int nIndex = title.LastIndexOf(" - ");
                if (nIndex >= 0)
                {
                    title = title.Substring(nIndex + 3);
                }
                title = fname + " - " + title;
                app.Title = title;
            }           
        }

        void hook_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            // A false from CloseDocument, for example when the user declines to close, sets Cancel
            // so the application stays open.
            bool closed = WorkSpacePanel.Tree.CloseDocument(false);
            if (!closed)
            {
                args.Cancel = true;
            } 
        }
        #endregion
    }
}
