/*
 * Handles the gallery popup menu commands of the data preview. The chosen BarItem's Id picks an
 * operation from EPreviewDatasViewOperation, and that operation acts on every gallery item
 * currently checked. Each checked item is mapped to its workspace tree node through
 * GalleryItemToNode. The target Server or DataBase is read from the Tag of selTrNode or of its
 * parent. Destructive commands ask for confirmation, act item by item, take each success out of
 * its gallery group, drop the matching tree nodes after the loop and report all failed captions in
 * one message, while copy, export, move, spatial reference and field structure commands hand their
 * work to the clipboard, GalleryDataExportItem or a dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.PlugUtility;
using RalteTec.GeoDataBase;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase.GeoRaster;

using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoObjects.Att;
using RalteTec.UI.Controls;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars;
using RalteTec.GeoDataBase.Net;
using RalteTec.GeoObjects.SpatialRef;
using Properties = RalteTec.GDBManager.Plugin.Properties;

using GalleryItem = DevExpress.XtraBars.Ribbon.GalleryItem;
namespace RalteTec.GDBManager
{
	/// <summary>
	/// <para description="">行集视图预览控件</para>
	/// </summary>
	internal partial class PreviewDatasView : DevExpress.XtraEditors.XtraUserControl
	{
        //数据预览操作
        private void GalleryPopupMenuItemClick(BarItem item)
        {
            // The checked items are gathered once up front. Later removals go through each item's
            // GalleryGroup.Items, a different collection, so the foreach loops over this list are
            // not disturbed; only DeleteDatas edits this list, and only between its two passes.
            List<DevExpress.XtraBars.Ribbon.GalleryItem> galleryItems = galleryControl1.Gallery.GetCheckedItems();
           
            if (item == null || galleryItems == null || galleryItems.Count <= 0)
            {
                return;
            }
            switch (item.Id)
            {
                // Detaching requires the selected tree node to carry a Server in its Tag. A
                // non-server node or any answer other than OK ends the case with no change; the
                // second button is the dialog's default.
                case (int)EPreviewDatasViewOperation.DetachDataBases:
                {
                    Server dbServer = selTrNode.Tag as Server;
                    if (dbServer == null || DialogResult.OK != XMessageBox.Question(Properties.Resources.String_DetachDatabaseConfirmEx, MessageBoxDefaultButton.Button2))
                    {
                        break;
                    }
                    // Detached nodes are collected and removed from the tree only after the loop,
                    // so every GalleryItemToNode lookup runs while the tree is still unchanged.
                    List<DevExpress.XtraTreeList.Nodes.TreeListNode> deletedNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
                    string deleteFailedInfo = "";
                    foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in galleryItems)
                    {
                        // Items that resolve to no node are skipped silently here and are not
                        // counted as failures.
                        DevExpress.XtraTreeList.Nodes.TreeListNode trNode = GalleryItemToNode(item1, true);
                        if (trNode != null)
                        {
                            // On success the gallery item disappears at once. On failure both the
                            // item and its node stay, so the view still shows what was not
                            // detached.
                            if (DetachDataBase(dbServer, trNode))
                            {
                                item1.GalleryGroup.Items.Remove(item1);
                                deletedNodes.Add(trNode);
                            }
                            else
                            {
                                // Failed captions are joined with the "、" separator: failures on
                                // items A and then B give "A、B". This text is appended to the
                                // failure message shown once at the end.
                                deleteFailedInfo += (deleteFailedInfo != "" ? "、" : "") + item1.Caption;
                            }
                        }
                    }
                    //去除Tree
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode trNode in deletedNodes)
                    {
                        // Each node is removed through its own parent's collection, so this works
                        // wherever the node sits beneath the selected server.
                        trNode.ParentNode.Nodes.Remove(trNode);
                    }
                    if (deleteFailedInfo != "")
                    {
                        XMessageBox.Information(Properties.Resources.String_DBsDetachFailed + deleteFailedInfo);
                    }
                }
                    break;
                // Same flow as detaching, but it calls DeleteDataBase and uses its own
                // confirmation and failure texts. The node is recorded before the gallery item is
                // removed, which has the same effect.
                case (int)EPreviewDatasViewOperation.DeleteDataBases:
                    {
                        Server dbServer = selTrNode.Tag as Server;
                        if (dbServer == null || DialogResult.OK != XMessageBox.Question(Properties.Resources.String_DeleteDatabaseConfirm, MessageBoxDefaultButton.Button2))
                        {
                            break;
                        }
                        List<DevExpress.XtraTreeList.Nodes.TreeListNode> deletedNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
                        string deleteFailedInfo = "";
                        foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in galleryItems)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode trNode = GalleryItemToNode(item1, true);
                            if (trNode != null)
                            {
                                if (DeleteDataBase(dbServer, trNode))
                                {
                                    deletedNodes.Add(trNode);
                                    item1.GalleryGroup.Items.Remove(item1);
                                }
                                else
                                {
                                    deleteFailedInfo += (deleteFailedInfo != "" ? "、" : "") + item1.Caption;
                                }
                            }
                        }
                        //去除Tree
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode trNode in deletedNodes)
                        {
                            // Deferred tree removal, for the same reason as in the detach case.
                            trNode.ParentNode.Nodes.Remove(trNode);
                        }
                        if (deleteFailedInfo != "")
                        {
                            XMessageBox.Information(Properties.Resources.String_DBsDeleteFailed + deleteFailedInfo);
                        }
                    }
                    break;
                //删除空间参考系或值域
                case (int)EPreviewDatasViewOperation.DeleteSysDatas:
                    {
                        // The database is the selected node's Tag, or its parent's Tag when the
                        // selected node sits directly under the database node. Any other position
                        // yields null and ends the case.
                        var db = selTrNode.Tag is DataBase ? selTrNode.Tag as DataBase : selTrNode.ParentNode.Tag as DataBase;
                        if (db == null)
                        {
                            break;
                        }
                        string typeName = "";
                        // A selected node at tree level 1 is treated as a domain listing. A deeper
                        // node is classified by the column 0 caption of its level-2 ancestor,
                        // which is compared below with the SRS and domain resource strings. If
                        // neither matches, or no level-2 node is found, nothing is deleted.
                        if (selTrNode.Level == 1)
                        {
                            typeName = Properties.Resources.String_Domain;
                        }
                        else
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode level2Node = GetTrNodeOnLevel2(selTrNode);
                            if (level2Node != null)
                            {
                                typeName = level2Node.GetValue(level2Node.TreeList.Columns[0]) as string;
                            }
                        }
                        if (typeName == Properties.Resources.String_SRS)
                        {
                            // Spatial references are confirmed first. Each one is then deleted
                            // through SpatialRefMng using the ID held in column 2 of its node.
                            if (DialogResult.OK != XMessageBox.Question(Properties.Resources.String_DeleteSRefConfirm, MessageBoxDefaultButton.Button2))
                            {
                                break;
                            }
                            List<DevExpress.XtraTreeList.Nodes.TreeListNode> deletedNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
                            string deleteFailedInfo = "";
                            foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in galleryItems)
                            {
                                DevExpress.XtraTreeList.Nodes.TreeListNode trNode = GalleryItemToNode(item1, true);
                                // Column 2 must hold a boxed int, or the unboxing cast throws. A
                                // null node short-circuits here and falls into the failure branch,
                                // so its caption is reported as not deleted.
                                if (trNode != null && db.SpatialRefMng.Delete((int)trNode.GetValue(trNode.TreeList.Columns[2])))
                                {
                                    deletedNodes.Add(trNode);
                                    item1.GalleryGroup.Items.Remove(item1);
                                }
                                else
                                {
                                    deleteFailedInfo += (deleteFailedInfo != "" ? "、" : "") + item1.Caption;
                                }
                            }
                            //去除Tree
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode trNode in deletedNodes)
                            {
                                trNode.ParentNode.Nodes.Remove(trNode);
                            }
                            if (deleteFailedInfo != "")
                            {
                                XMessageBox.Information(Properties.Resources.String_SRefsDeleteFailed + deleteFailedInfo);
                            }
                            // Refreshes the information shown for the selected node now that its
                            // list has changed.
                            DisplayInfo(selTrNode);
                        }
                        else if (typeName == Properties.Resources.String_Domain && DialogResult.OK == XMessageBox.Question(Properties.Resources.String_SureToDelDomains, MessageBoxDefaultButton.Button2))
                        {
                            List<DevExpress.XtraTreeList.Nodes.TreeListNode> deletedNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
                            string deleteFailedInfo = "";
                            foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in galleryItems)
                            {
                                DevExpress.XtraTreeList.Nodes.TreeListNode trNode = GalleryItemToNode(item1, true);
                                if (trNode != null && db.DomainMng.Delete((int)trNode.GetValue(trNode.TreeList.Columns[2])))
                                {
                                    deletedNodes.Add(trNode);
                                    item1.GalleryGroup.Items.Remove(item1);
                                }
                                else
                                {
                                    deleteFailedInfo += (deleteFailedInfo != "" ? "、" : "") + item1.Caption;
                                }
                            }
                            //去除Tree
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode trNode in deletedNodes)
                            {
                                trNode.ParentNode.Nodes.Remove(trNode);
                            }
                            if (deleteFailedInfo != "")
                            {
                                XMessageBox.Information(Properties.Resources.String_DomainssDelFailed + deleteFailedInfo);
                            }
                            DisplayInfo(selTrNode);
                        }
                    }
                    break;
                #region 常规
                case (int)EPreviewDatasViewOperation.CopyNames:
                    {
                        // Builds one line per item from the URL of its tree node, each line ending
                        // in CRLF: two items give "url1\r\nurl2\r\n". Items without a node add
                        // nothing.
                        string urls = "";
                        foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in galleryItems)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode trNode = GalleryItemToNode(item1, true);
                            if (trNode != null)
                            {
                                urls += GetURLFromTrNode(trNode) + "\r\n";
                            }
                        }
                        Clipboard.SetText(urls);
                    }
                    break;
                // Deletes checked data classes of many kinds in two passes: network classes first,
                // then everything else. The database is found as in the system data case.
                case (int)EPreviewDatasViewOperation.DeleteDatas:
                    {
                        var db = selTrNode.Tag is DataBase ? selTrNode.Tag as DataBase : selTrNode.ParentNode.Tag as DataBase;
                        if (db == null || DialogResult.OK != XMessageBox.Question(Properties.Resources.String_DeleteDataConfirm, MessageBoxDefaultButton.Button2))
                        {
                            break;
                        }
                        //去除不能删除的数据
                        List<DevExpress.XtraTreeList.Nodes.TreeListNode> deletedNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
                        string deleteFailedInfo = "";
                        // Created only on the first successful network class deletion; it stays
                        // null when no network class is removed in the first pass.
                        List<DevExpress.XtraBars.Ribbon.GalleryItem> deleteDataset = null;
                        //首先删除网络类，再删除其它
                        foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in galleryItems)
                        {
                            // The class type comes from the caption of the item's gallery group.
                            // The gallery grouping therefore decides which removal routine runs.
                            XClsType xclsType = item1.GalleryGroup.Caption.XClsTypeConvert();
                            if (xclsType == XClsType.NetCls)
                            {
                                DevExpress.XtraTreeList.Nodes.TreeListNode trNode = GalleryItemToNode(item1, true);
                                if (trNode != null)
                                {
                                    string name = item1.Caption;
                                    // A class that XClsIsExist reports at 0 or below counts as
                                    // already deleted, and no removal is called for it.
                                    bool isSuccess = db.XClsIsExist(xclsType, name) <= 0 ? true : false;
                                    if (!isSuccess)
                                    {
                                        // Network classes are removed by name, the item's caption,
                                        // from the database.
                                        isSuccess = NetCls.Remove(db, item1.Caption);
                                    }
                                    if (isSuccess)
                                    {
                                        if(deleteDataset==null)
                                        {
                                            deleteDataset = new List<GalleryItem>();
                                        }
                                        // Successful network items are remembered so they can be
                                        // left out of the second pass.
                                        deleteDataset.Add(item1);
                                        deletedNodes.Add(trNode);
                                        item1.GalleryGroup.Items.Remove(item1);
                                    }
                                    else
                                    {
                                        deleteFailedInfo += (deleteFailedInfo != "" ? "、" : "") + item1.Caption;
                                    }
                                }
                            }
                        }
                        // Successful network items are taken out of the checked list, so the
                        // second loop does not meet them again. Failed network items stay in the
                        // list.
                        if (deleteDataset != null)
                        {
                            foreach(DevExpress.XtraBars.Ribbon.GalleryItem delItem in deleteDataset)
                            {
                                galleryItems.Remove(delItem);
                            }
                        }
                        foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in galleryItems)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode trNode = GalleryItemToNode(item1, true);
                            if (trNode != null)
                            {
                                string name = item1.Caption;
                                XClsType xclsType = item1.GalleryGroup.Caption.XClsTypeConvert();
                                // The same existence rule as the first pass: anything the database
                                // no longer reports is treated as deleted.
                                bool isSuccess = db.XClsIsExist(xclsType, name) <= 0 ? true : false;
                                if (!isSuccess)
                                {
                                    // Each type has its own removal call. Feature datasets, raster
                                    // catalogs and map sets are removed by the column 2 ID, and
                                    // feature, annotation, object and relation classes by name.
                                    // Any type not listed keeps isSuccess false and is reported as
                                    // a failure.
                                    switch (xclsType)
                                    {
                                        case XClsType.FeatureDataset:
                                            isSuccess = RemoveFeatureDataset(db, (int)trNode.GetValue(trNode.TreeList.Columns[2]));
                                            break;
                                        case XClsType.SFeatureCls:
                                            isSuccess = SFeatureCls.Remove(db, name);
                                            break;
                                        case XClsType.AnnotationCls:
                                            isSuccess = AnnotationCls.Remove(db, name);
                                            break;
                                        case XClsType.ObjectCls:
                                            isSuccess = ObjectCls.Remove(db, name);
                                            break;
                                        case XClsType.RelationCls:
                                            isSuccess = RelationCls.Remove(db, name);
                                            break;
                                        case XClsType.RasterCatalog:
                                            isSuccess = RasterCatalog.DeleteCatalog(db, (int)trNode.GetValue(trNode.TreeList.Columns[2]), true);
                                            break;
                                        case XClsType.RasterDataset:
                                            int rasID = (int)trNode.GetValue(trNode.TreeList.Columns[2]);
                                            // The parent node of a raster dataset holds a catalog
                                            // ID in column 2. An ID of 0 or below means the
                                            // dataset belongs to no catalog and is deleted from
                                            // the database directly. Otherwise the catalog is
                                            // opened, the dataset is removed from it by its column
                                            // 0 name, and the catalog is closed; if the catalog
                                            // cannot be opened, isSuccess stays false.
                                            int rcatID= (int)trNode.ParentNode.GetValue(trNode.TreeList.Columns[2]);
                                            if (rcatID <= 0)
                                            {
                                                isSuccess = RasterDataSet.DeleteFromGDB(db, rasID);
                                            }
                                            else
                                            {
                                                RasterCatalog rcat = new RasterCatalog(db);
                                                if (rcat.Open(rcatID))
                                                {
                                                    isSuccess = rcat.RemoveItem(trNode.GetValue(trNode.TreeList.Columns[0]) as string, true);
                                                    rcat.Close();
                                                }
                                            }
                                            break;
                                        case XClsType.MapSet:
                                            isSuccess = MapSet.Remove(db, (int)trNode.GetValue(trNode.TreeList.Columns[2]));
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // Success removes the item from the gallery now and queues its
                                // node for removal from the tree after the loop.
                                if (isSuccess)
                                {
                                    deletedNodes.Add(trNode);
                                    item1.GalleryGroup.Items.Remove(item1);
                                }
                                else
                                {
                                    deleteFailedInfo += (deleteFailedInfo != "" ? "、" : "") + item1.Caption;
                                }
                            }
                        }
                        //去除Tree
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode trNode in deletedNodes)
                        {
                            // Unlike the other cases, nodes are removed through selTrNode.Nodes.
                            // This relies on the deleted entries being listed directly under the
                            // selected node.
                            selTrNode.Nodes.Remove(trNode);
                        }
                        if (deleteFailedInfo != "")
                        {
                            XMessageBox.Information(Properties.Resources.String_DatasDelFeailed + deleteFailedInfo);
                        }
                        // Refreshes the summary for the selected node after the deletions.
                        DisplayInfo(selTrNode);
                    }
                    break;
                case (int)EPreviewDatasViewOperation.ClearDatas:
                    {
                        // Clears the records of simple feature, annotation and object classes,
                        // chosen by their gallery group caption. Items of any other group are
                        // skipped and not reported. The classes themselves remain, so neither the
                        // gallery nor the tree changes.
                        var db = selTrNode.Tag is DataBase ? selTrNode.Tag as DataBase : selTrNode.ParentNode.Tag as DataBase;
                        if (db == null || DialogResult.OK != XMessageBox.Question(Properties.Resources.String_EmptyData, MessageBoxDefaultButton.Button2))
                        {
                            break;
                        }
                        string deleteFailedInfo = "";
                        foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in galleryItems)
                        {
                            IVectorCls cls = null;
                            string name = item1.Caption;
                            string xclsTypeStr = item1.GalleryGroup.Caption;
                            if (xclsTypeStr == Properties.Resources.String_SFCls)
                            {
                                cls = new SFeatureCls(db);
                            }
                            else if (xclsTypeStr == Properties.Resources.String_ACls)
                            {
                                cls = new AnnotationCls(db);
                            }
                            else if (xclsTypeStr == Properties.Resources.String_OCls)
                            {
                                cls = new ObjectCls(db);
                            }
                            if (cls != null)
                            {
                                // A failed open and a failed Clear are reported the same way, by
                                // name. Close is called only after a successful open.
                                bool ret = cls.Open(name, 0);
                                if (ret)
                                {
                                    ret = cls.Clear();
                                    cls.Close();
                                }
                                if (!ret)
                                {
                                    deleteFailedInfo += (deleteFailedInfo != "" ? "、" : "") + name;
                                }
                            }
                        }
                        if (deleteFailedInfo != "")
                        {
                            XMessageBox.Information(Properties.Resources.String_DatasClearFailed + deleteFailedInfo);
                        }
                    }
                    break;
                case (int)EPreviewDatasViewOperation.CopyObjectInfo:
                    {
                        // Collects the string Tags of the items' tree nodes, the same values read
                        // as URLs elsewhere in this method. Nodes whose Tag is not a string are
                        // left out.
                        List<string> ss = new List<string>();
                        foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in galleryItems)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode trNode = GalleryItemToNode(item1, true);
                            if (trNode != null && trNode.Tag is string)
                            {
                                ss.Add(trNode.Tag as string);
                            }
                        }
                        // When nothing was collected the clipboard is left untouched and the view
                        // is not refreshed.
                        if (ss.Count <= 0)
                        {
                            break;
                        }
                        // The list is placed on the clipboard under the custom
                        // GlobalFunctions.CopyMultiObjects format, not as text.
                        Clipboard.SetData(GlobalFunctions.CopyMultiObjects, ss);
                        DisplayInfo(selTrNode);
                    }
                    break;
                case (int)EPreviewDatasViewOperation.ExportDatasToWMD:
                    {
                        // The export commands share GalleryDataExportItem and differ only in the
                        // integer passed: WMD 0, SDX 1, FileGDB 2, and both GDB variants 3.
                        GalleryDataExportItem(0);
                    }
                    break;
                case (int)EPreviewDatasViewOperation.ExportDatasToSDX:
                    {
                        GalleryDataExportItem(1);
                    }
                    break;
                case (int)EPreviewDatasViewOperation.ExportDatasToFileGDB:
                    {
                        GalleryDataExportItem(2);
                    }
                    break;
                case (int)EPreviewDatasViewOperation.ExportDatasToGDB:
                case (int)EPreviewDatasViewOperation.ExportDatasToGDBEx:
                    {
                        GalleryDataExportItem(3);
                    }

                    break;
                case (int)EPreviewDatasViewOperation.MoveToDataset:
                    {
                        // Moves data classes into another feature dataset through the MoveToFds
                        // dialog. The database is found as in the other cases.
                        DataBase db = selTrNode.Tag is DataBase ? selTrNode.Tag as DataBase : selTrNode.ParentNode.Tag as DataBase;
                        if (db == null)
                        {
                            break;
                        }
                        List<IXClsInfo> moveDs = new List<IXClsInfo>();
                        // fdsID starts at -1 and is set once, from column 2 of the parent of the
                        // first item that resolves to a node. The dialog is seeded with that
                        // dataset, and the parents of later items are not consulted.
                        int fdsID = -1;
                        List<DevExpress.XtraTreeList.Nodes.TreeListNode> deletedNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
                        List<DevExpress.XtraBars.Ribbon.GalleryItem> deletedItems = new List<DevExpress.XtraBars.Ribbon.GalleryItem>();
                        //过滤不能进行迁移的数据
                        foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in galleryItems)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode trNode = GalleryItemToNode(item1, true);
                            if (trNode != null)
                            {
                                if (fdsID == -1)
                                {
                                    fdsID = (int)trNode.ParentNode.GetValue(trNode.TreeList.Columns[2]);
                                }
                                int clsID = (int)trNode.GetValue(trNode.TreeList.Columns[2]);
                                XClsType xclsType = item1.GalleryGroup.Caption.XClsTypeConvert();
                                // The class ID from column 2 and the type from the group caption
                                // select the IXClsInfo handed to the dialog.
                                IXClsInfo clsInfo = db.GetXclsInfo(xclsType, clsID);
                                // Simple feature classes whose GNetID is above 0 are left out
                                // without any per-item message. Every other class info, including
                                // those of non-feature classes, is queued together with its node
                                // and gallery item.
                                if (!(clsInfo is SFClsInfo) || (clsInfo as SFClsInfo).GNetID <= 0)
                                {
                                    moveDs.Add(clsInfo);
                                    deletedNodes.Add(trNode);
                                    deletedItems.Add(item1);
                                }
                            }
                        }
                        // If every checked item was filtered out, or none resolved to a node, a
                        // message is shown and no dialog opens.
                        if (moveDs.Count <= 0)
                        {
                            XMessageBox.Information(Properties.Resources.String_NetSFClsNotMove);
                            break;
                        }
                        // Gallery items and tree nodes are dropped only when the dialog returns
                        // OK; on Cancel the view is left as it was. The using block disposes the
                        // dialog afterwards.
                        using (MoveToFds frm = new MoveToFds(db, fdsID, moveDs))
                        {
                            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                //去除数据
                                foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in deletedItems)
                                {
                                    item1.GalleryGroup.Items.Remove(item1);
                                }
                                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode trNode in deletedNodes)
                                {
                                    trNode.ParentNode.Nodes.Remove(trNode);
                                }
                            }
                        }
                    }
                    break;
                case (int)EPreviewDatasViewOperation.ModifiedDatasSRS:
                    {
                        // Assigns one spatial reference to all checked classes once the user
                        // confirms and picks it in SpatialReferenceManager.
                        var db = selTrNode.Tag is DataBase ? selTrNode.Tag as DataBase : selTrNode.ParentNode.Tag as DataBase;
                        if (db == null || DialogResult.OK != XMessageBox.Question(Properties.Resources.String_ModifiedDataSRS, MessageBoxDefaultButton.Button2))
                        {
                            break;
                        }
                        using (SpatialReferenceManager frm = new SpatialReferenceManager(db, 1, ""))
                        {
                            if (DialogResult.OK == frm.ShowDialog())
                            {
                                SRefData spatialRef = frm.SpatialReference;
                                // If the dialog returns OK without a spatial reference, SRID 1 is
                                // used instead.
                                int newSrid = spatialRef != null ? spatialRef.SRSID : 1;
                                foreach (DevExpress.XtraBars.Ribbon.GalleryItem item1 in galleryItems)
                                {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode trNode = GalleryItemToNode(item1, true);
                                    if (trNode != null)
                                    {
                                        int clsId = (int)trNode.GetValue(trNode.TreeList.Columns[2]);
                                        // Unlike the other cases, the class type here is taken
                                        // from the URL stored in the node's Tag, not from the
                                        // gallery group caption.
                                        var xClsType = WorkSpaceTree.GetTypeFromUrl(trNode.Tag as string);
                                        switch (xClsType)
                                        {
                                            // Annotation classes, simple feature classes and map
                                            // sets take the new SRID through their SrID property,
                                            // written only when it differs. Close follows after
                                            // every successful open.
                                            case XClsType.AnnotationCls:
                                                {
                                                    AnnotationCls cls = new AnnotationCls(db);
                                                    if (cls.Open(clsId, 0))
                                                    {
                                                        if (cls.SrID != newSrid)
                                                        {
                                                            cls.SrID = newSrid;
                                                        }
                                                        cls.Close();
                                                    }
                                                    break;
                                                }
                                            case XClsType.RasterCatalog:
                                                {
                                                    RasterCatalog cat = new RasterCatalog(db);
                                                    if (cat.Open(clsId))
                                                    {
                                                        // Raster catalogs and raster datasets keep their
                                                        // SRID in an info object. The value is changed there
                                                        // and written back with SetInfo, and only when it
                                                        // differs.
                                                        RcatInfo info = cat.ClsInfo as RcatInfo;
                                                        if (info != null && newSrid != info.SrID)
                                                        {
                                                            info.SrID = newSrid;
                                                            cat.SetInfo(info);
                                                        }
                                                        cat.Close();
                                                    }
                                                    break;
                                                }
                                            case XClsType.RasterDataset:
                                                {
                                                    RasterDataSet ras = new RasterDataSet(db);
                                                    // The raster dataset is opened by its caption with
                                                    // editor access, not by the column 2 ID used for the
                                                    // other types.
                                                    if (ras.Open(item1.Caption, RasAccessType.Editor))
                                                    {
                                                        RdsInfo info = ras.ClsInfo as RdsInfo;
                                                        if (info != null && newSrid != info.SrID)
                                                        {
                                                            info.SrID = newSrid;
                                                            ras.SetInfo(info);
                                                        }
                                                        ras.Close();
                                                    }
                                                    break;
                                                }
                                            case XClsType.SFeatureCls:
                                                {
                                                    SFeatureCls cls = new SFeatureCls(db);
                                                    if (cls.Open(clsId, 0))
                                                    {
                                                        if (cls.SrID != newSrid)
                                                        {
                                                            cls.SrID = newSrid;
                                                        }
                                                        cls.Close();
                                                    }
                                                    break;
                                                }
                                            case XClsType.MapSet:
                                                {
                                                    MapSet mapSet = new MapSet(db);
                                                    if (mapSet.Open(clsId, 0))
                                                    {
                                                        if (mapSet.SrID != newSrid)
                                                        {
                                                            mapSet.SrID = newSrid;
                                                        }
                                                        mapSet.Close();
                                                    }
                                                    break;
                                                }
                                            // Any other type, for example object or relation
                                            // classes, is left unchanged.
                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case (int)EPreviewDatasViewOperation.AttributeStructureSetting:
                    {
                        // Edits the field structure of the first checked class in
                        // FieldsStructureEditor, then applies the resulting fields to every other
                        // checked class.
                        var db = selTrNode.Tag is DataBase ? selTrNode.Tag as DataBase : selTrNode.ParentNode.Tag as DataBase;
                        if (db == null || DialogResult.OK != XMessageBox.Question(Properties.Resources.String_ModifiedDataAS, MessageBoxDefaultButton.Button2))
                        {
                            break;
                        }
                        bool isModified = false;
                        RalteTec.GeoObjects.Att.Fields fs = null;
                        // Only galleryItems[0] is opened in the editor. Its group caption must
                        // name one of the three vector groups; otherwise no editor opens and no
                        // class is changed.
                        string name = galleryItems[0].Caption;
                        IVectorCls cls = null;
                        string xclsTypeStr = galleryItems[0].GalleryGroup.Caption;
                        if (xclsTypeStr == Properties.Resources.String_SFCls)
                        {
                            cls = new SFeatureCls(db);
                        }
                        else if (xclsTypeStr == Properties.Resources.String_ACls)
                        {
                            cls = new AnnotationCls(db);
                        }
                        else if (xclsTypeStr == Properties.Resources.String_OCls)
                        {
                            cls = new ObjectCls(db);
                        }
                        if (cls != null && cls.Open(name, 0))
                        {
                            using (FieldsStructureEditor frm = new FieldsStructureEditor(cls))
                            {
                                // Fields are kept only when the editor returns OK. The class is
                                // closed after the editor has been disposed.
                                if (DialogResult.OK == frm.ShowDialog())
                                {
                                    fs = frm.ClassFields;
                                    isModified = true;
                                }
                            }
                            cls.Close();
                        }
                        if (isModified)
                        {
                            // The loop starts at 1 because index 0 was the edited class. Each
                            // further class of a vector group receives the same Fields through
                            // UpdateFields: checking A, B and C edits A and pushes its fields to B
                            // and C. Items of other groups, or those that fail to open, are
                            // skipped without a message.
                            for (int i = 1; i < galleryItems.Count; i++)
                            {
                                cls = null;
                                name = galleryItems[i].Caption;
                                xclsTypeStr = galleryItems[i].GalleryGroup.Caption;
                                if (xclsTypeStr == Properties.Resources.String_SFCls)
                                {
                                    cls = new SFeatureCls(db);
                                }
                                else if (xclsTypeStr == Properties.Resources.String_ACls)
                                {
                                    cls = new AnnotationCls(db);
                                }
                                else if (xclsTypeStr == Properties.Resources.String_OCls)
                                {
                                    cls = new ObjectCls(db);
                                }
                                if (cls != null && cls.Open(name, 0))
                                {
                                    int ret = cls.UpdateFields(fs);
                                    // A negative result is an error code. It is turned into text
                                    // by FieldsStructureEditor.GetErrorMessage and shown with the
                                    // class name in the title, and the loop goes on with the next
                                    // class.
                                    if (ret < 0)
                                    {
                                        XMessageBox.Information(FieldsStructureEditor.GetErrorMessage(ret), Properties.Resources.String_AttStructureSetting + " - " + cls.ClsName);
                                    }
                                    cls.Close();
                                }
                            }

                        }
                    }
                    break;
                // Ids that match no command do nothing.
                default:
                    break;
                #endregion
            }
        }
    }
}
