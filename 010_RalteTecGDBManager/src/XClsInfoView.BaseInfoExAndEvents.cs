/*
 * Fills the info grid with "name: value" rows and, for feature classes, network classes and map
 * sets, adds child tables joined by DataRelations so that detail grids nest under a summary row.
 * It also holds the handlers that lay out the range and thumbnail panels, number grid rows, strip
 * group-order digits and draw thumbnails on request. Each fill method adds parent rows with an
 * integer Key to the dataTable field, adds child tables to the dataSet field, and joins them to
 * the Key column of the dataSet table named "dad". Rows that share a Key appear under that parent
 * row. Group captions begin with a digit 1–4 that orders the groups, and
 * gridView1_CustomDrawGroupRow removes it again when group rows are drawn. A thumbnail draw is
 * queued when the picture is clicked, and the result is set on the picture control when the draw
 * helper reports it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using RalteTec.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Net;
using RalteTec.GDBManager.Plugin.Properties;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 入库实体信息显示界面
    /// </summary>
    partial class XClsInfoView : XtraUserControl
    {
        #region 私有方法
        //基本属性
        private void DisplayBaseInfoEx(RalteTec.GeoObjects.Att.Fields flds, params string[] AttNameValues)
        {
            // Each entry in AttNameValues is split on ": ". Two parts give a label and value in
            // the class-properties group, and three parts normally give label, value and group
            // caption. For example, "Name: Roads" becomes label "     Name: ", value "Roads",
            // group "1"+String_ClassProperties and Key 1. Nothing at all is added when
            // AttNameValues is null, even if flds is given.
            if (AttNameValues != null)
            {
                // iExData is the Key for each parent row. It rises once per input string,
                // including strings that split into one part or into four or more and add no row,
                // so keys stay distinct and match each entry's 1-based position.
                int iExData = 1;
                string[] strs;
                foreach (string str in AttNameValues)
                {
                    strs = str.Split(new string[] { ": " }, StringSplitOptions.None);
                    if (strs.Length == 2)
                    {
                        dataTable.Rows.Add(new object[] { "     " + strs[0] + ": ", strs[1], "1" + Resources.String_ClassProperties, iExData });
                    }
                    else if (strs.Length == 3)
                    {
                        // Mapping-type and spatial-reference values contain ": " themselves, so
                        // the second and third parts are joined back into one value. The row stays
                        // in the class-properties group instead of using the third part as a group
                        // caption.
                        if (strs[0] == Resources.String_MappingTypes || strs[0] == Resources.String_SRS)
                        {
                            dataTable.Rows.Add(new object[] { "     " + strs[0] + ": ", strs[1] + ": " + strs[2], "1" + Resources.String_ClassProperties, iExData });
                        }
                        else
                        {
                            dataTable.Rows.Add(new object[] { "     " + strs[0] + ": ", strs[1], strs[2], iExData });
                        }
                    }
                    iExData++;
                }

                //属性结构信息赋值属性结构信息值
                if (flds != null)
                {
                    // After the loop, iExData is one past the last input, so the field-count row
                    // gets a fresh Key. For example, three inputs give Keys 1–3 and this row gets
                    // Key 4. The "4" prefix sorts the attribute-structure group after groups 1–3.
                    dataTable.Rows.Add(new object[] { "     " + Resources.String_FieldCount + ": ", flds.Count.ToString(), "4" + Resources.String_AttStructure, iExData });
                    //显示属性结构信息
                    System.Data.DataTable dataTable2 = new System.Data.DataTable();
                    dataTable2.Columns.Add("Name", typeof(string));
                    dataTable2.Columns.Add("Type", typeof(string));
                    dataTable2.Columns.Add("Length");
                    dataTable2.Columns.Add("Key", typeof(int));
                    dataTable2.TableName = "son";
                    // A DataSet rejects a second table named "son" or a second relation named
                    // "Level1", so this needs a dataSet that does not already hold them. The
                    // relation also needs a "dad" table with a Key column.
                    this.dataSet.Tables.Add(dataTable2);
                    // The relation is created before the field rows are added, so each child row
                    // must carry a Key that exists in "dad". All of them use the field-count row's
                    // Key, so they appear as its detail rows.
                    this.dataSet.Relations.Add("Level1", dataSet.Tables["dad"].Columns["Key"], dataSet.Tables["son"].Columns["Key"]);
                    for (int i = 0; i < flds.Count; i++)
                    {
                        RalteTec.GeoObjects.Att.Field fld = flds.GetItem(i);
                        // The MskLength value goes into the untyped Length column.
                        dataTable2.Rows.Add(new object[] { fld.FieldName, LanguageConvert.FieldTypeConvert(fld.FieldType), fld.MskLength, iExData });
                    }
                }
            }
        }
        //网络数据集特有属性显示
        private void DisplayBaseInfoEx_NetCls(NetCls ncls, params string[] AttNameValues)
        {
            // Parsing works as in DisplayBaseInfoEx, except that a three-part entry always takes
            // its third part as the group caption. Nothing is shown when ncls or AttNameValues is
            // null.
            if (ncls != null && AttNameValues != null)
            {
                int iExData = 1;
                string[] strs;
                foreach (string str in AttNameValues)
                {
                    strs = str.Split(new string[] { ": " }, StringSplitOptions.None);
                    if (strs.Length == 2)
                    {
                        dataTable.Rows.Add(new object[] { "     " + strs[0] + ": ", strs[1], "1" + Resources.String_ClassProperties, iExData });
                    }
                    else if (strs.Length == 3)
                    {
                        dataTable.Rows.Add(new object[] { "     " + strs[0] + ": ", strs[1], strs[2], iExData });
                    }
                    iExData++;
                }

                //组成空间数据集、权
                List<int> flds;
                System.Data.DataTable dataTable2;
                NetWeight wgt;
                SFeatureCls sfcls;
                NetWeightFld fld;

                //组成
                if (ncls.SFClsIDList.Count > 0)
                {
                    // The composition count row shares Key iExData with every child row of "son",
                    // joined by relation Level2. The count covers all listed IDs, but classes
                    // whose feature-class or network-feature lookup returns null are left out of
                    // the child list.
                    dataTable.Rows.Add(new object[] { "     " + Resources.String_SfClsCountInNet + ": ", ncls.SFClsIDList.Count.ToString(), "2" + Resources.String_OrganizedElement, iExData });
                    dataTable2 = new System.Data.DataTable();
                    dataTable2.Columns.Add("Name", typeof(string));
                    dataTable2.Columns.Add("Type", typeof(string));
                    dataTable2.Columns.Add("Key", typeof(int));
                    dataTable2.TableName = "son";
                    this.dataSet.Tables.Add(dataTable2);
                    this.dataSet.Relations.Add("Level2", dataSet.Tables["dad"].Columns["Key"], dataSet.Tables["son"].Columns["Key"]);
                    for (int i = 0; i < ncls.SFClsIDList.Count; i++)
                    {
                        sfcls = ncls.GetSFCls(ncls.SFClsIDList[i]);
                        if (sfcls == null)
                            continue;
                        RalteTec.GeoDataBase.Net.NetFeature nf = ncls.GetNetSFCls(sfcls.ClsID);
                        if (nf == null)
                            continue;
                        string type = null;
                        // A network feature marked complex is shown as a complex edge or complex
                        // point. Anything else is simple, and its kind comes from the geometry:
                        // Point gives a simple point, and every other geometry type gives a simple
                        // edge.
                        switch (nf.AsComplex)
                        {
                            case RalteTec.GeoDataBase.Net.ComplexType.Edge:
                                type = Resources.String_Complex + Resources.String_Edge;
                                break;
                            case RalteTec.GeoDataBase.Net.ComplexType.Point:
                                type = Resources.String_Complex + Resources.String_Point;
                                break;
                            default:
                                type = Resources.String_Simple + (sfcls.GeomType == RalteTec.GeoObjects.GeomType.Point ? Resources.String_Point : Resources.String_Edge);
                                break;
                        }
                        dataTable2.Rows.Add(new object[] { sfcls.ClsName, type, iExData });
                    }
                }

                //权
                List<int> wgtlstid = ncls.GetWeightIDList();
                if (wgtlstid.Count > 0)
                {
                    // Incrementing first gives the weight-count row a Key distinct from the
                    // composition row's Key, which used the current value.
                    iExData++;
                    dataTable.Rows.Add(new object[] { "     " + Resources.String_NetWeightCount + ": ", wgtlstid.Count.ToString(), "3" + Resources.String_NetWeight, iExData });
                    dataTable2 = new System.Data.DataTable();
                    dataTable2.Columns.Add("Name", typeof(string));
                    dataTable2.Columns.Add("Type", typeof(string));
                    dataTable2.Columns.Add("DataType", typeof(string));
                    dataTable2.Columns.Add("Length", typeof(int));
                    dataTable2.Columns.Add("Key", typeof(int));
                    // SubKey stores the weight ID and is the parent column of relation Level4, so
                    // weight fields can nest under their own weight.
                    dataTable2.Columns.Add("SubKey", typeof(int));
                    dataTable2.TableName = "son1";
                    this.dataSet.Tables.Add(dataTable2);
                    this.dataSet.Relations.Add("Level3", dataSet.Tables["dad"].Columns["Key"], dataSet.Tables["son1"].Columns["Key"]);
                    foreach (int wgtid in wgtlstid)
                    {
                        wgt = ncls.GetWeight(wgtid);
                        if (wgt != null)
                        {
                            // Every weight row carries the weight-count row's Key, so all weights
                            // sit under that row. BiteSize fills the Length column.
                            dataTable2.Rows.Add(new object[] { wgt.WgtName, LanguageConvert.WgtTypeConvert(wgt.WgtType), LanguageConvert.WgtDataTypeConvert(wgt.DataType), wgt.BiteSize, iExData, wgtid });
                        }
                    }
                    flds = ncls.GetWeightFldIDList();
                    if (flds.Count > 0)
                    {
                        System.Data.DataTable dataTable3 = new System.Data.DataTable();
                        dataTable3.Columns.Add("Class", typeof(string));
                        dataTable3.Columns.Add("FldName", typeof(string));
                        dataTable3.Columns.Add("SubKey", typeof(int));
                        dataTable3.TableName = "grandson";
                        this.dataSet.Tables.Add(dataTable3);
                        // Level4 joins son1.SubKey to grandson.SubKey. Because it is created
                        // before any grandson rows, each grandson row's weight ID has to match a
                        // weight row added above.
                        this.dataSet.Relations.Add("Level4", dataSet.Tables["son1"].Columns["SubKey"], dataSet.Tables["grandson"].Columns["SubKey"]);
                        foreach (int fldid in flds)
                        {
                            fld = ncls.GetWeightFld(fldid);
                            // A field is listed only when its class ID and weight ID are both
                            // above zero and the feature class resolves. It shows the class name
                            // and field name under the weight whose ID is fld.WgtID.
                            if (fld != null && fld.FClsID > 0 && fld.WgtID > 0)
                            {
                                sfcls = ncls.GetSFCls(fld.FClsID);
                                if (sfcls != null)
                                {
                                    dataTable3.Rows.Add(new object[] { sfcls.ClsName, fld.FldName, fld.WgtID });
                                }
                            }
                        }
                    }
                }

                //弧段的查询字段--综合属性的结构
                iExData++;
                // dataTable4 and its parent row are created on the first class that has a
                // start-point, end-point or weight field name other than "". So the edge-field
                // group appears only when some class has one, keyed by the iExData just
                // incremented.
                System.Data.DataTable dataTable4 = null;
                for (int i = 0; i < ncls.SFClsIDList.Count; i++)
                {
                    int sfcid = ncls.SFClsIDList[i];
                    //流向字段
                    string UpFld = ncls.GetFieldFunctionType(sfcid, FieldFunctionType.EdgeStartPointIDFieldName);
                    string DownFld = ncls.GetFieldFunctionType(sfcid, FieldFunctionType.EdgeEndPointIDFieldName);
                    //权字段
                    string WeightFld = ncls.GetFieldFunctionType(sfcid, FieldFunctionType.EdgeWeightFieldName);
                    //如果三个字段为空,则属性为空
                    if (UpFld != "" || DownFld != "" || WeightFld != "")
                    {
                        if (dataTable4 == null)
                        {
                            dataTable4 = new System.Data.DataTable();
                            dataTable4.Columns.Add("Class", typeof(string));
                            dataTable4.Columns.Add("Enable", typeof(string));
                            dataTable4.Columns.Add("Demand", typeof(string));
                            dataTable4.Columns.Add("Flow", typeof(string));
                            dataTable4.Columns.Add("Key", typeof(int));
                            dataTable4.TableName = "son2";
                            this.dataSet.Tables.Add(dataTable4);
                            this.dataSet.Relations.Add("Level5", dataSet.Tables["dad"].Columns["Key"], dataSet.Tables["son2"].Columns["Key"]);
                            // This parent row has an empty value, and the classes appear only as
                            // its detail rows. The "4" prefix sorts the group last.
                            dataTable.Rows.Add(new object[] { "     " + Resources.String_EDF + ": ", "", "4" + Resources.String_SpatialNetField, iExData });
                        }
                        sfcls = ncls.GetSFCls(sfcid);
                        if (sfcls != null)
                        {
                            // Each row holds one class's start-point, end-point and weight field
                            // names, and any of them may be empty.
                            dataTable4.Rows.Add(new object[] { sfcls.ClsName, UpFld, DownFld, WeightFld, iExData });
                        }
                    }
                }
            }
        }
        //地图数据集特有属性显示
        private void DisplayBaseInfoEx_Mapset(MapSet ms, params string[] AttNameValues)
        {
            // Parses AttNameValues like DisplayBaseInfoEx, joining only the spatial-reference
            // entry back into one value. It then adds a layer group, with per-frame data URLs for
            // map sets that are not combined, and a frame group with extents.
            if (ms != null && AttNameValues != null)
            {
                int iExData = 1;
                string[] strs;
                foreach (string str in AttNameValues)
                {
                    strs = str.Split(new string[] { ": " }, StringSplitOptions.None);
                    if (strs.Length == 2)
                    {
                        dataTable.Rows.Add(new object[] { "     " + strs[0] + ": ", strs[1], "1" + Resources.String_ClassProperties, iExData });
                    }
                    else if (strs.Length == 3)
                    {
                        if (strs[0] == Resources.String_SRS)
                        {
                            dataTable.Rows.Add(new object[] { "     " + strs[0] + ": ", strs[1] + ": " + strs[2], "1" + Resources.String_ClassProperties, iExData });
                        }
                        else
                        {
                            dataTable.Rows.Add(new object[] { "     " + strs[0] + ": ", strs[1], strs[2], iExData });
                        }
                    }
                    iExData++;
                }

                // When GetAllLayInfo(false) returns no layers, no layer group or tables are added,
                // but iExData still advances below.
                List<MapSetLayInfo> lyrs = ms.GetAllLayInfo(false);
                if (lyrs.Count > 0)
                {
                    dataTable.Rows.Add(new object[] { "     " + Resources.String_LyrClsCount + ": ", lyrs.Count.ToString(), "2" + Resources.String_LayerClass, iExData });
                    System.Data.DataTable dataTable2 = new System.Data.DataTable();
                    dataTable2.Columns.Add("Name", typeof(string));
                    dataTable2.Columns.Add("No.", typeof(int));
                    dataTable2.Columns.Add("DataURL", typeof(string));
                    dataTable2.Columns.Add("Key", typeof(int));
                    dataTable2.TableName = "son";
                    this.dataSet.Tables.Add(dataTable2);
                    this.dataSet.Relations.Add("Level8", dataSet.Tables["dad"].Columns["Key"], dataSet.Tables["son"].Columns["Key"]);
                    // The layer data URL column is visible only for combined map sets. Otherwise
                    // the URLs are listed per frame in the grandson table.
                    gridColumn_MSLayerURL.Visible = ms.Combined;
                    if (ms.Combined)
                    {
                        int ix = 0;
                        MapSetLayInfo lyr;
                        while (ix < lyrs.Count)
                        {
                            lyr = lyrs[ix];
                            // The assignment ix = ix + 1 both advances the loop and writes the
                            // 1-based layer number, so the first layer gets No. 1.
                            dataTable2.Rows.Add(new object[] { (lyr.Name), ix = ix + 1, lyr.ClsURL, iExData });
                        }
                    }
                    else
                    {
                        System.Data.DataTable dataTable3 = new System.Data.DataTable();
                        dataTable3.Columns.Add("MapsheetName", typeof(string));
                        dataTable3.Columns.Add("MapsheetNo.", typeof(int));
                        dataTable3.Columns.Add("DataURL", typeof(string));
                        dataTable3.Columns.Add("SubKey", typeof(int));
                        dataTable3.TableName = "grandson";
                        this.dataSet.Tables.Add(dataTable3);
                        // Level9 uses the layer's No. as its parent key, so a frame row's SubKey
                        // must equal the number given to its layer row.
                        this.dataSet.Relations.Add("Level9", dataSet.Tables["son"].Columns["No."], dataSet.Tables["grandson"].Columns["SubKey"]);

                        // Frame names are looked up once here, one per ID, so frmnames has the
                        // same count as frmids whenever frmids is not null.
                        List<int> frmids = ms.GetAllFrmIDList(false);
                        List<string> frmnames = new List<string>();
                        if (frmids != null)
                        {
                            for (int i = 0; i < frmids.Count; i++)
                            {
                                frmnames.Add(ms.GetFrmName(frmids[i]));
                            }
                        }
                        int j = 0;
                        MapSetLayInfo lyr;
                        while (j < lyrs.Count)
                        {
                            lyr = lyrs[j];
                            // After this row is added, j equals the layer's No. For example, the
                            // first layer sets j to 1, and its frame rows get SubKey 1 and the URL
                            // from ms.GetDataUrl(frameId, 1). The full frame list is repeated
                            // under each layer.
                            dataTable2.Rows.Add(new object[] { (lyr.Name), j = j + 1, lyr.ClsURL, iExData });
                            if (frmids != null && frmids.Count == frmnames.Count)
                            {
                                for (int k = 0; k < frmids.Count; k++)
                                {
                                    dataTable3.Rows.Add(new object[] { frmnames[k], frmids[k], ms.GetDataUrl(frmids[k], j), j });
                                }
                            }
                        }
                    }
                }
                // This advances whether or not the layer group was added, so the frame group's Key
                // never equals the layer group's Key.
                iExData++;

                // The frame ID list is fetched again here. A null or empty list adds no frame
                // group.
                List<int> frmFids = ms.GetAllFrmIDList(false);
                if (frmFids != null)
                {
                    if (frmFids.Count > 0)
                    {
                        dataTable.Rows.Add(new object[] { "     " + Resources.String_FrameCount + ": ", frmFids.Count.ToString(), "3" + Resources.String_Frame, iExData });
                        System.Data.DataTable dataTable3 = new System.Data.DataTable();
                        dataTable3.Columns.Add("Name", typeof(string));
                        dataTable3.Columns.Add("No.", typeof(int));
                        dataTable3.Columns.Add("XMin", typeof(double));
                        dataTable3.Columns.Add("YMin", typeof(double));
                        dataTable3.Columns.Add("XMax", typeof(double));
                        dataTable3.Columns.Add("YMax", typeof(double));
                        dataTable3.Columns.Add("Key", typeof(int));
                        dataTable3.TableName = "son1";
                        this.dataSet.Tables.Add(dataTable3);
                        this.dataSet.Relations.Add("Level10", dataSet.Tables["dad"].Columns["Key"], dataSet.Tables["son1"].Columns["Key"]);

                        MapSetFrmInfo frminfo;
                        RalteTec.GeoObjects.Geometry.GeoPolygon Geo;
                        foreach (int id in frmFids)
                        {
                            // A frame is listed only when GetFrmInfo returns true and both outputs
                            // are set. Its extent is the bounding rectangle from CalRect, and
                            // stays 0,0,0,0 when no rectangle is returned.
                            if (ms.GetFrmInfo(id, out frminfo, out Geo))
                            {
                                if (frminfo != null && Geo != null)
                                {
                                    double xmin = 0.0;
                                    double ymin = 0.0;
                                    double xmax = 0.0;
                                    double ymax = 0.0;
                                    RalteTec.GeoObjects.Geometry.Rect rect = Geo.CalRect();
                                    if (rect != null)
                                    {
                                        xmin = rect.XMin;
                                        ymin = rect.YMin;
                                        xmax = rect.XMax;
                                        ymax = rect.YMax;
                                    }
                                    dataTable3.Rows.Add(new object[] { ms.GetFrmName(id), id, xmin, ymin, xmax, ymax, iExData });
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion 私有方法

        #region 控件事件
        /// <summary>
        /// 决定图层数量和范围和坐标系是否显示
        /// </summary>
        private bool SetRangeDisplayOrNot(DataBase db, XClsType clsType)
        {
            // The range group is shown only for SFeatureCls, Terrain, ReNavigation, Map, CAD and
            // BMap class types on a server connected through SDE, SDEORAC or AOSQL. Any other
            // type, a null db or a null server hides it, and the result is returned to the caller.
            bool isShow = false;
            switch (clsType)//图层数据集显示范围
            {
                case XClsType.SFeatureCls:
                case XClsType.Terrain:
                case XClsType.ReNavigation:
                case XClsType.Map:
                case XClsType.CAD:
                case XClsType.BMap:
                    if (db != null && db.Server != null)
                    {
                        switch (db.Server.ConnectType)//连接类型
                        {
                            case ConnectType.SDE:
                            case ConnectType.SDEORAC:
                            case ConnectType.AOSQL:
                                isShow = true;
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
            if (isShow)
            {
                // When the range group is shown, the basic-info group docks to the top, leaving
                // space below it. When hidden, the basic-info group fills the control.
                groupControl_BasInfo.Dock = DockStyle.Top;
                panelControl6.Visible = true;
                groupControl_Range.Visible = true;
            }
            else
            {
                groupControl_Range.Visible = false;
                panelControl6.Visible = false;
                groupControl_BasInfo.Dock = DockStyle.Fill;
            }
            return isShow;
        }
        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Row handles below zero, such as group rows, keep their default indicator. Data rows
            // are numbered from 1, so handle 0 shows "1".
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }
        private void gridView7_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // Numbering works the same way with the band label in front, so handle 2 shows
                // String_Band followed by "3".
                e.Info.DisplayText = Resources.String_Band + (e.RowHandle + 1).ToString();
            }
        }
        private void labelControl1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the label's right edge 10 pixels inside panelControl4's width and its top 20
            // pixels above the image.
            labelControl1.Location = new System.Drawing.Point(this.panelControl4.Width - labelControl1.Width - 10, this.pictureEdit_DataImage.Location.Y - 20);
        }
        private void panelControl3_SizeChanged(object sender, EventArgs e)
        {
            // Height is four fifths of the width, with integer division done first: width 250
            // gives 200, and width 252 also gives 200.
            pictureEdit_DataImage.Height = 4 * (pictureEdit_DataImage.Width / 5);
            // The image sits 12 pixels from the left, centred vertically in panelControl4. One
            // label is right-aligned to the image 20 pixels above it, and the other sits 6 pixels
            // below its bottom.
            pictureEdit_DataImage.Location = new System.Drawing.Point(12, (this.panelControl4.Height - pictureEdit_DataImage.Height) / 2);
            labelControl1.Location = new System.Drawing.Point(12 + pictureEdit_DataImage.Width - labelControl1.Width, this.pictureEdit_DataImage.Location.Y - 20);
            labelControl2.Location = new System.Drawing.Point(12, this.pictureEdit_DataImage.Location.Y + pictureEdit_DataImage.Height + 6);
        }
        private void gridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info != null)
            {
                // Removes the digits 1–4 that prefix group captions for ordering. Every occurrence
                // of these digits in the group text is removed, not only the leading one.
                info.GroupText = info.GroupText.Replace("1", "");
                info.GroupText = info.GroupText.Replace("2", "");
                info.GroupText = info.GroupText.Replace("3", "");
                info.GroupText = info.GroupText.Replace("4", "");
            }
        }
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Expands the master row of each row the view counts, so the child tables show as
            // detail views again after the style change.
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                this.gridView1.ExpandMasterRow(i);
            }
        }
        private void pictureEdit_DataImage_Click(object sender, EventArgs e)
        {
            // A draw is queued only while there is no image and the click prompt is showing.
            // NullText switches to the drawing text at once, so later clicks queue nothing. The
            // ThreadData comes from the control's Tag.
            if (pictureEdit_DataImage.Image == null && pictureEdit_DataImage.Properties.NullText == Resources.String_ClickToDrawImage)
            {
                pictureEdit_DataImage.Properties.NullText = Resources.String_DrawingImage;
                ThreadData data = pictureEdit_DataImage.Tag as ThreadData;
                if (data != null)
                {
                    threadDrawImage.AddData(data);
                }
            }
        }
        private void threadDrawImage_ImageDrawed(object sender, ThreadDrawHelp.ImageDrawedEventArgs e)
        {
            ThreadData data = e.ThreadData;
            if (data != null && data.Container is PictureEdit)
            {
                PictureEdit pictureEdit = data.Container as PictureEdit;
                // The update is handed to DoThreadSafe with the picture control. NullText is set
                // on pictureEdit_DataImage, while the image goes to the container named in the
                // event's ThreadData.
                PlugUtility.XThread.DoThreadSafe(pictureEdit, new MethodInvoker(() =>
                     {
                         // A blank NullText no longer matches the click prompt. If no thumbnail
                         // came back, the control stays empty and further clicks queue no new
                         // draw.
                         pictureEdit_DataImage.Properties.NullText = " ";
                         if (data.Thumbnail != null)
                         {
                             pictureEdit.Image = data.Thumbnail;
                         }
                     }));
            }
        }

        #endregion 控件事件
    }
}
