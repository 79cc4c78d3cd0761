/*
 * Batch-reprojects a list of vector, annotation, 6x-file and raster datasets chosen by the user,
 * and tracks each one in a grid. All per-item state lives in one DataTable of fifteen positional
 * columns. The table is bound to gridView1 and grouped by a "source -> target" text column. Append
 * and delete buttons fill and trim the table, and the per-cell buttons and the batch dialog edit
 * its columns. CheckCheckError validates every row and marks valid ones UnCheck; the OK handler
 * then converts only those rows and writes a success or error status back into each one. The
 * private scale and resolution helpers near the end work only on the SRS and class arguments
 * passed to them and do not touch the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoObjects;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 类型批量投影转换界面
    /// </summary>
    public partial class AllKindsMuticlsProjectForm : DevExpress.XtraEditors.XtraForm
    {
        //绑定数据源
        private DataTable dataTable;

        /// <summary>
        /// 批量投影类型界面构造函数
        /// </summary>
        public AllKindsMuticlsProjectForm()
        {
            // InitializeComponent has to run first because it creates the buttons, grid, editors
            // and image collection that the image assignments below and Init use.
            InitializeComponent();

            this.AppendsimpleButton1.Image = RalteTec.Desktop.Resources.Png_MapAdd_16;
            this.DelsimpleButton2.Image = RalteTec.Desktop.Resources.Png_MapDelete_16;
            this.mutiplysimpleButton3.Image = RalteTec.Desktop.Resources.Png_MapEdit_16;
            this.allselsimpleButton1.Image = RalteTec.Desktop.Resources.Png_SelectAll_16;
            this.opsideselsimpleButton2.Image = RalteTec.Desktop.Resources.Png_SelectRow_16;
            this.dropDownButton1.Image = RalteTec.Desktop.Resources.Png_Other_16;

            // Init builds the bound DataTable and sets up the grid columns. The constructor runs
            // it last, so the grid is ready before the form is shown.
            Init();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void Init()
        {
            // These icons are appended in a fixed order: point, line, region, annotation, raster,
            // then 6x point, line and region. The image-combo items created when rows are appended
            // pick their icon by index in this sequence (0 to 7), so reordering these calls
            // changes which icon each row shows.
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsPnt_16);
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsLin_16);
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsReg_16);
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_ACls_16);
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_RasterDs_16);
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_6xPnt_16);
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_6xLin_16);
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_6xReg_16);

            // The error-check drop-down gets a popup menu with two entries. Both share one Click
            // handler, which tells them apart by their string Tag.
            DevExpress.Utils.Menu.DXPopupMenu popMenu = new DevExpress.Utils.Menu.DXPopupMenu();
            DevExpress.Utils.Menu.DXMenuItem dXMenuItem = new DevExpress.Utils.Menu.DXMenuItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_CheckError);
            // The Tag strings must match the case labels in dXMenuItem_Click exactly; a mismatched
            // tag makes its menu item do nothing.
            dXMenuItem.Tag = "CheckError";
            dXMenuItem.Click += new EventHandler(dXMenuItem_Click);
            popMenu.Items.Add(dXMenuItem);
            DevExpress.Utils.Menu.DXMenuItem dXMenuItem1 = new DevExpress.Utils.Menu.DXMenuItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_ClearError);
            dXMenuItem1.Tag = "ClearError";
            dXMenuItem1.Click += new EventHandler(dXMenuItem_Click);
            popMenu.Items.Add(dXMenuItem1);
            this.dropDownButton1.DropDownControl = popMenu;

            //创建GridView绑定的dataTable及相应字段
            dataTable = new System.Data.DataTable();
            // Every other method reaches these columns by position (row[11], Columns[7] and so
            // on), so inserting, removing or reordering an Add call here shifts the meaning of
            // every index used in the file.
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_SourceDataName);// 0 图类名称
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_SourcePath);// 1 原始文件
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_SourceSRS);// 2 原始投影
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_DesSRS);// 3 目标投影
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataName);// 4 目标名称
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataFile);// 5 要素类储存位置
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_Param);// 6 栅格投影参数
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_Status);// 7 状态
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_Project);// 8 项目列
            // Columns 9 and 10 hold the actual SRefData objects used for conversion. Columns 2 and
            // 3 carry only their names for display and grouping.
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_SourceSRS + "data", typeof(SRefData)); //9 原始投影
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_DesSRS + "data", typeof(SRefData));//10 目标投影
            // Column 11's array length marks the row kind. Vector, annotation and 6x rows use four
            // ints, with the geometry code 0/1/2 first. Raster rows use three ints: [0] chooses
            // quick versus point-based reprojection, [1] is the resample type and [2] is the
            // output kind (0 geodatabase, 1 to 4 a file format, other values a further format).
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_Param + "data", typeof(int[]));//11 选择值 
            // The error type drives both the status cell drawing and which rows the OK handler
            // converts; only UnCheck rows are processed.
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_WrongType, typeof(ProjDestDataErrorType));//12 错误类型 
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_WrongInfo, typeof(String));//13 错误信息
            // A null ellipsoid transform parameter is stored as a valid "none" value and is passed
            // through unchanged to the projection calls.
            dataTable.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_Ellipsoid, typeof(ElpTransParam));//14 椭球转换参数

            //创建数据源
            this.gridControl1.DataSource = dataTable;

            // Setting DataSource lets the grid create one column per table column in the same
            // order, so the view column indices used here match the table indices above.
            this.gridView1.Columns[0].OptionsColumn.AllowEdit = false;
            this.gridView1.Columns[0].ColumnEdit = repositoryItemImageComboBox1;

            this.gridView1.Columns[1].OptionsColumn.AllowEdit = false;

            // Columns 2, 3, 5 and 6 use button editors set to ReadOnly. Their values can't be
            // typed and change only through the dialogs opened by each editor's ButtonClick
            // handler.
            this.gridView1.Columns[2].ColumnEdit = repositoryItemButtonEdit1;
            this.repositoryItemButtonEdit1.ReadOnly = true;

            this.gridView1.Columns[3].ColumnEdit = repositoryItemButtonEdit2;
            this.repositoryItemButtonEdit2.ReadOnly = true;

            this.gridView1.Columns[5].ColumnEdit = repositoryItemButtonEdit3;
            this.repositoryItemButtonEdit3.ReadOnly = true;

            this.gridView1.Columns[6].ColumnEdit = repositoryItemButtonEdit4;
            this.repositoryItemButtonEdit4.ReadOnly = true;
            // Column 6 shows no stored text of its own and mainly carries the parameter button, so
            // it is kept narrow.
            this.gridView1.Columns[6].MaxWidth = 40;

            this.gridView1.Columns[7].OptionsColumn.AllowEdit = false;
            this.gridView1.Columns[7].MaxWidth = 50;

            // Grouping by column 8 collects rows that share the same "source -> target" projection
            // pair under one group row. Any code that changes column 8 therefore moves rows
            // between groups.
            this.gridView1.Columns[8].Group();

            //数据列置为不可见
            this.gridView1.Columns[9].Visible = false;
            // Columns 9 to 14 hold objects and status data for internal use, so they are hidden
            // from the user while staying in the bound table.
            this.gridView1.Columns[10].Visible = false;
            this.gridView1.Columns[11].Visible = false;
            this.gridView1.Columns[12].Visible = false;
            this.gridView1.Columns[13].Visible = false;
            this.gridView1.Columns[14].Visible = false;

            //有焦点行发生变化触发事件
            this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
        }

        /// <summary>
        /// 菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dXMenuItem_Click(object sender, EventArgs e)
        {
            // The same handler serves both menu items. It returns silently when the sender or its
            // Tag is not the expected type.
            DevExpress.Utils.Menu.DXMenuItem btn = sender as DevExpress.Utils.Menu.DXMenuItem;
            if (btn != null)
            {
                if (btn.Tag is string)
                {
                    string tag = btn.Tag as string;
                    switch (tag)
                    {
                        case "CheckError":

                            // CheckCheckError rewrites the status columns 12 and 13 in the table.
                            // Invalidate forces the status cells to repaint, because the custom
                            // drawing reads column 12.
                            this.CheckCheckError();
                            this.gridControl1.Invalidate();
                            break;
                        case "ClearError":

                            // Clearing resets every row to UnCheck with no message. That hides the
                            // error icons, though the OK handler will still recompute every row's
                            // status before converting.
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                ProjDestDataErrorType wType = ProjDestDataErrorType.UnCheck;
                                string WInfo = null;
                                dataTable.Rows[i][12] = wType;
                                dataTable.Rows[i][13] = WInfo;
                            }
                            this.gridControl1.Invalidate();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 焦点改变触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles belong to group rows, which have no DataRow, so only data-row focus
            // changes adjust column focusability.
            if (e.FocusedRowHandle >= 0)
            {
                DataRow row = gridView1.GetDataRow(e.FocusedRowHandle);
                //目标投影设置
                if ((row[11] as int[]).Length == 4)
                {
                    // Rows with a four-element parameter array (vector, annotation and 6x) cannot
                    // focus the source projection column, so its button editor can't be used on
                    // them. Raster rows can.
                    this.gridView1.Columns[2].OptionsColumn.AllowFocus = false;
                }
                else
                {
                    this.gridView1.Columns[2].OptionsColumn.AllowFocus = true;
                }

                // The parameter column is focusable unless its text is "0". Rows are appended with
                // an empty string there, so the test depends on what later writes to column 6.
                if (row.ItemArray[6].ToString() == "0")
                {
                    this.gridView1.Columns[6].OptionsColumn.AllowFocus = false;
                }
                else
                {
                    this.gridView1.Columns[6].OptionsColumn.AllowFocus = true;
                }
            }
        }

        /// <summary>
        /// 增加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppendsimpleButton1_Click(object sender, EventArgs e)
        {
            // A geodatabase-aware open dialog with multi-select, so one click can append many
            // datasets of mixed kinds.
            RalteTec.UI.Controls.GDBOpenFileDialog openFileDialog = new RalteTec.UI.Controls.GDBOpenFileDialog();
            // Two filter groups: vector, annotation and 6x files in one, rasters in the other. The
            // "sfcls", "acls" and "ras" tokens name geodatabase class kinds, while the starred
            // entries are file extensions.
            openFileDialog.Filter = RalteTec.MapEditor.Plugin.Properties.Resources.String_SFCls + "," + RalteTec.MapEditor.Plugin.Properties.Resources.String_ACls + "," + RalteTec.MapEditor.Plugin.Properties.Resources.String_6XData + "|sfcls;acls;*.wt;*.wl;*.wp|" + RalteTec.MapEditor.Plugin.Properties.Resources.String_RasterDataSet + "," + RalteTec.MapEditor.Plugin.Properties.Resources.String_RasFile + "|ras;*.msi;*.tif;*.img;*.pix;*.evi";
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Each selected path is sorted by substring tests in order: "/sfcls/", "/acls/",
                // "/ras/", then a 6x extension, and anything else is tried as a raster file. Paths
                // that fail to open are skipped without a message.
                foreach (string filename in openFileDialog.FileNames)
                {
                    if (String.IsNullOrEmpty(filename)) continue;

                    //矢量
                    if (filename.Contains("/sfcls/"))
                    {
                        // Feature classes are opened only to read their name, geometry type and
                        // spatial reference, and are closed again before the next path.
                        SFeatureCls sfcls = new SFeatureCls();
                        if (sfcls.Open(filename))
                        {
                            // Geometry code 0/1/2 for point/line/region doubles as the icon index
                            // and as st[0]. Other geometry types keep 0.
                            int itype = 0;
                            GeomType type = sfcls.GeomType;
                            switch (type)
                            {
                                case GeomType.enumGeomPoint:
                                    itype = 0;
                                    break;
                                case GeomType.enumGeomLine:
                                    itype = 1;
                                    break;
                                case GeomType.enumGeomRegion:
                                    itype = 2;
                                    break;
                            }
                            //添加点类别
                            this.repositoryItemImageComboBox1.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(sfcls.ClsName, itype));
                            // The class's spatial reference is looked up through its database's
                            // reference manager by SrID. A null result leads to an empty source
                            // projection name.
                            SRefData oriSrf = sfcls.GDataBase.SpatialRefMng.Get(sfcls.SrID);
                            SRefData desSrf = null;
                            // The geometry code stored in st[0] later selects the .wt/.wl/.wp
                            // extension when CheckCheckError looks for an existing output file.
                            int[] st = new int[4] { itype, 0, 0, 0 };//添加一个保存参数的设置
                            //添加一行数据
                            ProjDestDataErrorType wType = ProjDestDataErrorType.UnCheck;
                            string WInfo = null;
                            string oSRSName = oriSrf == null ? "" : oriSrf.SRSName;
                            // The initial group key has an empty target, for example "SRS1 -> ".
                            // It is rebuilt whenever either projection changes.
                            string T = oSRSName + " -> ";
                            // The values follow the column order set in Init. The target name
                            // starts as the source name, while the target projection, output
                            // location, parameter text and status text start empty.
                            dataTable.Rows.Add(sfcls.ClsName, filename, oSRSName, "", sfcls.ClsName, "", "", "", T, oriSrf, desSrf, st, wType, WInfo);
                            sfcls.Close();
                        }
                    }

                    else if (filename.Contains("/acls/"))
                    {
                        // Annotation rows use icon 3 and an all-zero four-int array. Its zero
                        // first element makes CheckCheckError look for a .wt file, matching the
                        // .wt extension the OK handler writes for file annotations.
                        AnnotationCls acls = new AnnotationCls();
                        if (acls.Open(filename))
                        {
                            this.repositoryItemImageComboBox1.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(acls.ClsName, 3));
                            SRefData oriSrf = acls.GDataBase.SpatialRefMng.Get(acls.SrID);
                            SRefData desSrf = null;
                            int[] st = new int[4];//添加一个保存参数的设置
                            //添加一行数据
                            ProjDestDataErrorType wType = ProjDestDataErrorType.UnCheck;
                            string WInfo = null;
                            string oSRSName = oriSrf == null ? "" : oriSrf.SRSName;
                            string T = oSRSName + " -> ";
                            dataTable.Rows.Add(acls.ClsName, filename, oSRSName, "", acls.ClsName, "", "", "", T, oriSrf, desSrf, st, wType, WInfo);
                            acls.Close();
                        }
                    }
                    //栅格
                    else if (filename.Contains("/ras/"))
                    {
                        // Geodatabase rasters are opened read-only by URL, and only to read their
                        // name and projection.
                        RasterDataSet rasterDS = new RasterDataSet();
                        if (rasterDS.OpenByURL(filename,(RasAccessType.RasAccessReadOnly)))
                        {
                            this.repositoryItemImageComboBox1.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(rasterDS.ClsName, 4));
                            // A raster may have no projection. The source projection column then
                            // gets a single space, which gridView1_CustomDrawCell tests for.
                            SRefData ospr = rasterDS.GetProj();

                            SRefData oriSrf = ospr;
                            SRefData desSrf = null;
                            // An all-zero raster parameter array means quick reprojection,
                            // resample type 0 and output kind 0 (geodatabase) until the user edits
                            // it through the column 6 button.
                            int[] st = new int[3];//添加一个保存参数的设置
                            //添加一行数据
                            ProjDestDataErrorType wType = ProjDestDataErrorType.UnCheck;
                            string WInfo = null;
                            string oSRSName = " ";
                            if (ospr != null)
                            {
                                oSRSName = ospr.SRSName;
                            }
                            string T = oSRSName + " -> ";
                            dataTable.Rows.Add(rasterDS.ClsName, filename, oSRSName, "", rasterDS.ClsName, "", "", "", T, oriSrf, desSrf, st, wType, WInfo);
                            rasterDS.Close();
                        }
                    }
                    else if (filename.ToLower().EndsWith(".wt") || filename.ToLower().EndsWith(".wl") || filename.ToLower().EndsWith(".wp"))
                    {
                        SFeatureCls sfcls = new SFeatureCls();
                        if (sfcls.Open(string.Concat("file:///", filename)))
                        {
                            int itype = 0;
                            switch (sfcls.GeomType)
                            {
                                case GeomType.enumGeomPoint:
                                    // 6x geometry codes are 5/6/7 so they pick the 6x icons, while
                                    // st[0] below subtracts 5 to share the 0/1/2 codes used by
                                    // feature classes.
                                    itype = 5;
                                    break;
                                case GeomType.enumGeomLine:
                                    itype = 6;
                                    break;
                                case GeomType.enumGeomRegion:
                                    itype = 7;
                                    break;
                            }
                            string ClsName = sfcls.ClsName;
                            // The displayed class name drops the extension, so "roads.wl" becomes
                            // "roads".
                            ClsName = ClsName.Substring(0, ClsName.LastIndexOf('.'));
                            //添加点类别
                            this.repositoryItemImageComboBox1.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ClsName, itype));
                            SRefData oriSrf = sfcls.GDataBase.SpatialRefMng.Get(sfcls.SrID);
                            SRefData desSrf = null;
                            int[] st = new int[4] { itype - 5, 0, 0, 0 };//添加一个保存参数的设置
                            //添加一行数据
                            ProjDestDataErrorType wType = ProjDestDataErrorType.UnCheck;
                            string WInfo = null;
                            string oSRSName = oriSrf == null ? "" : oriSrf.SRSName;
                            string T = oSRSName + " -> ";
                            dataTable.Rows.Add(ClsName, filename, oSRSName, "", ClsName, "", "", "", T, oriSrf, desSrf, st, wType, WInfo);
                            sfcls.Close();
                        }
                    }
                    else
                    {
                        // Any remaining path is opened as a raster file read-only, with no URL.
                        RasterDataSet rasterDS = new RasterDataSet();
                        if (rasterDS.Open(filename, (RasAccessType.RasAccessReadOnly)))
                        {
                            // The display name is the last backslash segment without its
                            // extension, so "C:\data\dem.tif" gives "dem".
                            string[] filenames = filename.Split(new char[] { '\\' });
                            string disFileName = filenames[filenames.Length - 1];
                            string ClsName = disFileName.Substring(0, disFileName.LastIndexOf('.'));

                            //添加点类别
                            this.repositoryItemImageComboBox1.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ClsName, 4));

                            SRefData ospr = rasterDS.GetProj();

                            SRefData oriSrf = ospr;
                            SRefData desSrf = null;
                            int[] st = new int[3];//添加一个保存参数的设置
                            //添加一行数据
                            ProjDestDataErrorType wType = ProjDestDataErrorType.UnCheck;
                            string WInfo = null;
                            string oSRSName = " ";
                            if (ospr != null)
                            {
                                oSRSName = ospr.SRSName;
                            }
                            string T = oSRSName + " -> ";
                            dataTable.Rows.Add(ClsName, filename, oSRSName, "", ClsName, "", "", "", T, oriSrf, desSrf, st, wType, WInfo);
                            rasterDS.Close();
                        }
                    }
                }
                // OK is enabled after any accepted dialog, even if no selected path could be
                // opened.
                this.OKsimpleButton1.Enabled = true;
            }
            openFileDialog.Dispose();

            // Expanding all groups keeps newly added rows visible under their group headers.
            this.gridView1.ExpandAllGroups();
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelsimpleButton2_Click(object sender, EventArgs e)
        {
            // Group rows in the selection are first replaced by their child rows, so deleting a
            // group removes all of its datasets.
            SelectGroupRowChildRow();
            this.gridView1.BeginDataUpdate();
            List<System.Data.DataRow> delRows = new List<System.Data.DataRow>();
            // Handles are turned into DataRow references before anything is removed, because each
            // removal renumbers the remaining row handles. Negative group handles are skipped.
            int[] selectRows = this.gridView1.GetSelectedRows();
            foreach (int i in selectRows)
            {
                if (i >= 0)
                {
                    delRows.Add(this.gridView1.GetDataRow(i));
                }
            }
            foreach (System.Data.DataRow row in delRows)
            {
                // The IndexOf check skips any row that is no longer in the table, so a row listed
                // twice is removed only once.
                int index = dataTable.Rows.IndexOf(row);
                if (index >= 0)
                {
                    dataTable.Rows.Remove(row);
                }
            }
            this.gridView1.EndDataUpdate();
            // OK is disabled once the table is empty and re-enabled by the next append.
            this.OKsimpleButton1.Enabled = dataTable.Rows.Count == 0 ? false : true;

        }

        /// <summary>
        /// 批量更改按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mutiplysimpleButton3_Click(object sender, EventArgs e)
        {
            // Selected group rows are expanded into their children first, so a batch edit on a
            // group header applies to every dataset in it.
            SelectGroupRowChildRow();
            int[] rowHandle = this.gridView1.GetSelectedRows();
            //角行是否为空
            if (rowHandle == null || rowHandle.Length <= 0)
            {
                //弹出提示信息
                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectOneAtLeast);
                return;
            }
            // MutiplyForm's public fields decide what is applied. Null strings or references, or
            // an index below -1, leave that column unchanged.
            MutiplyForm mutiplyForm = new MutiplyForm();
            if (mutiplyForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (mutiplyForm.ElpTransParamIndex >= 0)
                {
                    // The ellipsoid transform list is loaded from TransLst.dat in the library
                    // config directory, and only when an index is chosen, before GetElpTransParam
                    // is asked for that index below.
                    string path = System.IO.Path.Combine(RalteTec.GeoDataBase.Config.EnvConfig.GetConfigDirectory(RalteTec.GeoDataBase.Config.SysConfigDirType.EnumLib), "TransLst.dat");
                    if (System.IO.File.Exists(path))
                    {
                        RalteTec.GeoObjects.SpatialRef.ElpTransformation.LoadElpTransParam(path);
                    }
                }

                // Grouping on column 8 is removed for the loop because target projection changes
                // rewrite column 8. It is restored after all rows are edited.
                this.gridView1.Columns[8].UnGroup();
                //遍历各行
                for (int i = 0; i < rowHandle.Length; i++)
                {
                    DataRow row = this.gridView1.GetDataRow(rowHandle[i]);

                    //前缀
                    if (mutiplyForm.bname != null)
                    {
                        // Prefix and suffix are added around the trimmed current name. With "p_",
                        // "_n" and "roads" the result is "p_roads", then "p_roads_n".
                        row[4] = mutiplyForm.bname + row[4].ToString().Trim();
                    }
                    //后缀
                    if (mutiplyForm.pname != null)
                    {
                        row[4] = row[4].ToString().Trim() + mutiplyForm.pname;
                    }
                    //目标投影
                    if (mutiplyForm.desRef != null)
                    {
                        // A new target projection updates the stored object, its display name and
                        // the group key together, keeping columns 10, 3 and 8 consistent.
                        SRefData srsdata = mutiplyForm.desRef;
                        row[10] = srsdata;
                        row[3] = mutiplyForm.desRef.SRSName;
                        row[8] = row[2] + " -> " + row[3];
                    }
                    //目标类型
                    int[] param = row[11] as int[];
                    //点
                    if (param.Length == 4)
                    {
                        //点图层存储
                        if (mutiplyForm.WindowsPath != null)
                        {
                            // For vector rows both paths may apply. GDBPath is assigned second, so
                            // it wins when the dialog supplied both.
                            row[5] = mutiplyForm.WindowsPath;
                        }
                        //GDBpath
                        if (mutiplyForm.GDBPath != null)
                        {
                            row[5] = mutiplyForm.GDBPath;
                        }
                    }
                    else
                    {
                        //栅格,文件形式
                        if (mutiplyForm.GDBPath != null && param[2] == 0)
                        {
                            // Raster rows accept the geodatabase path only when their output kind
                            // is 0, and the Windows path only when it is not. The other path is
                            // ignored.
                            string dbName = mutiplyForm.GDBPath;
                            //存储在地理数据库的某个数据集中
                            if (dbName.Contains("/ds/") || dbName.Contains("/fds/"))
                            {
                                if (!row[1].ToString().Contains("/sfcls/") && !row[1].ToString().Contains("/acls/"))
                                {
                                    //创建一个数据集名称
                                    string[] s1 = dbName.Split(new char[] { '/' });
                                    dbName = s1[0] + "//" + s1[2] + "/" + s1[3];
                                }
                            }
                            row[5] = dbName;
                        }
                        if (mutiplyForm.WindowsPath != null && param[2] != 0)
                        {
                            row[5] = mutiplyForm.WindowsPath;
                        }
                    }
                    //投影椭球转换参数
                    if (mutiplyForm.ElpTransParamIndex > -2)
                    {
                        // Index -1 clears the ellipsoid parameter to null and indices of 0 or more
                        // fetch from the loaded list. Any value of -2 or lower leaves column 14 as
                        // it was.
                        row[14] = mutiplyForm.ElpTransParamIndex == -1 ? null : RalteTec.GeoObjects.SpatialRef.ElpTransformation.GetElpTransParam(mutiplyForm.ElpTransParamIndex);
                    }
                }
                this.gridView1.Columns[8].Group();
                // RefreshData lets the regrouped view pick up all edited values at once.
                this.gridView1.RefreshData();
            }
            mutiplyForm.Dispose();

            this.gridView1.ExpandAllGroups();
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void SelectAllGridViewItem()
        {
            // Each table index is mapped to its current view handle through GetRowHandle, because
            // grouping reorders handles. BeginSelection and EndSelection batch the selection
            // changes.
            this.gridView1.BeginSelection();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                int curHandle = gridView1.GetRowHandle(i);
                gridView1.SelectRow(curHandle);
            }
            this.gridView1.EndSelection();
        }

        /// <summary>
        /// 选中组行子行
        /// </summary>
        private void SelectGroupRowChildRow()
        {
            // Only group rows are acted on here: each selected group header is deselected and its
            // group text (column 8) collected.
            int[] temp = gridView1.GetSelectedRows();
            if (temp == null || temp.Length == 0)
            {
                return;
            }
            List<string> sList = new List<string>();
            foreach (int t in temp)
            {
                if (gridView1.IsGroupRow(t))
                {
                    gridView1.UnselectRow(t);
                    DataRowView row = gridView1.GetRow(t) as System.Data.DataRowView;
                    if (row != null)
                    {
                        // For a group row, the text in column 8 of the row returned by GetRow is
                        // taken as the group's key.
                        string groupStr = row.Row.ItemArray[8] as string;
                        if (groupStr != null)
                        {
                            sList.Add(groupStr);
                        }
                    }
                }
            }
            if (sList.Count > 0)
            {
                gridView1.BeginSelection();
                for (int i = 0; i < this.dataTable.Rows.Count; i++)
                {
                    // Every data row whose group key matches a collected key is selected, so all
                    // members of each chosen group end up selected, whether or not they were
                    // before.
                    if (sList.Contains(this.dataTable.Rows[i].ItemArray[8] as string))
                    {
                        int curHandle = gridView1.GetRowHandle(i);
                        gridView1.SelectRow(curHandle);
                    }
                }
                gridView1.EndSelection();
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allselsimpleButton1_Click(object sender, EventArgs e)
        {
            // With no rows there is nothing to select, so the handler returns early.
            if (dataTable == null || dataTable.Rows == null || dataTable.Rows.Count == 0) { return; }
            // Groups are expanded first so every data row has a visible handle that can be
            // selected.
            this.gridView1.ExpandAllGroups();
            gridView1.ClearSelection();
            SelectAllGridViewItem();
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void opsideselsimpleButton2_Click(object sender, EventArgs e)
        {
            if (dataTable == null || dataTable.Rows == null || dataTable.Rows.Count == 0) { return; }
            this.gridView1.ExpandAllGroups();
            // The current selection is saved before it is cleared. Selecting all rows and then
            // deselecting the saved handles inverts it: with rows 0, 1, 2 and only 1 selected,
            // rows 0 and 2 end up selected.
            int[] selectRows = gridView1.GetSelectedRows();
            gridView1.ClearSelection();
            SelectAllGridViewItem();
            this.gridView1.BeginSelection();
            foreach (int i in selectRows)
            {
                if (i >= 0)
                {
                    // Negative handles of selected group headers are not deselected; only data
                    // rows are.
                    gridView1.UnselectRow(i);
                }
            }
            this.gridView1.EndSelection();
        }

        /// <summary>
        /// 自定义绘制单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // On rows from geodatabase classes the source projection cell is painted as plain text
            // and marked Handled, so its button editor is not drawn there. This matches
            // FocusedRowChanged, which blocks focusing that column for vector-kind rows.
            if (e.Column == gridView1.Columns[2])
            {
                DataRow row = gridView1.GetDataRow(e.RowHandle);
                string sourceName = row.ItemArray[1].ToString();
                if (sourceName.Contains("/sfcls/") || sourceName.Contains("/acls/"))
                {
                    Rectangle rect = e.Bounds;
                    e.Appearance.DrawString(e.Cache, e.DisplayText, rect);
                    e.Handled = true;
                    return;
                }
                else
                {
                    // Raster rows without a projection carry a single space. Both that case and
                    // any other text fall back to the grid's default painting with the button.
                    if (e.DisplayText == " ")
                    {
                        return;
                    }
                }
            }
            else if (e.Column == gridView1.Columns[7])
            {
                Rectangle rect = e.Bounds;
                // The status icon is drawn as a 16x16 square inset 5 pixels from the left and 1
                // from the top of the cell.
                Rectangle newrect = new Rectangle(rect.X + 5, rect.Y + 1, 16, 16);
                DataRow curRow = gridView1.GetDataRow(e.RowHandle);
                // Column 12 must always hold a ProjDestDataErrorType value, because the cast here
                // would fail on DBNull. Every append and every status update writes one.
                ProjDestDataErrorType wType = (ProjDestDataErrorType)curRow[12];
                switch (wType)
                {
                    case ProjDestDataErrorType.UnCheck:
                        // UnCheck shows a waiting text, NoError a tick image, and every other
                        // error type an error image; the message itself is shown by
                        // gridView1_Click.
                        e.Appearance.DrawString(e.Cache, RalteTec.MapEditor.Plugin.Properties.Resources.String_Wait, rect, Brushes.Black);
                        e.Handled = true;
                        break;
                    case ProjDestDataErrorType.NoError:
                        e.Graphics.DrawImage(RalteTec.Desktop.Resources.Png_Right_16, newrect);
                        e.Handled = true;
                        break;
                    default:
                        e.Graphics.DrawImage(RalteTec.Desktop.Resources.Png_Error_16, newrect);
                        e.Handled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 修改源投影按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The focused row is the one whose button was pressed. The reference manager opens on
            // its current source projection.
            DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            SpatialReferenceManager manager = new SpatialReferenceManager(row[9] as SRefData, true);
            if (manager.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SRefData sourSRef = manager.SpatialReference;
                // A result is accepted only when it is non-null and has a name, so cancelling or
                // choosing an unnamed reference keeps the old value.
                if (sourSRef != null && !string.IsNullOrEmpty(sourSRef.SRSName))
                {
                    row[9] = sourSRef;
                    row[2] = sourSRef.SRSName;
                    // The group key is rebuilt from the new source name and the current target
                    // name, which may move the row to another group. ExpandAllGroups then keeps it
                    // visible.
                    row[8] = row[2] + " -> " + row[3];
                    gridView1.RefreshRow(gridView1.FocusedRowHandle);
                }
                this.gridView1.ExpandAllGroups();
            }
            manager.Dispose();
        }

        /// <summary>
        /// 修改目标投影按钮desstnation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemButtonEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            // Same flow as the source editor, but it writes the target projection object to column
            // 10 and its name to column 3.
            SpatialReferenceManager manager = new SpatialReferenceManager(row[10] as SRefData, true);
            if (manager.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SRefData sourSRef = manager.SpatialReference;
                if (sourSRef != null && !string.IsNullOrEmpty(sourSRef.SRSName))
                {
                    row[10] = sourSRef;
                    row[3] = sourSRef.SRSName;
                    row[8] = row[2] + " -> " + row[3];
                    gridView1.RefreshRow(gridView1.FocusedRowHandle);
                }
                this.gridView1.ExpandAllGroups();
            }
            manager.Dispose();

        }

        /// <summary>
        /// 更改目标文件存储路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemButtonEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The folder picker's type depends on the row kind. Vector rows may pick any folder,
            // and rasters pick a geodatabase folder for output kind 0 or a file folder otherwise.
            RalteTec.UI.Controls.GDBSelectFolderDialog selectDds = new RalteTec.UI.Controls.GDBSelectFolderDialog();
            selectDds.Name = RalteTec.MapEditor.Plugin.Properties.Resources.String_OpenDataFile;
            DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            int[] param = row[11] as int[];
            if (param.Length == 4)
            {
                selectDds.FolderType = RalteTec.UI.Controls.FolderType.All;
            }
            else
            {
                selectDds.FolderType = param[2] == 0 ? RalteTec.UI.Controls.FolderType.GDBFolder : RalteTec.UI.Controls.FolderType.FileFolder;
            }
            if (DialogResult.OK == selectDds.ShowDialog())
            {
                // The selected path is stored as-is. CheckCheckError validates it later, at check
                // or run time.
                row[5] = selectDds.SelectedPath;
                gridView1.RefreshRow(gridView1.FocusedRowHandle);
            }
            selectDds.Dispose();
        }

        /// <summary>
        /// 投影参数展开按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemButtonEdit4_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            // Vector-kind rows edit only the ellipsoid transform parameter.
            if ((row[11] as int[]).Length == 4)
            {
                SfclsProjectValueForm form = new SfclsProjectValueForm(row[14] as ElpTransParam);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    row[14] = form.param;
                }
                form.Dispose();
                return;
            }

            // Raster rows edit both the three-int parameter array and the ellipsoid parameter. The
            // array is rebuilt as {quickProject, resample type, output kind}, matching how the OK
            // handler reads p[0], p[1] and p[2].
            RsProjectValueForm form1 = new RsProjectValueForm(row[11] as int[], row[14] as ElpTransParam);
            if (form1.ShowDialog() == DialogResult.OK)
            {
                row[11] = new int[3] { form1.quickProject, form1.chResmpType, form1.type };
                row[14] = form1.param;
            }
            form1.Dispose();

        }

        /// <summary>
        /// gridview点击错误提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_Click(object sender, EventArgs e)
        {
            // The mouse position is converted to grid coordinates for a hit test, because the
            // plain Click event carries no location.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridView1.CalcHitInfo(gridControl1.PointToClient(Control.MousePosition));
            int rowHandle = info.RowHandle;
            //状态列单元格
            if (info.InRow && info.InRowCell)
            {
                // Clicking a status cell shows that row's error message. Rows with no message
                // (UnCheck after a clean check, or NoError) show nothing.
                if (info.Column == gridView1.Columns[7])
                {
                    DataRow row = gridView1.GetDataRow(rowHandle);
                    string info1 = row[13] as string;
                    if (info1 != null)
                    {
                        XMessageBox.Information(info1);
                    }
                }
            }
        }

        /// <summary>
        /// 批量投影转换方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKsimpleButton1_Click(object sender, EventArgs e)
        {
            // Validation runs first. It sets every valid row to UnCheck and every invalid row to a
            // specific error, so the loop below converts only valid rows. Rows converted by an
            // earlier run are usually caught here as DestDataExist, because their output now
            // exists.
            CheckCheckError();
            // The wait dialog is parented to the process's main window, and its range is the full
            // table row count.
            XProgress.WaitDialog progressDialog = XProgress.CreateWaitDialog(new Win32Window(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle));
            int i_row = dataTable.Rows.Count;
            XProgress.SetProgress(progressDialog, RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectProgressBar, RalteTec.MapEditor.Plugin.Properties.Resources.String_Progress + "：", 0, i_row, false);

            // Data row handles 0 to DataRowCount-1 are used directly. Group rows have negative
            // handles and are never visited.
            for (int i = 0; i < this.gridView1.DataRowCount; i++)
            {
                DataRow row = gridView1.GetDataRow(i);
                if (row != null)
                {
                    if ((ProjDestDataErrorType)row[12] == ProjDestDataErrorType.UnCheck)
                    {
                        XProgress.SetProgress(progressDialog, RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectProgressBar, row[0] + " " + RalteTec.MapEditor.Plugin.Properties.Resources.String_Project + "：", 1, i_row, false);
                        // Cancellation is checked once per row before its conversion starts. The
                        // dialog is closed here and the loop stops, leaving the remaining rows as
                        // UnCheck.
                        if (progressDialog.OperateCanceled)
                        {
                            XProgress.CloseWaitDialog(ref progressDialog);
                            break;
                        }

                        // A null ellipsoid parameter is passed straight to the projection calls.
                        ElpTransParam ellparam = row[14] as ElpTransParam;
                        string oriFName = row[1].ToString();

                        //矢量
                        if (oriFName.Contains("/sfcls/"))
                        {
                            // Each failure below writes ConvertError and a message to the row,
                            // repaints it and moves on, so one bad dataset does not stop the
                            // batch.
                            SFeatureCls oriCls = new SFeatureCls();
                            if (!oriCls.Open(oriFName))
                            {
                                row[12] = ProjDestDataErrorType.ConvertError;
                                row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                gridView1.RefreshRow(i);
                                continue;
                            }
                            string desName = null;
                            // A geodatabase target gets "/sfcls/" plus the trimmed name. A folder
                            // target gets a file named after the trimmed name, with an extension
                            // from the source geometry.
                            if (row[5].ToString().ToLower().StartsWith("gdbp://"))
                            {
                                desName = row[5].ToString() + "/sfcls/" + row[4].ToString().Trim();
                            }
                            else
                            {
                                string sty = "";
                                switch (oriCls.GeomType)
                                {
                                    case GeomType.enumGeomPoint:
                                        sty = ".wt";
                                        break;
                                    case GeomType.enumGeomLine:
                                        sty = ".wl";
                                        break;
                                    case GeomType.enumGeomRegion:
                                        sty = ".wp";
                                        break;
                                }
                                desName = row[5].ToString() + "\\" + row[4].ToString().Trim() + sty;
                            }
                            SFeatureCls desCls = new SFeatureCls();
                            if (desCls.Create(desName.ToLower().StartsWith("gdbp://") ? desName : "file:///" + desName, oriCls.GeomType) <= 0)
                            {
                                oriCls.Close();
                                row[12] = ProjDestDataErrorType.ConvertError;
                                row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                gridView1.RefreshRow(i);
                                continue;
                            }
                            desCls.ModelName = oriCls.ModelName;
                            SRefData oldptr = row[9] as SRefData;
                            SRefData desptr = row[10] as SRefData;
                            // The projection runs from the source class into the newly created
                            // destination class using the target SRS and the ellipsoid parameter.
                            Boolean isSuccTrans = oriCls.ProjTrans(desptr, desCls, ellparam);
                            if (isSuccTrans)
                            {
                                row[12] = ProjDestDataErrorType.NoError;
                                row[13] = null;
                                desCls.Close();

                            }
                            else
                            {
                                row[12] = ProjDestDataErrorType.ConvertError;
                                row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong + "\r\n" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjErrorInfo;
                                // On a failed projection the partly written output is removed. For
                                // a geodatabase class, its ID and database URL are read before
                                // Close, the database is reopened by URL and the class is removed
                                // by ID.
                                if (desName.ToLower().StartsWith("gdbp://"))
                                {
                                    //创建失败，将已经保存的数据删除
                                    int id = desCls.ClsID;
                                    string url = desCls.GDataBase.URL;
                                    desCls.Close();
                                    RalteTec.GeoDataBase.DataBase db = RalteTec.GeoDataBase.DataBase.OpenByURL(url);
                                    if (db != null)
                                    {
                                        SFeatureCls.Remove(db, id);
                                        db.Close();
                                    }
                                }
                                else
                                {
                                    // For a file output, the destination is closed before its data
                                    // file and the file with a trailing "~" are deleted.
                                    desCls.Close();
                                    //创建失败，将已经保存的数据删除
                                    if (System.IO.File.Exists(desName))
                                    {
                                        System.IO.File.Delete(desName);
                                    }
                                    if (System.IO.File.Exists(desName + "~"))
                                    {
                                        System.IO.File.Delete(desName + "~");
                                    }
                                }
                            }
                            oriCls.Close();
                        }

                        else if (oriFName.Contains("/acls/"))
                        {
                            AnnotationCls oriCls = new AnnotationCls();
                            if (!oriCls.Open(oriFName))
                            {
                                row[12] = ProjDestDataErrorType.ConvertError;
                                row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                gridView1.RefreshRow(i);
                                continue;
                            }
                            string desPath = null;
                            // Annotation targets are a geodatabase "/acls/" class or a .wt file in
                            // the chosen folder.
                            if (row[5].ToString().ToLower().StartsWith("gdbp://"))
                            {
                                desPath = row[5].ToString() + "/acls/" + row[4].ToString().Trim();
                            }
                            else
                            {
                                desPath = row[5].ToString() + "\\" + row[4].ToString().Trim() + ".wt";
                            }
                            AnnotationCls desCls = new AnnotationCls();
                            //创建gdb注记
                            if (desPath.ToLower().StartsWith("gdbp://"))
                            {
                                if (desCls.Create(desPath) <= 0)
                                {
                                    oriCls.Close();
                                    row[12] = ProjDestDataErrorType.ConvertError;
                                    row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                    gridView1.RefreshRow(i);
                                    continue;
                                }
                            }
                            //创建文件注记
                            else
                            {
                                // A file annotation is made by first creating a point .wt file and
                                // then opening its annotation part through the "@ann" suffix.
                                SFeatureCls tsf = new SFeatureCls();
                                if (tsf.Create("file:///" + desPath, GeomType.enumGeomPoint) <= 0)
                                {
                                    oriCls.Close();
                                    row[12] = ProjDestDataErrorType.ConvertError;
                                    row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                    gridView1.RefreshRow(i);
                                    continue;
                                }
                                tsf.Close();
                                // The annotation part is opened only when the created file is
                                // present on disk.
                                if (System.IO.File.Exists(desPath) && !desCls.Open("file:///" + desPath + "@ann"))
                                {
                                    oriCls.Close();
                                    row[12] = ProjDestDataErrorType.ConvertError;
                                    row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                    gridView1.RefreshRow(i);
                                    continue;
                                }
                            }
                            desCls.ModelName = oriCls.ModelName;
                            SRefData oldptr = row[9] as SRefData;
                            SRefData desptr = row[10] as SRefData;
                            Boolean isSuccTrans = oriCls.ProjTrans(desptr, desCls, ellparam);
                            if (isSuccTrans)
                            {
                                row[12] = ProjDestDataErrorType.NoError;
                                row[13] = null;
                                desCls.Close();

                            }
                            else
                            {
                                row[12] = ProjDestDataErrorType.ConvertError;
                                row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong + "\r\n" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjErrorInfo;
                                if (desPath.ToLower().StartsWith("gdbp://"))
                                {
                                    //创建失败，将已经保存的数据删除
                                    int id = desCls.ClsID;
                                    string url = desCls.GDataBase.URL;
                                    desCls.Close();
                                    RalteTec.GeoDataBase.DataBase db = RalteTec.GeoDataBase.DataBase.OpenByURL(url);
                                    if (db != null)
                                    {
                                        AnnotationCls.Remove(db, id);
                                        db.Close();
                                    }
                                }
                                else
                                {
                                    desCls.Close();
                                    //创建失败，将已经保存的数据删除
                                    if (System.IO.File.Exists(desPath))
                                    {
                                        System.IO.File.Delete(desPath);
                                    }
                                    if (System.IO.File.Exists(desPath + "~"))
                                    {
                                        System.IO.File.Delete(desPath + "~");
                                    }
                                }
                            }
                            oriCls.Close();
                        }
                        //点线面
                        else if (oriFName.ToLower().EndsWith(".wt") || oriFName.ToLower().EndsWith(".wl") || oriFName.ToLower().EndsWith(".wp"))
                        {
                            SFeatureCls oriCls = new SFeatureCls();
                            if (!oriCls.Open("file:///" + oriFName))
                            {
                                row[12] = ProjDestDataErrorType.ConvertError;
                                row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                gridView1.RefreshRow(i);
                                continue;
                            }
                            GeomType oriGeomType = oriCls.GeomType;
                            string desName = null;
                            if (row[5].ToString().ToLower().StartsWith("gdbp://"))
                            {
                                desName = row[5].ToString() + "/sfcls/" + row[4].ToString().Trim();
                            }
                            else
                            {
                                // A file target keeps the source's extension, so a .wl source
                                // produces a .wl output.
                                desName = row[5].ToString() + "\\" + row[4].ToString().Trim() + System.IO.Path.GetExtension(oriFName);
                            }
                            SFeatureCls desCls = new SFeatureCls();
                            if (desCls.Create(desName.ToLower().StartsWith("gdbp://") ? desName : "file:///" + desName, oriGeomType) <= 0)
                            {
                                oriCls.Close();
                                row[12] = ProjDestDataErrorType.ConvertError;
                                row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                gridView1.RefreshRow(i);
                                continue;
                            }
                            desCls.ModelName = oriCls.ModelName;
                            SRefData oldptr = row[9] as SRefData;
                            SRefData desptr = row[10] as SRefData;
                            Boolean isSuccTrans = oriCls.ProjTrans(desptr, desCls, ellparam);
                            if (isSuccTrans)
                            {
                                row[12] = row[12] = ProjDestDataErrorType.NoError;
                                row[13] = null;
                                string nameClsName = row[4].ToString().Trim();
                                //点图层重名检查 gdbp
                                if (oriGeomType == GeomType.enumGeomPoint && desName.StartsWith("gdbp://", StringComparison.CurrentCultureIgnoreCase))//如果是gdbp库目点图层,检查重名
                                {
                                    // For geodatabase point targets a free annotation class name
                                    // is searched for, to hold the point file's annotations: if
                                    // "roads" exists it tries "roads2", then "roads3", and so on.
                                    int i3 = 2;
                                    while (desCls.GDataBase.XClsIsExist(XClsType.enumOdAnno, nameClsName) > 0)//存在则重命名
                                    {
                                        nameClsName = row[4].ToString().Trim() + (i3++);
                                    }
                                }
                                // Both feature classes are closed before the annotation pass
                                // reopens the source file's annotation part.
                                desCls.Close();
                                oriCls.Close();
                                //只有点图层才保存注记数据
                                if (oriGeomType == GeomType.enumGeomPoint)
                                {
                                    // Only point 6x files carry annotation through "@ann". Those
                                    // with at least one annotation have it projected to the
                                    // matching target.
                                    AnnotationCls oriAnnoCls = new AnnotationCls();
                                    if (oriAnnoCls.Open("file:///" + oriFName + "@ann"))
                                    {
                                        if (oriAnnoCls.Count >0)
                                        {
                                            //保存到gdbp
                                            string annoUrl;
                                            int annoId;
                                            if (desName.StartsWith("gdbp://", StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                AnnotationCls newAnnoCls = new AnnotationCls();
                                                // A geodatabase target gets a new annotation class
                                                // under the free name found above. The result of its
                                                // projection decides whether that class is removed
                                                // again.
                                                if (newAnnoCls.Create(row[5].ToString() + "/acls/" + nameClsName) > 0)
                                                {
                                                    Boolean isSucc = oriAnnoCls.ProjTrans(desptr, newAnnoCls, ellparam);
                                                    annoUrl = newAnnoCls.GDataBase.URL;
                                                    annoId = newAnnoCls.ClsID;
                                                    newAnnoCls.Close();

                                                    if (!isSucc)
                                                    {
                                                        //转换失败，删除
                                                        RalteTec.GeoDataBase.DataBase tdb = RalteTec.GeoDataBase.DataBase.OpenByURL(annoUrl);
                                                        if (tdb != null)
                                                        {
                                                            AnnotationCls.Remove(tdb, annoId);
                                                            tdb.Close();
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                //保存到win
                                                AnnotationCls newAnnoCls = new AnnotationCls();
                                                // A file target's annotations are projected into the
                                                // "@ann" part of the file just written. That
                                                // projection's result is not checked.
                                                if (newAnnoCls.Open("file:///" + desName + "@ann"))
                                                {
                                                    oriAnnoCls.ProjTrans(desptr, newAnnoCls, ellparam);
                                                    newAnnoCls.Close();
                                                }
                                            }
                                        }
                                        oriAnnoCls.Close();
                                    }
                                }
                            }
                            else
                            {
                                // This failure path cleans up the target the same way as the
                                // feature class branch, and also closes the source here, since the
                                // success path closed it earlier.
                                row[12] = ProjDestDataErrorType.ConvertError;
                                row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong + "\r\n" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjErrorInfo;

                                if (desName.ToLower().StartsWith("gdbp://"))
                                {
                                    //创建失败，将已经保存的数据删除
                                    int id = desCls.ClsID;
                                    string url = desCls.GDataBase.URL;
                                    desCls.Close();
                                    RalteTec.GeoDataBase.DataBase db = RalteTec.GeoDataBase.DataBase.OpenByURL(url);
                                    if (db != null)
                                    {
                                        SFeatureCls.Remove(db, id);
                                        db.Close();
                                    }
                                }
                                else
                                {
                                    desCls.Close();
                                    //创建失败，将已经保存的数据删除
                                    if (System.IO.File.Exists(desName))
                                    {
                                        System.IO.File.Delete(desName);
                                    }
                                    if (System.IO.File.Exists(desName + "~"))
                                    {
                                        System.IO.File.Delete(desName + "~");
                                    }
                                }
                                oriCls.Close();
                            }
                        }
                        //栅格
                        else
                        {
                            RasterDataSet oriRs = new RasterDataSet();
                            // Raster sources are reopened read-only, by URL for geodatabase paths
                            // and by file path otherwise.
                            if (oriFName.Contains("/ras/"))
                            {
                                if(!oriRs.OpenByURL(oriFName, (RasAccessType.RasAccessReadOnly)))
                                {
                                    row[12] = ProjDestDataErrorType.ConvertError;
                                    row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                    gridView1.RefreshRow(i);
                                    continue;
                                }
                            }
                            else
                            {
                                if (!oriRs.Open(oriFName, (RasAccessType.RasAccessReadOnly)))
                                {
                                    row[12] = ProjDestDataErrorType.ConvertError;
                                    row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                    gridView1.RefreshRow(i);
                                    continue;
                                }
                            }
                                
                            
                            //及投影转换参数
                            SRefData oldptr = row[9] as SRefData;
                            SRefData desptr = row[10] as SRefData;
                            //生成目标文件名
                            string desName = row[4].ToString().Trim();
                            int[] p = row[11] as int[];
                            // The output kind must agree with the target. Kind 0 requires a
                            // geodatabase path, and nonzero kinds require a folder; a mismatch is
                            // marked ConvertError.
                            if (row[5].ToString().ToLower().StartsWith("gdbp://"))
                            {
                                if (p[2] != 0)
                                {
                                    row[12] = ProjDestDataErrorType.ConvertError;
                                    row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                    gridView1.RefreshRow(i);
                                    continue;
                                }
                                desName = row[5].ToString() + "/ras/" + row[4].ToString().Trim();
                            }
                            else
                            {
                                if (p[2] == 0)
                                {
                                    row[12] = ProjDestDataErrorType.ConvertError;
                                    row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                                    gridView1.RefreshRow(i);
                                    continue;
                                }
                                // Output kinds 1 to 4 pick .msi, .tif, .img and .pix. Any other
                                // nonzero value falls through to .evi, matching the extension
                                // CheckCheckError tests for.
                                if (p[2] == 1)
                                {
                                    desName = row[5].ToString() + "\\" + row[4].ToString().Trim() + ".msi";
                                }
                                else if (p[2] == 2)
                                {
                                    desName = row[5].ToString() + "\\" + row[4].ToString().Trim() + ".tif";
                                }
                                else if (p[2] == 3)
                                {
                                    desName = row[5].ToString() + "\\" + row[4].ToString().Trim() + ".img";
                                }
                                else if(p[2] == 4)
                                {
                                    desName = row[5].ToString() + "\\" + row[4].ToString().Trim() + ".pix";
                                }
                                else
                                {
                                    desName = row[5].ToString() + "\\" + row[4].ToString().Trim() + ".evi";
                                }
                            }

                           
                            // The reprojector is built from the opened raster and the row's source
                            // SRS object, not one read from the file.
                            RasReproject rasProj = new RasReproject(oriRs, oldptr);
                            int isrp = 0;
                            // p[0] of 0 uses quick reprojection and any other value projects by
                            // points. p[1] is narrowed to sbyte as the resample type, and a return
                            // value of 1 means success.
                            if (p[0] == 0)
                            {
                                isrp = rasProj.RsQuickProject(desName, desptr, ellparam, (sbyte)p[1], 0, 0);
                            }
                            else
                            {
                                isrp = rasProj.RsProjectByPnt(desName, desptr, ellparam, (sbyte)p[1] ,0, 0);
                            }
                            if (isrp == 1)
                            {
                                row[12] = ProjDestDataErrorType.NoError;
                                row[13] = null;
                            }
                            else
                            {
                                row[12] = ProjDestDataErrorType.ConvertError;
                                row[13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_ProjectWrong;
                            }
                            oriRs.Close();
                        }
                        // Rows that reach the end of a branch are repainted here. The early
                        // failures repaint themselves before continuing.
                        gridView1.RefreshRow(i);
                    }
                }
            }
            // The cancel path already closed the dialog, so it is closed here only when the run
            // was not cancelled.
            if (!progressDialog.OperateCanceled)
            {
                XProgress.CloseWaitDialog(ref progressDialog);
            }
            // With the checkbox ticked the form closes with OK after the run. Otherwise it stays
            // open so the user can read each row's status.
            if (this.checkEdit1.Checked == true)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }

        }

        /// <summary>
        /// 退出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CanclesimpleButton1_Click(object sender, EventArgs e)
        {
            // The Cancel button only closes the form with Cancel. Finished conversions are not
            // undone.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 计算栅格分辨率
        /// </summary>
        /// <returns></returns>
        private double[] MakeResolution(RasterDataSet rasdataset, SRefData sourRef, SRefData desRef)
        {
            // Derives target pixel sizes for a raster. Points along the four edges of its map
            // range, spaced one pixel apart, are transformed to the target SRS, and their bounding
            // box is divided by the pixel counts.
            if (sourRef == null || desRef == null)
                return null;

            //每行第一个点
            Dot3D dot = new Dot3D();

            //转换后的像素格网范围（即转换后的范围）
            Rect destreg = new Rect();
            Rect rect = rasdataset.GetMapRange();
            ////投影前的像素行、列、分辨率
            int nHeight = rasdataset.Height;
            int nWidth = rasdataset.Width;
            double dvx0 = rasdataset.XResolution; ;  //分辨率
            double dvy0 = rasdataset.YResolution;;

            // The box starts inverted at very large and very small values, so the first
            // transformed point sets all four bounds.
            destreg.XMin = destreg.YMin = 1.79769313486232e+307;
            destreg.XMax = destreg.YMax = -1.79769313486232e+307;

            //上边缘
            dot.Y = rect.YMax;
            // The top and bottom edges are sampled at XMin plus i times the X resolution for each
            // of the Width columns. Any point that fails to transform makes the whole result null.
            for (int iloop = 0; iloop < nWidth; iloop++)
            {
                dot.X = rect.XMin + iloop * dvx0;

                GeoPoint geoptr = new GeoPoint(dot);

                GeoPoint geoptr2 = geoptr.TransSRS(sourRef, desRef) as GeoPoint;
                if (geoptr2 == null)
                {
                    return null;
                }

                //看这个迭代通过最小X，最大X，最小Y，最大Y找出转换后的包围盒对角点
                destreg.XMin = destreg.XMin > geoptr2.Get().X ? geoptr2.Get().X : destreg.XMin;
                destreg.XMax = destreg.XMax > geoptr2.Get().X ? destreg.XMax : geoptr2.Get().X;
                destreg.YMin = destreg.YMin > geoptr2.Get().Y ? geoptr2.Get().Y : destreg.YMin;
                destreg.YMax = destreg.YMax > geoptr2.Get().Y ? destreg.YMax : geoptr2.Get().Y;
            }

            //下边缘
            dot.Y = rect.YMin;
            for (int iloop = 0; iloop < nWidth; iloop++)
            {
                dot.X = rect.XMin + iloop * dvx0;

                GeoPoint geoptr = new GeoPoint(dot);

                GeoPoint geoptr2 = geoptr.TransSRS(sourRef, desRef) as GeoPoint;
                if (geoptr2 == null)
                {
                    return null;
                }

                //看这个迭代通过最小X，最大X，最小Y，最大Y找出转换后的包围盒对角点
                destreg.XMin = destreg.XMin > geoptr2.Get().X ? geoptr2.Get().X : destreg.XMin;
                destreg.XMax = destreg.XMax > geoptr2.Get().X ? destreg.XMax : geoptr2.Get().X;
                destreg.YMin = destreg.YMin > geoptr2.Get().Y ? geoptr2.Get().Y : destreg.YMin;
                destreg.YMax = destreg.YMax > geoptr2.Get().Y ? destreg.YMax : geoptr2.Get().Y;
            }

            //左边缘
            dot.X = rect.XMin;
            // The left and right edges step down from YMax by the Y resolution for each of the
            // Height rows.
            for (int iloop = 0; iloop < nHeight; iloop++)
            {
                dot.Y = rect.YMax - iloop * dvy0;

                GeoPoint geoptr = new GeoPoint(dot);

                GeoPoint geoptr2 = geoptr.TransSRS(sourRef, desRef) as GeoPoint;
                if (geoptr2 == null)
                {
                    return null;
                }

                //看这个迭代通过最小X，最大X，最小Y，最大Y找出转换后的包围盒对角点
                destreg.XMin = destreg.XMin > geoptr2.Get().X ? geoptr2.Get().X : destreg.XMin;
                destreg.XMax = destreg.XMax > geoptr2.Get().X ? destreg.XMax : geoptr2.Get().X;
                destreg.YMin = destreg.YMin > geoptr2.Get().Y ? geoptr2.Get().Y : destreg.YMin;
                destreg.YMax = destreg.YMax > geoptr2.Get().Y ? destreg.YMax : geoptr2.Get().Y;
            }

            //右边缘
            dot.X = rect.XMax;
            for (int iloop = 0; iloop < nHeight; iloop++)
            {
                dot.Y = rect.YMax - iloop * dvy0;

                GeoPoint geoptr = new GeoPoint(dot);

                GeoPoint geoptr2 = geoptr.TransSRS(sourRef, desRef) as GeoPoint;
                if (geoptr2 == null)
                {
                    return null;
                }

                //看这个迭代通过最小X，最大X，最小Y，最大Y找出转换后的包围盒对角点
                destreg.XMin = destreg.XMin > geoptr2.Get().X ? geoptr2.Get().X : destreg.XMin;
                destreg.XMax = destreg.XMax > geoptr2.Get().X ? destreg.XMax : geoptr2.Get().X;
                destreg.YMin = destreg.YMin > geoptr2.Get().Y ? geoptr2.Get().Y : destreg.YMin;
                destreg.YMax = destreg.YMax > geoptr2.Get().Y ? destreg.YMax : geoptr2.Get().Y;
            }

            // The resolution is the target extent over the source pixel count: a box 2000 units
            // wide over 100 columns gives 20.
            double dvx = System.Math.Abs((destreg.XMax - destreg.XMin) / nWidth);
            double dvy = System.Math.Abs((destreg.YMax - destreg.YMin) / nHeight);
            return new double[] { dvx, dvy };
        }

        /// <summary>
        /// 检查是否存在错误信息
        /// </summary>
        private void CheckCheckError()
        {
            // Checks run in a fixed order per row. The first failure writes its error type and
            // message and skips to the next row, so each row reports one problem at a time.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string souceName = dataTable.Rows[i][1].ToString();//源文件
                int[] param = dataTable.Rows[i][11] as int[];//转换参数
                //矢量
                if (param.Length == 4)
                {
                    //目标投影
                    if (!(dataTable.Rows[i][10] is SRefData))
                    {
                        // Vector-kind rows check the target projection but not the source one,
                        // which raster rows require below.
                        dataTable.Rows[i][12] = ProjDestDataErrorType.DestSRSNull;
                        dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesSRSIsNull;
                        continue;
                    }

                    //目标图类名
                    if (dataTable.Rows[i][4].ToString().Trim() == "")
                    {
                        dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataNameNull;
                        dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataNameIsNull;
                        continue;
                    }

                    //目标存储
                    if (dataTable.Rows[i][5].ToString().Trim() == "")
                    {
                        dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataDirNull;
                        dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataFileIsNull;
                        continue;
                    }
                    //储存在地理数据库中
                    else if (dataTable.Rows[i][5].ToString().ToLower().StartsWith("gdbp://"))
                    {
                        string dbName = dataTable.Rows[i][5].ToString();
                        // Geodatabase targets for vector rows may be a database or a "/ds/"
                        // dataset inside one, as decided by CheckRalteTecDestDirIsLegal with
                        // isVectCls true.
                        if (!CheckRalteTecDestDirIsLegal(dbName, true))
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataDirIllegal;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DestDataDirIllegal;
                            continue;
                        }
                        // The database is opened from the database part of the target URL. A null
                        // result means the target does not exist.
                        RalteTec.GeoDataBase.DataBase tdb = RalteTec.GeoDataBase.DataBase.OpenByURL(RalteTec.UI.Controls.GDBURLHelp.GetDataBase(dbName));
                        if (tdb == null)
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataDirNotExist;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataFileInExist;
                            continue;
                        }
                        //判断是否存在
                        String elType = null;
                        // When the target URL names a dataset, that dataset must already exist in
                        // the database.
                        XClsType xClsType = RalteTec.UI.Controls.GDBURLHelp.GetXClsType(dbName, ref elType);
                        if (xClsType == XClsType.enumOdDt && !String.IsNullOrEmpty(elType))
                        {
                            if (tdb.XClsIsExist(XClsType.enumOdDt, elType) <= 0)
                            {
                                tdb.Close();
                                dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataDirNotExist;
                                dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataFileInExist;
                                continue;
                            }
                        }
                        // A name clash is checked against the class type that will be created:
                        // annotation classes for "/acls/" sources and simple feature classes
                        // otherwise.
                        XClsType simpleClsType = souceName.Contains("/acls/") ? XClsType.enumOdAnno : XClsType.enumOdSFCls;
                        int iPos = tdb.XClsIsExist(simpleClsType, dataTable.Rows[i][4].ToString().Trim());
                        tdb.Close();
                        if (iPos > 0)
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataExist;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataExist;
                            continue;
                        }
                    }
                    else
                    {
                        // Folder targets must exist, and a file with the computed name and the
                        // extension for st[0] must not already be there.
                        if (!System.IO.Directory.Exists(dataTable.Rows[i][5].ToString()))
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataDirNotExist;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataFileInExist;
                            continue;
                        }

                        string sty = "";
                        switch (param[0])
                        {
                            case 0:
                                sty = ".wt";
                                break;
                            case 1:
                                sty = ".wl";
                                break;
                            case 2:
                                sty = ".wp";
                                break;
                        }
                        if (System.IO.File.Exists(dataTable.Rows[i][5].ToString() + "\\" + dataTable.Rows[i][4].ToString().Trim() + sty))
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataExist;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataExist;
                            continue;
                        }
                    }
                }
                //栅格
                else
                {
                    //源投影
                    if (!(dataTable.Rows[i][9] is SRefData))
                    {
                        // Raster rows need both projections, because the reprojector is built with
                        // the stored source SRS.
                        dataTable.Rows[i][12] = ProjDestDataErrorType.SourSRSNull;
                        dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_SourceSRSIsNull;
                        continue;
                    }
                    //目标投影
                    if (!(dataTable.Rows[i][10] is SRefData))
                    {
                        dataTable.Rows[i][12] = ProjDestDataErrorType.DestSRSNull;
                        dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesSRSIsNull;
                        continue;
                    }

                    //目标图类名
                    if (dataTable.Rows[i][4].ToString().Trim() == "")
                    {
                        dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataNameNull;
                        dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataNameIsNull;
                        continue;
                    }

                    //目标存储
                    if (dataTable.Rows[i][5].ToString().Trim() == "")
                    {
                        dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataDirNull;
                        dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataFileIsNull;
                        continue;
                    }
                    //储存在地理数据库中
                    if (dataTable.Rows[i][5].ToString().ToLower().StartsWith("gdbp://"))
                    {
                        // A geodatabase target is accepted only for output kind 0 and only in the
                        // plain server/database form, because isVectCls is false.
                        if(param[2] != 0)
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataDirNotExist;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataFileInExist;
                            continue;
                        }
                        string dbName = dataTable.Rows[i][5].ToString();
                        if (!CheckRalteTecDestDirIsLegal(dbName, false))
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataDirIllegal;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DestDataDirIllegal;
                            continue;
                        }
                        RalteTec.GeoDataBase.DataBase tdb = RalteTec.GeoDataBase.DataBase.OpenByURL(RalteTec.UI.Controls.GDBURLHelp.GetDataBase(dbName));
                        if (tdb == null)
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataDirNotExist;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataFileInExist;
                            continue;
                        }
                        // A raster dataset with the target name must not already exist in that
                        // database.
                        int iPos = tdb.XClsIsExist(XClsType.enumOdRasDs, dataTable.Rows[i][4].ToString().Trim());
                        tdb.Close();
                        if (iPos > 0)
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataExist;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataExist;
                            continue;
                        }
                    }
                    else
                    {
                        // Folder targets need a nonzero output kind, and the extension tested for
                        // an existing file follows the same mapping as the OK handler.
                        if (param[2] == 0)
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataDirNotExist;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataFileInExist;
                            continue;
                        }
                        if (!System.IO.Directory.Exists(dataTable.Rows[i][5].ToString()))
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataDirNotExist;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataFileInExist;
                            continue;
                        }
                        string sty = "";
                        if (param[2] == 1)
                        {
                            sty = ".msi";
                        }
                        else if (param[2] == 2)
                        {
                            sty = ".tif";
                        }
                        else if (param[2] == 3)
                        {
                            sty = ".img";
                        }
                        else if(param[2] == 4)
                        {
                            sty = ".pix";
                        }
                        else
                        {
                            sty = ".evi";
                        }
                        if (System.IO.File.Exists(dataTable.Rows[i][5].ToString() + "\\" + dataTable.Rows[i][4].ToString().Trim() + sty))
                        {
                            dataTable.Rows[i][12] = ProjDestDataErrorType.DestDataExist;
                            dataTable.Rows[i][13] = RalteTec.MapEditor.Plugin.Properties.Resources.String_DesDataExist;
                            continue;
                        }
                    }
                }
                // A row that passes every check is reset to UnCheck with no message, which is
                // exactly the state the OK handler converts.
                dataTable.Rows[i][12] = ProjDestDataErrorType.UnCheck;
                dataTable.Rows[i][13] = null;
            }
        }

        //检查输出路径
        private static Boolean CheckRalteTecDestDirIsLegal(string destDir, Boolean isVectCls)
        {
            // The check works on an upper-cased copy, so the prefix match ignores case.
            string destGDB = destDir.ToUpper();
            //只支持保存到gdbp路径
            if (!destGDB.StartsWith("GDBP://"))
            {
                return false;
            }

            // What remains after the prefix must be at least 3 characters, such as "A/B".
            string _tempPath = destGDB.Remove(0, "GDBP://".Length);
            if (_tempPath.Length < 3)
            {
                return false;
            }

            List<int> _dev = new List<int>();
            int _num = 0; //字符位置
            foreach (char c in _tempPath)
            {
                if (c == '/') { _dev.Add(_num); }
                _num++;
            }
            if (_dev.Count == 1)
            {
                int _index = _dev[0];
                if (_index > 0 && _index < _tempPath.Length - 1)//形如 gdbp://服务名/数据库名
                {
                    return true;
                }
            }
            else if (_dev.Count == 3)//形如 gdbp://服务名/数据库名/ds/数据集名
            {
                if (isVectCls)
                {
                    int _index = _dev[0];
                    int _index2 = _dev[1];
                    int _index3 = _dev[2];

                    if (_index == 0 || _index2 == _index + 1 || _index3 == _index2 + 1 || _index3 >= _tempPath.Length - 1)
                        return false;

                    string _classtype = _tempPath.Substring(_index2 + 1, _index3 - _index2 - 1).ToLower();

                    if (_classtype == "ds")
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region 格式化为比例尺格式

        /// <summary>
        /// 格式化投影单位转换比例尺单位 屏蔽高斯公里网
        /// </summary>
        /// <param name="scale"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private double FormatScale(double scale, SRefLenUnit unit)
        {
            // Multiplies the scale by a factor chosen from the length unit; unknown units fall
            // back to the millimetre factor 1. For example, meters with scale 0.5 give 50.
            double finalscale = 1.0;
            switch (unit)
            {
                default:
                case SRefLenUnit.enumSRefLenMM:
                    finalscale = 1.0 * scale;
                    break;
                case SRefLenUnit.enumSRefLenCM:
                    finalscale = 1000.0 * scale;
                    break;
                case SRefLenUnit.enumSRefLenInch:
                    finalscale = 254.0 * scale;
                    break;
                case SRefLenUnit.enumSRefLenDecimeter:
                    finalscale = 10e+5 * scale;
                    break;
                case SRefLenUnit.enumSRefLenMeter:
                    finalscale = 100.0 * scale;
                    break;
                case SRefLenUnit.enumSRefLenDecaMeter:
                    finalscale = 10.0 * scale;
                    break;
                case SRefLenUnit.enumSRefLenFoot:
                    finalscale = 25.4 * scale;
                    break;
                case SRefLenUnit.enumSRefLenYard:
                    finalscale = (25.4 * 36) * scale;
                    break;
                case SRefLenUnit.enumSRefLenNauticalMile:
                    finalscale = (1.852e+6) * scale;
                    break;
                case SRefLenUnit.enumSRefLenMile:
                    finalscale = (1.60931e+6) * scale;
                    break;
            }
            return finalscale;
        }

        #endregion

        #region 图形投影变换引起的符号大小变化计算
        /// <summary>
        /// 获取投影图形变换所用的比例尺
        /// </summary>
        /// <param name="srsData">投影坐标系</param>
        /// <returns></returns>
        private bool GetSRSScale(SRefData srsData, ref double scale)
        {
            // Returns false only for a null SRS. Geographic (ellipsoidal) references use the
            // degree-to-meter value times 1000, and all others use their Rate through FormatScale.
            if (srsData != null)
            {
                //经纬度---（除以）赤道处每度长度(米) == X方向缩放系数
                if (srsData.Type == SRefType.enumSRefEll)
                {
                    // (X方向赤道处每度长度乘以1000) ==  比例尺 === X方向缩放系数
                    scale = RalteTec.GeoMap.EditUtility.GisMath.GetDegreeToMeterVal(null) * 1000.0;
                    return true;
                }
                //大地平面---直接获得比例尺
                else
                {
                    //（单位真值=显示值*单位比率）原值
                    scale = FormatScale(srsData.Rate, srsData.Unit); //此处自己写转换   
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取投影转换后的符号大小
        /// </summary>
        /// <param name="dSrcSymbolScale"></param>
        /// <param name="pSrcSRS"></param>
        /// <param name="pDestSRS"></param>
        /// <returns></returns>
        private Double GetProjSymbolScale(Double dSrcSymbolScale, SRefData pSrcSRS
            , SRefData pDestSRS)
        {
            // Returns the input symbol scale unchanged when either SRS is missing or has no scale.
            double dDestSymbolScale = dSrcSymbolScale; //源头符号的缩放
            double srcsrIsS = 1.0; //源投影倍率
            double dstsrIsS = 1.0;//目标投影倍率

            if (pSrcSRS == null || pDestSRS == null)
            {
                return dDestSymbolScale;
            }

            if (GetSRSScale(pSrcSRS, ref srcsrIsS) && GetSRSScale(pDestSRS, ref dstsrIsS))
            {
                // The result is source scale times symbol scale over target scale: with source
                // 100, target 50 and symbol scale 1 it computes 0.5 and returns 2.
                dDestSymbolScale = dstsrIsS / (srcsrIsS * dSrcSymbolScale);
                return 1.0 / dDestSymbolScale;
            }
            return dDestSymbolScale;
        }

        /// <summary>
        /// 获取投影转换后的符号大小
        /// </summary>
        /// <param name="vectorcls"></param>
        /// <param name="pSrcSRS"></param>
        /// <param name="pDestSRS"></param>
        /// <param name="param"></param>
        /// <param name="nFlag"></param>
        /// <returns></returns>
        private Double GetProjSymbolScale(IVectorCls vectorcls, SRefData pSrcSRS, SRefData pDestSRS,
                                            ElpTransParam param, Int32 nFlag)
        {
            double dDestScale;

            // Only the lower-left and upper-right corners of the class range are transformed, with
            // the ellipsoid parameter, to measure its projected size.
            RalteTec.GeoObjects.Geometry.Rect shob_range = vectorcls.Range;
            GeoPoint pnt_sr = new GeoPoint(new Dot3D { X = Convert.ToDouble(shob_range.XMin),
                    Y = Convert.ToDouble(shob_range.YMin), Z = 0.0 });

            GeoPoint pnt_min = pnt_sr.TransSRS(pSrcSRS, pDestSRS, param) as GeoPoint;

            pnt_sr = new GeoPoint(new Dot3D { X = Convert.ToDouble(shob_range.XMax),
                Y = Convert.ToDouble(shob_range.YMax), Z = 0.0 });

            GeoPoint pnt_max = pnt_sr.TransSRS(pSrcSRS, pDestSRS, param) as GeoPoint;

            // The larger side of the box is compared before and after projection. A side of 1000
            // shrinking to 500 halves the chosen scale.
            double dVx = Math.Abs(shob_range.XMax - shob_range.XMin) > Math.Abs(shob_range.YMax - shob_range.YMin)
                      ? Math.Abs(shob_range.XMax - shob_range.XMin) : Math.Abs(shob_range.YMax - shob_range.YMin);//原始大

            double dVy = Math.Abs(pnt_max.Get().X - pnt_min.Get().X) > Math.Abs(pnt_max.Get().Y - pnt_min.Get().Y)
                        ? Math.Abs(pnt_max.Get().X - pnt_min.Get().X) : Math.Abs(pnt_max.Get().Y - pnt_min.Get().Y);//投影后大

            double dTemp1;

            // nFlag selects the class's X scale when 0 and its Y scale for any other value.
            if (nFlag == 0)
            {
                dTemp1 = vectorcls.ScaleX;
            }
            else
            {
                dTemp1 = vectorcls.ScaleY;
            }
            dDestScale = dTemp1 * (dVy / dVx);

            return dDestScale;
        }



        #endregion

        /// <summary>
        /// 计算目标图层的符号大小
        /// </summary>
        /// <param name="survcls">源图；GIS对象</param>
        /// <param name="desvcls"></param>
        private void CalcProjSymbolScale(IVectorCls survcls, IVectorCls desvcls)
        {
            // Both ranges are recalculated first so that the ratio reflects the current geometry
            // of each class.
            survcls.CalRange();
            desvcls.CalRange();
            RalteTec.GeoObjects.Geometry.Rect sourRect = survcls.Range;
            RalteTec.GeoObjects.Geometry.Rect desRect = desvcls.Range;
            // The ratio uses the larger side of each range: a source of 10 by 20 gives 20 and a
            // target of 40 by 30 gives 40.
            double sourRangeXY = sourRect.XMax - sourRect.XMin > sourRect.YMax - sourRect.YMin ? sourRect.XMax - sourRect.XMin : sourRect.YMax - sourRect.YMin;//原始大
            double desRangeXY = desRect.XMax - desRect.XMin > desRect.YMax - desRect.YMin ? desRect.XMax - desRect.XMin : desRect.YMax - desRect.YMin;//投影后大

            // Both target scales are the source scales times the same ratio, so with ratio 2 a
            // ScaleX of 1.5 becomes 3.
            desvcls.ScaleX = survcls.ScaleX * (desRangeXY / sourRangeXY);
            desvcls.ScaleY = survcls.ScaleY * (desRangeXY / sourRangeXY);
        }
    }
}
