/*
 * Plugin entry point that adds layer-management items to the context menus of 2D map, group and
 * layer nodes and of 3D scene and layer nodes when it connects, and takes them back out when it
 * disconnects. Each inserted item is created fresh, given the workspace through OnCreate and
 * recorded in _menuItemList, which is the only link the removal pass has to them. The same
 * connection subscribes to the application-loaded event, where the startup document is chosen. A
 * .mapx file passed as the first argument suppresses the configured new-document behaviour.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;
using RalteTec.WorkSpaceEngine;

namespace RalteTec.WorkSpace.Plugin
{
    public class InitPlugin : IConnect
    {
        #region 变量声明
        /// <summary>
        /// Set in OnConnection and read by OnDisconnection and the loaded-event handler, so
        /// OnConnection must run first.
        /// </summary>
        private IApplication _app;
        #endregion
        #region 接口实现
        public void OnConnection(IApplication hook)
        {
            _app = hook;
            // The handler is subscribed before the menus are built and runs later, when the host
            // raises ApplicationLoadedEvent.
            hook.ApplicationLoadedEvent += hook_ApplicationLoadedEvent;
            InitMenuItems(_app.WorkSpaceEngine);
        }
        public void OnDisconnection()
        {
            UnInitMenuItems(_app.WorkSpaceEngine);
        }

        #endregion
        /// <summary>
        /// Holds every menu item that InitMenuItems inserted, across all menu types, and the
        /// removal pass walks this list. Each menu gets its own instance, so no single EditFields
        /// or AddServerLayer object is shared between two menus.
        /// </summary>
        private List<IMenuItem> _menuItemList = new List<IMenuItem>();
        /// <summary>
        /// Each menu is fetched by the document item type it serves, and a type with no extender is
        /// skipped and gets no item. The second argument to InsertItem is the item's position in
        /// that menu, chosen per menu: for example, NewLayer goes at 2 in the map menu but at 1 in
        /// the group-layer menu.
        /// </summary>
        private void InitMenuItems(IWorkSpace workSpace)
        {
            if (workSpace != null)
            {
                IMenuExtander extander = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.Map));
                if (extander != null)
                {
                    // OnCreate is called before insertion, so the item already holds the workspace
                    // when it enters the menu.
                    IMenuItem mi = new NewLayer();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 2);
                    _menuItemList.Add(mi);
                    mi = new AddServerLayer();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 3);
                    _menuItemList.Add(mi);
                    mi = new SortByCustom();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 6);
                    _menuItemList.Add(mi);
                }
                extander = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.GroupLayer));
                if (extander != null)
                {
                    IMenuItem mi = new NewLayer();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 1);
                    _menuItemList.Add(mi);
                    mi = new AddServerLayer();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 2);
                    _menuItemList.Add(mi);
                }
                extander = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.VectorLayer));
                if (extander != null)
                {
                    IMenuItem mi = new EditFields();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 7);
                    _menuItemList.Add(mi);
                }
                extander = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.ObjectLayer));
                if (extander != null)
                {
                    IMenuItem mi = new EditFields();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 4);
                    _menuItemList.Add(mi);
                }
                // The 3D nodes get only AddServerLayer and EditFields; NewLayer goes only into the
                // 2D map and group-layer menus, and SortByCustom only into the map menu.
                extander = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.Scene));
                if (extander != null)
                {
                    IMenuItem mi = new AddServerLayer();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 3);
                    _menuItemList.Add(mi);
                }
                extander = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.Group3DLayer));
                if (extander != null)
                {
                    IMenuItem mi = new AddServerLayer();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 2);
                    _menuItemList.Add(mi);
                }
                extander = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.TerrainLayer));
                if (extander != null)
                {
                    IMenuItem mi = new AddServerLayer();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 5);
                    _menuItemList.Add(mi);
                }
                extander = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.Vector3DLayer));
                if (extander != null)
                {
                    IMenuItem mi = new EditFields();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 9);
                    _menuItemList.Add(mi);
                }
                extander = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.ModelLayer));
                if (extander != null)
                {
                    IMenuItem mi = new EditFields();
                    mi.OnCreate(workSpace);
                    extander.InsertItem(mi, 6);
                    _menuItemList.Add(mi);
                }
            }
        }
        /// <summary>
        /// Asks every extender to remove every tracked item, not only the items inserted into it,
        /// so the pass does not need to remember which item went into which menu. A null workspace
        /// leaves the list untouched.
        /// </summary>
        private void UnInitMenuItems(IWorkSpace workSpace)
        {
            if (workSpace != null)
            {
				IMenuExtander extander = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.Map));
                if (extander != null)
                {
					foreach (IMenuItem mi in _menuItemList)
                    {
                        extander.RemoveItem(mi);
                    }
                }
				extander = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.GroupLayer));
                if (extander != null)
                {
					foreach (IMenuItem mi in _menuItemList)
                    {
                        extander.RemoveItem(mi);
                    }
                }
				extander = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.VectorLayer));
                if (extander != null)
                {
					foreach (IMenuItem mi in _menuItemList)
                    {
                        extander.RemoveItem(mi);
                    }
                }
				extander = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.ObjectLayer));
                if (extander != null)
                {
					foreach (IMenuItem mi in _menuItemList)
                    {
                        extander.RemoveItem(mi);
                    }
                }
				extander = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.Scene));
                if (extander != null)
                {
					foreach (IMenuItem mi in _menuItemList)
                    {
                        extander.RemoveItem(mi);
                    }
                }
				extander = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.Group3DLayer));
                if (extander != null)
                {
					foreach (IMenuItem mi in _menuItemList)
                    {
                        extander.RemoveItem(mi);
                    }
                }
				extander = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.TerrainLayer));
                if (extander != null)
                {
					foreach (IMenuItem mi in _menuItemList)
                    {
                        extander.RemoveItem(mi);
                    }
                }
				extander = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.Vector3DLayer));
                if (extander != null)
                {
					foreach (IMenuItem mi in _menuItemList)
                    {
                        extander.RemoveItem(mi);
                    }
                }
				extander = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.ModelLayer));
                if (extander != null)
                {
					foreach (IMenuItem mi in _menuItemList)
                    {
                        extander.RemoveItem(mi);
                    }
                }
                // The list is cleared so a later OnConnection starts empty and no future removal
                // pass revisits these instances.
                _menuItemList.Clear();
            }
        }

        /// <summary>
        /// Decides what to do at startup. doOpen becomes true only when the first command-line
        /// argument ends in .mapx and names an existing file; in that case the configured option is
        /// skipped.
        /// </summary>
        void hook_ApplicationLoadedEvent()
        {
            if (_app != null)
            {
                bool doOpen = false;
                string[] args = _app.args;
                if (args != null && args.Length > 0)
                {
                    string mapxpath = args[0];
                    // ToLower makes the extension check case-insensitive, so MAP.MAPX passes as
                    // well as map.mapx.
                    if (mapxpath.ToLower().EndsWith(".mapx"))
                    {
                        if (System.IO.File.Exists(mapxpath))
                        {
                            doOpen = true;
                        }
                    }
                }
                if (!doOpen)
                {
                    // The stored option selects the startup behaviour. "0" does nothing, "1" calls
                    // CreateNewDocument, and "2" calls NewDocument only if ReadShowDialog returns
                    // true. Any other value, including null, matches no case and does nothing.
                    string option = NewDocumentForm.ReadInitDocumentOption();
                    switch (option)
                    {
                        case "0":
                            break;
                        case "1":
                            NewDocumentForm.CreateNewDocument(_app);
                            break;
                        case "2":
                            if (NewDocumentForm.ReadShowDialog())
                                NewDocumentForm.NewDocument(_app, null, true);
                            break;
                    }
                }
            }
        }
    }
}
