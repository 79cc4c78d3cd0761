/*
 * A plugin command that opens bookmark management in the BookMarkView dock window. Like the add
 * commands, OnCreate stores the hook and subscribes to content-view changes, and the handler
 * enables the command only when the active view is a map view. OnClick creates and initialises the
 * dock window on first use, then calls ManageBookMark on its bookMarkCtr.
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
	/// 管理书签
	/// </summary>
    public class CmdBookMarkManage :ICommand,IPlugin
    {
        /// <summary>
        /// This hook comes from OnCreate. Both OnClick and the handler dereference it without a
        /// null check.
        /// </summary>
        private PluginEngine.IApplication hk;

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get 
            {
                // Uses the _32 image in ribbon mode and the _16 image otherwise.
                return PluginEngine.Application.IsRibbon ? Desktop.Resources.Png_BookmarkManage_32 : Desktop.Resources.Png_BookmarkManage_16;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_BookmarkManagement; }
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
            // Always false. The container enables the command through PluginEnable in the
            // view-change handler.
            get { return false; }
        }

        public string Message
        {
            get { return Properties.Resources.String_BookmarkManagement; }
        }

        public string Name
        {
            get { return "CmdRefreshBookMark"; }
        }

        public string Tooltip
        {
            // The tooltip reads a different resource string from the one used by Caption and
            // Message.
            get { return Properties.Resources.String_ManageMapBookmark; }
        }


        public void OnClick()
        {
            PluginEngine.IDockWindow pwBookMark = null;

            // The key is the BookMarkView type name string, the same one used by the add commands,
            // so they share one window.
            hk.PluginContainer.DockWindows.TryGetValue(typeof(BookMarkView).ToString(), out pwBookMark);

            //管理视图没创建则先自动创建
            if (pwBookMark == null)
            {
                // The cast to IMapContentsView assumes a map view is active, which holds while the
                // command is enabled by the handler below.
                pwBookMark = hk.PluginContainer.CreateDockWindow(typeof(BookMarkView).ToString());
                (pwBookMark as Plugin.BookMarkView).bookMarkCtr.InitialMapMarkView((hk.ActiveContentsView as PluginEngine.IMapContentsView).MapControl.ActiveMap);
            }

            // The type test also covers a window registered under this key that is not a
            // BookMarkView; in that case the click does nothing further.
            if (pwBookMark != null && pwBookMark is Plugin.BookMarkView)
            {
                (pwBookMark as Plugin.BookMarkView).bookMarkCtr.ManageBookMark();

            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook == null)
            {
                return;
            }

            hk = hook;

            hk.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);

            return;
        }

        void PluginContainer_ContentsViewChangedEvent(PluginEngine.IContentsView contentsView, PluginEngine.IContentsView oldContentsView)
        {
            if (contentsView != null && contentsView is PluginEngine.IMapContentsView)
            {
                hk.PluginContainer.PluginEnable(this, true);  //当当前的内容视图切换为“地图视图”可用

                PluginEngine.IDockWindow pwBookMark = null;

                // This uses the same key as OnClick. If the bookmark view already exists, the
                // handler returns right away.
                hk.PluginContainer.DockWindows.TryGetValue(typeof(BookMarkView).ToString(), out pwBookMark);

                if (pwBookMark != null && pwBookMark is Plugin.BookMarkView)
                {
                    return ;
                }

            }
            else
            {
                // Any view that is null or not a map view disables the command.
                hk.PluginContainer.PluginEnable(this, false);
            }

        }
        #endregion 

    }
}
