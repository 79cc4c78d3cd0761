/*
 * Builds the gallery of the preview control. For a category name it adds a captioned group to
 * galleryControl1 and fills it with one item per class the database lists, picking an image index
 * for each kind. Domain, rule and log groups are filled instead from a tree node's children, after
 * CreateSubNodeWithoutExpand has created them. The class helpers return ThreadData entries that
 * pair the database, class info, gallery item and URL, for the caller to process. Other helpers
 * find groups and items by caption, turn a spatial reference's rate or zone into a label, and drop
 * groups left without items.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GDBManager.Plugin.Properties;
using DesktopResources = RalteTec.Desktop.Resources;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 地物类或数据集的图预览窗口
    /// </summary>
    internal partial class PreviewDatasView : XtraUserControl
    {
        /// <summary>
        /// 创建node,并且读取节点子项
        /// </summary>
        /// <param name="db"></param>
        /// <param name="dsID"></param>
        /// <param name="itName"></param>
        private List<ThreadData> CreateDataItemsByItemName(DataBase db, int dsID, string itName)
        {
            // Only the class categories add ThreadData to this list. The feature dataset branch
            // adds gallery items but returns none, and an unknown itName returns an empty list
            // without touching the gallery.
            List<ThreadData> datas = new List<ThreadData>();
            if (db == null)
                return datas;

            // itName is compared with localized resource strings, so the caller must pass exactly
            // the same resource text for a branch to match.
            if (itName == Resources.String_FeatureDataset)
            {
                #region 要素数据集（数据集）

                GalleryItemGroup itemGroup = new GalleryItemGroup();
                itemGroup.Caption = itName;
                itemGroup.CaptionAlignment = GalleryItemGroupCaptionAlignment.Far;
                itemGroup.CaptionControl = CreateCaptionControl(itName, DesktopResources.Png_FDs_32, "fdsPopMenu");
                itemGroup.Tag = itName;
                galleryControl1.Gallery.Groups.Add(itemGroup);//要素数据集

                // Feature datasets are listed with parent id 0 rather than dsID, so this branch
                // lists the same datasets whatever dsID is passed.
                List<int> idList = db.GetXclses(XClsType.FeatureDataset, 0);
                if (idList != null)
                {
                    // The trailing slash is added once before the loop. A URL "x" gives hints like
                    // "x/ds/Name", and a URL that already ends in "/" is not doubled.
                    var url = db.URL;
                    if (!url.EndsWith("/"))
                        url += "/";
                    foreach (var id in idList)
                    {
                        var name = db.GetXclsName(XClsType.FeatureDataset, id);

                        GalleryItem item = new GalleryItem();
                        item.Caption = name;
                        item.ImageIndex = 5;
                        // Here Tag holds the integer id, while the class groups store the class
                        // info object in Tag. Code that reads Tag must tell these two apart.
                        item.Tag = id;
                        itemGroup.Items.Add(item);

                        item.Hint = url + "ds/" + name;

                        // The hint built above is passed on as the path shown in the super tip.
                        item.SuperTip = CreateSuperTip(db, db.GetXclsInfo(XClsType.FeatureDataset, id), item.Hint);
                    }
                }
                #endregion
            }
            else if (itName == Resources.String_SFCls)
            {
                // Vector classes go through AddVecterClsItems so that each item's image follows
                // its geometry type. The other kinds below use one fixed image index per kind,
                // from 25 to 30.
                datas.AddRange(AddVecterClsItems(itName, DesktopResources.Png_SfCls_32, "sfClsPopMenu", db, dsID, XClsType.SimpleFeatureClass));
            }
            else if (itName == Resources.String_ACls)
            {
                datas.AddRange(AddVecterClsItems(itName, DesktopResources.Png_ACls_32, "aClsPopMenu", db, dsID, XClsType.AnnotationClass));
            }
            else if (itName == Resources.String_OCls)
            {
                datas.AddRange(AddClsItems(itName, DesktopResources.Png_OCls_32, "oClsPopMenu", db, dsID, XClsType.ObjectClass, 25));
            }
            else if (itName == Resources.String_NCls)
            {
                datas.AddRange(AddClsItems(itName, DesktopResources.Png_NetCls_32, "nClsPopMenu", db, dsID, XClsType.NetFeatureClass, 26));
            }
            else if (itName == Resources.String_RCls)
            {
                datas.AddRange(AddClsItems(itName, DesktopResources.Png_RCls_32, "rClsPopMenu", db, dsID, XClsType.RelationClass, 27));

            }
            else if (itName == Resources.String_Mapset)
            {
                datas.AddRange(AddClsItems(itName, DesktopResources.Png_Mapset_32, "mapSetPopMenu", db, dsID, XClsType.Mapset, 28));
            }
            else if (itName == Resources.String_RasterCatalog)
            {
                datas.AddRange(AddClsItems(itName, DesktopResources.Png_RasterCatalog_32, "rasCatPopMenu", db, dsID, XClsType.RasterCatalog, 29));
            }
            else if (itName == Resources.String_RasterDataSet)
            {
                datas.AddRange(AddClsItems(itName, DesktopResources.Png_RasterDs_32, "rasterPopMenu", db, dsID, XClsType.RasterDataset, 30));
            }

            return datas;
        }
        /// <summary>
        /// Adds a group for simple feature or annotation classes under dataset dsID and returns one
        /// ThreadData per class whose info could be read. Ids whose info is null get no item, so
        /// the result can be shorter than the id list. The group gets no Tag, unlike the groups
        /// built by the other methods in this file.
        /// </summary>
        private List<ThreadData> AddVecterClsItems(string groupName, Image groupImg, string popMenuName, DataBase db, 
            int dsID, XClsType clsType)
        {
            var datas = new List<ThreadData>();

            if (db == null)
                return datas;

            GalleryItemGroup itemGroup = new GalleryItemGroup();
            itemGroup.Caption = groupName;
            itemGroup.CaptionAlignment = GalleryItemGroupCaptionAlignment.Far;
            itemGroup.CaptionControl = CreateCaptionControl(groupName, groupImg, popMenuName);


            galleryControl1.Gallery.Groups.Add(itemGroup);

            List<int> idList = db.GetXclses(clsType, dsID);
            if (idList != null)
            {
                // The infos are gathered first, so ids with no info are dropped before any item is
                // created.
                var infoList = new List<IXClsInfo>();
                foreach (var id in idList)
                {
                    var info = db.GetXclsInfo(clsType, id);
                    if (info != null)
                        infoList.Add(info);
                }

                foreach (var info in infoList)
                {
                    // 13 stays as the image for any class type other than simple feature or
                    // annotation.
                    int index = 13;
                    if (info.Type == XClsType.SimpleFeatureClass)
                    {
                        var sinfo = info as SFClsInfo;
                        // The geometry type picks the image. For example, a line class (TLine)
                        // gets 8, a region class gets 9, and a type not listed here gets 11.
                        switch (sinfo.FType)
                        {
                            case GeomType.TUnknown:
                                index = 6;
                                break;
                            case GeomType.TDot:
                                index = 7;
                                break;
                            case GeomType.TLine:
                                index = 8;
                                break;
                            case GeomType.TRegion:
                                index = 9;
                                break;
                            case GeomType.TCollection:
                                index = 10;
                                break;
                            default:
                                index = 11;
                                break;
                        }
                    }
                    else if (info.Type == XClsType.AnnotationClass)
                        index = 12;

                    GalleryItem item = new GalleryItem();
                    item.Caption = info.Name;
                    item.ImageIndex = index;
                    item.Tag = info;
                    itemGroup.Items.Add(item);

                    // The ThreadData holds the same item object that was just added to the group,
                    // so work done through it reaches the visible gallery item.
                    datas.Add(new ThreadData(db, info, item, GetClsURL(db, info)));
                }
            }

            return datas;
        }
        /// <summary>
        /// Adds a group for one non-vector class kind. Every item in it shares the image index
        /// imgIndex given by the caller. The caption comes from GetXclsName and the Tag from
        /// GetXclsInfo, so every listed id gets an item, even when its info is null.
        /// </summary>
        private List<ThreadData> AddClsItems(string groupName, Image groupImg, string popMenuName, DataBase db, int dsID,
            XClsType clsType, int imgIndex)
        {
            var datas = new List<ThreadData>();
            if (db == null)
                return datas;

            GalleryItemGroup itemGroup = new GalleryItemGroup();
            itemGroup.Caption = groupName;
            itemGroup.CaptionAlignment = GalleryItemGroupCaptionAlignment.Far;
            itemGroup.CaptionControl = CreateCaptionControl(groupName, groupImg, popMenuName);
            itemGroup.Tag = groupName;

            galleryControl1.Gallery.Groups.Add(itemGroup);

            List<int> idList = db.GetXclses(clsType, dsID);
            if (idList != null)
            {
                foreach (var id in idList)
                {
                    var name = db.GetXclsName(clsType, id);
                    var info = db.GetXclsInfo(clsType, id);

                    GalleryItem item = new GalleryItem();
                    item.Caption = name;
                    item.ImageIndex = imgIndex;
                    item.Tag = info;
                    itemGroup.Items.Add(item);

                    datas.Add(new ThreadData(db, info, item, GetClsURL(db, info)));
                }
            }

            return datas;
        }

        /// <summary>
        /// Adds a domain group. Each item takes its caption from the first column of a child node,
        /// and all items share image 14. The items carry no Tag.
        /// </summary>
        private void AppendDomainGalleryGroup(string caption, TreeListNode domainNode)
        {
            GalleryItemGroup itemGroup = new GalleryItemGroup();
            itemGroup.Caption = caption;
            itemGroup.CaptionAlignment = GalleryItemGroupCaptionAlignment.Far;
            itemGroup.CaptionControl = CreateCaptionControl(caption, Resources.Png_Domain_32, "domainPopMenu");
            itemGroup.Tag = caption;

            galleryControl1.Gallery.Groups.Add(itemGroup);

            // The child nodes are created without expanding the tree, so the loop below sees them
            // even if the user never opened the node.
            CreateSubNodeWithoutExpand(domainNode);
            foreach (TreeListNode node in domainNode.Nodes)
            {
                GalleryItem item = new GalleryItem();
                item.Caption = node[0] as string;
                item.ImageIndex = 14;
                itemGroup.Items.Add(item);
            }
        }
        /// <summary>
        /// Adds a rule group with an empty popup menu name. Each item's image comes from the rule
        /// type stored in its node's Tag.
        /// </summary>
        private void AppendRuleGalleryGroup(string caption, TreeListNode ruleNode)
        {
            GalleryItemGroup itemGroup = new GalleryItemGroup();
            itemGroup.Caption = caption;
            itemGroup.CaptionAlignment = GalleryItemGroupCaptionAlignment.Far;
            itemGroup.CaptionControl = CreateCaptionControl(caption, Resources.Png_Rule_32, "");
            itemGroup.Tag = caption;

            galleryControl1.Gallery.Groups.Add(itemGroup);

            CreateSubNodeWithoutExpand(ruleNode);
            foreach (TreeListNode node in ruleNode.Nodes)
            {
                GalleryItem item = new GalleryItem();
                item.Caption = node[0] as string;

                int index = 15;
                // The node's Tag is unboxed to RuleType. A null Tag throws NullReferenceException,
                // and a boxed value of another type throws InvalidCastException. For example,
                // SFCLSMax gives 17, and a rule type not listed keeps 15.
                switch ((RuleType)node.Tag)
                {
                    case RuleType.AttSrtKey:
                        index = 16;
                        break;
                    case RuleType.SFCLSMax:
                        index = 17;
                        break;
                    case RuleType.SFCLSMin:
                        index = 18;
                        break;
                    case RuleType.RELKey:
                        index = 19;
                        break;
                    case RuleType.RuleLyrDisplay:
                        index = 20;
                        break;
                }
                item.ImageIndex = index;
                itemGroup.Items.Add(item);
            }
        }
        /// <summary>
        /// Adds the log group only when the node's Tag holds a DataBase that can hold logs.
        /// Otherwise nothing is added.
        /// </summary>
        private void AppendDBLogGalleryGroup(string caption, TreeListNode dbLogNode)
        {
            if (dbLogNode == null || dbLogNode.Tag as DataBase == null)
                return;

            var db = dbLogNode.Tag as DataBase;
            // By default any connection type other than Unknown qualifies. File databases are
            // checked further below.
            var flag = db.Server.ConnectType != ConnectType.Unknown;

            //如果是文件型数据库，那么需要判断是否是版本库
            if (db.Server.ConnectType == ConnectType.File)
            {
                // A file database shows the group only if at least one journal database info is
                // returned. A null or empty list hides the group.
                List<DBInfo> dbInfoList = db.GetDBInfo(HDFType.JournalDB);
                flag = dbInfoList != null && dbInfoList.Count > 0;
            }
                
            if (flag)
            {
                GalleryItemGroup itemGroup = new GalleryItemGroup();
                itemGroup.Caption = caption;
                itemGroup.CaptionAlignment = GalleryItemGroupCaptionAlignment.Far;
                itemGroup.CaptionControl = CreateCaptionControl(caption, Resources.Png_DatabaseLogs_32, "logPopMenu");
                itemGroup.Tag = caption;
                galleryControl1.Gallery.Groups.Add(itemGroup);

                CreateSubNodeWithoutExpand(dbLogNode);
                foreach (TreeListNode node in dbLogNode.Nodes)
                {
                    GalleryItem item = new GalleryItem();
                    item.Caption = node[0] as string;
                    int index = 21;
                    // The log type stored in the node's Tag picks the image: COMMIT gives 22,
                    // LCHECK gives 23, LEXPORT gives 24, and any other type keeps 21.
                    switch ((LogType)node.Tag)
                    {
                        case LogType.COMMIT:
                            index = 22;
                            break;
                        case LogType.LCHECK:
                            index = 23;
                            break;
                        case LogType.LEXPORT:
                            index = 24;
                            break;
                    }

                    item.ImageIndex = index;
                    itemGroup.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Returns the first group whose caption exactly equals groupName, or null if none does. If
        /// two groups share a caption, only the earlier one can be found.
        /// </summary>
        private GalleryItemGroup GetGalleryItemGroup(string groupName)
        {
            GalleryItemGroup group = null;
            foreach (GalleryItemGroup itemGroup in galleryControl1.Gallery.Groups)
            {
                if (itemGroup.Caption == groupName)
                {
                    group = itemGroup;
                    break;
                }
            }
            return group;
        }
        /// <summary>
        /// Returns the first item in the group with an exactly matching caption. It returns null
        /// when the group is null or no caption matches.
        /// </summary>
        private GalleryItem GetGalleryItem(GalleryItemGroup group, string itemCaption)
        {
            GalleryItem item = null;
            if (group != null && group.Items != null)
            {
                foreach (GalleryItem galItem in group.Items)
                {
                    if (galItem.Caption == itemCaption)
                    {
                        item = galItem;
                        break;
                    }
                }
            }
            return item;
        }
        /// <summary>
        /// Turns the spatial reference's rate into a label. A rate of 1 describes the zoning, a
        /// listed denominator gives a standard scale, and any other rate or a null sRef gives an
        /// empty string. The rate is compared exactly as a double, so 249999.9 matches nothing.
        /// </summary>
        private string GetZoneTypeOrScale(SRefData sRef)
        {
            string scale = "";
            if (sRef != null)
            {
                double rate = sRef.Rate;
                if (rate == 1)
                {
                    SRefZoneType type = sRef.ZoneType;
                    switch (type)
                    {
                        // With no zoning, the label stays empty. ZS3, for example, gives "3"
                        // followed by the zoning text.
                        case SRefZoneType.NoZione:
                            break;
                        case SRefZoneType.ZS6:
                            scale = "6" + Resources.String_DegreesZoning; break;
                        case SRefZoneType.ZS3:
                            scale = "3" + Resources.String_DegreesZoning; break;
                        case SRefZoneType.ZS15:
                            scale = "1.5" + Resources.String_DegreesZoning; break;
                        default:
                            break;
                    }
                }
                else if (rate == 1000000)
                {
                    // Denominators of 10000 and up are written in ten-thousands. For example,
                    // 250000 becomes "1:25" plus the ten-thousand text, since 25 × 10000 = 250000.
                    scale = "1:100" + Resources.String_TenThousand + Resources.String_StandardScale;
                }
                else if (rate == 500000)
                {
                    scale = "1:50" + Resources.String_TenThousand + Resources.String_StandardScale;
                }
                else if (rate == 250000)
                {
                    scale = "1:25" + Resources.String_TenThousand + Resources.String_StandardScale;
                }
                else if (rate == 200000)
                {
                    scale = "1:20" + Resources.String_TenThousand + Resources.String_StandardScale;
                }
                else if (rate == 100000)
                {
                    scale = "1:10" + Resources.String_TenThousand + Resources.String_StandardScale;
                }
                else if (rate == 50000)
                {
                    scale = "1:5" + Resources.String_TenThousand + Resources.String_StandardScale;
                }
                else if (rate == 25000)
                {
                    scale = "1:2.5" + Resources.String_TenThousand + Resources.String_StandardScale;
                }
                else if (rate == 10000)
                {
                    scale = "1:1" + Resources.String_TenThousand + Resources.String_StandardScale;
                }
                else if (rate == 5000)
                {
                    // 5000 is below ten thousand, so it is written out in full with no
                    // ten-thousand unit.
                    scale = "1:5000" + Resources.String_StandardScale;
                }
            }
            return scale;
        }
        /// <summary>
        /// Removes every group that has no items, so categories with no classes or child nodes do
        /// not appear.
        /// </summary>
        private void RemoveEmptyGalleryGroup()
        {
            // The loop runs from the last index down, so removing a group does not shift the
            // indices of groups not yet visited.
            for (int i = galleryControl1.Gallery.Groups.Count-1; i >=0; i--)
            {
                var group = galleryControl1.Gallery.Groups[i];
                if (group.Items.Count <= 0)
                    galleryControl1.Gallery.Groups.Remove(group);
            }
        }
    }
}
