/*
 * A plugin command that adds a map bookmark through the bookmark dock view. OnCreate keeps the
 * application hook and subscribes to content-view changes, so the command is enabled only while
 * the active view is a map view. OnClick finds or creates the BookMarkView dock window,
 * initialising it with the active map on first creation. It then asks the view's bookMarkCtr to
 * add a bookmark.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

using DevExpress.XtraNavBar;



using RalteTec.GISControl;

using RalteTec.GeoObjects;

using RalteTec.MapEditor.Plugin;

using RalteTec.MapEditor;

using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin

{
	/// <summary>
	/// 添加书签
	/// </summary>

    public class CmdBookMarkAdd : ICommand,IPlugin
    {
        /// <summary>
        /// This is the application hook saved by OnCreate. OnClick and the view-change handler use
        /// it without a null check, so OnCreate must have run with a non-null hook first.
        /// </summary>
        private PluginEngine.IApplication hk;

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get 
            {
                // Uses the _32 image when the application is in ribbon mode and the _16 image
                // otherwise.
                return PluginEngine.Application.IsRibbon ? Desktop.Resources.Png_AddBookmark_32 : Desktop.Resources.Png_AddBookmark_16;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_AddBookMark; }
        }

        public string Category
        {
            get { return Properties.Resources.String_BookmarkTool; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            // Always false here. The command is turned on and off through PluginEnable in the
            // view-change handler instead.
            get { return false; }
        }

        public string Message
        {
            get { return Properties.Resources.String_AddBookMark; }
        }

        public string Name
        {
            get { return "CmdAddBookMark"; }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_AddBookMark; }
        }


        public void OnClick()
        {
            PluginEngine.IDockWindow pwBookMark = null;

            // Dock windows are keyed by the BookMarkView type name string. CreateDockWindow below
            // uses the same key, so later lookups find the window.
            hk.PluginContainer.DockWindows.TryGetValue(typeof(BookMarkView).ToString(), out pwBookMark);

            if (pwBookMark == null)
            {
                // The view is initialised only when it is first created. The cast to
                // IMapContentsView assumes the active view is a map view, which holds while the
                // handler keeps the command enabled.
                pwBookMark = hk.PluginContainer.CreateDockWindow(typeof(BookMarkView).ToString());
                (pwBookMark as Plugin.BookMarkView).bookMarkCtr.InitialMapMarkView((hk.ActiveContentsView as PluginEngine.IMapContentsView).MapControl.ActiveMap);
            }

            ///调用视图的创建书签接口；
            if (pwBookMark != null && pwBookMark is Plugin.BookMarkView)
            {
                (pwBookMark as Plugin.BookMarkView).bookMarkCtr.AddBookMark(null);

            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook == null)
            { 
                return;
            }
            hk = hook;

            // The handler stays attached for the plugin's lifetime, because nothing shown here
            // unsubscribes it.
            hk.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);

            return;
        }

        void PluginContainer_ContentsViewChangedEvent(PluginEngine.IContentsView contentsView, PluginEngine.IContentsView oldContentsView)
        {
            // A null view and a non-map view are treated alike: both disable the command.
            if (contentsView != null && contentsView is PluginEngine.IMapContentsView)
            {
                hk.PluginContainer.PluginEnable(this, true);
            }
            else
            {
                hk.PluginContainer.PluginEnable(this, false);

            }

        }
        #endregion 

    }
}
