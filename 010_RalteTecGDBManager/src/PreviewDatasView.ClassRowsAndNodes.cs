/*
 * Fills the preview grid's data table with one row per spatial data class of a chosen type under a
 * data source, and maps a grid row or gallery item back to its node in the catalog tree. Each row
 * holds a 16-pixel icon, the name, a display type, the modify and create times, and the plain type
 * string; GridRowToNode later reads the name and both type columns to find the matching node. Tree
 * work is passed to the catalog dock window's Catalog, looked up in the plugin container each
 * time, and does nothing when that window is absent. The search methods read the field selTrNode,
 * so it must be set to the parent tree node before they are called. Helper methods also build a
 * display type name, a 32-pixel icon and a URL for a class info.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using RalteTec.UI.Controls;
using System.Drawing;
using RalteTec.PluginEngine;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;
using RalteTec.GeoObjects;
using RalteTec.GDBManager.Plugin;
using Properties = RalteTec.GDBManager.Plugin.Properties;

using GalleryItem = DevExpress.XtraBars.Ribbon.GalleryItem;
namespace RalteTec.GDBManager
{
    internal partial class PreviewDatasView : XtraUserControl
    {
        #region 函数
        /// <summary>
        /// 加载指定数据源下类型等于clsType的空间数据
        /// </summary>
        /// <param name="db">数据库连接</param>
        /// <param name="dsID">数据源id</param>
        /// <param name="clsType">数据类型</param>
        private void AddClsDatas(DataBase db, int dsID, XClsType clsType)
        {
            // When db is null no rows are added; rows are always appended to whatever dataTable
            // already holds and nothing is cleared here.
            if (db != null)
            {
                // strType goes into two columns: column 2 is shown to the user (with a geometry
                // prefix for symbol classes), and the last column keeps it plain so GridRowToNode
                // can compare it with the parent tree node's text.
                string strType = LanguageConvert.XClsTypeConvert(clsType);
                // A null list adds nothing, and an empty list runs the chosen loop zero times.
                List<int> ids = db.GetXclses(clsType, dsID);
                if (ids != null)
                {
                    // Class types not handled by a case below add no rows.
                    switch (clsType)
                    {
                        case XClsType.CT_DataSet:
                            foreach (int clsId in ids)
                            {
                                // Dataset rows take their name from GetXclsName and leave both
                                // time columns null.
                                this.dataTable.Rows.Add(Desktop.Resources.Png_FDs_16, db.GetXclsName(clsType, clsId), strType, null, null, strType);
                            }
                            break;
                        case XClsType.CT_AnnoCls:
                            foreach (int clsId in ids)
                            {
                                // Ids whose info lookup returns null are skipped, so the row count
                                // can be lower than ids.Count.
                                IXClsInfo clsInfo = db.GetXclsInfo(clsType, clsId);
                                if (clsInfo != null)
                                {
                                    AClsInfo tmpClsInfo = clsInfo as AClsInfo;
                                    DateTime? modifyTime = null, createTime = null;
                                    // When a time property throws, the exception is swallowed and
                                    // the value stays null; if only CreateTime throws, the
                                    // ModifyTime already read is kept.
                                    try
                                    {
                                        modifyTime = tmpClsInfo.ModifyTime;
                                        createTime = tmpClsInfo.CreateTime;
                                    }
                                    catch { }
                                    this.dataTable.Rows.Add(Desktop.Resources.Png_ACls_16, tmpClsInfo.Name, strType, modifyTime, createTime,strType);
                                }
                            }
                            break;
                        case XClsType.CT_CADCls:
                            foreach (int clsId in ids)
                            {
                                IXClsInfo clsInfo = db.GetXclsInfo(clsType, clsId);
                                if (clsInfo != null)
                                {
                                    OClsInfo tmpClsInfo = clsInfo as OClsInfo;
                                    DateTime? modifyTime = null, createTime = null;
                                    try
                                    {
                                        modifyTime = tmpClsInfo.ModifyTime;
                                        createTime = tmpClsInfo.CreateTime;
                                    }
                                    catch { }
                                    this.dataTable.Rows.Add(Desktop.Resources.Png_OCls_16, tmpClsInfo.Name, strType, modifyTime, createTime,strType);
                                }
                            }
                            break;
                        case XClsType.CT_RegularGridCls:
                            foreach (int clsId in ids)
                            {
                                IXClsInfo clsInfo = db.GetXclsInfo(clsType, clsId);
                                if (clsInfo != null)
                                {
                                    RClsInfo tmpClsInfo = clsInfo as RClsInfo;
                                    // Regular grid rows, like network and map set rows below, are
                                    // added without times.
                                    this.dataTable.Rows.Add(Desktop.Resources.Png_RCls_16, tmpClsInfo.Name, strType, null, null, strType);
                                }
                            }
                            break;
                        case XClsType.CT_NetCls:
                            foreach (int clsId in ids)
                            {
                                IXClsInfo clsInfo = db.GetXclsInfo(clsType, clsId);
                                if (clsInfo != null)
                                {
                                    GNetClsInfo tmpClsInfo = clsInfo as GNetClsInfo;
                                    this.dataTable.Rows.Add(Desktop.Resources.Png_NetCls_16, tmpClsInfo.Name, strType, null, null, strType);
                                }
                            }
                            break;
                        case XClsType.CT_SymbolFacs:
                            foreach (int clsId in ids)
                            {
                                IXClsInfo clsInfo = db.GetXclsInfo(clsType, clsId);
                                if (clsInfo != null)
                                {
                                    SFClsInfo tmpClsInfo = clsInfo as SFClsInfo;

                                    // An FType outside the five cases below leaves an empty prefix
                                    // and a null icon, so the row shows only strType and no image.
                                    string tmpFATypeStr = "";
                                    System.Drawing.Bitmap image = null;
                                    switch (tmpClsInfo.FType)
                                    {
                                        case GeomType.EM_POINT:
                                            tmpFATypeStr = Properties.Resources.String_Point;
                                            image = Desktop.Resources.Png_SfClsPnt_16;
                                            break;
                                        case GeomType.EM_LINE:
                                            tmpFATypeStr = Properties.Resources.String_Line;
                                            image = Desktop.Resources.Png_SfClsLin_16;
                                            break;
                                        case GeomType.EM_REGION:
                                            tmpFATypeStr = Properties.Resources.String_Region;
                                            image = Desktop.Resources.Png_SfClsReg_16;
                                            break;
                                        case GeomType.EM_SURFACE:
                                            tmpFATypeStr = Properties.Resources.String_Surface;
                                            image = Desktop.Resources.Png_SfClsSurface_16;
                                            break;
                                        case GeomType.EM_ENTITY:
                                            tmpFATypeStr = Properties.Resources.String_Entity;
                                            image = Desktop.Resources.Png_SfClsEntity_16;
                                            break;
                                    }
                                    DateTime? modifyTime = null, createTime = null;
                                    try
                                    {
                                        modifyTime = tmpClsInfo.ModifyTime;
                                        createTime = tmpClsInfo.CreateTime;
                                    }
                                    catch { }

                                    // For a point symbol class, column 2 becomes String_Point
                                    // followed by strType, while the last column stays strType
                                    // alone.
                                    this.dataTable.Rows.Add(image, tmpClsInfo.Name, tmpFATypeStr + strType, modifyTime, createTime, strType);
                                }
                            }
                            break;
                        case XClsType.CT_Mapset:
                            foreach (int clsId in ids)
                            {
                                IXClsInfo clsInfo = db.GetXclsInfo(clsType, clsId);
                                if (clsInfo != null)
                                {
                                    MapSetInfo tmpClsInfo = clsInfo as MapSetInfo;               
                                    this.dataTable.Rows.Add(Desktop.Resources.Png_Mapset_16, tmpClsInfo.Name, strType, null, null, strType);
                                }
                            }
                            break;
                        case XClsType.CT_RasterCatalog:
                            foreach (int clsId in ids)
                            {
                                IXClsInfo clsInfo = db.GetXclsInfo(clsType, clsId);
                                if (clsInfo != null)
                                {
                                    RcatInfo tmpClsInfo = clsInfo as RcatInfo;
                                    DateTime? modifyTime = null, createTime = null;
                                    try
                                    {
                                        modifyTime = tmpClsInfo.ModifyTime;
                                        createTime = tmpClsInfo.CreateTime;
                                    }
                                    catch { }

                                    this.dataTable.Rows.Add(Desktop.Resources.Png_RasterCatalog_16, tmpClsInfo.Name, strType, modifyTime, createTime, strType);
                                }
                            }
                            break;
                        case XClsType.CT_RasterDataset:
                            foreach (int clsId in ids)
                            {
                                IXClsInfo clsInfo = db.GetXclsInfo(clsType, clsId);
                                if (clsInfo != null)
                                {
                                    RdsInfo tmpClsInfo = clsInfo as RdsInfo;
                                    DateTime? modifyTime = null, createTime = null;
                                    try
                                    {
                                        modifyTime = tmpClsInfo.ModifyTime;
                                        createTime = tmpClsInfo.CreateTime;
                                    }
                                    catch { }

                                    this.dataTable.Rows.Add(Desktop.Resources.Png_RasterDs_16, tmpClsInfo.Name, strType, modifyTime, createTime, strType);
                                }
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 将树节点的子节点清空，并重新创建子节点，但是不展开
        /// </summary>
        /// <param name="trNode">树节点</param>
        private void CreateSubNodeWithoutExpand(TreeListNode trNode)
        {
            // Nothing happens when app or trNode is null or when no DWGDBCatalog window is
            // registered.
            if (this.app != null && trNode != null)
            {
                IDockWindow dockWindowCatalog = null;
                // The dock window is keyed by the full type name string of DWGDBCatalog.
                this.app.PluginContainer.DockWindows.TryGetValue(typeof(DWGDBCatalog).ToString(), out dockWindowCatalog);
                if (dockWindowCatalog is DWGDBCatalog)
                {
                    (dockWindowCatalog as DWGDBCatalog).Catalog.CreateSubNodeWithoutExpand(trNode);
                }
            }
        }

        /// <summary>
        /// 返回指定树节点的二级树节点
        /// </summary>
        /// <param name="trNode">树节点</param>
        /// <returns>二级树节点</returns>
        private TreeListNode GetTrNodeOnLevel2(TreeListNode trNode)
        {
            // Stays null when app or trNode is null or the catalog window is missing.
            TreeListNode tmpTrNode = null;
            if (this.app != null && trNode != null)
            {
                IDockWindow dockWindowCatalog = null;
                this.app.PluginContainer.DockWindows.TryGetValue(typeof(DWGDBCatalog).ToString(), out dockWindowCatalog);
                if (dockWindowCatalog is DWGDBCatalog)
                {
                    tmpTrNode = (dockWindowCatalog as DWGDBCatalog).Catalog.GetTrNodeOnLevel2(trNode);
                }
            }
            return tmpTrNode;
        }

        /// <summary>
        /// 根据Item的GalleryGroup来查找对应的树节点，不去查找子节点，同时确保Item对应的树节点已展开
        /// </summary>
        /// <param name="item">Item</param>
        /// <returns>树节点</returns>
        private TreeListNode GalleryItemToNode(GalleryItem item,bool bRefreshNode)
        {
            TreeListNode trNode = null;
            // Returns null when item is null or no parent node is selected.
            if (item != null &&selTrNode!=null)
            {
                // The item caption is matched against node text in column 0, and the caption of
                // its gallery group serves as the type or folder name.
                string name = item.Caption; 
                string filTypeStr = item.GalleryGroup.Caption; 

                //step 1:不去查找子节点，是由要排除空间数据中的子节点，比如mapset中的map图层     
                //所以有些时候有效的节点不会展开，就要手动的查找一次该节点
                CreateSubNodeWithoutExpand(selTrNode);

                // Stage one looks only at the direct children of selTrNode.
                foreach (TreeListNode node in selTrNode.Nodes)
                {
                    if (node[0] as string == name)
                    {
                        //发现跟这个节点的名称相同的情况下，还需要判断节点的类型（空间数据目录），如果节点是map图层
                        //这个节点的类型会为空，因此不需要这个判断，直接判断名称就行，但是如果是数据集在不同的深度下，就需要判断path（空间数据目录）
                        if (string.Compare(filTypeStr, selTrNode[0] as string, true) == 0)    
                        {
                            trNode = node;
                            break;
                        }
                    }
                }

                //如果没有发现节点，那么可能没有进入循环，导致这里的trNode是空，直接就根据名称往下查找的情况，因此要在这里在找一次具体的节点
                //可能没有找到的情况：1:明明是数据集节点，确因为子节点为空也不能展开，可以在这种情况下将他展开，然后搜索节点 
                //                    2:节点是图层，找到了对应的数据集，或者有map图层名字和文件夹名字一样的，
                //                      正好就是子节点没有展开的情况，因此也要将这个节点展开判断一次
                if (trNode == null)
                {
                    // Stage two takes the first child whose text equals the group caption, builds
                    // that child's subnodes and searches them by name.
                    foreach (TreeListNode node in selTrNode.Nodes)
                    {
                        if (node[0]as string == filTypeStr)
                        {
                            // Subnodes are built without expanding so the inner loop can see
                            // children that the tree has not loaded yet.
                            CreateSubNodeWithoutExpand(node);
                            foreach (TreeListNode subNode in node.Nodes)
                            {
                                if (subNode[0] as string == name)
                                {
                                    trNode = subNode;
                                    break;
                                }
                            }
                            // The outer loop stops after the first child matching the group
                            // caption, even when none of its subnodes matched.
                            break;
                        }
                    }
                }
                if (trNode == null)
                {
                    //刷新父节点，其实就是重新构建一次树形列表的子节点，语句就是清空父节点的子树，然后展开父节点时，会重建子节点树
                    if (bRefreshNode)
                    {
                        // Stage three runs only when bRefreshNode is true; the recursive call
                        // passes false, so there is at most one retry and a node still not found
                        // then yields null.
                        selTrNode.Nodes.Clear();
                        selTrNode.HasChildren = true;
                        selTrNode.Expanded = false;//这句话很重要

                        //再重新搜索树节点
                        trNode = GalleryItemToNode(item,false);  
                    }
                }
            }          
            return trNode;
        }

        /// <summary>
        /// 根据GridView的某一行来查找对应的树节点，不去查找子节点，同时确保Item对应的树节点已展开
        /// </summary>
        /// <param name="rowHandle">行</param>
        /// <returns>树节点</returns>
        private TreeListNode GridRowToNode(int rowHandle,bool bRefreshNode)
        {
            TreeListNode trNode = null;
            // GetDataRow gives null for a handle with no data row behind it, and the method then
            // returns null.
            DataRow dataRow = this.gridView1.GetDataRow(rowHandle);
            if (dataRow != null && dataRow.ItemArray != null)
            {
                // Column 1 holds the class name and column 2 the display type, as AddClsDatas
                // fills them.
                string name = dataRow[1] as string;
                string strType = dataRow[2] as string;  //第三列   
                
                //要根据数据的空间数据类型，找到对应树节点的过滤类型
                #region 根绝数据类型求树节点
                if (strType == Properties.Resources.String_PSFCls || strType == Properties.Resources.String_LSFCls ||
                    strType == Properties.Resources.String_RSFCls || strType == Properties.Resources.String_SSFCls ||
                    strType == Properties.Resources.String_ESFCls)
                {//如果是这几种符号库
                    // Each symbol class type string listed in the condition is replaced by the
                    // tree's symbol class folder name, because the tree groups all symbol classes
                    // under that one node.
                    strType = Properties.Resources.String_SFCls;  //就改成符号库的类型的树节点
                }
                #endregion
                //不去查找子节点，是由要排除空间数据中的子节点，比如mapset中的map图层          
                CreateSubNodeWithoutExpand(selTrNode);

                // Stage one looks only at the direct children of selTrNode.
                foreach (TreeListNode node in selTrNode.Nodes)
                {
                    //在指定树节点的子节点中查找名称相同的树节点
                    if (node[0] as string == name)
                    {
                        //发现跟这个节点的名称相同的情况下，还需要判断数据的类型（这一列数据为空，或者为空间数据目录），如果节点是map图层，那么这个数据的类型就会为空，因此不需要这个判断，直接判断名称就行，但是如果是数据集在不同的深度下，就需要判断path（空间数据目录）
                        if(dataRow[5] == DBNull.Value ||(dataRow[5]as string == selTrNode[0] as string))    
                        {
                            trNode = node; 
                            break;
                        }
                    }
                }

                //如果没有发现节点，那么可能没有进入循环，导致这里的trNode是空，直接就根据名称往下查找的情况，因此要在这里在找一次具体的节点
                //可能没有找到的情况：1:明明是数据集节点，确因为子节点为空也不能展开，可以在这种情况下将他展开，然后搜索节点 
                //                    2:节点是图层，找到了对应的数据集，或者有map图层名字和文件夹名字一样的，
                //                      正好就是子节点没有展开的情况，因此也要将这个节点展开判断一次


                if (trNode == null)
                {
                    // Stage two finds the child whose text equals the mapped type, builds its
                    // subnodes and searches them by name; the break at the end stops after the
                    // first such child.
                    foreach (TreeListNode node in selTrNode.Nodes)
                    {
                        if (node[0] as string == strType)
                        {
                            CreateSubNodeWithoutExpand(node);
                            foreach (TreeListNode subNode in node.Nodes)
                            {
                                if (subNode[0] as string == name)
                                {
                                    trNode = subNode;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }

                if (trNode == null)
                {
                    //刷新父节点，其实就是重新构建一次树形列表的子节点，语句就是清空父节点的子树，然后展开父节点时，会重建子节点树
                    if (bRefreshNode)
                    {
                        // As in GalleryItemToNode, the retry passes false, so the search runs at
                        // most twice.
                        selTrNode.Nodes.Clear();
                        selTrNode.HasChildren = true;
                        selTrNode.Expanded = false;//这句话很重要

                        //再重新搜索树节点
                        trNode = GridRowToNode(rowHandle, false);  
                    }
                }
            }
            return trNode;
        }

        /// <summary>
        /// 定位树节点
        /// </summary>
        /// <param name="trNode">树节点</param>
        private void LocateToTrNode(TreeListNode trNode)
        {
            // Nothing happens when app or trNode is null or the catalog window is missing.
            if (this.app != null && trNode != null)
            {
                IDockWindow dockWindowCatalog = null;
                this.app.PluginContainer.DockWindows.TryGetValue(typeof(DWGDBCatalog).ToString(), out dockWindowCatalog);
                if (dockWindowCatalog is DWGDBCatalog)
                {
                    (dockWindowCatalog as DWGDBCatalog).Catalog.LocateToTrNode(trNode);
                }
            }
        }

        /// <summary>
        /// 根据矢量注向信息上的类型字符串，如果是符号库，需要加上符号库的类型，否则就直接返回，这个方法要配合GetXclsTypeImage一起使用
        /// </summary>
        /// <param name="clsInfo">矢量注记信息上的类型字符串</param>
        /// <returns>重新组织后的类型字符串</returns>
        private string GetXclsTypeName(IXClsInfo clsInfo)
        {
            // clsInfo must not be null; any type other than a symbol class returns this converted
            // string unchanged.
            string type = LanguageConvert.XClsTypeConvert(clsInfo.Type);
            // Point, line, region, surface and entity symbol classes get a geometry prefix here,
            // as in the grid rows built in AddClsDatas.
            if (clsInfo.Type == XClsType.CT_SymbolFacs)
            {
                SFClsInfo fClsInfo = clsInfo as SFClsInfo;
                // FType has one value, so at most one of these checks adds a prefix; other
                // geometry types leave the name without one.
                if (fClsInfo.FType == GeomType.EM_POINT)
                {
                    type = Properties.Resources.String_Point + type;
                }
                if (fClsInfo.FType == GeomType.EM_LINE)
                {
                    type = Properties.Resources.String_Line + type;
                }
                if (fClsInfo.FType == GeomType.EM_REGION)
                {
                    type = Properties.Resources.String_Region + type;
                }
                if (fClsInfo.FType == GeomType.EM_SURFACE)
                {
                    type = Properties.Resources.String_Surface + type;
                }
                if (fClsInfo.FType == GeomType.EM_ENTITY)
                {
                    type = Properties.Resources.String_Entity + type;
                }
            }
            return type;
        }

        /// <summary>
        /// 根据矢量注记类型信息返回对应的图片
        /// </summary>
        /// <param name="clsInfo">矢量注记类型信息</param>
        /// <returns></returns>
        private Image GetXclsTypeImage(IXClsInfo clsInfo)
        {
            // Types not handled by a case return null.
            Image image = null;
            string type = LanguageConvert.XClsTypeConvert(clsInfo.Type);
            switch (clsInfo.Type)
            {
                case XClsType.CT_DataSet:
                    image = Desktop.Resources.Png_FDs_32;
                    break;
                case XClsType.CT_SymbolFacs:
                    // Unlike AddClsDatas, a symbol class with an unlisted FType falls back to the
                    // generic symbol class icon.
                    SFClsInfo fClsInfo = clsInfo as SFClsInfo;
                    switch (fClsInfo.FType)
	                {
                        case RalteTec.GeoObjects.GeomType.EM_POINT :
                            image=Desktop.Resources.Png_SfClsPnt_32;
                             break;
                         case RalteTec.GeoObjects.GeomType.EM_LINE :
                             image = Desktop.Resources.Png_SfClsLin_32;
                             break;
                         case RalteTec.GeoObjects.GeomType.EM_REGION :
                             image = Desktop.Resources.Png_SfClsReg_32;
                             break;
                         case RalteTec.GeoObjects.GeomType.EM_SURFACE :
                             image = Desktop.Resources.Png_SfClsSurface_32;
                             break;
                         case RalteTec.GeoObjects.GeomType.EM_ENTITY :
                             image = Desktop.Resources.Png_SfClsEntity_32;
                             break;
                         default:
                             image = Desktop.Resources.Png_SfCls_32;
                             break;
	                }
                    break;
                case XClsType.CT_AnnoCls:
                    image = Desktop.Resources.Png_ACls_32;
                    break;
                case XClsType.CT_CADCls:
                   image = Desktop.Resources.Png_OCls_32;
                    break;
                case XClsType.CT_RegularGridCls:
                    image = Desktop.Resources.Png_RCls_32;
                    break;
                case XClsType.CT_NetCls:
                   image =Desktop.Resources.Png_NetCls_32;
                    break;
                case XClsType.CT_Mapset:
                    image = Desktop.Resources.Png_Mapset_32;
                    break;
                case XClsType.CT_RasterCatalog:
                    image = Desktop.Resources.Png_RasterCatalog_32;
                    break;
                case XClsType.CT_RasterDataset:
                    image = Desktop.Resources.Png_RasterDs_32;
                    break;
            }
            return image;
        }

        /// <summary>
        /// 返回矢量注记的URL
        /// </summary>
        /// <param name="db">矢量注向所属的数据库</param>
        /// <param name="clsInfo">矢量注记信息</param>
        /// <returns></returns>
        private string GetClsURL(DataBase db, IXClsInfo clsInfo)
        {
            // A null db returns an empty string.
            string dbURL = "";
            if (db != null)
            {
                // An empty or null URL, or a null clsInfo, returns db.URL as it is, with no slash
                // or path added.
                dbURL = db.URL;
                if (!string.IsNullOrEmpty(dbURL) && clsInfo != null)
                {
                    string name = db.GetXclsName(clsInfo.Type, clsInfo.ID);
                    // The dataset name is looked up from clsInfo.DsID; when it is empty the class
                    // sits at the database root and no ds segment is added.
                    string dsName = db.GetXclsName(XClsType.CT_DataSet, clsInfo.DsID);
                    // The trailing slash lets each segment be appended without a leading slash.
                    if (!dbURL.EndsWith("/"))
                    {
                        dbURL += "/";
                    }
                    if (!string.IsNullOrEmpty(dsName))
                    {
                        dbURL += "ds/" + dsName + "/";
                    }

                    // For a URL U without a trailing slash, dataset D and annotation class N, the
                    // result is U/ds/D/acls/N; a dataset or another unlisted type adds no class
                    // segment and keeps the trailing slash.
                    switch (clsInfo.Type)
                    {
                        case XClsType.CT_SymbolFacs:
                            dbURL += "sfcls/" + clsInfo.Name;
                            break;
                        case XClsType.CT_AnnoCls:
                            dbURL += "acls/" + clsInfo.Name;
                            break;
                        case XClsType.CT_CADCls:
                            dbURL += "ocls/" + clsInfo.Name;
                            break;
                        case XClsType.CT_RasterCatalog:
                            dbURL += "rcat/" + clsInfo.Name;
                            break;
                        case XClsType.CT_RegularGridCls:
                            dbURL += "rcls/" + clsInfo.Name;
                            break;
                        case XClsType.CT_Mapset:
                            dbURL += "mapset/" + clsInfo.Name;
                            break;
                        case XClsType.CT_RasterDataset:
                            dbURL += "ras/" + clsInfo.Name;
                            break;
                        case XClsType.CT_NetCls:
                            dbURL += "ncls/" + clsInfo.Name;
                            break;
                    }
                }
            }
            return dbURL;           
        }  
        #endregion
    }
}
