/*
 * A plugin command that adds a bookmark whose extent the user picks by interacting with the map.
 * It uses the same enabling scheme as CmdBookMarkAdd: OnCreate stores the hook and subscribes to
 * content-view changes, and the handler enables the command only for map views. On click it finds
 * or creates the BookMarkView dock window. It then installs a BookMarkCreateByInteractive tool,
 * built with the map control and the view's bookMarkCtr, as the control's base tool instead of
 * adding a bookmark directly.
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
	/// 添加书签，通过捕捉区域
	/// </summary>
    public class CmdBookMarkAdd2 : ICommand,IPlugin
    {
        #region ICommand 成员
        /// <summary>
        /// This hook is set in OnCreate and read in OnClick and the view-change handler without a
        /// null check.
        /// </summary>
        private PluginEngine.IApplication hk;
        public System.Drawing.Bitmap Bitmap
        {
            get 
            {
                // Uses the _32 image in ribbon mode and the _16 image otherwise.
                return PluginEngine.Application.IsRibbon ? Desktop.Resources.Png_AddBookmark_32 : Desktop.Resources.Png_AddBookmark_16;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_AddBookmarkInteractive; }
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
            // Always false here. Actual availability is switched through PluginEnable when the
            // content view changes.
            get { return false; }
        }

        public string Message
        {
            get { return Properties.Resources.String_AddBookmarkInteractive; }
        }

        public string Name
        {
            get { return "CmdBookMarkAdd2"; }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_AddBookmarkInteractive; }
        }


        public void OnClick()
        {
            // Unlike CmdBookMarkAdd, the active view is type-checked and its MapControl
            // null-checked before use, so a click without a map view does nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is PluginEngine.IMapContentsView)
            {
                 MapControl mapControl = (hk.ActiveContentsView as PluginEngine.IMapContentsView).MapControl;
                 if (mapControl != null)
                 {
                     PluginEngine.IDockWindow pwBookMark = null;
                     // The lookup uses the same type-name key as the other bookmark commands, so
                     // all of them share one BookMarkView window.
                     hk.PluginContainer.DockWindows.TryGetValue(typeof(BookMarkView).ToString(), out pwBookMark);

                     if (pwBookMark == null)
                     {
                         // On first creation the view is initialised with the active map of the
                         // control found above.
                         pwBookMark = hk.PluginContainer.CreateDockWindow(typeof(BookMarkView).ToString());
                         (pwBookMark as Plugin.BookMarkView).bookMarkCtr.InitialMapMarkView(mapControl.ActiveMap);
                     }

                //调用创建书签类BookMarkCreateByInteractive
                     if (pwBookMark != null && pwBookMark is Plugin.BookMarkView)
                     {
                         // The tool receives the map control and the view's bookMarkCtr, and the
                         // middle argument is passed as null.
                         BookMarkCreateByInteractive bmInetractive = new BookMarkCreateByInteractive(mapControl, null, (pwBookMark as Plugin.BookMarkView).bookMarkCtr);
                         mapControl.SetBasTool(bmInetractive);  //此时的基本操作是交互取框获取书签范围，因此在交互结束后给地图视图赋值书签的范围启动创建操作
                     }
                 }
            }

        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook == null)
            {
                return;
            }
            hk = hook;
            // Enabling depends entirely on this event. Until a content-view change fires, the
            // command keeps the state the container gives it.
            hk.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);

            return;
        }

        /// <summary>
        /// The command is enabled for map views and disabled otherwise, including when the new view
        /// is null.
        /// </summary>
        void PluginContainer_ContentsViewChangedEvent(PluginEngine.IContentsView contentsView, PluginEngine.IContentsView oldContentsView)
        {
            if (contentsView != null && contentsView is PluginEngine.IMapContentsView)
            {
                hk.PluginContainer.PluginEnable(this, true);
            }
            else
            {
                hk.PluginContainer.PluginEnable(this, false);//没有地图视图时不可用
            }

        }

        #endregion 

    }
}
