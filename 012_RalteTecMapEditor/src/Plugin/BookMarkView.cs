/*
 * Hosts a bookmark control as a dock window docked at the bottom, built only once the host
 * application is handed in through OnCreate. OnCreate stores the application, creates the control,
 * and wires two events: closing the document destroys this dock window, and choosing the map
 * preview entry in the workspace panel loads that map's bookmarks into the control.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.WorkSpaceEngine;
using RalteTec.WorkSpace;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    class BookMarkView : IDockWindow,IPlugin
    {
        #region IDockWindow 成员

        public Bitmap Bitmap
        {
            get
            {
                return global::RalteTec.Desktop.Resources.Png_BookmarkWnd_16;
            }
        }

        public string Caption
        {
            get
            {
                return global::RalteTec.MapEditor.Plugin.Properties.Resources.String_BookmarkView;
            }
        }

        public Control ChildHWND
        {
            get
            {
                return this.bookMarkCtr;
            }
        }

        public DockingStyle DefaultDock
        {
            get
            {
                return DockingStyle.DockBottom;
            }
        }

        public bool InitCreate
        {
            get 
            { 
                return false; 
            }
        }


        public string Name
        {
            get
            {
                return "BookMarkView";
            }
        }

        public void OnActive(bool isActive)
        {

        }

        /// <summary>
        /// With a null hook nothing is stored or subscribed, so ChildHWND stays null and neither
        /// handler ever runs.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;

                app.Document.ClosedDocument += new GeoMap.Document.ClosedDocumentHandle(Document_ClosedDocument);
               
                this.bookMarkCtr = new BookMarkCtr(app);

              WorkSpacePanel.MenuItemOnClickEvent += new MenuItemOnClickHandler(WorkSpacePanel_MenuItemOnClickEvent);

            }
        }

        /// <summary>
        /// Only the map preview menu type is handled, and only when the clicked item really is a
        /// Map; every other type name or item is ignored.
        /// </summary>
        void WorkSpacePanel_MenuItemOnClickEvent(string typeName, DocumentItem item)
        {
            switch(typeName)
            {
                case "RalteTec.WorkSpace.Style.PreviewMap":
                    if(item is Map)
                    {
                        this.bookMarkCtr.InitialMapMarkView(item as Map);
                    }
                    break;
                default :
                    break;
            }
        }
        
        /// <summary>
        /// 监听document 被关闭事件，销毁dock窗口实例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Document_ClosedDocument(object sender, EventArgs e)
        {
            // Uses the application stored in OnCreate, so this handler works only after a non-null
            // hook was passed.
            this.app.PluginContainer.DestroyDockWindow(this);
        }

        public void OnDestroy()
        {

        }
        #endregion

        /// <summary>
        /// Null until OnCreate runs with a non-null hook.
        /// </summary>
        public BookMarkCtr bookMarkCtr;

        private IApplication app = null;

    }
}
