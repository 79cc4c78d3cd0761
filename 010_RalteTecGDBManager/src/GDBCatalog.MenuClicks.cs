/*
 * Routes each context-menu click on the catalog tree to the operation it names, then brings the
 * tree, the preview and the content view in line with the result. PopupMenuItemClick handles the
 * item IDs common to every menu (refresh, copy path, open, search, copy) itself. It sends every
 * other ID, by menu name, to one handler per node kind, and each handler is a switch on the item
 * ID. Container nodes keep a DataBase in Tag and a dataset or catalog ID in column 2. Item nodes
 * keep their URL string in Tag and column 3, their name in column 0 and their own ID in column 2,
 * so item handlers reach the database through ParentNode. Many item handlers open a class, run a
 * modal dialog, close the class, and refresh nodes or the content view only when the dialog
 * reports a change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.PlugUtility;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoDataBase.MiddleWare;
using RalteTec.GeoDataBase.Net;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoMap;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PluginEngine;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GDBManager.Plugin.ClsProperty;
using RalteTec.GDBManager.Plugin.TemplateUse;

namespace RalteTec.GDBManager
{
	internal partial class GDBCatalog : XtraUserControl
    {
        #region Menu PopuClick
        /// <summary>
        /// Item IDs 1001 to 1005 are tested before itemName is looked at, so they behave the same
        /// on every menu. Any other ID, including the paste ID 1006, falls through to the handler
        /// chosen by itemName. A menu name missing from the switch does nothing.
        /// </summary>
        internal void PopupMenuItemClick(TreeListNode trNode, string itemName, int itemID)
        {
            // Refresh acts on the clicked node itself, which may differ from the focused node.
            if (itemID == 1001)//刷新
            {
                RefreshNode(trNode);
            }
            else if (itemID == 1002)//复制路径
            {
                // The path depends on what the node holds. A connected server or an open database
                // gives its URL property, and an item node holds the URL string itself in Tag. A
                // node whose Tag is none of these, such as a data source whose Tag was cleared on
                // disconnect, leaves url empty and nothing is copied.
                string url = "";
                if (trNode.Tag is Server)
                    url = (trNode.Tag as Server).URL;
                else if (trNode.Tag is DataBase)
                    url = (trNode.Tag as DataBase).URL;
                else if (trNode.Tag is string)
                    url = trNode.Tag as string;
                if (!string.IsNullOrEmpty(url))
                {
                    Clipboard.SetText(url);
                    // After copying, the preview pane, if visible, is redrawn for the focused node
                    // rather than for trNode. The content view is looked up in ContentsViews under
                    // the full type name of CVContentView, the same key every lookup in this file
                    // uses.
                    if (app != null)
                    {
                        IContentsView contentsView = null;
                        app.PluginContainer.ContentsViews.TryGetValue(typeof(Plugin.CVContentView).ToString(), out contentsView);
                        Plugin.CVContentView cv = contentsView as Plugin.CVContentView;
                        if (cv != null && cv.DataCV.previewView.Visible)
                            cv.DataCV.previewView.DisplayInfo(treeList1.FocusedNode);
                    }
                }
            }
            else if (itemID == 1003)//打开
            {
                // Opening activates the content view and then moves focus and selection to trNode
                // only if trNode is not already the focused node. The content view can hold a
                // class view; when it exists, it is switched back to its first tab page.
                if (app != null)
                {
                    IContentsView contentsView = null;
                    app.PluginContainer.ContentsViews.TryGetValue(typeof(Plugin.CVContentView).ToString(), out contentsView);
                    Plugin.CVContentView cv = contentsView as Plugin.CVContentView;
                    if (cv != null)
                    {
                        app.PluginContainer.ActiveContentsView(contentsView);
                        if (treeList1.FocusedNode != trNode)
                        {
                            treeList1.FocusedNode = trNode;
                            trNode.Selected = true;
                        }
                        if (cv.DataCV.xClsView != null)
                            cv.DataCV.xClsView.SelectedTabPageIndex = 0;
                    }
                }
            }
            else if (itemID == 1004)//查找
            {
                if (app != null)
                {
                    // The search dock window is taken from the container if it is already
                    // registered under the DWSearch type name and created through the plugin
                    // container otherwise. It is then activated and asked to select the current
                    // node.
                    IDockWindow dockWindow = null;
                    app.PluginContainer.DockWindows.TryGetValue(typeof(Plugin.DWSearch).ToString(), out dockWindow);
                    if (dockWindow == null)
                        dockWindow = app.PluginContainer.CreateDockWindow(typeof(Plugin.DWSearch).ToString());
                    app.PluginContainer.ActiveDockWindow(dockWindow);
                    (dockWindow as Plugin.DWSearch).Search.SelectCurrentNode();
                }
            }
            else if (itemID == 1005)//复制
            {
                // Only item nodes, whose Tag is a URL string, can be copied. The string is placed
                // on the clipboard under the custom format named by
                // GlobalFunctions.CopySingleObject rather than as text. The 1006 branches of the
                // container handlers below call PasteRalteTecObjects for the matching paste.
                if (trNode.Tag is string)
                {
                    Clipboard.SetData(GlobalFunctions.CopySingleObject, trNode.Tag as string);
                    if (app != null)
                    {
                        IContentsView contentsView = null;
                        app.PluginContainer.ContentsViews.TryGetValue(typeof(Plugin.CVContentView).ToString(), out contentsView);
                        Plugin.CVContentView cv = contentsView as Plugin.CVContentView;
                        if (cv != null && cv.DataCV.previewView.Visible)
                            cv.DataCV.previewView.DisplayInfo(treeList1.FocusedNode);
                    }
                }
            }
            else
            {
                // Each menu name selects exactly one handler. dataBasePopMenu and spaceDataPopMenu
                // share DataBaseMenuClick, so an item ID must mean the same operation on both
                // menus.
                switch (itemName)
                {
                    case "dataSourcePopMenu":
                        DataSourceMenuClick(trNode, itemID);
                        break;
                    case "dataBasePopMenu":
                    case "spaceDataPopMenu":
                        DataBaseMenuClick(trNode, itemID);
                        break;
                    case "fdsPopMenu":
                        FdsMenuClick(trNode, itemID);
                        break;
                    case "fdsSubPopMenu":
                        FdsSubMenuClick(trNode, itemID);
                        break;
                    case "sfClsPopMenu":
                        SFClsMenuClick(trNode, itemID);
                        break;
                    case "sfClsSubPopMenu":
                        SFClsSubMenuClick(trNode, itemID);
                        break;
                    case "aClsPopMenu":
                        AClsMenuClick(trNode, itemID);
                        break;
                    case "aClsSubPopMenu":
                        AClsSubMenuClick(trNode, itemID);
                        break;
                    case "oClsPopMenu":
                        OClsMenuClick(trNode, itemID);
                        break;
                    case "oClsSubPopMenu":
                        OClsSubMenuClick(trNode, itemID);
                        break;
                    case "rClsPopMenu":
                        RClsMenuClick(trNode, itemID);
                        break;
                    case "rClsSubPopMenu":
                        RClsSubMenuClick(trNode, itemID);
                        break;
                    case "nClsPopMenu":
                        NClsMenuClick(trNode, itemID);
                        break;
                    case "nClsSubPopMenu":
                        NClsSubMenuClick(trNode, itemID);
                        break;
                    case "mapSetPopMenu":
                        MapSetMenuClick(trNode, itemID);
                        break;
                    case "mapSetSubPopMenu":
                        MapSetSubMenuClick(trNode, itemID);
                        break;
                    case "rasCatPopMenu":
                        RasCatMenuClick(trNode, itemID);
                        break;
                    case "rasCatSubPopMenu":
                        RasCatSubMenuClick(trNode, itemID);
                        break;
                    case "rasterPopMenu":
                        RasterMenuClick(trNode, itemID);
                        break;
                    case "rasterSubPopMenu":
                        RasterSubMenuClick(trNode, itemID);
                        break;
                    case "defSrefPopMenu":
                        DefSRefMenuClick(trNode, itemID);
                        break;
                    case "sRefItemPopMenu":
                        SRefItemMenuClick(trNode, itemID);
                        break;
                    case "domainPopMenu":
                        DomainMenuClick(trNode, itemID);
                        break;
                    case "domainItemPopMenu":
                        DomainItemMenuClick(trNode, itemID);
                        break;
                    case "rulePopMenu":
                        RuleMenuClick(trNode, itemID);
                        break;
                    case "logPopMenu":
                        LogMenuClick(trNode, itemID);
                        break;
                    case "logTypeMenu":
                        LogTypeMenuClick(trNode, itemID);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the data source (server) node, whose column 0 holds the data source name and
        /// whose Tag holds the connected Server, or null while disconnected. This method sets
        /// StateImageIndex 0 after a successful connect, and 1 after a failed connect or a
        /// completed disconnect.
        /// </summary>
        private void DataSourceMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://连接数据源
                    {
                        // TryConnectDataSource receives the name from column 0 and null for the
                        // next two arguments; a null result leaves the node marked as
                        // disconnected. The node is flagged as having children and expanded only
                        // when the server reports at least one database ID, so a server with no
                        // databases stays collapsed.
                        Server server = TryConnectDataSource(trNode[0] as string, null, null, true);
                        if (server != null)
                        {
                            trNode.StateImageIndex = 0;
                            trNode.Tag = server;
                            List<int> gdbIDs = server.GDBIDs;
                            if (gdbIDs != null && gdbIDs.Count > 0)
                            {
                                trNode.HasChildren = true;
                                trNode.Expanded = true;
                            }
                        }
                        else
                        {
                            trNode.StateImageIndex = 1;
                        }
                        ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 2://断开
                    {
                        // Every child node that holds a DataBase is closed before the server
                        // disconnects. The saved login entry, keyed by the data source name and
                        // the first LogIn value, is deleted before DisConnect. If DisConnect
                        // fails, the entry is appended again from the first two LogIn values and
                        // the node is rebuilt, so the saved login outlives the failed attempt.
                        Server server = trNode.Tag as Server;
                        if (server != null)
                        {
                            foreach (TreeListNode dbNode in trNode.Nodes)
                            {
                                DataBase dataBase = dbNode.Tag as DataBase;
                                if (dataBase != null)
                                    dataBase.Close();
                            }
                            Server.DeleteLogInfo(trNode[0] as string, server.LogIn[0]);
                            if (server.DisConnect())
                            {
                                // On success the node drops its Server, its expansion and all
                                // children, which returns it to the state that case 1 reconnects
                                // from.
                                trNode.Tag = null;
                                trNode.Expanded = false;
                                trNode.Nodes.Clear();
                                trNode.StateImageIndex = 1;
                            }
                            else
                            {
                                XMessageBox.Information(Plugin.Properties.Resources.String_DisConnectFailed);
                                Server.AppendLogInfo(trNode[0] as string, server.LogIn[0], server.LogIn[1]);
                                RefreshNode(trNode);
                            }
                        }
                        ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 3://新建数据库
                    {
                        // The server node's existing database children are built first, without
                        // expanding it, so that any node added below is positioned among them.
                        CreateSubNodeWithoutExpand(trNode);
                        Server server = trNode.Tag as Server;
                        if (server == null)
                            break;
                        // Only the connection types listed here open the creation dialog. Any
                        // other type leaves this item with no effect beyond building the children.
                        switch (server.ConnectType)
                        {
                            case ConnectType.Local:
                            case ConnectType.DBOracle:
                            case ConnectType.DBSQLServer:
                            case ConnectType.DBSybase:
                            case ConnectType.DBDM:
                            case ConnectType.DBKingBase:
                            case ConnectType.DBPG:
                                // The database ID list is read before and after the dialog. Each
                                // ID in the later list that is missing from the earlier one (every
                                // ID, if the earlier list was null) gets a node. The node goes to
                                // the index its ID has in server.GDBIDs: with GDBIDs [3, 7, 9] and
                                // new ID 7 it lands at index 1. The last new node ends focused and
                                // selected.
                                List<int> oldIDs = server.GDBIDs;
                                using (CreateGeoDataBase dlg = new CreateGeoDataBase(server))
                                {
                                    if (dlg.ShowDialog() == DialogResult.OK)
                                    {
                                        List<int> newIDs = server.GDBIDs;
                                        if (newIDs != null)
                                        {
                                            foreach (int id in newIDs)
                                            {
                                                if (oldIDs == null || !oldIDs.Contains(id))
                                                {
                                                    TreeListNode dbNode = CreateDataBaseNode(server, id, trNode);
                                                    if (dbNode != null)
                                                    {
                                                        treeList1.SetNodeIndex(dbNode, server.GDBIDs.IndexOf(id));
                                                        treeList1.FocusedNode = dbNode;
                                                        dbNode.Selected = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    }
                case 4://附加数据库
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        Server server = trNode.Tag as Server;
                        if (server == null)
                            break;
                        bool attached = false;
                        int gdbID = -1;
                        // Local, Oracle and SQL Server connections attach through a dialog that
                        // supplies the database name, data file, log file and a forced-GUID flag.
                        // Every other connection type goes through the middleware configuration
                        // factory in the default branch.
                        switch (server.ConnectType)
                        {
                            case ConnectType.Local:
                            case ConnectType.DBOracle:
                            case ConnectType.DBSQLServer:
                                using (AttachDatabase dlg = new AttachDatabase(server))
                                {
                                    if (DialogResult.OK == dlg.ShowDialog())
                                    {
                                        // attached records that an attach was actually attempted.
                                        // The check after the switch uses it to tell a failed
                                        // attach (gdbID of 0 or below) from a cancelled dialog,
                                        // which leaves attached false and shows no message.
                                        gdbID = server.AttachGDB(dlg.DBName, dlg.DBDataFile, dlg.DBLogFile, dlg.ForcedGUID);
                                        attached = true;
                                        // For SQL Server only, and only after a successful attach
                                        // with a non-empty password, a server login named after
                                        // the database is created with that password and that
                                        // database as its default. The login is then added to the
                                        // dbcreator and sysadmin server roles. One SqlCommand runs
                                        // all three calls: its parameters are cleared before the
                                        // first role call, and the second role call reuses them
                                        // with only @rolename changed.
                                        if (gdbID > 0 && server.ConnectType == ConnectType.DBSQLServer && dlg.SQLPassword != "")
                                        {
                                            try
                                            {
                                                using (SqlConnection conn = new SqlConnection(dlg.ConnectText))
                                                {
                                                    conn.Open();
                                                    SqlCommand cmd = new SqlCommand("exec master.dbo.sp_addlogin @loginame, @passwd, @defdb", conn);
                                                    cmd.Parameters.AddWithValue("@loginame", dlg.DBName);
                                                    cmd.Parameters.AddWithValue("@passwd", dlg.SQLPassword);
                                                    cmd.Parameters.AddWithValue("@defdb", dlg.DBName);
                                                    cmd.ExecuteNonQuery();
                                                    cmd.Parameters.Clear();
                                                    cmd.CommandText = "exec master.dbo.sp_addsrvrolemember @loginame, @rolename";
                                                    cmd.Parameters.AddWithValue("@loginame", dlg.DBName);
                                                    cmd.Parameters.AddWithValue("@rolename", "dbcreator");
                                                    cmd.ExecuteNonQuery();
                                                    cmd.Parameters["@rolename"].Value = "sysadmin";
                                                    cmd.ExecuteNonQuery();
                                                    conn.Close();
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // If any of the three statements throws, the message
                                                // is shown, the database is detached again and gdbID
                                                // becomes -1. With attached true, the check below
                                                // then falls to its default case, so the user also
                                                // sees String_DatabaseIsBroken joined to
                                                // String_AddError.
                                                XMessageBox.Information(ex.Message);
                                                server.DetachGDB(gdbID);
                                                gdbID = -1;
                                            }
                                        }
                                        // A node is created only for a positive ID. It is placed
                                        // at that ID's index in server.GDBIDs, then focused and
                                        // selected.
                                        if (gdbID > 0)
                                        {
                                            TreeListNode dbNode = CreateDataBaseNode(server, gdbID, trNode);
                                            if (dbNode != null)
                                            {
                                                treeList1.SetNodeIndex(dbNode, server.GDBIDs.IndexOf(gdbID));
                                                treeList1.FocusedNode = dbNode;
                                                dbNode.Selected = true;
                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                // The database list is captured before the middleware attach so
                                // the new database can be found afterwards by comparing the two
                                // lists.
                                List<int> oldIDs = server.GDBIDs;
                                // For middleware connections the configuration address is the part
                                // of DNSName before the first '&'. A DNSName with no '&' is used
                                // whole as the configuration address.
                                SvcInfo svcInfo = SvcConfig.Get(server.SvrName);
                                // Traced: a DNSName of "abc&def" gives ampIndex 3 and
                                // configAddress "abc", while "abc" alone gives ampIndex -1 and is
                                // used unchanged.
                                string dnsName = svcInfo.DNSName;
                                int ampIndex = dnsName.IndexOf('&');
                                string configAddress = ampIndex >= 0 ? dnsName.Substring(0, ampIndex) : dnsName;
                                // The factory runs its own attach step and returns the database
                                // name through gdbName. That name is then attached to the server
                                // with no data file, no log file and no forced GUID. FreeFactory
                                // runs after the branch whether or not the factory step succeeded.
                                MiddleWareConfigFactory factory = new MiddleWareConfigFactory(configAddress);
                                string gdbName;
                                if (factory.AttachGDB(out gdbName))
                                {
                                    gdbID = server.AttachGDB(gdbName, null, null, false);
                                    attached = true;
                                    if (gdbID > 0)
                                    {
                                        // Only the first ID absent from the earlier list gets a
                                        // node. The loop breaks after it even when
                                        // CreateDataBaseNode returns null.
                                        foreach (int id in server.GDBIDs)
                                        {
                                            if (oldIDs == null || !oldIDs.Contains(id))
                                            {
                                                TreeListNode dbNode = CreateDataBaseNode(server, id, trNode);
                                                if (dbNode != null)
                                                {
                                                    treeList1.SetNodeIndex(dbNode, server.GDBIDs.IndexOf(id));
                                                    treeList1.FocusedNode = dbNode;
                                                    dbNode.Selected = true;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                                factory.FreeFactory();
                                break;
                        }
                        // Each negative code listed in the switch is turned into its own resource
                        // message. Any other value of 0 or below, including the -1 set after a
                        // failed login setup, uses String_DatabaseIsBroken. The chosen reason is
                        // shown joined to String_AddError by a comma.
                        if (attached && gdbID <= 0)
                        {
                            string reason = "";
                            switch (gdbID)
                            {
                                case -6:
                                    reason = Plugin.Properties.Resources.String_GeoDBNoRegularClose;
                                    break;
                                case -1002:
                                    reason = Plugin.Properties.Resources.String_DataBaseFileNotOpen;
                                    break;
                                case -1003:
                                    reason = Plugin.Properties.Resources.String_DataBaseExist;
                                    break;
                                case -1004:
                                    reason = Plugin.Properties.Resources.String_TheSameDBFile;
                                    break;
                                case -1005:
                                    reason = Plugin.Properties.Resources.String_TheSameLogFile;
                                    break;
                                case -1006:
                                    reason = Plugin.Properties.Resources.String_BucketNotOpenReStartSer;
                                    break;
                                case -1007:
                                    reason = Plugin.Properties.Resources.String_DBListIDFNoExist;
                                    break;
                                case -1008:
                                    reason = Plugin.Properties.Resources.String_DBListIDFNotOpen;
                                    break;
                                case -1009:
                                    reason = Plugin.Properties.Resources.String_DBGUIDExist;
                                    break;
                                case -1010:
                                    reason = Plugin.Properties.Resources.String_DBCertificateError;
                                    break;
                                case -1011:
                                    reason = Plugin.Properties.Resources.String_DBListError;
                                    break;
                                default:
                                    reason = Plugin.Properties.Resources.String_DatabaseIsBroken;
                                    break;
                            }
                            XMessageBox.Information(reason + "," + Plugin.Properties.Resources.String_AddError);
                        }
                        break;
                    }
                case 5://批量附加
                    {
                        // Batch attach applies only to ConnectType.Local. For any other type, or
                        // when Tag holds no Server, the item ends once the children are built.
                        CreateSubNodeWithoutExpand(trNode);
                        Server server = trNode.Tag as Server;
                        if (server == null || server.ConnectType != ConnectType.Local)
                            break;
                        using (AttachDatabaseBatch dlg = new AttachDatabaseBatch())
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                string failedNames = "";
                                // Each table row is attached with column 0 as the name, column 1
                                // as the data file, an empty log file and no forced GUID. A row
                                // that returns 0 or below is not retried; its name is appended on
                                // a new line indented by six spaces. Failures "A" and "B"
                                // therefore produce "\r\n      A\r\n      B" after
                                // String_FollowDBAddError.
                                foreach (DataRow row in dlg.DBsDataTable.Rows)
                                {
                                    int gdbID = server.AttachGDB(row[0] as string, row[1] as string, "", false);
                                    if (gdbID > 0)
                                    {
                                        TreeListNode dbNode = CreateDataBaseNode(server, gdbID, trNode);
                                        if (dbNode != null)
                                            treeList1.SetNodeIndex(dbNode, server.GDBIDs.IndexOf(gdbID));
                                    }
                                    else
                                    {
                                        failedNames = failedNames + "\r\n      " + row[0];
                                    }
                                }
                                // The server node is expanded once, after all rows are done. The
                                // failure message appears only if at least one row failed, and the
                                // content view is refreshed for the server node either way.
                                trNode.Expanded = true;
                                if (failedNames != "")
                                    XMessageBox.Information(Plugin.Properties.Resources.String_FollowDBAddError + failedNames);
                                ContentViewDisplayInfo(trNode);
                            }
                        }
                        break;
                    }
                case 6://属性
                    {
                        // The properties dialog works on the live Server, and nothing is refreshed
                        // afterwards whatever its result.
                        Server server = trNode.Tag as Server;
                        if (server == null)
                            break;
                        using (ServerProperty dlg = new ServerProperty(server))
                        {
                            dlg.ShowDialog();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the nodes of the two database menus, whose Tag holds the open DataBase. Column 0
        /// is the database name, passed to the server to detach or delete it. Column 2 is the
        /// database ID, used to reopen the database when detaching or deleting fails.
        /// </summary>
        private void DataBaseMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // CreateXCls(false) is the dialog that picks a class type, while
                        // this.CreateXCls is the method on this control that creates the class.
                        // Because fdsID is passed by ref, the method can change it, and the value
                        // it leaves decides which container receives the new node.
                        using (CreateXCls dlg = new CreateXCls(false))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                XClsType clsType = dlg.ClsType;
                                int fdsID = -1;
                                int clsID = this.CreateXCls(dataBase, clsType, ref fdsID);
                                if (clsID > 0)
                                {
                                    // The next step depends on whether the container is expanded.
                                    // A collapsed container has its children built from the
                                    // database, which already holds the new class, and the node is
                                    // then found by the name the database reports. An expanded
                                    // container gets a node created directly, moved to the index
                                    // clsID has in the list SortXcls returns. Either way the new
                                    // class node ends focused and selected.
                                    TreeListNode containerNode = FindClsContainerNode(trNode, clsType, fdsID);
                                    if (containerNode != null)
                                    {
                                        if (!containerNode.Expanded)
                                        {
                                            CreateSubNodeWithoutExpand(containerNode);
                                            TreeListNode clsNode = GetTrNodeByName(containerNode, dataBase.GetXclsName(clsType, clsID));
                                            if (clsNode != null)
                                            {
                                                treeList1.FocusedNode = clsNode;
                                                clsNode.Selected = true;
                                            }
                                        }
                                        else
                                        {
                                            TreeListNode clsNode = CreateXClsNode(containerNode, dataBase, clsType, clsID);
                                            if (clsNode != null)
                                            {
                                                List<int> clsIDs = SortXcls(dataBase, clsType, fdsID);
                                                treeList1.SetNodeIndex(clsNode, clsIDs.IndexOf(clsID));
                                                treeList1.FocusedNode = clsNode;
                                                clsNode.Selected = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                // Import filters are built as alternating description|pattern pairs. The
                // descriptions come from localized resources and each pattern lists accepted
                // extensions; the first pair joins all of them.
                case 201://MapGIS文件导入
                    DataImport(Plugin.Properties.Resources.String_RalteTecFile + "（*.wb;*.wt;*.wl;*.wp;*.mpj）|*.wb;*.wt;*.wl;*.wp;*.mpj|"
                        + Plugin.Properties.Resources.String_RalteTecPointFile + "（*.wt）|*.wt|"
                        + Plugin.Properties.Resources.String_RalteTecLineFile + "（*.wl）|*.wl|"
                        + Plugin.Properties.Resources.String_RalteTecRegineFile + "（*.wp）|*.wp|"
                        + Plugin.Properties.Resources.String_RalteTecTableFile + "（*.wb）|*.wb|"
                        + Plugin.Properties.Resources.String_RalteTecProjectFile + "（*.mpj）|*.mpj", trNode);
                    break;
                // In the GeoDatabase import filter the patterns are class-type keywords (sfcls,
                // acls, ocls, rcat, ras) rather than file extensions. The database level is the
                // only menu here that offers all five kinds.
                case 202://GeoDatabase数据导入
                    DataImport(Plugin.Properties.Resources.String_SFCls + ";" + Plugin.Properties.Resources.String_ACls + ";"
                        + Plugin.Properties.Resources.String_OCls + ";" + Plugin.Properties.Resources.String_RasterCatalog + ";"
                        + Plugin.Properties.Resources.String_RasterDataSet + "(sfcls;acls;ocls;rcat;ras)|sfcls;acls;ocls;rcat;ras|"
                        + Plugin.Properties.Resources.String_SFCls + "(sfcls)|sfcls|"
                        + Plugin.Properties.Resources.String_ACls + "(acls)|acls|"
                        + Plugin.Properties.Resources.String_OCls + "(ocls)|ocls|"
                        + Plugin.Properties.Resources.String_RasterCatalog + "(rcat)|rcat|"
                        + Plugin.Properties.Resources.String_RasterDataSet + "(ras)|ras", trNode);
                    break;
                case 203://表格导入
                    // Table import takes only the node; no filter is built for it.
                    TableImport(trNode);
                    break;
                case 204://外部数据导入
                    // The external import filter mixes vector, Coverage and image formats. The
                    // Coverage pair uses the literal word Coverage as its pattern instead of an
                    // extension.
                    DataImport(Plugin.Properties.Resources.String_VectorFiles + "（*.txt;*.mif;*.shp;*.e00;*.dxf;*.vct;*.gml;*.kml)|*.txt;*.mif;*.shp;*.e00;*.dxf;*.vct;*.gml;*.kml|Coverage"
                        + Plugin.Properties.Resources.String_File + "|Coverage|"
                        + Plugin.Properties.Resources.String_ImageData + "(*.msi;*.tif;*.img;*.bmp;*.jpg;*.gif;*.jp2;*.png;*.txt;*.grd;*.bil)|*.msi;*.tif;*.img;*.bmp;*.jpg;*.gif;*.jp2;*.png;*.txt;*.grd;*.bil|"
                        + Plugin.Properties.Resources.String_TextFile + "（*.txt）|*.txt|MapInfo"
                        + Plugin.Properties.Resources.String_File + "（*.mif）|*.mif|ArcGIS"
                        + Plugin.Properties.Resources.String_File + "（*.shp;*.e00）|*.shp;*.e00|AutoCAD"
                        + Plugin.Properties.Resources.String_File + "（*.dxf）|*.dxf|"
                        + Plugin.Properties.Resources.String_CNVectorExchangeFormat + "（*.vct）|*.vct|OpenGIS"
                        + Plugin.Properties.Resources.String_File + "（*.gml;*.kml）|*.gml;*.kml", trNode);
                    break;
                case 301://数据导出
                    // Items 301 to 304 pass 0 to 3 as DataExport's second argument, together with
                    // the class types the export may include. Only 302 adds raster catalogs and
                    // raster datasets, and 304 replaces object classes with raster datasets.
                    DataExport(trNode, 0, new XClsType[] { XClsType.XSFCls, XClsType.XACls, XClsType.XOCls });
                    break;
                case 302:
                    DataExport(trNode, 1, new XClsType[] { XClsType.XSFCls, XClsType.XACls, XClsType.XOCls, XClsType.XRcat, XClsType.XRds });
                    break;
                case 303:
                    DataExport(trNode, 2, new XClsType[] { XClsType.XSFCls, XClsType.XACls, XClsType.XOCls });
                    break;
                case 304:
                    DataExport(trNode, 3, new XClsType[] { XClsType.XSFCls, XClsType.XACls, XClsType.XRds });
                    break;
                case 4://分离数据库
                    {
                        // Detach asks for confirmation with the second button as the default. An
                        // open database is closed before the server releases it, and a LocalPlus
                        // connection deletes the database instead of detaching it. On success the
                        // node is removed and the preview object cleared. On failure the database
                        // is reopened by the ID in column 2, stored back in Tag, and the node is
                        // rebuilt.
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DetachDatabaseConfirm, MessageBoxDefaultButton.Button2))
                            break;
                        Server server = trNode.ParentNode.Tag as Server;
                        if (server == null)
                            break;
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase != null && dataBase.HasOpened)
                            dataBase.Close();
                        string gdbName = trNode[0] as string;
                        bool detached = false;
                        if (server.ConnectType == ConnectType.LocalPlus)
                            detached = server.DeleteGDB(gdbName);
                        else
                            detached = server.DetachGDB(gdbName);
                        if (detached)
                        {
                            trNode.ParentNode.Nodes.Remove(trNode);
                            RemovePreviewObj();
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_GeoDatabase + Plugin.Properties.Resources.String_Detach + Plugin.Properties.Resources.String_Failed);
                            trNode.Tag = server.OpenGDB((int)trNode[2]);
                            RefreshNodeWithoutExpand(trNode);
                        }
                        break;
                    }
                case 5://删除数据库
                    {
                        Server server = trNode.ParentNode.Tag as Server;
                        if (server == null)
                            break;
                        string gdbName = trNode[0] as string;
                        // DBOracle, DBSQLServer and DBPG connections delete through the
                        // DeleteGeoDataBase dialog, and an OK result rebuilds the server node.
                        // Other types ask a confirmation question, a different one for LocalPlus,
                        // close the open database and call DeleteGDB by name.
                        switch (server.ConnectType)
                        {
                            case ConnectType.DBOracle:
                            case ConnectType.DBSQLServer:
                            case ConnectType.DBPG:
                                using (DeleteGeoDataBase dlg = new DeleteGeoDataBase(app, server, gdbName))
                                {
                                    if (DialogResult.OK == dlg.ShowDialog())
                                        RefreshNodeWithoutExpand(trNode.ParentNode);
                                }
                                break;
                            default:
                                string question = "";
                                if (server.ConnectType == ConnectType.LocalPlus)
                                    question = Plugin.Properties.Resources.String_DeleteGDBQuestion1;
                                else
                                    question = Plugin.Properties.Resources.String_DeleteGDBQuestion;
                                if (DialogResult.OK != XMessageBox.Question(question, MessageBoxDefaultButton.Button2))
                                    break;
                                DataBase dataBase = trNode.Tag as DataBase;
                                if (dataBase != null && dataBase.HasOpened)
                                    dataBase.Close();
                                if (server.DeleteGDB(gdbName))
                                {
                                    trNode.ParentNode.Nodes.Remove(trNode);
                                    RemovePreviewObj();
                                }
                                else
                                {
                                    // A failed delete reports that the data is in use, reopens the
                                    // database by its column-2 ID into Tag and rebuilds the node,
                                    // the same recovery the detach path uses.
                                    XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed + Plugin.Properties.Resources.String_DataIsBeingUsed);
                                    trNode.Tag = server.OpenGDB((int)trNode[2]);
                                    RefreshNodeWithoutExpand(trNode);
                                }
                                break;
                        }
                        break;
                    }
                case 6://属性
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // The properties dialog works on the open DataBase in Tag, and no refresh
                        // follows.
                        using (DatabaseProperty dlg = new DatabaseProperty(dataBase))
                        {
                            dlg.ShowDialog();
                        }
                        break;
                    }
                case 1006://粘贴
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // Paste into a database passes 0 as the second argument, the same value
                        // used when creating feature datasets and map sets at this level. The node
                        // rebuilt afterwards is trNode if it has focus and the focused node
                        // otherwise.
                        PasteRalteTecObjects(dataBase, 0);
                        if (trNode.Focused)
                            RefreshNodeWithoutExpand(trNode);
                        else
                            RefreshNodeWithoutExpand(treeList1.FocusedNode);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the container of feature datasets, whose Tag is the DataBase. New datasets are
        /// created with fdsID 0, and paste also passes 0.
        /// </summary>
        private void FdsMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = 0;
                        int clsID = this.CreateXCls(dataBase, XClsType.XFds, ref fdsID);
                        if (clsID <= 0)
                            break;
                        // The new dataset's node goes to the index its ID has in the sorted
                        // dataset list: with sorted IDs [2, 5, 8] and new ID 5 it lands at index
                        // 1.
                        TreeListNode clsNode = CreateXClsNode(trNode, dataBase, XClsType.XFds, clsID);
                        if (clsNode == null)
                            break;
                        List<int> clsIDs = SortXcls(dataBase, XClsType.XFds, 0);
                        treeList1.SetNodeIndex(clsNode, clsIDs.IndexOf(clsID));
                        treeList1.FocusedNode = clsNode;
                        clsNode.Selected = true;
                        break;
                    }
                case 201://数据导出
                    // Exports from the dataset container cover only simple feature, annotation and
                    // object classes, and item 204 also leaves out object classes.
                    DataExport(trNode, 0, new XClsType[] { XClsType.XSFCls, XClsType.XACls, XClsType.XOCls });
                    break;
                case 202:
                    DataExport(trNode, 1, new XClsType[] { XClsType.XSFCls, XClsType.XACls, XClsType.XOCls });
                    break;
                case 203:
                    DataExport(trNode, 2, new XClsType[] { XClsType.XSFCls, XClsType.XACls, XClsType.XOCls });
                    break;
                case 204:
                    DataExport(trNode, 3, new XClsType[] { XClsType.XSFCls, XClsType.XACls });
                    break;
                case 1006://粘贴
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        PasteRalteTecObjects(dataBase, 0);
                        if (trNode.Focused)
                            RefreshNodeWithoutExpand(trNode);
                        else
                            RefreshNodeWithoutExpand(treeList1.FocusedNode);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a single feature dataset node. Its parent holds the DataBase, and column 2 holds
        /// the dataset ID used for creating, deleting, renaming and pasting.
        /// </summary>
        private void FdsSubMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // The type dialog is opened with true here, not false as at database
                        // level. fdsID starts as this dataset's own ID, so the class is created
                        // inside it. The container for the new class is the child whose name is
                        // the localized type name from LanguageConvert.XClsTypeConvert.
                        using (CreateXCls dlg = new CreateXCls(true))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                XClsType clsType = dlg.ClsType;
                                int fdsID = (int)trNode[2];
                                int clsID = this.CreateXCls(dataBase, clsType, ref fdsID);
                                if (clsID > 0)
                                {
                                    TreeListNode containerNode = GetTrNodeByName(trNode, RalteTec.UI.Controls.LanguageConvert.XClsTypeConvert(clsType));
                                    if (containerNode != null)
                                    {
                                        if (!containerNode.Expanded)
                                        {
                                            CreateSubNodeWithoutExpand(containerNode);
                                            TreeListNode clsNode = GetTrNodeByName(containerNode, dataBase.GetXclsName(clsType, clsID));
                                            if (clsNode != null)
                                            {
                                                treeList1.FocusedNode = clsNode;
                                                clsNode.Selected = true;
                                            }
                                        }
                                        else
                                        {
                                            TreeListNode clsNode = CreateXClsNode(containerNode, dataBase, clsType, clsID);
                                            if (clsNode != null)
                                            {
                                                List<int> clsIDs = SortXcls(dataBase, clsType, fdsID);
                                                treeList1.SetNodeIndex(clsNode, clsIDs.IndexOf(clsID));
                                                treeList1.FocusedNode = clsNode;
                                                clsNode.Selected = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                case 301://MapGIS文件导入
                    // Within a dataset, the file import offers the same full list as the database
                    // node, including table and project files.
                    DataImport(Plugin.Properties.Resources.String_RalteTecFile + "（*.wb;*.wt;*.wl;*.wp;*.mpj）|*.wb;*.wt;*.wl;*.wp;*.mpj|"
                        + Plugin.Properties.Resources.String_RalteTecPointFile + "（*.wt）|*.wt|"
                        + Plugin.Properties.Resources.String_RalteTecLineFile + "（*.wl）|*.wl|"
                        + Plugin.Properties.Resources.String_RalteTecRegineFile + "（*.wp）|*.wp|"
                        + Plugin.Properties.Resources.String_RalteTecTableFile + "（*.wb）|*.wb|"
                        + Plugin.Properties.Resources.String_RalteTecProjectFile + "（*.mpj）|*.mpj", trNode);
                    break;
                case 302://GeoDatabase数据导入
                    // Within a dataset, the GeoDatabase import accepts only simple feature,
                    // annotation and object classes; the raster kinds offered at database level
                    // are absent.
                    DataImport(Plugin.Properties.Resources.String_SFCls + ";" + Plugin.Properties.Resources.String_ACls + ";"
                        + Plugin.Properties.Resources.String_OCls + "(sfcls;acls;ocls)|sfcls;acls;ocls|"
                        + Plugin.Properties.Resources.String_SFCls + "(sfcls)|sfcls|"
                        + Plugin.Properties.Resources.String_ACls + "(acls)|acls|"
                        + Plugin.Properties.Resources.String_OCls + "(ocls)|ocls", trNode);
                    break;
                case 303://表格导入
                    TableImport(trNode);
                    break;
                case 304://外部数据导入
                    DataImport(Plugin.Properties.Resources.String_CommonFile + "（*.txt;*.mif;*.e00;*.shp;*.dxf;*.vct;*.gml;*.kml)|*.txt;*.mif;*.e00;*.shp;*.dxf;*.vct;*.gml;*.kml|"
                        + Plugin.Properties.Resources.String_TextFile + "（*.txt）|*.txt|MapInfo"
                        + Plugin.Properties.Resources.String_File + "（*.mif）|*.mif|ArcInfo"
                        + Plugin.Properties.Resources.String_File + "（*.e00）|*.e00|ArcView Shape"
                        + Plugin.Properties.Resources.String_File + "（*.shp）|*.shp|AutoCAD DXF"
                        + Plugin.Properties.Resources.String_File + "（*.dxf）|*.dxf|"
                        + Plugin.Properties.Resources.String_CNVectorExchangeFormat + "vct（*.vct）|*.vct|OpenGIS GML"
                        + Plugin.Properties.Resources.String_File + "（*.gml）|*.gml|OpenGIS KML"
                        + Plugin.Properties.Resources.String_File + "（*.kml）|*.kml", trNode);
                    break;
                case 401://数据导出
                    DataExport(trNode, 0, new XClsType[] { XClsType.XSFCls, XClsType.XACls, XClsType.XOCls });
                    break;
                case 402:
                    DataExport(trNode, 1, new XClsType[] { XClsType.XSFCls, XClsType.XACls, XClsType.XOCls });
                    break;
                case 403:
                    DataExport(trNode, 2, new XClsType[] { XClsType.XSFCls, XClsType.XACls, XClsType.XOCls });
                    break;
                case 404:
                    DataExport(trNode, 3, new XClsType[] { XClsType.XSFCls, XClsType.XACls });
                    break;
                case 5://要素数据集删除
                    {
                        // Deleting a dataset first removes every class in it, in the fixed order
                        // network, simple feature, annotation, object, relation, and stops at the
                        // first class that cannot be removed. Network classes come first; the
                        // feature-class move item elsewhere in this file treats a class with a
                        // positive GNetID as belonging to a network. The content view is closed
                        // before anything is removed.
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DatasetDelete + Plugin.Properties.Resources.String_SureDelete, MessageBoxDefaultButton.Button2))
                            break;
                        ContentViewCloseData();
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = (int)trNode[2];
                        // failedType and failedName stay empty while every removal succeeds. Once
                        // failedName is set, all later kinds and the dataset itself are skipped,
                        // and classes removed before the failure stay removed.
                        string failedType = "";
                        string failedName = "";
                        // A kind for which GetXclses returns null is skipped and does not count as
                        // a failure.
                        List<int> clsIDs = dataBase.GetXclses(XClsType.XGNet, fdsID);
                        if (clsIDs != null)
                        {
                            foreach (int clsID in clsIDs)
                            {
                                if (!NetCls.Remove(dataBase, clsID))
                                {
                                    failedType = Plugin.Properties.Resources.String_NCls;
                                    failedName = dataBase.GetXclsName(XClsType.XGNet, clsID);
                                    break;
                                }
                            }
                        }
                        if (failedName == "")
                        {
                            clsIDs = dataBase.GetXclses(XClsType.XSFCls, fdsID);
                            if (clsIDs != null)
                            {
                                foreach (int clsID in clsIDs)
                                {
                                    if (!SFeatureCls.Remove(dataBase, clsID))
                                    {
                                        failedType = Plugin.Properties.Resources.String_SFCls;
                                        failedName = dataBase.GetXclsName(XClsType.XSFCls, clsID);
                                        break;
                                    }
                                }
                            }
                        }
                        if (failedName == "")
                        {
                            clsIDs = dataBase.GetXclses(XClsType.XACls, fdsID);
                            if (clsIDs != null)
                            {
                                foreach (int clsID in clsIDs)
                                {
                                    if (!AnnotationCls.Remove(dataBase, clsID))
                                    {
                                        failedType = Plugin.Properties.Resources.String_ACls;
                                        failedName = dataBase.GetXclsName(XClsType.XACls, clsID);
                                        break;
                                    }
                                }
                            }
                        }
                        if (failedName == "")
                        {
                            clsIDs = dataBase.GetXclses(XClsType.XOCls, fdsID);
                            if (clsIDs != null)
                            {
                                foreach (int clsID in clsIDs)
                                {
                                    if (!ObjectCls.Remove(dataBase, clsID))
                                    {
                                        failedType = Plugin.Properties.Resources.String_OCls;
                                        failedName = dataBase.GetXclsName(XClsType.XOCls, clsID);
                                        break;
                                    }
                                }
                            }
                        }
                        if (failedName == "")
                        {
                            clsIDs = dataBase.GetXclses(XClsType.XRCls, fdsID);
                            if (clsIDs != null)
                            {
                                foreach (int clsID in clsIDs)
                                {
                                    if (!RelationCls.Remove(dataBase, clsID))
                                    {
                                        failedType = Plugin.Properties.Resources.String_RCls;
                                        failedName = dataBase.GetXclsName(XClsType.XRCls, clsID);
                                        break;
                                    }
                                }
                            }
                        }
                        if (failedName == "")
                        {
                            // The dataset itself is removed only when every class inside it is
                            // gone. Success removes the node and clears the preview object;
                            // failure shows a plain delete-failed message. The break keeps this
                            // path from reaching the partial-failure message below.
                            if (dataBase.RemoveFds(fdsID))
                            {
                                trNode.ParentNode.Nodes.Remove(trNode);
                                RemovePreviewObj();
                            }
                            else
                            {
                                XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed);
                            }
                            break;
                        }
                        // The partial-failure message names the class kind and, in quotes, the
                        // class that resisted removal. The node is then rebuilt so the classes
                        // already deleted disappear from it.
                        XMessageBox.Information(Plugin.Properties.Resources.String_DatasetDeleteEx + failedType + "\"" + failedName + "\"" + Plugin.Properties.Resources.String_DeleteFailed);
                        RefreshNodeWithoutExpand(trNode);
                        break;
                    }
                case 6://要素数据集重命名
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = (int)trNode[2];
                        // Renaming keeps the dataset's spatial reference, because UpdateFds
                        // receives the existing SrID from FDsInfo along with the new name.
                        FDsInfo fdsInfo = dataBase.GetXclsInfo(XClsType.XFds, fdsID) as FDsInfo;
                        if (fdsInfo == null)
                            break;
                        string oldName = trNode[0] as string;
                        using (XClsRename dlg = new XClsRename(XClsType.XFds, oldName, null))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                string newName = dlg.NewName;
                                // string.Compare runs with ignoreCase true, so a name that differs
                                // only in letter case counts as unchanged: renaming "Roads" to
                                // "ROADS" does nothing.
                                if (string.Compare(newName, oldName, true) != 0)
                                {
                                    if (!dataBase.UpdateFds(fdsID, dlg.NewName, fdsInfo.SrID))
                                    {
                                        XMessageBox.Information(Plugin.Properties.Resources.String_RenameFailed);
                                    }
                                    else
                                    {
                                        // The URL keeps everything up to and including its last
                                        // '/' and appends the new name. For "gdb/ds/old" the last
                                        // '/' is at index 6, so "gdb/ds/" is kept and the URL
                                        // becomes "gdb/ds/new". With no '/' at all, LastIndexOf
                                        // returns -1 and the URL becomes the bare name. The same
                                        // string is written to Tag, column 3 and the edit combo
                                        // box.
                                        trNode[0] = newName;
                                        string url = trNode.Tag as string;
                                        url = url.Substring(0, url.LastIndexOf('/') + 1) + trNode[0].ToString();
                                        trNode.Tag = url;
                                        trNode[3] = url;
                                        SetEditComboboxText(url);
                                        // A renamed dataset that already has child nodes is
                                        // rebuilt. CheckCurrentClsItem is told the new name only
                                        // when this node is not the focused one.
                                        if (trNode.Nodes.Count > 0)
                                            RefreshNodeWithoutExpand(trNode);
                                        if (!trNode.Focused)
                                            CheckCurrentClsItem(XClsType.XFds, newName);
                                    }
                                }
                            }
                        }
                        break;
                    }
                case 7://要素数据集属性
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // The properties dialog receives the dataset ID from column 2, and nothing
                        // is refreshed afterwards.
                        using (FdsProperty dlg = new FdsProperty(dataBase, (int)trNode[2]))
                        {
                            dlg.ShowDialog();
                        }
                        break;
                    }
                case 1006://粘贴
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // Paste into a dataset passes the dataset's own ID from column 2, not the
                        // 0 used by the dataset container.
                        PasteRalteTecObjects(dataBase, (int)trNode[2]);
                        if (trNode.Focused)
                            RefreshNodeWithoutExpand(trNode);
                        else
                            RefreshNodeWithoutExpand(treeList1.FocusedNode);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the simple feature class container. Its Tag is the DataBase and its column 2 is
        /// the ID of the dataset it belongs to; creating, moving and pasting all pass that ID on.
        /// </summary>
        private void SFClsMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = (int)trNode[2];
                        int clsID = this.CreateXCls(dataBase, XClsType.XSFCls, ref fdsID);
                        // A clsID of 0 or below ends the item with the tree unchanged.
                        if (clsID <= 0)
                            break;
                        TreeListNode clsNode = CreateXClsNode(trNode, dataBase, XClsType.XSFCls, clsID);
                        if (clsNode == null)
                            break;
                        List<int> clsIDs = SortXcls(dataBase, XClsType.XSFCls, fdsID);
                        treeList1.SetNodeIndex(clsNode, clsIDs.IndexOf(clsID));
                        treeList1.FocusedNode = clsNode;
                        clsNode.Selected = true;
                        break;
                    }
                case 201://MapGIS文件导入
                    // For simple feature classes the file import offers only point, line and
                    // region files, with no table or project files.
                    DataImport(Plugin.Properties.Resources.String_RalteTecFile + "（*.wt;*.wl;*.wp）|*.wt;*.wl;*.wp|"
                        + Plugin.Properties.Resources.String_RalteTecPointFile + "（*.wt）|*.wt|"
                        + Plugin.Properties.Resources.String_RalteTecLineFile + "（*.wl）|*.wl|"
                        + Plugin.Properties.Resources.String_RalteTecRegineFile + "（*.wp）|*.wp", trNode);
                    break;
                case 202://GeoDatabase数据导入
                    DataImport(Plugin.Properties.Resources.String_SFCls + "(sfcls)|sfcls", trNode);
                    break;
                case 203://外部数据导入
                    DataImport(Plugin.Properties.Resources.String_CommonFile + "（*.txt;*.mif;*.e00;*.shp;*.dxf;*.vct;*.gml;*.kml)|*.txt;*.mif;*.e00;*.shp;*.dxf;*.vct;*.gml;*.kml|"
                        + Plugin.Properties.Resources.String_TextFile + "（*.txt）|*.txt|MapInfo"
                        + Plugin.Properties.Resources.String_File + "（*.mif）|*.mif|ArcInfo"
                        + Plugin.Properties.Resources.String_File + "（*.e00）|*.e00|ArcView Shape"
                        + Plugin.Properties.Resources.String_File + "（*.shp）|*.shp|AutoCAD DXF"
                        + Plugin.Properties.Resources.String_File + "（*.dxf）|*.dxf|"
                        + Plugin.Properties.Resources.String_CNVectorExchangeFormat + "vct（*.vct）|*.vct|OpenGIS GML"
                        + Plugin.Properties.Resources.String_File + "（*.gml）|*.gml|OpenGIS KML"
                        + Plugin.Properties.Resources.String_File + "（*.kml）|*.kml", trNode);
                    break;
                case 301://空间数据导出
                    // Items 301 to 304 export only simple feature classes, with DataExport's
                    // second argument running from 0 to 3.
                    DataExport(trNode, 0, new XClsType[] { XClsType.XSFCls });
                    break;
                case 302:
                    DataExport(trNode, 1, new XClsType[] { XClsType.XSFCls });
                    break;
                case 303:
                    DataExport(trNode, 2, new XClsType[] { XClsType.XSFCls });
                    break;
                case 304:
                    DataExport(trNode, 3, new XClsType[] { XClsType.XSFCls });
                    break;
                case 4://要素类移动
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = (int)trNode[2];
                        // Before the move dialog opens, the container's class list is checked for
                        // something movable. Inside a dataset (fdsID above 0), classes with a
                        // positive GNetID are dropped, scanning from the end so RemoveAt never
                        // shifts an index still to be visited. With [4, 9, 12] and class 9 in a
                        // network, i runs 2, 1, 0 and leaves [4, 12].
                        List<int> clsIDs = dataBase.GetXclses(XClsType.XSFCls, fdsID);
                        if (clsIDs == null)
                            break;
                        if (fdsID > 0)
                        {
                            for (int i = clsIDs.Count - 1; i >= 0; i--)
                            {
                                SFClsInfo clsInfo = dataBase.GetXclsInfo(XClsType.XSFCls, clsIDs[i]) as SFClsInfo;
                                if (clsInfo.GNetID > 0)
                                    clsIDs.RemoveAt(i);
                            }
                        }
                        // The filtered list only decides whether the nothing-to-move message
                        // appears; MoveToFds itself receives the database, the dataset ID and the
                        // class type. An OK result rebuilds the container.
                        if (clsIDs.Count <= 0)
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_NoDatasToMove);
                            break;
                        }
                        using (MoveToFds dlg = new MoveToFds(dataBase, fdsID, XClsType.XSFCls))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                                RefreshNodeWithoutExpand(trNode);
                        }
                        break;
                    }
                case 1006://粘贴
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // Paste here passes the container's dataset ID from column 2, so objects
                        // go to the dataset the container belongs to.
                        PasteRalteTecObjects(dataBase, (int)trNode[2]);
                        if (trNode.Focused)
                            RefreshNodeWithoutExpand(trNode);
                        else
                            RefreshNodeWithoutExpand(treeList1.FocusedNode);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a single simple feature class node: the DataBase is its parent's Tag, column 2
        /// is the class ID and Tag is its URL. Editing items open a new SFeatureCls with Open(id,
        /// 0), show a message naming the blocked action if that fails, and close the class after
        /// the dialog.
        /// </summary>
        private void SFClsSubMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://数据预览
                    ContentViewPreviewXCls(trNode);
                    break;
                case 201://数据导出
                    // For a single class item the export passes an empty type array, since the
                    // node itself names what is exported.
                    DataExport(trNode, 0, new XClsType[0]);
                    break;
                case 202:
                    DataExport(trNode, 1, new XClsType[0]);
                    break;
                case 203:
                    DataExport(trNode, 2, new XClsType[0]);
                    break;
                case 204:
                    DataExport(trNode, 3, new XClsType[0]);
                    break;
                case 3://设置属性结构
                    {
                        // If the content view already has a class open, as reported by
                        // GetDisplayCls, the field editor works on that instance and this case
                        // ends. Otherwise the class is opened just for the dialog.
                        IBasCls displayCls = GetDisplayCls();
                        if (displayCls != null)
                        {
                            SetAttStruct(displayCls);
                            break;
                        }
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        SFeatureCls sfCls = new SFeatureCls(dataBase);
                        if (!sfCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetFields);
                            break;
                        }
                        bool changed = false;
                        using (FieldsStructureEditor dlg = new FieldsStructureEditor(sfCls))
                        {
                            // changed is true only when the dialog returns OK, and only then is
                            // the content view refreshed; the class is closed either way.
                            changed = DialogResult.OK == dlg.ShowDialog();
                        }
                        sfCls.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 4://图层统计
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // For statistics, the class is opened and closed only to confirm it can be
                        // opened. The statistics function is then looked up under
                        // GlobalFunctions.AttStatisticsFunctionKey and invoked with the node's
                        // URL. With no app, or no function under that key, the item stops
                        // silently.
                        SFeatureCls sfCls = new SFeatureCls(dataBase);
                        if (!sfCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotStatistics);
                            break;
                        }
                        sfCls.Close();
                        if (app == null)
                            break;
                        IFunction function = null;
                        app.PluginContainer.Functions.TryGetValue(GlobalFunctions.AttStatisticsFunctionKey, out function);
                        if (function != null)
                            function.Invoke(app, trNode.Tag as string);
                        break;
                    }
                case 5://设置子类型
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        SFeatureCls sfCls = new SFeatureCls(dataBase);
                        if (!sfCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetSubtype);
                            break;
                        }
                        // Subtype editing follows the same pattern: open, dialog, close, and
                        // refresh only on OK.
                        bool changed = false;
                        using (SubTypeSetting dlg = new SubTypeSetting(sfCls))
                        {
                            changed = DialogResult.OK == dlg.ShowDialog();
                        }
                        sfCls.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 6://设置投影坐标系统
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        SFeatureCls sfCls = new SFeatureCls(dataBase);
                        if (!sfCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetSRef);
                            break;
                        }
                        bool changed = false;
                        // The spatial reference dialog starts from the class's current SrID and
                        // name. A null selection maps to ID 1, and the ID is written only when it
                        // differs. A class on ID 5 whose dialog returns null moves to 1 and the
                        // view refreshes; a class already on 1 stays as it is with no refresh.
                        using (SpatialReferenceManager dlg = new SpatialReferenceManager(dataBase, sfCls.SrID, sfCls.ClsName))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                SRefData sRef = dlg.SpatialReference;
                                int srID = sRef != null ? sRef.SRSID : 1;
                                if (srID != sfCls.SrID)
                                {
                                    sfCls.SrID = srID;
                                    changed = true;
                                }
                            }
                        }
                        sfCls.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 8://关系编辑
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // Relation editing opens its own dialog with the class type and ID, with
                        // no open check and no refresh afterwards.
                        using (RelationEdit dlg = new RelationEdit(dataBase, XClsType.XSFCls, (int)trNode[2]))
                        {
                            dlg.ShowDialog();
                        }
                        break;
                    }
                case 9://索引管理
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // The class is opened and closed first so that a class that cannot be
                        // opened gets a message instead of the index dialog.
                        SFeatureCls sfCls = new SFeatureCls(dataBase);
                        if (!sfCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotManageIndex);
                            break;
                        }
                        sfCls.Close();
                        using (IndexManage dlg = new IndexManage(dataBase, XClsType.XSFCls, (int)trNode[2]))
                        {
                            dlg.ShowDialog();
                        }
                        break;
                    }
                case 11://清空
                    {
                        // Clearing asks for confirmation with the second button as the default,
                        // then calls Clear on the opened class and refreshes the view once the
                        // class is closed.
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_EmptySFCls, MessageBoxDefaultButton.Button2))
                            break;
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        SFeatureCls sfCls = new SFeatureCls(dataBase);
                        if (!sfCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotClear);
                            break;
                        }
                        sfCls.Clear();
                        sfCls.Close();
                        ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 12://删除
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteSFClsConfirm + Plugin.Properties.Resources.String_SureDelete, MessageBoxDefaultButton.Button2))
                            break;
                        // The content view releases its displayed data before SFeatureCls.Remove
                        // runs. On success the node leaves its container and the preview object is
                        // cleared.
                        ContentViewCloseData();
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        if (SFeatureCls.Remove(dataBase, (int)trNode[2]))
                        {
                            trNode.ParentNode.Nodes.Remove(trNode);
                            RemovePreviewObj();
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed);
                        }
                        break;
                    }
                case 13://重命名
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int clsID = (int)trNode[2];
                        SFeatureCls sfCls = new SFeatureCls(dataBase);
                        if (!sfCls.Open(clsID, 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotRename);
                            break;
                        }
                        // A rename can change the name, the alias, or both. Whether the name
                        // setter took effect is checked by reading the name back from the
                        // database. If it still equals the old name, the rename is reported as
                        // failed; otherwise column 0, the URL in Tag and column 3, and the edit
                        // combo box are updated.
                        bool changed = false;
                        string newName = "";
                        string oldName = sfCls.ClsName;
                        string oldAlias = sfCls.AliasName;
                        using (XClsRename dlg = new XClsRename(XClsType.XSFCls, oldName, oldAlias))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                if (string.Compare(dlg.NewName, oldName, true) != 0)
                                {
                                    sfCls.ClsName = dlg.NewName;
                                    newName = dataBase.GetXclsName(XClsType.XSFCls, clsID);
                                    if (newName == oldName)
                                    {
                                        XMessageBox.Information(Plugin.Properties.Resources.String_RenameFailed);
                                    }
                                    else
                                    {
                                        trNode[0] = newName;
                                        string url = trNode.Tag as string;
                                        url = url.Substring(0, url.LastIndexOf('/') + 1) + trNode[0].ToString();
                                        trNode.Tag = url;
                                        trNode[3] = url;
                                        SetEditComboboxText(url);
                                    }
                                }
                                // The alias is written whenever it differs from the old alias,
                                // even if the name stayed the same. changed is set for any OK
                                // result, so the view refreshes after an alias-only edit too.
                                if (dlg.NewAlias != oldAlias)
                                    sfCls.AliasName = dlg.NewAlias;
                                changed = true;
                            }
                        }
                        sfCls.Close();
                        if (!changed)
                            break;
                        // The refresh targets the focused node, and CheckCurrentClsItem is called
                        // only when the renamed node is not the focused one.
                        ContentViewDisplayInfo(treeList1.FocusedNode);
                        if (!trNode.Focused)
                            CheckCurrentClsItem(XClsType.XSFCls, newName);
                        break;
                    }
                case 14://移动
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        List<IXClsInfo> clsInfos = new List<IXClsInfo>();
                        // Moving one class passes a one-element list with its info and, as the
                        // current dataset, column 2 of the container node. On OK the node is
                        // removed from this container; no other container is rebuilt here.
                        clsInfos.Add(dataBase.GetXclsInfo(XClsType.XSFCls, (int)trNode[2]));
                        using (MoveToFds dlg = new MoveToFds(dataBase, (int)trNode.ParentNode[2], clsInfos))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                trNode.ParentNode.Nodes.Remove(trNode);
                                RemovePreviewObj();
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the annotation class container, laid out like the simple feature one: Tag holds
        /// the DataBase and column 2 holds the dataset ID.
        /// </summary>
        private void AClsMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = (int)trNode[2];
                        int clsID = this.CreateXCls(dataBase, XClsType.XACls, ref fdsID);
                        if (clsID <= 0)
                            break;
                        TreeListNode clsNode = CreateXClsNode(trNode, dataBase, XClsType.XACls, clsID);
                        if (clsNode == null)
                            break;
                        List<int> clsIDs = SortXcls(dataBase, XClsType.XACls, fdsID);
                        treeList1.SetNodeIndex(clsNode, clsIDs.IndexOf(clsID));
                        treeList1.FocusedNode = clsNode;
                        clsNode.Selected = true;
                        break;
                    }
                case 201://MapGIS文件导入
                    // Annotation file import offers only point files.
                    DataImport(Plugin.Properties.Resources.String_RalteTecPointFile + "（*.wt）|*.wt", trNode);
                    break;
                case 202://GeoDatabase数据导入
                    DataImport(Plugin.Properties.Resources.String_ACls + "(acls)|acls", trNode);
                    break;
                case 203://外部数据导入
                    // The external import list for annotation leaves out the shape, GML and KML
                    // entries offered for feature classes.
                    DataImport(Plugin.Properties.Resources.String_CommonFile + "（*.txt;*.mif;*.e00;*.dxf;*.vct)|*.txt;*.mif;*.e00;*.dxf;*.vct|"
                        + Plugin.Properties.Resources.String_TextFile + "（*.txt）|*.txt|MapInfo"
                        + Plugin.Properties.Resources.String_File + "（*.mif）|*.mif|ArcInfo"
                        + Plugin.Properties.Resources.String_File + "（*.e00）|*.e00|AutoCAD DXF"
                        + Plugin.Properties.Resources.String_File + "（*.dxf）|*.dxf|"
                        + Plugin.Properties.Resources.String_CNVectorExchangeFormat + "vct（*.vct）|*.vct", trNode);
                    break;
                case 301://空间数据导出
                    DataExport(trNode, 0, new XClsType[] { XClsType.XACls });
                    break;
                case 302:
                    DataExport(trNode, 1, new XClsType[] { XClsType.XACls });
                    break;
                case 303:
                    DataExport(trNode, 2, new XClsType[] { XClsType.XACls });
                    break;
                case 304:
                    DataExport(trNode, 3, new XClsType[] { XClsType.XACls });
                    break;
                case 4://注记类移动
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // Unlike the feature-class move, no class list is checked first; the
                        // dialog opens directly with the container's dataset ID.
                        using (MoveToFds dlg = new MoveToFds(dataBase, (int)trNode[2], XClsType.XACls))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                                RefreshNodeWithoutExpand(trNode);
                        }
                        break;
                    }
                case 1006://粘贴
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // Paste passes the dataset ID from column 2 and rebuilds trNode if
                        // focused, otherwise the focused node.
                        PasteRalteTecObjects(dataBase, (int)trNode[2]);
                        if (trNode.Focused)
                            RefreshNodeWithoutExpand(trNode);
                        else
                            RefreshNodeWithoutExpand(treeList1.FocusedNode);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a single annotation class node, with the same layout and item IDs as a simple
        /// feature class node. Items open an AnnotationCls by the ID in column 2, run a dialog,
        /// close the class, and refresh only on change.
        /// </summary>
        private void AClsSubMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://数据预览
                    ContentViewPreviewXCls(trNode);
                    break;
                case 201://数据导出
                    DataExport(trNode, 0, new XClsType[0]);
                    break;
                case 202:
                    DataExport(trNode, 1, new XClsType[0]);
                    break;
                case 203:
                    DataExport(trNode, 2, new XClsType[0]);
                    break;
                case 204:
                    DataExport(trNode, 3, new XClsType[0]);
                    break;
                case 3://设置属性结构
                    {
                        // An annotation class already open in the content view is edited in place;
                        // otherwise it is opened just for the field editor.
                        IBasCls displayCls = GetDisplayCls();
                        if (displayCls != null)
                        {
                            SetAttStruct(displayCls);
                            break;
                        }
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        AnnotationCls aCls = new AnnotationCls(dataBase);
                        if (!aCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetFields);
                            break;
                        }
                        bool changed = false;
                        using (FieldsStructureEditor dlg = new FieldsStructureEditor(aCls))
                        {
                            changed = DialogResult.OK == dlg.ShowDialog();
                        }
                        aCls.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 4://图层统计
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // As with feature classes, statistics only checks that the class opens
                        // before invoking the function registered under AttStatisticsFunctionKey
                        // with the node's URL.
                        AnnotationCls aCls = new AnnotationCls(dataBase);
                        if (!aCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotStatistics);
                            break;
                        }
                        aCls.Close();
                        if (app == null)
                            break;
                        IFunction function = null;
                        app.PluginContainer.Functions.TryGetValue(GlobalFunctions.AttStatisticsFunctionKey, out function);
                        if (function != null)
                            function.Invoke(app, trNode.Tag as string);
                        break;
                    }
                case 5://设置子类型
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        AnnotationCls aCls = new AnnotationCls(dataBase);
                        if (!aCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetSubtype);
                            break;
                        }
                        bool changed = false;
                        using (SubTypeSetting dlg = new SubTypeSetting(aCls))
                        {
                            changed = DialogResult.OK == dlg.ShowDialog();
                        }
                        aCls.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 6://设置投影坐标系统
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        AnnotationCls aCls = new AnnotationCls(dataBase);
                        if (!aCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetSRef);
                            break;
                        }
                        bool changed = false;
                        // The same selection rule applies as for feature classes: a null selection
                        // means ID 1, and only a different ID is written through SrID.
                        using (SpatialReferenceManager dlg = new SpatialReferenceManager(dataBase, aCls.SrID, aCls.ClsName))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                SRefData sRef = dlg.SpatialReference;
                                int srID = sRef != null ? sRef.SRSID : 1;
                                if (srID != aCls.SrID)
                                {
                                    aCls.SrID = srID;
                                    changed = true;
                                }
                            }
                        }
                        aCls.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 8://关系编辑
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        using (RelationEdit dlg = new RelationEdit(dataBase, XClsType.XACls, (int)trNode[2]))
                        {
                            dlg.ShowDialog();
                        }
                        break;
                    }
                case 9://索引管理
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // The open-and-close check keeps the index dialog from opening on an
                        // annotation class that cannot be opened.
                        AnnotationCls aCls = new AnnotationCls(dataBase);
                        if (!aCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotManageIndex);
                            break;
                        }
                        aCls.Close();
                        using (IndexManage dlg = new IndexManage(dataBase, XClsType.XACls, (int)trNode[2]))
                        {
                            dlg.ShowDialog();
                        }
                        break;
                    }
                case 11://清空
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_EmptyACls, MessageBoxDefaultButton.Button2))
                            break;
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        AnnotationCls aCls = new AnnotationCls(dataBase);
                        if (!aCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotClear);
                            break;
                        }
                        // Clear runs on the opened annotation class, which is closed before the
                        // view refreshes.
                        aCls.Clear();
                        aCls.Close();
                        ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 12://删除
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteAClsConfirm + Plugin.Properties.Resources.String_SureDelete, MessageBoxDefaultButton.Button2))
                            break;
                        // The displayed data is closed before AnnotationCls.Remove, and the node
                        // is removed only when Remove succeeds.
                        ContentViewCloseData();
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        if (AnnotationCls.Remove(dataBase, (int)trNode[2]))
                        {
                            trNode.ParentNode.Nodes.Remove(trNode);
                            RemovePreviewObj();
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed);
                        }
                        break;
                    }
                case 13://重命名
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        AnnotationCls aCls = new AnnotationCls(dataBase);
                        if (!aCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotRename);
                            break;
                        }
                        bool changed = false;
                        string newName = "";
                        string oldName = aCls.ClsName;
                        string oldAlias = aCls.AliasName;
                        using (XClsRename dlg = new XClsRename(XClsType.XACls, oldName, oldAlias))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                if (string.Compare(dlg.NewName, oldName, true) != 0)
                                {
                                    aCls.ClsName = dlg.NewName;
                                    // Success is judged by reading the name back through the class
                                    // ID in column 2 and comparing it with the old name.
                                    newName = dataBase.GetXclsName(XClsType.XACls, (int)trNode[2]);
                                    if (newName == oldName)
                                    {
                                        XMessageBox.Information(Plugin.Properties.Resources.String_RenameFailed);
                                    }
                                    else
                                    {
                                        trNode[0] = newName;
                                        string url = trNode.Tag as string;
                                        url = url.Substring(0, url.LastIndexOf('/') + 1) + trNode[0].ToString();
                                        trNode.Tag = url;
                                        trNode[3] = url;
                                        SetEditComboboxText(url);
                                    }
                                }
                                // The alias is written whenever it differs, independently of the
                                // name result.
                                if (dlg.NewAlias != oldAlias)
                                    aCls.AliasName = dlg.NewAlias;
                                changed = true;
                            }
                        }
                        aCls.Close();
                        if (!changed)
                            break;
                        ContentViewDisplayInfo(treeList1.FocusedNode);
                        if (!trNode.Focused)
                            CheckCurrentClsItem(XClsType.XACls, newName);
                        break;
                    }
                case 14://移动
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        List<IXClsInfo> clsInfos = new List<IXClsInfo>();
                        // The one-element move list carries this annotation class's info, and the
                        // current dataset ID comes from the container's column 2.
                        clsInfos.Add(dataBase.GetXclsInfo(XClsType.XACls, (int)trNode[2]));
                        using (MoveToFds dlg = new MoveToFds(dataBase, (int)trNode.ParentNode[2], clsInfos))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                trNode.ParentNode.Nodes.Remove(trNode);
                                RemovePreviewObj();
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the object class container. It has creation, file, GeoDatabase and table import,
        /// export items 301 to 303, and paste, but no move item.
        /// </summary>
        private void OClsMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = (int)trNode[2];
                        int clsID = this.CreateXCls(dataBase, XClsType.XOCls, ref fdsID);
                        if (clsID <= 0)
                            break;
                        TreeListNode clsNode = CreateXClsNode(trNode, dataBase, XClsType.XOCls, clsID);
                        if (clsNode == null)
                            break;
                        List<int> clsIDs = SortXcls(dataBase, XClsType.XOCls, fdsID);
                        treeList1.SetNodeIndex(clsNode, clsIDs.IndexOf(clsID));
                        treeList1.FocusedNode = clsNode;
                        clsNode.Selected = true;
                        break;
                    }
                case 201://MapGIS文件导入
                    // Object classes get the same full file list as the database node, including
                    // point, line and region files.
                    DataImport(Plugin.Properties.Resources.String_RalteTecFile + "（*.wb;*.wt;*.wl;*.wp;*.mpj）|*.wb;*.wt;*.wl;*.wp;*.mpj|"
                        + Plugin.Properties.Resources.String_RalteTecPointFile + "（*.wt）|*.wt|"
                        + Plugin.Properties.Resources.String_RalteTecLineFile + "（*.wl）|*.wl|"
                        + Plugin.Properties.Resources.String_RalteTecRegineFile + "（*.wp）|*.wp|"
                        + Plugin.Properties.Resources.String_RalteTecTableFile + "（*.wb）|*.wb|"
                        + Plugin.Properties.Resources.String_RalteTecProjectFile + "（*.mpj）|*.mpj", trNode);
                    break;
                case 202://GeoDatabase数据导入
                    DataImport(Plugin.Properties.Resources.String_SFCls + ";" + Plugin.Properties.Resources.String_ACls + ";"
                        + Plugin.Properties.Resources.String_OCls + "(sfcls;acls;ocls)|sfcls;acls;ocls|"
                        + Plugin.Properties.Resources.String_SFCls + "(sfcls)|sfcls|"
                        + Plugin.Properties.Resources.String_ACls + "(acls)|acls|"
                        + Plugin.Properties.Resources.String_OCls + "(ocls)|ocls", trNode);
                    break;
                case 203://表格导入
                    TableImport(trNode);
                    break;
                case 301://数据导出
                    // Object class exports pass only XOCls, with DataExport's second argument 0 to
                    // 2.
                    DataExport(trNode, 0, new XClsType[] { XClsType.XOCls });
                    break;
                case 302:
                    DataExport(trNode, 1, new XClsType[] { XClsType.XOCls });
                    break;
                case 303:
                    DataExport(trNode, 2, new XClsType[] { XClsType.XOCls });
                    break;
                case 1006://粘贴
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        PasteRalteTecObjects(dataBase, (int)trNode[2]);
                        if (trNode.Focused)
                            RefreshNodeWithoutExpand(trNode);
                        else
                            RefreshNodeWithoutExpand(treeList1.FocusedNode);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a single object class node. Its item numbering differs from the feature and
        /// annotation menus: relation editing is 7, index management 8, clear 10, delete 11 and
        /// rename 12, and there is no spatial reference item.
        /// </summary>
        private void OClsSubMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://数据预览
                    ContentViewPreviewXCls(trNode);
                    break;
                case 201://数据导出
                    DataExport(trNode, 0, new XClsType[0]);
                    break;
                case 202:
                    DataExport(trNode, 1, new XClsType[0]);
                    break;
                case 203:
                    DataExport(trNode, 2, new XClsType[0]);
                    break;
                case 3://设置属性结构
                    {
                        // An object class already open in the content view is edited in place;
                        // otherwise an ObjectCls is opened for the dialog and closed after it.
                        IBasCls displayCls = GetDisplayCls();
                        if (displayCls != null)
                        {
                            SetAttStruct(displayCls);
                            break;
                        }
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        ObjectCls oCls = new ObjectCls(dataBase);
                        if (!oCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetFields);
                            break;
                        }
                        bool changed = false;
                        using (FieldsStructureEditor dlg = new FieldsStructureEditor(oCls))
                        {
                            changed = DialogResult.OK == dlg.ShowDialog();
                        }
                        oCls.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 4://统计
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // The object class is opened and closed only as a check before the
                        // statistics function runs on the node's URL.
                        ObjectCls oCls = new ObjectCls(dataBase);
                        if (!oCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotStatistics);
                            break;
                        }
                        oCls.Close();
                        if (app == null)
                            break;
                        IFunction function = null;
                        app.PluginContainer.Functions.TryGetValue(GlobalFunctions.AttStatisticsFunctionKey, out function);
                        if (function != null)
                            function.Invoke(app, trNode.Tag as string);
                        break;
                    }
                case 5://设置子类型
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        ObjectCls oCls = new ObjectCls(dataBase);
                        if (!oCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetSubtype);
                            break;
                        }
                        bool changed = false;
                        using (SubTypeSetting dlg = new SubTypeSetting(oCls))
                        {
                            changed = DialogResult.OK == dlg.ShowDialog();
                        }
                        oCls.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 7://关系编辑
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        using (RelationEdit dlg = new RelationEdit(dataBase, XClsType.XOCls, (int)trNode[2]))
                        {
                            dlg.ShowDialog();
                        }
                        break;
                    }
                case 8://索引管理
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        ObjectCls oCls = new ObjectCls(dataBase);
                        if (!oCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotManageIndex);
                            break;
                        }
                        oCls.Close();
                        // The index dialog opens only after the object class has been opened and
                        // closed once successfully.
                        using (IndexManage dlg = new IndexManage(dataBase, XClsType.XOCls, (int)trNode[2]))
                        {
                            dlg.ShowDialog();
                        }
                        break;
                    }
                case 10://清空
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_EmptyOCls, MessageBoxDefaultButton.Button2))
                            break;
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        ObjectCls oCls = new ObjectCls(dataBase);
                        if (!oCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotClear);
                            break;
                        }
                        // Clear runs on the opened object class, which is then closed before the
                        // view refreshes.
                        oCls.Clear();
                        oCls.Close();
                        ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 11://删除
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteOClsConfirm + Plugin.Properties.Resources.String_SureDelete, MessageBoxDefaultButton.Button2))
                            break;
                        // Here the database is looked up before ContentViewCloseData, so when no
                        // DataBase is found the content view keeps its data.
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        ContentViewCloseData();
                        if (ObjectCls.Remove(dataBase, (int)trNode[2]))
                        {
                            trNode.ParentNode.Nodes.Remove(trNode);
                            RemovePreviewObj();
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed);
                        }
                        break;
                    }
                case 12://重命名
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        ObjectCls oCls = new ObjectCls(dataBase);
                        if (!oCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotRename);
                            break;
                        }
                        bool changed = false;
                        string newName = "";
                        // Name and alias are handled as for other classes: the name is read back
                        // to confirm the change, and the alias is written whenever it differs.
                        string oldName = oCls.ClsName;
                        string oldAlias = oCls.AliasName;
                        using (XClsRename dlg = new XClsRename(XClsType.XOCls, oldName, oldAlias))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                if (string.Compare(dlg.NewName, oldName, true) != 0)
                                {
                                    oCls.ClsName = dlg.NewName;
                                    newName = dataBase.GetXclsName(XClsType.XOCls, (int)trNode[2]);
                                    if (newName == oldName)
                                    {
                                        XMessageBox.Information(Plugin.Properties.Resources.String_RenameFailed);
                                    }
                                    else
                                    {
                                        trNode[0] = newName;
                                        string url = trNode.Tag as string;
                                        url = url.Substring(0, url.LastIndexOf('/') + 1) + trNode[0].ToString();
                                        trNode.Tag = url;
                                        trNode[3] = url;
                                        SetEditComboboxText(url);
                                    }
                                }
                                if (dlg.NewAlias != oldAlias)
                                    oCls.AliasName = dlg.NewAlias;
                                changed = true;
                            }
                        }
                        oCls.Close();
                        if (!changed)
                            break;
                        ContentViewDisplayInfo(treeList1.FocusedNode);
                        if (!trNode.Focused)
                            CheckCurrentClsItem(XClsType.XOCls, newName);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the relation class container; it offers only creation and paste.
        /// </summary>
        private void RClsMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = (int)trNode[2];
                        // Relation classes are created in the container's dataset, and the new
                        // node is positioned by its index in the list SortXcls returns.
                        int clsID = this.CreateXCls(dataBase, XClsType.XRCls, ref fdsID);
                        if (clsID <= 0)
                            break;
                        TreeListNode clsNode = CreateXClsNode(trNode, dataBase, XClsType.XRCls, clsID);
                        if (clsNode == null)
                            break;
                        List<int> clsIDs = SortXcls(dataBase, XClsType.XRCls, fdsID);
                        treeList1.SetNodeIndex(clsNode, clsIDs.IndexOf(clsID));
                        treeList1.FocusedNode = clsNode;
                        clsNode.Selected = true;
                        break;
                    }
                case 1006://粘贴
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // When the focused relation container receives a paste, the sibling simple
                        // feature, annotation and object containers are rebuilt too. They are
                        // found under the same parent by their localized resource names. If this
                        // node is not focused, only the focused node is rebuilt.
                        PasteRalteTecObjects(dataBase, (int)trNode[2]);
                        if (trNode.Focused)
                        {
                            RefreshNodeWithoutExpand(trNode);
                            RefreshNodeWithoutExpand(GetTrNodeByName(trNode.ParentNode, Plugin.Properties.Resources.String_SFCls));
                            RefreshNodeWithoutExpand(GetTrNodeByName(trNode.ParentNode, Plugin.Properties.Resources.String_ACls));
                            RefreshNodeWithoutExpand(GetTrNodeByName(trNode.ParentNode, Plugin.Properties.Resources.String_OCls));
                        }
                        else
                        {
                            RefreshNodeWithoutExpand(treeList1.FocusedNode);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a single relation class node: preview, field structure, relation editing and
        /// delete.
        /// </summary>
        private void RClsSubMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://数据预览
                    ContentViewPreviewXCls(trNode);
                    break;
                case 2://属性结构
                    {
                        // A relation class already open in the content view is edited in place;
                        // otherwise a RelationCls is opened by the ID in column 2 just for the
                        // field editor.
                        IBasCls displayCls = GetDisplayCls();
                        if (displayCls != null)
                        {
                            SetAttStruct(displayCls);
                            break;
                        }
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        RelationCls rCls = new RelationCls(dataBase);
                        if (!rCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetFields);
                            break;
                        }
                        bool changed = false;
                        using (FieldsStructureEditor dlg = new FieldsStructureEditor(rCls))
                        {
                            changed = DialogResult.OK == dlg.ShowDialog();
                        }
                        rCls.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 3://关系编辑
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        using (RelationEdit dlg = new RelationEdit(dataBase, XClsType.XRCls, (int)trNode[2]))
                        {
                            // After the relation dialog closes the view is refreshed whatever the
                            // dialog returned. This happens inside the using block, before the
                            // dialog is disposed.
                            dlg.ShowDialog();
                            ContentViewDisplayInfo(trNode);
                        }
                        break;
                    }
                case 4://删除
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteRClsConfirm + Plugin.Properties.Resources.String_SureDelete, MessageBoxDefaultButton.Button2))
                            break;
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // The database is looked up before the content view releases its data, and
                        // the node is removed only when RelationCls.Remove succeeds.
                        ContentViewCloseData();
                        if (RelationCls.Remove(dataBase, (int)trNode[2]))
                        {
                            trNode.ParentNode.Nodes.Remove(trNode);
                            RemovePreviewObj();
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the network class container: creation and paste only.
        /// </summary>
        private void NClsMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建网络类
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = (int)trNode[2];
                        int clsID = this.CreateXCls(dataBase, XClsType.XGNet, ref fdsID);
                        if (clsID <= 0)
                            break;
                        TreeListNode clsNode = CreateXClsNode(trNode, dataBase, XClsType.XGNet, clsID);
                        if (clsNode != null)
                        {
                            List<int> clsIDs = SortXcls(dataBase, XClsType.XGNet, fdsID);
                            treeList1.SetNodeIndex(clsNode, clsIDs.IndexOf(clsID));
                            treeList1.FocusedNode = clsNode;
                            clsNode.Selected = true;
                        }
                        // After a network class is created, the sibling simple feature container
                        // is rebuilt even when no node for the new class could be made.
                        RefreshNodeWithoutExpand(GetTrNodeByName(trNode.ParentNode, Plugin.Properties.Resources.String_SFCls));
                        break;
                    }
                case 1006://粘贴
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        PasteRalteTecObjects(dataBase, (int)trNode[2]);
                        // A paste into the focused network container also rebuilds the sibling
                        // simple feature container, found under the parent by its localized name.
                        if (trNode.Focused)
                        {
                            RefreshNodeWithoutExpand(trNode);
                            RefreshNodeWithoutExpand(GetTrNodeByName(trNode.ParentNode, Plugin.Properties.Resources.String_SFCls));
                        }
                        else
                        {
                            RefreshNodeWithoutExpand(treeList1.FocusedNode);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a single network class node: preview, delete, rename and weight settings.
        /// </summary>
        private void NClsSubMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://数据预览
                    ContentViewPreviewXCls(trNode);
                    break;
                case 2://删除
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteNClsConfirm + Plugin.Properties.Resources.String_SureDelete, MessageBoxDefaultButton.Button2))
                            break;
                        ContentViewCloseData();
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        if (NetCls.Remove(dataBase, (int)trNode[2]))
                        {
                            // The sibling feature container is found under the grandparent before
                            // the node is removed, while trNode.ParentNode still leads to it. It
                            // is rebuilt after the removal.
                            TreeListNode sfClsNode = GetTrNodeByName(trNode.ParentNode.ParentNode, Plugin.Properties.Resources.String_SFCls);
                            trNode.ParentNode.Nodes.Remove(trNode);
                            RefreshNodeWithoutExpand(sfClsNode);
                            RemovePreviewObj();
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed);
                        }
                        break;
                    }
                case 3://重命名
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        NetCls netCls = new NetCls(dataBase);
                        if (!netCls.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotRename);
                            break;
                        }
                        bool changed = false;
                        string newName = "";
                        string oldName = netCls.ClsName;
                        // Network classes have no alias here, so the rename dialog gets null as
                        // the alias and only the name can change.
                        using (XClsRename dlg = new XClsRename(XClsType.XGNet, oldName, null))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                if (string.Compare(dlg.NewName, oldName, true) != 0)
                                {
                                    netCls.ClsName = dlg.NewName;
                                    newName = dataBase.GetXclsName(XClsType.XGNet, (int)trNode[2]);
                                    if (newName == oldName)
                                    {
                                        XMessageBox.Information(Plugin.Properties.Resources.String_RenameFailed);
                                    }
                                    else
                                    {
                                        trNode[0] = newName;
                                        string url = trNode.Tag as string;
                                        url = url.Substring(0, url.LastIndexOf('/') + 1) + trNode[0].ToString();
                                        trNode.Tag = url;
                                        trNode[3] = url;
                                        SetEditComboboxText(url);
                                    }
                                }
                                changed = true;
                            }
                        }
                        netCls.Close();
                        if (!changed)
                            break;
                        ContentViewDisplayInfo(treeList1.FocusedNode);
                        if (!trNode.Focused)
                            CheckCurrentClsItem(XClsType.XGNet, newName);
                        break;
                    }
                case 4://设置权值
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        NetCls netCls = new NetCls(dataBase);
                        // The network class ID is converted with Convert.ToInt32 here instead of a
                        // cast. A failed open shows its own message, and the view refreshes only
                        // when the weight dialog returns OK.
                        if (!netCls.Open(Convert.ToInt32(trNode[2]), 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenNetClassFail);
                            break;
                        }
                        bool changed = false;
                        using (NetWeightEdit dlg = new NetWeightEdit(netCls))
                        {
                            changed = DialogResult.OK == dlg.ShowDialog();
                        }
                        netCls.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the map set container. Map sets are created with fdsID 0, so the new node is
        /// sorted among the map sets returned for ID 0.
        /// </summary>
        private void MapSetMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建地图集
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = 0;
                        int clsID = this.CreateXCls(dataBase, XClsType.XMapSet, ref fdsID);
                        if (clsID <= 0)
                            break;
                        TreeListNode clsNode = CreateXClsNode(trNode, dataBase, XClsType.XMapSet, clsID);
                        if (clsNode == null)
                            break;
                        List<int> clsIDs = SortXcls(dataBase, XClsType.XMapSet, fdsID);
                        treeList1.SetNodeIndex(clsNode, clsIDs.IndexOf(clsID));
                        treeList1.FocusedNode = clsNode;
                        clsNode.Selected = true;
                        break;
                    }
                case 2://导入6x图库
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        // The 6x map depot import dialog receives the container's DataBase, and an
                        // OK result rebuilds the container.
                        using (Import6xMapdepot dlg = new Import6xMapdepot(dataBase))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                                RefreshNodeWithoutExpand(trNode);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a single map set node. Items open a MapSet by the ID in column 2, run a dialog,
        /// close the map set, and refresh the view only on a change.
        /// </summary>
        private void MapSetSubMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://预览
                    ContentViewPreviewXCls(trNode);
                    break;
                case 2://自动生成图幅
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        MapSet mapSet = new MapSet(dataBase);
                        if (!mapSet.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotAutoGenerateFrame);
                            break;
                        }
                        // If the map set already has frames, automatic generation asks a Yes/No
                        // question warning that they will be deleted, and anything but Yes skips
                        // the dialog. With no frames, whether the list is null or empty,
                        // generation proceeds without asking.
                        bool goOn = true;
                        List<int> frameIDs = mapSet.GetAllFrmIDList(false);
                        if (frameIDs != null && frameIDs.Count > 0)
                            goOn = DialogResult.Yes == XMessageBox.QuestionEx(Plugin.Properties.Resources.String_WillDeleteFrames, MessageBoxDefaultButton.Button2);
                        bool changed = false;
                        if (goOn)
                        {
                            using (AutoGenerateMapsheet dlg = new AutoGenerateMapsheet(mapSet))
                            {
                                changed = DialogResult.OK == dlg.ShowDialog();
                            }
                        }
                        mapSet.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 3://创建图幅
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        MapSet mapSet = new MapSet(dataBase);
                        if (!mapSet.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotCreateFrame);
                            break;
                        }
                        bool changed = false;
                        using (CreateMapsheet dlg = new CreateMapsheet(mapSet))
                        {
                            changed = DialogResult.OK == dlg.ShowDialog();
                        }
                        mapSet.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 4://创建图层类
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        MapSet mapSet = new MapSet(dataBase);
                        if (!mapSet.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotCreateLayerClass);
                            break;
                        }
                        // With no frames, creating a layer class asks a question whose text says
                        // data will not be related. Only a No result cancels; any other result
                        // opens the dialog.
                        bool cancel = false;
                        List<int> frameIDs = mapSet.GetAllFrmIDList(false);
                        if (frameIDs == null || frameIDs.Count < 1)
                            cancel = DialogResult.No == XMessageBox.QuestionEx(Plugin.Properties.Resources.String_MapsetNoFrame + Plugin.Properties.Resources.String_WillNotRelateData, Plugin.Properties.Resources.String_Prompt, MessageBoxDefaultButton.Button2);
                        bool changed = false;
                        if (!cancel)
                        {
                            using (CreateLayerCls dlg = new CreateLayerCls(mapSet))
                            {
                                changed = DialogResult.OK == dlg.ShowDialog();
                            }
                        }
                        mapSet.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 5://设置投影坐标系
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        MapSet mapSet = new MapSet(dataBase);
                        if (!mapSet.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetSRef);
                            break;
                        }
                        bool changed = false;
                        // A null selection maps to ID 1, and the map set's SrID is changed only
                        // when the ID differs.
                        using (SpatialReferenceManager dlg = new SpatialReferenceManager(dataBase, mapSet.SrID, mapSet.ClsName))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                SRefData sRef = dlg.SpatialReference;
                                int srID = sRef != null ? sRef.SRSID : 1;
                                if (srID != mapSet.SrID)
                                {
                                    mapSet.SrID = srID;
                                    changed = true;
                                }
                            }
                        }
                        mapSet.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 6://管理图层
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        MapSet mapSet = new MapSet(dataBase);
                        if (!mapSet.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotManageLayerClasses);
                            break;
                        }
                        bool changed = false;
                        using (LayerClsManager dlg = new LayerClsManager(mapSet))
                        {
                            changed = DialogResult.OK == dlg.ShowDialog();
                        }
                        mapSet.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 7://管理图幅
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        MapSet mapSet = new MapSet(dataBase);
                        if (!mapSet.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotManageFrames);
                            break;
                        }
                        bool changed = false;
                        using (MapSheetManager dlg = new MapSheetManager(mapSet))
                        {
                            changed = DialogResult.OK == dlg.ShowDialog();
                        }
                        mapSet.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 8://清空图层类
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_SureToClearLyrCls, MessageBoxDefaultButton.Button2))
                            break;
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        MapSet mapSet = new MapSet(dataBase);
                        if (!mapSet.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotClearLayerClasses);
                            break;
                        }
                        bool changed = false;
                        // Clearing runs only when the map set has at least one layer; with none,
                        // nothing changes and no message appears. A failed DeleteAllLays shows a
                        // message and no refresh follows.
                        if (mapSet.GetAllLayInfo(false).Count > 0)
                        {
                            if (mapSet.DeleteAllLays())
                                changed = true;
                            else
                                XMessageBox.Information(Plugin.Properties.Resources.String_ClearLyrClsFailed);
                        }
                        mapSet.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 9://清空图廓
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_SureToClearFrame, MessageBoxDefaultButton.Button2))
                            break;
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        MapSet mapSet = new MapSet(dataBase);
                        if (!mapSet.Open((int)trNode[2], 0))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotClearFrames);
                            break;
                        }
                        bool changed = false;
                        // Frames are cleared the same way: only when at least one exists, and with
                        // a message if DeleteAllFrames fails.
                        if (mapSet.GetAllFrmIDList(false).Count > 0)
                        {
                            if (mapSet.DeleteAllFrames())
                                changed = true;
                            else
                                XMessageBox.Information(Plugin.Properties.Resources.String_ClearFrameFailed);
                        }
                        mapSet.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 10://重命名
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        string oldName = trNode[0] as string;
                        using (XClsRename dlg = new XClsRename(XClsType.XMapSet, oldName, null))
                        {
                            // Map sets are renamed through the static MapSet.ReName, and the name
                            // is then read back; if it still equals the old name, the rename
                            // counts as failed. Unlike the class renames, the view refreshes only
                            // on success.
                            if (dlg.ShowDialog() == DialogResult.OK && string.Compare(dlg.NewName, oldName, true) != 0)
                            {
                                MapSet.ReName(dataBase, (int)trNode[2], dlg.NewName);
                                string newName = dataBase.GetXclsName(XClsType.XMapSet, (int)trNode[2]);
                                if (newName == oldName)
                                {
                                    XMessageBox.Information(Plugin.Properties.Resources.String_RenameFailed);
                                }
                                else
                                {
                                    trNode[0] = newName;
                                    string url = trNode.Tag as string;
                                    url = url.Substring(0, url.LastIndexOf('/') + 1) + trNode[0].ToString();
                                    trNode.Tag = url;
                                    trNode[3] = url;
                                    SetEditComboboxText(url);
                                    ContentViewDisplayInfo(treeList1.FocusedNode);
                                    if (!trNode.Focused)
                                        CheckCurrentClsItem(XClsType.XMapSet, newName);
                                }
                            }
                        }
                        break;
                    }
                case 11://删除
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteMapsetConfirm + Plugin.Properties.Resources.String_SureDelete, MessageBoxDefaultButton.Button2))
                            break;
                        // The content view releases its data before MapSet.Remove runs; the node
                        // is removed only on success.
                        ContentViewCloseData();
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        if (MapSet.Remove(dataBase, (int)trNode[2]))
                        {
                            trNode.ParentNode.Nodes.Remove(trNode);
                            RemovePreviewObj();
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the raster catalog container. Catalogs are created with fdsID 0, and paste also
        /// passes 0.
        /// </summary>
        private void RasCatMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = 0;
                        int clsID = this.CreateXCls(dataBase, XClsType.XRcat, ref fdsID);
                        if (clsID <= 0)
                            break;
                        TreeListNode clsNode = CreateXClsNode(trNode, dataBase, XClsType.XRcat, clsID);
                        if (clsNode != null)
                        {
                            List<int> clsIDs = SortXcls(dataBase, XClsType.XRcat, fdsID);
                            treeList1.SetNodeIndex(clsNode, clsIDs.IndexOf(clsID));
                            treeList1.FocusedNode = clsNode;
                            clsNode.Selected = true;
                        }
                        // Creating a catalog also rebuilds the raster dataset container under the
                        // same parent, when one is found by its localized name.
                        TreeListNode rasterNode = GetTrNodeByName(trNode.ParentNode, Plugin.Properties.Resources.String_RasterDataSet);
                        if (rasterNode != null)
                            RefreshNodeWithoutExpand(rasterNode);
                        break;
                    }
                case 202://GeoDatabase数据导入
                    DataImport(Plugin.Properties.Resources.String_RasterCatalog + "(rcat)|rcat", trNode);
                    break;
                case 302://数据导出
                    // The catalog container offers a single export item, which passes 1 and XRcat
                    // to DataExport.
                    DataExport(trNode, 1, new XClsType[] { XClsType.XRcat });
                    break;
                case 1006://粘贴
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        PasteRalteTecObjects(dataBase, 0);
                        if (trNode.Focused)
                            RefreshNodeWithoutExpand(trNode);
                        else
                            RefreshNodeWithoutExpand(treeList1.FocusedNode);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a single raster catalog node. RasterCatalog.Open takes only the ID from column
        /// 2, with no second argument.
        /// </summary>
        private void RasCatSubMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://数据预览
                    ContentViewPreviewXCls(trNode);
                    break;
                case 2://栅格数据追加入库
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int rcatID = (int)trNode[2];
                        // The catalog is opened and closed only to check that it opens.
                        // CreateRasterCatalog then receives the catalog ID to append datasets. On
                        // OK the catalog node and the raster dataset container under the
                        // grandparent are both rebuilt.
                        RasterCatalog rasterCatalog = new RasterCatalog(dataBase);
                        if (!rasterCatalog.Open(rcatID))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotAppendDatasets);
                            break;
                        }
                        rasterCatalog.Close();
                        using (CreateRasterCatalog dlg = new CreateRasterCatalog(dataBase, (int)trNode[2]))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                RefreshNodeWithoutExpand(trNode);
                                TreeListNode rasterNode = GetTrNodeByName(trNode.ParentNode.ParentNode, Plugin.Properties.Resources.String_RasterDataSet);
                                if (rasterNode != null)
                                    RefreshNodeWithoutExpand(rasterNode);
                            }
                        }
                        break;
                    }
                case 302://数据导出
                    DataExport(trNode, 1, new XClsType[0]);
                    break;
                case 4://设置投影坐标系
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        RasterCatalog rasterCatalog = new RasterCatalog(dataBase);
                        if (!rasterCatalog.Open((int)trNode[2]))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetSRef);
                            break;
                        }
                        bool changed = false;
                        // The catalog's SrID lives on its RcatInfo. A changed ID is set on that
                        // info object and written back with SetInfo before the catalog closes.
                        RcatInfo rcatInfo = rasterCatalog.ClsInfo as RcatInfo;
                        using (SpatialReferenceManager dlg = new SpatialReferenceManager(dataBase, rcatInfo.SrID, rasterCatalog.ClsName))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                SRefData sRef = dlg.SpatialReference;
                                int srID = sRef != null ? sRef.SRSID : 1;
                                if (srID != rcatInfo.SrID)
                                {
                                    rcatInfo.SrID = srID;
                                    rasterCatalog.SetInfo(rcatInfo);
                                    changed = true;
                                }
                            }
                        }
                        rasterCatalog.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 6://重命名
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        RasterCatalog rasterCatalog = new RasterCatalog(dataBase);
                        if (!rasterCatalog.Open((int)trNode[2]))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotRename);
                            break;
                        }
                        bool changed = false;
                        string newName = "";
                        string oldName = rasterCatalog.ClsName;
                        using (XClsRename dlg = new XClsRename(XClsType.XRcat, oldName, null))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                if (string.Compare(dlg.NewName, oldName, true) != 0)
                                {
                                    rasterCatalog.ClsName = dlg.NewName;
                                    newName = dataBase.GetXclsName(XClsType.XRcat, (int)trNode[2]);
                                    if (newName == oldName)
                                    {
                                        XMessageBox.Information(Plugin.Properties.Resources.String_RenameFailed);
                                    }
                                    else
                                    {
                                        trNode[0] = newName;
                                        string url = trNode.Tag as string;
                                        url = url.Substring(0, url.LastIndexOf('/') + 1) + trNode[0].ToString();
                                        trNode.Tag = url;
                                        trNode[3] = url;
                                        SetEditComboboxText(url);
                                        // A renamed catalog that already has child nodes is
                                        // rebuilt after the rename.
                                        if (trNode.Nodes.Count > 0)
                                            RefreshNodeWithoutExpand(trNode);
                                    }
                                }
                                changed = true;
                            }
                        }
                        rasterCatalog.Close();
                        if (!changed)
                            break;
                        ContentViewDisplayInfo(treeList1.FocusedNode);
                        if (!trNode.Focused)
                            CheckCurrentClsItem(XClsType.XRcat, newName);
                        break;
                    }
                case 7://删除
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteRasterCatalogConfirm + Plugin.Properties.Resources.String_SureDelete, MessageBoxDefaultButton.Button2))
                            break;
                        ContentViewCloseData();
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // Catalog deletion goes through the static DeleteCatalog with true as the
                        // third argument. The node is removed only on success, after the content
                        // view has released its data.
                        if (RasterCatalog.DeleteCatalog(dataBase, (int)trNode[2], true))
                        {
                            trNode.ParentNode.Nodes.Remove(trNode);
                            RemovePreviewObj();
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed);
                        }
                        break;
                    }
                case 1006://粘贴
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // Paste into a catalog passes the catalog ID from column 2 where other
                        // item menus pass a dataset ID.
                        PasteRalteTecObjects(dataBase, (int)trNode[2]);
                        if (trNode.Focused)
                            RefreshNodeWithoutExpand(trNode);
                        else
                            RefreshNodeWithoutExpand(treeList1.FocusedNode);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the raster dataset container, whose Tag is the DataBase and whose column 2 is
        /// the dataset ID used for creation.
        /// </summary>
        private void RasterMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        int fdsID = (int)trNode[2];
                        int clsID = this.CreateXCls(dataBase, XClsType.XRds, ref fdsID);
                        if (clsID <= 0)
                            break;
                        TreeListNode containerNode = FindClsContainerNode(trNode, XClsType.XRds, fdsID);
                        if (containerNode == null)
                            break;
                        // When the container found for the new dataset is collapsed, RefreshNode
                        // is called on trNode, and the new node is then looked up by name under
                        // the container. An expanded container gets the node created directly and
                        // positioned by SortXcls.
                        if (!containerNode.Expanded)
                        {
                            RefreshNode(trNode);
                            TreeListNode clsNode = GetTrNodeByName(containerNode, dataBase.GetXclsName(XClsType.XRds, clsID));
                            if (clsNode != null)
                            {
                                treeList1.FocusedNode = clsNode;
                                clsNode.Selected = true;
                            }
                        }
                        else
                        {
                            TreeListNode clsNode = CreateXClsNode(containerNode, dataBase, XClsType.XRds, clsID);
                            if (clsNode != null)
                            {
                                List<int> clsIDs = SortXcls(dataBase, XClsType.XRds, fdsID);
                                treeList1.SetNodeIndex(clsNode, clsIDs.IndexOf(clsID));
                                treeList1.FocusedNode = clsNode;
                                clsNode.Selected = true;
                            }
                        }
                        break;
                    }
                case 201://影像数据导入
                    // Image import ends with an all-files pair, so any file can be chosen.
                    DataImport(Plugin.Properties.Resources.String_ImageData + "(*.msi;*.tif;*.img;*.bmp;*.jpg;*.gif;*.jp2;*.png;*.txt;*.grd;*.bil)|*.msi;*.tif;*.img;*.bmp;*.jpg;*.gif;*.jp2;*.png;*.txt;*.grd;*.bil|"
                        + Plugin.Properties.Resources.String_AllFile + "(*.*)|*.*", trNode);
                    break;
                case 202://GeoDatabase数据导入
                    DataImport(Plugin.Properties.Resources.String_RasterDataSet + "(ras)|ras", trNode);
                    break;
                case 204://6x DEM导入
                    DataImport("6x DEM" + Plugin.Properties.Resources.String_Gallery + "(*.inf)|*.inf", trNode);
                    break;
                case 301://数据导出
                    // Item 301 passes 3 as DataExport's second argument and item 302 passes 1.
                    DataExport(trNode, 3, new XClsType[] { XClsType.XRds });
                    break;
                case 302:
                    DataExport(trNode, 1, new XClsType[] { XClsType.XRds });
                    break;
                case 1006://粘贴
                    {
                        DataBase dataBase = trNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        PasteRalteTecObjects(dataBase, 0);
                        if (trNode.Focused)
                            RefreshNodeWithoutExpand(trNode);
                        else
                            RefreshNodeWithoutExpand(treeList1.FocusedNode);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a single raster dataset node. It can sit directly under a container whose Tag is
        /// the DataBase, or under a catalog node whose parent holds it, so the database is taken
        /// from the parent when possible and from the grandparent otherwise. Datasets are opened by
        /// the name in column 0 with RasAccessType.Update.
        /// </summary>
        private void RasterSubMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://数据预览
                    ContentViewPreviewXCls(trNode);
                    break;
                case 201://数据导出
                    DataExport(trNode, 3, new XClsType[0]);
                    break;
                case 202:
                    DataExport(trNode, 1, new XClsType[0]);
                    break;
                case 3://设置投影坐标系
                    {
                        DataBase dataBase = trNode.ParentNode.Tag is DataBase ? trNode.ParentNode.Tag as DataBase : trNode.ParentNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        RasterDataSet rasterDataSet = new RasterDataSet(dataBase);
                        if (!rasterDataSet.Open(trNode[0] as string, RasAccessType.Update))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotSetSRef);
                            break;
                        }
                        bool changed = false;
                        // The SrID lives on RdsInfo. A changed ID is set there and written back
                        // with SetInfo before the dataset closes.
                        RdsInfo rdsInfo = rasterDataSet.ClsInfo as RdsInfo;
                        using (SpatialReferenceManager dlg = new SpatialReferenceManager(dataBase, rdsInfo.SrID, rasterDataSet.ClsName))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                SRefData sRef = dlg.SpatialReference;
                                int srID = sRef != null ? sRef.SRSID : 1;
                                if (srID != rdsInfo.SrID)
                                {
                                    rdsInfo.SrID = srID;
                                    rasterDataSet.SetInfo(rdsInfo);
                                    changed = true;
                                }
                            }
                        }
                        rasterDataSet.Close();
                        if (changed)
                            ContentViewDisplayInfo(trNode);
                        break;
                    }
                case 7://重命名
                    {
                        DataBase dataBase = trNode.ParentNode.Tag is DataBase ? trNode.ParentNode.Tag as DataBase : trNode.ParentNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        RasterDataSet rasterDataSet = new RasterDataSet(dataBase);
                        if (!rasterDataSet.Open(trNode[0] as string, RasAccessType.Update))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_OpenFailed + "," + Plugin.Properties.Resources.String_CannotRename);
                            break;
                        }
                        bool changed = false;
                        string newName = "";
                        string oldName = rasterDataSet.ClsName;
                        // The alias is read from RdsInfo and, when changed, is written back
                        // through SetInfo rather than through a property on the dataset.
                        string oldAlias = (rasterDataSet.ClsInfo as RdsInfo).AliasName;
                        using (XClsRename dlg = new XClsRename(XClsType.XRds, oldName, oldAlias))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                if (string.Compare(dlg.NewName, oldName, true) != 0)
                                {
                                    rasterDataSet.ClsName = dlg.NewName;
                                    newName = dataBase.GetXclsName(XClsType.XRds, (int)trNode[2]);
                                    if (newName == oldName)
                                    {
                                        XMessageBox.Information(Plugin.Properties.Resources.String_RenameFailed);
                                    }
                                    else
                                    {
                                        trNode[0] = newName;
                                        string url = trNode.Tag as string;
                                        url = url.Substring(0, url.LastIndexOf('/') + 1) + trNode[0].ToString();
                                        trNode.Tag = url;
                                        trNode[3] = url;
                                        SetEditComboboxText(url);
                                    }
                                }
                                if (dlg.NewAlias != oldAlias)
                                {
                                    RdsInfo rdsInfo = rasterDataSet.ClsInfo as RdsInfo;
                                    rdsInfo.AliasName = dlg.NewAlias;
                                    rasterDataSet.SetInfo(rdsInfo);
                                }
                                changed = true;
                            }
                        }
                        rasterDataSet.Close();
                        if (!changed)
                            break;
                        ContentViewDisplayInfo(treeList1.FocusedNode);
                        if (!trNode.Focused)
                            CheckCurrentClsItem(XClsType.XRds, newName);
                        break;
                    }
                case 8://删除
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteRasterDatasetConfirm + Plugin.Properties.Resources.String_SureDelete, MessageBoxDefaultButton.Button2))
                            break;
                        ContentViewCloseData();
                        DataBase dataBase = trNode.ParentNode.Tag is DataBase ? trNode.ParentNode.Tag as DataBase : trNode.ParentNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // Column 2 of the parent decides the path. A value of 0 or below deletes
                        // the dataset from the database by its own ID. A positive value is a
                        // catalog ID: the catalog is opened and the item removed from it by name
                        // with true as the second argument. If the catalog cannot be opened,
                        // deleted stays false and the delete-failed message appears.
                        bool deleted = false;
                        int rdsID = (int)trNode[2];
                        int rcatID = (int)trNode.ParentNode[2];
                        if (rcatID <= 0)
                        {
                            deleted = RasterDataSet.DeleteFromGDB(dataBase, rdsID);
                        }
                        else
                        {
                            RasterCatalog rasterCatalog = new RasterCatalog(dataBase);
                            if (rasterCatalog.Open(rcatID))
                            {
                                deleted = rasterCatalog.RemoveItem(trNode[0] as string, true);
                                rasterCatalog.Close();
                            }
                        }
                        if (deleted)
                        {
                            trNode.ParentNode.Nodes.Remove(trNode);
                            RemovePreviewObj();
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed);
                        }
                        break;
                    }
                case 9://移出目录
                    {
                        // Moving a dataset out of its catalog always takes the DataBase from the
                        // grandparent and calls RemoveItem by name without the second argument. If
                        // the catalog cannot be opened, the item ends without a message.
                        DataBase dataBase = trNode.ParentNode.ParentNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        RasterCatalog rasterCatalog = new RasterCatalog(dataBase);
                        if (!rasterCatalog.Open((int)trNode.ParentNode[2]))
                            break;
                        if (rasterCatalog.RemoveItem(trNode[0] as string))
                        {
                            // The raster dataset container is found under the level-2 ancestor
                            // before the node is removed, then rebuilt so the moved-out dataset
                            // appears there. The catalog is closed whether or not the move
                            // succeeded.
                            TreeListNode rasterNode = GetTrNodeByName(GetTrNodeOnLevel2(trNode), Plugin.Properties.Resources.String_RasterDataSet);
                            trNode.ParentNode.Nodes.Remove(trNode);
                            RemovePreviewObj();
                            if (rasterNode != null)
                                RefreshNodeWithoutExpand(rasterNode);
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_RasterDataSet + Plugin.Properties.Resources.String_MoveOut + Plugin.Properties.Resources.String_Failed);
                        }
                        rasterCatalog.Close();
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the spatial reference container. The database comes from the level-2 ancestor
        /// returned by GetTrNodeOnLevel2.
        /// </summary>
        private void DefSRefMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://新建地理坐标系
                case 2://新建投影坐标系
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        TreeListNode dbNode = GetTrNodeOnLevel2(trNode);
                        DataBase dataBase = dbNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // Item 1 creates a reference of type JWD and item 2 one of type PRJ; both
                        // share the rest of this case.
                        SRefType sRefType = itemID == 1 ? SRefType.JWD : SRefType.PRJ;
                        using (CUSpatialReference dlg = new CUSpatialReference(sRefType, dataBase, false))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                SRefData sRef = dlg.SpatialReference;
                                if (sRef != null)
                                {
                                    // Append returns the new reference ID. A positive ID is stored
                                    // in sRef.SRSID, and a node with the name and the ID twice as
                                    // columns, state image 24 and sRef as Tag is appended and
                                    // focused. An ID of 0 or below shows an error.
                                    int srID = dataBase.SpatialRefMng.Append(sRef);
                                    if (srID > 0)
                                    {
                                        sRef.SRSID = srID;
                                        TreeListNode sRefNode = treeList1.AppendNode(new object[] { sRef.SRSName, sRef.SRSID, sRef.SRSID }, trNode);
                                        sRefNode.StateImageIndex = 24;
                                        sRefNode.Tag = sRef;
                                        treeList1.FocusedNode = sRefNode;
                                        sRefNode.Selected = true;
                                    }
                                    else
                                    {
                                        XMessageBox.Information(Plugin.Properties.Resources.String_AddFrameError);
                                    }
                                }
                            }
                        }
                        break;
                    }
                case 3://选择投影坐标系
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        TreeListNode dbNode = GetTrNodeOnLevel2(trNode);
                        DataBase dataBase = dbNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // A reference picked from the list is stored only when it has a non-empty
                        // SRSName, and is then appended and shown as in the create case.
                        using (SelectSpatialReference dlg = new SelectSpatialReference(true))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                SRefData sRef = dlg.SelectedSRef;
                                if (sRef != null && !string.IsNullOrEmpty(sRef.SRSName))
                                {
                                    int srID = dataBase.SpatialRefMng.Append(sRef);
                                    if (srID > 0)
                                    {
                                        sRef.SRSID = srID;
                                        TreeListNode sRefNode = treeList1.AppendNode(new object[] { sRef.SRSName, sRef.SRSID, sRef.SRSID }, trNode);
                                        sRefNode.StateImageIndex = 24;
                                        sRefNode.Tag = sRef;
                                        treeList1.FocusedNode = sRefNode;
                                        sRefNode.Selected = true;
                                    }
                                    else
                                    {
                                        XMessageBox.Information(Plugin.Properties.Resources.String_ImportFrameError);
                                    }
                                }
                            }
                        }
                        break;
                    }
                case 4://XML导入
                    {
                        CreateSubNodeWithoutExpand(trNode);
                        TreeListNode dbNode = GetTrNodeOnLevel2(trNode);
                        DataBase dataBase = dbNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        using (OpenFileDialog ofDlg = new OpenFileDialog())
                        {
                            ofDlg.Filter = Plugin.Properties.Resources.String_FrameXML + "Xml|*.xml";
                            // The FileOk handler is attached before ShowDialog so it can cancel
                            // the chosen file through the CancelEventArgs it receives.
                            ofDlg.FileOk += new System.ComponentModel.CancelEventHandler(ofDlg_FileOk);
                            if (DialogResult.OK == ofDlg.ShowDialog())
                            {
                                XmlDocument xmlDoc = new XmlDocument();
                                // With no resolver, loading does not fetch external DTDs or
                                // entities referenced by the file.
                                xmlDoc.XmlResolver = null;
                                // Load errors are not reported. The import continues with whatever
                                // InnerXml holds and adds a reference only if SRSItem.FromXML
                                // accepts that text and yields a named reference.
                                try
                                {
                                    xmlDoc.Load(ofDlg.FileName);
                                }
                                catch
                                {
                                }
                                string xml = xmlDoc.InnerXml;
                                SRSItem srsItem = new SRSItem();
                                if (srsItem.FromXML(xml))
                                {
                                    SRefData sRef = srsItem.GetSRS();
                                    if (sRef != null && !string.IsNullOrEmpty(sRef.SRSName))
                                    {
                                        int srID = dataBase.SpatialRefMng.Append(sRef);
                                        if (srID > 0)
                                        {
                                            sRef.SRSID = srID;
                                            TreeListNode sRefNode = treeList1.AppendNode(new object[] { sRef.SRSName, sRef.SRSID, sRef.SRSID }, trNode);
                                            sRefNode.StateImageIndex = 24;
                                            sRefNode.Tag = sRef;
                                            treeList1.FocusedNode = sRefNode;
                                            sRefNode.Selected = true;
                                        }
                                        else
                                        {
                                            XMessageBox.Information(Plugin.Properties.Resources.String_ImportFrameError);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles one spatial reference node. Its Tag holds the SRefData, its column 2 the
        /// reference ID, and the database comes from the level-2 ancestor.
        /// </summary>
        private void SRefItemMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://删除
                    {
                        if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteSRefConfirm, MessageBoxDefaultButton.Button2))
                            break;
                        TreeListNode dbNode = GetTrNodeOnLevel2(trNode);
                        DataBase dataBase = dbNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        // The reference is deleted from the database's reference manager by the ID
                        // in column 2, and the node goes only on success.
                        if (dataBase.SpatialRefMng.Delete((int)trNode[2]))
                        {
                            trNode.ParentNode.Nodes.Remove(trNode);
                            RemovePreviewObj();
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed);
                        }
                        break;
                    }
                case 2://XML导出
                    {
                        TreeListNode dbNode = GetTrNodeOnLevel2(trNode);
                        DataBase dataBase = dbNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        SRefData sRef = trNode.Tag as SRefData;
                        if (sRef == null)
                            break;
                        // Export builds XML through SRSItem from the node's reference and name. An
                        // empty result ends the item before the save dialog opens; otherwise the
                        // text is parsed into an XmlDocument and saved to the chosen file.
                        SRSItem srsItem = new SRSItem();
                        srsItem.SetSRS(sRef);
                        srsItem.SetName(sRef.SRSName);
                        string xml = srsItem.ToXML();
                        if (string.IsNullOrEmpty(xml))
                            break;
                        using (SaveFileDialog sfDlg = new SaveFileDialog())
                        {
                            sfDlg.Filter = Plugin.Properties.Resources.String_FrameXML + "Xml|*.xml";
                            if (DialogResult.OK == sfDlg.ShowDialog())
                            {
                                XmlDocument xmlDoc = new XmlDocument();
                                xmlDoc.LoadXml(xml);
                                xmlDoc.Save(sfDlg.FileName);
                            }
                        }
                        break;
                    }
                case 3://属性
                    {
                        TreeListNode dbNode = GetTrNodeOnLevel2(trNode);
                        DataBase dataBase = dbNode.Tag as DataBase;
                        if (dataBase == null)
                            break;
                        SRefData sRef = trNode.Tag as SRefData;
                        // isSystemSRef is true when the reference has a type other than NUL, or is
                        // named exactly "DEFAULT Sref", and its SRSID is 600 or less. A PRJ
                        // reference with SRSID 12 gives true, the same with SRSID 601 gives false,
                        // and a NUL reference with another name gives false. The flag is passed as
                        // the dialog's fourth argument.
                        bool isSystemSRef = (sRef.Type != SRefType.NUL || sRef.SRSName == "DEFAULT Sref") && sRef.SRSID <= 600;
                        using (CUSpatialReference dlg = new CUSpatialReference(sRef, dataBase, false, isSystemSRef))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                // The dialog's reference replaces sRef; column 0 takes the new
                                // name only if the manager's Update succeeds, but the view is
                                // refreshed for any OK.
                                sRef = dlg.SpatialReference;
                                if (sRef != null && dataBase.SpatialRefMng.Update(sRef.SRSID, sRef))
                                    trNode[0] = sRef.SRSName;
                                ContentViewDisplayInfo(trNode);
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Only item 1, creating an attribute domain, is handled; the container's DataBase is
        /// passed to the domain dialog and an OK result rebuilds the container.
        /// </summary>
        private void DomainMenuClick(TreeListNode trNode, int itemID)
        {
            if (itemID != 1)//新建属性域
                return;
            DataBase dataBase = trNode.Tag as DataBase;
            if (dataBase == null)
                return;
            using (GDBDomain dlg = new GDBDomain(dataBase))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                    RefreshNodeWithoutExpand(trNode);
            }
        }

        private void DomainItemMenuClick(TreeListNode trNode, int itemID)
        {
            // Only item 1, deleting a domain, is handled. After confirmation the content view
            // releases its data, and the domain is deleted through DomainMng by the ID in column
            // 2; the node goes only on success.
            if (itemID != 1)//属性域删除
                return;
            if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_IsDeleteDomain, MessageBoxDefaultButton.Button2))
                return;
            ContentViewCloseData();
            DataBase dataBase = trNode.ParentNode.Tag as DataBase;
            if (dataBase == null)
                return;
            DomainMng domainMng = dataBase.DomainMng;
            if (domainMng.Delete((int)trNode[2]))
            {
                trNode.ParentNode.Nodes.Remove(trNode);
                RemovePreviewObj();
            }
            else
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_DeleteFailed);
            }
        }

        /// <summary>
        /// Handles a rule container whose Tag is a RuleType and whose parent holds the DataBase.
        /// Each rule kind checks that the classes it needs exist before opening its dialog, and an
        /// OK result refreshes the view.
        /// </summary>
        private void RuleMenuClick(TreeListNode trNode, int itemID)
        {
            if (itemID != 1)//新建规则
                return;
            DataBase dataBase = trNode.ParentNode.Tag as DataBase;
            if (dataBase == null)
                return;
            switch ((RuleType)trNode.Tag)
            {
                case RuleType.AttRule://属性规则
                    {
                        // Attribute rules need at least one simple feature, annotation or object
                        // class. ID 0 is put in front of the dataset IDs, so with datasets [3, 8]
                        // the check runs over 0, 3 and 8 and stops at the first that holds any
                        // such class.
                        List<int> fdsIDs = dataBase.GetXclses(XClsType.XFds, 0);
                        if (fdsIDs == null)
                            fdsIDs = new List<int>();
                        fdsIDs.Insert(0, 0);
                        bool hasData = false;
                        foreach (int fdsID in fdsIDs)
                        {
                            hasData = dataBase.GetXclsNum(XClsType.XSFCls, fdsID) > 0 || dataBase.GetXclsNum(XClsType.XACls, fdsID) > 0 || dataBase.GetXclsNum(XClsType.XOCls, fdsID) > 0;
                            if (hasData)
                                break;
                        }
                        if (!hasData)
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_NoAttRuleData);
                            break;
                        }
                        using (CreateAttRule dlg = new CreateAttRule(dataBase))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                                ContentViewDisplayInfo(trNode);
                        }
                        break;
                    }
                case RuleType.RelRule://关系规则
                    {
                        // Relation rules need a relation class, looked for first under ID 0 and
                        // then inside each dataset.
                        bool hasData = dataBase.GetXclsNum(XClsType.XRCls, 0) > 0;
                        if (!hasData)
                        {
                            List<int> fdsIDs = dataBase.GetXclses(XClsType.XFds, 0);
                            if (fdsIDs != null)
                            {
                                foreach (int fdsID in fdsIDs)
                                {
                                    hasData = dataBase.GetXclsNum(XClsType.XRCls, fdsID) > 0;
                                    if (hasData)
                                        break;
                                }
                            }
                        }
                        if (!hasData)
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_CreateRelationCls);
                            break;
                        }
                        using (CreateRelRule dlg = new CreateRelRule(dataBase))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                                ContentViewDisplayInfo(trNode);
                        }
                        break;
                    }
                case RuleType.TopoRule://拓扑规则
                    {
                        // Topology rules need a simple feature class whose FType is Lin or Reg.
                        // IDs are checked as for attribute rules, with ID 0 first, and the inner
                        // break plus the outer hasData check stop both loops at the first match.
                        List<int> fdsIDs = dataBase.GetXclses(XClsType.XFds, 0);
                        if (fdsIDs == null)
                            fdsIDs = new List<int>();
                        fdsIDs.Insert(0, 0);
                        bool hasData = false;
                        foreach (int fdsID in fdsIDs)
                        {
                            List<int> clsIDs = dataBase.GetXclses(XClsType.XSFCls, fdsID);
                            if (clsIDs != null)
                            {
                                foreach (int clsID in clsIDs)
                                {
                                    SFClsInfo clsInfo = dataBase.GetXclsInfo(XClsType.XSFCls, clsID) as SFClsInfo;
                                    if (clsInfo != null && (clsInfo.FType == GeomType.Lin || clsInfo.FType == GeomType.Reg))
                                    {
                                        hasData = true;
                                        break;
                                    }
                                }
                            }
                            if (hasData)
                                break;
                        }
                        if (!hasData)
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_NoTopoRuleData);
                            break;
                        }
                        using (CreateTopoRule dlg = new CreateTopoRule(dataBase))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                                ContentViewDisplayInfo(trNode);
                        }
                        break;
                    }
                case RuleType.EECRule://边边连接规则
                    {
                        // Both network rule kinds look for a network class only inside feature
                        // datasets; ID 0 is not checked for them.
                        bool hasData = false;
                        List<int> fdsIDs = dataBase.GetXclses(XClsType.XFds, 0);
                        if (fdsIDs != null)
                        {
                            foreach (int fdsID in fdsIDs)
                            {
                                List<int> netIDs = dataBase.GetXclses(XClsType.XGNet, fdsID);
                                if (netIDs != null && netIDs.Count > 0)
                                {
                                    hasData = true;
                                    break;
                                }
                            }
                        }
                        if (!hasData)
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_CreateNetCls);
                            break;
                        }
                        using (CreateEECRule dlg = new CreateEECRule(dataBase))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                                ContentViewDisplayInfo(trNode);
                        }
                        break;
                    }
                case RuleType.JNCRule://节点连接规则
                    {
                        // Node connection rules use the same network check and the same message as
                        // edge connection rules.
                        bool hasData = false;
                        List<int> fdsIDs = dataBase.GetXclses(XClsType.XFds, 0);
                        if (fdsIDs != null)
                        {
                            foreach (int fdsID in fdsIDs)
                            {
                                List<int> netIDs = dataBase.GetXclses(XClsType.XGNet, fdsID);
                                if (netIDs != null && netIDs.Count > 0)
                                {
                                    hasData = true;
                                    break;
                                }
                            }
                        }
                        if (!hasData)
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_CreateNetCls);
                            break;
                        }
                        using (CreateJNCRule dlg = new CreateJNCRule(dataBase))
                        {
                            if (DialogResult.OK == dlg.ShowDialog())
                                ContentViewDisplayInfo(trNode);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Only item 1 is handled. It toggles the database's log option, copies the result to the
        /// read-operation log option, and reopens the database so the change applies.
        /// </summary>
        private void LogMenuClick(TreeListNode trNode, int itemID)
        {
            if (itemID != 1)//日志开关
                return;
            DataBase dataBase = trNode.Tag as DataBase;
            if (dataBase == null || dataBase.LogMng == null)
                return;
            List<ConfigOption> options = dataBase.OptionItem;
            if (options == null)
                return;
            // logEnabled starts at 1. The option named "启用日志" is flipped between 0 and 1, and its
            // new value is copied to the option named "启用读操作日志". From 1 both end at 0, and from 0
            // both end at 1. If the first option is missing, the second is set to 1.
            int logEnabled = 1;
            foreach (ConfigOption option in options)
            {
                if (option.Name == "启用日志")
                {
                    option.Value = Convert.ToInt32(option.Value) == 1 ? 0 : 1;
                    logEnabled = Convert.ToInt32(option.Value);
                    break;
                }
            }
            foreach (ConfigOption option in options)
            {
                if (option.Name == "启用读操作日志")
                {
                    option.Value = logEnabled;
                    break;
                }
            }
            // The options are written back, and the database is closed and reopened by its ID
            // through its Server. The new DataBase replaces the parent node's Tag and the parent
            // is rebuilt. The log node, found by its localized name, is expanded and focused only
            // if nothing else has focus.
            dataBase.OptionItem = options;
            Server server = dataBase.Server;
            int gdbID = dataBase.ID;
            dataBase.Close();
            dataBase = server.OpenGDB(gdbID);
            TreeListNode parentNode = trNode.ParentNode;
            parentNode.Tag = dataBase;
            RefreshNodeWithoutExpand(parentNode);
            TreeListNode logNode = GetTrNodeByName(parentNode, Plugin.Properties.Resources.String_DataBaseLog);
            if (logNode == null)
                return;
            logNode.Expanded = true;
            if (treeList1.FocusedNode == null)
                treeList1.FocusedNode = logNode;
        }

        /// <summary>
        /// Handles a log type node, whose Tag is a LogType and whose parent holds the DataBase.
        /// </summary>
        private void LogTypeMenuClick(TreeListNode trNode, int itemID)
        {
            switch (itemID)
            {
                case 1://导出到
                    {
                        if (app == null)
                            break;
                        // Export is handed to the content view's dbLogView with the database and
                        // log type. Without an app, the content view or that log view, nothing
                        // happens.
                        IContentsView contentsView = null;
                        app.PluginContainer.ContentsViews.TryGetValue(typeof(Plugin.CVContentView).ToString(), out contentsView);
                        Plugin.CVContentView cv = contentsView as Plugin.CVContentView;
                        if (cv == null || cv.DataCV.dbLogView == null)
                            break;
                        cv.DataCV.dbLogView.ExportLogs(trNode.ParentNode.Tag as DataBase, (LogType)trNode.Tag);
                        break;
                    }
                case 2://清空
                    // The confirmation includes the node's column 0 text. All log IDs of this type
                    // are fetched with an empty second argument and deleted together. The view
                    // refreshes only when Delete succeeds, and a null ID list does nothing.
                    if (DialogResult.OK == XMessageBox.Question(Plugin.Properties.Resources.String_SureToClear + trNode[0] + "?", MessageBoxDefaultButton.Button2))
                    {
                        DataBase dataBase = trNode.ParentNode.Tag as DataBase;
                        LogType logType = (LogType)trNode.Tag;
                        List<int> logIDs = dataBase.LogMng.GetLogIDs(logType, "");
                        if (logIDs!=null && dataBase.LogMng.Delete(logType, logIDs))
                        {
                            ContentViewDisplayInfo(trNode);
                        }
                    }
                    break;
            }
        }
        #endregion
	}
}
