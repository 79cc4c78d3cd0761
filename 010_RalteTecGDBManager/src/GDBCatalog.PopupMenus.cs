/*
 * Builds and shows the right-click menu for a node of the catalog tree, choosing the menu by the
 * node's depth and, below depth 2, by the text of its category ancestor or its folder. Each
 * distinct menu is a DevExpress PopupMenu that is built on first use and kept in a field of the
 * partial class, so later clicks reuse it and only recompute which items are visible, enabled or
 * checked. That recomputation reads the node itself: its Tag (a Server, a DataBase, an SRefType or
 * an SRefData), the text in its first column and, for database and class nodes, the integer id in
 * its third column. Each menu that is shown first receives the clicked node through
 * SetPopMenuItemTag and is then opened at the given point. Items are always addressed by their
 * position in LinksPersistInfo, so the order of each AddRange array and the indices used
 * afterwards must be changed together.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList. Nodes;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using System.Drawing;
using RalteTec.UI.Controls;
using RalteTec.GeoObjects.SpatialRef;
using DevExpress.XtraBars;
using Properties = RalteTec.GDBManager.Plugin.Properties;

namespace RalteTec.GDBManager
{
    internal partial class GDBCatalog : XtraUserControl
    {
        #region 右键菜单
        /// <summary>
        /// Dispatches on trNode.Level: 0 gives the server menu, 1 the database menu, 2 a category
        /// menu and anything deeper a data-node menu found through the depth-2 ancestor. The flag
        /// onTrNode is read only to show or hide the Refresh items, so a menu opened with it false
        /// lacks Refresh but is otherwise the same. No value is returned; some node shapes match no
        /// branch or case, and then nothing is shown.
        /// </summary>
        private void ShowPopupMenu(TreeListNode trNode, Point pnt, bool onTrNode)
        {
            // A null node returns before any menu is built or shown, so a right-click on empty
            // space with no node produces no menu.
            if (trNode == null) return;
            // Every branch below assumes the fixed tree shape server, database, category, data: a
            // level-1 node must have a parent that holds a Server, and a level-2 or deeper node is
            // classified by the first-column text of itself or its ancestors.
            int nLevel = trNode.Level;
            if (nLevel == 0)//服务器节点
            {
                // The server menu is created only once; later right-clicks skip this block and
                // reuse the same items, which is why every visibility below is reassigned on each
                // call rather than set once at creation.
                if (dataSourcePopMenu == null)//服务器节点右键菜单
                {
                    // Creation is bracketed by BeginInit and EndInit on both the bar manager and
                    // the menu, so the items and links added in between are applied together when
                    // EndInit runs instead of one at a time.
                    dataSourcePopMenu = new PopupMenu();
                    barManager1.BeginInit();
                    dataSourcePopMenu.BeginInit();
                    // The third argument is the item's numeric id. Ids from 1001 upward recur
                    // across menus for shared commands (1001 Refresh, 1002 Copy URL, 1004 Search,
                    // 1005 Copy, 1006 Paste), while the small ids are local to each menu, so the
                    // same small number means different commands in different menus, for example 3
                    // is Create Database here but Export in the database menu.
                    var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                    var itemUrl = CreatePopupMenuItem(Properties.Resources.String_CopyURL, "", 1002);
                    var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                    // Connect starts with id 1; the same item object is later switched to the
                    // disconnect caption with id 2, so one link serves both commands and only its
                    // id tells them apart.
                    var itemConnect = CreatePopupMenuItem(Properties.Resources.String_Connect, "", 1);                   
                    var itemCreate = CreatePopupMenuItem(Properties.Resources.String_CreateDatabase, "", 3);
                    var itemAttDB = CreatePopupMenuItem(Properties.Resources.String_AttachDatabase, "", 4);//附加数据库
                    var itemAttDBBat = CreatePopupMenuItem(Properties.Resources.String_AttachDatabaseBatched, "", 5);//批量附加数据库
                    var itemProper = CreatePopupMenuItem(Properties.Resources.String_Properties, "", 6);

                    // The array order fixes the indices used below: 0 Connect, 1 Refresh, 2 Create
                    // Database, 3 Attach, 4 Batch Attach, 5 Search, 6 Properties, 7 Copy URL. A
                    // LinkPersistInfo built with true begins a new group, which draws a separator
                    // above that item, here above Create Database and Search.
                    dataSourcePopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemConnect), new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate, true), new LinkPersistInfo(itemAttDB), new LinkPersistInfo(itemAttDBBat), new LinkPersistInfo(itemSearch, true), new LinkPersistInfo(itemProper), new LinkPersistInfo(itemUrl) });
                    // Assigning the bar manager attaches the menu to the manager that owns its
                    // items; the Name is just the component name for the cached menu.
                    dataSourcePopMenu.Manager = barManager1;
                    dataSourcePopMenu.Name = "dataSourcePopMenu";
                    // The manager is ended before the menu, the reverse of the order they were
                    // begun in.
                    barManager1.EndInit();
                    dataSourcePopMenu.EndInit();
                }
                // Index 0 holds the connect item because it was added first; the code reads it
                // back from the links rather than keeping the local variable, since the local only
                // exists on the call that built the menu.
                var itemconnet = dataSourcePopMenu.LinksPersistInfo[0].Item;
                // The first column of a server node holds its name as text; if the cell is not a
                // string, strSvrName becomes null and is still passed on to Server.GetLogInfo.
                string strSvrName = trNode[0] as string;
                string strUser, strPwd;
                // The connected layout needs both conditions: Server.GetLogInfo must return true
                // for this server name, and the node must already hold an object in Tag. When
                // either fails, for example a name with login data but a Tag still null, the menu
                // falls to the not-connected layout with only Connect visible. The out values
                // strUser and strPwd are not used here.
                if (Server.GetLogInfo(strSvrName, out strUser, out strPwd) && trNode.Tag != null)
                {
                    // The Tag of a server node is read as a Server; its ConnectType drives the two
                    // item visibilities that differ between server types.
                    Server svr = trNode.Tag as Server;
                    itemconnet.Caption = Properties.Resources.String_DisConnect;
                    itemconnet.Hint = Properties.Resources.String_DisConnect;
                    // Switching the id to 2 together with the caption and hint makes this link act
                    // as Disconnect; the else branch sets it back to 1, so the item never keeps a
                    // stale id from a previous server.
                    itemconnet.Id = 2;
                    dataSourcePopMenu.LinksPersistInfo[1].Item.Visibility = BarItemVisibility.Always;//刷新
                    // Create Database is hidden only for ORACLE servers; every other connection
                    // type, including None, shows it.
                    dataSourcePopMenu.LinksPersistInfo[2].Item.Visibility = svr.ConnectType == ConnectType.ORACLE ? BarItemVisibility.Never : BarItemVisibility.Always;//创建
                    dataSourcePopMenu.LinksPersistInfo[3].Item.Visibility = BarItemVisibility.Always;//附加数据库
                    // Batch Attach is the reverse of a general rule: it is visible only for
                    // ConnectType.None and hidden for every database server type, while single
                    // Attach at index 3 stays visible for all types.
                    dataSourcePopMenu.LinksPersistInfo[4].Item.Visibility = svr.ConnectType == ConnectType.None ? BarItemVisibility.Always : BarItemVisibility.Never;//批量附加数据库
                    dataSourcePopMenu.LinksPersistInfo[5].Item.Visibility = BarItemVisibility.Always;//搜索
                    dataSourcePopMenu.LinksPersistInfo[6].Item.Visibility = BarItemVisibility.Always;//属性
                    dataSourcePopMenu.LinksPersistInfo[7].Item.Visibility = BarItemVisibility.Always;//URL
                }
                else
                {
                    // In the not-connected layout the same cached menu is reduced to one visible
                    // item; the caption, hint and id are reset because the previous right-click
                    // may have left the item in its Disconnect state.
                    itemconnet.Caption = Properties.Resources.String_Connect;
                    itemconnet.Hint = Properties.Resources.String_Connect;
                    itemconnet.Id = 1;
                    // Indices 1 to 7 are all hidden, so only Connect at index 0 remains; nothing
                    // in this branch touches Enabled, so items keep whatever enabled state they
                    // had.
                    dataSourcePopMenu.LinksPersistInfo[1].Item.Visibility = BarItemVisibility.Never;
                    dataSourcePopMenu.LinksPersistInfo[2].Item.Visibility = BarItemVisibility.Never;
                    dataSourcePopMenu.LinksPersistInfo[3].Item.Visibility = BarItemVisibility.Never;
                    dataSourcePopMenu.LinksPersistInfo[4].Item.Visibility = BarItemVisibility.Never;
                    dataSourcePopMenu.LinksPersistInfo[5].Item.Visibility = BarItemVisibility.Never;
                    dataSourcePopMenu.LinksPersistInfo[6].Item.Visibility = BarItemVisibility.Never;
                    dataSourcePopMenu.LinksPersistInfo[7].Item.Visibility = BarItemVisibility.Never;
                }
                // The clicked node is handed to SetPopMenuItemTag before showing, because the
                // cached menu is shared across all server nodes and must be tied to the current
                // one on every call.
                SetPopMenuItemTag(dataSourcePopMenu, trNode);
                // ShowPopup opens the menu at pnt; the point is passed through unchanged from the
                // caller.
                dataSourcePopMenu.ShowPopup(pnt);
            }
            else if (nLevel == 1)//数据库节点
            {
                // The database menu is built once for all database nodes; its items are
                // reconfigured below on every call according to the parent server and whether the
                // database opened.
                if (dataBasePopMenu == null)
                {
                    dataBasePopMenu = new PopupMenu();
                    barManager1.BeginInit();
                    dataBasePopMenu.BeginInit();
                    var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                    var itemUrl = CreatePopupMenuItem(Properties.Resources.String_CopyURL, "", 1002);
                    var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                    // Paste uses the shared id 1006; its Enabled state is recomputed later from
                    // the clipboard check, while its visibility depends on the server's connection
                    // type.
                    var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                    var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                    // The four import sources take ids 201 to 204 and the four export targets take
                    // 301 to 304, so an id in the 200s or 300s identifies both the submenu it
                    // belongs to and the data kind chosen.
                    var itemMXCreate = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 201);
                    var itemMGDBCreate = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 202);
                    var itemMEDCreate = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 203);
                    var itemOtherCreate = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 204);
                    // Passing a BarItem array as the last argument makes this item a submenu
                    // holding those entries; the submenu item itself gets id 2, and its entries
                    // keep their own ids 201 to 204.
                    var itemImport = CreatePopupMenuItem(Properties.Resources.String_Import, "", 2, -1, new BarItem[] { itemMXCreate, itemMGDBCreate, itemMEDCreate, itemOtherCreate });
                    var itemMXExport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 301);
                    var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 302);
                    var itemMEDExport = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 303);
                    var itemOtherExport = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 304);
                    var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 3, -1, new BarItem[] { itemMXExport, itemMGDBExport, itemMEDExport, itemOtherExport });
                    // Detach and Delete take ids 4 and 5 and Properties takes 6; these small ids
                    // are only meaningful inside this menu.
                    var itemDetach = CreatePopupMenuItem(Properties.Resources.String_Detach, "", 4);
                    var itemDelete = CreatePopupMenuItem(Properties.Resources.String_Delete, "", 5);
                    var itemProper = CreatePopupMenuItem(Properties.Resources.String_Properties, "", 6);
                    // Resulting indices: 0 Refresh, 1 Create, 2 Import, 3 Export, 4 Detach, 5
                    // Delete, 6 Search, 7 Properties, 8 Copy URL, 9 Paste. Separators begin groups
                    // above Create, Detach, Search and Paste. Index and id differ here, for
                    // example Paste sits at index 9 with id 1006.
                    dataBasePopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate, true), new LinkPersistInfo(itemImport), new LinkPersistInfo(itemExport), new LinkPersistInfo(itemDetach, true), new LinkPersistInfo(itemDelete), new LinkPersistInfo(itemSearch, true), new LinkPersistInfo(itemProper), new LinkPersistInfo(itemUrl), new LinkPersistInfo(itemPaste, true) });
                    dataBasePopMenu.Manager = barManager1;
                    dataBasePopMenu.Name = "dataBasePopMenu";
                    barManager1.EndInit();
                    dataBasePopMenu.EndInit();
                }
                // A database node's parent is a server node, and its Tag is read as a Server; when
                // the parent Tag is not a Server, parentServer is null and the checks below treat
                // the server type as unknown.
                Server parentServer = trNode.ParentNode.Tag as Server;
                // Delete at index 5 is set here, before the opened/not-opened split, and neither
                // branch below assigns it again, so it is hidden for ORACLE parents in both states
                // and visible otherwise, including when parentServer is null.
                dataBasePopMenu.LinksPersistInfo[5].Item.Visibility = (parentServer != null && parentServer.ConnectType == ConnectType.ORACLE) ? BarItemVisibility.Never : BarItemVisibility.Always;//删除
                // A null result means the database has not been opened yet or the Tag holds
                // something else.
                var gdb = trNode.Tag as DataBase;
                // The database is opened lazily on the first right-click. Trace: a node with Tag
                // null and HasChildren true calls OpenGDB and stores the result in Tag. If that
                // result is null or not opened, HasChildren becomes false, so on the next
                // right-click this condition fails and no second open is attempted.
                if (parentServer != null && gdb == null && trNode.HasChildren)
                {
                    // The third column of a database node holds its integer id, which is unboxed
                    // and passed to OpenGDB of the parent server.
                    gdb = parentServer.OpenGDB((int)trNode[2]);
                    // The result is stored even when it is null, so the Tag always reflects the
                    // last open attempt for this node.
                    trNode.Tag = gdb;
                    if (gdb == null || !gdb.HasOpened)
                    {
                        // State image 3 marks the node as a database that failed to open, and
                        // clearing HasChildren removes its expand button as well as blocking
                        // another automatic open.
                        trNode.StateImageIndex = 3;
                        trNode.HasChildren = false;
                    }
                }
                // A database that is not open gets a reduced menu: Refresh, Create, Import,
                // Export, Search, Properties, Copy URL and Paste are hidden, leaving at most
                // Detach and Delete.
                if (gdb == null || !gdb.HasOpened)
                {
                    dataBasePopMenu.LinksPersistInfo[0].Item.Visibility = BarItemVisibility.Never;//刷新
                    dataBasePopMenu.LinksPersistInfo[1].Item.Visibility = BarItemVisibility.Never;//创建
                    dataBasePopMenu.LinksPersistInfo[2].Item.Visibility = BarItemVisibility.Never;//导入
                    dataBasePopMenu.LinksPersistInfo[3].Item.Visibility = BarItemVisibility.Never;//导出
                    // Even without an open database, Detach stays available for ConnectType.None
                    // and ORACLE parents, so such a database can still be removed from the
                    // server's list; for other types or a null parent it is hidden.
                    if (parentServer != null && (parentServer.ConnectType == ConnectType.None || parentServer.ConnectType == ConnectType.ORACLE))
                        dataBasePopMenu.LinksPersistInfo[4].Item.Visibility = BarItemVisibility.Always;//分离
                    else
                        dataBasePopMenu.LinksPersistInfo[4].Item.Visibility = BarItemVisibility.Never;
                    dataBasePopMenu.LinksPersistInfo[6].Item.Visibility = BarItemVisibility.Never;//搜索
                    dataBasePopMenu.LinksPersistInfo[7].Item.Visibility = BarItemVisibility.Never;//属性
                    dataBasePopMenu.LinksPersistInfo[8].Item.Visibility = BarItemVisibility.Never;//URL
                    dataBasePopMenu.LinksPersistInfo[9].Item.Visibility = BarItemVisibility.Never;//粘贴
                }
                else
                {
                    // Refresh appears only when onTrNode is true; all other items in this branch
                    // are driven by the server and the loaded functions, not by that flag.
                    dataBasePopMenu.LinksPersistInfo[0].Item.Visibility = (onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never);//刷新
                    // Import and Export both need two things: GlobalFunctions.EnabledImAndExport
                    // must accept the parent server, and the application must have loaded the
                    // function registered under ImExportFunctionKey. If either is false both items
                    // are hidden together.
                    bool hasPlugin = GlobalFunctions.EnabledImAndExport(parentServer) && GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.ImExportFunctionKey);
                    dataBasePopMenu.LinksPersistInfo[2].Item.Visibility = (hasPlugin ? BarItemVisibility.Always : BarItemVisibility.Never);//导入
                    dataBasePopMenu.LinksPersistInfo[3].Item.Visibility = (hasPlugin ? BarItemVisibility.Always : BarItemVisibility.Never);//导出

                    dataBasePopMenu.LinksPersistInfo[6].Item.Visibility = BarItemVisibility.Always;//搜索
                    dataBasePopMenu.LinksPersistInfo[7].Item.Visibility = BarItemVisibility.Always;//属性
                    dataBasePopMenu.LinksPersistInfo[8].Item.Visibility = BarItemVisibility.Always;//URL
                    // Paste is enabled only when GlobalFunctions.CanPaste reports that content of
                    // one of these eight class types is available; NC is not in the list. Enabled
                    // is set here, while visibility is set per connection type in the switch
                    // below, so Paste can be visible but greyed out.
                    dataBasePopMenu.LinksPersistInfo[9].Item.Enabled = GlobalFunctions.CanPaste(XClsType.FDS, XClsType.SFC, XClsType.ANNOC, XClsType.FDT, XClsType.RC, XClsType.MC, XClsType.RASC, XClsType.GRS);//粘贴
                    // The switch reads the connection type from gdb.Server rather than
                    // parentServer, and sets Create (1), Detach (4) and Paste (9) as a group for
                    // each type.
                    switch (gdb.Server.ConnectType)
                    {
                        // ConnectType.None shows all three of Create, Detach and Paste.
                        case ConnectType.None:
                            dataBasePopMenu.LinksPersistInfo[1].Item.Visibility = BarItemVisibility.Always;//创建
                            dataBasePopMenu.LinksPersistInfo[4].Item.Visibility = BarItemVisibility.Always;//分离
                            dataBasePopMenu.LinksPersistInfo[9].Item.Visibility = BarItemVisibility.Always;//粘贴
                            break;
                        // These three types share one layout: Create and Paste are shown and
                        // Detach is hidden.
                        case ConnectType.SQLSERVER:
                        case ConnectType.SDE_SQLSERVER:
                        case ConnectType.PGMAPGIS:
                            dataBasePopMenu.LinksPersistInfo[1].Item.Visibility = BarItemVisibility.Always;//创建
                            dataBasePopMenu.LinksPersistInfo[4].Item.Visibility = BarItemVisibility.Never;//分离
                            dataBasePopMenu.LinksPersistInfo[9].Item.Visibility = BarItemVisibility.Always;//粘贴
                            break;
                        // ORACLE is the mirror of the database-server layout: Create and Paste are
                        // hidden while Detach is shown, matching the Delete item hidden earlier
                        // for ORACLE.
                        case ConnectType.ORACLE:
                            dataBasePopMenu.LinksPersistInfo[1].Item.Visibility = BarItemVisibility.Never;//创建
                            dataBasePopMenu.LinksPersistInfo[4].Item.Visibility = BarItemVisibility.Always;//分离
                            dataBasePopMenu.LinksPersistInfo[9].Item.Visibility = BarItemVisibility.Never;//粘贴
                            break;
                        // Any connection type not listed above hides all three items, so a new
                        // ConnectType value gets neither Create, Detach nor Paste until a case is
                        // added for it.
                        default:
                            dataBasePopMenu.LinksPersistInfo[1].Item.Visibility = BarItemVisibility.Never;//创建
                            dataBasePopMenu.LinksPersistInfo[4].Item.Visibility = BarItemVisibility.Never;//分离
                            dataBasePopMenu.LinksPersistInfo[9].Item.Visibility = BarItemVisibility.Never;//粘贴
                            break;
                    }
                }
                // Handing the node over after all visibilities are set ties the shared menu to the
                // clicked database before it opens.
                SetPopMenuItemTag(dataBasePopMenu, trNode);
                dataBasePopMenu.ShowPopup(pnt);
            }
            else if (nLevel == 2)//图层类型节点
            {
                // Category nodes are recognised by comparing their first-column text with resource
                // strings, so the comparison holds only while the tree is filled from the same
                // resources; a node whose text matches none of these categories gets no menu.
                if (trNode[0] as string == Properties.Resources.String_SpatialData)//空间数据
                {
                    // The spatial-data category menu has the same Refresh, Create, Import and
                    // Export layout as the database menu but without Detach, Delete, Properties or
                    // Copy URL.
                    if (spaceDataPopMenu == null)
                    {
                        spaceDataPopMenu = new PopupMenu();
                        barManager1.BeginInit();
                        spaceDataPopMenu.BeginInit();
                        var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                        var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                        var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                        var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                        var itemMXCreate = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 201);
                        var itemMGDBCreate = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 202);
                        var itemMEDCreate = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 203);
                        var itemOtherCreate = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 204);
                        var itemImport = CreatePopupMenuItem(Properties.Resources.String_Import, "", 2, -1, new BarItem[] { itemMXCreate, itemMGDBCreate, itemMEDCreate, itemOtherCreate });
                        var itemMXExport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 301);
                        var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 302);
                        var itemMEDExport = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 303);
                        var itemOtherExport = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 304);
                        var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 3, -1, new BarItem[] { itemMXExport, itemMGDBExport, itemMEDExport, itemOtherExport });
                        // Resulting indices: 0 Refresh, 1 Create, 2 Import, 3 Export, 4 Search, 5
                        // Paste, with separators above Create and Search.
                        spaceDataPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate, true), new LinkPersistInfo(itemImport), new LinkPersistInfo(itemExport), new LinkPersistInfo(itemSearch, true), new LinkPersistInfo(itemPaste) });
                        spaceDataPopMenu.Manager = barManager1;
                        spaceDataPopMenu.Name = "spaceDataPopMenu";
                        barManager1.EndInit();
                        spaceDataPopMenu.EndInit();
                    }
                    // As elsewhere, Refresh is shown only when onTrNode is true.
                    spaceDataPopMenu.LinksPersistInfo[0].Item.Visibility = (onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never);//刷新
                    // A category node carries the database object in its Tag, and its server
                    // decides both the Create item and whether import and export are allowed.
                    Server svr = (trNode.Tag as DataBase).Server;
                    // Create is hidden only when the server is known and is ORACLE; a null server
                    // leaves Create visible.
                    spaceDataPopMenu.LinksPersistInfo[1].Item.Visibility = svr != null && svr.ConnectType == ConnectType.ORACLE ? BarItemVisibility.Never : BarItemVisibility.Always;//创建
                    // Import and Export at indices 2 and 3 follow the same two-part check as in
                    // the database menu and are shown or hidden together.
                    bool hasPlugin = GlobalFunctions.EnabledImAndExport(svr) && GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.ImExportFunctionKey);
                    spaceDataPopMenu.LinksPersistInfo[2].Item.Visibility = (hasPlugin ? BarItemVisibility.Always : BarItemVisibility.Never);//导入
                    spaceDataPopMenu.LinksPersistInfo[3].Item.Visibility = (hasPlugin ? BarItemVisibility.Always : BarItemVisibility.Never);//导出
                    // Paste at index 5 accepts the same eight class types as at database level, so
                    // anything pasteable into a database is also pasteable here.
                    spaceDataPopMenu.LinksPersistInfo[5].Item.Enabled = GlobalFunctions.CanPaste(XClsType.FDS, XClsType.SFC, XClsType.ANNOC, XClsType.FDT, XClsType.RC, XClsType.MC, XClsType.RASC, XClsType.GRS);//粘贴
                    SetPopMenuItemTag(spaceDataPopMenu, trNode);
                    spaceDataPopMenu.ShowPopup(pnt);
                }
                else if (trNode[0] as string == Properties.Resources.String_Domain)//值域
                {
                    // The domain category menu has only Refresh and Manage, with a separator above
                    // Manage.
                    if (domainPopMenu == null)
                    {
                        domainPopMenu = new PopupMenu();
                        barManager1.BeginInit();
                        domainPopMenu.BeginInit();
                        var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                        var itemManage = CreatePopupMenuItem(Properties.Resources.String_Manage, "", 1);
                        domainPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemManage, true) });
                        domainPopMenu.Manager = barManager1;
                        domainPopMenu.Name = "domainPopMenu";
                        barManager1.EndInit();
                        domainPopMenu.EndInit();
                    }
                    // Only Refresh changes between calls; Manage is left in the state it was
                    // created with.
                    domainPopMenu.LinksPersistInfo[0].Item.Visibility = onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never;//刷新
                    SetPopMenuItemTag(domainPopMenu, trNode);
                    domainPopMenu.ShowPopup(pnt);
                }
                else if (trNode[0] as string == Properties.Resources.String_DataBaseLog)
                {
                    // The log category also holds the database in its Tag; without a database or
                    // its log manager the method returns and no menu is shown.
                    DataBase gdb = trNode.Tag as DataBase;
                    if (gdb == null || gdb.LogMng == null) return;
                    if (logPopMenu == null)
                    {
                        logPopMenu = new PopupMenu();
                        barManager1.BeginInit();
                        logPopMenu.BeginInit();
                        // The single item is switched to check style, so its Down state shows
                        // whether logging is on; the id 1 is used for that toggle.
                        var itemExport = CreatePopupMenuItem(Properties.Resources.String_EnableLog, "", 1); (itemExport as BarButtonItem).ButtonStyle = BarButtonStyle.Check;
                        logPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemExport)});
                        logPopMenu.Manager = barManager1;
                        logPopMenu.Name = "logPopMenu";
                        barManager1.EndInit();
                        logPopMenu.EndInit();
                    }
                    // Trace of the enabled rule: ORACLE gives false; SQLSERVER or any other
                    // non-None type gives true; None starts true but is then replaced by whether
                    // GetDBInfo returns a non-empty list, so an empty or null list disables the
                    // toggle.
                    bool enabled = gdb.Server.ConnectType != ConnectType.ORACLE;
                    if (gdb.Server.ConnectType == ConnectType.None)
                    {
                        // GetDBInfo is queried with HDFType.Log only for ConnectType.None
                        // databases.
                        var list = gdb.GetDBInfo(HDFType.Log);
                        enabled = list != null && list.Count > 0;
                    }
                    // Enabled and the checked state are reassigned on every call because the one
                    // cached toggle is shared by the log nodes of every database.
                    logPopMenu.LinksPersistInfo[0].Item.Enabled = enabled;
                    (logPopMenu.LinksPersistInfo[0].Item as BarButtonItem).Down = IsDBLogOpened(gdb); 
                    // The menu gets the log node, so the toggle acts on that node's database.
                    SetPopMenuItemTag(logPopMenu, trNode);
                    logPopMenu.ShowPopup(pnt);
                }
            }
            else//具体数据节点
            {
                // For nodes deeper than level 2, the depth-2 ancestor decides which family of
                // menus applies, because data nodes sit at varying depths under their category.
                TreeListNode trNodeLevel2 = GetTrNodeOnLevel2(trNode);
                // The ancestor's first-column text is compared with the same resource strings used
                // for level-2 category nodes.
                string strChildrenName = trNodeLevel2[0] as string;
                if (strChildrenName == Properties.Resources.String_SpatialData)//空间数据
                {
                    // A node whose Tag is a DataBase is a class-type folder under spatial data; a
                    // node with any other Tag is handled in the else branch as an item inside such
                    // a folder or deeper.
                    DataBase gdb = trNode.Tag as DataBase;
                    //选中节点Tag必须为gdb
                    if (gdb != null)
                    {
                        // LanguageConvert.XClsTypeConvert maps the folder's display text to an
                        // XClsType; a type without a case below shows no menu at all.
                        XClsType xcType = LanguageConvert.XClsTypeConvert(trNode[0] as string);
                        switch (xcType)
                        {
                            case XClsType.FDS:
                                // Each folder type has its own cached menu field, so the FDS
                                // folder menu is built once and then shared by the FDS folders of
                                // all databases.
                                if (fdsPopMenu == null)//要素数据集右键菜单
                                {
                                    fdsPopMenu = new PopupMenu();
                                    barManager1.BeginInit();
                                    fdsPopMenu.BeginInit();
                                    var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                                    var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                                    var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                                    var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                                    // The FDS folder has an export submenu but no import submenu;
                                    // its four export entries use ids 201 to 204 and the Export
                                    // item itself takes id 2.
                                    var itemMExport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 201);
                                    var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 202);
                                    var itemMEDExport = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 203);
                                    var itemOtherExport = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 204);
                                    var itemExport = this.CreatePopupMenuItem(Properties.Resources.String_Export, "", 2, -1, new BarItem[] { itemMExport, itemMGDBExport, itemMEDExport, itemOtherExport });
                                    // Resulting indices: 0 Refresh, 1 Create, 2 Export, 3 Search,
                                    // 4 Paste, which is why Export is index 2 and Paste is index 4
                                    // here.
                                    fdsPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate, true), new LinkPersistInfo(itemExport), new LinkPersistInfo(itemSearch, true), new LinkPersistInfo(itemPaste) });
                                    fdsPopMenu.Manager = this.barManager1;
                                    fdsPopMenu.Name = "fdsPopMenu";
                                    this.barManager1.EndInit();
                                    fdsPopMenu.EndInit();
                                }
                                fdsPopMenu.LinksPersistInfo[0].Item.Visibility = onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never;//刷新
                                Server svr = gdb.Server;
                                // Create at index 1 is hidden only for a known ORACLE server.
                                fdsPopMenu.LinksPersistInfo[1].Item.Visibility = svr != null && svr.ConnectType == ConnectType.ORACLE ? BarItemVisibility.Never : BarItemVisibility.Always;//创建
                                // Export is shown only when the server passes EnabledImAndExport
                                // and the import/export function is loaded in the application.
                                fdsPopMenu.LinksPersistInfo[2].Item.Visibility = GlobalFunctions.EnabledImAndExport(svr) && GlobalFunctions.HasLoadedPluginFunction(this.app, GlobalFunctions.ImExportFunctionKey) ? BarItemVisibility.Always : BarItemVisibility.Never;//导出
                                // Paste is enabled only for FDS content, unlike the database level
                                // which accepts eight types.
                                fdsPopMenu.LinksPersistInfo[4].Item.Enabled = GlobalFunctions.CanPaste(XClsType.FDS);//粘贴               
                                SetPopMenuItemTag(fdsPopMenu, trNode);
                                fdsPopMenu.ShowPopup(pnt);
                                break;
                            case XClsType.SFC:
                                // The SFC folder menu adds Import and Move To Dataset to the
                                // create, export, search and paste items.
                                if (sfClsPopMenu == null)//简单要素类右键菜单
                                {
                                    sfClsPopMenu = new PopupMenu();
                                    barManager1.BeginInit();
                                    sfClsPopMenu.BeginInit();
                                    var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                                    var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                                    var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                                    var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                                    // This import sub-menu has three sources: RalteTec X data, GDB
                                    // data and other data. Other data takes id 203, not 204.
                                    var itemMXImport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 201);
                                    var itemMGDBImport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 202);
                                    var itemOtherImport = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 203);
                                    var itemImport = CreatePopupMenuItem(Properties.Resources.String_Import, "", 2, -1, new BarItem[] { itemMXImport, itemMGDBImport, itemOtherImport });
                                    var itemMXExport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 301);
                                    var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 302);
                                    var itemMEDExport = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 303);
                                    var itemOtherExport = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 304);
                                    // Export keeps the usual four targets with ids 301 to 304,
                                    // while the three import sources use ids 201 to 203.
                                    var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 3, -1, new BarItem[] { itemMXExport, itemMGDBExport, itemMEDExport, itemOtherExport });
                                    // Move To Dataset takes id 4 in this menu.
                                    var itemMove = CreatePopupMenuItem(Properties.Resources.String_MoveToDataset, "", 4);
                                    // Resulting indices: 0 Refresh, 1 Create, 2 Import, 3 Export,
                                    // 4 Move To Dataset, 5 Search, 6 Paste. Search has no
                                    // separator here, unlike most other folder menus.
                                    sfClsPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate, true), new LinkPersistInfo(itemImport), new LinkPersistInfo(itemExport), new LinkPersistInfo(itemMove, true), new LinkPersistInfo(itemSearch), new LinkPersistInfo(itemPaste) });
                                    sfClsPopMenu.Manager = barManager1;
                                    sfClsPopMenu.Name = "sfClsPopMenu";
                                    barManager1.EndInit();
                                    sfClsPopMenu.EndInit();
                                }
                                // Refresh again depends only on onTrNode.
                                sfClsPopMenu.LinksPersistInfo[0].Item.Visibility = (onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never);//刷新
                                Server svrSfc = gdb.Server;
                                // One result drives both Import at index 2 and Export at index 3.
                                bool hasPluginSfc = GlobalFunctions.EnabledImAndExport(svrSfc) && GlobalFunctions.HasLoadedPluginFunction(this.app, GlobalFunctions.ImExportFunctionKey);
                                sfClsPopMenu.LinksPersistInfo[2].Item.Visibility = (hasPluginSfc ? BarItemVisibility.Always : BarItemVisibility.Never);//导入
                                sfClsPopMenu.LinksPersistInfo[3].Item.Visibility = (hasPluginSfc ? BarItemVisibility.Always : BarItemVisibility.Never);//导出
                                // Move To Dataset is enabled only when the folder node has
                                // children, so an empty SFC folder shows it greyed out.
                                sfClsPopMenu.LinksPersistInfo[4].Item.Enabled = trNode.HasChildren;//移动到数据集
                                // Paste is enabled only for SFC content.
                                sfClsPopMenu.LinksPersistInfo[6].Item.Enabled = GlobalFunctions.CanPaste(XClsType.SFC);//粘贴
                                SetPopMenuItemTag(sfClsPopMenu, trNode);
                                sfClsPopMenu.ShowPopup(pnt);
                                break;
                            case XClsType.ANNOC:
                                // The ANNOC folder menu is built with the same item layout and ids
                                // as the SFC folder menu.
                                if (aClsPopMenu == null)//注记类右键菜单
                                {
                                    aClsPopMenu = new PopupMenu();
                                    barManager1.BeginInit();
                                    aClsPopMenu.BeginInit();
                                    var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                                    var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                                    var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                                    var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                                    var itemMXImport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 201);
                                    var itemMGDBImport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 202);
                                    var itemOtherImport = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 203);
                                    var itemImport = CreatePopupMenuItem(Properties.Resources.String_Import, "", 2, -1, new BarItem[] { itemMXImport, itemMGDBImport, itemOtherImport });
                                    var itemMExport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 301);
                                    var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 302);
                                    var itemMEDExport = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 303);
                                    var itemOtherExport = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 304);
                                    var itemExport = this.CreatePopupMenuItem(Properties.Resources.String_Export, "", 3, -1, new BarItem[] { itemMExport, itemMGDBExport, itemMEDExport, itemOtherExport });
                                    var itemMove = CreatePopupMenuItem(Properties.Resources.String_MoveToDataset, "", 4);
                                    // Indices match the SFC folder: 0 Refresh, 1 Create, 2 Import,
                                    // 3 Export, 4 Move To Dataset, 5 Search, 6 Paste.
                                    aClsPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate, true), new LinkPersistInfo(itemImport), new LinkPersistInfo(itemExport), new LinkPersistInfo(itemMove, true), new LinkPersistInfo(itemSearch), new LinkPersistInfo(itemPaste) });
                                    aClsPopMenu.Manager = barManager1;
                                    aClsPopMenu.Name = "aClsPopMenu";
                                    barManager1.EndInit();
                                    aClsPopMenu.EndInit();
                                }
                                aClsPopMenu.LinksPersistInfo[0].Item.Visibility = (onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never);//刷新
                                Server svr1 = gdb.Server;
                                // Import and Export share one check on the database's server and
                                // the loaded function.
                                bool hasPlugin = GlobalFunctions.EnabledImAndExport(svr1) && GlobalFunctions.HasLoadedPluginFunction(this.app, GlobalFunctions.ImExportFunctionKey);
                                aClsPopMenu.LinksPersistInfo[2].Item.Visibility = (hasPlugin ? BarItemVisibility.Always : BarItemVisibility.Never);//导入
                                aClsPopMenu.LinksPersistInfo[3].Item.Visibility = (hasPlugin ? BarItemVisibility.Always : BarItemVisibility.Never);//导出
                                // Move To Dataset is enabled only while the folder has child
                                // nodes.
                                aClsPopMenu.LinksPersistInfo[4].Item.Enabled = trNode.HasChildren;//移动到数据集
                                // Paste is enabled only for ANNOC content.
                                aClsPopMenu.LinksPersistInfo[6].Item.Enabled = GlobalFunctions.CanPaste(XClsType.ANNOC);//粘贴
                                SetPopMenuItemTag(aClsPopMenu, trNode);
                                aClsPopMenu.ShowPopup(pnt);
                                break;
                            case XClsType.FDT:
                                // The FDT folder menu has no other-data entries: import uses ids
                                // 201 to 203 and export ids 301 to 303.
                                if (oClsPopMenu == null)//属性表右键菜单
                                {
                                    oClsPopMenu = new PopupMenu();
                                    this.barManager1.BeginInit();
                                    oClsPopMenu.BeginInit();
                                    var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                                    var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                                    var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                                    var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                                    var itemMXCreate = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 201);
                                    var itemMGDBCreate = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 202);
                                    var itemMEDCreate = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 203);
                                    var itemImport = CreatePopupMenuItem(Properties.Resources.String_Import, "", 2, -1, new BarItem[] { itemMXCreate, itemMGDBCreate, itemMEDCreate});
                                    var itemMXExport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 301);
                                    var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 302);
                                    var itemMEDExport = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 303);
                                    var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 3, -1, new BarItem[] { itemMXExport, itemMGDBExport, itemMEDExport });
                                    // Resulting indices: 0 Refresh, 1 Create, 2 Import, 3 Export,
                                    // 4 Search, 5 Paste.
                                    oClsPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate, true), new LinkPersistInfo(itemImport), new LinkPersistInfo(itemExport), new LinkPersistInfo(itemSearch, true), new LinkPersistInfo(itemPaste) });
                                    oClsPopMenu.Manager = this.barManager1;
                                    oClsPopMenu.Name = "oClsPopMenu";
                                    this.barManager1.EndInit();
                                    oClsPopMenu.EndInit();
                                }
                                oClsPopMenu.LinksPersistInfo[0].Item.Visibility = (onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never);//刷新
                                Server svr2 = gdb.Server;
                                // A single check covers both Import and Export for this folder.
                                bool hasPluginFdt = GlobalFunctions.EnabledImAndExport(svr2) && GlobalFunctions.HasLoadedPluginFunction(this.app, GlobalFunctions.ImExportFunctionKey);
                                oClsPopMenu.LinksPersistInfo[2].Item.Visibility = (hasPluginFdt? BarItemVisibility.Always : BarItemVisibility.Never);//导入
                                oClsPopMenu.LinksPersistInfo[3].Item.Visibility = (hasPluginFdt ? BarItemVisibility.Always : BarItemVisibility.Never);//导出
                                // Paste is enabled only for FDT content.
                                oClsPopMenu.LinksPersistInfo[5].Item.Enabled = GlobalFunctions.CanPaste(XClsType.FDT);//粘贴
                                SetPopMenuItemTag(oClsPopMenu, trNode);
                                oClsPopMenu.ShowPopup(pnt);
                                break;
                            case XClsType.NC:
                                // The NC folder menu has no import or export items, only Refresh,
                                // Create, Search and Paste.
                                if (nClsPopMenu == null)//网络类右键菜单
                                {
                                    nClsPopMenu = new PopupMenu();
                                    barManager1.BeginInit();
                                    nClsPopMenu.BeginInit();
                                    var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                                    var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                                    var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                                    var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                                    // Resulting indices: 0 Refresh, 1 Create, 2 Search, 3 Paste.
                                    // Create has no separator in this menu.
                                    nClsPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate), new LinkPersistInfo(itemSearch, true), new LinkPersistInfo(itemPaste) });
                                    nClsPopMenu.Manager = barManager1;
                                    nClsPopMenu.Name = "nClsPopMenu";
                                    barManager1.EndInit();
                                    nClsPopMenu.EndInit();
                                }
                                // Only the paste state is recomputed for this menu; Refresh keeps
                                // whatever visibility it was created with, since onTrNode is not
                                // read here.
                                nClsPopMenu.LinksPersistInfo[3].Item.Enabled = GlobalFunctions.CanPaste(XClsType.NC);//粘贴
                                SetPopMenuItemTag(nClsPopMenu, trNode);
                                nClsPopMenu.ShowPopup(pnt);
                                break;
                            case XClsType.MC://图准备导入渲染插件
                                // The MC folder menu has Refresh, Create, an Import item and
                                // Search, and no Paste.
                                if (mapSetPopMenu == null)
                                {
                                    mapSetPopMenu = new PopupMenu();
                                    barManager1.BeginInit();
                                    mapSetPopMenu.BeginInit();
                                    var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                                    var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                                    var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                                    var itemImport = CreatePopupMenuItem(Properties.Resources.String_Import + "6x" + Properties.Resources.String_Gallery, "", 2);
                                    itemImport.Enabled = false;
                                    // Resulting indices: 0 Refresh, 1 Create, 2 Import, 3 Search.
                                    mapSetPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate, true), new LinkPersistInfo(itemImport), new LinkPersistInfo(itemSearch, true) });
                                    mapSetPopMenu.Manager = barManager1;
                                    mapSetPopMenu.Name = "mapSetPopMenu";
                                    barManager1.EndInit();
                                    mapSetPopMenu.EndInit();
                                }
                                // Only Refresh is updated for this folder before the node is
                                // handed over and the menu is shown.
                                mapSetPopMenu.LinksPersistInfo[0].Item.Visibility = (onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never);//刷新
                                SetPopMenuItemTag(mapSetPopMenu, trNode);
                                mapSetPopMenu.ShowPopup(pnt);
                                break;
                            case XClsType.RC:
                                // The RC folder menu has the same four-item layout as the NC
                                // folder menu.
                                if (rClsPopMenu == null)//关系类右键菜单
                                {
                                    rClsPopMenu = new PopupMenu();
                                    barManager1.BeginInit();
                                    rClsPopMenu.BeginInit();
                                    var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                                    var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                                    var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                                    var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                                    // Resulting indices: 0 Refresh, 1 Create, 2 Search, 3 Paste.
                                    rClsPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate), new LinkPersistInfo(itemSearch, true), new LinkPersistInfo(itemPaste) });
                                    rClsPopMenu.Manager = barManager1;
                                    rClsPopMenu.Name = "rClsPopMenu";
                                    barManager1.EndInit();
                                    rClsPopMenu.EndInit();
                                }
                                // Unlike the NC folder, Refresh here follows onTrNode.
                                rClsPopMenu.LinksPersistInfo[0].Item.Visibility = (onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never);//刷新
                                // Paste is enabled only for RC content.
                                rClsPopMenu.LinksPersistInfo[3].Item.Enabled = GlobalFunctions.CanPaste(XClsType.RC);//粘贴
                                SetPopMenuItemTag(rClsPopMenu, trNode);
                                rClsPopMenu.ShowPopup(pnt);
                                break;
                            case XClsType.RASC:
                                // The RASC folder menu has a two-entry import submenu (ids 201 and
                                // 202) and an export submenu with a single entry, id 302.
                                if (rasCatPopMenu == null)//影像目录右键菜单
                                {
                                    rasCatPopMenu = new PopupMenu();
                                    barManager1.BeginInit();
                                    rasCatPopMenu.BeginInit();
                                    var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                                    var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                                    var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                                    var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                                    var itemMXCreate1 = CreatePopupMenuItem(Properties.Resources.String_SixImageDatabase, "", 201);                                    
                                    var itemMGDBCreate1 = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 202);
                                    var itemImport = CreatePopupMenuItem(Properties.Resources.String_Import, "", 2, -1, new BarItem[] { itemMXCreate1, itemMGDBCreate1  });
                                    var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 302);
                                    var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 3, -1, new BarItem[] { itemMGDBExport });
                                    itemMXCreate1.Enabled = false;//未实现  
                                    // Resulting indices: 0 Refresh, 1 Create, 2 Import, 3 Export,
                                    // 4 Search, 5 Paste.
                                    rasCatPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate, true), new LinkPersistInfo(itemImport), new LinkPersistInfo(itemExport), new LinkPersistInfo(itemSearch, true), new LinkPersistInfo(itemPaste) });
                                    rasCatPopMenu.Manager = barManager1;
                                    rasCatPopMenu.Name = "rasCatPopMenu";
                                    barManager1.EndInit();
                                    rasCatPopMenu.EndInit();
                                }
                                rasCatPopMenu.LinksPersistInfo[0].Item.Visibility = (onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never);//刷新
                                Server svr3 = gdb.Server;
                                // A single check covers both Import and Export.
                                bool hasPluginRas = GlobalFunctions.EnabledImAndExport(svr3) && GlobalFunctions.HasLoadedPluginFunction(this.app, GlobalFunctions.ImExportFunctionKey);
                                rasCatPopMenu.LinksPersistInfo[2].Item.Visibility = (hasPluginRas ? BarItemVisibility.Always : BarItemVisibility.Never);//导入
                                rasCatPopMenu.LinksPersistInfo[3].Item.Visibility = (hasPluginRas ? BarItemVisibility.Always : BarItemVisibility.Never);//导出
                                // Paste is enabled only for RASC content.
                                rasCatPopMenu.LinksPersistInfo[5].Item.Enabled = GlobalFunctions.CanPaste(XClsType.RASC);//粘贴
                                SetPopMenuItemTag(rasCatPopMenu, trNode);
                                rasCatPopMenu.ShowPopup(pnt);
                                break;
                            case XClsType.GRS://栅格数据集
                                // The GRS folder menu has an import submenu with ids 201, 202 and
                                // 204, with no 203, and an export submenu with ids 301 and 302.
                                if (rasterPopMenu == null)
                                {
                                    rasterPopMenu = new PopupMenu();
                                    barManager1.BeginInit();
                                    rasterPopMenu.BeginInit();
                                    var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                                    var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                                    var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                                    var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                                    var itemImageImport = CreatePopupMenuItem(Properties.Resources.String_ImageData, "", 201);
                                    var itemMGDBImport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 202);
                                    var itemDemImport = CreatePopupMenuItem(Properties.Resources.String_6xDemDatabase, "", 204);
                                    var itemImport = CreatePopupMenuItem(Properties.Resources.String_Import, "", 2, -1, new BarItem[] { itemImageImport, itemMGDBImport, itemDemImport });
                                    var itemImageExport = CreatePopupMenuItem(Properties.Resources.String_ImageData, "", 301);
                                    var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 302);
                                    var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 3, -1, new BarItem[] { itemImageExport, itemMGDBExport });
                                    // Resulting indices: 0 Refresh, 1 Create, 2 Import, 3 Export,
                                    // 4 Search, 5 Paste.
                                    rasterPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate, true), new LinkPersistInfo(itemImport), new LinkPersistInfo(itemExport), new LinkPersistInfo(itemSearch, true), new LinkPersistInfo(itemPaste) });
                                    rasterPopMenu.Manager = barManager1;
                                    rasterPopMenu.Name = "rasterPopMenu";
                                    barManager1.EndInit();
                                    rasterPopMenu.EndInit();
                                }
                                rasterPopMenu.LinksPersistInfo[0].Item.Visibility = (onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never);//刷新
                                Server svrRaster = gdb.Server;
                                // A single check decides both Import and Export.
                                bool hasPluginRaster = GlobalFunctions.EnabledImAndExport(svrRaster) && GlobalFunctions.HasLoadedPluginFunction(this.app, GlobalFunctions.ImExportFunctionKey);
                                rasterPopMenu.LinksPersistInfo[2].Item.Visibility = (hasPluginRaster ? BarItemVisibility.Always : BarItemVisibility.Never);//导入
                                rasterPopMenu.LinksPersistInfo[3].Item.Visibility = (hasPluginRaster ? BarItemVisibility.Always : BarItemVisibility.Never);//导出
                                // Paste is enabled only for GRS content.
                                rasterPopMenu.LinksPersistInfo[5].Item.Enabled = GlobalFunctions.CanPaste(XClsType.GRS);//粘贴
                                SetPopMenuItemTag(rasterPopMenu, trNode);
                                rasterPopMenu.ShowPopup(pnt);
                                break;
                        }
                    }
                    else
                    {
                        // A node without a DataBase Tag is treated as an item inside a class-type
                        // folder, whose parent folder carries the DataBase; if the parent does not
                        // either, the grandparent is tried below.
                        DataBase parentGdb = trNode.ParentNode.Tag as DataBase;
                        if (parentGdb != null)
                        {
                            // The menu is chosen by the parent folder's type, converted from the
                            // folder's display text, so an item's own Tag plays no part in
                            // choosing it.
                            XClsType parentType = LanguageConvert.XClsTypeConvert(trNode.ParentNode[0] as string);
                            switch (parentType)
                            {
                                case XClsType.FDS:
                                    // The menu for an item inside an FDS folder combines the
                                    // folder commands (Create, Import, Export, Search, Paste) with
                                    // item commands (Rename, Delete, Properties, Copy URL, Copy).
                                    if (fdsSubPopMenu == null)//要素数据集子节点右键菜单
                                    {
                                        fdsSubPopMenu = new PopupMenu();
                                        barManager1.BeginInit();
                                        fdsSubPopMenu.BeginInit();
                                        var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                                        var itemUrl = CreatePopupMenuItem(Properties.Resources.String_CopyURL, "", 1002);
                                        var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                                        var itemCopy = CreatePopupMenuItem(Properties.Resources.String_Copy, "", 1005);
                                        var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                                        var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                                        // Ids here are one hundred higher than in the folder
                                        // menus: Import is id 3 with entries 301 to 304, and
                                        // Export is id 4 with entries 401 to 404.
                                        var itemMXImport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 301);
                                        var itemMGDBImport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 302);
                                        var itemMEDImport = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 303);
                                        var itemOtherImport = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 304);
                                        var itemImport = CreatePopupMenuItem(Properties.Resources.String_Import, "", 3, -1, new BarItem[] { itemMXImport, itemMGDBImport, itemMEDImport, itemOtherImport });
                                        var itemMXExport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 401);
                                        var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 402);
                                        var itemMEDExport = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 403);
                                        var itemOtherExport = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 404);
                                        var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 4, -1, new BarItem[] { itemMXExport, itemMGDBExport, itemMEDExport, itemOtherExport });
                                        var itemDelete = CreatePopupMenuItem(Properties.Resources.String_Delete, "", 5);
                                        var itemRename = CreatePopupMenuItem(Properties.Resources.String_Rename, "", 6);
                                        var itemProper = CreatePopupMenuItem(Properties.Resources.String_Properties, "", 7);
                                        // Resulting indices: 0 Refresh, 1 Create, 2 Import, 3
                                        // Export, 4 Rename, 5 Delete, 6 Search, 7 Properties, 8
                                        // Copy URL, 9 Copy, 10 Paste. Rename takes id 6 but sits
                                        // at index 4.
                                        fdsSubPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemCreate, true), new LinkPersistInfo(itemImport), new LinkPersistInfo(itemExport), new LinkPersistInfo(itemRename, true), new LinkPersistInfo(itemDelete), new LinkPersistInfo(itemSearch, true), new LinkPersistInfo(itemProper), new LinkPersistInfo(itemUrl), new LinkPersistInfo(itemCopy), new LinkPersistInfo(itemPaste) });
                                        fdsSubPopMenu.Manager = barManager1;
                                        fdsSubPopMenu.Name = "fdsSubPopMenu";
                                        barManager1.EndInit();
                                        fdsSubPopMenu.EndInit();
                                    }
                                    Server svrFds = parentGdb.Server;
                                    // One check shows or hides Import and Export together, based
                                    // on the parent database's server.
                                    bool hasPluginFds = GlobalFunctions.EnabledImAndExport(svrFds) && GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.ImExportFunctionKey);
                                    fdsSubPopMenu.LinksPersistInfo[2].Item.Visibility = (hasPluginFds ? BarItemVisibility.Always : BarItemVisibility.Never);//导入
                                    fdsSubPopMenu.LinksPersistInfo[3].Item.Visibility = (hasPluginFds ? BarItemVisibility.Always : BarItemVisibility.Never);//导出
                                    // Paste into this item accepts SFC, ANNOC, FDT, RC and NC
                                    // content, a different set from the database level: NC is
                                    // included while FDS, MC, RASC and GRS are not.
                                    fdsSubPopMenu.LinksPersistInfo[10].Item.Enabled = GlobalFunctions.CanPaste(XClsType.SFC, XClsType.ANNOC, XClsType.FDT, XClsType.RC, XClsType.NC);//粘贴
                                    SetPopMenuItemTag(fdsSubPopMenu, trNode);
                                    fdsSubPopMenu.ShowPopup(pnt);
                                    break;
                                case XClsType.SFC:
                                    // The menu for a single SFC class holds preview, export,
                                    // structure, statistics, subtype, reference, relation, index
                                    // and maintenance commands.
                                    if (sfClsSubPopMenu == null)//简单要素类子节点右键菜单
                                    {
                                        sfClsSubPopMenu = new PopupMenu();
                                        barManager1.BeginInit();
                                        sfClsSubPopMenu.BeginInit();
                                        var itemUrl = CreatePopupMenuItem(Properties.Resources.String_CopyURL, "", 1002);
                                        // Properties uses the shared id 1003 in the item menus,
                                        // while folder-level menus give it a small local id.
                                        var itemProper = CreatePopupMenuItem(Properties.Resources.String_Properties, "", 1003);
                                        var itemCopy = CreatePopupMenuItem(Properties.Resources.String_Copy, "", 1005);
                                        var itemPreview = CreatePopupMenuItem(Properties.Resources.String_Preview, "", 1);
                                        var itemMXExport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 201);
                                        var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 202);
                                        var itemMEDExport = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 203);
                                        var itemOtherExport = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 204);
                                        var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 2, -1, new BarItem[] { itemMXExport, itemMGDBExport, itemMEDExport, itemOtherExport });
                                        var itemAttStruct = CreatePopupMenuItem(Properties.Resources.String_AttStructureSetting, "", 3);
                                        var itemStatistics = CreatePopupMenuItem(Properties.Resources.String_StatisticsAttribute, "", 4);
                                        var itemSubtype = CreatePopupMenuItem(Properties.Resources.String_SubtypeSetting, "", 5);
                                        var itemSrs = CreatePopupMenuItem(Properties.Resources.String_SRS, "", 6);
                                        var itemRelation = CreatePopupMenuItem(Properties.Resources.String_EditRelationship, "", 8);
                                        var itemIndex = CreatePopupMenuItem(Properties.Resources.String_IndexManagement, "", 9);
                                        var itemEmpty = CreatePopupMenuItem(Properties.Resources.String_Empty, "", 11);
                                        var itemDelete = CreatePopupMenuItem(Properties.Resources.String_Delete, "", 12);
                                        var itemRename = CreatePopupMenuItem(Properties.Resources.String_Rename, "", 13);
                                        var itemMove = CreatePopupMenuItem(Properties.Resources.String_MoveToDataset, "", 14);
                                        // Resulting indices: 0 Preview, 1 Export, 2 Move To
                                        // Dataset, 3 Structure, 4 Statistics, 5 Subtype, 6 SRS, 7
                                        // Relation, 8 Index, 9 Rename, 10 Empty, 11 Delete, 12
                                        // Properties, 13 Copy URL, 14 Copy. Ids skip 7 and 10, so
                                        // for example Relation has id 8 at index 7.
                                        sfClsSubPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemPreview), new LinkPersistInfo(itemExport, true), new LinkPersistInfo(itemMove), new LinkPersistInfo(itemAttStruct, true), new LinkPersistInfo(itemStatistics), new LinkPersistInfo(itemSubtype), new LinkPersistInfo(itemSrs, true), new LinkPersistInfo(itemRelation), new LinkPersistInfo(itemIndex), new LinkPersistInfo(itemRename, true), new LinkPersistInfo(itemEmpty), new LinkPersistInfo(itemDelete), new LinkPersistInfo(itemProper, true), new LinkPersistInfo(itemUrl), new LinkPersistInfo(itemCopy) });
                                        sfClsSubPopMenu.Manager = barManager1;
                                        sfClsSubPopMenu.Name = "sfClsSubPopMenu";
                                        barManager1.EndInit();
                                        sfClsSubPopMenu.EndInit();
                                    }
                                    // Preview is hidden while IsGraphAndAttActive returns true and
                                    // shown otherwise.
                                    sfClsSubPopMenu.LinksPersistInfo[0].Item.Visibility = IsGraphAndAttActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//预览
                                    // The class info is looked up by the integer id in the node's
                                    // third column; if the lookup returns nothing or a different
                                    // info type, sfClsInfo is null.
                                    SFClsInfo sfClsInfo = parentGdb.GetXclsInfo(XClsType.SFC, (int)trNode[2]) as SFClsInfo;
                                    // Move To Dataset needs info and a GNetID that is not
                                    // positive. Trace: GNetID 0 enables it, GNetID 5 disables it,
                                    // and a null info disables it.
                                    sfClsSubPopMenu.LinksPersistInfo[2].Item.Enabled = sfClsInfo != null && !(sfClsInfo.GNetID > 0);//移动到数据集
                                    Server svrSfcSub = parentGdb.Server;
                                    // Export at index 1 follows the server and loaded-function
                                    // check used across the catalog.
                                    sfClsSubPopMenu.LinksPersistInfo[1].Item.Visibility = GlobalFunctions.EnabledImAndExport(svrSfcSub) && GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.ImExportFunctionKey) ? BarItemVisibility.Always : BarItemVisibility.Never;//导出
                                    // Statistics is shown only when the function under
                                    // AttStatisticsFunctionKey is loaded, independent of the
                                    // server type.
                                    sfClsSubPopMenu.LinksPersistInfo[4].Item.Visibility = GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.AttStatisticsFunctionKey) ? BarItemVisibility.Always : BarItemVisibility.Never;//统计
                                    // Properties is hidden while IsBaseinfoActive returns true.
                                    sfClsSubPopMenu.LinksPersistInfo[12].Item.Visibility = IsBaseinfoActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//属性
                                    // The Export item is read back as a BarSubItem so its own
                                    // entries can be adjusted; its LinksPersistInfo follow
                                    // creation order: 0 id 201, 1 id 202, 2 id 203, 3 id 204.
                                    BarSubItem exportSubItem = sfClsSubPopMenu.LinksPersistInfo[1].Item as BarSubItem;
                                    if (exportSubItem != null && sfClsInfo != null)
                                    {
                                        GeomType geomType = sfClsInfo.FType;
                                        // Entries 0, 2 and 3 are shown only for point, line and
                                        // region classes, while entry 1 is never changed. Trace: a
                                        // Pnt class shows all four; a class with any other
                                        // GeomType shows only entry 1.
                                        exportSubItem.LinksPersistInfo[0].Item.Visibility = geomType == GeomType.Pnt || geomType == GeomType.Lin || geomType == GeomType.Reg ? BarItemVisibility.Always : BarItemVisibility.Never;
                                        exportSubItem.LinksPersistInfo[2].Item.Visibility = geomType == GeomType.Pnt || geomType == GeomType.Lin || geomType == GeomType.Reg ? BarItemVisibility.Always : BarItemVisibility.Never;
                                        exportSubItem.LinksPersistInfo[3].Item.Visibility = geomType == GeomType.Pnt || geomType == GeomType.Lin || geomType == GeomType.Reg ? BarItemVisibility.Always : BarItemVisibility.Never;
                                    }
                                    // For ORACLE servers Subtype, Relation and Index are hidden,
                                    // and the relation check that needs to open the class is
                                    // skipped.
                                    bool isOracleSfc = svrSfcSub.ConnectType == ConnectType.ORACLE;
                                    sfClsSubPopMenu.LinksPersistInfo[5].Item.Visibility = isOracleSfc ? BarItemVisibility.Never : BarItemVisibility.Always;//子类型
                                    sfClsSubPopMenu.LinksPersistInfo[7].Item.Visibility = isOracleSfc ? BarItemVisibility.Never : BarItemVisibility.Always;//关系
                                    sfClsSubPopMenu.LinksPersistInfo[8].Item.Visibility = isOracleSfc ? BarItemVisibility.Never : BarItemVisibility.Always;//索引
                                    if (!isOracleSfc)
                                    {
                                        // A temporary class object is opened by the node's id only
                                        // to test for relations; Relation at index 7 is enabled
                                        // when the open succeeds and the class has at least one
                                        // relation, and Close runs afterwards whether or not the
                                        // open succeeded.
                                        SFeatureCls sfCls = new SFeatureCls(parentGdb);
                                        sfClsSubPopMenu.LinksPersistInfo[7].Item.Enabled = sfCls.Open((int)trNode[2], 0) && sfCls.Relations != null && sfCls.Relations.Count > 0;
                                        sfCls.Close();
                                    }
                                    SetPopMenuItemTag(sfClsSubPopMenu, trNode);
                                    sfClsSubPopMenu.ShowPopup(pnt);
                                    break;
                                case XClsType.ANNOC:
                                    // The menu for a single ANNOC class repeats the SFC item
                                    // layout and ids, without the GNetID and geometry checks.
                                    if (aClsSubPopMenu == null)//注记类子节点右键菜单
                                    {
                                        aClsSubPopMenu = new PopupMenu();
                                        barManager1.BeginInit();
                                        aClsSubPopMenu.BeginInit();
                                        var itemUrl = CreatePopupMenuItem(Properties.Resources.String_CopyURL, "", 1002);
                                        var itemProper = CreatePopupMenuItem(Properties.Resources.String_Properties, "", 1003);
                                        var itemCopy = CreatePopupMenuItem(Properties.Resources.String_Copy, "", 1005);
                                        var itemPreview = CreatePopupMenuItem(Properties.Resources.String_Preview, "", 1);
                                        var itemMXExport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 201);
                                        var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 202);
                                        var itemMEDExport = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 203);
                                        var itemOtherExport = CreatePopupMenuItem(Properties.Resources.String_OtherDatas, "", 204);
                                        var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 2, -1, new BarItem[] { itemMXExport, itemMGDBExport, itemMEDExport, itemOtherExport });
                                        var itemAttStruct = CreatePopupMenuItem(Properties.Resources.String_AttStructureSetting, "", 3);
                                        var itemStatistics = CreatePopupMenuItem(Properties.Resources.String_StatisticsAttribute, "", 4);
                                        var itemSubtype = CreatePopupMenuItem(Properties.Resources.String_SubtypeSetting, "", 5);
                                        var itemSrs = CreatePopupMenuItem(Properties.Resources.String_SRS, "", 6);
                                        var itemRelation = CreatePopupMenuItem(Properties.Resources.String_EditRelationship, "", 8);
                                        var itemIndex = CreatePopupMenuItem(Properties.Resources.String_IndexManagement, "", 9);
                                        var itemEmpty = CreatePopupMenuItem(Properties.Resources.String_Empty, "", 11);
                                        var itemDelete = CreatePopupMenuItem(Properties.Resources.String_Delete, "", 12);
                                        var itemRename = CreatePopupMenuItem(Properties.Resources.String_Rename, "", 13);
                                        var itemMove = CreatePopupMenuItem(Properties.Resources.String_MoveToDataset, "", 14);
                                        // Indices match the SFC item menu: 0 Preview, 1 Export, 2
                                        // Move To Dataset, 3 Structure, 4 Statistics, 5 Subtype, 6
                                        // SRS, 7 Relation, 8 Index, 9 Rename, 10 Empty, 11 Delete,
                                        // 12 Properties, 13 Copy URL, 14 Copy.
                                        aClsSubPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemPreview), new LinkPersistInfo(itemExport, true), new LinkPersistInfo(itemMove), new LinkPersistInfo(itemAttStruct, true), new LinkPersistInfo(itemStatistics), new LinkPersistInfo(itemSubtype), new LinkPersistInfo(itemSrs, true), new LinkPersistInfo(itemRelation), new LinkPersistInfo(itemIndex), new LinkPersistInfo(itemRename, true), new LinkPersistInfo(itemEmpty), new LinkPersistInfo(itemDelete), new LinkPersistInfo(itemProper, true), new LinkPersistInfo(itemUrl), new LinkPersistInfo(itemCopy) });
                                        aClsSubPopMenu.Manager = barManager1;
                                        aClsSubPopMenu.Name = "aClsSubPopMenu";
                                        barManager1.EndInit();
                                        aClsSubPopMenu.EndInit();
                                    }
                                    // Preview, Export, Statistics and Properties follow the same
                                    // rules as for an SFC item; Move To Dataset at index 2 is not
                                    // changed here.
                                    aClsSubPopMenu.LinksPersistInfo[0].Item.Visibility = IsGraphAndAttActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//预览
                                    Server svrAnnoSub = parentGdb.Server;
                                    aClsSubPopMenu.LinksPersistInfo[1].Item.Visibility = GlobalFunctions.EnabledImAndExport(svrAnnoSub) && GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.ImExportFunctionKey) ? BarItemVisibility.Always : BarItemVisibility.Never;//导出
                                    aClsSubPopMenu.LinksPersistInfo[4].Item.Visibility = GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.AttStatisticsFunctionKey) ? BarItemVisibility.Always : BarItemVisibility.Never;//统计
                                    aClsSubPopMenu.LinksPersistInfo[12].Item.Visibility = IsBaseinfoActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//属性
                                    // For ORACLE servers Subtype, Relation and Index are hidden
                                    // and the class is never opened.
                                    bool isOracleAnno = svrAnnoSub.ConnectType == ConnectType.ORACLE;
                                    aClsSubPopMenu.LinksPersistInfo[5].Item.Visibility = isOracleAnno ? BarItemVisibility.Never : BarItemVisibility.Always;//子类型
                                    aClsSubPopMenu.LinksPersistInfo[7].Item.Visibility = isOracleAnno ? BarItemVisibility.Never : BarItemVisibility.Always;//关系
                                    aClsSubPopMenu.LinksPersistInfo[8].Item.Visibility = isOracleAnno ? BarItemVisibility.Never : BarItemVisibility.Always;//索引
                                    if (!isOracleAnno)
                                    {
                                        // The annotation class is opened by its id only to count
                                        // relations; Relation is enabled when at least one exists,
                                        // and Close is called in every case.
                                        AnnotationCls annoCls = new AnnotationCls(parentGdb);
                                        aClsSubPopMenu.LinksPersistInfo[7].Item.Enabled = annoCls.Open((int)trNode[2], 0) && annoCls.Relations != null && annoCls.Relations.Count > 0;
                                        annoCls.Close();
                                    }
                                    SetPopMenuItemTag(aClsSubPopMenu, trNode);
                                    aClsSubPopMenu.ShowPopup(pnt);
                                    break;
                                case XClsType.FDT:
                                    // The menu for a single FDT has no Move To Dataset and no SRS
                                    // item, so its indices differ from the SFC and ANNOC item
                                    // menus.
                                    if (oClsSubPopMenu == null)//属性表子节点右键菜单
                                    {
                                        oClsSubPopMenu = new PopupMenu();
                                        barManager1.BeginInit();
                                        oClsSubPopMenu.BeginInit();
                                        var itemUrl = CreatePopupMenuItem(Properties.Resources.String_CopyURL, "", 1002);
                                        var itemProper = CreatePopupMenuItem(Properties.Resources.String_Properties, "", 1003);
                                        var itemCopy = CreatePopupMenuItem(Properties.Resources.String_Copy, "", 1005);
                                        var itemPreview = CreatePopupMenuItem(Properties.Resources.String_Preview, "", 1);
                                        var itemMXExport = CreatePopupMenuItem(Properties.Resources.String_MapGISXData, "", 201);
                                        var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 202);
                                        var itemMEDExport = CreatePopupMenuItem(Properties.Resources.String_FormData, "", 203);
                                        var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 2, -1, new BarItem[] { itemMXExport, itemMGDBExport, itemMEDExport });
                                        var itemAttStruct = CreatePopupMenuItem(Properties.Resources.String_AttStructureSetting, "", 3);
                                        var itemStatistics = CreatePopupMenuItem(Properties.Resources.String_StatisticsAttribute, "", 4);
                                        var itemSubtype = CreatePopupMenuItem(Properties.Resources.String_SubtypeSetting, "", 5);
                                        var itemRelation = CreatePopupMenuItem(Properties.Resources.String_EditRelationship, "", 7);
                                        var itemIndex = CreatePopupMenuItem(Properties.Resources.String_IndexManagement, "", 8);
                                        var itemEmpty = CreatePopupMenuItem(Properties.Resources.String_Empty, "", 10);
                                        var itemDelete = CreatePopupMenuItem(Properties.Resources.String_Delete, "", 11);
                                        var itemRename = CreatePopupMenuItem(Properties.Resources.String_Rename, "", 12);
                                        // Resulting indices: 0 Preview, 1 Export, 2 Structure, 3
                                        // Statistics, 4 Subtype, 5 Relation, 6 Index, 7 Rename, 8
                                        // Empty, 9 Delete, 10 Properties, 11 Copy URL, 12 Copy.
                                        oClsSubPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemPreview), new LinkPersistInfo(itemExport, true), new LinkPersistInfo(itemAttStruct, true), new LinkPersistInfo(itemStatistics), new LinkPersistInfo(itemSubtype), new LinkPersistInfo(itemRelation), new LinkPersistInfo(itemIndex), new LinkPersistInfo(itemRename, true), new LinkPersistInfo(itemEmpty), new LinkPersistInfo(itemDelete), new LinkPersistInfo(itemProper, true), new LinkPersistInfo(itemUrl), new LinkPersistInfo(itemCopy) });
                                        oClsSubPopMenu.Manager = barManager1;
                                        oClsSubPopMenu.Name = "oClsSubPopMenu";
                                        barManager1.EndInit();
                                        oClsSubPopMenu.EndInit();
                                    }
                                    oClsSubPopMenu.LinksPersistInfo[0].Item.Visibility = IsGraphAndAttActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//预览
                                    // Export uses the parent database's server directly, with the
                                    // same two-part check as the other item menus.
                                    oClsSubPopMenu.LinksPersistInfo[1].Item.Visibility = GlobalFunctions.EnabledImAndExport(parentGdb.Server) && GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.ImExportFunctionKey) ? BarItemVisibility.Always : BarItemVisibility.Never;//导出
                                    // Statistics is at index 3 here because this menu has no Move
                                    // To Dataset item.
                                    oClsSubPopMenu.LinksPersistInfo[3].Item.Visibility = GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.AttStatisticsFunctionKey) ? BarItemVisibility.Always : BarItemVisibility.Never;//统计
                                    oClsSubPopMenu.LinksPersistInfo[10].Item.Visibility = IsBaseinfoActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//属性
                                    bool isOracleObj = parentGdb.Server.ConnectType == ConnectType.ORACLE;
                                    oClsSubPopMenu.LinksPersistInfo[4].Item.Visibility = isOracleObj ? BarItemVisibility.Never : BarItemVisibility.Always;//子类型
                                    oClsSubPopMenu.LinksPersistInfo[5].Item.Visibility = isOracleObj ? BarItemVisibility.Never : BarItemVisibility.Always;//关系
                                    // Index is hidden for both ORACLE and ConnectType.None here,
                                    // whereas the SFC and ANNOC item menus hide it only for
                                    // ORACLE.
                                    oClsSubPopMenu.LinksPersistInfo[6].Item.Visibility = isOracleObj || parentGdb.Server.ConnectType == ConnectType.None ? BarItemVisibility.Never : BarItemVisibility.Always;//索引
                                    if (!isOracleObj)
                                    {
                                        ObjectCls objCls = new ObjectCls(parentGdb);
                                        // The object class is opened only to test for relations;
                                        // Relation at index 5 is enabled when the open succeeds
                                        // and at least one relation exists.
                                        oClsSubPopMenu.LinksPersistInfo[5].Item.Enabled = objCls.Open((int)trNode[2], 0) && objCls.Relations != null && objCls.Relations.Count > 0;
                                        objCls.Close();
                                    }
                                    SetPopMenuItemTag(oClsSubPopMenu, trNode);
                                    oClsSubPopMenu.ShowPopup(pnt);
                                    break;
                                case XClsType.RC:
                                    // The menu for a single RC has Preview, Structure, Relation,
                                    // Delete and the shared Properties, Copy URL and Copy items.
                                    if (rClsSubPopMenu == null)//关系类子节点右键菜单
                                    {
                                        rClsSubPopMenu = new PopupMenu();
                                        barManager1.BeginInit();
                                        rClsSubPopMenu.BeginInit();
                                        var itemUrl = CreatePopupMenuItem(Properties.Resources.String_CopyURL, "", 1002);
                                        var itemProper = CreatePopupMenuItem(Properties.Resources.String_Properties, "", 1003);
                                        var itemCopy = CreatePopupMenuItem(Properties.Resources.String_Copy, "", 1005);
                                        var itemPreview = CreatePopupMenuItem(Properties.Resources.String_Preview, "", 1);
                                        var itemAttStruct = CreatePopupMenuItem(Properties.Resources.String_AttStructureSetting, "", 2);
                                        var itemRelation = CreatePopupMenuItem(Properties.Resources.String_EditRelationship, "", 3);
                                        var itemDelete = CreatePopupMenuItem(Properties.Resources.String_Delete, "", 4);
                                        // Resulting indices: 0 Preview, 1 Structure, 2 Relation, 3
                                        // Delete, 4 Properties, 5 Copy URL, 6 Copy.
                                        rClsSubPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemPreview), new LinkPersistInfo(itemAttStruct, true), new LinkPersistInfo(itemRelation), new LinkPersistInfo(itemDelete, true), new LinkPersistInfo(itemProper, true), new LinkPersistInfo(itemUrl), new LinkPersistInfo(itemCopy) });
                                        rClsSubPopMenu.Manager = barManager1;
                                        rClsSubPopMenu.Name = "rClsSubPopMenu";
                                        barManager1.EndInit();
                                        rClsSubPopMenu.EndInit();
                                    }
                                    rClsSubPopMenu.LinksPersistInfo[0].Item.Visibility = IsGraphAndAttActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//预览
                                    // isAttributed stays false when the relation class cannot be
                                    // opened, which hides the Structure item.
                                    bool isAttributed = false;
                                    RelationCls relCls = new RelationCls(parentGdb);
                                    // The relation class is opened by the node's id; Close is
                                    // called only on this success path.
                                    if (relCls.Open((int)trNode[2], 0))
                                    {
                                        RClsInfo rClsInfo = relCls.ClsInfo as RClsInfo;
                                        // Structure is shown only for an attributed relation that
                                        // is not many-to-many. Trace: attributed one-to-many gives
                                        // true, attributed many-to-many gives false, unattributed
                                        // gives false.
                                        isAttributed = rClsInfo != null && rClsInfo.IsAttributed && rClsInfo.RelType != RelType.ManyToMany;
                                        relCls.Close();
                                    }
                                    rClsSubPopMenu.LinksPersistInfo[1].Item.Visibility = isAttributed ? BarItemVisibility.Always : BarItemVisibility.Never;//属性结构
                                    // Properties is hidden while IsBaseinfoActive returns true.
                                    rClsSubPopMenu.LinksPersistInfo[4].Item.Visibility = IsBaseinfoActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//属性
                                    SetPopMenuItemTag(rClsSubPopMenu, trNode);
                                    rClsSubPopMenu.ShowPopup(pnt);
                                    break;
                                case XClsType.NC:
                                    // The menu for a single NC has only Preview, Rename, Delete,
                                    // Properties, Copy URL and Copy.
                                    if (nClsSubPopMenu == null)//网络类子节点右键菜单
                                    {
                                        nClsSubPopMenu = new PopupMenu();
                                        barManager1.BeginInit();
                                        nClsSubPopMenu.BeginInit();
                                        var itemUrl = CreatePopupMenuItem(Properties.Resources.String_CopyURL, "", 1002);
                                        var itemProper = CreatePopupMenuItem(Properties.Resources.String_Properties, "", 1003);
                                        var itemCopy = CreatePopupMenuItem(Properties.Resources.String_Copy, "", 1005);
                                        var itemPreview = CreatePopupMenuItem(Properties.Resources.String_Preview, "", 1);
                                        var itemDelete = CreatePopupMenuItem(Properties.Resources.String_Delete, "", 2);
                                        var itemRename = CreatePopupMenuItem(Properties.Resources.String_Rename, "", 3);
                                        CreatePopupMenuItem(Properties.Resources.String_NetWEdit, "", 4);
                                        // Resulting indices: 0 Preview, 1 Rename, 2 Delete, 3
                                        // Properties, 4 Copy URL, 5 Copy.
                                        nClsSubPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemPreview), new LinkPersistInfo(itemRename, true), new LinkPersistInfo(itemDelete), new LinkPersistInfo(itemProper, true), new LinkPersistInfo(itemUrl), new LinkPersistInfo(itemCopy) });
                                        nClsSubPopMenu.Manager = barManager1;
                                        nClsSubPopMenu.Name = "nClsSubPopMenu";
                                        barManager1.EndInit();
                                        nClsSubPopMenu.EndInit();
                                    }
                                    // Only Preview and Properties depend on state here, through
                                    // IsGraphAndAttActive and IsBaseinfoActive.
                                    nClsSubPopMenu.LinksPersistInfo[0].Item.Visibility = IsGraphAndAttActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//预览
                                    nClsSubPopMenu.LinksPersistInfo[3].Item.Visibility = IsBaseinfoActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//属性
                                    SetPopMenuItemTag(nClsSubPopMenu, trNode);
                                    nClsSubPopMenu.ShowPopup(pnt);
                                    break;
                                case XClsType.MC:
                                    // The menu for a single MC holds the map-sheet, layer and
                                    // frame commands plus Rename, Delete, Properties and Copy URL,
                                    // with no Copy item.
                                    if (mapSetSubPopMenu == null)//地图集子节点右键菜单
                                    {
                                        mapSetSubPopMenu = new PopupMenu();
                                        barManager1.BeginInit();
                                        mapSetSubPopMenu.BeginInit();
                                        var itemUrl = CreatePopupMenuItem(Properties.Resources.String_CopyURL, "", 1002);
                                        var itemProper = CreatePopupMenuItem(Properties.Resources.String_Properties, "", 1003);
                                        var itemPreview = CreatePopupMenuItem(Properties.Resources.String_Preview, "", 1);
                                        var itemAutoSheet = CreatePopupMenuItem(Properties.Resources.String_AutoGenerateMappsheet, "", 2);
                                        var itemNewSheet = CreatePopupMenuItem(Properties.Resources.String_NewMapsheet, "", 3);
                                        var itemNewLayer = CreatePopupMenuItem(Properties.Resources.String_NewLayerClass, "", 4);
                                        var itemSrs = CreatePopupMenuItem(Properties.Resources.String_SRS, "", 5);
                                        var itemLayerManage = CreatePopupMenuItem(Properties.Resources.String_LyrClsManage, "", 6);
                                        var itemFrameManage = CreatePopupMenuItem(Properties.Resources.String_FrameManage, "", 7);
                                        var itemEmptyLayer = CreatePopupMenuItem(Properties.Resources.String_EmptyLayerClass, "", 8);
                                        var itemEmptyFrame = CreatePopupMenuItem(Properties.Resources.String_EmptyFrame, "", 9);
                                        var itemRename = CreatePopupMenuItem(Properties.Resources.String_Rename, "", 10);
                                        var itemDelete = CreatePopupMenuItem(Properties.Resources.String_Delete, "", 11);
                                        // Resulting indices: 0 Preview, 1 Auto Sheet, 2 New Sheet,
                                        // 3 New Layer, 4 SRS, 5 Layer Manage, 6 Frame Manage, 7
                                        // Empty Layer, 8 Empty Frame, 9 Rename, 10 Delete, 11
                                        // Properties, 12 Copy URL.
                                        mapSetSubPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemPreview), new LinkPersistInfo(itemAutoSheet, true), new LinkPersistInfo(itemNewSheet), new LinkPersistInfo(itemNewLayer), new LinkPersistInfo(itemSrs, true), new LinkPersistInfo(itemLayerManage, true), new LinkPersistInfo(itemFrameManage), new LinkPersistInfo(itemEmptyLayer, true), new LinkPersistInfo(itemEmptyFrame), new LinkPersistInfo(itemRename, true), new LinkPersistInfo(itemDelete), new LinkPersistInfo(itemProper, true), new LinkPersistInfo(itemUrl) });
                                        mapSetSubPopMenu.Manager = barManager1;
                                        mapSetSubPopMenu.Name = "mapSetSubPopMenu";
                                        barManager1.EndInit();
                                        mapSetSubPopMenu.EndInit();
                                    }
                                    // Preview and Properties at index 11 are the only items
                                    // updated on each call.
                                    mapSetSubPopMenu.LinksPersistInfo[0].Item.Visibility = IsGraphAndAttActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//预览
                                    mapSetSubPopMenu.LinksPersistInfo[11].Item.Visibility = IsBaseinfoActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//属性
                                    SetPopMenuItemTag(mapSetSubPopMenu, trNode);
                                    mapSetSubPopMenu.ShowPopup(pnt);
                                    break;
                                case XClsType.RASC:
                                    // The menu for a single RASC mixes folder commands (Refresh,
                                    // Search, Paste) with item commands, because a RASC holds GRS
                                    // items of its own.
                                    if (rasCatSubPopMenu == null)//影像目录子节点右键菜单
                                    {
                                        rasCatSubPopMenu = new PopupMenu();
                                        barManager1.BeginInit();
                                        rasCatSubPopMenu.BeginInit();
                                        var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                                        var itemUrl = CreatePopupMenuItem(Properties.Resources.String_CopyURL, "", 1002);
                                        var itemProper = CreatePopupMenuItem(Properties.Resources.String_Properties, "", 1003);
                                        var itemSearch = CreatePopupMenuItem(Properties.Resources.String_Search, "", 1004);
                                        var itemCopy = CreatePopupMenuItem(Properties.Resources.String_Copy, "", 1005);
                                        var itemPaste = CreatePopupMenuItem(Properties.Resources.String_Paste, "", 1006);
                                        var itemPreview = CreatePopupMenuItem(Properties.Resources.String_Preview, "", 1);
                                        var itemAddDataset = CreatePopupMenuItem(Properties.Resources.String_AddDataset, "", 2);
                                        var itemMGDBExport = CreatePopupMenuItem(Properties.Resources.String_MapGISGDBData, "", 302);
                                        var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 3, -1, new BarItem[] { itemMGDBExport });
                                        var itemSrs = CreatePopupMenuItem(Properties.Resources.String_SRS, "", 4);
                                        var itemRename = CreatePopupMenuItem(Properties.Resources.String_Rename, "", 6);
                                        var itemDelete = CreatePopupMenuItem(Properties.Resources.String_Delete, "", 7);
                                        // Resulting indices: 0 Preview, 1 Refresh, 2 Add Dataset,
                                        // 3 Export, 4 SRS, 5 Rename, 6 Delete, 7 Search, 8
                                        // Properties, 9 Copy URL, 10 Copy, 11 Paste.
                                        rasCatSubPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemPreview), new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemAddDataset, true), new LinkPersistInfo(itemExport), new LinkPersistInfo(itemSrs, true), new LinkPersistInfo(itemRename, true), new LinkPersistInfo(itemDelete), new LinkPersistInfo(itemSearch, true), new LinkPersistInfo(itemProper), new LinkPersistInfo(itemUrl), new LinkPersistInfo(itemCopy, true), new LinkPersistInfo(itemPaste) });
                                        rasCatSubPopMenu.Manager = barManager1;
                                        rasCatSubPopMenu.Name = "rasCatSubPopMenu";
                                        barManager1.EndInit();
                                        rasCatSubPopMenu.EndInit();
                                    }
                                    rasCatSubPopMenu.LinksPersistInfo[0].Item.Visibility = IsGraphAndAttActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//预览
                                    // Refresh is at index 1 in this menu, after Preview, and
                                    // follows onTrNode as elsewhere.
                                    rasCatSubPopMenu.LinksPersistInfo[1].Item.Visibility = onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never;//刷新
                                    Server svrRasCatSub = parentGdb.Server;
                                    // Export holds a single entry with id 302 and is shown only
                                    // when the server and loaded-function check passes.
                                    rasCatSubPopMenu.LinksPersistInfo[3].Item.Visibility = GlobalFunctions.EnabledImAndExport(svrRasCatSub) && GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.ImExportFunctionKey) ? BarItemVisibility.Always : BarItemVisibility.Never;//导出
                                    rasCatSubPopMenu.LinksPersistInfo[8].Item.Visibility = IsBaseinfoActive() ? BarItemVisibility.Never : BarItemVisibility.Always;//属性
                                    // Paste is enabled only for GRS content, so only GRS items can
                                    // be pasted into a RASC.
                                    rasCatSubPopMenu.LinksPersistInfo[11].Item.Enabled = GlobalFunctions.CanPaste(XClsType.GRS);//粘贴
                                    SetPopMenuItemTag(rasCatSubPopMenu, trNode);
                                    rasCatSubPopMenu.ShowPopup(pnt);
                                    break;
                                case XClsType.GRS:
                                    // GRS items are handled by CreateRasterNodePopupMenu with the
                                    // same node, point and flag; the same call serves nodes one
                                    // level deeper below.
                                    CreateRasterNodePopupMenu(trNode, pnt, onTrNode);
                                    break;
                            }
                        }
                        else
                        {
                            // When neither the node nor its parent carries a DataBase, the
                            // grandparent is tried, which covers nodes two levels below a
                            // class-type folder.
                            parentGdb = trNode.ParentNode.ParentNode.Tag as DataBase;
                            if (parentGdb != null)
                            {
                                // Only a grandparent whose text matches the raster-catalog
                                // resource string leads to a menu; any other grandparent text
                                // shows nothing.
                                string strType = trNode.ParentNode.ParentNode[0] as string;
                                if (strType == Properties.Resources.String_RasterCatalog)
                                {
                                    CreateRasterNodePopupMenu(trNode, pnt, onTrNode);
                                }
                            }
                        }
                    }
                }
                else if (strChildrenName == Properties.Resources.String_SRS)//空间参考
                {
                    // Under the spatial-reference category the node's Tag decides the menu: an
                    // SRefType tag of Section gives the section menu, an SRefData tag gives the
                    // menu for a single reference, and any other Tag shows nothing.
                    object srefTag = trNode.Tag;
                    if (srefTag is SRefType && (SRefType)srefTag == SRefType.Section)
                    {
                        // Section menu, with indices 0 Refresh, 1 New geographic, 2 New projected,
                        // 3 Import RalteTec reference, 4 Import XML.
                        if (defSrefPopMenu == null)
                        {
                            defSrefPopMenu = new PopupMenu();
                            barManager1.BeginInit();
                            defSrefPopMenu.BeginInit();
                            var itemRefresh = CreatePopupMenuItem(Properties.Resources.String_Refresh, "", 1001);
                            // The two creation items take ids 1 and 2 and the two import items ids
                            // 3 and 4; Refresh uses the shared id 1001.
                            var itemGeo = CreatePopupMenuItem(Properties.Resources.String_NewGeoCoord, "", 1);                            
                            var itemSha = CreatePopupMenuItem(Properties.Resources.String_NewShaCoord, "", 2);
                            var itemImportRalteTec = CreatePopupMenuItem(Properties.Resources.String_ImportMapGISSRef, "", 3);
                            var itemImportSref = CreatePopupMenuItem(Properties.Resources.String_ImportSRef + "Xml", "", 4);
                            // Separators begin groups above the first creation item and above the
                            // first import item.
                            defSrefPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemRefresh), new LinkPersistInfo(itemGeo, true), new LinkPersistInfo(itemSha),  new LinkPersistInfo(itemImportRalteTec, true),new LinkPersistInfo(itemImportSref) });
                            defSrefPopMenu.Manager = barManager1;
                            defSrefPopMenu.Name = "defSrefPopMenu";
                            barManager1.EndInit();
                            defSrefPopMenu.EndInit();
                        }
                        // Refresh at index 0 is the only item updated per call.
                        defSrefPopMenu.LinksPersistInfo[0].Item.Visibility = onTrNode ? BarItemVisibility.Always : BarItemVisibility.Never;//刷新
                        SetPopMenuItemTag(defSrefPopMenu, trNode);
                        defSrefPopMenu.ShowPopup(pnt);
                    }
                    else if (srefTag is SRefData)
                    {
                        // A single reference gets Delete, Export and Properties, at indices 0, 1
                        // and 2.
                        if (sRefItemPopMenu == null)
                        {
                            sRefItemPopMenu = new PopupMenu();
                            barManager1.BeginInit();
                            sRefItemPopMenu.BeginInit();
                            var itemDelete = CreatePopupMenuItem(Properties.Resources.String_Delete, "", 1);
                            var itemExport = CreatePopupMenuItem(Properties.Resources.String_Export, "", 2);
                            var itemProper = CreatePopupMenuItem(Properties.Resources.String_Properties, "", 3);
                            sRefItemPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemDelete), new LinkPersistInfo(itemExport), new LinkPersistInfo(itemProper, true) });
                            sRefItemPopMenu.Manager = barManager1;
                            sRefItemPopMenu.Name = "sRefItemPopMenu";
                            barManager1.EndInit();
                            sRefItemPopMenu.EndInit();
                        }
                        // Delete is shown only for a reference whose parent node has the Section
                        // tag and whose SRSName is not the literal "DEFAULT Sref". Trace: a
                        // reference under the section named "DEFAULT Sref" hides Delete, and a
                        // reference under any parent without the Section tag also hides it.
                        if (trNode.ParentNode.Tag is SRefType && ((SRefType)(trNode.ParentNode.Tag)) == SRefType.Section && (srefTag as SRefData).SRSName != "DEFAULT Sref")
                        {
                            sRefItemPopMenu.LinksPersistInfo[0].Item.Visibility = BarItemVisibility.Always;//删除
                        }
                        else
                        {
                            sRefItemPopMenu.LinksPersistInfo[0].Item.Visibility = BarItemVisibility.Never;//删除
                        }
                        // The node is handed over after the Delete visibility is set, so the menu
                        // acts on the reference that was right-clicked.
                        SetPopMenuItemTag(sRefItemPopMenu, trNode);
                        sRefItemPopMenu.ShowPopup(pnt);
                    }
                }
                else if (strChildrenName == Properties.Resources.String_Domain)//值域
                {
                    {
                        // A single domain node gets a one-item menu with Delete, id 1; nothing in
                        // it changes between calls.
                        if (domainItemPopMenu == null)
                        {
                            domainItemPopMenu = new PopupMenu();
                            barManager1.BeginInit();
                            domainItemPopMenu.BeginInit();
                            var itemDelete = CreatePopupMenuItem(Properties.Resources.String_Delete, "", 1);
                            domainItemPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {  new LinkPersistInfo(itemDelete)});
                            domainItemPopMenu.Manager = barManager1;
                            domainItemPopMenu.Name = "domainItemPopMenu";
                            barManager1.EndInit();
                            domainItemPopMenu.EndInit();
                        }
                        SetPopMenuItemTag(domainItemPopMenu, trNode);
                        domainItemPopMenu.ShowPopup(pnt);
                    }
                }
                else if (strChildrenName == Properties.Resources.String_Rule)//条件
                {
                    {
                        // A node under the rule category gets a one-item menu with Create, id 1,
                        // and no per-call changes.
                        if (rulePopMenu == null)
                        {
                            rulePopMenu = new PopupMenu();
                            barManager1.BeginInit();
                            rulePopMenu.BeginInit();
                            var itemCreate = CreatePopupMenuItem(Properties.Resources.String_Create, "", 1);
                            rulePopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemCreate) });
                            rulePopMenu.Manager = barManager1;
                            rulePopMenu.Name = "rulePopMenu";
                            barManager1.EndInit();
                            rulePopMenu.EndInit();
                        }
                        SetPopMenuItemTag(rulePopMenu, trNode);
                        rulePopMenu.ShowPopup(pnt);
                    }
                }
                else if (strChildrenName == Properties.Resources.String_DataBaseLog)
                {
                    // A node under the log category gets Export (id 1) and Clear Log (id 2), with
                    // a separator above Clear Log; this is a separate cached menu from the
                    // enable-log toggle used at level 2.
                    if (logTypeMenu == null)
                    {
                        logTypeMenu = new PopupMenu();
                        barManager1.BeginInit();
                        logTypeMenu.BeginInit();
                        var itemLog = CreatePopupMenuItem(Properties.Resources.String_Export, "", 1);
                        var itemClear = CreatePopupMenuItem(Properties.Resources.String_ClearLog, "", 2);
                        logTypeMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(itemLog), new LinkPersistInfo(itemClear, true) });
                        logTypeMenu.Manager = barManager1;
                        logTypeMenu.Name = "logTypeMenu";
                        barManager1.EndInit();
                        logTypeMenu.EndInit();
                    }
                    // The menu is tied to the clicked log node before it opens, because one cached
                    // instance serves every log node in the tree.
                    SetPopMenuItemTag(logTypeMenu, trNode);
                    logTypeMenu.ShowPopup(pnt);
                }

            }
        }
        #endregion

    }
}
