/*
 * Fills the preview gallery for the tree node held in selTrNode and picks what to show from that
 * node's depth: Level 0 reads a Server from the Tag, Level 1 a DataBase, Level 2 a named category
 * under a database, and deeper levels whatever sits below a category. All group and item building
 * runs between BeginUpdate and EndUpdate on galleryControl1.Gallery. It draws on node Tags, child
 * nodes, the database's SpatialRefMng and helpers such as CreateCaptionControl,
 * CreateSubNodeWithoutExpand, GetGalleryItemGroup and the Append…GalleryGroup methods. Spatial
 * reference records are split at ID 600: IDs up to 600 appear under their own type, and higher IDs
 * join the SRT_NULL group. Spatial data branches also write an item count to labelControl1 and
 * collect ThreadData, which goes to threadDrawImage only once the gallery update has closed.
 */
namespace RalteTec.GDBManager
{
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class PreviewDatasView : XtraUserControl
    {
        /// <summary>
        /// Returns nothing; its work is the groups and items it adds to the gallery, the text and
        /// Tag it sets on labelControl1, and the ThreadData it queues on threadDrawImage. The
        /// result depends only on selTrNode and on what the node's Tag, its parent and ancestor
        /// Tags, and its child nodes hold at call time.
        /// </summary>
        private void ShowPreviewData()
        {
            // Collects the ThreadData returned by CreateDataItemsByItemName in the spatial data
            // branches. It is held until the end of the method so that nothing reaches
            // threadDrawImage while the gallery is still inside BeginUpdate.
            List<ThreadData> contents = new List<ThreadData>();
            // Batches the many Groups.Add and Items.Add calls below into one update. The matching
            // EndUpdate is at the end of the method, and no branch returns early, so every normal
            // path reaches it.
            this.galleryControl1.Gallery.BeginUpdate();
            // When no node is selected, the method skips straight to EndUpdate and RefreshGallery,
            // adds no groups and queues no ThreadData.
            if (this.selTrNode != null)
            {
                // These two locals are shared by every branch, and each branch assigns a new group
                // or item to them before use. A value left from an earlier step is never relied
                // on.
                GalleryItemGroup group;
                GalleryItem newItem;
                // Tree depth counted from the root: 0 is a server, 1 a database, 2 a category node
                // under a database, and 3 or more anything deeper. Each value selects one branch
                // below.
                int level = this.selTrNode.Level;
                if (level == 0)
                {
                    // The as-cast yields null when the Tag holds no Server. The server group is
                    // still added in that case, but it stays empty because of the check further
                    // down.
                    RalteTec.GeoDataBase.Server server = this.selTrNode.Tag as RalteTec.GeoDataBase.Server;
                    string caption = this.selTrNode[0] as string;
                    // The caption starts as the node's column-0 text and the icon starts as the
                    // error image. Both are replaced only when login information is found for the
                    // server.
                    Image image = RalteTec.Desktop.Resources.Png_GDBServerError_32;
                    string sPwd = null;
                    string sUser = null;
                    // The server's name and normal icon are used only when server is non-null and
                    // GetLogInfo returns true for its SvrName. Otherwise the group keeps the tree
                    // caption and the error icon.
                    if ((server != null) && RalteTec.GeoDataBase.Server.GetLogInfo(server.SvrName, out sPwd, out sUser))
                    {
                        caption = server.SvrName;
                        image = RalteTec.Desktop.Resources.Png_GDBServer_32;
                    }
                    // Every gallery group in this method is built the same way: caption, caption
                    // shown at the bottom, a caption control from CreateCaptionControl, and
                    // sometimes a Tag.
                    group = new GalleryItemGroup();
                    group.Caption = caption;
                    group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                    // The third argument to CreateCaptionControl changes with the kind of group.
                    // This method passes "dataSourcePopMenu", "spaceDataPopMenu",
                    // "defSrefPopMenu", "fdsSubPopMenu" or an empty string.
                    group.CaptionControl = this.CreateCaptionControl(caption, image, "dataSourcePopMenu");
                    // The group's Tag holds the Server object itself, or null when the node's Tag
                    // was not a Server.
                    group.Tag = server;
                    this.galleryControl1.Gallery.Groups.Add(group);
                    if (server != null)
                    {
                        // Child nodes already present in the tree are preferred. The server is
                        // asked for its database IDs only when the node has no children yet.
                        if (this.selTrNode.Nodes.Count > 0)
                        {
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.selTrNode.Nodes)
                            {
                                newItem = new GalleryItem();
                                newItem.Caption = node[0] as string;
                                // The tree node's state image decides the gallery icon. A child
                                // whose StateImageIndex is 2 gets ImageIndex 0, and any other
                                // value, such as 0 or 1, gets ImageIndex 1.
                                newItem.ImageIndex = (node.StateImageIndex == 2) ? 0 : 1;
                                group.Items.Add(newItem);
                            }
                        }
                        else
                        {
                            // This is the fallback when the tree has no children. Every database
                            // ID from the server is listed by GetDBName with ImageIndex 0. A null
                            // ID list leaves the group empty.
                            List<int> gDBIDs = server.GDBIDs;
                            if (gDBIDs != null)
                            {
                                foreach (int gdbID in gDBIDs)
                                {
                                    string dbName = server.GetDBName(gdbID);
                                    GalleryItem item = new GalleryItem();
                                    item.Caption = dbName;
                                    item.ImageIndex = 0;
                                    group.Items.Add(item);
                                }
                            }
                        }
                    }
                }
                else if (level == 1)
                {
                    // The label combines column 0 and column 2 of the node. For example, a
                    // database named "Survey" with ID 5 reads "Survey(ID=5)".
                    this.labelControl1.Text = (this.selTrNode[0] as string) + "(ID=" + this.selTrNode[2] + ")";
                    RalteTec.GeoDataBase.DataBase database = this.selTrNode.Tag as RalteTec.GeoDataBase.DataBase;
                    // A database already opened and stored in the node's Tag is reused. Only when
                    // the Tag holds none is it opened through the parent Server, with column 2
                    // cast to int as the database ID.
                    if (database == null)
                    {
                        database = (this.selTrNode.ParentNode.Tag as RalteTec.GeoDataBase.Server).OpenGDB((int) this.selTrNode[2]);
                    }
                    // A database that is null or not opened produces no groups, and only the label
                    // above changes.
                    if ((database != null) && database.HasOpened)
                    {
                        // Called before the loop so that selTrNode.Nodes is read only after
                        // CreateSubNodeWithoutExpand has acted on the node.
                        this.CreateSubNodeWithoutExpand(this.selTrNode);
                        for (int i = 0; i < this.selTrNode.Nodes.Count; i++)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode childNode = this.selTrNode.Nodes[i];
                            string childName = childNode[0] as string;
                            // Each child is matched by its caption against resource strings. A
                            // child whose caption matches none of the five adds nothing.
                            if (childName == RalteTec.GDBManager.Plugin.Properties.Resources.String_SRS)
                            {
                                group = new GalleryItemGroup();
                                group.Caption = childName;
                                group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                // The spatial reference group passes an empty menu name, unlike
                                // the spatial data group below.
                                group.CaptionControl = this.CreateCaptionControl(childName, RalteTec.Desktop.Resources.Png_SRef_32, "");
                                group.Tag = childName;
                                this.galleryControl1.Gallery.Groups.Add(group);
                                RalteTec.GeoDataBase.SpatialRefMng spatialRefMng = database.SpatialRefMng;
                                // Enum.GetValues returns one entry for each named member, so two
                                // names with the same underlying value would give that value
                                // twice. Distinct keeps one entry per value, so a type is never
                                // listed twice.
                                foreach (RalteTec.GeoObjects.SpatialRef.SRefType srefType in Enum.GetValues(typeof(RalteTec.GeoObjects.SpatialRef.SRefType)).Cast<RalteTec.GeoObjects.SpatialRef.SRefType>().Distinct())
                                {
                                    // SRT_NULL is left out of this loop on purpose. It is always
                                    // added as the last item after the loop.
                                    if (srefType != RalteTec.GeoObjects.SpatialRef.SRefType.SRT_NULL)
                                    {
                                        List<int> sRefIDs = spatialRefMng.GetSRefIDs(srefType);
                                        if ((sRefIDs != null) && (sRefIDs.Count > 0))
                                        {
                                            foreach (int srefID in sRefIDs)
                                            {
                                                // This only checks whether a type has a record with
                                                // ID 600 or less. The first such ID adds one item
                                                // for the type and the break stops the scan. For IDs
                                                // {700, 12, 40}, 700 is skipped, 12 adds the item,
                                                // and 40 is never read.
                                                if (srefID <= 600)
                                                {
                                                    newItem = new GalleryItem();
                                                    newItem.Caption = RalteTec.UI.Controls.LanguageConvert.SRefTypeConvert(srefType);
                                                    newItem.ImageIndex = 2;
                                                    group.Items.Add(newItem);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Added without any check, so the spatial reference group always
                                // has at least this one item and is never removed by
                                // RemoveEmptyGalleryGroup below.
                                newItem = new GalleryItem();
                                newItem.Caption = RalteTec.UI.Controls.LanguageConvert.SRefTypeConvert(RalteTec.GeoObjects.SpatialRef.SRefType.SRT_NULL);
                                newItem.ImageIndex = 2;
                                group.Items.Add(newItem);
                            }
                            else if (childName == RalteTec.GDBManager.Plugin.Properties.Resources.String_SpatialData)
                            {
                                group = new GalleryItemGroup();
                                group.Caption = childName;
                                group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                group.CaptionControl = this.CreateCaptionControl(childName, RalteTec.Desktop.Resources.Png_SpacialData_32, "spaceDataPopMenu");
                                group.Tag = childName;
                                this.galleryControl1.Gallery.Groups.Add(group);
                                // The spatial data child's own sub-nodes are created before they
                                // are listed. Each sub-node becomes one item with ImageIndex 4.
                                this.CreateSubNodeWithoutExpand(childNode);
                                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in childNode.Nodes)
                                {
                                    newItem = new GalleryItem();
                                    newItem.Caption = subNode[0] as string;
                                    newItem.ImageIndex = 4;
                                    group.Items.Add(newItem);
                                }
                            }
                            else if (childName == RalteTec.GDBManager.Plugin.Properties.Resources.String_Domain)
                            {
                                // Domain, rule and log categories are built entirely by their
                                // Append…GalleryGroup helpers, which receive the caption and the
                                // child node.
                                this.AppendDomainGalleryGroup(childName, childNode);
                            }
                            else if (childName == RalteTec.GDBManager.Plugin.Properties.Resources.String_Rule)
                            {
                                this.AppendRuleGalleryGroup(childName, childNode);
                            }
                            else if (childName == RalteTec.GDBManager.Plugin.Properties.Resources.String_DataBaseLog)
                            {
                                this.AppendDBLogGalleryGroup(childName, childNode);
                            }
                        }
                        // Runs after every child is processed. It can drop the spatial data group
                        // when that child had no sub-nodes, but never the spatial reference group,
                        // which always carries its SRT_NULL item.
                        this.RemoveEmptyGalleryGroup();
                    }
                }
                else if (level == 2)
                {
                    // At this level the database is taken only from the parent node's Tag and is
                    // never opened here. If that Tag holds no DataBase, nothing is shown.
                    RalteTec.GeoDataBase.DataBase database = this.selTrNode.ParentNode.Tag as RalteTec.GeoDataBase.DataBase;
                    if (database != null)
                    {
                        string nodeName = this.selTrNode[0] as string;
                        if (nodeName == RalteTec.GDBManager.Plugin.Properties.Resources.String_SRS)
                        {
                            RalteTec.GeoDataBase.SpatialRefMng spatialRefMng = database.SpatialRefMng;
                            // Builds one group for each non-null type that has records. The
                            // SRT_NULL group is built separately after this loop.
                            foreach (RalteTec.GeoObjects.SpatialRef.SRefType srefType in Enum.GetValues(typeof(RalteTec.GeoObjects.SpatialRef.SRefType)).Cast<RalteTec.GeoObjects.SpatialRef.SRefType>().Distinct())
                            {
                                if (srefType != RalteTec.GeoObjects.SpatialRef.SRefType.SRT_NULL)
                                {
                                    List<int> srefIDs = spatialRefMng.GetSRefIDs(srefType);
                                    if ((srefIDs != null) && (srefIDs.Count > 0))
                                    {
                                        // The group is built before it is known whether it will
                                        // get items. It joins the gallery only if at least one
                                        // item was added.
                                        group = new GalleryItemGroup();
                                        group.Caption = RalteTec.UI.Controls.LanguageConvert.SRefTypeConvert(srefType);
                                        group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                        group.CaptionControl = this.CreateCaptionControl(RalteTec.UI.Controls.LanguageConvert.SRefTypeConvert(srefType), RalteTec.Desktop.Resources.Png_SRefGeoFolder_32, "");
                                        switch (srefType)
                                        {
                                            case RalteTec.GeoObjects.SpatialRef.SRefType.SRT_GEO:
                                            {
                                                // Geographic records are not listed one by one. They
                                                // are reduced to one item per distinct spheroid,
                                                // tagged with that spheroid. For three records with
                                                // spheroids A, A and B, the group gets two items, A
                                                // and B.
                                                List<RalteTec.GeoObjects.SpatialRef.SRefEPType> spheroids = new List<RalteTec.GeoObjects.SpatialRef.SRefEPType>();
                                                foreach (int srefID in srefIDs)
                                                {
                                                    // The same 600 limit applies in all three cases of
                                                    // this switch. Records above it are listed in the
                                                    // SRT_NULL group built below.
                                                    if (srefID <= 600)
                                                    {
                                                        RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                                        if (srefData != null)
                                                        {
                                                            RalteTec.GeoObjects.SpatialRef.SRefEPType spheroid = srefData.Spheroid;
                                                            if (!spheroids.Contains(spheroid))
                                                            {
                                                                spheroids.Add(spheroid);
                                                                newItem = new GalleryItem();
                                                                newItem.Caption = RalteTec.UI.Controls.LanguageConvert.SRefEPTypeConvert(spheroid);
                                                                newItem.ImageIndex = 2;
                                                                newItem.Tag = spheroid;
                                                                group.Items.Add(newItem);
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                            case RalteTec.GeoObjects.SpatialRef.SRefType.SRT_PRJ:
                                            {
                                                // Projected records are reduced the same way, to one
                                                // item per distinct projection type, tagged with
                                                // that type.
                                                List<RalteTec.GeoObjects.SpatialRef.SRefPrjType> projTypes = new List<RalteTec.GeoObjects.SpatialRef.SRefPrjType>();
                                                foreach (int srefID in srefIDs)
                                                {
                                                    if (srefID <= 600)
                                                    {
                                                        RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                                        if (srefData != null)
                                                        {
                                                            RalteTec.GeoObjects.SpatialRef.SRefPrjType projType = srefData.ProjType;
                                                            if (!projTypes.Contains(projType))
                                                            {
                                                                projTypes.Add(projType);
                                                                newItem = new GalleryItem();
                                                                newItem.Caption = RalteTec.UI.Controls.LanguageConvert.SRefPrjTypeConvert(projType);
                                                                newItem.ImageIndex = 2;
                                                                newItem.Tag = projType;
                                                                group.Items.Add(newItem);
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                            default:
                                                // Every other type lists each record by its SRSName
                                                // with ImageIndex 3, and the item's Tag holds the
                                                // SRefData itself.
                                                foreach (int srefID in srefIDs)
                                                {
                                                    if (srefID <= 600)
                                                    {
                                                        RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                                        if (srefData != null)
                                                        {
                                                            newItem = new GalleryItem();
                                                            newItem.Caption = srefData.SRSName;
                                                            newItem.ImageIndex = 3;
                                                            newItem.Tag = srefData;
                                                            group.Items.Add(newItem);
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                        // A type whose IDs are all above 600 leaves this group
                                        // empty, so the group is not added. Those records still
                                        // appear in the SRT_NULL group.
                                        if (group.Items.Count > 0)
                                        {
                                            this.galleryControl1.Gallery.Groups.Add(group);
                                        }
                                    }
                                }
                            }
                            // Catch-all group captioned with the SRT_NULL type name and given
                            // "defSrefPopMenu". Unlike the groups above, it has no Tag.
                            group = new GalleryItemGroup();
                            group.Caption = RalteTec.UI.Controls.LanguageConvert.SRefTypeConvert(RalteTec.GeoObjects.SpatialRef.SRefType.SRT_NULL);
                            group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                            group.CaptionControl = this.CreateCaptionControl(RalteTec.UI.Controls.LanguageConvert.SRefTypeConvert(RalteTec.GeoObjects.SpatialRef.SRefType.SRT_NULL), RalteTec.Desktop.Resources.Png_SRefGeoFolder_32, "defSrefPopMenu");
                            // Records of the SRT_NULL type are listed with no ID limit.
                            List<int> userSRefIDs = spatialRefMng.GetSRefIDs(RalteTec.GeoObjects.SpatialRef.SRefType.SRT_NULL);
                            if ((userSRefIDs != null) && (userSRefIDs.Count > 0))
                            {
                                foreach (int srefID in userSRefIDs)
                                {
                                    RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                    if (srefData != null)
                                    {
                                        newItem = new GalleryItem();
                                        newItem.Caption = srefData.SRSName;
                                        newItem.ImageIndex = 3;
                                        newItem.Tag = srefData;
                                        group.Items.Add(newItem);
                                    }
                                }
                            }
                            // A second pass over the other types picks only IDs above 600, the
                            // exact complement of the limit used above. A geographic record with
                            // ID 5 counts toward its spheroid item, while one with ID 601 is
                            // listed here by its SRSName.
                            foreach (RalteTec.GeoObjects.SpatialRef.SRefType srefType in Enum.GetValues(typeof(RalteTec.GeoObjects.SpatialRef.SRefType)).Cast<RalteTec.GeoObjects.SpatialRef.SRefType>().Distinct())
                            {
                                if (srefType != RalteTec.GeoObjects.SpatialRef.SRefType.SRT_NULL)
                                {
                                    List<int> srefIDs = spatialRefMng.GetSRefIDs(srefType);
                                    if ((srefIDs != null) && (srefIDs.Count > 0))
                                    {
                                        foreach (int srefID in srefIDs)
                                        {
                                            if (srefID > 600)
                                            {
                                                RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                                if (srefData != null)
                                                {
                                                    newItem = new GalleryItem();
                                                    newItem.Caption = srefData.SRSName;
                                                    newItem.ImageIndex = 3;
                                                    newItem.Tag = srefData;
                                                    group.Items.Add(newItem);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Added only when at least one record was found, so a database with
                            // neither SRT_NULL records nor IDs above 600 shows no such group.
                            if (group.Items.Count > 0)
                            {
                                this.galleryControl1.Gallery.Groups.Add(group);
                            }
                        }
                        else if (nodeName == RalteTec.GDBManager.Plugin.Properties.Resources.String_SpatialData)
                        {
                            // Sums GetXclsNum over these eight class types, with 0 as the second
                            // argument. The total is kept in labelControl1.Tag and shown in the
                            // label text after the node caption.
                            int dataCount = 0;
                            foreach (RalteTec.GeoDataBase.XClsType clsType in new RalteTec.GeoDataBase.XClsType[] { RalteTec.GeoDataBase.XClsType.FT_REGION, RalteTec.GeoDataBase.XClsType.FT_MD_POINT, RalteTec.GeoDataBase.XClsType.FT_LINE, RalteTec.GeoDataBase.XClsType.FT_POINT, RalteTec.GeoDataBase.XClsType.FT_TEXT, RalteTec.GeoDataBase.XClsType.FT_GRID_CATALOG, RalteTec.GeoDataBase.XClsType.FT_IMG_CATALOG, RalteTec.GeoDataBase.XClsType.FT_IMG_MOSAIC })
                            {
                                dataCount += database.GetXclsNum(clsType, 0);
                            }
                            this.labelControl1.Tag = dataCount;
                            this.labelControl1.Text = nodeName + ": " + this.labelControl1.Tag + RalteTec.GDBManager.Plugin.Properties.Resources.String_Datas;
                            // Sub-nodes are created first. Then each sub-node's caption is passed
                            // with 0 to CreateDataItemsByItemName, and the ThreadData it returns
                            // is collected for the end of the method.
                            this.CreateSubNodeWithoutExpand(this.selTrNode);
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in this.selTrNode.Nodes)
                            {
                                contents.AddRange(this.CreateDataItemsByItemName(database, 0, subNode[0] as string));
                            }
                            // Groups left empty are removed. If none remain, a single empty
                            // spatial data group is added, so the gallery still has a caption
                            // control with "spaceDataPopMenu".
                            this.RemoveEmptyGalleryGroup();
                            if (this.galleryControl1.Gallery.Groups.Count == 0)
                            {
                                group = new GalleryItemGroup();
                                group.Caption = RalteTec.GDBManager.Plugin.Properties.Resources.String_SpatialData;
                                group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                group.CaptionControl = this.CreateCaptionControl(RalteTec.GDBManager.Plugin.Properties.Resources.String_SpatialData, RalteTec.Desktop.Resources.Png_SpacialData_32, "spaceDataPopMenu");
                                group.Tag = RalteTec.GDBManager.Plugin.Properties.Resources.String_SpatialData;
                                this.galleryControl1.Gallery.Groups.Add(group);
                            }
                        }
                        else if (nodeName == RalteTec.GDBManager.Plugin.Properties.Resources.String_Domain)
                        {
                            // For a selected domain, rule or log category, the same helpers as at
                            // Level 1 are called with the selected node itself.
                            this.AppendDomainGalleryGroup(nodeName, this.selTrNode);
                        }
                        else if (nodeName == RalteTec.GDBManager.Plugin.Properties.Resources.String_Rule)
                        {
                            this.AppendRuleGalleryGroup(nodeName, this.selTrNode);
                        }
                        else if (nodeName == RalteTec.GDBManager.Plugin.Properties.Resources.String_DataBaseLog)
                        {
                            this.AppendDBLogGalleryGroup(nodeName, this.selTrNode);
                        }
                    }
                }
                else
                {
                    // At depth 3 or more, the branch is chosen by the caption of the node returned
                    // by GetTrNodeOnLevel2, not by the selected node's own caption.
                    DevExpress.XtraTreeList.Nodes.TreeListNode trNodeOnLevel = this.GetTrNodeOnLevel2(this.selTrNode);
                    string level2Name = trNodeOnLevel[0] as string;
                    if (level2Name == RalteTec.GDBManager.Plugin.Properties.Resources.String_SRS)
                    {
                        // In this branch the DataBase is read from that returned node's own Tag,
                        // whereas the Level 2 branch reads the parent's Tag.
                        RalteTec.GeoDataBase.DataBase database = trNodeOnLevel.Tag as RalteTec.GeoDataBase.DataBase;
                        if (database != null)
                        {
                            RalteTec.GeoDataBase.SpatialRefMng spatialRefMng = database.SpatialRefMng;
                            // What is shown depends on the runtime type of the selected node's
                            // Tag: a reference type, a spheroid, a projection type, or anything
                            // else, such as a zone type or a double.
                            object nodeTag = this.selTrNode.Tag;
                            if (nodeTag is RalteTec.GeoObjects.SpatialRef.SRefType)
                            {
                                RalteTec.GeoObjects.SpatialRef.SRefType srefType = (RalteTec.GeoObjects.SpatialRef.SRefType) nodeTag;
                                List<int> srefIDs = spatialRefMng.GetSRefIDs(srefType);
                                if ((srefIDs != null) && (srefIDs.Count > 0))
                                {
                                    switch (srefType)
                                    {
                                        // Geographic records with IDs up to 600 are grouped by
                                        // spheroid. GetGalleryItemGroup looks up an existing group
                                        // by caption, so records that share a spheroid land in one
                                        // group, and each record is listed by its SRSName.
                                        case RalteTec.GeoObjects.SpatialRef.SRefType.SRT_GEO:
                                            foreach (int srefID in srefIDs)
                                            {
                                                if (srefID <= 600)
                                                {
                                                    RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                                    if (srefData != null)
                                                    {
                                                        RalteTec.GeoObjects.SpatialRef.SRefEPType spheroid = srefData.Spheroid;
                                                        string groupName = RalteTec.UI.Controls.LanguageConvert.SRefEPTypeConvert(spheroid);
                                                        group = this.GetGalleryItemGroup(groupName);
                                                        if (group == null)
                                                        {
                                                            group = new GalleryItemGroup();
                                                            group.Caption = groupName;
                                                            group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                                            group.CaptionControl = this.CreateCaptionControl(groupName, RalteTec.Desktop.Resources.Png_SRefGeoFolder_32, "");
                                                            this.galleryControl1.Gallery.Groups.Add(group);
                                                        }
                                                        newItem = new GalleryItem();
                                                        newItem.Caption = srefData.SRSName;
                                                        newItem.ImageIndex = 3;
                                                        newItem.Tag = srefData;
                                                        group.Items.Add(newItem);
                                                    }
                                                }
                                            }
                                            break;

                                        case RalteTec.GeoObjects.SpatialRef.SRefType.SRT_PRJ:
                                            foreach (int srefID in srefIDs)
                                            {
                                                if (srefID <= 600)
                                                {
                                                    RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                                    if (srefData != null)
                                                    {
                                                        RalteTec.GeoObjects.SpatialRef.SRefPrjType projType = srefData.ProjType;
                                                        // Projected records are grouped by projection type,
                                                        // found or created by caption in the same way as the
                                                        // spheroid groups.
                                                        string groupName = RalteTec.UI.Controls.LanguageConvert.SRefPrjTypeConvert(projType);
                                                        group = this.GetGalleryItemGroup(groupName);
                                                        if (group == null)
                                                        {
                                                            group = new GalleryItemGroup();
                                                            group.Caption = groupName;
                                                            group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                                            group.CaptionControl = this.CreateCaptionControl(groupName, RalteTec.Desktop.Resources.Png_SRefGeoFolder_32, "");
                                                            this.galleryControl1.Gallery.Groups.Add(group);
                                                        }
                                                        // Records whose projection is not SRPT_DEGREE are
                                                        // listed one by one. SRPT_DEGREE records are
                                                        // collapsed into one item per spheroid inside their
                                                        // group, found by caption through GetGalleryItem and
                                                        // tagged with the spheroid.
                                                        if (projType != RalteTec.GeoObjects.SpatialRef.SRefPrjType.SRPT_DEGREE)
                                                        {
                                                            newItem = new GalleryItem();
                                                            newItem.Caption = srefData.SRSName;
                                                            newItem.ImageIndex = 3;
                                                            newItem.Tag = srefData;
                                                            group.Items.Add(newItem);
                                                        }
                                                        else
                                                        {
                                                            RalteTec.GeoObjects.SpatialRef.SRefEPType spheroid = srefData.Spheroid;
                                                            string itemName = RalteTec.UI.Controls.LanguageConvert.SRefEPTypeConvert(spheroid);
                                                            GalleryItem galleryItem = this.GetGalleryItem(group, itemName);
                                                            if (galleryItem == null)
                                                            {
                                                                galleryItem = new GalleryItem();
                                                                galleryItem.Caption = itemName;
                                                                galleryItem.ImageIndex = 2;
                                                                galleryItem.Tag = spheroid;
                                                                group.Items.Add(galleryItem);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        // Built the same way as the Level 2 catch-all group, but
                                        // this group is added before it is filled, so it stays in
                                        // the gallery even when empty. srefIDs is reassigned in
                                        // the loop over the other types.
                                        case RalteTec.GeoObjects.SpatialRef.SRefType.SRT_NULL:
                                            group = new GalleryItemGroup();
                                            group.Caption = RalteTec.UI.Controls.LanguageConvert.SRefTypeConvert((RalteTec.GeoObjects.SpatialRef.SRefType) nodeTag);
                                            group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                            group.CaptionControl = this.CreateCaptionControl(RalteTec.UI.Controls.LanguageConvert.SRefTypeConvert((RalteTec.GeoObjects.SpatialRef.SRefType) nodeTag).ToString(), RalteTec.Desktop.Resources.Png_SRefGeoFolder_32, "defSrefPopMenu");
                                            this.galleryControl1.Gallery.Groups.Add(group);
                                            foreach (int srefID in srefIDs)
                                            {
                                                RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                                if (srefData != null)
                                                {
                                                    newItem = new GalleryItem();
                                                    newItem.Caption = srefData.SRSName;
                                                    newItem.ImageIndex = 3;
                                                    newItem.Tag = srefData;
                                                    group.Items.Add(newItem);
                                                }
                                            }
                                            // As at Level 2, the other types add only their IDs
                                            // above 600, so every record appears either under its
                                            // own type or here, never in both places.
                                            foreach (RalteTec.GeoObjects.SpatialRef.SRefType otherType in Enum.GetValues(typeof(RalteTec.GeoObjects.SpatialRef.SRefType)).Cast<RalteTec.GeoObjects.SpatialRef.SRefType>().Distinct())
                                            {
                                                if (otherType != RalteTec.GeoObjects.SpatialRef.SRefType.SRT_NULL)
                                                {
                                                    srefIDs = spatialRefMng.GetSRefIDs(otherType);
                                                    if ((srefIDs != null) && (srefIDs.Count > 0))
                                                    {
                                                        foreach (int srefID in srefIDs)
                                                        {
                                                            if (srefID > 600)
                                                            {
                                                                RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                                                if (srefData != null)
                                                                {
                                                                    newItem = new GalleryItem();
                                                                    newItem.Caption = srefData.SRSName;
                                                                    newItem.ImageIndex = 3;
                                                                    newItem.Tag = srefData;
                                                                    group.Items.Add(newItem);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        // Any other reference type gets one group captioned with
                                        // the type name, listing its records with IDs up to 600 by
                                        // SRSName.
                                        default:
                                            group = new GalleryItemGroup();
                                            group.Caption = RalteTec.UI.Controls.LanguageConvert.SRefTypeConvert((RalteTec.GeoObjects.SpatialRef.SRefType) nodeTag);
                                            group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                            group.CaptionControl = this.CreateCaptionControl(RalteTec.UI.Controls.LanguageConvert.SRefTypeConvert((RalteTec.GeoObjects.SpatialRef.SRefType) nodeTag).ToString(), RalteTec.Desktop.Resources.Png_SRefGeoFolder_32, "");
                                            this.galleryControl1.Gallery.Groups.Add(group);
                                            foreach (int srefID in srefIDs)
                                            {
                                                if (srefID <= 600)
                                                {
                                                    RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                                    if (srefData != null)
                                                    {
                                                        newItem = new GalleryItem();
                                                        newItem.Caption = srefData.SRSName;
                                                        newItem.ImageIndex = 3;
                                                        newItem.Tag = srefData;
                                                        group.Items.Add(newItem);
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            else if (nodeTag is RalteTec.GeoObjects.SpatialRef.SRefEPType)
                            {
                                // A spheroid node whose parent is tagged with a reference type is
                                // shown as one group holding the parent type's records with that
                                // spheroid. Any other parent leads to the SRPT_DEGREE path in the
                                // else branch.
                                if (this.selTrNode.ParentNode.Tag is RalteTec.GeoObjects.SpatialRef.SRefType)
                                {
                                    RalteTec.GeoObjects.SpatialRef.SRefEPType spheroid = (RalteTec.GeoObjects.SpatialRef.SRefEPType) nodeTag;
                                    string groupName = RalteTec.UI.Controls.LanguageConvert.SRefEPTypeConvert(spheroid);
                                    group = new GalleryItemGroup();
                                    group.Caption = groupName;
                                    group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                    group.CaptionControl = this.CreateCaptionControl(groupName, RalteTec.Desktop.Resources.Png_SRefGeoFolder_32, "");
                                    this.galleryControl1.Gallery.Groups.Add(group);
                                    // IDs are fetched for the parent's type, not for a fixed type,
                                    // and each record up to 600 is kept only when its spheroid
                                    // equals the selected node's spheroid.
                                    List<int> parentSRefIDs = spatialRefMng.GetSRefIDs((RalteTec.GeoObjects.SpatialRef.SRefType) this.selTrNode.ParentNode.Tag);
                                    foreach (int srefID in parentSRefIDs)
                                    {
                                        if (srefID <= 600)
                                        {
                                            RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                            if ((srefData != null) && (srefData.Spheroid == spheroid))
                                            {
                                                newItem = new GalleryItem();
                                                newItem.Caption = srefData.SRSName;
                                                newItem.ImageIndex = 3;
                                                newItem.Tag = srefData;
                                                group.Items.Add(newItem);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Here the spheroid is matched against SRPT_DEGREE projected
                                    // records, which are grouped by the text from
                                    // GetZoneTypeOrScale. Records sharing that text land in the
                                    // same group.
                                    List<int> prjSRefIDs = spatialRefMng.GetSRefIDs(RalteTec.GeoObjects.SpatialRef.SRefType.SRT_PRJ);
                                    foreach (int srefID in prjSRefIDs)
                                    {
                                        if (srefID <= 600)
                                        {
                                            RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                            if (((srefData != null) && (srefData.ProjType == RalteTec.GeoObjects.SpatialRef.SRefPrjType.SRPT_DEGREE)) && (srefData.Spheroid == (RalteTec.GeoObjects.SpatialRef.SRefEPType) nodeTag))
                                            {
                                                string zoneTypeOrScale = this.GetZoneTypeOrScale(srefData);
                                                group = this.GetGalleryItemGroup(zoneTypeOrScale);
                                                if (group == null)
                                                {
                                                    group = new GalleryItemGroup();
                                                    group.Caption = zoneTypeOrScale;
                                                    group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                                    group.CaptionControl = this.CreateCaptionControl(zoneTypeOrScale, RalteTec.Desktop.Resources.Png_SRefGeoFolder_32, "");
                                                    this.galleryControl1.Gallery.Groups.Add(group);
                                                }
                                                newItem = new GalleryItem();
                                                newItem.Caption = srefData.SRSName;
                                                newItem.ImageIndex = 3;
                                                newItem.Tag = srefData;
                                                group.Items.Add(newItem);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nodeTag is RalteTec.GeoObjects.SpatialRef.SRefPrjType)
                            {
                                // IDs for SRT_PRJ are fetched once and used by both paths below.
                                List<int> prjSRefIDs = spatialRefMng.GetSRefIDs(RalteTec.GeoObjects.SpatialRef.SRefType.SRT_PRJ);
                                RalteTec.GeoObjects.SpatialRef.SRefPrjType prjType = (RalteTec.GeoObjects.SpatialRef.SRefPrjType) nodeTag;
                                // A projection type other than SRPT_DEGREE yields one group
                                // listing every record of that exact projection type with an ID up
                                // to 600.
                                if (prjType != RalteTec.GeoObjects.SpatialRef.SRefPrjType.SRPT_DEGREE)
                                {
                                    string groupName = RalteTec.UI.Controls.LanguageConvert.SRefPrjTypeConvert(prjType);
                                    group = new GalleryItemGroup();
                                    group.Caption = groupName;
                                    group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                    group.CaptionControl = this.CreateCaptionControl(groupName, RalteTec.Desktop.Resources.Png_SRefGeoFolder_32, "");
                                    this.galleryControl1.Gallery.Groups.Add(group);
                                    foreach (int srefID in prjSRefIDs)
                                    {
                                        if (srefID <= 600)
                                        {
                                            RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                            if ((srefData != null) && (srefData.ProjType == prjType))
                                            {
                                                newItem = new GalleryItem();
                                                newItem.Caption = srefData.SRSName;
                                                newItem.ImageIndex = 3;
                                                newItem.Tag = srefData;
                                                group.Items.Add(newItem);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // SRPT_DEGREE yields one group per spheroid. Each group holds
                                    // one item per distinct zone-or-scale text, so ten records
                                    // that share a spheroid and a zone give a single item.
                                    foreach (int srefID in prjSRefIDs)
                                    {
                                        if (srefID <= 600)
                                        {
                                            RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                            if ((srefData != null) && (srefData.ProjType == RalteTec.GeoObjects.SpatialRef.SRefPrjType.SRPT_DEGREE))
                                            {
                                                RalteTec.GeoObjects.SpatialRef.SRefEPType spheroid = srefData.Spheroid;
                                                string key = RalteTec.UI.Controls.LanguageConvert.SRefEPTypeConvert(spheroid);
                                                group = this.GetGalleryItemGroup(key);
                                                if (group == null)
                                                {
                                                    group = new GalleryItemGroup();
                                                    group.Caption = key;
                                                    group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                                    group.CaptionControl = this.CreateCaptionControl(key, RalteTec.Desktop.Resources.Png_SRefGeoFolder_32, "");
                                                    this.galleryControl1.Gallery.Groups.Add(group);
                                                }
                                                string zoneTypeOrScale = this.GetZoneTypeOrScale(srefData);
                                                GalleryItem zoneItem = this.GetGalleryItem(group, zoneTypeOrScale);
                                                if (zoneItem == null)
                                                {
                                                    zoneItem = new GalleryItem();
                                                    zoneItem.Caption = zoneTypeOrScale;
                                                    zoneItem.ImageIndex = 2;
                                                    // The item's Tag records what separates the records:
                                                    // the ZoneType when Rate is exactly 1.0, otherwise
                                                    // the Rate as a boxed double. This matches the two
                                                    // tests applied to zone-or-scale nodes in the branch
                                                    // below.
                                                    if (srefData.Rate == 1.0)
                                                    {
                                                        zoneItem.Tag = srefData.ZoneType;
                                                    }
                                                    else
                                                    {
                                                        zoneItem.Tag = srefData.Rate;
                                                    }
                                                    group.Items.Add(zoneItem);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Any other Tag, such as a zone type or a scale, gets one group
                                // named after the node's caption. It holds the SRPT_DEGREE records
                                // whose spheroid equals the parent node's Tag.
                                string groupName = this.selTrNode[0] as string;
                                group = new GalleryItemGroup();
                                group.Caption = groupName;
                                group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                group.CaptionControl = this.CreateCaptionControl(groupName, RalteTec.Desktop.Resources.Png_SRefGeoFolder_32, "");
                                this.galleryControl1.Gallery.Groups.Add(group);
                                List<int> prjSRefIDs = spatialRefMng.GetSRefIDs(RalteTec.GeoObjects.SpatialRef.SRefType.SRT_PRJ);
                                foreach (int srefID in prjSRefIDs)
                                {
                                    if (srefID <= 600)
                                    {
                                        RalteTec.GeoObjects.SpatialRef.SRefData srefData = spatialRefMng.Get(srefID);
                                        if (((srefData != null) && (srefData.ProjType == RalteTec.GeoObjects.SpatialRef.SRefPrjType.SRPT_DEGREE)) && (srefData.Spheroid == (RalteTec.GeoObjects.SpatialRef.SRefEPType) this.selTrNode.ParentNode.Tag))
                                        {
                                            // A zone-type Tag matches records with Rate exactly
                                            // 1.0 and the same ZoneType. A double Tag matches
                                            // records whose Rate equals it exactly, so a node
                                            // tagged 2.0 lists every SRPT_DEGREE record with Rate
                                            // 2.0 and the parent's spheroid.
                                            if (((nodeTag is RalteTec.GeoObjects.SpatialRef.SRefZoneType) && (srefData.Rate == 1.0) && (srefData.ZoneType == ((RalteTec.GeoObjects.SpatialRef.SRefZoneType) nodeTag))) || ((nodeTag is double) && (srefData.Rate == ((double) nodeTag))))
                                            {
                                                newItem = new GalleryItem();
                                                newItem.Caption = srefData.SRSName;
                                                newItem.ImageIndex = 3;
                                                newItem.Tag = srefData;
                                                group.Items.Add(newItem);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (level2Name == RalteTec.GDBManager.Plugin.Properties.Resources.String_SpatialData)
                    {
                        // A node whose own Tag is a DataBase is a single data class. Its count and
                        // data items come from column 2 as the ID and column 0 as the caption.
                        RalteTec.GeoDataBase.DataBase database = this.selTrNode.Tag as RalteTec.GeoDataBase.DataBase;
                        if (database != null)
                        {
                            int nodeID = (int) this.selTrNode[2];
                            string itemName = this.selTrNode[0] as string;
                            // The class type passed to GetXclsNum is found by converting the node
                            // caption with XClsTypeConvert. The caption therefore has to be one
                            // that conversion recognises.
                            this.labelControl1.Tag = database.GetXclsNum(RalteTec.UI.Controls.LanguageConvert.XClsTypeConvert(itemName), nodeID);
                            this.labelControl1.Text = itemName + ": " + this.labelControl1.Tag + RalteTec.GDBManager.Plugin.Properties.Resources.String_Datas;
                            contents.AddRange(this.CreateDataItemsByItemName(database, nodeID, itemName));
                        }
                        else
                        {
                            // Otherwise the node is read as a container under a database. Its
                            // label counts five class types under the ID in column 2, and the
                            // label is set only when column 2 is not null.
                            database = this.selTrNode.ParentNode.Tag as RalteTec.GeoDataBase.DataBase;
                            if ((database != null) && (this.selTrNode[2] != null))
                            {
                                int nodeID = (int) this.selTrNode[2];
                                int dataCount = 0;
                                foreach (RalteTec.GeoDataBase.XClsType clsType in new RalteTec.GeoDataBase.XClsType[] { RalteTec.GeoDataBase.XClsType.FT_MD_POINT, RalteTec.GeoDataBase.XClsType.FT_LINE, RalteTec.GeoDataBase.XClsType.FT_POINT, RalteTec.GeoDataBase.XClsType.FT_TEXT, RalteTec.GeoDataBase.XClsType.FT_CONT_CATALOG })
                                {
                                    dataCount += database.GetXclsNum(clsType, nodeID);
                                }
                                this.labelControl1.Tag = dataCount;
                                // The label adds the ID to the caption. For example, a container
                                // named "Roads" with ID 7 holding 12 items reads "Roads(ID=7): 12"
                                // followed by the String_Datas text.
                                this.labelControl1.Text = (this.selTrNode[0] as string) + "(ID=" + nodeID + "): " + this.labelControl1.Tag + RalteTec.GDBManager.Plugin.Properties.Resources.String_Datas;
                            }
                            // The parent's Tag is read again here, so the sub-nodes are built even
                            // when column 2 was null and the label step above was skipped.
                            database = this.selTrNode.ParentNode.Tag as RalteTec.GeoDataBase.DataBase;
                            if (database != null)
                            {
                                this.CreateSubNodeWithoutExpand(this.selTrNode);
                                // Data items are collected only when the parent node's caption
                                // equals the FeatureDataset resource string. For any other parent,
                                // the sub-nodes are created but nothing is added to the gallery.
                                if ((this.selTrNode.ParentNode[0] as string) == RalteTec.GDBManager.Plugin.Properties.Resources.String_FeatureDataset)
                                {
                                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in this.selTrNode.Nodes)
                                    {
                                        // Every sub-node is requested under this container's ID
                                        // from column 2, not under 0 as in the Level 2 branch.
                                        contents.AddRange(this.CreateDataItemsByItemName(database, (int) this.selTrNode[2], subNode[0] as string));
                                    }
                                    this.RemoveEmptyGalleryGroup();
                                    // Same fallback as at Level 2. If no non-empty group remains,
                                    // one empty group named after the container is added with the
                                    // feature dataset icon and "fdsSubPopMenu".
                                    if (this.galleryControl1.Gallery.Groups.Count == 0)
                                    {
                                        string groupName = this.selTrNode[0] as string;
                                        group = new GalleryItemGroup();
                                        group.Caption = groupName;
                                        group.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                                        group.CaptionControl = this.CreateCaptionControl(groupName, RalteTec.Desktop.Resources.Png_FDs_32, "fdsSubPopMenu");
                                        group.Tag = groupName;
                                        this.galleryControl1.Gallery.Groups.Add(group);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Closes the batch opened by BeginUpdate. Every branch above falls through to here.
            this.galleryControl1.Gallery.EndUpdate();
            // Runs after EndUpdate, so the redraw sees every group and item added above.
            this.galleryControl1.Gallery.RefreshGallery();
            // Queued only after the gallery has been filled and refreshed, so each ThreadData is
            // added after the groups and items built above are in the gallery. An empty list
            // queues nothing.
            foreach (ThreadData threadData in contents)
            {
                this.threadDrawImage.AddData(threadData);
            }
        }
    }
}
