/*
 * Fills the preview grid's table, dataTable, with rows describing the tree node currently held in
 * selTrNode, choosing what to list from the node's depth and from the category node at level 2
 * above it. Servers list their databases, databases list their category folders, and category
 * folders list spatial reference groups, data classes, domains, rule kinds or log kinds. Deeper
 * nodes drill into the spatial reference hierarchy or into the classes of one dataset. It relies
 * on CreateSubNodeWithoutExpand to build child tree nodes before reading them, on AddClsDatas for
 * data class rows and on GetTrNodeOnLevel2 to find the category ancestor. It also writes a caption
 * and a count into labelControl1 in some branches, and sets the visibility of the two time columns
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GDBManager.Plugin.Properties;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.UI.Controls;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager
{
    partial class PreviewDatasView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Rebuilds the grid rows from scratch for the current selection. Each row is passed as an
        /// image followed by a name and usually a type text. labelControl1 is written only in the
        /// level 1 branch and in some deeper branches, so the other branches leave its text
        /// unchanged.
        /// </summary>
        private void ShowGridViewData()
        {
            // Clearing first makes every call replace the previous rows rather than add to them,
            // so a null selection leaves an empty grid.
            dataTable.Clear();
            // With no selected node, nothing is added and the time column visibility is left as it
            // was.
            if (selTrNode != null)
            {
                // Level 0 is a server, level 1 a database, level 2 a category folder under a
                // database, and any deeper level is resolved through its level 2 ancestor.
                int level = selTrNode.Level;
                if (level == 0)//服务器
                {
                    // Rows are listed only when the node's Tag is a Server that reports a
                    // connection; otherwise the grid stays empty.
                    Server svr = selTrNode.Tag as Server;
                    if (svr != null && svr.HasConnect)
                    {
                        // If the tree already holds child nodes, the rows mirror those nodes. If
                        // it does not, the rows come straight from the server's GDBIDs list.
                        if (selTrNode.Nodes.Count > 0)//服务器下并列显示所有连接
                        {
                            foreach (TreeListNode node in selTrNode.Nodes)
                            {
                                // A child node whose state image index is 2 gets the normal
                                // database icon; any other index gets the error icon.
                                Bitmap bitmap = node.StateImageIndex == 2 ? RalteTec.Desktop.Resources.Png_GDataBase_16 : RalteTec.Desktop.Resources.Png_GDataBaseError_16;
                                // Column 0 of a tree node holds its display text, which becomes
                                // the row's name here and throughout the method.
                                string alias = node[0] as string;
                                dataTable.Rows.Add(bitmap, alias, Resources.String_GeoDatabase);
                            }
                        }
                        else//服务器下并列显示所有地理数据库
                        {
                            // A null ID list adds no rows, and neither does an empty one.
                            List<int> cgdbIDs = svr.GDBIDs;
                            if (cgdbIDs != null)
                            {
                                foreach (int id in cgdbIDs)
                                {
                                    string alias = svr.GetDBName(id);
                                    Bitmap bitmap = RalteTec.Desktop.Resources.Png_GDataBase_16;
                                    dataTable.Rows.Add(bitmap, alias, Resources.String_GeoDatabase);
                                }
                            }
                        }
                    }
                }
                else if (level == 1)//连接kumu、地理数据库等等
                {
                    // The caption combines column 0 with the ID in column 2, so a node showing
                    // "Gdb1" with 3 in column 2 yields "Gdb1(ID=3)".
                    labelControl1.Text = selTrNode[0] as string + "(ID=" + selTrNode[2] + ")";
                    DataBase cgdb = selTrNode.Tag as DataBase;
                    // A database node that sits under a server carries no DataBase in its Tag. It
                    // is opened through the parent server's OpenGDB, using the integer ID in
                    // column 2.
                    if (cgdb == null)//服务器下的地理数据库
                    {
                        cgdb = (selTrNode.ParentNode.Tag as Server).OpenGDB((int)selTrNode[2]);
                    }
                    if (cgdb != null && cgdb.HasOpened)
                    {
                        // The child category nodes must exist before the loop below reads them, so
                        // they are created here without expanding the tree.
                        CreateSubNodeWithoutExpand(selTrNode);
                        for (int i = 0; i < selTrNode.Nodes.Count; i++)
                        {
                            TreeListNode node = selTrNode.Nodes[i];
                            string dbName = node[0] as string;
                            // A child whose text matches none of the five category names keeps a
                            // null bitmap, so its row has no image. These rows supply only the
                            // image and the name.
                            Bitmap bitmap = null;
                            if (dbName == Resources.String_SRS)
                            {
                                bitmap = RalteTec.Desktop.Resources.Png_SRef_16;
                            }
                            else if (dbName == Resources.String_SpatialData)
                            {
                                bitmap = RalteTec.Desktop.Resources.Png_SpacialData_16;
                            }
                            else if (dbName == Resources.String_Domain)
                            {
                                bitmap = Resources.Png_Domain_16;
                            }
                            else if (dbName == Resources.String_Rule)
                            {
                                bitmap = Resources.Png_Rule_16;
                            }
                            else if (dbName == Resources.String_DataBaseLog)
                            {
                                bitmap = Resources.Png_DatabaseLogs_16;
                            }
                            dataTable.Rows.Add(bitmap, dbName);
                        }
                    }
                }
                else
                {
                    if (level == 2)//地理数据库下的子节点:空间参考、空间数据、属性域、规则、日志
                    {
                        // The DataBase is taken from this node's Tag, or from its parent's Tag
                        // when this node does not carry one.
                        DataBase cgdb = (selTrNode.Tag is DataBase) ? selTrNode.Tag as DataBase : selTrNode.ParentNode.Tag as DataBase;
                        if (cgdb != null)
                        {
                            string str = selTrNode[0] as string;
                            if (str == Resources.String_SRS)
                            {
                                Bitmap bitmap = RalteTec.Desktop.Resources.Png_SRefGeoFolder_16;
                                SpatialRefMng sMng = cgdb.SpatialRefMng;
                                // Enum.GetValues returns one entry per enum name. Distinct drops
                                // repeats when two names share a numeric value, so no type gets
                                // two folder rows.
                                Array typeArray = Enum.GetValues(typeof(SRefType)).Cast<SRefType>().Distinct().ToArray();
                                foreach (object type in typeArray)
                                {
                                    // SRT_Unknown is skipped here and added separately after the
                                    // loop, so it always appears as the last row.
                                    if ((SRefType)type != SRefType.SRT_Unknown)
                                    {
                                        List<int> sIDs = sMng.GetSRefIDs((SRefType)type);
                                        if (sIDs != null && sIDs.Count > 0)
                                        {
                                            foreach (int s in sIDs)
                                            {
                                                // A type gets one folder row as soon as any of its
                                                // IDs is 600 or lower; for example, IDs {700, 12}
                                                // add the row on 12 and then stop.
                                                if (s <= 600)
                                                {
                                                    dataTable.Rows.Add(bitmap, LanguageConvert.SRefTypeConvert((SRefType)type), Resources.String_SpatialReferenceType);
                                                    //只要该类型有一个<=600的生成序号的空间参考就可以生成该空间参考区域
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // The Unknown folder row is added whether or not any IDs exist.
                                // Its drill-down also gathers the IDs above 600 from every other
                                // type.
                                dataTable.Rows.Add(bitmap, LanguageConvert.SRefTypeConvert(SRefType.SRT_Unknown), Resources.String_SpatialReferenceType);
                            }
                            else if (str == Resources.String_SpatialData)
                            {
                                // The count sums eight class types, each queried with 0 as the
                                // second argument. AddClsDatas receives the same 0 below.
                                int count = 0;
                                foreach (XClsType type in new XClsType[] { XClsType.XCLS_FeatureClass, XClsType.XCLS_FeatureDataset, XClsType.XCLS_MosaicDataset, XClsType.XCLS_ParcelClass, XClsType.XCLS_RasterCatalog, XClsType.XCLS_RasterCatalogData, XClsType.XCLS_RasterCatalogDataset, XClsType.XCLS_RasterClass })
                                {
                                    count += cgdb.GetXclsNum(type, 0);
                                }
                                // The count is kept boxed in the label's Tag, and the caption
                                // reads it back from there. For example, 12 classes give the
                                // category text, ": 12" and the Datas suffix.
                                labelControl1.Tag = count;
                                labelControl1.Text = str + ": " + labelControl1.Tag + Resources.String_Datas;
                                CreateSubNodeWithoutExpand(selTrNode);
                                foreach (TreeListNode node in selTrNode.Nodes)
                                {
                                    // Each child node's display text is converted back to an
                                    // XClsType, and that type's classes are added as rows.
                                    AddClsDatas(cgdb, 0, LanguageConvert.XClsTypeConvert(node[0] as string));
                                }
                            }
                            else if (str == Resources.String_Domain)
                            {
                                CreateSubNodeWithoutExpand(selTrNode);
                                foreach (TreeListNode node in selTrNode.Nodes)
                                {
                                    // Child nodes whose Tag is not an IDomain add no row.
                                    if (node.Tag is IDomain)
                                    {
                                        IDomain domain = node.Tag as IDomain;
                                        dataTable.Rows.Add(Resources.Png_DomainItem_16, domain.Name, LanguageConvert.DomainTypeConvert(domain.Type));
                                    }
                                }
                            }
                            else if (str == Resources.String_Rule)
                            {
                                // The rule rows are a fixed set of five, with the name and the
                                // type column holding the same text. The child tree nodes are
                                // still created so the tree matches the grid.
                                CreateSubNodeWithoutExpand(selTrNode);
                                dataTable.Rows.Add(Resources.Png_RuleAttribute_16, Resources.String_AttributeRule, Resources.String_AttributeRule);
                                dataTable.Rows.Add(Resources.Png_RuleRelation_16, Resources.String_RelationRule, Resources.String_RelationRule);
                                dataTable.Rows.Add(Resources.Png_RuleTopo_16, Resources.String_TopologyRule, Resources.String_TopologyRule);
                                dataTable.Rows.Add(Resources.Png_RuleEdgeToEdge_16, Resources.String_EdgeToEdgeRule, Resources.String_EdgeToEdgeRule);
                                dataTable.Rows.Add(Resources.Png_RuleEdgeToNode_16, Resources.String_EdgeToPointRule, Resources.String_EdgeToPointRule);
                            }
                            else if (str == Resources.String_DataBaseLog)
                            {
                                CreateSubNodeWithoutExpand(selTrNode);
                                // The three log rows appear only if creating the children actually
                                // produced some.
                                if (selTrNode.HasChildren)
                                {
                                    dataTable.Rows.Add(Resources.Png_LogLogin_16, Resources.String_LoginLog, Resources.String_LoginLog);
                                    dataTable.Rows.Add(Resources.Png_LogSystem_16, Resources.String_SystemLog, Resources.String_SystemLog);
                                    dataTable.Rows.Add(Resources.Png_LogUser_16, Resources.String_UserLog, Resources.String_UserLog);
                                }
                            }
                        }
                    }
                    else
                    {
                        // For any node below level 2, the category is decided by its level 2
                        // ancestor's text, not by the node itself.
                        TreeListNode node = GetTrNodeOnLevel2(selTrNode);
                        string str = node[0] as string;
                        if (str == Resources.String_SRS)//空间参考
                        {
                            // In this branch the DataBase comes from the level 2 folder's Tag, not
                            // from the selected node's Tag.
                            DataBase cgdb = node.Tag as DataBase;
                            if (cgdb != null)
                            {
                                Bitmap bitmapType = RalteTec.Desktop.Resources.Png_SRefGeoFolder_16;
                                Bitmap bitmapDetail = RalteTec.Desktop.Resources.Png_SRefGeo_16;
                                SpatialRefMng sMng = cgdb.SpatialRefMng;
                                // The runtime type of the selected node's Tag picks the
                                // drill-down. An SRefType is a type folder, an SRefEPType an
                                // ellipsoid folder and an SRefPrjType a projection folder; any
                                // other Tag is treated as a zone type or scale leaf.
                                object tag = selTrNode.Tag;
                                if (tag is SRefType)//typenode
                                {
                                    SRefType type = (SRefType)tag;
                                    List<int> sIDs = sMng.GetSRefIDs(type);
                                    if (sIDs != null && sIDs.Count > 0)
                                    {
                                        // Only the geographic and projected types get a further
                                        // grouping level. Unknown and every other type list the
                                        // spatial references directly.
                                        switch (type)
                                        {
                                            case SRefType.SRT_GeoCoordinate:
                                                {
                                                    // One row is added per distinct ellipsoid among the
                                                    // IDs of 600 or lower. The list prevents duplicates
                                                    // and keeps first-seen order, so two references on
                                                    // the same ellipsoid give one row.
                                                    List<SRefEPType> spheroidList = new List<SRefEPType>();
                                                    foreach (int id in sIDs)
                                                    {
                                                        if (id <= 600)
                                                        {
                                                            SRefData sr = sMng.Get(id);
                                                            if (sr != null)
                                                            {
                                                                SRefEPType spheroid = sr.Spheroid;
                                                                if (!spheroidList.Contains(spheroid))
                                                                {
                                                                    spheroidList.Add(spheroid);
                                                                    dataTable.Rows.Add(bitmapType, LanguageConvert.SRefEPTypeConvert(spheroid), Resources.String_ReferenceEllipsoid);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case SRefType.SRT_NormalCoordinate:
                                                {
                                                    // Projected references are grouped the same way,
                                                    // with one row per distinct projection type among
                                                    // the IDs of 600 or lower.
                                                    List<SRefPrjType> projTypeList = new List<SRefPrjType>();
                                                    foreach (int id in sIDs)
                                                    {
                                                        if (id <= 600)
                                                        {
                                                            SRefData sr = sMng.Get(id);
                                                            if (sr != null)
                                                            {
                                                                SRefPrjType projType = sr.ProjType;
                                                                if (!projTypeList.Contains(projType))
                                                                {
                                                                    projTypeList.Add(projType);
                                                                    dataTable.Rows.Add(bitmapType, LanguageConvert.SRefPrjTypeConvert(projType), Resources.String_ProjectionType);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case SRefType.SRT_Unknown:
                                                {
                                                    // Unknown lists every ID of its own type with no
                                                    // threshold. It then appends the references above
                                                    // 600 from every other type, and all of these rows
                                                    // use the Unknown type text.
                                                    foreach (int id in sIDs)
                                                    {
                                                        SRefData sr = sMng.Get(id);
                                                        if (sr != null)
                                                        {
                                                            dataTable.Rows.Add(bitmapDetail, sr.SRSName, LanguageConvert.SRefTypeConvert((SRefType)tag));
                                                        }
                                                    }
                                                    // The same distinct enum list as in the level 2
                                                    // branch is used. Unknown is skipped here because
                                                    // its own IDs were already listed above.
                                                    Array typeArray = Enum.GetValues(typeof(SRefType)).Cast<SRefType>().Distinct().ToArray();
                                                    foreach (object type_ in typeArray)
                                                    {
                                                        if ((SRefType)type_ != SRefType.SRT_Unknown)
                                                        {
                                                            sIDs = sMng.GetSRefIDs((SRefType)type_);
                                                            if (sIDs != null && sIDs.Count > 0)
                                                            {
                                                                foreach (int id in sIDs)
                                                                {
                                                                    if (id > 600)
                                                                    {
                                                                        SRefData sr = sMng.Get(id);
                                                                        if (sr != null)
                                                                        {
                                                                            dataTable.Rows.Add(bitmapDetail, sr.SRSName, LanguageConvert.SRefTypeConvert((SRefType)tag));
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            default:
                                                {
                                                    // Every other type simply lists the names of its
                                                    // references with IDs of 600 or lower.
                                                    foreach (int id in sIDs)
                                                    {
                                                        if (id <= 600)
                                                        {
                                                            SRefData sr = sMng.Get(id);
                                                            if (sr != null)
                                                            {
                                                                dataTable.Rows.Add(bitmapDetail, sr.SRSName, LanguageConvert.SRefTypeConvert((SRefType)tag));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                else if (tag is SRefEPType)
                                {
                                    // An ellipsoid folder under a type folder belongs to the
                                    // geographic branch and lists matching references directly. An
                                    // ellipsoid folder elsewhere is grouped one step further, by
                                    // zone type or scale.
                                    if (selTrNode.ParentNode.Tag is SRefType)
                                    {
                                        SRefEPType ep = (SRefEPType)tag;
                                        // The IDs come from the parent type folder's SRefType, and
                                        // only references whose Spheroid equals this folder's
                                        // ellipsoid are listed.
                                        List<int> sIDs = sMng.GetSRefIDs((SRefType)selTrNode.ParentNode.Tag);
                                        foreach (int id in sIDs)
                                        {
                                            if (id <= 600)
                                            {
                                                SRefData sr = sMng.Get(id);
                                                if (sr != null && sr.Spheroid == ep)
                                                {
                                                    dataTable.Rows.Add(bitmapDetail, sr.SRSName, LanguageConvert.SRefTypeConvert(sr.Type));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Zone projection references of 600 or lower are grouped
                                        // by the text GetZoneTypeOrScale returns. That text is
                                        // also the key that prevents duplicates, so equal texts
                                        // collapse into one row.
                                        List<string> zoneTypeOrScaleList = new List<string>();
                                        List<int> sIDs = sMng.GetSRefIDs(SRefType.SRT_NormalCoordinate);
                                        foreach (int id in sIDs)
                                        {
                                            if (id <= 600)
                                            {
                                                SRefData sr = sMng.Get(id);
                                                if (sr != null && sr.ProjType == SRefPrjType.SP_PrjZone)
                                                {
                                                    string zoneTypeOrScale = GetZoneTypeOrScale(sr);
                                                    if (!zoneTypeOrScaleList.Contains(zoneTypeOrScale))
                                                    {
                                                        zoneTypeOrScaleList.Add(zoneTypeOrScale);
                                                        // A Rate of exactly 1 labels the group as a zone
                                                        // type; any other rate labels it as a standard
                                                        // scale.
                                                        dataTable.Rows.Add(bitmapType, zoneTypeOrScale, sr.Rate == 1 ? Resources.String_ZoneType : Resources.String_StandardScale);
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                                else if (tag is SRefPrjType)
                                {
                                    List<int> sIDs = sMng.GetSRefIDs(SRefType.SRT_NormalCoordinate);
                                    SRefPrjType prjType = (SRefPrjType)tag;
                                    // The zone projection gets an extra ellipsoid level, listing
                                    // distinct ellipsoids among zone references. Any other
                                    // projection type lists its references straight away.
                                    if (prjType == SRefPrjType.SP_PrjZone)
                                    {
                                        List<SRefEPType> spheroidList = new List<SRefEPType>();
                                        foreach (int id in sIDs)
                                        {
                                            if (id <= 600)
                                            {
                                                SRefData sr = sMng.Get(id);
                                                if (sr != null && sr.ProjType == SRefPrjType.SP_PrjZone)
                                                {
                                                    SRefEPType spheroid = sr.Spheroid;
                                                    if (!spheroidList.Contains(spheroid))
                                                    {
                                                        spheroidList.Add(spheroid);
                                                        dataTable.Rows.Add(bitmapType, LanguageConvert.SRefEPTypeConvert(spheroid), Resources.String_ReferenceEllipsoid);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (int id in sIDs)
                                        {
                                            if (id <= 600)
                                            {
                                                SRefData sr = sMng.Get(id);
                                                if (sr != null && sr.ProjType == prjType)
                                                {
                                                    dataTable.Rows.Add(bitmapDetail, sr.SRSName, LanguageConvert.SRefPrjTypeConvert(prjType));
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // This is the leaf below an ellipsoid folder, so the parent
                                    // Tag is cast to SRefEPType and only zone projection
                                    // references on that ellipsoid are considered.
                                    List<int> sIDs = sMng.GetSRefIDs(SRefType.SRT_NormalCoordinate);
                                    foreach (int id in sIDs)
                                    {
                                        if (id <= 600)
                                        {
                                            SRefData sr = sMng.Get(id);
                                            if (sr != null && sr.ProjType == SRefPrjType.SP_PrjZone && sr.Spheroid == (SRefEPType)selTrNode.ParentNode.Tag)
                                            {
                                                // A zone type tag matches only references with Rate
                                                // 1 and the same ZoneType. A double tag matches by
                                                // Rate; for example, a tag of 2.0 lists the zone
                                                // references whose Rate is 2.0.
                                                if ((tag is SRefZoneType && sr.Rate == 1 && sr.ZoneType == (SRefZoneType)tag) || (tag is double && sr.Rate == (double)tag))
                                                {
                                                    dataTable.Rows.Add(bitmapDetail, sr.SRSName, LanguageConvert.SRefPrjTypeConvert(sr.ProjType));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (str == Resources.String_SpatialData)
                        {
                            // A class type folder carries the DataBase in its own Tag, and column
                            // 2 holds the ID passed to both the count and AddClsDatas.
                            DataBase cgdb = selTrNode.Tag as DataBase;
                            if (cgdb != null)
                            {
                                int submasterID = (int)selTrNode[2];
                                string xclsTypeAlias = selTrNode[0] as string;
                                // The folder's display text is converted back to an XClsType, so
                                // the count and the rows cover only that one class type.
                                XClsType type = LanguageConvert.XClsTypeConvert(xclsTypeAlias);
                                labelControl1.Tag = cgdb.GetXclsNum(type, submasterID);
                                labelControl1.Text = xclsTypeAlias + ": " + labelControl1.Tag + Resources.String_Datas;
                                AddClsDatas(cgdb, (int)selTrNode[2], LanguageConvert.XClsTypeConvert(selTrNode[0] as string));
                            }
                            else
                            {
                                // Otherwise the node is a dataset whose DataBase sits on its
                                // parent. The dataset ID in column 2 scopes the count and the
                                // rows.
                                cgdb = selTrNode.ParentNode.Tag as DataBase;
                                if (cgdb != null)
                                {
                                    int featdsID = (int)selTrNode[2];
                                    int count = 0;
                                    // The dataset count sums a different set of five types from
                                    // the category count, and includes Topology.
                                    foreach (XClsType type in new XClsType[] { XClsType.XCLS_FeatureClass, XClsType.XCLS_ParcelClass, XClsType.XCLS_RasterCatalog, XClsType.XCLS_RasterClass, XClsType.XCLS_Topology })
                                    {
                                        count += cgdb.GetXclsNum(type, featdsID);
                                    }
                                    labelControl1.Tag = count;
                                    // A dataset shown as "Roads" with ID 5 and 7 classes yields
                                    // "Roads(ID=5): 7" followed by the Datas suffix.
                                    labelControl1.Text = selTrNode[0] as string + "(ID=" + featdsID + "): " + labelControl1.Tag + Resources.String_Datas;
                                    CreateSubNodeWithoutExpand(selTrNode);
                                    string str1 = selTrNode.ParentNode[0] as string;
                                    // Rows for the dataset's classes are added only when the
                                    // parent node's text is the FeatureDataset name; other parents
                                    // show just the caption.
                                    if (str1 == Resources.String_FeatureDataset)
                                    {
                                        //数据集下操作
                                        foreach (TreeListNode subNode in selTrNode.Nodes)
                                        {
                                            AddClsDatas(cgdb, featdsID, LanguageConvert.XClsTypeConvert(subNode[0] as string));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //仅空间数据节点下显示创建时间和修改时间列
                {
                    // Levels 0 and 1 never show the time columns, because the flag stays false
                    // unless the selection is at level 2 or deeper.
                    bool isFeat = false;
                    if (level >= 2)
                    {
                        TreeListNode node = GetTrNodeOnLevel2(selTrNode);
                        // The as cast binds tighter than ==, so the level 2 ancestor's text is
                        // compared with the Spatial data name. A null ancestor leaves the flag
                        // false.
                        isFeat = (node != null && node[0] as string == Resources.String_SpatialData);
                    }
                    // Both time columns are shown or hidden together, on every call that has a
                    // selected node.
                    gridColumn_MdTime.Visible = isFeat;
                    gridColumn_CrtTime.Visible = isFeat;
                }
            }
        }
    }
}
