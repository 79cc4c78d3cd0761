/*
 * Fills the detail page for the node selected in the workspace tree. It first clears the icon, the
 * name, type and ID boxes, the two extent labels, the preview picture and the shared dataSet. It
 * then works under ThreadDrawHelp.LockObj: it finds the database on the node's parent or
 * grandparent and derives the class type from the node's URL string. Each supported type gets its
 * own branch, which opens the class, shows its extent corners, may store a ThreadData in
 * pictureEdit_DataImage.Tag, and passes "Label: value" strings to a DisplayBaseInfoEx method or
 * writes rows straight into dataTable. A preview image file is loaded afterwards if one exists,
 * and finally the grid's master rows are expanded and its first column is sized.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Net;
using RalteTec.GeoMap;
using RalteTec.UI.Controls;
using DevExpress.XtraEditors.Repository;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoDataBase.GeoRaster;
using System.IO;
using static RalteTec.Desktop.Resources;
using RalteTec.GDBManager.Plugin.Properties;
using DevExpress.XtraGrid.Views.Grid;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 空间数据库对象浏览器窗口类
    /// 空间数据库视图节点属性详细页面
    /// </summary>
    internal partial class XClsInfoView : XtraUserControl
    {
        //显示基本信息(功能单一)

        private void DisplayBaseInfo()
        {
            // Details are collapsed before the rows underneath them are cleared and rebuilt, so
            // the grid does not keep detail views open for rows that are about to disappear.
            gridView1.CollapseAllDetails();
            pictureEdit_Icon.Image = null;
            textEdit_ClsName.Text = "";
            textEdit_ClsType.Text = "";
            textEdit_ClsID.Text = "";
            labelControl1.Text = "";
            labelControl2.Text = "";
            pictureEdit_DataImage.Properties.NullText = Resources.String_ClickToDrawImage;
            pictureEdit_DataImage.Image = null;
            // A null Tag means "no preview". Only a branch that reaches its range block sets it
            // again, and the preview step near the end reads it back.
            pictureEdit_DataImage.Tag = null;

            // Clear removes the rows from all tables. Relations must be dropped and child-table
            // constraints cleared before tables are removed, because a DataTable that is still
            // part of a relation or a foreign-key constraint cannot be removed from its DataSet.
            dataSet.Clear();
            dataSet.Relations.Clear();
            // The loop counts down so the remaining indexes stay valid, and it stops above index
            // 0, so only the first table survives. For example, with two tables present only index
            // 1 goes. This matters because the raster branches add a new table named "son", and a
            // leftover table with that name would make Tables.Add fail with a duplicate name.
            for (int i = dataSet.Tables.Count - 1; i > 0; i--)
            {
                dataSet.Tables[i].Constraints.Clear();
                dataSet.Tables.RemoveAt(i);
            }

            // Only nodes deeper than level 2 whose Tag holds a URL string are described. For any
            // other node the cleared fields stay empty and only the grid-expansion step at the end
            // runs.
            if (selTrNode.Level > 2 && selTrNode.Tag is string)
            {
                // Every database lookup and the preview file read happen while holding
                // ThreadDrawHelp.LockObj, so this body never runs at the same time as other code
                // that locks the same object.
                lock (ThreadDrawHelp.LockObj)
                {

                    #region 数据库

                    // The database is taken from the parent's Tag, or else from the grandparent's.
                    // If neither holds a DataBase, oDB is null and no type branch runs, but the
                    // preview step below still runs and, with a null Tag, blanks the NullText.
                    DataBase oDB = selTrNode.ParentNode.Tag is DataBase ?
                        selTrNode.ParentNode.Tag as DataBase :
                        selTrNode.ParentNode.ParentNode.Tag as DataBase;

                    if (oDB != null)
                    {
                        #region 要素数据集
                        // Column 2 of the node is unboxed as an int and used as the class ID. If
                        // the cell does not hold a boxed int, the cast throws.
                        int id = (int)selTrNode[2];
						string url = selTrNode.Tag as string;
						// The switch is driven by the type parsed from the URL. A type with no
						// case here leaves only the cleared header and an empty property list.
						XClsType type = WorkSpaceTree.GetTypeFromUrl(url);

                        // Computed once before any class is opened. In every branch below, isOK
                        // decides whether the extent labels are filled and whether a preview
                        // ThreadData is created.
                        bool isOK = SetRangeDisplayOrNot(oDB, type);

                        switch (type)
                        {
                            #region 要素类

                            // Feature class: the icon and the geometry-type text follow FType. The
                            // extent and preview come from the opened SFeatureCls, and the
                            // attribute rows come from its fields.
                            case XClsType.SFeatureCls:
                                SFClsInfo sfClsInfo = oDB.GetXclsInfo(XClsType.SFeatureCls, id) as SFClsInfo;
                                if (sfClsInfo != null)
                                {
                                    string stype = "";
                                    #region 图标及类型

                                    // Each known geometry type sets both the label text and the
                                    // matching 32-pixel icon. The default case sets only the
                                    // generic icon, so stype stays empty and the geometry-type row
                                    // ends up as "label: " with no value.
                                    switch (sfClsInfo.FType)
                                    {
                                        case GeoObjects.GeomType.MapPoint:
                                            stype = Resources.String_Point;
                                            pictureEdit_Icon.Image = Png_SfClsPnt_32;
                                            break;
                                        case GeoObjects.GeomType.MapPolyline:
                                            stype = Resources.String_Line;
                                            pictureEdit_Icon.Image = Png_SfClsLin_32;
                                            break;
                                        case GeoObjects.GeomType.MapPolygon:
                                            stype = Resources.String_Region;
                                            pictureEdit_Icon.Image = Png_SfClsReg_32;
                                            break;
                                        case GeoObjects.GeomType.MapSurface:
                                            stype = Resources.String_Surface;
                                            pictureEdit_Icon.Image = Png_SfClsSurface_32;
                                            break;
                                        case GeoObjects.GeomType.MapEntity:
                                            stype = Resources.String_Entity;
                                            pictureEdit_Icon.Image = Png_SfClsEntity_32;
                                            break;
                                        default:
                                            pictureEdit_Icon.Image = Png_SfCls_32;
                                            break;
                                    }

                                    #endregion
                                    // The display name is read from column 0 of the tree node, not
                                    // from the class info.
                                    textEdit_ClsName.Text = selTrNode[0] as string;
                                    textEdit_ClsType.Text = Resources.String_Type + ": " + Resources.String_SFCls;
                                    // The ID shown is the one stored in the class info, while the
                                    // class is opened by the ID read from the node.
                                    textEdit_ClsID.Text = Resources.String_ClassID + ": " + sfClsInfo.ID;

                                    #region 获取范围 设置范围显示

                                    SFeatureCls sfCls = new SFeatureCls(oDB);
                                    // If the class cannot be opened, break leaves the whole type
                                    // switch. The page then shows only the icon, name, type and ID
                                    // set above, with no extent and no property rows.
                                    if (!sfCls.Open(id, 0))
                                    {
                                        break;
                                    }
                                    // labelControl1 gets the top-right corner (XMax,YMax) and
                                    // labelControl2 the bottom-left corner (XMin,YMin), each
                                    // formatted to two decimals. For example, XMax 512.345 and
                                    // YMax 88 give "(512.35,88.00)".
                                    if (isOK &&sfCls.Range != null)
                                    {
                                        labelControl1.Text = "(" + sfCls.Range.XMax.ToString("F2") + "," + sfCls.Range.YMax.ToString("F2") + ")";
                                        labelControl2.Text = "(" + sfCls.Range.XMin.ToString("F2") + "," + sfCls.Range.YMin.ToString("F2") + ")";
                                        // The preview is only set up for a class that has
                                        // features. An empty class keeps a null Tag, so the image
                                        // area is blanked later.
                                        if (sfCls.Count > 0)
                                        {
                                            pictureEdit_DataImage.Tag =
                                                new ThreadData(oDB, sfCls.ClsInfo, pictureEdit_DataImage);
                                        }
                                    }

                                    #endregion

                                    string stemp = "";
                                    SpatialRefCenter scenter = oDB.SpatialRefMng;
                                    // The spatial reference is looked up by the opened class's
                                    // SrID. If no record is found, the SRS row shows an empty
                                    // value.
                                    SRefData sdata = scenter.Get(sfCls.SrID);
                                    if (sdata != null)
                                    {
                                        stemp = sdata.SRSName;
                                    }

                                    string str1 = Resources.String_CreateTime + ": ";
                                    string str2 = Resources.String_ModifyTime + ": ";
                                    // The time strings are built inside a try so that a failing
                                    // getter only shortens the text. If CreateTime throws, both
                                    // strings keep just their labels; if only ModifyTime throws,
                                    // str1 keeps its time and str2 keeps its label.
                                    try
                                    {
                                        str1 += sfClsInfo.CreateTime;
                                        str2 += sfClsInfo.ModifyTime;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                           
                                    // Every argument after the field list is one "Label: value"
                                    // string. The dataset line adds "(ID=n)" only when DsID is
                                    // non-zero, so DsID 7 gives "name(ID=7)" and DsID 0 gives just
                                    // the name returned by GetXclsName.
                                    DisplayBaseInfoEx(
                                        (sfCls != null)?sfCls.Fields:null,
                                        Resources.String_Alias + ": " + sfClsInfo.AliasName, //图层别名
                                        Resources.String_DatasetBelonged + ": " + oDB.GetXclsName(XClsType.SFeatureDs, sfClsInfo.DsID) + (sfClsInfo.DsID == 0 ? "" : "(ID=" + sfClsInfo.DsID + ")"),
                                        Resources.String_GeomType + ": " + stype, //几何类型
                                        Resources.String_ContainedFeatures + ": " + sfCls.Count, //包含要素数
                                        Resources.String_SubtypeFieldName + ": " + sfClsInfo.SubTypeField, //子类型字段
                                        Resources.String_SRS + ": " + stemp, //空间参考
                                        Resources.String_ParticipatedGeoNet + ": " + oDB.GetXclsName(XClsType.GNet, sfClsInfo.GNetID), //参与的地理网络
                                        Resources.String_Owner + ": " + sfClsInfo.Owner, //拥有者
                                        str1,
                                        str2);
                                    // The class is closed only after its Fields and Count have
                                    // been passed on for display.
                                    sfCls.Close();
                                }
                                break;

                            #endregion

                            #region 注记类

                            // Annotation class: the same steps as a feature class, without a
                            // geometry-type row or a geometric network row.
                            case XClsType.ACls:
                                AClsInfo aClsInfo = oDB.GetXclsInfo(XClsType.ACls, id) as AClsInfo;
                                if (aClsInfo != null)
                                {
                                    pictureEdit_Icon.Image = Png_ACls_32;
                                    textEdit_ClsName.Text = selTrNode[0] as string;
                                    textEdit_ClsType.Text = Resources.String_Type + ": " + Resources.String_ACls;
                                    textEdit_ClsID.Text = Resources.String_ClassID + ": " + aClsInfo.ID;

                                    #region 获取范围 设置范围显示

                                    AnnotationCls aCls = new AnnotationCls(oDB);
                                    // A failed Open leaves the switch here as well, so only the
                                    // header fields set above remain.
                                    if (!aCls.Open(id, 0))
                                    {
                                        break;
                                    }
                                    if (isOK &&aCls.Range != null)
                                    {
                                        // The same corner convention as the feature class:
                                        // top-right first, then bottom-left, two decimals each.
                                        labelControl1.Text = "(" + aCls.Range.XMax.ToString("F2") + "," +
                                                             aCls.Range.YMax.ToString("F2") + ")";
                                        labelControl2.Text = "(" + aCls.Range.XMin.ToString("F2") + "," +
                                                             aCls.Range.YMin.ToString("F2") + ")";
                                        // As with feature classes, the preview is set up only when
                                        // the annotation class holds at least one annotation.
                                        if (aCls.Count > 0)
                                        {
                                            pictureEdit_DataImage.Tag = new ThreadData(oDB, aCls.ClsInfo,
                                                pictureEdit_DataImage);
                                        }
                                    }

                                    #endregion

                                    string stemp = "";
                                    SpatialRefCenter scenter = oDB.SpatialRefMng;
                                    SRefData sdata = scenter.Get(aCls.SrID);
                                    if (sdata != null)
                                    {
                                        stemp = sdata.SRSName;
                                    }

                                    string str1 = Resources.String_CreateTime + ": ";
                                    string str2 = Resources.String_ModifyTime + ": ";
                                    try
                                    {
                                        str1 += aClsInfo.CreateTime;
                                        str2 += aClsInfo.ModifyTime;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                          
                                    // This branch passes one fewer string than the feature-class
                                    // branch, because there is no geometry-type row and no network
                                    // row.
                                    DisplayBaseInfoEx(
                                        (aCls != null) ? aCls.Fields : null,
                                        Resources.String_Alias + ": " + aClsInfo.AliasName, //图层别名
                                        Resources.String_DatasetBelonged + ": " + oDB.GetXclsName(XClsType.SFeatureDs, aClsInfo.DsID) + (aClsInfo.DsID == 0 ? "" : "(ID=" + aClsInfo.DsID + ")"),
                                        Resources.String_ContainedAnnotations + ": " + (aCls != null ? aCls.Count : 0),
                                        Resources.String_SubtypeFieldName + ": " + aClsInfo.SubTypeField, //子类型字段
                                        Resources.String_SRS + ": " + stemp, //空间参考
                                        Resources.String_Owner + ": " + aClsInfo.Owner, //拥有者
                                        str1,
                                        str2
                                        );
                                    aCls.Close();
                                }
                                break;

                            #endregion

                            #region 对象类

                            // Object class: it has no extent and no preview, so the range labels
                            // stay empty and the Tag stays null, which blanks the image area
                            // later.
                            case XClsType.OCls:
                                OClsInfo oClsInfo = oDB.GetXclsInfo(XClsType.OCls, id) as OClsInfo;
                                if (oClsInfo != null)
                                {
                                    pictureEdit_Icon.Image = Png_OCls_32;
                                    textEdit_ClsName.Text = selTrNode[0] as string;
                                    textEdit_ClsType.Text = Resources.String_Type + ": " + Resources.String_OCls;
                                    textEdit_ClsID.Text = Resources.String_ClassID + ": " + oClsInfo.ID;

                                    // The times are built before the class is opened, and the same
                                    // try only shortens the text if a getter throws.
                                    string str1 = Resources.String_CreateTime + ": ";
                                    string str2 = Resources.String_ModifyTime + ": ";
                                    try
                                    {
                                        str1 += oClsInfo.CreateTime;
                                        str2 += oClsInfo.ModifyTime;
                                    }
                                    catch (System.Exception)
                                    {
                                    }

                                    ObjectCls oCls = new ObjectCls(oDB);
                                    // If Open fails, no property rows are added, and the header
                                    // set above is all that shows.
                                    if (oCls.Open(id, 0))
                                    {
                                        Fields cfields = oCls.Fields;

                                        DisplayBaseInfoEx(
                                            cfields,
                                              Resources.String_Alias + ": " + oClsInfo.AliasName, //图层别名
                                            Resources.String_DatasetBelonged + ": " + oDB.GetXclsName(XClsType.SFeatureDs, oClsInfo.DsID) + (oClsInfo.DsID == 0 ? "" : "(ID=" + oClsInfo.DsID + ")"),
                                            Resources.String_ContainedObjects + ": " + (oCls != null ? oCls.Count : 0),
                                            Resources.String_SubtypeFieldName + ": " + oClsInfo.SubTypeField, //子类型字段
                                            Resources.String_Owner + ": " + oClsInfo.Owner, //拥有者
                                            str1,
                                            str2
                                            );
                                        oCls.Close();
                                    }
                                }
                                break;

                            #endregion

                            #region 关系类

                            // Relation class: no extent or preview. Its rows describe the relation
                            // itself and then the origin and destination classes.
                            case XClsType.RelationCls:
                                RClsInfo rClsInfo = oDB.GetXclsInfo(XClsType.RelationCls, id) as RClsInfo;
                                if (rClsInfo != null)
                                {
                                    pictureEdit_Icon.Image = Png_RCls_32;
                                    textEdit_ClsName.Text = selTrNode[0] as string;
                                    textEdit_ClsType.Text = Resources.String_Type + ": " + Resources.String_RCls;
                                    textEdit_ClsID.Text = Resources.String_ClassID + ": " + rClsInfo.ID;

                                    #region 获取字段信息

                                    // The relation class is opened only to read its Fields. All
                                    // other values come from rClsInfo.
                                    RelationCls rCls = new RelationCls(oDB);
                                    if (rCls.Open(id, 0))
                                    {
                                        Fields cfields = rCls.Fields;

                                        // Strings ending in ": 2…" or ": 3…" carry a third ":
                                        // "-separated part. Under the convention used by the
                                        // raster loops below, that part becomes the group column,
                                        // so the origin-class rows fall into a group prefixed "2"
                                        // and the destination-class rows into a group prefixed
                                        // "3". The other groups use "1" for class properties and
                                        // "4" for datasets and bands.
                                        DisplayBaseInfoEx(
                                            cfields,
                                             Resources.String_DatasetBelonged + ": " + oDB.GetXclsName(XClsType.SFeatureDs, rClsInfo.DsID) + (rClsInfo.DsID == 0 ? "" : "(ID=" + rClsInfo.DsID + ")"),
                                            Resources.String_RelationClassType + ": " + LanguageConvert.RelTypeConvert(rClsInfo.RelType), //关系类类型 
                                            Resources.String_MappingTypes + ": " + LanguageConvert.RelCardTypeConvert(rClsInfo.Cardinality),  //关系映射类型      
                                            Resources.String_RelNotifyType + ": " + LanguageConvert.RelNotifyTypeConvert(rClsInfo.Notification),//关系通知类型
                                            Resources.String_IsAttributed + ": " + (rClsInfo.IsAttributed ? Resources.String_Yes : Resources.String_No),//是否具有属性表
                                            Resources.String_ForwardLabel + ": " + rClsInfo.FWardLabel, //正向标注
                                            Resources.String_BackwardLabel + ": " + rClsInfo.BWardLabel,//逆向标注
                                            Resources.String_Owner+": "+rClsInfo.Owner,//拥有者
                                            Resources.String_Name + ": " + oDB.GetXclsName(rClsInfo.OrigClsType, rClsInfo.OrigClsID) + ": 2" + Resources.String_OriginalClass,
                                            "ID: " + rClsInfo.OrigClsID + ": 2" + Resources.String_OriginalClass,
                                            Resources.String_Type + ": " + LanguageConvert.XClsTypeConvert(rClsInfo.OrigClsType) + ": 2" + Resources.String_OriginalClass,
                                            Resources.String_PrimaryKey + ": " + rClsInfo.OrigPKey + ": 2" + Resources.String_OriginalClass,
                                            Resources.String_ForeignKey + ": " + rClsInfo.OrigFKey + ": 2" + Resources.String_OriginalClass,
                                            Resources.String_Name + ": " + oDB.GetXclsName(rClsInfo.DestClsType, rClsInfo.DestClsID) + ": 3" + Resources.String_DestinationClass,
                                            "ID: " + rClsInfo.DestClsID + ": 3" + Resources.String_DestinationClass,
                                            Resources.String_Type + ": " + LanguageConvert.XClsTypeConvert(rClsInfo.DestClsType) + ": 3" + Resources.String_DestinationClass,
                                            Resources.String_PrimaryKey + ": " + rClsInfo.DestPKey + ": 3" + Resources.String_DestinationClass,
                                            Resources.String_ForeignKey + ": " + rClsInfo.DestFKey + ": 3" + Resources.String_DestinationClass
                                            );
                                        // Closed after DisplayBaseInfoEx has received its Fields.
                                        rCls.Close();
                                    }

                                    #endregion

                                }
                                break;

                            #endregion
                            
                            #region 几何网络

                            // Geometric network: the extent comes from a NetClsLayer attached to
                            // the opened NetCls, rather than from the class itself.
                            case XClsType.GNet:

                                GNetClsInfo netClsInfo = oDB.GetXclsInfo(XClsType.GNet, id) as GNetClsInfo;
                                if (netClsInfo != null)
                                {
                                    pictureEdit_Icon.Image = Png_NetCls_32;
                                    textEdit_ClsName.Text = selTrNode[0] as string;
                                    textEdit_ClsType.Text = Resources.String_Type + ": " + Resources.String_NCls;
                                    textEdit_ClsID.Text = Resources.String_ClassID + ": " + netClsInfo.ID;

                                    NetCls netCls = new NetCls(oDB);
                                    // Opened with the same node column 2 value that id already
                                    // holds.
                                    if (netCls.Open((int)selTrNode[2], 0))
                                    {
                                        #region 获取范围、设置显示

                                        NetClsLayer nLayer = new NetClsLayer();
                                        // The range is read only when the layer both attached and
                                        // reports itself valid, and DetachData is called only on
                                        // that path.
                                        if (nLayer.AttachData(netCls)
                                            && nLayer.IsValid)
                                        {
                                            GeoObjects.Geometry.Rect nRange = nLayer.Range;
                                            if (isOK&&nRange != null)
                                            {
                                                labelControl1.Text = "(" + nRange.XMax.ToString("F2") + "," +
                                                                     nRange.YMax.ToString("F2") + ")";
                                                labelControl2.Text = "(" + nRange.XMin.ToString("F2") + "," +
                                                                     nRange.YMin.ToString("F2") + ")";
                                                // Unlike the feature and annotation branches, there
                                                // is no count check here, so any network with a
                                                // non-null range gets a preview ThreadData.
                                                pictureEdit_DataImage.Tag = new ThreadData(oDB, netClsInfo, pictureEdit_DataImage);
                                            }
                                            nLayer.DetachData();

                                        }
                                        #endregion

                                        // The open NetCls is passed along with the strings so the
                                        // network-specific display method can read from it before
                                        // the Close below.
                                        DisplayBaseInfoEx_NetCls(
                                            netCls,
                                            Resources.String_DatasetBelonged + ": " + oDB.GetXclsName(XClsType.SFeatureDs, netClsInfo.DsID) + (netClsInfo.DsID == 0 ? "" : "(ID=" + netClsInfo.DsID + ")"),
                                             Resources.String_TopPntSFeatureCls + ": " + oDB.GetXclsName(XClsType.SFeatureCls, netClsInfo.TopoNodClsID),
                                            Resources.String_Tolerance + ": " + netClsInfo.Tolerance,
                                            Resources.String_Owner + ": " + netClsInfo.Owner);
                                        netCls.Close();
                                    }
                                }
                                break;

                            #endregion

                            #region 图集

                            // Map set: the extent comes from the opened MapSet, but the spatial
                            // reference is looked up by the SrID in the class info.
                            case XClsType.MapSetCls:
                                MapSetInfo mapClsInfo = oDB.GetXclsInfo(XClsType.MapSetCls, id) as MapSetInfo;
                                if (mapClsInfo != null)
                                {
                                    pictureEdit_Icon.Image = Png_Mapset_32;
                                    textEdit_ClsName.Text = selTrNode[0] as string;
                                    textEdit_ClsType.Text = Resources.String_Type + ": " + Resources.String_Mapset;
                                    textEdit_ClsID.Text = Resources.String_ClassID + ": " + mapClsInfo.ID;

                                    MapSet mapCls = new MapSet(oDB);
                                    if (mapCls.Open((int)selTrNode[2], 0))
                                    {
                                        #region 获取范围、设置显示

                                        // No count check: a map set with a non-null range and isOK
                                        // set always gets a preview ThreadData.
                                        if (isOK &&mapCls.Range != null)
                                        {
                                            labelControl1.Text = "(" + mapCls.Range.XMax.ToString("F2") + "," +
                                                                 mapCls.Range.YMax.ToString("F2") + ")";
                                            labelControl2.Text = "(" + mapCls.Range.XMin.ToString("F2") + "," +
                                                                 mapCls.Range.YMin.ToString("F2") + ")";

                                            pictureEdit_DataImage.Tag = new ThreadData(oDB, mapCls.ClsInfo, pictureEdit_DataImage);
                                        }
                                        #endregion

                                        string strTemp = "";
                                        SpatialRefCenter scenter = oDB.SpatialRefMng;
                                        SRefData sdata = scenter.Get(mapClsInfo.SrID);
                                        if (sdata != null)
                                        {
                                            strTemp = sdata.SRSName;
                                        }
                                      
                                        // As with the network branch, the open MapSet is passed
                                        // before it is closed, together with the
                                        // combined/uncombined layer text, the SRS and the owner.
                                        DisplayBaseInfoEx_Mapset(
                                            mapCls,
                                            Resources.String_MapSetLayerAtt + ": " + (mapCls.Combined ? Resources.String_CombinedLayer : Resources.String_UnCombinedLayer),
                                            Resources.String_SRS + ": " + strTemp,
                                            Resources.String_Owner + ": " + mapClsInfo.Owner);
                                        mapCls.Close();
                                    }
                                }
                                break;

                            #endregion

                            #region 栅格目录

                            case XClsType.RasClg:
                                // Raster catalog: its rows are written straight into dataTable
                                // rather than through DisplayBaseInfoEx, and its child raster
                                // datasets are listed as detail rows.
                                RcatInfo rasClsInfo = oDB.GetXclsInfo(XClsType.RasClg, (int)selTrNode[2]) as RcatInfo;
                                if (rasClsInfo != null)
                                {
                                    pictureEdit_Icon.Image = Png_RasterCatalog_32;
                                    textEdit_ClsName.Text = selTrNode[0] as string;
                                    textEdit_ClsType.Text = Resources.String_Type + ": " + Resources.String_RasterCatalog;
                                    textEdit_ClsID.Text = Resources.String_ClassID + ": " + rasClsInfo.ID;
                                    // The layer is connected through the node's URL and is used
                                    // only to read the catalog extent.
                                    RasCatalogLayer nLayer = new RasCatalogLayer();

                                    // The finally block disposes the layer even if ConnectData or
                                    // Range throws. The labels hold formatted strings, so nothing
                                    // shown depends on the layer afterwards.
                                    try
                                    {
                                        nLayer.URL = selTrNode.Tag as string;

                                        if (nLayer.ConnectData())
                                        {

                                            GeoObjects.Geometry.Rect nRange = nLayer.Range;
                                            if (isOK &&nRange != null)
                                            {
                                                labelControl1.Text = "(" + nRange.XMax.ToString("F2") + "," +
                                                                     nRange.YMax.ToString("F2") + ")";
                                                labelControl2.Text = "(" + nRange.XMin.ToString("F2") + "," +
                                                                     nRange.YMin.ToString("F2") + ")";
                                                pictureEdit_DataImage.Tag = new ThreadData(oDB, rasClsInfo, pictureEdit_DataImage);
                                            }

                                        }
                                    }
                                    finally
                                    {
                                        if (nLayer != null)
                                            nLayer.Dispose();
                                    }

                                    string strTemp = "";
                                    SpatialRefCenter scenter = oDB.SpatialRefMng;
                                    SRefData sdata = scenter.Get(rasClsInfo.SrID);
                                    if (sdata != null)
                                    {
                                        strTemp = sdata.SRSName;
                                    }
                                    // There is only one property here, but it goes through the
                                    // same split-and-add loop as the raster dataset's properties
                                    // so both branches build rows in one format.
                                    string[] array = new string[] {
                                         Resources.String_SRS + ": " + strTemp //参数
                                    };

                                    // i is the master-row Key. It starts at 1 and goes up once per
                                    // property. Here the SRS row gets Key 1, and the data-list row
                                    // added later reuses the next value, 2, which its child rows
                                    // share.
                                    int i = 1;

                                    foreach (string str in array)
                                    {
                                        // Splitting on ": " gives two parts for "SRS: name". A
                                        // third part appears only when the value itself contains
                                        // ": ". With four or more parts no row is added, but i
                                        // still increases.
                                        string[] cstring = str.Split(new string[] { ": " }, StringSplitOptions.None);

                                        if (cstring.Length == 2)
                                        {
                                            // Row layout: an indented label with its colon, the
                                            // value, the group name prefixed "1", and the Key.
                                            dataTable.Rows.Add("     " + cstring[0] + ": ", cstring[1], "1" + Resources.String_ClassProperties, i);
                                        }
                                        else if (cstring.Length == 3)
                                        {
                                            // For the SRS row a third part must belong to the name
                                            // itself, so parts 1 and 2 are joined back with ": ".
                                            if (cstring[0] == Resources.String_SRS)
                                            {
                                                dataTable.Rows.Add("     " + cstring[0] + ": ", cstring[1] + ": " + cstring[2], "1" + Resources.String_ClassProperties, i);
                                            }
                                            else
                                            {
                                                // For any other label, a third part is treated as
                                                // the group name in place of the class-properties
                                                // group.
                                                dataTable.Rows.Add("     " + cstring[0] + ": ", cstring[1], cstring[2], i);
                                            }
                                        }
                                        i++;
                                    }

                                    // Lists the raster datasets that belong to this catalog. When
                                    // the list is null or empty, no data-list row and no child
                                    // table are added.
                                    List<int> idlist = oDB.GetXclses(XClsType.RasDs, (int)selTrNode[2]);

                                    if (idlist != null && idlist.Count > 0)
                                    {

                                        // The master row shows the dataset count, sits in a group
                                        // prefixed "4", and uses the current i as its Key. It is
                                        // added before the child table so that every child Key
                                        // below already matches a parent row.
                                        dataTable.Rows.Add("     " + Resources.String_DataList + ": ", idlist.Count.ToString(), "4" + Resources.String_Dataset, i);
                                        DataTable son = new DataTable();
                                        son.Columns.Add("Name");
                                        son.Columns.Add("Type");
                                        son.Columns.Add("ModifyTime");
                                        son.Columns.Add("CreateTime");
                                        son.Columns.Add("Key", typeof(int));
                                        son.TableName = "son";
                                        // The table is added only now. The top of the method
                                        // removed any earlier "son" table, so the name is free.
                                        dataSet.Tables.Add(son);
                                        // The relation ties the "dad" table's Key column to
                                        // son.Key, and the grid shows the matching child rows
                                        // under the master row. By default Relations.Add also
                                        // creates constraints, which is why the top of the method
                                        // clears constraints on every table it removes.
                                        dataSet.Relations.Add("Level6", dataSet.Tables["dad"].Columns["Key"], dataSet.Tables["son"].Columns["Key"]);
                                        foreach (var sid in idlist)
                                        {
                                            // Entries that do not come back as RdsInfo are
                                            // skipped, so the number of child rows can be smaller
                                            // than the count shown in the master row.
                                            IXClsInfo clsInfo = oDB.GetXclsInfo(XClsType.RasDs, sid);
                                            if (clsInfo is RdsInfo)
                                            {
                                                RdsInfo rdsInfo = clsInfo as RdsInfo;
                                                string sTempTime = "";
                                                string sTempTime1 = "";
                                                // If either time getter throws, both times stay
                                                // empty, or only the modify time is filled when only
                                                // CreateTime fails. The row is still added.
                                                try
                                                {
                                                    sTempTime = rdsInfo.ModifyTime.ToString();
                                                    sTempTime1 = rdsInfo.CreateTime.ToString();
                                                }
                                                catch
                                                {

                                                }
                                                // Every child row uses the same Key i as the
                                                // data-list master row, so all of them appear under
                                                // it.
                                                son.Rows.Add(rdsInfo.Name, Resources.String_RasterDataSet, sTempTime, sTempTime1, i);
                                            }
                                        }
                                    }

                                }
                                break;

                            #endregion

                            #region 栅格数据集

                            // Raster dataset: its property rows go straight into dataTable, each
                            // band becomes a detail row under a band-count master row, and the
                            // extent and preview come from the opened dataset.
                            case XClsType.RasDs:

                                #region RasDataSet
                                RdsInfo rdsCatInfo = oDB.GetXclsInfo(XClsType.RasDs, (int)selTrNode[2]) as RdsInfo;

                                if (rdsCatInfo != null)
                                {
                                    pictureEdit_Icon.Image = Png_RasterDs_32;
                                    textEdit_ClsName.Text = selTrNode[0] as string;
                                    textEdit_ClsType.Text = Resources.String_Type + ": " + Resources.String_RasterDataSet;
                                    textEdit_ClsID.Text = Resources.String_ClassID + ": " + rdsCatInfo.ID;
                                    RasterDataSet rasDataSet = new RasterDataSet(oDB);
                                    // The dataset is opened by the name in node column 0, not by
                                    // ID. If Open fails, only the header fields are shown.
                                    if (rasDataSet.Open(selTrNode[0] as string))
                                    {
                                        string strTemp = "";
                                        SpatialRefCenter scenter = oDB.SpatialRefMng;
                                        SRefData sdata = scenter.Get(rdsCatInfo.SrID);
                                        if (sdata != null)
                                        {
                                            strTemp = sdata.SRSName;
                                        }

                                        string str1 = Resources.String_CreateTime + ": ";
                                        string str2 = Resources.String_ModifyTime + ": ";
                                        try
                                        {
                                            str1 += rdsCatInfo.CreateTime;
                                            str2 += rdsCatInfo.ModifyTime;
                                        }
                                        catch (System.Exception)
                                        {
                                        }

                                        // Eleven "Label: value" strings, one per master row. The
                                        // SRS entry may split into three parts if the SRS name
                                        // contains ": ", and the loop below joins it back.
                                        string[] array = new string[]{
                                            Resources.String_Alias + ": " + rdsCatInfo.AliasName,//参数
                                            Resources.String_RasterCatalogBelonged + ": " + oDB.GetXclsName(XClsType.RasClg,rdsCatInfo.RcatID),
                                            Resources.String_RasRowCount+": " +rasDataSet.Height, 
                                            Resources.String_RasColCount+": " + rasDataSet.Width,
                                            Resources.String_YResolution + ": " + rasDataSet.YResolution,
                                            Resources.String_XResolution+": " + rasDataSet.XResolution,
                                            Resources.String_RasDataType + ": " +LanguageConvert.RasDataTypeConvert(rasDataSet.DataType),
                                            Resources.String_SRS+": " + strTemp,
                                            Resources.String_Owner+ ": " +rdsCatInfo.Owner,
                                            str1,
                                            str2};

                                        // Keys run from 1 to 11 for the eleven properties, so i is
                                        // 12 when the loop ends.
                                        int i = 1;
                                        foreach (string str in array)
                                        {
                                            string[] cstring = str.Split(new string[] { ": " }, StringSplitOptions.None);

                                            // Same split rules as the catalog branch: two parts
                                            // give a class-properties row; three parts either
                                            // rejoin the SRS name or use the third part as the
                                            // group.
                                            if (cstring.Length == 2)
                                            {
                                                dataTable.Rows.Add("     " + cstring[0] + ": ", cstring[1], "1" + Resources.String_ClassProperties, i);
                                            }
                                            else if (cstring.Length == 3)
                                            {
                                                if (cstring[0] == Resources.String_SRS)
                                                {
                                                    dataTable.Rows.Add("     " + cstring[0] + ": ", cstring[1] + ": " + cstring[2], "1" + Resources.String_ClassProperties, i);
                                                }
                                                else
                                                {
                                                    dataTable.Rows.Add("     " + cstring[0] + ": ", cstring[1], cstring[2], i);
                                                }
                                            }
                                            i++;
                                        }

                                        // The band-count master row takes the next Key, which is
                                        // 12 after the eleven properties, in a group prefixed "4".
                                        dataTable.Rows.Add("     " + Resources.String_BandCount + ": ", rasDataSet.BandCount.ToString(), "4" + Resources.String_BandInfo, i);
                                        DataTable son = new DataTable();
                                        son.Columns.Add("Min", typeof(double));
                                        son.Columns.Add("Max", typeof(double));
                                        son.Columns.Add("Mean", typeof(double));
                                        son.Columns.Add("Std", typeof(double));
                                        son.Columns.Add("Key", typeof(int));
                                        son.TableName = "son";
                                        dataSet.Tables.Add(son);
                                        // This relation uses the same "dad" Key to son.Key link as
                                        // the catalog branch. Each band row below carries Key i,
                                        // so all of them appear under the band-count row.
                                        dataSet.Relations.Add("Level7", dataSet.Tables["dad"].Columns["Key"], dataSet.Tables["son"].Columns["Key"]);
                                        // Bands are numbered from 1 to BandCount inclusive. A
                                        // dataset with zero bands gets the master row but no child
                                        // rows.
                                        for (int j = 1; j <= rasDataSet.BandCount; j++)
                                        {
                                            RasterBand rasBand = rasDataSet.GetRasterBand(j);
                                            son.Rows.Add(rasBand.MinValue, rasBand.MaxValue, rasBand.MeanValue, rasBand.StdDevValue, i);
                                        }

                                        // The class info, URL and map range are read before Close
                                        // so they can still be used for the labels and the
                                        // ThreadData afterwards.
                                        IXClsInfo cinfo = rasDataSet.ClsInfo;
                                        string rasUrl = rasDataSet.URL;
                                        GeoObjects.Geometry.Rect nRange = rasDataSet.GetMapRange();

                                        //金字塔
                                        int pv = 1;
                                        // The height and width start at full resolution and are
                                        // only overwritten when a pyramid layer count is returned.
                                        // pv starts at 1 and is passed by ref.
                                        int tHeight = rasDataSet.Height;
                                        int tWidth = rasDataSet.Width;
                                        if (rasDataSet.GetPyramidLayerNum(ref pv))
                                        {
                                            rasDataSet.GetPyLayerCellNum(pv, ref tHeight, ref tWidth);
                                        }

                                        int tBand = rasDataSet.BandCount;
                                        // The dataset is closed here. Everything after this uses
                                        // only the values captured above.
                                        rasDataSet.Close();

                                        if (isOK && nRange != null)
                                        {
                                            labelControl1.Text = "(" + nRange.XMax.ToString("F2") + "," +
                                                         nRange.YMax.ToString("F2") + ")";

                                            labelControl2.Text = "(" + nRange.XMin.ToString("F2") + "," +
                                                                 nRange.YMin.ToString("F2") + ")";

                                            // This ThreadData overload also receives the raster
                                            // URL captured before Close.
                                            pictureEdit_DataImage.Tag = new ThreadData(oDB, cinfo, pictureEdit_DataImage, rasUrl);
                                        }
                                    }
                                }
                                #endregion

                                break;

                            #endregion
                        }

                        #endregion
                    }

                    #endregion

                    #region 设置图片

                    // Whatever branch ran, a preview is attempted only when a ThreadData was
                    // stored in the Tag.
                    ThreadData tdata = pictureEdit_DataImage.Tag as ThreadData;
                    if (tdata == null)
                    {
                        // A single space hides the "click to draw" prompt when no preview can be
                        // produced for this node.
                        pictureEdit_DataImage.Properties.NullText = " ";
                    }
                    else
                    {
                        Image img = null;
                        // The image file path is derived from the class info held in the
                        // ThreadData. The image is loaded only if that file already exists;
                        // otherwise img stays null and the prompt set at the top remains visible.
                        string fname = ThreadDrawHelp.GetImageFilePath(tdata.XclsInfo);
                        if (File.Exists(fname))
                        {
                            try
                            {
                                // The file is read fully into memory and the Image is built from a
                                // MemoryStream, so the file itself is not held open by the Image
                                // the way Image.FromFile would hold it. A file that cannot be read
                                // or decoded is caught and leaves img null.
                                img = Image.FromStream(new MemoryStream(System.IO.File.ReadAllBytes(fname)));
                            }
                            catch
                            {
                            }
                           
                        }
                        // Assigning null here leaves the empty picture showing its NullText
                        // prompt, because a ThreadData exists but no image file could be loaded.
                        pictureEdit_DataImage.Image = img;
                    }

                    #endregion
                }


            }

            // Each row of dataTable is expanded as a master row by its handle, so the dataset and
            // band detail lists open right away. Rows with no children are not affected.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                gridView1.ExpandMasterRow(i);
            }
            gridView1.ExpandAllGroups();
            // FixedWidth is switched off so the column can take its best-fit width, and then
            // switched back on so the width stays fixed at that size.
            gridView1.Columns[0].OptionsColumn.FixedWidth = false;
            gridView1.Columns[0].Width = gridView1.Columns[0].GetBestWidth();
            gridView1.Columns[0].OptionsColumn.FixedWidth = true;
        }
    }
}
