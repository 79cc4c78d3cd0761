/*
 * Handles a click on the workspace tree's popup menu. It branches on the clicked item's Id and
 * applies the matching action to every node in the tree's current multi-selection. The actions are
 * detaching or deleting databases, deleting spatial reference systems or domains, deleting,
 * clearing or moving data, copying URLs, exporting, and changing a dataset's spatial reference or
 * attribute structure. Destructive actions first ask for confirmation with the second button as
 * the default. They then handle the nodes one at a time, take the succeeded nodes off the tree,
 * and report all failed names in one message. Actions that change data in place set a flag so the
 * content view is refreshed at the end. The code reads each node's caption from cell 0 and its
 * numeric id from cell 2; data nodes keep their URL string in Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.Desktop.UI.Controls;
using RalteTec.UI.Controls;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;

using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using DevExpress.XtraWizard.Pages;
using DevExpress.XtraWizard;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraTreeList;

using RalteTec.GeoDataBase;

using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoDataBase.Net;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoMap;
using static RalteTec.GeoMap.SymbolLibrary;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GISControl;
using RalteTec.GDBManager.Plugin;
using RalteTec.GDBManager.Plugin.Properties;

namespace RalteTec.GDBManager
{
    internal partial class PreviewDatasView : XtraUserControl
    {
        #region 弹出菜单代码

        /// <summary>
        /// 工作空间树上弹出菜单事件
        /// </summary>
        /// <param name="item">弹出菜单条</param>
        private void TreePopupMenuItemClick(BarItem item)
        {
            // The `as` cast gives null when mtlData is not a multi-selection, and the guard below
            // then turns the click into a no-op. Every branch may therefore index selectds[0],
            // because the guard proves the selection holds at least one node.
            TreeListMultiSelection selectds = mtlData as TreeListMultiSelection;
            if (item != null && selectds != null && selectds.Count > 0)
            {
                // Only the clear, spatial-reference and attribute-structure branches set this
                // flag. It triggers the content-view refresh after the switch.
                bool NeedUpdate = false;
                // Ids not listed here fall through and do nothing, apart from the refresh check,
                // which stays off because NeedUpdate is still false.
                switch (item.Id)
                {
                    //断开数据库
                    case 1:
                        {
                            // The server comes from the Tag of the first selected node's parent
                            // and is used for every selected database. This assumes all selected
                            // databases sit under one server node; if that Tag is not a Server,
                            // nothing happens.
                            TreeListNode trDataBasesNode = selectds[0].ParentNode;
                            RalteTec.GeoDataBase.Server SDE = trDataBasesNode.Tag as RalteTec.GeoDataBase.Server;
                            if (SDE != null && DialogResult.OK == XMessageBox.Question(Resources.String_DetachDatabaseConfirmEx, MessageBoxDefaultButton.Button2))
                            {
                                List<TreeListNode> listtrDBs = new List<TreeListNode>();
                                string listname = "";
                                // Succeeded nodes are only collected here and are removed after
                                // the loop, so the selection is never enumerated while the tree is
                                // being changed. Failed names are joined with "、"; for example,
                                // failures on A and then B give "A、B".
                                foreach(TreeListNode trDB in selectds)
                                {
                                    if (DetachDataBase(SDE, trDB))
                                        listtrDBs.Add(trDB);
                                    else
                                        listname = listname + (listname != "" ? "、" : "") + trDB[0];
                                }

                                //显示删除失败的库列表
                                foreach (TreeListNode trDB in listtrDBs)
                                    trDB.ParentNode.Nodes.Remove(trDB);
                                // The failure message appears only when at least one database
                                // could not be detached. The succeeded ones have already been
                                // taken off the tree.
                                if (listname != "")
                                    XMessageBox.Information(Resources.String_DBsDetachFailed + listname);
                            }
                        }
                        break;

                    //删除数据库
                    case 2:
                        {
                            // Same flow as the detach branch, with DeleteDataBase in place of
                            // DetachDataBase and its own confirmation and failure texts. The
                            // server again comes from the first selected node's parent.
                            TreeListNode trDataBasesNode = selectds[0].ParentNode;
                            RalteTec.GeoDataBase.Server SDE = trDataBasesNode.Tag as RalteTec.GeoDataBase.Server;
                            if (SDE != null && DialogResult.OK == XMessageBox.Question(Resources.String_DeleteDatabaseConfirm, MessageBoxDefaultButton.Button2))
                            {
                                // Collects the deleted nodes so they can be removed together after
                                // the loop.
                                List<TreeListNode> listtrDBs = new List<TreeListNode>();
                                string listname = "";
                                foreach (TreeListNode trDB in selectds)
                                {
                                    if (DeleteDataBase(SDE, trDB))
                                        listtrDBs.Add(trDB);
                                    else
                                        listname = listname + (listname != "" ? "、" : "") + trDB[0];
                                }

                                //显示删除失败的库列表
                                foreach (TreeListNode trDB in listtrDBs)
                                    trDB.ParentNode.Nodes.Remove(trDB);
                                if (listname != "")
                                    XMessageBox.Information(Resources.String_DBsDeleteFailed + listname);
                            }
                        }
                        break;

                    //删除空间参考系或值域
                    case 11:
                        {
                            // GetDataBase resolves the database that owns the selection. A null
                            // result skips the whole branch without any message.
                            DataBase LibData = GetDataBase(selectds);
                            if (LibData != null)
                            {
                                // The second-level ancestor of the first selected node is the
                                // grouping node. Its caption decides whether the selection holds
                                // spatial reference systems or domains. Any other caption leaves
                                // the branch without doing anything.
                                TreeListNode trFLDsNode = GetTrNodeOnLevel2(selectds[0]);
                                string FLDsType = trFLDsNode[0] as string;

                                // The caption is compared with the same localized resource string
                                // that is shown in the tree, so the check depends on the current
                                // UI language matching the text in the tree.
                                if (FLDsType == Resources.String_SRS)
                                {
                                    if (DialogResult.OK == XMessageBox.Question(Resources.String_DeleteSRefConfirm, MessageBoxDefaultButton.Button2))
                                    {
                                        List<TreeListNode> listtrDBs = new List<TreeListNode>();
                                        string listname = "";
                                        foreach (TreeListNode trDB in selectds)
                                        {
                                            // Each reference system is deleted by the numeric id
                                            // stored in cell 2 of its node, not by its name. A
                                            // false return keeps the node and adds its caption to
                                            // the failure list.
                                            if (LibData.SpatialRefMng.Delete((int)trDB[2]))
                                                listtrDBs.Add(trDB);
                                            else
                                                listname = listname + (listname != "" ? "、" : "") + trDB[0];
                                        }
                                        foreach (TreeListNode trDB in listtrDBs)
                                            trDB.ParentNode.Nodes.Remove(trDB);
                                        if (listname != "")
                                            XMessageBox.Information(Resources.String_SRefsDeleteFailed + listname);
                                    }
                                }
                                else if (FLDsType == Resources.String_Domain)
                                {
                                    // Domain deletion mirrors the spatial reference branch, but
                                    // uses the domain manager and the domain texts.
                                    if (DialogResult.OK == XMessageBox.Question(Resources.String_SureToDelDomains, MessageBoxDefaultButton.Button2))
                                    {
                                        List<TreeListNode> listtrDBs = new List<TreeListNode>();
                                        string listname = "";
                                        foreach (TreeListNode trDB in selectds)
                                        {
                                            // Domains are also deleted by the id in cell 2.
                                            if (LibData.DomainMng.Delete((int)trDB[2]))
                                                listtrDBs.Add(trDB);
                                            else
                                                listname = listname + (listname != "" ? "、" : "") + trDB[0];
                                        }
                                        foreach (TreeListNode trDB in listtrDBs)
                                            trDB.ParentNode.Nodes.Remove(trDB);
                                        if (listname != "")
                                            XMessageBox.Information(Resources.String_DomainssDelFailed + listname);
                                    }
                                }
                            }
                        }
                        break;
                    //复制数据URL
                    case 1002:
                        {
                            // Each URL ends with CRLF, so three selected nodes give three lines,
                            // each with a trailing line break. Because the guard ensures at least
                            // one node, the text passed to the clipboard is never empty.
                            string urls = "";
                            foreach (TreeListNode trData in selectds)
                                urls = urls + GetURLFromTrNode(trData) + "\r\n";
                            Clipboard.SetText(urls);
                        }
                        break;
                    //删除数据
                    case 21:
                        {
                            // Deletes each selected data item using the class type parsed from the
                            // node's URL Tag, then removes the succeeded nodes from the tree in
                            // one batched update.
                            DataBase dbData = GetDataBase(selectds);
                            if (dbData != null && DialogResult.OK == XMessageBox.Question(Resources.String_DeleteDataConfirm, MessageBoxDefaultButton.Button2))
                            {
                                // All removals below go through the first selected node's parent,
                                // so the selected data items are expected to be siblings.
                                TreeListNode ParentNode = selectds[0].ParentNode;

                                List<TreeListNode> RemoveNodes = new List<TreeListNode>();
                                string strFalseList = "";

                                foreach (TreeListNode trData in selectds)
                                {
                                    string clsName = trData[0] as string;
                                    XClsType clsType = WorkSpaceTree.GetTypeFromUrl(trData.Tag as string);
                                    // A class that no longer exists in the database counts as
                                    // deleted at once. If XClsIsExist returns 0 or less, success
                                    // is true and no remove call is made. Only a positive result
                                    // reaches the type switch below.
                                    bool success = dbData.XClsIsExist(clsType, clsName) <= 0;
                                    if (!success)
                                    {
                                        // Feature, annotation, object, relationship and network
                                        // classes are removed by name. Feature datasets, map sets
                                        // and raster catalogs are removed by the id in cell 2. Any
                                        // other type keeps success false and is reported as a
                                        // failure.
                                        switch (clsType)
                                        {
                                            case XClsType.XCT_FeatureCls: success = SFeatureCls.Remove(dbData, clsName); break;
                                            case XClsType.XCT_AnnotationCls: success = AnnotationCls.Remove(dbData, clsName); break;
                                            case XClsType.XCT_ObjectCls: success = ObjectCls.Remove(dbData, clsName); break;
                                            case XClsType.XCT_FeatureDataset: success = RemoveFeatureDataset(dbData, (int)trData[2]); break;
                                            case XClsType.XCT_MapDatatset: success = MapSet.Remove(dbData, (int)trData[2]); break;
                                            case XClsType.XCT_RelationshipCls: success = RelationCls.Remove(dbData, clsName); break;
                                            case XClsType.XCT_NetWork: success = NetCls.Remove(dbData, clsName); break;
                                            case XClsType.XCT_RasCatalog: success = RasterCatalog.DeleteCatalog(dbData, (int)trData[2], true); break;
                                            case XClsType.XCT_RasDataset:
                                                {
                                                    int RDSID = (int)trData[2];
                                                    // The parent node's cell 2 holds the raster catalog
                                                    // id. A value of 0 or less means the dataset sits
                                                    // directly in the database rather than inside a
                                                    // catalog.
                                                    int CatlogID = (int)trData.ParentNode[2];
                                                    if (CatlogID <= 0)
                                                        success = RasterDataSet.DeleteFromGDB(dbData, RDSID);
                                                    else
                                                    {
                                                        // For a dataset inside a catalog, the catalog is
                                                        // opened by id and the item is removed by name with
                                                        // true passed. If the catalog fails to open, success
                                                        // stays false and the name is reported.
                                                        RasterCatalog RCat = new RasterCatalog(dbData);
                                                        if (RCat.Open(CatlogID))
                                                        {
                                                            success = RCat.RemoveItem(trData[0] as string, true);
                                                            RCat.Close();
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                    if (success)
                                    {
                                        RemoveNodes.Add(trData);
                                        // The Tag of a succeeded node is cleared before the node
                                        // leaves the tree, so its URL cannot be read from the node
                                        // afterwards.
                                        trData.Tag = null;
                                    }
                                    else
                                        strFalseList = strFalseList + (strFalseList != "" ? "、" : "") + trData[0];
                                }
                                //显示删除失败的数据集列表
                                if (RemoveNodes != null && RemoveNodes.Count > 0)
                                {
                                    // BeginUpdate and EndUpdate wrap all removals, so the tree
                                    // list redraws once rather than once per removed node.
                                    TreeList selectList = RemoveNodes[0].TreeList;
                                    selectList.BeginUpdate();
                                    foreach (TreeListNode Node in RemoveNodes)
                                        ParentNode.Nodes.Remove(Node);
                                    selectList.EndUpdate();
                                }
                                // Names that failed to delete are shown together; the succeeded
                                // ones are already gone from the tree.
                                if (strFalseList != "")
                                    XMessageBox.Information(Resources.String_DatasDelFeailed + strFalseList);
                            }
                        }
                        break;
                    //清除数据
                    case 22:
                        {
                            // Empties feature, annotation or object classes in place and keeps
                            // their nodes. Because the tree structure does not change, only the
                            // refresh flag is set.
                            DataBase dbData = GetDataBase(selectds);
                            if (dbData != null && DialogResult.OK == XMessageBox.Question(Resources.String_EmptyData, MessageBoxDefaultButton.Button2))
                            {
                                // The flag is set as soon as the user confirms, so the content
                                // view is refreshed even if every clear fails.
                                NeedUpdate = true;
                                string strFalseList = "";

                                foreach (TreeListNode trData in selectds)
                                {
                                    IVectorCls mtlVectorCls = null;
                                    XClsType clsType = WorkSpaceTree.GetTypeFromUrl(trData.Tag as string);
                                    // Selected nodes of any other type leave mtlVectorCls null.
                                    // They are skipped silently and are not counted as failures.
                                    if (clsType == XClsType.XCT_FeatureCls)
                                        mtlVectorCls = new SFeatureCls(dbData);
                                    else if (clsType == XClsType.XCT_AnnotationCls)
                                        mtlVectorCls = new AnnotationCls(dbData);
                                    else if (clsType == XClsType.XCT_ObjectCls)
                                        mtlVectorCls = new ObjectCls(dbData);
                                    if (mtlVectorCls != null)
                                    {
                                        string strClsName = trData[0] as string;
                                        // nRet carries either the Open failure or the Clear
                                        // result. A class is listed as failed when it cannot be
                                        // opened or when clearing it returns false.
                                        bool  nRet = mtlVectorCls.Open(strClsName);
                                        if (nRet)
                                        {
                                            nRet = mtlVectorCls.Clear();
                                            mtlVectorCls.Close();
                                        }
                                        if(!nRet)
                                            strFalseList = strFalseList + (strFalseList != "" ? "、" : "") + strClsName;
                                    }
                                }
                                if (strFalseList != "")
                                    XMessageBox.Information(Resources.String_DatasClearFailed + strFalseList);
                            }
                        }
                        break;
                    //移出数据集
                    case 23:
                        {
                            // Moves raster datasets out of their raster catalog. The catalog id
                            // comes from cell 2 of the first selected node's parent.
                            DataBase dbData = GetDataBase(selectds);
                            if (dbData != null && DialogResult.OK == XMessageBox.Question(Resources.String_SureToMoveOutRds, MessageBoxDefaultButton.Button2))
                            {
                                RasterCatalog RCat = new RasterCatalog(dbData);
                                TreeListNode trFLDNode = selectds[0].ParentNode;
                                // If the catalog cannot be opened, nothing is removed and no
                                // message is shown.
                                if (RCat.Open((int)trFLDNode[2]))
                                {
                                    List<TreeListNode> RemoveNodes = new List<TreeListNode>();
                                    string strFalseList = "";
                                    foreach (TreeListNode trData in selectds)
                                    {
                                        string rdsName = trData[0] as string;
                                        // Unlike the delete branch, RemoveItem here is called with
                                        // the name only.
                                        if (RCat.RemoveItem(rdsName))
                                            RemoveNodes.Add(trData);
                                        else
                                            strFalseList = strFalseList + (strFalseList != "" ? "、" : "") + rdsName;
                                    }
                                    // The catalog is closed before the tree is changed and before
                                    // the failure message is shown.
                                    RCat.Close();
                                    foreach (TreeListNode Node in RemoveNodes)
                                        Node.ParentNode.Nodes.Remove(Node);
                                    if (strFalseList != "")
                                        XMessageBox.Information(Resources.String_RdsMoveoutFailed + strFalseList);

                                    // The catalog dock window is refreshed only when at least one
                                    // dataset was moved out and the application reference is set.
                                    // The dock window is looked up by its type's full name.
                                    if (RemoveNodes.Count > 0 && app != null)
                                    {
                                        IDockWindow iDW = null;
                                        app.PluginContainer.DockWindows.TryGetValue(typeof(DWGDBCatalog).ToString(),out iDW);
                                        if(iDW != null )
                                        {
                                            if (iDW is DWGDBCatalog)
                                            {
                                                // Starting from the catalog node, two levels up, the
                                                // raster dataset page node is found by its localized
                                                // caption. Its children are rebuilt so the moved
                                                // datasets can appear there.
                                                TreeListNode PageNode = (iDW as DWGDBCatalog).Catalog.GetTrNodeByName(trFLDNode.ParentNode.ParentNode, Resources.String_RasterDataSet);
                                                if (PageNode != null)
                                                {
                                                    // Clearing the children before
                                                    // CreateSubNodeWithoutExpand stops the rebuilt list
                                                    // from holding duplicates of the earlier entries.
                                                    PageNode.Nodes.Clear();
                                                    CreateSubNodeWithoutExpand(PageNode);
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        break;
                    //复制影像目录URL
                    case 24:
                        {
                            // Only nodes whose Tag is a string are copied. If none qualify, the
                            // clipboard is left untouched.
                            List<string> urlList = new List<string>();
                            foreach (TreeListNode trData in selectds)
                            {
                                if (trData.Tag is string)
                                    urlList.Add(trData.Tag as string);
                            }

                            // The URLs go onto the clipboard as a list under a custom format name
                            // rather than as text, so only a reader that asks for that format
                            // receives them.
                            if (urlList.Count > 0)
                                Clipboard.SetData(GlobalFunctions.CopyMultiObjects, urlList);
                        }
                        break;
                    //导出要素数据
                    case 2501:
                        // Passes 0 to TreeDataExportItem to choose the feature-data export.
                        TreeDataExportItem(0);
                        break;
                    //导出影像数据
                    case 2502:
                        // Passes 1 to TreeDataExportItem to choose the raster-data export.
                        TreeDataExportItem(1);
                        break;
                    //导出汉字排版字库
                    case 2503:
                        // Passes 2 to TreeDataExportItem to choose the font-library export.
                        TreeDataExportItem(2);
                        break;
                    //导出汉字排版方案&分类设置
                    case 2504:
                    // Both ids 2504 and 2505 share the export with argument 3.
                    case 2505:
                        TreeDataExportItem(3);
                        break;

                    //移动要素类到要素数据集
                    case 26:
                        {
                            // Moves the selected classes into a feature dataset through the
                            // MoveToFds dialog. The source folder id and class type come from the
                            // first selected node's parent.
                            DataBase dbData = GetDataBase(selectds);
                            if (dbData != null)
                            {
                                List<IXClsInfo> xclsinfos = new List<IXClsInfo>();

                                TreeListNode trFLDsNode = selectds[0].ParentNode;
                                int fldID = (int)trFLDsNode[2];
                                // The class type is derived from the parent node's localized
                                // caption, not from each node's URL Tag.
                                XClsType clsType = LanguageConvert.XClsTypeConvert(trFLDsNode[0] as string);
                                List<TreeListNode> selectdsNodes = new List<TreeListNode>();
                                foreach (TreeListNode trCls in selectds)
                                {
                                    int clsid = (int)trCls[2];
                                    IXClsInfo clsinfo = dbData.GetXclsInfo(clsType, clsid);
                                    // Infos that are not SFClsInfo are always kept. A feature
                                    // class is left out when its GNetID is greater than 0, so a
                                    // selection of two feature classes with GNetID 3 and 0 keeps
                                    // only the second one.
                                    if (!(clsinfo is SFClsInfo) || (clsinfo as SFClsInfo).GNetID <= 0)
                                    {
                                        xclsinfos.Add(clsinfo);
                                        selectdsNodes.Add(trCls);
                                    }
                                }


                                // If every selected class was filtered out, a message is shown.
                                // The break leaves the outer switch, skips the dialog, and goes on
                                // to the refresh check.
                                if (xclsinfos.Count <= 0)
                                {
                                    XMessageBox.Information(Resources.String_NetSFClsNotMove);
                                    break;
                                }

                                MoveToFds form = new MoveToFds(dbData, fldID, xclsinfos);
                                try
                                {
                                    // Nodes are removed from the tree only after the dialog
                                    // returns OK. Only the nodes that passed the filter are
                                    // removed.
                                    if (form.ShowDialog() == DialogResult.OK)
                                    {
                                        foreach (TreeListNode trCls in selectdsNodes)
                                            trCls.ParentNode.Nodes.Remove(trCls);
                                    }
                                }
                                finally
                                {
                                    // The dialog is disposed in finally, so an exception thrown
                                    // from ShowDialog still releases it.
                                    if (form != null)
                                        form.Dispose();
                                }
                            }
                        }
                        break;

                    //修改数据空间参考
                    case 27:
                        {
                            // Applies one spatial reference, chosen in a dialog, to each selected
                            // feature class, annotation class, map set, raster catalog or raster
                            // dataset.
                            DataBase dbData = GetDataBase(selectds);
                            if (dbData != null && DialogResult.OK == XMessageBox.Question(Resources.String_ModifiedDataSRS, MessageBoxDefaultButton.Button2))
                            {
                                using (SpatialReferenceManager frmSRM = new SpatialReferenceManager(dbData, 1, ""))
                                {
                                    if (DialogResult.OK == frmSRM.ShowDialog())
                                    {
                                        NeedUpdate = true;
                                        SRefData newXSR = frmSRM.SpatialReference;
                                        // When the dialog returns OK with no reference, the id
                                        // falls back to 1.
                                        int newSrID = newXSR != null ? newXSR.SRSID : 1;
                                        foreach (TreeListNode trData in selectds)
                                        {
                                            // Cell 2 holds each dataset's id. That id is used to
                                            // open the vector classes, map sets and catalogs,
                                            // while raster datasets are opened by name.
                                            int datasid = (int)trData[2];
                                            XClsType clsType = WorkSpaceTree.GetTypeFromUrl(trData.Tag as string);
                                            switch (clsType)
                                            {
                                                case XClsType.XCT_FeatureCls:
                                                    {
                                                        SFeatureCls fCls = new SFeatureCls(dbData);
                                                        // This break leaves only the inner type switch, so a
                                                        // class that fails to open is skipped and the loop
                                                        // goes on to the next node.
                                                        if (!fCls.Open(datasid))
                                                            break;
                                                        // SrID is written only when it differs, which avoids
                                                        // an update for a class that already uses the chosen
                                                        // reference.
                                                        if (fCls.SrID != newSrID)
                                                            fCls.SrID = newSrID;
                                                        fCls.Close();
                                                    }
                                                    break;
                                                case XClsType.XCT_AnnotationCls:
                                                    {
                                                        AnnotationCls aCls = new AnnotationCls(dbData);
                                                        if (!aCls.Open(datasid))
                                                            break;
                                                        if (aCls.SrID != newSrID)
                                                            aCls.SrID = newSrID;
                                                        aCls.Close();
                                                    }
                                                    break;
                                                case XClsType.XCT_MapDatatset:
                                                    {
                                                        MapSet fcDataset = new MapSet(dbData);
                                                        if (!fcDataset.Open(datasid))
                                                            break;
                                                        if (fcDataset.SrID != newSrID)
                                                            fcDataset.SrID = newSrID;
                                                        fcDataset.Close();
                                                    }
                                                    break;
                                                case XClsType.XCT_RasCatalog:
                                                    {
                                                        RasterCatalog Cat = new RasterCatalog(dbData);
                                                        if (!Cat.Open(datasid))
                                                            break;

                                                        // For raster catalogs the reference sits in the
                                                        // catalog info object. It is changed there and
                                                        // written back with SetInfo rather than through a
                                                        // property.
                                                        RcatInfo xCatInfo = Cat.ClsInfo as RcatInfo;
                                                        if (xCatInfo != null && newSrID != xCatInfo.SrID)
                                                        {
                                                            xCatInfo.SrID = newSrID;
                                                            Cat.SetInfo(xCatInfo);
                                                        }

                                                        Cat.Close();
                                                    }
                                                    break;
                                                case XClsType.XCT_RasDataset:
                                                    {

                                                        RasterDataSet rasData = new RasterDataSet(dbData);
                                                        // The raster dataset is opened by its node caption
                                                        // in update mode. If the open fails, the node is
                                                        // skipped silently.
                                                        if (rasData.Open(trData[0] as string, RasAccessType.Update))
                                                        {
                                                            RdsInfo rdsinfo = rasData.ClsInfo as RdsInfo;
                                                            // As with catalogs, SetInfo runs only when the info
                                                            // exists and its SrID differs from the chosen one.
                                                            if (rdsinfo != null && newSrID != rdsinfo.SrID)
                                                            {
                                                                rdsinfo.SrID = newSrID;
                                                                rasData.SetInfo(rdsinfo);
                                                            }

                                                            rasData.Close();
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    //修改数据属性表结构
                    case 28:
                        {
                            // Edits the attribute structure of the first selected class in a
                            // dialog, then applies the resulting fields to every other selected
                            // class.
                            DataBase dbData = GetDataBase(selectds);
                            if (dbData != null && DialogResult.OK == XMessageBox.Question(Resources.String_ModifiedDataAS, MessageBoxDefaultButton.Button2))
                            {
                                NeedUpdate = true;
                                RalteTec.GeoObjects.Att.Fields FldNew = null;

                                //先读取第一个数据属性表结构
                                bool bRet = false;
                                // Only the first selected node feeds the editor. Its class type
                                // decides which vector class is opened.
                                TreeListNode trData = selectds[0];
                                string strClsName = trData[0] as string;
                                IVectorCls mtlVectorCls = null;
                                XClsType clsType = WorkSpaceTree.GetTypeFromUrl(trData.Tag as string);
                                if (clsType == XClsType.XCT_FeatureCls)
                                    mtlVectorCls = new SFeatureCls(dbData);
                                else if (clsType == XClsType.XCT_AnnotationCls)
                                    mtlVectorCls = new AnnotationCls(dbData);
                                else if (clsType == XClsType.XCT_ObjectCls)
                                    mtlVectorCls = new ObjectCls(dbData);
                                // If the first node is not a feature, annotation or object class,
                                // or it cannot be opened, bRet stays false and no other class is
                                // changed.
                                if (mtlVectorCls != null && mtlVectorCls.Open(strClsName))
                                {
                                    using (FieldsStructureEditor editor = new FieldsStructureEditor(mtlVectorCls))
                                    {
                                        // FldNew is taken only when the editor returns OK.
                                        // Cancelling leaves bRet false, and the loop below does
                                        // not run.
                                        if (DialogResult.OK == editor.ShowDialog())
                                        {
                                            bRet = true;
                                            FldNew = editor.ClassFields;
                                        }
                                    }
                                    // The first class is closed once the editor has been disposed.
                                    mtlVectorCls.Close();
                                }
                                if (bRet)
                                {
                                    // The loop starts at index 1 because the first class was
                                    // already handled by the editor. With a single selection it
                                    // does not run at all.
                                    for (int i = 1; i < selectds.Count; i++)
                                    {
                                        mtlVectorCls = null;
                                        trData = selectds[i];
                                        strClsName = trData[0] as string;
                                        clsType = WorkSpaceTree.GetTypeFromUrl(trData.Tag as string);
                                        if (clsType == XClsType.XCT_FeatureCls)
                                            mtlVectorCls = new SFeatureCls(dbData);
                                        else if (clsType == XClsType.XCT_AnnotationCls)
                                            mtlVectorCls = new AnnotationCls(dbData);
                                        else if (clsType == XClsType.XCT_ObjectCls)
                                            mtlVectorCls = new ObjectCls(dbData);
                                        // Classes of other types, or classes that fail to open,
                                        // are skipped without any message.
                                        if (mtlVectorCls != null && mtlVectorCls.Open(strClsName))
                                        {
                                            // A negative result is turned into a message that
                                            // shows the class name in its title. The loop then
                                            // goes on, so one failure does not stop the remaining
                                            // classes.
                                            int nRet = mtlVectorCls.UpdateFields(FldNew);
                                            if (nRet < 0)
                                                XMessageBox.Information(FieldsStructureEditor.GetErrorMessage(nRet), Resources.String_AttStructureSetting + " - " + mtlVectorCls.ClsName);
                                            mtlVectorCls.Close();
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }

                //刷新
                if (NeedUpdate && app != null)
                {
                    // After an action that changed data in place, the catalog dock window and the
                    // content view are looked up by their type names. The content view is then
                    // told to show the catalog's focused node again.
                    IDockWindow iDW = null;
                    app.PluginContainer.DockWindows.TryGetValue(typeof(DWGDBCatalog).ToString(), out iDW);
                    // If either window is missing or has an unexpected type, the refresh is
                    // skipped quietly.
                    if (iDW != null)
                    {
                        if (iDW is DWGDBCatalog)
                        {
                            IContentsView iCV = null;
                            app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out iCV);
                            if (iCV != null)
                            {
                                if (iCV is CVContentView)
                                    (iCV as CVContentView).DataCV.DisplayInfo((iDW as DWGDBCatalog).Catalog.FocusedNode);
                            }
                        }
                    }
                }
            }
        }

        #endregion

    }
}
