/*
 * Builds the catalog tree's raster context menu and routes its clicks. It turns tree nodes into
 * URL-based command strings for the plug-in import/export function, and it starts or resumes a
 * local data-store Windows service through the Win32 service control manager. Tags on each node
 * and its parents decide the database and target URL, and the text in column 0 picks the
 * class-type suffix. Menu items carry the clicked node in Tag and the menu's name in Name, and
 * PopupMenu_ItemClick passes both on with the item Id. Toolbar handlers reload service
 * configuration, rebuild the tree, open the search window or launch an external checking tool.
 */
namespace RalteTec.GDBManager
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using RalteTec.GDBManager.Plugin;
    using RalteTec.GDBManager.Plugin.Properties;
    using RalteTec.GDBManager.Plugin.General;
    using RalteTec.GeoDataBase;
    using RalteTec.GeoDataBase.Config;
    using RalteTec.GeoMap;
    using RalteTec.GeoObjects;
    using RalteTec.PlugUtility;
    using RalteTec.PluginEngine;
    using RalteTec.UI.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.IO;
    using System.Diagnostics;
    using System.Text;
    using DevExpress.XtraWizard;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Repository;

    internal partial class GDBCatalog : XtraUserControl
    {
        /// <summary>
        /// Access mask used both when opening the service control manager and when opening the
        /// data-store service.
        /// </summary>
        private static readonly uint scManagerAllAccess = 983103;
        /// <summary>
        /// Name under which every service method below looks the data-store service up in the
        /// service control manager.
        /// </summary>
        private static readonly string dsServiceName = "DataStoreService";
        #region ServiceBase
        /// <summary>
        /// Receives the status written by QueryServiceStatus through an out parameter, so the field
        /// order and the int size of each field must match the native status layout.
        /// </summary>
        private struct ServiceStatus
        {
            public int dwServiceType;
            /// <summary>
            /// Read by IsDSServiceRunning (4 counts as running) and StartDSService (7 counts as
            /// paused).
            /// </summary>
            public int dwCurrentState;
            public int dwControlsAccepted;
            public int dwWin32ExitCode;
            public int dwServiceSpecificExitCode;
            public int dwCheckPoint;
            public int dwWaitHint;
        }
        #endregion

        /// <summary>
        /// Creates an item and registers it with barManager1. With no sub items it returns a
        /// clickable button wired to PopupMenu_ItemClick; otherwise it returns a sub-menu that
        /// links the given items in order and gets no click handler of its own. An empty or null
        /// hint falls back to the caption. The id is the value later handed to PopupMenuItemClick.
        /// </summary>
        private BarItem CreatePopupMenuItem(string caption, string hint, int id, int imgIndex, params BarItem[] subItems)
        {
            if (subItems.Length == 0)
            {
                var item = new BarButtonItem();
                item.Caption = caption;
                item.Hint = string.IsNullOrEmpty(hint) ? caption : hint;
                item.Id = id;
                item.ImageIndex = imgIndex;
                item.ItemClick += PopupMenu_ItemClick;
                barManager1.Items.Add(item);

                return item;
            }
            else
            {
                var item = new BarSubItem();
                item.Caption = caption;
                item.Hint = string.IsNullOrEmpty(hint) ? caption : hint;
                item.Id = id;
                item.ImageIndex = imgIndex;
                foreach (var sub in subItems)
                {
                    item.LinksPersistInfo.Add(new LinkPersistInfo(sub));
                }
                barManager1.Items.Add(item);

                return item;
            }
        }

        /// <summary>
        /// Stamps each top-level link, and one level into each sub-menu, with the menu's name and
        /// the target node. Deeper nesting is not reached. It has to run before every ShowPopup
        /// because the same menu object is reused for different nodes.
        /// </summary>
        private void SetPopMenuItemTag(PopupMenu popMenu, TreeListNode trNode)
        {
            foreach (BarItemLink link in popMenu.ItemLinks)
            {
                link.Item.Name = popMenu.Name;
                link.Item.Tag = trNode;

                BarSubItem subItem = link.Item as BarSubItem;
                if (subItem != null)
                {
                    foreach (BarItemLink subItemLink in subItem.ItemLinks)
                    {
                        subItemLink.Item.Name = popMenu.Name;
                        subItemLink.Item.Tag = trNode;
                    }
                }
            }
        }

        /// <summary>
        /// Builds rasterSubPopMenu on the first call and reuses it afterwards, then adjusts it for
        /// the given node. The indexes below follow the AddRange order: 0 preview, 1 export, 2 SRS,
        /// 3 rename, 4 move out, 6 properties. Reordering that list silently retargets them.
        /// onTrNode is not read here.
        /// </summary>
        private void CreateRasterNodePopupMenu(TreeListNode trNode, Point pnt, bool onTrNode)
        {
            // Built only once; later calls skip straight to the per-node visibility settings.
            if (rasterSubPopMenu == null)
            {
                rasterSubPopMenu = new PopupMenu();
                ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(rasterSubPopMenu)).BeginInit();
                // These ids, not the captions, are what identify the chosen action when a click is
                // routed through PopupMenuItemClick.
                var barCopyURL = CreatePopupMenuItem(Resources.String_CopyURL, "", 1002, -1);
                var barProperties = CreatePopupMenuItem(Resources.String_Properties, "", 1003, -1);
                var barCopy = CreatePopupMenuItem(Resources.String_Copy, "", 1005, -1);
                var barPreview = CreatePopupMenuItem(Resources.String_Preview, "", 1, -1);
                var barExportImageData = CreatePopupMenuItem(Resources.String_ImageData, "", 201, -1);
                var barExportMapGISGDBData = CreatePopupMenuItem(Resources.String_MapGISGDBData, "", 202, -1);
                // The two export targets are created first so they can be linked as children of
                // the Export sub-menu.
                var barExportTo = CreatePopupMenuItem(Resources.String_Export, "", 2, -1, barExportImageData, barExportMapGISGDBData);
                var barSRS = CreatePopupMenuItem(Resources.String_SRS, "", 3, -1);
                var barRename = CreatePopupMenuItem(Resources.String_Rename, "", 7, -1);
                var barDelete = CreatePopupMenuItem(Resources.String_Delete, "", 8, -1);
                var barMoveOut = CreatePopupMenuItem(Resources.String_MoveOut, "", 9, -1);
                // The true argument starts a new visual group, drawing a separator before Export
                // and before Rename.
                rasterSubPopMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barPreview), new LinkPersistInfo(barExportTo, true),
                    new LinkPersistInfo(barSRS), new LinkPersistInfo(barRename, true), new LinkPersistInfo(barMoveOut), new LinkPersistInfo(barDelete), new LinkPersistInfo(barProperties),
                    new LinkPersistInfo(barCopyURL), new LinkPersistInfo(barCopy) });
                rasterSubPopMenu.Manager = barManager1;
                rasterSubPopMenu.Name = "rasterSubPopMenu";
                ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(rasterSubPopMenu)).EndInit();
            }

            // Preview is hidden while the class view's attribute tab (index 1) is the active one.
            rasterSubPopMenu.LinksPersistInfo[0].Item.Visibility = IsGraphAndAttActive() ? BarItemVisibility.Never : BarItemVisibility.Always;
            // A raster node sits either directly under a database node or one level deeper, so the
            // database comes from the parent or else the grandparent. If neither holds a DataBase,
            // db is null and the next line throws.
            DataBase db = trNode.ParentNode.Tag is DataBase ? trNode.ParentNode.Tag as DataBase : trNode.ParentNode.ParentNode.Tag as DataBase;
            // Export appears only when the server allows import/export and the import/export
            // plug-in function is loaded.
            rasterSubPopMenu.LinksPersistInfo[1].Item.Visibility = (GlobalFunctions.EnabledImAndExport(db.Server) && GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.ImExportFunctionKey)) ? BarItemVisibility.Always : BarItemVisibility.Never;
            // SRS and Rename are enabled only for rasters directly under the database; Move Out
            // (index 4) is shown only for rasters nested one level deeper.
            rasterSubPopMenu.LinksPersistInfo[2].Item.Enabled = trNode.ParentNode.Tag is DataBase;
            rasterSubPopMenu.LinksPersistInfo[3].Item.Enabled = trNode.ParentNode.Tag is DataBase;
            rasterSubPopMenu.LinksPersistInfo[4].Item.Visibility = trNode.ParentNode.Tag is DataBase ? BarItemVisibility.Never : BarItemVisibility.Always;
            // Properties is hidden while the class view's base-info tab (index 0) is active.
            rasterSubPopMenu.LinksPersistInfo[6].Item.Visibility = IsBaseinfoActive() ? BarItemVisibility.Never : BarItemVisibility.Always;
            SetPopMenuItemTag(rasterSubPopMenu, trNode);

            rasterSubPopMenu.ShowPopup(pnt);
        }

        #region event

        /// <summary>
        /// Items with no Tag, such as those never stamped by SetPopMenuItemTag, are ignored. A
        /// non-node Tag reaches PopupMenuItemClick as a null node.
        /// </summary>
        private void PopupMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarItem item = e.Item;
            if (item != null && item.Tag != null)
            {
                TreeListNode trNode = item.Tag as TreeListNode;
                PopupMenuItemClick(trNode, item.Name, item.Id);
            }
        }

        /// <summary>
        /// Resolves the target database and URL from the node and invokes the import function with
        /// `DataImport "&lt;filter&gt;" "&lt;url&gt;" "&lt;True|False&gt;"`. The node is refreshed,
        /// without expanding it, only when the call reports success.
        /// </summary>
        private void DataImport(string filter, TreeListNode trNode)
        {
            if (trNode != null)
            {
                DataBase db = null;
                string url = "";
                // A string-tagged node holds its own URL, and its parent node holds the database.
                if (trNode.Tag is string)
                {
                    db = trNode.ParentNode.Tag as DataBase;
                    url = trNode.Tag as string;
                }
                else if (trNode.Tag is DataBase)
                {
                    db = trNode.Tag as DataBase;
                    url = db.URL;

                    if (trNode.Level > 2)
                    {
                        // A string tag on the parent means the category lies inside a dataset
                        // node, so that node's URL replaces the database URL.
                        if (trNode.ParentNode.Tag is string)
                            url = trNode.ParentNode.Tag as string;

                        // Ensures exactly one separator before the suffix is appended.
                        if (!url.EndsWith("/"))
                            url += "/";

                        // If column 0 matches none of these captions, the URL keeps its trailing
                        // "/" and gets no wildcard.
                        if ((trNode[0] as string) == Resources.String_SFCls)
                            url += "sfcls/*";
                        else if ((trNode[0] as string) == Resources.String_ACls)
                            url += "acls/*";
                        else if ((trNode[0] as string) == Resources.String_OCls)
                            url += "ocls/*";
                        else if ((trNode[0] as string) == Resources.String_Mapset)
                            url += "mapset/*";
                        else if ((trNode[0] as string) == Resources.String_RasterCatalog)
                            url += "rcat/*";
                        else if ((trNode[0] as string) == Resources.String_RasterDataSet)
                            url += "ras/*";
                    }
                }

                // A missing database or server, or an empty URL, makes the import a silent no-op.
                if (db != null && db.Server != null && url != "")
                {
                    IFunction dc = null;
                    // If the import/export plug-in function is not registered, nothing happens and
                    // no message is shown.
                    app.PluginContainer.Functions.TryGetValue(GlobalFunctions.ImExportFunctionKey, out dc);
                    if (dc != null)
                    {
                        StringBuilder sb = new StringBuilder("DataImport ");
                        sb.Append("\"");
                        sb.Append(filter);
                        sb.Append("\" ");
                        sb.Append("\"");
                        sb.Append(url);
                        sb.Append("\" \"");
                        sb.Append(url.EndsWith("ras/*").ToString());
                        sb.Append("\"");

                        // ArcSDE connections make the call while holding ThreadDrawHelp.LockObj,
                        // which serializes it with any other code locking that object; other
                        // connection types call without the lock.
                        if (db.Server.ConnectType == ConnectType.ArcSDEConnection)
                        {
                            lock (ThreadDrawHelp.LockObj)
                            {
                                // Convert.ToBoolean turns a null result into false, so a null
                                // return skips the refresh; a non-boolean string would throw.
                                if (Convert.ToBoolean(dc.Invoke(app, sb.ToString())))
                                {
                                    RefreshNodeWithoutExpand(trNode);
                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToBoolean(dc.Invoke(app, sb.ToString())))
                            {
                                RefreshNodeWithoutExpand(trNode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same node-to-URL resolution as DataImport but sends the command `TableImport
        /// "&lt;url&gt;"`, with the same ArcSDE locking and the same refresh on success.
        /// </summary>
        private void TableImport(TreeListNode trNode)
        {
            if (trNode != null)
            {
                DataBase db = null;
                string url = "";
                if (trNode.Tag is string)
                {
                    db = trNode.ParentNode.Tag as DataBase;
                    url = trNode.Tag as string;
                }
                else if (trNode.Tag is DataBase)
                {
                    db = trNode.Tag as DataBase;
                    url = db.URL;

                    if (trNode.Level > 2)
                    {
                        if (trNode.ParentNode.Tag is string)
                            url = trNode.ParentNode.Tag as string;

                        if (!url.EndsWith("/"))
                            url += "/";

                        if ((trNode[0] as string) == Resources.String_SFCls)
                            url += "sfcls/*";
                        else if ((trNode[0] as string) == Resources.String_ACls)
                            url += "acls/*";
                        else if ((trNode[0] as string) == Resources.String_OCls)
                            url += "ocls/*";
                        else if ((trNode[0] as string) == Resources.String_Mapset)
                            url += "mapset/*";
                        else if ((trNode[0] as string) == Resources.String_RasterCatalog)
                            url += "rcat/*";
                        else if ((trNode[0] as string) == Resources.String_RasterDataSet)
                            url += "ras/*";
                    }
                }

                if (db != null && db.Server != null && url != "")
                {
                    IFunction dc = null;
                    app.PluginContainer.Functions.TryGetValue(GlobalFunctions.ImExportFunctionKey, out dc);
                    if (dc != null)
                    {
                        if (db.Server.ConnectType == ConnectType.ArcSDEConnection)
                        {
                            lock (ThreadDrawHelp.LockObj)
                            {
                                if (Convert.ToBoolean(dc.Invoke(app, "TableImport \"" + url + "\"")))
                                {
                                    RefreshNodeWithoutExpand(trNode);
                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToBoolean(dc.Invoke(app, "TableImport \"" + url + "\"")))
                            {
                                RefreshNodeWithoutExpand(trNode);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Builds a list of "&lt;url&gt;@&lt;destType&gt;" entries joined by "?" and sends
        /// `DataExport "&lt;list&gt;"`. With no clsTypes it exports only the node itself; otherwise
        /// it exports every class of the given types under the node. The result is not checked and
        /// no node is refreshed.
        /// </summary>
        private void DataExport(TreeListNode trNode, int expSign, params XClsType[] clsTypes)
        {
            if (trNode != null)
            {
                string importUrl = "";
                // Single-layer case: the class type comes from the parent's column 0 when the
                // parent is a database, otherwise from the grandparent's, with a raster catalog
                // treated as a raster dataset.
                if (clsTypes == null || clsTypes.Length == 0)//指需要导出的图层为1个。如栅格图层在普通节点下
                {
                    string str = "";
                    if (trNode.ParentNode.Tag is DataBase)
                        str = trNode.ParentNode[0] as string;
                    else
                    {
                        str = trNode.ParentNode.ParentNode[0] as string;
                        if (str == Resources.String_RasterCatalog)//可视为栅格数据集
                            str = Resources.String_RasterDataSet;
                    }
                    XClsType clsType = LanguageConvert.XClsTypeConvert(str);
                    // For example, a node tagged "U" whose destination type string is "D" yields
                    // the single entry "U@D".
                    importUrl += (trNode.Tag as string) + "@" + GlobalFunctions.GetDesDataType(clsType, expSign);
                }
                else//指需要导出的图层为所选节点下的多个图层
                {
                    // The database comes from the node itself or else from its parent; if neither
                    // holds one, nothing is collected.
                    DataBase db = trNode.Tag is DataBase ? (trNode.Tag as DataBase) : (trNode.ParentNode.Tag as DataBase);
                    if (db != null)
                    {
                        // Sets dsId to -1 for a level-3 feature dataset category. A string-tagged
                        // node uses its own URL and the dataset id in column 2, and a level-5 node
                        // takes both from its parent. Otherwise dsId stays 0 and the database URL
                        // is used.
                        int dsId = 0;
                        string url = db.URL;
                        if (trNode.Level == 3 && ((trNode[0] as string) == Resources.String_FeatureDataset))
                            dsId = -1;
                        else if (trNode.Tag is string)
                        {
                            url = trNode.Tag as string;
                            // Column 2 must hold a boxed int, or this unboxing cast throws.
                            dsId = (int)trNode[2];
                        }
                        else if (trNode.Level == 5)
                        {
                            url = trNode.ParentNode.Tag as string;
                            dsId = (int)trNode.ParentNode[2];
                        }

                        if (!url.EndsWith("/"))
                            url += "/";
                        foreach (XClsType type in clsTypes)
                        {
                            string destType = GlobalFunctions.GetDesDataType(type, expSign);
                            string temp2 = GlobalFunctions.GetTypeUrl(type);
                            if (dsId == -1)//指图层在要素数据集下
                            {
                                // Walks every feature dataset returned for id 0 and collects
                                // classes of this type inside each one, using URLs of the form url
                                // + "ds/<datasetName>/<typeUrl>/<className>".
                                var dsIds = db.GetXclses(XClsType.FeatureDataset, 0);
                                if (dsIds != null)
                                {
                                    for (int j = 0; j < dsIds.Count; j++)
                                    {
                                        int tmpId = dsIds[j];
                                        string temp3 = url + "ds/" + db.GetXclsName(XClsType.FeatureDataset, tmpId) + "/" + temp2 + "/";
                                        var xclsIDs = db.GetXclses(type, tmpId);
                                        if (xclsIDs != null)
                                        {
                                            // For simple feature classes, unless expSign is 1,
                                            // annotation and CAD classes are removed. Walking
                                            // backwards keeps each removal from shifting entries
                                            // that have not been visited yet.
                                            if(type == XClsType.SFeatureCls && expSign != 1)
                                            {
                                                for(int k = xclsIDs.Count - 1;k >= 0;k --)
                                                {
                                                    int xclsId = xclsIDs[k];
                                                    var xclsInfo = db.GetXclsInfo(XClsType.SFeatureCls, xclsId) as SFClsInfo;
                                                    if(xclsInfo != null)
                                                    {
                                                        if (xclsInfo.FType == GeomType.Annotation || xclsInfo.FType == GeomType.CAD)
                                                            xclsIDs.Remove(xclsId);
                                                    }
                                                }
                                            }
                                            foreach (var clsId in xclsIDs)
                                            {
                                                // "?" goes only between entries; for example,
                                                // classes A and B give "pA@D?pB@D".
                                                if (importUrl != "")
                                                    importUrl += "?";
                                                importUrl += temp3 + db.GetXclsName(type, clsId) + "@" + destType;
                                            }
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // Outside the feature-dataset case, every class URL is url +
                                // typeUrl + "/" + className.
                                string temp = url + temp2 + "/";

                                var clsIds = db.GetXclses(type, dsId);
                                if (clsIds != null)
                                {
                                    if (type == XClsType.SFeatureCls && expSign != 1)
                                    {
                                        for (int k = clsIds.Count - 1; k >= 0; k--)
                                        {
                                            int xclsId = clsIds[k];
                                            var xclsInfo = db.GetXclsInfo(XClsType.SFeatureCls, xclsId) as SFClsInfo;
                                            if (xclsInfo != null)
                                            {
                                                if (xclsInfo.FType == GeomType.Annotation || xclsInfo.FType == GeomType.CAD)
                                                    clsIds.Remove(xclsId);
                                            }
                                        }
                                    }
                                    foreach (int clsId in clsIds)
                                    {
                                        if (importUrl != "")
                                            importUrl += "?";
                                        importUrl += temp + db.GetXclsName(type, clsId) + "@" + destType;
                                    }
                                }

                            }
                        }
                    }
                }
                // Nothing is sent when no entries were collected.
                if (app != null && importUrl != "")
                {
                    IFunction dc = null;
                    app.PluginContainer.Functions.TryGetValue(GlobalFunctions.ImExportFunctionKey, out dc);
                    if (dc != null)
                    {
                        dc.Invoke(app, "DataExport \"" + importUrl + "\"");
                    }
                }

            }

        }



        /// <summary>
        /// True only when CVContentView is the active contents view and its class view is visible
        /// with tab 0 selected.
        /// </summary>
        private bool IsBaseinfoActive()
        {
            bool bActive = false;

            if (app != null)
            {
                IContentsView cv = null;
                app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out cv);
                if ((cv is CVContentView) && (app.ActiveContentsView == cv))
                {
                    bActive = (cv as CVContentView).DataCV.xClsView != null && (cv as CVContentView).DataCV.xClsView.Visible == true
                        && ((cv as CVContentView).DataCV.xClsView.SelectedTabPageIndex == 0);
                }
            }

            return bActive;
        }

        /// <summary>
        /// Same test as IsBaseinfoActive, but for tab index 1.
        /// </summary>
        private bool IsGraphAndAttActive()
        {
            bool bActive = false;

            if (app != null)
            {
                IContentsView cv = null;
                app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out cv);
                if ((cv is CVContentView) && (app.ActiveContentsView == cv))
                {
                    bActive = (cv as CVContentView).DataCV.xClsView != null && (cv as CVContentView).DataCV.xClsView.Visible == true
                        && ((cv as CVContentView).DataCV.xClsView.SelectedTabPageIndex == 1);
                }
            }

            return bActive;
        }

        /// <summary>
        /// Forwards the class to the preview view whenever the content view exists, whether or not
        /// it is active.
        /// </summary>
        private void CheckCurrentClsItem(XClsType clsType, string clsName)
        {
            if (app != null)
            {
                IContentsView cv = null;
                app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out cv);
                if (cv != null && cv is CVContentView)
                {
                    (cv as CVContentView).DataCV.previewView.CheckCurrentClsItem(clsType, clsName);
                }
            }
        }
        #endregion


        /// <summary>
        /// Tries to start or resume the data-store service. On success it disables the button, then
        /// focuses and refreshes the first root node whose server uses a DB2 connection. On failure
        /// a message appears only if the service is not installed; an installed service that fails
        /// to start produces no message.
        /// </summary>
        private void barButtonItem_DSService_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (StartDSService())
            {
                barButtonItem_DSService.Enabled = false;

                Server server;
                foreach (TreeListNode node in treeList1.Nodes)
                {
                    server = node.Tag as Server;
                    if (server != null && (server.ConnectType == ConnectType.DB2Connection))
                    {
                        treeList1.FocusedNode = node;
                        RefreshNode(node);
                        break;
                    }
                }
            }
            else
            {
                if (!IsDSServiceInstalled())
                {
                    XMessageBox.Information(Resources.String_NoStoreService);
                }
            }
        }

        /// <summary>
        /// Snapshots the service list and the library directories, then shows the configuration
        /// dialog.
        /// </summary>
        private void barButtonItem_ConfigDS_ItemClick(object sender, ItemClickEventArgs e)
        {
            //多源服务
            var svrInfos = new List<SvcInfo>();
            int i;
            for (i = 0; i < SvcConfig.Count; i++)
            {
                svrInfos.Add(SvcConfig.Get(i));
            }

            //动态库
            GisEnv env = EnvConfig.GisEnv;
            // Empty strings stand in for a missing environment so the later comparisons still
            // work.
            string originalClibDir = (env != null) ? env.Clib : "";
            string originalSlibDir = (env != null) ? env.Slib : "";

            using (ClientConfigManage dsServer = new ClientConfigManage())
            {
                if (DialogResult.OK == dsServer.ShowDialog())
                {
                    //更新动态库
                    env = EnvConfig.GisEnv;
                    string newClibDir = (env != null) ? env.Clib : "";
                    string newSlibDir = (env != null) ? env.Slib : "";
                    if ((String.Compare(originalClibDir, newClibDir, true) != 0)
                        || (String.Compare(originalSlibDir, newSlibDir, true) != 0))
                    {
                        // System libraries are reopened only when Clib or Slib changed, compared
                        // case-insensitively.
                        SystemLibrarys syslib = SystemLibrarys.GetSystemLibrarys();
                        if (syslib != null)
                        {
                            syslib.ReOpen();
                        }
                    }

                    // After this loop svrInfos holds the old entries that no longer appear, and
                    // nameList holds the names of current entries with no exact old match on Name,
                    // Type and DNSName; RefreshDataServers receives both.
                    List<string> nameList = new List<string>();

                    //更新服务
                    for (i = 0; i < SvcConfig.Count; i++)
                    {
                        SvcInfo svr = SvcConfig.Get(i);
                        bool bFound = false;
                        foreach (SvcInfo svr2 in svrInfos)
                        {
                            if (svr2.Name == svr.Name && svr2.Type == svr.Type && svr2.DNSName == svr.DNSName)
                            {
                                bFound = true;

                                // Breaking right after the removal keeps the foreach from
                                // continuing over a list it has just modified, which would throw.
                                svrInfos.Remove(svr2);
                                break;
                            }
                        }

                        if (!bFound)
                        {
                            nameList.Add(svr.Name);
                        }
                    }
                    RefreshDataServers(svrInfos, nameList);
                }
            }
        }

        /// <summary>
        /// Clears the tree, rebuilds one root node per server in SortDataServer order, then updates
        /// the content view for whatever node is focused afterwards, which may be null.
        /// </summary>
        private void barButtonItem_Refresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeList1.Nodes.Clear();

            //generate tree node
            var sortNames = SortDataServer();
            foreach (var svrName in sortNames)
            {
                CreateDataSourceNode(svrName);
            }
            ContentViewDisplayInfo(treeList1.FocusedNode);
        }

        /// <summary>
        /// Reuses an existing search dock window, creates one only if none is registered, and then
        /// activates it.
        /// </summary>
        private void barButtonItem_Search_ItemClick(object sender, ItemClickEventArgs e)
        {
            IDockWindow searchDockWindow = null;
            app.PluginContainer.DockWindows.TryGetValue(typeof(DWSearch).ToString(), out searchDockWindow);
            if (searchDockWindow == null)
            {
                searchDockWindow = app.PluginContainer.CreateDockWindow(typeof(DWSearch).ToString());
            }
            app.PluginContainer.ActiveDockWindow(searchDockWindow);
        }

        /// <summary>
        /// Looks for ChkDSTool.exe in the "program" directory above this assembly. For example,
        /// "C:\App\program\bin" has "\program\" at index 6, and Remove(6 + 9) keeps
        /// "C:\App\program\". A match at index 0, or no match, leaves the assembly directory
        /// unchanged.
        /// </summary>
        private void barButtonItem_ChkDSTool_ItemClick(object sender, ItemClickEventArgs e)
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            //找到"program"目录
            int id = path.IndexOf("\\program\\", StringComparison.CurrentCultureIgnoreCase);
            if (id > 0)
            {
                path = path.Remove(id + 9);
            }
            path = Path.Combine(path, "ChkDSTool.exe");
            // Shows the full path searched when the tool is missing.
            if (!File.Exists(path))
            {
                XMessageBox.Information(Resources.String_NoDBCheckTool + "“" + path + "”。");
                return;
            }

            Process.Start(path);
        }



        /// <summary>
        /// Counts as installed only when both the manager handle and the service handle are
        /// positive. Each opened handle is closed, the service handle before the manager handle.
        /// </summary>
        private bool IsDSServiceInstalled()
        {
            bool bRet = false;
            int hSCM = OpenSCManager(null, null, scManagerAllAccess);
            if (hSCM > 0)
            {
                int hSvr = OpenService(hSCM, dsServiceName, scManagerAllAccess);
                bRet = hSvr > 0;
                if (bRet)
                    CloseServiceHandle(hSvr);
                CloseServiceHandle(hSCM);
            }
            return bRet;
        }

        /// <summary>
        /// Reports running only when the status query succeeds and the current state is 4; any
        /// failure gives false.
        /// </summary>
        private bool IsDSServiceRunning()
        {
            bool bRet = false;
            int hSCM = OpenSCManager(null, null, scManagerAllAccess);
            if (hSCM > 0)
            {
                int hSvr = OpenService(hSCM, dsServiceName, scManagerAllAccess);
                if (hSvr >= 0)
                {
                    ServiceStatus sStatus;
                    if (QueryServiceStatus(hSvr, out sStatus))
                    {
                        bRet = sStatus.dwCurrentState == 4; //running
                    }
                    CloseServiceHandle(hSvr);
                }
                CloseServiceHandle(hSCM);
            }

            return bRet;
        }

        /// <summary>
        /// Resumes the service if it is paused, otherwise asks the manager to start it with no
        /// arguments. The result is whether that single control or start call succeeded.
        /// </summary>
        private bool StartDSService()
        {
            bool bRet = false;
            int hSCM = OpenSCManager(null, null, scManagerAllAccess);
            if (hSCM > 0)
            {
                int hSvr = OpenService(hSCM, dsServiceName, scManagerAllAccess | 0x40);
                if (hSvr >= 0)
                {
                    ServiceStatus sStatus;
                    if (QueryServiceStatus(hSvr, out sStatus))
                    {
                        if (sStatus.dwCurrentState == 7)//paused
                        {
                            bRet = ControlService(hSvr, 3, out sStatus);//continue
                        }
                        else
                        {
                            bRet = StartService(hSvr, 0, null);
                        }
                    }
                    CloseServiceHandle(hSvr);
                }
                CloseServiceHandle(hSCM);
            }

            return bRet;
        }

        /// <summary>
        /// Comparison for sorting: first by the numeric FType, then by name, case-insensitively.
        /// For example, FType values 1 and 3 give -2, so x sorts first. If either tag is not an
        /// SFClsInfo, the pair counts as equal.
        /// </summary>
        private static int SortSFClsInfo(MySortObject x, MySortObject y)
        {
            int iRet = 0;
            SFClsInfo xInfo = x.tag as SFClsInfo;
            SFClsInfo yInfo = y.tag as SFClsInfo;
            if (xInfo != null && yInfo != null)
            {
                if (xInfo.FType != yInfo.FType)
                {
                    iRet = (int)xInfo.FType - (int)yInfo.FType;
                }
                else
                {
                    iRet = String.Compare(xInfo.Name, yInfo.Name, true);
                }
            }
            return iRet;
        }

        /// <summary>
        /// Case-insensitive comparison of the string tags. A non-string tag becomes null, and
        /// String.Compare sorts null before any string.
        /// </summary>
        private static int SortString(MySortObject x, MySortObject y)
        {
            return String.Compare(x.tag as string, y.tag as string, true);
        }

    }
}
