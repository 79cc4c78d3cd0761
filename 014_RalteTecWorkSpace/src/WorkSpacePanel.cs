/*
 * Binds the workspace tree to the host application. The constructor builds a WorkSpaceTree over
 * the application's document and subscribes to the events of the tree and of that document.
 * Handlers keep the main window title and the recent-file list in step with opening, creating,
 * saving and closing a document. They open, activate or close map, scene and layout content views,
 * each looked up in the plugin container by an item handle plus a "$MapView", "$SceneView" or
 * "$LayoutView" suffix. Layer removals, property changes, clicks and menu commands are passed on
 * to subscribers of the static events. The application, tree and handlers are static, so the
 * static helpers work only after an instance exists, and each new instance replaces them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.PluginEngine;
using RalteTec.WorkSpaceEngine;
using System.Threading;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GISControl;

namespace RalteTec.WorkSpace
{
    /// <summary>
    /// Per-instance state is only the list of maps recorded while a document closes. The
    /// application and tree live in static fields, so Tree and the static helpers always refer to
    /// the most recently constructed panel.
    /// </summary>
    public class WorkSpacePanel
    {
        #region 变量定义
        /// <summary>
        /// 窗口插入地图中删除图层的动态委托
        /// </summary>
        /// <param name="map">地图</param>
        /// <param name="ly">要删除的图层</param>
        public delegate void RemoveLayerHandler(Map map, MapLayer ly);
        /// <summary>
        /// 窗口插入三维场景中删除图层的动态委托
        /// </summary>
        /// <param name="scene">三维场景</param>
        /// <param name="layer3D">要删除的三维图层</param>
        public delegate void Remove3DLayerHandler(Scene scene, G3DLayer layer3D);
        /// <summary>
        /// 窗口插入地图中属性更改动作的动态委托
        /// </summary>
        /// <param name="layer">更改图层</param>
        /// <param name="propertyName">属性名</param>
        public delegate void LayerPropertyChangedHandler(MapLayer layer, string propertyName);
        /// <summary>
        /// 窗口插入三维图中属性更改动作的动态委托
        /// </summary>
        /// <param name="layer">更改图层</param>
        /// <param name="propertyName">属性名</param>
        public delegate void Layer3DPropertyChangedHandler(G3DLayer layer, string propertyName);
        /// <summary>
        /// Set by the constructor and read by nearly every handler for the title, plugin container,
        /// state manager and recent files. The app != null checks in the handlers keep them inert
        /// before construction.
        /// </summary>
        private static IApplication app = null;
        //工作空间树
        private static WorkSpaceTree tree = null;
        //地图删除图层动态委托
        private static RemoveLayerHandler removeLayerHandler = null;
        //三维场景删除图层动态委托
        private static Remove3DLayerHandler remove3DLayerHandler = null;
        //地图属性更改动态委托
        private static LayerPropertyChangedHandler layerPropertyChangedHandler = null;
        //三维图属性更改动态委托
        private static Layer3DPropertyChangedHandler layer3DPropertyChangedHandler = null;
        //工作空间菜单响应动态委托
        private static MenuItemOnClickHandler menuItemOnClickHandler = null;
        //工作空间树叶节点得到焦点消息动态委托
        private static EventHandler<WorkSpaceTree.ItemEventArgs> focusedNodeChangedHandler = null;
        //工作空间树上单击鼠标消息动态委托
        private static EventHandler<WorkSpaceTree.MouseItemEventArgs> itemMouseClickHandler = null;
        //工作空间外部节点图标动态委托
        private static WorkSpaceTree.ExternalNodeImageHandler externalNodeImageHandler = null;
        // 记录关闭文档之前的地图，以便删除对应窗口
        private List<Map> maps = new List<Map>();
        //快捷功能是否可用
        private static bool enableQuickFunction = true;
        #endregion
        #region 构造函数
        /// <summary>
        /// 工作空间树构造函数
        /// </summary>
        /// <param name="hook">IApplication</param>
        internal WorkSpacePanel(IApplication hook)
        {
            // The application must be stored before the tree is created, because the tree is built
            // from app.Document.
            app = hook;
            // Registers the .mapx file association each time a panel is constructed; see
            // SetAssociate.
            SetAssociate();
            // Every document event below is subscribed on tree.Document, so the handlers follow
            // whatever document the tree holds.
            tree = new WorkSpaceTree(app.Document);
            tree.WorkSpace = hook.WorkSpaceEngine;
            //树相关事件响应函数
            tree.ItemMouseClick += new EventHandler<WorkSpaceTree.MouseItemEventArgs>(tree_ItemMouseClick);
            // Focus changes and single clicks are only relayed to the static handlers. Double
            // clicks drive the quick preview of maps and scenes.
            tree.FocusedNodeChanged += new EventHandler<WorkSpaceTree.ItemEventArgs>(tree_FocusedNodeChanged);
            tree.ItemMouseDoubleClick += new EventHandler<WorkSpaceTree.MouseItemEventArgs>(tree_ItemMouseDoubleClick);
            // Menu commands go to tree_MenuItemClick. It runs the built-in style names and then
            // hands every command, built-in or not, to the plugin handler.
            tree.MenuItemClick += new MenuItemOnClickHandler(tree_MenuItemClick);
            // Tree state changes become application-wide StateManager notifications.
            tree.StateChanged += new EventHandler(tree_StateChanged);
            // Node images for items the tree does not draw itself are requested from the
            // registered external handler.
            tree.ExternalNodeImage += new WorkSpaceTree.ExternalNodeImageHandler(tree_ExternalNodeImage);
            //文档相关事件响应函数
            tree.Document.CreatedDocument += new GeoMap.Document.CreatedDocumentHandle(Document_CreatedDocument);
            // Opened, created, saved and saved-as each rewrite the window title. Opened, saved and
            // saved-as also add the file path to the recent-document list; created does not.
            tree.Document.OpenedDocument += new GeoMap.Document.OpenedDocumentHandle(Document_OpenedDocument);
            // Closing and closed form a pair. Closing records the document's maps, and closed uses
            // that record to close their views.
            tree.Document.ClosingDocument += new GeoMap.Document.ClosingDocumentHandle(Document_ClosingDocument);
            tree.Document.ClosedDocument+=new GeoMap.Document.ClosedDocumentHandle(Document_ClosedDocument);
            tree.Document.SavedDocument += new GeoMap.Document.SavedDocumentHandle(Document_SavedDocument);
            tree.Document.SavedAsDocumentEvent += new GeoMap.Document.SavedAsDocumentHandle(Document_SavedAsDocumentEvent);
            // Only a change of the document's Title property is acted on; it renames the layout
            // window.
            tree.Document.PropertyChangedEvent+=new GeoMap.Document.PropertyChangedHandle(Document_PropertyChangedEvent);
            //地图集合相关事件响应函数
            tree.RemoveMap+=new GeoMap.Maps.RemoveMapHandle(tree_RemoveMap);
            //地图相关事件响应函数
            tree.Map_RemoveLayer+=new GeoMap.Map.RemoveLayerHandle(tree_Map_RemoveLayer);
            // A layer can be removed from a map directly or from a group layer nested in a map.
            // Both paths end in RemoveLayer with the owning map.
            tree.Group_RemoveLayer+=new GroupLayer.RemoveLayerHandle(tree_Group_RemoveLayer);
            // A map rename is pushed to the caption of its open map window.
            tree.Map_PropertyChanged+=new Map.PropertyChangeHandle(tree_Map_PropertyChanged);
            //三维场景集合相关事件响应函数
            tree.RemoveScene+=new Scene3D.Scenes.RemoveSceneHandle(tree_RemoveScene);
            //三维场景相关事件响应函数
            tree.Scene_RemoveLayer+=new Scene.RemoveLayerHandle(tree_Scene_RemoveLayer);
            // Scene mode and scene name changes are pushed to the open scene window.
            tree.Scene_PropertyChanged += new Scene.PropertyChangeHandle(tree_Scene_PropertyChanged);
            //图层相关事件响应函数
            tree.Layer_PropertyChanged+=new MapLayer.PropertyChangeHandle(tree_Layer_PropertyChanged);
            //三维图层相关事件响应函数
            tree.G3DLayer_PropertyChanged+=new G3DLayer.PropertyChangeHandle(tree_G3DLayer_PropertyChanged);
        }
 
        /// <summary>
        /// Puts the opened file's name in front of the application name in the window title and
        /// records the full path as a recent document.
        /// </summary>
        void Document_OpenedDocument(object sender, EventArgs e)
        {
            Document doc = sender as Document;
            if (doc != null)
            {
                // The full path is kept for the recent list; only its file-name part goes into the
                // title.
                string title = doc.GetFilePath();
                // The title is left alone when ReadDisableAppTitle returns "1". The recent list is
                // updated either way.
                if (NewDocumentForm.ReadDisableAppTitle() != "1")
                {
                    string fileName = System.IO.Path.GetFileName(title);
                    // A document without a path yields an empty file name, so the resource text
                    // for a new document is shown instead.
                    if (string.IsNullOrEmpty(fileName))
                    {
                        fileName = Plugin.Properties.Resources.String_NewDoc;
                    }
                    string appTitle = app.Title;
                    // Strips an earlier "name - " prefix so titles don't pile up. With the title
                    // "a.mapx - App", LastIndexOf finds the separator and Substring(pos + 3)
                    // leaves "App", giving "b.mapx - App" for the next file. Because the last
                    // separator is used, a base name that itself contains " - " keeps only its
                    // final segment.
                    int pos = appTitle.LastIndexOf(" - ");
                    if (pos >= 0)
                    {
                        appTitle = appTitle.Substring(pos + 3);
                    }
                    appTitle = fileName + " - " + appTitle;
                    app.Title = appTitle;
                }
                // Called with the full path. AddRecentDoc ignores an empty path, so a document
                // without a file is not listed.
                AddRecentDoc(title);
            }
        }
        /// <summary>
        /// Does the same title rewrite as on open, but a newly created document is not added to the
        /// recent list.
        /// </summary>
        private void Document_CreatedDocument(object sender, EventArgs e)
        {
            Document doc = sender as Document;
            if (doc != null)
            {
                if (NewDocumentForm.ReadDisableAppTitle() != "1")
                {
                    // A new document may have no path yet, in which case the new-document resource
                    // text becomes the title prefix.
                    string title = doc.GetFilePath();
                    string fileName = System.IO.Path.GetFileName(title);
                    if (string.IsNullOrEmpty(fileName))
                    {
                        fileName = Plugin.Properties.Resources.String_NewDoc;
                    }
                    string appTitle = app.Title;
                    int pos = appTitle.LastIndexOf(" - ");
                    if (pos > 0)
                    {
                        appTitle = appTitle.Substring(pos + 3);
                    }
                    appTitle = fileName + " - " + appTitle;
                    app.Title = appTitle;
                }
            }
        }
        /// <summary>
        /// Refreshes the title with the saved file's name and lists the path as recent. Unlike open
        /// and create, an empty file name is not replaced by the new-document text here.
        /// </summary>
        private void Document_SavedDocument(object sender, EventArgs e)
        {
            Document doc = sender as Document;
            if (doc != null)
            {
                string title = doc.GetFilePath();
                if (NewDocumentForm.ReadDisableAppTitle() != "1")
                {
                    string fileName = System.IO.Path.GetFileName(title);
                    string appTitle = app.Title;
                    // Same prefix stripping as on open: "old.mapx - App" becomes "App" before the
                    // saved name is prepended.
                    int pos = appTitle.LastIndexOf(" - ");
                    if (pos > 0)
                    {
                        appTitle = appTitle.Substring(pos + 3);
                    }
                    appTitle = fileName + " - " + appTitle;
                    app.Title = appTitle;
                }
                // The saved path moves to the top of the recent list through AddRecentDoc.
                AddRecentDoc(title);
            }
        }
        /// <summary>
        /// Takes the same steps as Document_SavedDocument, reading the name from the document's
        /// current path after Save As.
        /// </summary>
        private void Document_SavedAsDocumentEvent(object sender, EventArgs e)
        {
            Document doc = sender as Document;
            if (doc != null)
            {
                string title = doc.GetFilePath();
                if (NewDocumentForm.ReadDisableAppTitle() != "1")
                {
                    string fileName = System.IO.Path.GetFileName(title);
                    string appTitle = app.Title;
                    int pos = appTitle.LastIndexOf(" - ");
                    if (pos > 0)
                    {
                        appTitle = appTitle.Substring(pos + 3);
                    }
                    appTitle = fileName + " - " + appTitle;
                    app.Title = appTitle;
                }
                // The new path is inserted at the top of the recent list. Any earlier path of the
                // document is left as AddRecentDoc's group handles it.
                AddRecentDoc(title);
            }
        }
        #endregion
        #region 文档、地图、地图集合、三维场景、三维场景集合、图层、三维图层相关事件响应函数
        /// <summary>
        /// 文档的属性发生更改的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为文档对象</param>
        /// <param name="e">消息参数的结构</param>
        private void Document_PropertyChangedEvent(object sender, EventArgs e)
        {
            // Only DocumentEventArgs carry a property name; arguments of any other type are
            // ignored.
            DocumentEventArgs eg = e as DocumentEventArgs;
            if (eg != null)
            {
                string prop = eg.PropertyName;
                // The comparison is case-insensitive, so "title" or "TITLE" also match. Other
                // property changes do nothing here.
                if (string.Compare(prop, "Title", true) == 0)
                {
                    Document doc = eg.Document;
                    if (doc != null)
                    {
                        IContentsView layoutView = null;
                        // Looks up an open layout view by the document's handle plus
                        // "$LayoutView", the key PreviewLayout uses when it creates one.
                        // TryGetValue leaves the view null when none is open, so no window is
                        // created here.
                        app.PluginContainer.ContentsViews.TryGetValue(doc.Handle.ToString() + "$LayoutView", out layoutView);
                        if (layoutView != null)
                        {
                            // The layout window caption becomes the document's Title.
                            app.PluginContainer.SetContentsViewText(layoutView, doc.Title);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Renames the open map window when a map's name changes. The property name is lowercased
        /// before comparing, so "MapName" and "mapname" both match.
        /// </summary>
        private void tree_Map_PropertyChanged(object sender, MapEventArgs e)
        {
            
            if (e.PropertyName.ToLower() == "mapname")
            {
                Map map = e.Map;
                if (map != null)
                {
                    IContentsView mapView = null;
                    // Looks up the map by its handle plus "$MapView", the key the PreviewMap
                    // command creates the window with.
                    app.PluginContainer.ContentsViews.TryGetValue(map.Handle.ToString() + "$MapView", out mapView);
                    //只处理已打开的窗体，避免重新打开工程时创建窗体造成的错误
                    if (mapView != null)
                    {
                        app.PluginContainer.SetContentsViewText(mapView, map.Name);
                    }
                }
            }
        }
        /// <summary>
        /// 图组的图层删除的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为图组对象</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_Group_RemoveLayer(object sender, GroupLayerEventArgs e)
        {
            // A group layer is not itself a map, so the owning map is found by walking its
            // parents. If there is no map ancestor, GetOwnerMap returns null and RemoveLayer does
            // nothing.
            GroupLayer gLayer = sender as GroupLayer;
            if (gLayer != null)
            {
                Map map = GetOwnerMap(gLayer);
                RemoveLayer(map, e.RemovedLayer);
            }
        }
        /// <summary>
        /// 地图的图层删除的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为地图对象</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_Map_RemoveLayer(object sender, GroupLayerEventArgs e)
        {
            // The sender is taken as the map. A sender of any other type becomes null and is
            // dropped by RemoveLayer's checks.
            RemoveLayer(sender as Map, e.RemovedLayer);
        }
        /// <summary>
        /// 窗口插入删除图层事件响应函数
        /// </summary>
        /// <param name="map">地图</param>
        /// <param name="ly">被删除的图层</param>
        private void RemoveLayer(Map map, MapLayer ly)
        {
            // Forwards only when the map, the layer and at least one subscriber are all present.
            if (map != null && ly != null && removeLayerHandler != null)
            {
                removeLayerHandler(map, ly);
            }
        }
        /// <summary>
        /// 地图集合的地图删除的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为地图集合对象</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_RemoveMap(object sender, MapsEventArgs e)
        {
            // Closes the content view of a map deleted from the document, found by the removed
            // map's handle plus "$MapView". A map that was never previewed has no view and nothing
            // happens.
            if (app != null && tree != null)
            {
                IContentsView mapView = null;
                app.PluginContainer.ContentsViews.TryGetValue(e.RemovedMap.Handle.ToString() + "$MapView", out mapView);
                if (mapView != null)
                {
                    app.PluginContainer.CloseContentsView(mapView);
                }
            }
        }
        /// <summary>
        /// 三维场景集合的三维场景删除的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为三维场景集合对象</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_RemoveScene(object sender, ScenesEventArgs e)
        {
            // Same as tree_RemoveMap, for a deleted scene and its "$SceneView" window.
            if (app != null && tree != null)
            {
                IContentsView sceneView = null;
                app.PluginContainer.ContentsViews.TryGetValue(e.RemovedScene.Handle.ToString() + "$SceneView", out sceneView);
                if (sceneView != null)
                {
                    app.PluginContainer.CloseContentsView(sceneView);
                }
            }
        }
        /// <summary>
        /// 三维场景的图层删除的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为三维场景对象</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_Scene_RemoveLayer(object sender, SceneEventArgs e)
        {
            // The sender is taken as the scene; a sender of any other type becomes null and
            // Remove3DLayer drops the call.
            Remove3DLayer(sender as Scene, e.RemovedLayer);
        }
        /// <summary>
        /// 窗口插入中三维场景中删除三维图层事件响应函数
        /// </summary>
        /// <param name="scene">三维场景</param>
        /// <param name="layer3D">被删除的三维图层</param>
        private void Remove3DLayer(Scene scene, G3DLayer layer3D)
        {
            // Forwards only when the scene, the 3D layer and a subscriber are all present.
            if (scene != null && layer3D != null && remove3DLayerHandler != null)
            {
                remove3DLayerHandler(scene, layer3D);
            }
        }
        /// <summary>
        /// 三维场景的属性（场景名或场景模式）发生更改的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为三维场景对象</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_Scene_PropertyChanged(object sender, SceneArgs e)
        {
            // Two property names are handled: a scene mode change is pushed into the open scene
            // control, and a scene name change renames the open window. The mode branch reads the
            // scene from sender, while the name branch reads it from e.Sence.
            if (e.PropertyName.ToLower() == "scenemode")
            {
                Scene scene = sender as Scene;
                if (scene != null)
                {
                    IContentsView sceneView = null;
                    app.PluginContainer.ContentsViews.TryGetValue(scene.Handle.ToString() + "$SceneView", out sceneView);
                    if (sceneView != null)
                    {
                        ISceneContentsView sceneContentsView = sceneView as ISceneContentsView;
                        if (sceneContentsView != null)
                        {
                            // Keeps the control's mode equal to the scene's, the same pairing
                            // PreviewScene sets when it first opens the view.
                            sceneContentsView.SceneControl.Mode = scene.Mode;
                        }
                    }
                }
            }
            else if (e.PropertyName.ToLower() == "scenename")
            {
                // The renamed scene comes from the event arguments, not from sender.
                Scene scene = e.Sence;
                if (scene != null)
                {
                    IContentsView sceneView = null;
                    app.PluginContainer.ContentsViews.TryGetValue(scene.Handle.ToString() + "$SceneView", out sceneView);
                    if (sceneView != null)
                    {
                        //只处理已打开的窗体，避免重新打开工程时创建窗体造成的错误
                        app.PluginContainer.SetContentsViewText(sceneView, scene.Name);
                    }
                }
            }

        }
        /// <summary>
        /// 文档正在关闭的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为文档对象</param>
        /// <param name="e">消息参数的结构</param>
        private void Document_ClosingDocument(object sender, ClosingDocumentEventArgs e)
        {
            // Copies every map of the document into the instance list before the close, so
            // Document_ClosedDocument still knows which map windows to close.
            if (app != null && tree != null)
            {
                //记录文档里的地图，在文档关闭时删除
                Maps maps = tree.Document.GetMaps();
                // Maps is indexed from 0 to Count - 1 through GetMap.
                for (int i = 0; i < maps.Count; i++)
                {
                    // The list is only appended to here and is emptied by Document_ClosedDocument.
                    // A closing event without a matching closed event leaves these maps queued,
                    // and they are handled at the next close.
                    this.maps.Add(maps.GetMap(i));
                }
            }
        }
        /// <summary>
        /// 文档已关闭的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为文档对象</param>
        /// <param name="e">消息参数的结构</param>
        private void Document_ClosedDocument(object sender, EventArgs e)
        {
            // Closes the windows of every recorded map, then the document's layout window, then
            // strips the file name from the title.
            if (app != null && tree != null)
            {
                for (int i = 0; i < maps.Count; i++)
                {
                    Map map = maps[i];
                    IContentsView mapView = null;
                    // Each recorded map's window is found by handle plus "$MapView"; maps that
                    // were never previewed are skipped.
                    app.PluginContainer.ContentsViews.TryGetValue(map.Handle.ToString() + "$MapView", out mapView);
                    if (mapView != null)
                    {
                        app.PluginContainer.CloseContentsView(mapView);
                    }
                    // The same map handle is also tried with the "$SceneView" suffix, closing any
                    // scene view registered under that key. The out variable is reused;
                    // TryGetValue sets it to null on a miss, so the map view from the previous
                    // step does not carry into this check.
                    app.PluginContainer.ContentsViews.TryGetValue(map.Handle.ToString() + "$SceneView", out mapView);
                    if (mapView != null)
                    {
                        app.PluginContainer.CloseContentsView(mapView);
                    }
                }
                // Starts a fresh list, so the maps of the next document begin from empty.
                maps = new List<Map>();

                IContentsView layoutView = null;
                // The document-level layout view is closed as well. It is keyed by tree.Document's
                // handle, the same key PreviewLayout used.
                app.PluginContainer.ContentsViews.TryGetValue(tree.Document.Handle.ToString() + "$LayoutView", out layoutView);
                if (layoutView != null)
                {
                    app.PluginContainer.CloseContentsView(layoutView);
                }

                if (NewDocumentForm.ReadDisableAppTitle() != "1")
                {
                    // Drops the "file - " prefix, so "a.mapx - App" returns to "App"; a title
                    // without a separator is kept as is.
                    string appTitle = app.Title;
                    int pos = appTitle.LastIndexOf(" - ");
                    if (pos > 0)
                    {
                        appTitle = appTitle.Substring(pos + 3);
                    }
                    app.Title = appTitle;
                }
            }
        }
        /// <summary>
        /// 工作空间树的控件状态已经发送变化的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为工作空间树</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_StateChanged(object sender, EventArgs e)
        {
            if (app != null && tree != null)
            {
                // Raised with the tree as sender and an empty StateEventArgs. The preview commands
                // raise the same notification, with this panel as sender, after opening a view.
                app.StateManager.OnStateChanged(sender, new StateEventArgs());
            }
        }
        /// <summary>
        /// 工作空间树的外部节点的图像获取事件响应函数
        /// </summary>
        /// <param name="item">文档集合的子项</param>
        /// <param name="image">对应子项的图像</param>
        private void tree_ExternalNodeImage(DocumentItem item, out Image image)
        {
            // The out parameter must be assigned on every path, so it starts as null. The tree
            // receives null when no handler is registered or the handler supplies none.
            image = null;
            if (externalNodeImageHandler != null)
            {
                // When several subscribers are combined, the image returned is the out value of
                // the last one invoked.
                externalNodeImageHandler(item, out image);
            }
        }
        /// <summary>
        /// 处理菜单事件
        /// </summary>
        /// <param name="typeName">菜单类型名称</param>
        /// <param name="item">文档集合的子项</param>
        private void tree_MenuItemClick(string typeName, DocumentItem item)
        {
            // Runs the built-in command named by typeName against the tree item, then passes the
            // same name and item to the plugin handler. Double clicks and PreviewFirstMap also
            // call this method with preview names.
            if (app != null && tree != null)
            {
                //系统内部菜单响应消息
                switch (typeName)
                {
                    //新建
                    case "RalteTec.WorkSpace.Style.NewDocument":
                        // Handled by NewDocumentForm, which receives the application and the item
                        // as a Document; the item is null when it is not a Document.
                        NewDocumentForm.NewDocument(app, item as Document, false);
                        break;
                    //预览地图
                    case "RalteTec.WorkSpace.Style.PreviewMap":
                        // The command is ignored for items that are not maps.
                        if (item is Map)
                        {
                            Map map = item as Map;
                            IContentsView mapView = null;
                            // A map has at most one map window, found by its handle plus
                            // "$MapView". The first preview creates the window; later previews
                            // only activate and reposition it.
                            app.PluginContainer.ContentsViews.TryGetValue(map.Handle.ToString() + "$MapView", out mapView);
                            if (mapView == null)
                            {
                                // The view is created from the plugin type name under that key. If
                                // the result does not implement IMapContentsView, nothing more is
                                // done with it.
                                mapView = app.PluginContainer.CreateContentsView("RalteTec.WorkSpace.Plugin.MapView", map.Handle.ToString() + "$MapView");
                                if (mapView != null && mapView is IMapContentsView)
                                {
                                    IMapContentsView mapContentsView = mapView as IMapContentsView;
                                    app.PluginContainer.SetContentsViewText(mapView, map.Name);
                                    // The control shows this map, and the workspace records the
                                    // control for it. ClearMapControl later resets that binding.
                                    mapContentsView.MapControl.ActiveMap = map;
                                    tree.WorkSpace.SetMapControl(map, mapContentsView.MapControl);
                                    // A stored view range is applied only if its width and height
                                    // are both positive. A degenerate range, such as XMin equal to
                                    // XMax, leaves the control's own default display.
                                    Rect mapEnviron = map.GetViewRange();
                                    if (mapEnviron != null)
                                    {
                                        if ((mapEnviron.XMax - mapEnviron.XMin).CompareTo(0) > 0 && (mapEnviron.YMax - mapEnviron.YMin).CompareTo(0) > 0)
                                            mapContentsView.MapControl.Transformation.SetDispRect(mapEnviron);
                                    }
                                    // Redraws after the display rectangle is set.
                                    mapContentsView.MapControl.TryRefresh();
                                    // Tells the application its state changed now that a new
                                    // window exists.
                                    app.StateManager.OnStateChanged(this, new StateEventArgs());
                                }
                            }
                            else
                            {
                                //如果内容项已经打开，则读取支持地图操作的接口，显示其全图范围
                                IMapContentsView mapContentsView = mapView as IMapContentsView;
                                if (mapContentsView != null)
                                {
                                    //激活
                                    app.PluginContainer.ActiveContentsView(mapContentsView);
                                    // Compares the map's full extent with its saved view range to
                                    // choose which one to display.
                                    Rect mapRect = map.GetEntireRange();
                                    Rect dispRect = map.GetViewRange();
                                    //如果图幅范围与当前可视范围相交，则定位显示当前可视范围
                                    if (IsIntersect(mapRect, dispRect))
                                    {
                                        // Example: an entire range of 0..100 by 0..100 and a view
                                        // range of 50..150 by 50..150 overlap, so the view range
                                        // is shown. A view range of 200..300 by 200..300 shares no
                                        // area, so the full extent is shown instead. If either
                                        // range is null, IsIntersect returns false and the
                                        // full-extent branch runs.
                                        if (dispRect != null)
                                        {
                                            if ((dispRect.XMax - dispRect.XMin).CompareTo(0) > 0 && (dispRect.YMax - dispRect.YMin).CompareTo(0) > 0)
                                                mapContentsView.MapControl.Transformation.SetDispRect(dispRect);
                                        }
                                    }
                                    //否则，定位当前全图范围
                                    else
                                    {
                                        if (mapRect != null)
                                        {
                                            // The same positive width and height check guards the
                                            // full extent, so an empty map keeps the current
                                            // display.
                                            if ((mapRect.XMax - mapRect.XMin).CompareTo(0) > 0 && (mapRect.YMax - mapRect.YMin).CompareTo(0) > 0)
                                                mapContentsView.MapControl.Transformation.SetDispRect(mapRect);
                                        }
                                    }
                                    // Redraws whether or not a range was applied.
                                    mapContentsView.MapControl.TryRefresh();
                                }
                            }
                        }
                        break;
                    //预览三维场景
                    case "RalteTec.WorkSpace.Style.PreviewScene":
                        // Items that are not scenes are ignored.
                        if (item is Scene)
                        {
                            Scene scene = item as Scene;
                            IContentsView sceneView = null;
                            // A scene has at most one window, keyed by its handle plus
                            // "$SceneView".
                            app.PluginContainer.ContentsViews.TryGetValue(scene.Handle.ToString() + "$SceneView", out sceneView);
                            if (sceneView == null)
                            {
                                // The view is created from the plugin type name under that key. It
                                // is used only if it implements ISceneContentsView.
                                sceneView = app.PluginContainer.CreateContentsView("RalteTec.WorkSpace.Plugin.SceneView", scene.Handle.ToString() + "$SceneView");
                                if (sceneView != null && sceneView is ISceneContentsView)
                                {
                                    ISceneContentsView sceneContentsView = sceneView as ISceneContentsView;
                                    app.PluginContainer.SetContentsViewText(sceneView, scene.Name);
                                    //必须在场景添加到三维场景控件前设置三维查看器控件的模式，因为三维场景控件的模式依赖于三维查看器控件的模式。否则，会导致多窗口的情况下，后面的场景内容显示不完整。
                                    sceneContentsView.SceneControl.Mode = scene.Mode;
                                    // Append adds the scene after the mode is set. SetSceneControl
                                    // then records the pairing in the workspace, which
                                    // ClearSceneControl resets.
                                    sceneContentsView.SceneControl.Append(scene);
                                    tree.WorkSpace.SetSceneControl(scene, sceneContentsView.SceneControl);
                                    // The camera is reset only in SceneType_WorldOnRegion mode,
                                    // after the scene has been added.
                                    if (sceneContentsView.SceneControl.Mode == SceneMode.SceneType_WorldOnRegion)
                                    {
                                        //移动到场景某个位置处
                                        sceneContentsView.SceneControl.Reset();
                                    }
                                    // Tells the application its state changed now that a new scene
                                    // window exists.
                                    app.StateManager.OnStateChanged(this, new StateEventArgs());
                                }
                            }
                            else
                            {
                                //激活
                                ISceneContentsView sceneContentsView = sceneView as ISceneContentsView;
                                // An already open scene view is only activated; its camera and
                                // mode are left unchanged.
                                if (sceneContentsView != null)
                                {
                                    app.PluginContainer.ActiveContentsView(sceneContentsView);
                                }
                            }
                        }
                        break;
                    //预览布局视图
                    case "RalteTec.WorkSpace.Style.PreviewLayout":
                        // The layout preview is per document, keyed by the document's handle plus
                        // "$LayoutView".
                        if (item is Document)
                        {
                            Document doc = item as Document;
                            IContentsView layoutView = null;
                            app.PluginContainer.ContentsViews.TryGetValue(doc.Handle.ToString() + "$LayoutView", out layoutView);
                            if (layoutView == null)
                            {
                                layoutView = app.PluginContainer.CreateContentsView("RalteTec.WorkSpace.Plugin.LayoutView", doc.Handle.ToString() + "$LayoutView");
                                if (layoutView != null && layoutView is ILayoutContentsView)
                                {

                                    // The layout is read from the document and bound to the
                                    // control before any preprocessing.
                                    Layout layout = doc.GetLayout();
                                    ILayoutContentsView layoutContentsView = layoutView as ILayoutContentsView;
                                    app.PluginContainer.SetContentsViewText(layoutView, Plugin.Properties.Resources.String_LayoutView);
                                    layoutContentsView.LayoutControl.ActiveLayout = layout;
                                    // Records the document-to-control pairing in the workspace;
                                    // ClearlayoutControl resets it.
                                    tree.WorkSpace.SetLayoutControl(doc, layoutContentsView.LayoutControl);

                                    //处理布局图上元素的位置和叠加图问题
                                    //由于历史原因，有的布局图数据元素可能会位置不对，或元素为图1叠加图2，因此需要预处理一下
                                    //但是，并不是所有的布局图都需要做处理，按照需求，如果某个布局图打开时，布局图属性里没
                                    //有AdaptionToElement: true，并且是新建的布局图，才需要做处理。
                                    PreProcessLayout(doc);

                                    //还原布局图上的显示内容和可视范围
                                    layoutContentsView.LayoutControl.Restore();
                                    // The layout editor tool is activated only when that function
                                    // is loaded. Invoke receives the method name and the
                                    // application.
                                    if (Plugin.CommMethods.HasLoadedLayoutEditor(app))
                                    {
                                        IFunction layoutEditor = Plugin.CommMethods.GetLayoutEditorFunction(app);
                                        if (layoutEditor != null)
                                        {
                                            //点击编辑时完成调用布局工具插件(RalteTec.Desktop.LayoutOperate.dll)的激活函数ActiveSelectTool，并通过参数app传递工具服务对象
                                            layoutEditor.Invoke("ActiveSelectTool", app);
                                        }
                                    }
                                    // Tells the application its state changed now that the layout
                                    // window is open.
                                    app.StateManager.OnStateChanged(this, new StateEventArgs());
                                }
                            }
                            else
                            {
                                // Reopening activates the existing window and redraws it.
                                // PreProcessLayout is not run again on this path.
                                ILayoutContentsView layoutContentsView = layoutView as ILayoutContentsView;
                                if (layoutContentsView != null)
                                {
                                    //激活
                                    app.PluginContainer.ActiveContentsView(layoutView);
                                    //通知重绘布局图上显示内容
                                    layoutContentsView.LayoutControl.Refresh();
                                }
                            }
                        }
                        break;
                    case "RalteTec.WorkSpace.Style.ImportLayerStyle":   //导入图层样式
                        // Only vector layers get this command; other items fall through to the
                        // plugin handler.
                        if (item is VectorLayer)
                        {
                            // The dialog is disposed when the using block ends, including when a
                            // cancel breaks out of the switch.
                            using (ImportLayerStyle importStyleForm = new ImportLayerStyle(item as MapLayer))
                            {
                                // A non-OK result skips the import. The break leaves the switch,
                                // so the plugin handler below still receives the command.
                                if (importStyleForm.ShowDialog() != DialogResult.OK)
                                    break;

                                // The chosen file is read whole as UTF-8 text and applied with the
                                // dialog's style flags. A return greater than 0 is reported as
                                // success; zero or negative is reported as failure.
                                if (RalteTec.GeoMap.MapStyleTool.ImportLayerStyle(item as MapLayer, System.IO.File.ReadAllText(importStyleForm.FileName, Encoding.UTF8), importStyleForm.StyleFlag, 0) > 0)
                                {
                                    PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_ImportStyleOK);
                                }
                                else
                                {
                                    PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_ImportStyleFailly);
                                }
                                // The item's node is refreshed whatever the outcome.
                                tree.RefreshDocumentItem(item);
                            }
                        }
                        break;
                    case "RalteTec.WorkSpace.Style.ImportMapStyle":     //导入地图样式
                        // Same flow for a whole map; here the dialog also supplies the lists of
                        // layers and styles to import.
                        if (item is Map)
                        {
                            using (ImportMapStyle importForm = new ImportMapStyle(item as Map, app))
                            {
                                if (importForm.ShowDialog() != DialogResult.OK)
                                    break;

                                // A return greater than 0 counts as success, as with the layer
                                // import.
                                if (RalteTec.GeoMap.MapStyleTool.ImportMapStyle(item as Map, System.IO.File.ReadAllText(importForm.FileName, Encoding.UTF8), importForm.LayerList, importForm.StyleList, importForm.StyleFlag, 0) > 0)
                                {
                                    PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_ImportStyleOK);
                                }
                                else
                                {
                                    PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_ImportStyleFailly);
                                }
                                tree.RefreshDocumentItem(item);
                            }
                        }
                        break;
                }
                //第三方插件菜单响应消息：树上右键菜单点击后将消息转到插件的响应代码
                if (menuItemOnClickHandler != null)
                {
                    // Called for every command, built-in or not, including after a cancelled
                    // import, so a plugin must check typeName itself.
                    menuItemOnClickHandler(typeName, item);
                }
            }
        }
        /// <summary>
        /// 工作空间树的叶节点的得到焦点的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为工作空间树</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_FocusedNodeChanged(object sender, WorkSpaceTree.ItemEventArgs e)
        {
            // Relayed only once the panel is set up and someone has subscribed.
            if (app != null && tree != null)
            {
                if (focusedNodeChangedHandler != null)
                {
                    focusedNodeChangedHandler(sender, e);
                }
            }
        }
        /// <summary>
        /// 工作空间树的鼠标右键的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为工作空间树</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_ItemMouseClick(object sender, WorkSpaceTree.MouseItemEventArgs e)
        {
            // Unlike the other relays, this one does not check app or tree first.
            if (itemMouseClickHandler != null)
            {
                itemMouseClickHandler(sender, e);
            }
        }
        /// <summary>
        /// 工作空间树的鼠标双击的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为工作空间树</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_ItemMouseDoubleClick(object sender, WorkSpaceTree.MouseItemEventArgs e)
        {
            if (app != null && tree != null)
            {
                // Setting EnableQuickFunction to false turns double-click previews off entirely.
                if (!enableQuickFunction)
                    return;
                //用于响应快捷功能
                if (e.Item is Map && e.Theme == null && e.ThemeInfoIndex < 0)
                {
                    // A double click on the map node itself (no Theme, ThemeInfoIndex below 0)
                    // opens or activates its map view through the same path as the menu command.
                    // Double clicks on theme rows under the map do nothing here.
                    tree_MenuItemClick("RalteTec.WorkSpace.Style.PreviewMap", e.Item as Map);
                }
                else if (e.Item is Scene && e.Theme == null && e.ThemeInfoIndex < 0)
                {
                    // Same for a scene node, using the PreviewScene command.
                    tree_MenuItemClick("RalteTec.WorkSpace.Style.PreviewScene", e.Item as Scene);
                }
            }
        }
        /// <summary>
        /// 图层的属性发生更改的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为图层对象</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_Layer_PropertyChanged(object sender, LayerEventArgs e)
        {
            // 处理矢量图层关闭后自动退出编辑状态并且闪烁也取消
            if (e.PropertyName == "State")
            {
                // The State comparison is case-sensitive, unlike the lowercased comparisons used
                // elsewhere.
                MapLayer layer = sender as MapLayer;
                // Only the change to LayerState.Invisible is handled; other states leave the
                // selection as it is.
                if (layer != null && layer.State==LayerState.Invisible)
                {
                    // The owning map is found by walking parents, so layers inside groups are
                    // covered too.
                    Map ownerMap = GetOwnerMap(layer);
                    if (ownerMap != null && app != null)
                    {
                        IContentsView mapView = null;
                        app.PluginContainer.ContentsViews.TryGetValue(ownerMap.Handle.ToString() + "$MapView", out mapView);
                        //只处理已打开的窗体，避免重新打开工程时创建窗体造成的错误
                        if (mapView != null)
                        {
                            // Selected features of the hidden layer are removed from the map's
                            // select set. The map control then stops flashing and flashes what
                            // remains selected.
                            SelectSet ss = ownerMap.GetSelectSet();
                            if (ss != null)
                            {
                                List<SelectSetItem> ssItems = ss.Get();
                                if (ssItems != null)
                                {
                                    foreach (SelectSetItem ssItem in ssItems)
                                    {
                                        // Items are matched by layer handle. The loop stops at the
                                        // first match, so only one select-set item of the layer is
                                        // removed per change.
                                        if (ssItem.Layer.Handle == layer.Handle)
                                        {
                                            // Removes the matched item's IDs for this layer from
                                            // the select set.
                                            ss.Remove(layer, ssItem.IDList);
                                            (mapView as Plugin.MapView).MapControl.EndFlash();
                                            (mapView as Plugin.MapView).MapControl.FlashSelectSet();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // A system library change of any map layer is forwarded to subscribers with the
            // property name as received.
            if (e.PropertyName.ToLower() == "systemlibrary")
            {
                MapLayer ly = sender as MapLayer;
                if (ly != null)
                {
                    if (layerPropertyChangedHandler != null)
                    {
                        layerPropertyChangedHandler(ly, e.PropertyName);
                    }
                }
            }
        }
        /// <summary>
        /// 三维图层的属性发生更改的事件响应函数
        /// </summary>
        /// <param name="sender">消息触发者：一般为三维图层对象</param>
        /// <param name="e">消息参数的结构</param>
        private void tree_G3DLayer_PropertyChanged(object sender, G3DLayerEventArgs e)
        {
            // Matched after lowercasing, so any casing of "SystemLibrary" is forwarded for every
            // 3D layer.
            if (e.PropertyName.ToLower() == "systemlibrary")
            {
                G3DLayer layer = sender as G3DLayer;
                if (layer != null)
                {
                    if (layer3DPropertyChangedHandler != null)
                    {
                        layer3DPropertyChangedHandler(layer, e.PropertyName);
                    }
                }
            }

            // 缩放的属性信息
            if (e.PropertyName == "Scale3D")
            {
                // "Scale3D" is matched exactly and forwarded only when the layer is a ModelLayer.
                // Other 3D layers reporting this property are not passed on.
                ModelLayer layer = sender as ModelLayer;
                if (layer != null)
                {
                    if (layer3DPropertyChangedHandler != null)
                    {
                        layer3DPropertyChangedHandler(layer, e.PropertyName);
                    }
                }
            }
        }
        #endregion
        #region 属性定义
        /// <summary>
        /// 工作空间树属性
        /// </summary>
        public static WorkSpaceTree Tree
        {
            get
            {
                // Null until the first WorkSpacePanel is constructed; each static helper below
                // checks for that.
                return tree;
            }
        }
        // 快捷功能是否可用
        public static bool EnableQuickFunction
        {
            get
            {
                // Read by the double-click handler before any quick preview.
                return enableQuickFunction;
            }
            set
            {
                // Takes effect on the next double click; views that are already open are not
                // affected.
                enableQuickFunction = value;
            }
        }
        #endregion
        #region 事件定义
        /// <summary>
        /// 地图删除图层动态委托
        /// </summary>
        public static event RemoveLayerHandler RemoveLayerEvent
        {
            // Lock-free add. It reads the current delegate, builds the combined one, and stores it
            // with CompareExchange only if the field still holds what was read. If another thread
            // changed the field in the meantime, the loop retries with the new value, so no
            // subscription is lost.
            add
            {
                RemoveLayerHandler hd = removeLayerHandler;
                RemoveLayerHandler hTemp;
                do
                {
                    hTemp = hd;
                    RemoveLayerHandler value2 = (RemoveLayerHandler)Delegate.Combine(hTemp, value);
                    // CompareExchange returns the value it found in the field. When that equals
                    // hTemp, the swap happened and the loop ends.
                    hd = Interlocked.CompareExchange<RemoveLayerHandler>(ref removeLayerHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
            // Same compare-and-swap loop with Delegate.Remove. Removing a handler that was never
            // added leaves the list unchanged.
            remove
            {
                RemoveLayerHandler hd = removeLayerHandler;
                RemoveLayerHandler hTemp;
                do
                {
                    hTemp = hd;
                    RemoveLayerHandler value2 = (RemoveLayerHandler)Delegate.Remove(hTemp, value);
                    hd = Interlocked.CompareExchange<RemoveLayerHandler>(ref removeLayerHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
        }
        /// <summary>
        /// 三维场景删除图层动态委托
        /// </summary>
        public static event Remove3DLayerHandler Remove3DLayerEvent
        {
            // Same compare-and-swap pattern as RemoveLayerEvent, for handlers of 3D layer removal
            // from scenes.
            add
            {
                Remove3DLayerHandler hd = remove3DLayerHandler;
                Remove3DLayerHandler hTemp;
                do
                {
                    hTemp = hd;
                    Remove3DLayerHandler value2 = (Remove3DLayerHandler)Delegate.Combine(hTemp, value);
                    hd = Interlocked.CompareExchange<Remove3DLayerHandler>(ref remove3DLayerHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
            remove
            {
                Remove3DLayerHandler hd = remove3DLayerHandler;
                Remove3DLayerHandler hTemp;
                do
                {
                    hTemp = hd;
                    Remove3DLayerHandler value2 = (Remove3DLayerHandler)Delegate.Remove(hTemp, value);
                    hd = Interlocked.CompareExchange<Remove3DLayerHandler>(ref remove3DLayerHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
        }
        /// <summary>
        /// 地图属性更改动态委托
        /// </summary>
        public static event LayerPropertyChangedHandler LayerPropertyChangedEvent
        {
            // Same compare-and-swap pattern, for subscribers to map layer property changes
            // (SystemLibrary only).
            add
            {
                LayerPropertyChangedHandler hd = layerPropertyChangedHandler;
                LayerPropertyChangedHandler hTemp;
                do
                {
                    hTemp = hd;
                    LayerPropertyChangedHandler value2 = (LayerPropertyChangedHandler)Delegate.Combine(hTemp, value);
                    hd = Interlocked.CompareExchange<LayerPropertyChangedHandler>(ref layerPropertyChangedHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
            remove
            {
                LayerPropertyChangedHandler hd = layerPropertyChangedHandler;
                LayerPropertyChangedHandler hTemp;
                do
                {
                    hTemp = hd;
                    LayerPropertyChangedHandler value2 = (LayerPropertyChangedHandler)Delegate.Remove(hTemp, value);
                    hd = Interlocked.CompareExchange<LayerPropertyChangedHandler>(ref layerPropertyChangedHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
        }
        /// <summary>
        /// 三维图属性更改动态委托
        /// </summary>
        public static event Layer3DPropertyChangedHandler Layer3DPropertyChangedEvent
        {
            // Same compare-and-swap pattern, for 3D layer property changes (SystemLibrary and
            // Scale3D).
            add
            {
                Layer3DPropertyChangedHandler hd = layer3DPropertyChangedHandler;
                Layer3DPropertyChangedHandler hTemp;
                do
                {
                    hTemp = hd;
                    Layer3DPropertyChangedHandler value2 = (Layer3DPropertyChangedHandler)Delegate.Combine(hTemp, value);
                    hd = Interlocked.CompareExchange<Layer3DPropertyChangedHandler>(ref layer3DPropertyChangedHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
            remove
            {
                Layer3DPropertyChangedHandler hd = layer3DPropertyChangedHandler;
                Layer3DPropertyChangedHandler hTemp;
                do
                {
                    hTemp = hd;
                    Layer3DPropertyChangedHandler value2 = (Layer3DPropertyChangedHandler)Delegate.Remove(hTemp, value);
                    hd = Interlocked.CompareExchange<Layer3DPropertyChangedHandler>(ref layer3DPropertyChangedHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
        }
        /// <summary>
        /// 工作空间菜单响应动态委托
        /// </summary>
        public static event WorkSpaceEngine.MenuItemOnClickHandler MenuItemOnClickEvent
        {
            // Same compare-and-swap pattern, for the plugin menu handler that tree_MenuItemClick
            // calls after its built-in commands.
            add
            {
                MenuItemOnClickHandler hd = menuItemOnClickHandler;
                MenuItemOnClickHandler hTemp;
                do
                {
                    hTemp = hd;
                    MenuItemOnClickHandler value2 = (MenuItemOnClickHandler)Delegate.Combine(hTemp, value);
                    hd = Interlocked.CompareExchange<MenuItemOnClickHandler>(ref menuItemOnClickHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
            remove
            {
                MenuItemOnClickHandler hd = menuItemOnClickHandler;
                MenuItemOnClickHandler hTemp;
                do
                {
                    hTemp = hd;
                    MenuItemOnClickHandler value2 = (MenuItemOnClickHandler)Delegate.Remove(hTemp, value);
                    hd = Interlocked.CompareExchange<MenuItemOnClickHandler>(ref menuItemOnClickHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
        }
        /// <summary>
        /// 工作空间树叶节点得到焦点消息动态委托
        /// </summary>
        public static event EventHandler<WorkSpaceTree.ItemEventArgs> FocusedNodeChanged
        {
            // Same compare-and-swap pattern, for relayed tree focus changes.
            add
            {
                EventHandler<WorkSpaceTree.ItemEventArgs> hd = focusedNodeChangedHandler;
                EventHandler<WorkSpaceTree.ItemEventArgs> hTemp;
                do
                {
                    hTemp = hd;
                    EventHandler<WorkSpaceTree.ItemEventArgs> value2 = (EventHandler<WorkSpaceTree.ItemEventArgs>)Delegate.Combine(hTemp, value);
                    hd = Interlocked.CompareExchange<EventHandler<WorkSpaceTree.ItemEventArgs>>(ref focusedNodeChangedHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
            remove
            {
                EventHandler<WorkSpaceTree.ItemEventArgs> hd = focusedNodeChangedHandler;
                EventHandler<WorkSpaceTree.ItemEventArgs> hTemp;
                do
                {
                    hTemp = hd;
                    EventHandler<WorkSpaceTree.ItemEventArgs> value2 = (EventHandler<WorkSpaceTree.ItemEventArgs>)Delegate.Remove(hTemp, value);
                    hd = Interlocked.CompareExchange<EventHandler<WorkSpaceTree.ItemEventArgs>>(ref focusedNodeChangedHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
        }
        /// <summary>
        /// 工作空间树上单击鼠标消息动态委托
        /// </summary>
        public static event EventHandler<WorkSpaceTree.MouseItemEventArgs> ItemMouseClick
        {
            // Same compare-and-swap pattern, for relayed single clicks.
            add
            {
                EventHandler<WorkSpaceTree.MouseItemEventArgs> hd = itemMouseClickHandler;
                EventHandler<WorkSpaceTree.MouseItemEventArgs> hTemp;
                do
                {
                    hTemp = hd;
                    EventHandler<WorkSpaceTree.MouseItemEventArgs> value2 = (EventHandler<WorkSpaceTree.MouseItemEventArgs>)Delegate.Combine(hTemp, value);
                    hd = Interlocked.CompareExchange<EventHandler<WorkSpaceTree.MouseItemEventArgs>>(ref itemMouseClickHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
            remove
            {
                EventHandler<WorkSpaceTree.MouseItemEventArgs> hd = itemMouseClickHandler;
                EventHandler<WorkSpaceTree.MouseItemEventArgs> hTemp;
                do
                {
                    hTemp = hd;
                    EventHandler<WorkSpaceTree.MouseItemEventArgs> value2 = (EventHandler<WorkSpaceTree.MouseItemEventArgs>)Delegate.Remove(hTemp, value);
                    hd = Interlocked.CompareExchange<EventHandler<WorkSpaceTree.MouseItemEventArgs>>(ref itemMouseClickHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
        }
        /// <summary>
        /// 工作空间外部节点图标动态委托
        /// </summary>
        public static event WorkSpaceTree.ExternalNodeImageHandler ExternalNodeImage
        {
            // Same compare-and-swap pattern. With several subscribers, only the last one's image
            // reaches the tree.
            add
            {
                WorkSpaceTree.ExternalNodeImageHandler hd = externalNodeImageHandler;
                WorkSpaceTree.ExternalNodeImageHandler hTemp;
                do
                {
                    hTemp = hd;
                    WorkSpaceTree.ExternalNodeImageHandler value2 = (WorkSpaceTree.ExternalNodeImageHandler)Delegate.Combine(hTemp, value);
                    hd = Interlocked.CompareExchange<WorkSpaceTree.ExternalNodeImageHandler>(ref externalNodeImageHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
            remove
            {
                WorkSpaceTree.ExternalNodeImageHandler hd = externalNodeImageHandler;
                WorkSpaceTree.ExternalNodeImageHandler hTemp;
                do
                {
                    hTemp = hd;
                    WorkSpaceTree.ExternalNodeImageHandler value2 = (WorkSpaceTree.ExternalNodeImageHandler)Delegate.Remove(hTemp, value);
                    hd = Interlocked.CompareExchange<WorkSpaceTree.ExternalNodeImageHandler>(ref externalNodeImageHandler, value2, hTemp);
                }
                while (hd != hTemp);
            }
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 为工作空间中数据显示控件述构清空
        /// </summary>
        /// <param name="mapCtrl">和文档项节点相关联的地图视图</param>
        public static void ClearMapControl(MapControl mapCtrl)
        {
            if (mapCtrl != null && tree != null)
            {
                // Unbinds the control from the map it shows by passing null as the control for
                // mapCtrl.ActiveMap.
                tree.WorkSpace.SetMapControl(mapCtrl.ActiveMap, null);
            }
        }
        /// <summary>
        /// 为工作空间中数据显示控件述构清空
        /// </summary>
        /// <param name="sceneCtrl">和文档项节点相关联的三维场景视图</param>
        public static void ClearSceneControl(SceneControl sceneCtrl)
        {
            if (sceneCtrl != null && tree != null)
            {
                // Passes a null scene together with the given control, the reverse of
                // ClearMapControl, which passes a map and a null control.
                tree.WorkSpace.SetSceneControl(null, sceneCtrl);
            }
        }
        /// <summary>
        /// 为工作空间中数据显示控件述构清空
        /// </summary>
        /// <param name="layoutControl">和文档项节点相关联的布局视图</param>
        public static void ClearlayoutControl(LayoutControl layoutControl)
        {
            if (layoutControl != null && tree != null)
            {
                // The argument is only null-checked. The binding cleared is the one for the tree's
                // document.
                tree.WorkSpace.SetLayoutControl(tree.Document, null);
            }
        }
        /// <summary>
        /// 依据图元获得图标
        /// </summary>
        /// <param name="item">图元</param>
        /// <returns></returns>
        public static Image GetImageByItem(DocumentItem item)
        {
            if (item != null && tree != null)
            {
                // Returns null when the item is null or no panel has been constructed yet.
                return tree.GetImageByItem(item);
            }
            return null;
        }
        /// <summary>
        /// 刷新地图显示视图
        /// </summary>
        /// <param name="item">目标地图</param>
        /// <param name="isTryRefresh">是否刷新</param>
        public static void RefreshMapView(DocumentItem item, bool isTryRefresh = false)
        {
            if (Tree != null && item != null)
            {
                // Forwards with LayerOperType.Other, passing isTryRefresh through unchanged.
                Tree.RefreshMapView(item, LayerOperType.Other, isTryRefresh);
            }

        }
        public static void SetImageCaption(DocumentItem item, GeomInfo gInfo, string caption)
        {
            // The SetImageCaption overloads only forward to the tree. Overloads taking a document
            // item require a non-null item.
            if (tree != null && item != null)
            {
                tree.SetImageCaption(item, gInfo, caption);
            }
        }
        public static void SetImageCaption(DocumentItem item, Image img, string caption)
        {
            if (tree != null && item != null)
            {
                tree.SetImageCaption(item, img, caption);
            }
        }
        public static void SetImageCaption(MapLayer layer, Theme theme, GeomInfo gInfo, string caption)
        {
            // Overloads taking a layer and theme check only the theme; the layer is passed on
            // without a check.
            if (tree != null && theme != null)
            {
                tree.SetImageCaption(layer, theme, gInfo, caption);
            }
        }
        public static void SetImageCaption(G3DLayer layer3D, Theme3D theme3D, GeomInfo gInfo, string caption)
        {
            // The 3D variant checks theme3D in the same way.
            if (tree != null && theme3D != null)
            {
                tree.SetImageCaption(layer3D, theme3D, gInfo, caption);
            }
        }
        public static void SetImageCaption(MapLayer layer, Theme theme, Image img, string caption)
        {
            if (tree != null && theme != null)
            {
                tree.SetImageCaption(layer, theme, img, caption);
            }
        }
        public static void SetImageCaption(G3DLayer layer3D, Theme3D theme3D, Image img, string caption)
        {
            if (tree != null && theme3D != null)
            {
                tree.SetImageCaption(layer3D, theme3D, img, caption);
            }
        }
        public static void RefreshTheme(MapLayer layer, Theme theme)
        {
            // Refreshes one theme's node; a null theme or a missing tree makes this a no-op.
            if (tree != null && theme != null)
            {
                tree.RefreshTheme(layer, theme);
            }
        }
        public static void RefreshTheme(G3DLayer layer3D, Theme3D theme3D)
        {
            if (tree != null && theme3D != null)
            {
                // 3D themes go to the tree's RefreshTheme3D.
                tree.RefreshTheme3D(layer3D, theme3D);
            }
        }
        public static void SetImageCaption(MapLayer layer, Theme theme, int themeInfoIndex, GeomInfo gInfo, string caption)
        {
            if (tree != null && theme != null)
            {
                // themeInfoIndex selects an entry within the theme and is passed to the tree
                // unchecked.
                tree.SetImageCaption(layer, theme, themeInfoIndex, gInfo, caption);
            }
        }
        public static void SetImageCaption(G3DLayer layer3D, Theme3D theme3D, int themeInfoIndex, GeomInfo gInfo, string caption)
        {
            if (tree != null && theme3D != null)
            {
                tree.SetImageCaption(layer3D, theme3D, themeInfoIndex, gInfo, caption);
            }
        }
        public static void SetImageCaption(MapLayer layer, Theme theme, int themeInfoIndex, Image img, string caption)
        {
            if (tree != null && theme != null)
            {
                tree.SetImageCaption(layer, theme, themeInfoIndex, img, caption);
            }
        }
        #endregion
        #region 私有方法
        /// <summary>
        /// 判断两个矩形是否相交
        /// </summary>
        /// <param name="rt">大矩形</param>
        /// <param name="rt1">小矩形</param>
        /// <returns>返回判断的结果</returns>
        private bool IsIntersect(RalteTec.GeoObjects.Geometry.Rect rt, RalteTec.GeoObjects.Geometry.Rect rt1)
        {
            // Converts both rectangles to RectangleF from XMin, YMin, width and height, narrowing
            // the doubles to float, and lets IntersectsWith decide.
            bool re = false;
            if (rt != null && rt1 != null)
            {
                System.Drawing.RectangleF RectF = new RectangleF((float)rt.XMin, (float)rt.YMin, (float)(rt.XMax - rt.XMin), (float)(rt.YMax - rt.YMin));
                System.Drawing.RectangleF RectF1 = new RectangleF((float)rt1.XMin, (float)rt1.YMin, (float)(rt1.XMax - rt1.XMin), (float)(rt1.YMax - rt1.YMin));
                // IntersectsWith needs a real overlap: X ranges 0..10 and 10..20, which only
                // touch, give false. A null argument also gives false.
                re = RectF.IntersectsWith(RectF1);
            }
            return re;
        }
        /// <summary>
        /// 获取图元的所属地图
        /// </summary>
        /// <param name="docItem">输入的地图、路线索引或者图层</param>
        /// <returns>图元的所属地图</returns>
        private Map GetOwnerMap(DocumentItem docItem)
        {
            // Walks up Parent until it reaches a Map, so a layer in group G in map M yields M
            // after two steps. Returns null if the top is reached without a map, including for
            // items under a scene.
            Map map = null;
            if (docItem != null)
            {
                if (docItem is Map)
                {
                    map = docItem as Map;
                }
                else if (docItem.Parent != null)
                {
                    map = GetOwnerMap(docItem.Parent);
                }
            }
            return map;
        }
        /// <summary>
        /// 获取图元的所属三维场景
        /// </summary>
        /// <param name="docItem">输入的三维场景、路线索引或者三维图层</param>
        /// <returns>图元的所属三维场景</returns>
        private Scene GetOwnerScene(DocumentItem docItem)
        {
            // Same parent walk as GetOwnerMap, stopping at the first Scene ancestor, or returning
            // null if there is none.
            Scene scene = null;
            if (docItem != null)
            {
                if (docItem is Scene)
                {
                    scene = docItem as Scene;
                }
                else if (docItem.Parent != null)
                {
                    scene = GetOwnerScene(docItem.Parent);
                }
            }

            return scene;
        }
        /// <summary>
        /// 添加最近打开的工作区到菜单中
        /// </summary>
        /// <param name="recentFile">最近打开工程的路径</param>
        private void AddRecentDoc(string recentFile)
        {
            if (!string.IsNullOrEmpty(recentFile))
            {
                IRecentFileGroup fg = null;
                // The group is looked up by the name "RecentDocument"; if there is no such group,
                // the path is not recorded.
                fg = app.RecentFileManager["RecentDocument"];
                if (fg != null)
                {
                    // Inserted at index 0, the top of the list.
                    fg.Insert(0, recentFile);
                }
            }
        }
        /// <summary>
        /// 为工程工程文件".mapx"设置打开方式为"MapGIS地图创建交互程序"
        /// </summary>
        private void SetAssociate()
        {
            string path = System.Windows.Forms.Application.ExecutablePath;	//正在执行的程序名，包括全路径
            string dir = Path.GetDirectoryName(path);	//当前执行程序所处的路径（目录名）
            path = Path.Combine(dir, Plugin.Properties.Resources.String_WorkSpace);	//"工作空间操作程序."
            // Lowercased before the extension check, so a name ending in ".EXE" is not given a
            // second ".exe".
            path = path.ToLower();
            if (!path.EndsWith(".exe"))
            {
                path = path + ".exe";
            }
            // Registers ".mapx" with the description "MapXML" and the executable path; the
            // remaining arguments go to XAssociate as given.
            XAssociate.SetAssociate(".mapx", "MapXML" /*工程文件类型描述*/, path, "5", "", false);
        }
        /// <summary>
        /// 加载后，第一次显示地图
        /// </summary>
        internal void PreviewFirstMap()
        {
            // Takes the map at index 0 of the application's document and previews it through the
            // menu path, so the plugin handler also sees a PreviewMap command. Nothing happens
            // when the document has no maps.
            if (tree != null && app != null)
            {
                Maps maps = app.Document.GetMaps();
                if (maps != null && maps.Count > 0)
                {
                    Map map = maps.GetMap(0);
                    if (map != null)
                    {
                        tree_MenuItemClick("RalteTec.WorkSpace.Style.PreviewMap", map);
                    }
                }
            }
        }

        /// <summary>
        /// 预处理布局图上元素的位置和可视范围
        /// </summary>
        /// <param name="doc"></param>
        private void PreProcessLayout(Document doc)
        {
            // Resizes each map frame on the layout to fit its map's data, then sizes the layout to
            // its elements. This runs only when the layout is marked for adaptation, or is
            // unmarked and belongs to a new document, and the decision is stored back on the
            // layout.
            if (doc != null)
            {
                Layout layout = doc.GetLayout();
                if (layout != null)
                {
                    //有的布局图数据元素可能会位置不对，或元素为图1叠加图2，因此需要预处理一下
                    bool isAdaption = false;
                    // 处理不做自适应的情况：文档属性容器里的AdaptionToElement不等于true
                    string b = layout.GetPropertyEx("AdaptionToElement");
                    // Decision table: a stored "true" in any letter case adapts, and any other
                    // non-empty value does not. No value at all adapts only when doc.IsNew is
                    // true.
                    if (!(String.IsNullOrEmpty(b)))
                    {
                        if (String.Compare(b, "true", true) == 0)
                        {
                            isAdaption = true;
                        }
                    }
                    else
                    {
                        //对于新建的文档，其布局图的文档属性容器里没有某些默认的属性键值对，这种布局图都需要做自适应
                        isAdaption = doc.IsNew;
                    }

                    if (isAdaption)
                    {
                        //处理图框随地图内容大小的情况
                        int n = layout.Count;
                        // Only MapElement entries are adjusted; other layout elements are skipped
                        // by the as-cast.
                        for (int i = 0; i < n; ++i)
                        {
                            RalteTec.GeoMap.MapElement mele = layout.GetElement(i) as RalteTec.GeoMap.MapElement;
                            if (mele != null)
                            {
                                //这是定义在布局图上的图框范围，以逻辑坐标表示，其单位为毫米，图框大小与其相等
                                RalteTec.GeoObjects.Geometry.Rect extmr = mele.Range;

                                //取出该图框内容对应的地图
                                RalteTec.GeoMap.Map gmap = mele.GetMap();
                                if (gmap != null)
                                {
                                    // The map's data range is used to size the frame and, at the
                                    // end, as the frame's view range. A map without a range leaves
                                    // its frame untouched.
                                    RalteTec.GeoObjects.Geometry.Rect rect = gmap.Range;
                                    if (rect != null)
                                    {
                                        // The sizing helper works on this one frame.
                                        RalteTec.GeoMap.MapDispose mapSampleTool = new RalteTec.GeoMap.MapDispose(mele);

                                        //以图幅左下角为起始点，计算垂直方向对地图按实际比例一定倍数放大后的高度，以作为图框高度
                                        mapSampleTool.SetSizeFromDataRange(true, true);
                                        //宽度，应该是根据图框的宽高比例计算出来，符合投影计算规则
                                        double dis_high = extmr.YMax - extmr.YMin, dis_width = extmr.XMax - extmr.XMin;

                                        //保存宽度不变，变换高度的结果
                                        mapSampleTool.GetMapElementSize(ref dis_width, ref dis_high);
                                        //测试结果不合法，进行处理
                                        if ((Math.Abs(dis_high) < 1) || (Math.Abs(dis_width) < 1) || (Math.Abs(dis_high) > 3000) || (Math.Abs(dis_width) > 3000))
                                        {
                                            // A width or height below 1 or above 3000 in magnitude
                                            // is treated as invalid, and the frame is scaled to
                                            // fit within 190 by 277 while keeping its aspect
                                            // ratio. Example: 4000 wide by 2000 high gives scale_x
                                            // 190/4000 = 0.0475 and scale_y 277/2000 = 0.1385. The
                                            // smaller, 0.0475, yields 190 by 95.
                                            double pageWidth = 190, pageHeight = 277;
                                            double scale = 1;
                                            //横纵方向上的缩放比，取小者
                                            double scale_x = pageWidth / dis_width, scale_y = pageHeight / dis_high;
                                            // Taking the smaller ratio makes both sides fit; the
                                            // larger would push one side past its bound.
                                            scale = scale_x > scale_y ? scale_y : scale_x;
                                            dis_high *= scale;
                                            dis_width *= scale;
                                        }

                                        // Both sides are truncated to one decimal from the
                                        // lower-left corner, which stays fixed. A width of 123.46
                                        // becomes (int)1234.6 = 1234, then 123.4.
                                        RalteTec.GeoObjects.Geometry.Rect rect1 = mele.Range;
                                        //恢复左下角，避免减号变加号：布局坐标系的X轴和图框都是完全一致的，而地图坐标系的X轴和布局坐标系的Y轴方向恰恰垂直。
                                        rect1.XMax = rect1.XMin + (int)(dis_width * 10) / 10.0;
                                        rect1.YMax = rect1.YMin + (int)(dis_high * 10) / 10.0;
                                        // Writes the resized frame back; the next statement sets
                                        // the frame's view range to the map's full data range.
                                        mele.SetRange(rect1);

                                        //布局图元素的显示可视范围等于布局图元素的范围，对图层进行的数据裁剪操作，造成无法显示(缩放到可视范围的最大化情况下)内容
                                        //所以需要将显示可视范围调整为地图的范围
                                        mele.SetViewRange(rect);
                                    }

                                }

                            }

                        }

                        //处理布局图的显示区域问题:根据模拟矢量图的操作，使布局图居中显示
                        RalteTec.GeoMap.LayoutDispose layoutSampleTool = new RalteTec.GeoMap.LayoutDispose(layout);
                        // Runs once after every frame is processed, sizing the layout with
                        // LayoutDispose.
                        layoutSampleTool.SetSizeToAllElementsRect(true);

                    }

                    // Stores the decision as "True" or "False". Because the check above ignores
                    // case, a layout that adapted once adapts again on every open. One stored as
                    // "False" is never adapted again, even for a new document.
                    layout.SetPropertyEx("AdaptionToElement", isAdaption.ToString());
                }
            }
        }

        #endregion
    }
}
