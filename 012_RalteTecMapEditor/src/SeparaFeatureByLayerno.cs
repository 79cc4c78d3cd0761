/*
 * Splits the features of one vector layer into separate result classes, grouped by layer number
 * through the mpLayer field (names come from LayerConfigFile.xml) or by the unique values of
 * another field. Load builds the source list dataTable2 and the field list. Changing the field
 * swaps gridControl1 between dataTable2 and dataTable4 and empties the job list dataTable3. The
 * append buttons add comma-joined value expressions and result names to dataTable3. OK turns each
 * job row into an OR filter with PinSQL, extracts the matching features into a new class under the
 * location picked through buttonEdit1, and can add each result to the layer's map.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using System.Xml;
using System.IO;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 要素类中按图层号分离要素类窗口
    /// </summary>
    public partial class SeparaFeatureByLayerno : DevExpress.XtraEditors.XtraForm
    {
        #region 成员变量
        /// <summary>
        /// 矢量图层
        /// </summary>
        private RalteTec.GeoMap.VectorLayer vectorLayer;
        /// <summary>
        /// 配置文件中的图层号和图层名
        /// </summary>
        private System.Data.DataTable dataTable1;
        /// <summary>
        /// 要素类中的图层号和图层名
        /// </summary>
        private System.Data.DataTable dataTable2;
        /// <summary>
        /// 提取信息和结果名称
        /// </summary>
        private System.Data.DataTable dataTable3;
        /// <summary>
        /// 所选字段的唯一值
        /// </summary>
        private System.Data.DataTable dataTable4;
        /// <summary>
        /// 图层数据
        /// </summary>
        private RalteTec.GeoDataBase.IVectorCls vectorcls;
        /// <summary>
        /// 结果文件夹目录
        /// </summary>
        private string SavePath = "";
        #endregion

        #region 构造函数
        /// <summary>
        /// 按照图层号直接提取
        /// </summary>
        /// <param name="vectorlayer"></param>
        public SeparaFeatureByLayerno(VectorLayer vectorlayer)
        {
            // Only the layer is kept here. Reading its data, fields and layer numbers waits for
            // the Load handler, so the grids and the field list stay empty until the form is first
            // shown.
            InitializeComponent();
            this.vectorLayer = vectorlayer;
        }
        #endregion

        #region 窗体事件方法
        /// <summary>
        /// Reads the config, creates the three tables, fills the field list, maps each layer number
        /// to a name and binds both grids. If loading the config fails, the method returns before
        /// any table exists. If the config has no children, it returns after the field list is
        /// filled but before either grid gets a data source.
        /// </summary>
        private void SeparaFeatureByLayerno_Load(object sender, EventArgs e)
        {
            // Set when the class has a field named exactly mpLayer (case-sensitive comparison);
            // that field then becomes the default grouping field.
            bool flag = false;
            // The layer's data is used only if it implements IVectorCls. Otherwise vectorcls stays
            // null and the field list is left empty.
            vectorcls = this.vectorLayer.GetData() as IVectorCls;
            //判断要素类几何类型
            if (vectorLayer.GeometryType == GeomType.geomEPolygon)
                this.checkEdit2.Enabled = true;           

            //给图层号创建字段多选项
            vectorLayer.ReCreateLayerNo();
            // Number of layer entries the layer reports after ReCreateLayerNo has run. Each index
            // from 0 to layerCount - 1 becomes one row of dataTable2 below.
            int layerCount = vectorLayer.GetLayerCount();
            
            #region 获取配置文件信息          
            XmlDocument xmlDoc = new XmlDocument();
            // The config sits in the application base directory. When it is missing, the copy
            // embedded in the resources is loaded and written there, so later runs read it from
            // disk.
            string fpath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LayerConfigFile.xml");
            try
            {
                if (File.Exists(fpath))
                {
                    xmlDoc.Load(fpath);
                }
                else
                {
                    xmlDoc.LoadXml(global::RalteTec.Desktop.Resources.Xml_LayerConfigFile);
                    xmlDoc.Save(fpath);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while loading the config or writing the default copy ends Load here,
                // before dataTable1, dataTable2 and dataTable3 are created.
                XMessageBox.Information("LayerConfigFile.xml" + global::RalteTec.MapEditor.Plugin.Properties.Resources.String_LayerFileEmpty);
                return;
            }
            // Root element of the config; each of its child nodes is read further down as one
            // configured layer.
            XmlElement xe = xmlDoc.DocumentElement;
            #endregion

            #region 并初始化gridControl1的数据
            // All three tables get two text columns whose captions come from localized resources.
            // The rest of the form reaches them only by index: column 0 holds a layer number or
            // expression, and column 1 holds a name.
            dataTable1 = new DataTable();
            dataTable2 = new DataTable();
            dataTable3 = new DataTable();
            dataTable1.Columns.Add(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_LayerNo);
            dataTable1.Columns.Add(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_LayerName);
            dataTable2.Columns.Add(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_LayerNo);
            dataTable2.Columns.Add(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_LayerName);
            dataTable3.Columns.Add(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_LayerInfo);
            dataTable3.Columns.Add(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_SavingResultName);

            #region 初始化图层属性列表
            if (vectorcls != null && vectorcls.Fields != null)
            {
                for (int j = 0; j < vectorcls.Fields.Count; j++)
                {
                    // Field names are added in the class's field order, so the combo's
                    // SelectedIndex equals the field index. The OK handler relies on this when it
                    // looks up the selected field's type.
                    this.comboBoxEdit1.Properties.Items.Add(vectorcls.Fields.GetItem(j).FieldName.ToString());
                    if (vectorcls.Fields.GetItem(j).FieldName.ToString() == "mpLayer")
                    {
                        flag = true;
                    }
                }
                if (comboBoxEdit1.Properties.Items.Count != 0)
                {
                    // mpLayer wins over the first field when present, so grouping by layer number
                    // is the default.
                    if (flag)
                    {
                        this.comboBoxEdit1.Text = "mpLayer";
                    }
                    else
                    {
                        this.comboBoxEdit1.Text = this.comboBoxEdit1.Properties.Items[0].ToString();
                    }
                }
            }
            #endregion

            #region 给dataTable1和dataTable2赋值
            // Each child of the root element stands for one configured layer. A config with no
            // children gets the same message as an unreadable one, and the grids stay unbound.
            int layerNum = xe.ChildNodes.Count;
            if (layerNum == 0)
            {
                XMessageBox.Information("LayerConfigFile.xml" + global::RalteTec.MapEditor.Plugin.Properties.Resources.String_LayerFileEmpty);
                return;
            }

            for (int j = 0; j < layerNum; j++)
            {
                XmlNode xn = xe.ChildNodes[j];
                // Attributes are taken by position, not by name: the first is stored as the layer
                // number and the second as the layer name.
                string No = xn.Attributes[0].Value;
                string Name = xn.Attributes[1].Value;
                dataTable1.Rows.Add(new object[] { No, Name });
            }

            for (int i = 0; i < layerCount; i++)
            {
                layerItem clayrItem = vectorLayer.GetLayerInfo(i);
                // The name is looked up by row position in dataTable1, not by the number
                // attribute: layer number 3 takes the second attribute of the fourth child
                // element. Negative numbers, or numbers past the last config row, get a name such
                // as UNKNOWN12 instead.
                if (clayrItem.LayerNo >= 0 && clayrItem.LayerNo < dataTable1.Rows.Count)
                    dataTable2.Rows.Add(new object[] { clayrItem.LayerNo.ToString(), dataTable1.Rows[clayrItem.LayerNo][1] });
                else
                    dataTable2.Rows.Add(new object[] { clayrItem.LayerNo.ToString(), "UNKNOWN" + clayrItem.LayerNo.ToString() });
            }
            #endregion

            // dataTable4 is only created by the field-change handler. If that handler has already
            // bound gridControl1 to another field's values, the layer list is not bound over it.
            if (dataTable4 == null)
            {
                this.gridControl1.DataSource = dataTable2;
                this.gridView1.Columns[0].OptionsColumn.FixedWidth = true;
                this.gridView1.Columns[0].OptionsColumn.AllowSize = false;
                this.gridView1.Columns[0].OptionsColumn.AllowEdit = false;
                this.gridView1.Columns[1].OptionsColumn.FixedWidth = true;
                this.gridView1.Columns[1].OptionsColumn.AllowSize = false;
                this.gridView1.Columns[1].OptionsColumn.AllowEdit = false;
            }
            // The job list: column 0 is made narrow and read-only. Column 1 is left editable, so a
            // result name can be changed in the grid before running; the OK handler validates
            // those names.
            this.gridControl2.DataSource = dataTable3;
            this.gridView2.Columns[0].Width = 30;
            this.gridView2.Columns[0].OptionsColumn.FixedWidth = true;
            this.gridView2.Columns[0].OptionsColumn.AllowSize = false;
            this.gridView2.Columns[0].OptionsColumn.AllowEdit = false;
            this.gridView2.Columns[1].OptionsColumn.FixedWidth = true;
            this.gridView2.Columns[1].OptionsColumn.AllowSize = false;
            #endregion
        }      
        #endregion

        #region 控件事件方法
        /// <summary>
        /// 增加类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mutiAppendButton_Click(object sender, EventArgs e)
        {
            #region 选择类增加
            // Merges every selected source row into a single job row, so all those values go into
            // one result class. Nothing happens when no row is selected.
            if (gridView1.SelectedRowsCount != 0)
            {
                string pinResult = "";
                string ResultName = "";

                #region 
                // The designer sets MultiSelect on gridView1, so this branch normally runs; the
                // single-row branch below is reached only if that option is turned off.
                if (gridView1.IsMultiSelect)
                {
                    // In layer-number mode dataTable4 may still be null, but the short-circuit
                    // never reads it as long as dataTable2 has rows.
                    if (dataTable2.Rows.Count != 0 || dataTable4.Rows.Count != 0)
                    {

                        // Row handles are used directly as row indices into dataTable2 or
                        // dataTable4. This depends on the grid showing rows in table order, which
                        // is why the designer turns off sorting and filtering for gridView1.
                        int[] selectRowHand = gridView1.GetSelectedRows();
                        if (this.comboBoxEdit1.Text.ToString() == "mpLayer")
                        {
                            // Joins the column-0 values with commas and no spaces. Selecting layer
                            // numbers 1 and 4 gives the expression 1,4, which the OK handler
                            // splits again into one OR term per value.
                            for (int i = 0; i < selectRowHand.Length; i++)
                            {
                                if (i != selectRowHand.Length - 1)
                                {
                                    pinResult += dataTable2.Rows[selectRowHand[i]][0].ToString() + ",";
                                }
                                else
                                {
                                    pinResult += dataTable2.Rows[selectRowHand[i]][0].ToString();
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < selectRowHand.Length; i++)
                            {
                                if (i != selectRowHand.Length - 1)
                                {
                                    pinResult += dataTable4.Rows[selectRowHand[i]][0].ToString() + ",";
                                }
                                else
                                {
                                    pinResult += dataTable4.Rows[selectRowHand[i]][0].ToString();
                                }

                            }
                        }

                        //判断是否存在相同的表达式
                        int j = 0;
                        // An identical expression string is not added twice; the existing row gets
                        // focus instead. Only exact text matches count, so 1,4 and 4,1 are treated
                        // as different jobs.
                        for (; j < dataTable3.Rows.Count; j++)
                        {
                            if (dataTable3.Rows[j][0].ToString() == pinResult)
                            {
                                this.gridView2.FocusedRowHandle = j;
                                break;
                            }
                        }

                        // True only when the loop ran to the end without finding a matching
                        // expression.
                        if (j == dataTable3.Rows.Count)
                        {
                            if (this.comboBoxEdit1.Text.ToString() == "mpLayer")
                            {
                                // The extension follows the source geometry: curves and label
                                // lines give .wt, lines give .wl, and polygons give .wl when
                                // checkEdit2 is checked or .wp otherwise. Because && binds tighter
                                // than ||, the second test reads geomLine || (geomEPolygon &&
                                // checked). Any other geometry type leaves ResultName empty, which
                                // the OK handler rejects.
                                if (this.vectorLayer.GeometryType == GeomType.geomCurve ||
                                    this.vectorLayer.GeometryType == GeomType.geomLblLine)
                                {
                                    // In layer-number mode the result is named after the layer
                                    // name of the last selected row. Selecting layers 1 and 4 on a
                                    // line class gives the name of layer 4 plus .wl.
                                    ResultName = dataTable2.Rows[selectRowHand[selectRowHand.Length - 1]][1].ToString() + ".wt";
                                }
                                else if (this.vectorLayer.GeometryType == GeomType.geomLine ||
                                     this.vectorLayer.GeometryType == GeomType.geomEPolygon && (this.checkEdit2.Checked == true))
                                {
                                    ResultName = dataTable2.Rows[selectRowHand[selectRowHand.Length - 1]][1].ToString() + ".wl";
                                }
                                else if (this.vectorLayer.GeometryType == GeomType.geomEPolygon)
                                {
                                    ResultName = dataTable2.Rows[selectRowHand[selectRowHand.Length - 1]][1].ToString() + ".wp";
                                }
                            }
                            else
                            {
                                // For other fields the expression itself becomes the name, so
                                // values a and b on a polygon class give a,b.wp.
                                if (this.vectorLayer.GeometryType == GeomType.geomCurve ||
                                    this.vectorLayer.GeometryType == GeomType.geomLblLine)
                                {
                                    ResultName = pinResult + ".wt";
                                }
                                else if (this.vectorLayer.GeometryType == GeomType.geomLine ||
                                     this.vectorLayer.GeometryType == GeomType.geomEPolygon && (this.checkEdit2.Checked == true))
                                {
                                    ResultName = pinResult + ".wl";
                                }
                                else if (this.vectorLayer.GeometryType == GeomType.geomEPolygon)
                                {
                                    ResultName = pinResult + ".wp";
                                }
                            }

                            // The new job row is appended last, the grid is refreshed, and focus
                            // moves to that row.
                            this.dataTable3.Rows.Add(new object[] { pinResult, ResultName });
                            this.gridView2.RefreshData();
                            this.gridView2.FocusedRowHandle = this.dataTable3.Rows.Count - 1;
                        }
                        // Returning here keeps the single-row branch below from adding the focused
                        // row a second time.
                        return;
                    }
                }
                #endregion

                #region
                // Without multi-select only the focused row is used. Its value alone forms the
                // expression, and the result name is built with the same extension rules as above.
                if (!gridView1.IsMultiSelect && (!(dataTable2.Rows.Count == 0) || !(dataTable4.Rows.Count == 0)))
                {
                    int FocusedRow = gridView1.FocusedRowHandle;
                    int j = 0;
                    for (; j < this.dataTable3.Rows.Count; j++)
                    {
                        // The conditional picks dataTable2 or dataTable4 from the current field,
                        // matching the table gridControl1 is bound to.
                        if (dataTable3.Rows[j][0].ToString() == (this.comboBoxEdit1.Text.ToString() == "mpLayer" ? dataTable2 : dataTable4).Rows[FocusedRow][0].ToString())
                        {
                            this.gridView2.FocusedRowHandle = j;
                            break;
                        }

                    }

                    if (j == this.dataTable3.Rows.Count)
                    {
                        if (this.comboBoxEdit1.Text.ToString() == "mpLayer")
                        {
                            pinResult = dataTable2.Rows[FocusedRow][0].ToString();
                            if (this.vectorLayer.GeometryType == GeomType.geomCurve ||
                                this.vectorLayer.GeometryType == GeomType.geomLblLine)
                            {
                                ResultName = dataTable2.Rows[FocusedRow][1].ToString() + ".wt";
                            }
                            else if (this.vectorLayer.GeometryType == GeomType.geomLine ||
                                this.vectorLayer.GeometryType == GeomType.geomEPolygon && (this.checkEdit2.Checked == true))
                            {
                                ResultName = dataTable2.Rows[FocusedRow][1].ToString() + ".wl";
                            }
                            else if (this.vectorLayer.GeometryType == GeomType.geomEPolygon)
                            {
                                ResultName = dataTable2.Rows[FocusedRow][1].ToString() + ".wp";
                            }
                        }

                        else
                        {
                            pinResult = dataTable4.Rows[FocusedRow][0].ToString();
                            if (this.vectorLayer.GeometryType == GeomType.geomCurve ||
                                this.vectorLayer.GeometryType == GeomType.geomLblLine)
                            {
                                ResultName = pinResult + ".wt";
                            }
                            else if (this.vectorLayer.GeometryType == GeomType.geomLine ||
                                this.vectorLayer.GeometryType == GeomType.geomEPolygon && (this.checkEdit2.Checked == true))
                            {
                                ResultName = pinResult + ".wl";
                            }
                            else if (this.vectorLayer.GeometryType == GeomType.geomEPolygon)
                            {
                                ResultName = pinResult + ".wp";
                            }
                        }


                        this.dataTable3.Rows.Add(new object[] { pinResult, ResultName });
                        this.gridView2.RefreshData();
                        this.gridView2.FocusedRowHandle = this.dataTable3.Rows.Count - 1;
                    }
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Unlike the merge button, this adds one job row per selected source row, each filtering
        /// on a single value and named after that row. Rows whose value already exists as an
        /// expression in dataTable3 are skipped.
        /// </summary>
        private void singelAppendButton_Click(object sender, EventArgs e)
        {
            #region
            if (this.gridView1.SelectedRowsCount != 0)
            {
                string pinResult = "";
                string ResultName = "";

                #region 列表为多选时
                if (this.gridView1.IsMultiSelect)
                {
                    int[] selectRowHand = gridView1.GetSelectedRows();
                    // Indices of selected rows whose value is not yet a job. They are collected
                    // before any row is added, so the duplicate test compares only against jobs
                    // that existed when the button was clicked.
                    List<int> tmp = new List<int>();
                    for (int i = 0; i < selectRowHand.Length; i++)
                    {
                        // j ends up equal to the job count only when no existing job has the same
                        // single value.
                        int j = -1;
                        //判断是否存在相同的图层选项
                        if (this.comboBoxEdit1.Text.ToString() == "mpLayer")
                        {
                            j = 0;
                            for (; j < dataTable3.Rows.Count; j++)
                            {
                                if (dataTable3.Rows[j][0].ToString() == dataTable2.Rows[selectRowHand[i]][0].ToString())
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            j = 0;
                            for (; j < dataTable3.Rows.Count; j++)
                            {
                                if (dataTable3.Rows[j][0].ToString() == dataTable4.Rows[selectRowHand[i]][0].ToString())
                                {
                                    break;
                                }
                            }
                        }

                        if (j == dataTable3.Rows.Count)
                        {
                            tmp.Add(selectRowHand[i]);
                        }
                    }

                    //增加选项
                    for (int n = 0; n < tmp.Count; n++)
                    {
                        // Names follow the merge button's rules: the layer name plus extension in
                        // layer-number mode, and the value plus extension otherwise.
                        if (this.comboBoxEdit1.Text.ToString() == "mpLayer")
                        {
                            pinResult = dataTable2.Rows[tmp[n]][0].ToString();
                            if (this.vectorLayer.GeometryType == GeomType.geomCurve ||
                            this.vectorLayer.GeometryType == GeomType.geomLblLine)
                            {
                                ResultName = dataTable2.Rows[tmp[n]][1].ToString() + ".wt";
                            }
                            else if (this.vectorLayer.GeometryType == GeomType.geomLine ||
                                this.vectorLayer.GeometryType == GeomType.geomEPolygon && (this.checkEdit2.Checked == true))
                            {
                                ResultName = dataTable2.Rows[tmp[n]][1].ToString() + ".wl";
                            }
                            else if (this.vectorLayer.GeometryType == GeomType.geomEPolygon)
                            {
                                ResultName = dataTable2.Rows[tmp[n]][1].ToString() + ".wp";
                            }
                        }
                        else
                        {
                            pinResult = dataTable4.Rows[tmp[n]][0].ToString();
                            if (this.vectorLayer.GeometryType == GeomType.geomCurve ||
                            this.vectorLayer.GeometryType == GeomType.geomLblLine)
                            {
                                ResultName = pinResult + ".wt";
                            }
                            else if (this.vectorLayer.GeometryType == GeomType.geomLine ||
                                this.vectorLayer.GeometryType == GeomType.geomEPolygon && (this.checkEdit2.Checked == true))
                            {
                                ResultName = pinResult + ".wl";
                            }
                            else if (this.vectorLayer.GeometryType == GeomType.geomEPolygon)
                            {
                                ResultName = pinResult + ".wp";
                            }
                        }
                        this.dataTable3.Rows.Add(new object[] { pinResult, ResultName });
                    }

                    // The grid is refreshed once after all additions; focus is not moved in this
                    // branch.
                    this.gridView2.RefreshData();
                    return;
                }
                #endregion

                #region 列表为单选时
                //直接增加到右侧的列表中
                int FocusedRow = gridView1.FocusedRowHandle;
                // The single-selection path has the same effect as the merge button's. A duplicate
                // value focuses the existing job; otherwise one new job is appended and focused.
                int j2 = 0;
                for (; j2 < this.dataTable3.Rows.Count; j2++)
                {
                    if (dataTable3.Rows[j2][0].ToString() == (this.comboBoxEdit1.Text.ToString() == "mpLayer" ? dataTable2 : dataTable4).Rows[FocusedRow][0].ToString())
                    {
                        this.gridView2.FocusedRowHandle = j2;
                        break;
                    }
                }

                if (j2 == this.dataTable3.Rows.Count)
                {
                    if (this.comboBoxEdit1.Text.ToString() == "mpLayer")
                    {
                        pinResult = dataTable2.Rows[FocusedRow][0].ToString();
                        if (this.vectorLayer.GeometryType == GeomType.geomCurve ||
                            this.vectorLayer.GeometryType == GeomType.geomLblLine)
                        {
                            ResultName = dataTable2.Rows[FocusedRow][1].ToString() + ".wt";
                        }
                        else if (this.vectorLayer.GeometryType == GeomType.geomLine ||
                            this.vectorLayer.GeometryType == GeomType.geomEPolygon && (this.checkEdit2.Checked == true))
                        {
                            ResultName = dataTable2.Rows[FocusedRow][1].ToString() + ".wl";
                        }
                        else if (this.vectorLayer.GeometryType == GeomType.geomEPolygon)
                        {
                            ResultName = dataTable2.Rows[FocusedRow][1].ToString() + ".wp";
                        }
                    }

                    else
                    {
                        pinResult = dataTable4.Rows[FocusedRow][0].ToString();
                        if (this.vectorLayer.GeometryType == GeomType.geomCurve ||
                            this.vectorLayer.GeometryType == GeomType.geomLblLine)
                        {
                            ResultName = pinResult + ".wt";
                        }
                        else if (this.vectorLayer.GeometryType == GeomType.geomLine ||
                            this.vectorLayer.GeometryType == GeomType.geomEPolygon && (this.checkEdit2.Checked == true))
                        {
                            ResultName = pinResult + ".wl";
                        }
                        else if (this.vectorLayer.GeometryType == GeomType.geomEPolygon)
                        {
                            ResultName = pinResult + ".wp";
                        }
                    }
                    this.dataTable3.Rows.Add(new object[] { pinResult, ResultName });
                    this.gridView2.RefreshData();
                    this.gridView2.FocusedRowHandle = this.dataTable3.Rows.Count - 1;
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Removes every selected job row from dataTable3.
        /// </summary>
        private void delButton_Click(object sender, EventArgs e)
        {
            if (this.gridView2.SelectedRowsCount != 0)
            {
                int[] selectRowHand = gridView2.GetSelectedRows();
                // Handles are sorted ascending, and each removal shifts later rows up by one, so
                // each index is reduced by the number already removed. Selected handles 1 and 3
                // remove row 1, then row 2, which was row 3 before.
                Array.Sort(selectRowHand);
                int i = 0;
                int delCount = 0;
                for (; i < selectRowHand.Length; i++)
                {
                    dataTable3.Rows.RemoveAt(selectRowHand[i] - delCount);
                    delCount++;
                }
                this.gridView2.RefreshData();
            }
        }

        /// <summary>
        /// Switches gridControl1 between layer numbers (dataTable2) and the unique values of the
        /// chosen field (dataTable4). Both paths empty the job list, because its expressions were
        /// built for the previous field.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The field name is read from the item at SelectedIndex, not from the editor text.
            string str = this.comboBoxEdit1.Properties.Items[this.comboBoxEdit1.SelectedIndex].ToString();
            if ((str != "mpLayer"))
            {
                List<string> uniqueValues = new List<string>();
                dataTable4 = new DataTable();
                // The single column's caption is the field name followed by a localized suffix, so
                // it differs for each field.
                dataTable4.Columns.Add(str + global::RalteTec.MapEditor.Plugin.Properties.Resources.String_Field);

                //获取当前单值输出字段的UniqueValue
                RalteTec.GeoMap.ThemeCalculator.CalculateUniqueValues(this.vectorcls, str, out uniqueValues);

                for (int i = 0; i < uniqueValues.Count; i++)
                {
                    // A value consisting of a single space is shown with the localized empty-value
                    // text. PinSQL turns that text back into a single space when it builds the
                    // filter.
                    if (uniqueValues[i] == " ")
                    {
                        dataTable4.Rows.Add(new object[] { global::RalteTec.MapEditor.Plugin.Properties.Resources.String_Empty });
                    }
                    else
                        dataTable4.Rows.Add(new object[] { uniqueValues[i] });
                }

                // Old columns are removed so the grid generates columns for the new table's schema
                // before column 0 is configured.
                this.gridView1.Columns.Clear();
                this.gridControl1.DataSource = dataTable4;
                this.gridControl1.RefreshDataSource();
                this.gridView1.Columns[0].OptionsColumn.AllowEdit = false;
                if (dataTable3 != null)
                    dataTable3.Clear();
                this.gridView2.RefreshData();
            }
            else
            {
                // Back to layer numbers: both columns of dataTable2 are fixed and read-only again,
                // as in Load.
                this.gridView1.Columns.Clear();
                this.gridControl1.DataSource = dataTable2;
                this.gridControl1.RefreshDataSource();
                this.gridView1.Columns[0].OptionsColumn.FixedWidth = true;
                this.gridView1.Columns[0].OptionsColumn.AllowSize = false;
                this.gridView1.Columns[0].OptionsColumn.AllowEdit = false;
                this.gridView1.Columns[1].OptionsColumn.FixedWidth = true;
                this.gridView1.Columns[1].OptionsColumn.AllowSize = false;
                this.gridView1.Columns[1].OptionsColumn.AllowEdit = false;
                if (dataTable3 != null)
                    dataTable3.Clear();
                this.gridView2.RefreshData();
            }

        }

        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBSelectFolderDialog dialogP = new GDBSelectFolderDialog();
            dialogP.FolderType = FolderType.ResultFolder;
            if (DialogResult.OK == dialogP.ShowDialog())
            {
                this.buttonEdit1.Text = dialogP.SelectedPath;
                SavePath = dialogP.SelectedPath;
                // The OK button is enabled once a location has been picked.
                this.okButton.Enabled = true;
            }
        }

        /// <summary>
        /// Checks the output location, the job list and every result name first, then extracts each
        /// job's features into its own result class. The form closes with OK once the loop
        /// completes, even when some jobs produced no result.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if ((SavePath == null) || (SavePath == ""))
            {
                XMessageBox.Information(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_InputResultDirectory);
            }
            else
            {
                //判断表达式是否存在
                if (dataTable3.Rows.Count == 0)
                {
                    XMessageBox.Information(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_ExtractionInfoNull);
                    return;
                }

                #region
                //判断同名问题
                if (!CheckSameName())
                {
                    // CheckSameName shows its own message when a name is taken. It also returns
                    // false without a message when the gdbp database cannot be opened.
                    return;
                }

                //判断文件名是否合法
                for (int i = 0; i < dataTable3.Rows.Count; i++)
                {
                    // Names are trimmed, so leading spaces typed in the grid are dropped. Each
                    // name must be non-empty, free of GDBInvalidChars and at most 127 bytes in the
                    // default encoding. The first bad name stops the whole run before anything is
                    // created.
                    string FileName = dataTable3.Rows[i][1].ToString().Trim();
                    if (FileName == "" || FileName.IndexOfAny(GDBInvalidChars) >= 0 ||
                        FileName.StartsWith(" ") || GetStringTrueLength(FileName) > 127)
                    {
                        XMessageBox.Information(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_NameExistOrInvalidRename);
                        return;
                    }
                }

                #endregion

                #region 矢量要素类分离
                bool b = false;
                string urlR = "";
                // One QueryDef is reused for every job; only its Filter is replaced before each
                // SelectToCls call.
                QueryDef qDef = new QueryDef();
                // Every filter uses the combo text as its field, which is the same field that
                // produced the job expressions.
                string FeildName = this.comboBoxEdit1.Text.ToString();

                //结果选项操作，包括对图形、属性的删除
                SelectToClsOption option = new SelectToClsOption();
                // Built once with both the SC_ATTRIB and SC_GEOMETRY flags and passed unchanged to
                // every SelectToCls call below.
                option.SetOption(SelToClsType.SC_ATTRIB | SelToClsType.SC_GEOMETRY, (int)SelownerType.SelOK);

                //要素类
                if (vectorcls is SFeatureCls)
                {
                    // Simple feature classes are split here and annotation classes in the branch
                    // further down. Any other class type produces nothing but still closes the
                    // form with OK.
                    SFeatureCls sFtCls = vectorcls as SFeatureCls;
                    GeomType geomType = sFtCls.GeomType;

                    //线表中，外多边形的要素类生成过渡裁剪要素类
                    if (geomType == GeomType.geomEPolygon && this.checkEdit2.Checked)
                    {
                        #region 线表中，外多边形的要素类生成过渡裁剪要素类
                        // Polygon-to-line path: each job first selects polygons into a temporary
                        // class, then writes their boundaries into a new line class at the output
                        // location.
                        for (int i = 0; i < this.dataTable3.Rows.Count; i++)
                        {
                            // Splitting on commas recovers the single values of a merged job; 1,4
                            // becomes two values and so two OR terms.
                            string[] pinResult = this.dataTable3.Rows[i][0].ToString().Split(new Char[] { ',' }); //得到复合表达式

                            bool flag = false;
                            // The type of the field at the combo's SelectedIndex decides whether
                            // values are quoted. This matches the field named by FeildName because
                            // the combo lists fields in class order.
                            if (sFtCls.Fields != null && sFtCls.Fields.GetItem(this.comboBoxEdit1.SelectedIndex).FieldType == FieldType.ftString)
                            {
                                flag = true;
                            }

                            qDef.Filter = PinSQL(pinResult, FeildName, flag);

                            //临时线表中有数据时才执行添加
                            DataBase tempdb = DataBase.OpenTempDB();
                            // Without a temporary database the method returns at once, leaving
                            // later jobs undone and the form open.
                            if (tempdb == null)
                            {
                                return;
                            }

                            SFeatureCls tempLineCls = new SFeatureCls(tempdb);
                            // A GUID name keeps each temporary class unique. The class has the
                            // source's geometry type and no fields, and a result of zero or less
                            // means creation failed.
                            int nResult = tempLineCls.Create(System.Guid.NewGuid().ToString(), geomType, 0, 0, (Fields)null);
                            if (nResult <= 0)
                            {
                                XMessageBox.Information(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_TemporarySFClsFaild);
                                DataBase.FreeTempDB(tempdb);
                                return;
                            }

                            // When SelectToCls returns false, no line class is created for this
                            // job and only the temporary database is freed.
                            if (sFtCls.SelectToCls(qDef, tempLineCls, option))
                            {   
                                //给目标要素类赋值
                                string ClsName = this.dataTable3.Rows[i][1].ToString().Trim();
                                tempLineCls.SrID = sFtCls.SrID;
                                tempLineCls.ScaleX = sFtCls.ScaleX;
                                tempLineCls.ScaleY = sFtCls.ScaleY;

                                //区向线转换：多边形提取ploygon的边界成线
                                SFeatureCls linSFtCls = new SFeatureCls();
                                if (SavePath.ToLower().StartsWith("gdbp://"))
                                {
                                    urlR = SavePath + "/sfcls/" + ClsName;
                                }
                                else
                                {
                                    urlR = "file:///" + SavePath
                                        + "\\"
                                        + ClsName + (ClsName.ToLower().EndsWith(".wl") ? "" : ".wl");
                                }

                                if (linSFtCls.Create(urlR, GeomType.geomLine) > 0)
                                {
                                    // SRegToSLin returns false when the temporary class yields no
                                    // records. The new line class is then removed again below.
                                    b = SRegToSLin(tempLineCls, linSFtCls);

                                    if (b)
                                    {
                                        // The source's spatial reference id and scales are set on
                                        // the line class after conversion, overwriting the SrID
                                        // that UpdateSR assigned inside SRegToSLin.
                                        linSFtCls.SrID = sFtCls.SrID;
                                        linSFtCls.ScaleX = sFtCls.ScaleX;
                                        linSFtCls.ScaleY = sFtCls.ScaleY;
                                        // When checkEdit3 is checked, each result is added to the
                                        // map that owns the source layer.
                                        if (this.checkEdit3.Checked == true)
                                        {
                                            string urlResult = linSFtCls.URL;
                                            //在地图中加载提取结果文件
                                            if (urlResult.ToLower().StartsWith("gdbp://"))
                                            {
                                                // This local variable shadows the field of the same
                                                // name, which is why the source layer's map is
                                                // reached through this.vectorLayer.
                                                VectorLayer vectorLayer = new VectorLayer(VectorLayerType.sfcls);
                                                vectorLayer.URL = urlResult;

                                                // Layer names are the last URL segment: the text
                                                // after the last slash for gdbp URLs, and after the
                                                // last backslash for file URLs.
                                                vectorLayer.Name = urlResult.Substring(urlResult.LastIndexOf('/') + 1);

                                                if (vectorLayer.ConnectData())
                                                {
                                                    (this.vectorLayer.Parent as Map).Append(vectorLayer);
                                                }
                                            }
                                            else if (urlResult.ToLower().StartsWith("file:///"))
                                            {
                                                FileLayer6x fileLayer = new RalteTec.GeoMap.FileLayer6x();

                                                fileLayer.URL = urlResult;

                                                fileLayer.Name = urlResult.Substring(urlResult.LastIndexOf('\\') + 1);

                                                if (fileLayer.ConnectData())
                                                {
                                                    (this.vectorLayer.Parent as Map).Append(fileLayer);
                                                }
                                            }
                                        }

                                        // The result class is closed whether or not a layer was
                                        // added for it.
                                        linSFtCls.Close();
                                    }
                                    else
                                    {
                                        // Failed conversion: the empty result is discarded. For a
                                        // database class, its id and database URL are read before
                                        // closing, because the class is removed through a
                                        // separately opened database handle.
                                        if (urlR.ToLower().StartsWith("gdbp://"))
                                        {
                                            int clsid = linSFtCls.ClsID;
                                            string gdb = linSFtCls.GDataBase.URL;

                                            //关闭要素类
                                            linSFtCls.Close();

                                            //删除要素类
                                            DataBase tempDB = DataBase.OpenByURL(gdb);
                                            if (tempDB != null)
                                            {
                                                SFeatureCls.Remove(tempDB, clsid);
                                                tempDB.Close();
                                            }
                                        }
                                        else if (urlR.ToLower().StartsWith("file:///"))
                                        {
                                            linSFtCls.Close();

                                            string url1 = urlR.Substring(urlR.LastIndexOf("/") + 1);
                                            //删除要素类wt，wp，wl
                                            if (System.IO.File.Exists(url1))
                                            {
                                                System.IO.File.Delete(url1);
                                            }
                                            //删除要素类回收站中文件
                                            if (System.IO.File.Exists(url1 + "~"))
                                            {
                                                System.IO.File.Delete(url1 + "~");
                                            }
                                        }
                                    }
                                }
                                //关闭libTempDB中要素类
                                DataBase.FreeTempDB(tempdb);
                            }
                            else //libTempDB中要素类提取为空
                            {
                                //关闭libTempDB中要素类
                                DataBase.FreeTempDB(tempdb);
                            }    
                        }
                        #endregion
                    }
                    else
                    {
                        #region   其余情况
                        // Direct path: each job's matching features are selected straight into a
                        // new class of the source geometry type.
                        for (int i = 0; i < this.dataTable3.Rows.Count; i++)
                        {
                            string[] pinResult = this.dataTable3.Rows[i][0].ToString().Split(new Char[] { ',' }); //得到复合表达式

                            bool flag = false;
                            if (sFtCls.Fields != null && sFtCls.Fields.GetItem(this.comboBoxEdit1.SelectedIndex).FieldType == FieldType.ftString)
                            {
                                flag = true;
                            }

                            qDef.Filter = PinSQL(pinResult, FeildName, flag);


                            string ClsName = this.dataTable3.Rows[i][1].ToString().Trim();

                            SFeatureCls resultSFtCls = new SFeatureCls();
                            // For gdbp output the trimmed job name is used under sfcls, extension
                            // included.
                            if (SavePath.ToLower().StartsWith("gdbp://"))
                            {
                                urlR = SavePath + "/sfcls/" + ClsName;
                            }
                            else
                            {
                                // For file output the extension follows the geometry: .wt for
                                // curves, .wl for lines, .wp for polygons, added only when the
                                // name lacks it.
                                if (geomType == GeomType.geomCurve)
                                {
                                    urlR = "file:///" + SavePath
                                        + "\\"
                                        + ClsName + (ClsName.ToLower().EndsWith(".wt") ? "" : ".wt");
                                }
                                else if (geomType == GeomType.geomLine)
                                {
                                    urlR = "file:///" + SavePath
                                        + "\\"
                                        + ClsName + (ClsName.ToLower().EndsWith(".wl") ? "" : ".wl");
                                }
                                else if (geomType == GeomType.geomEPolygon)
                                {
                                    urlR = "file:///" + SavePath
                                        + "\\"
                                        + ClsName + (ClsName.ToLower().EndsWith(".wp") ? "" : ".wp");
                                }
                            }

                            // SelectToCls runs only if the result class was created; if creation
                            // fails, the job is skipped without a message.
                            if (resultSFtCls.Create(urlR, geomType) > 0)
                            {
                                b = sFtCls.SelectToCls(qDef, resultSFtCls, option);

                                if (b)
                                {
                                    resultSFtCls.SrID = sFtCls.SrID;
                                    resultSFtCls.ScaleX = sFtCls.ScaleX;
                                    resultSFtCls.ScaleY = sFtCls.ScaleY;
                                    if (this.checkEdit3.Checked == true)
                                    {
                                        string urlResult = resultSFtCls.URL;
                                        //在地图中加载提取结果文件
                                        if (urlResult.ToLower().StartsWith("gdbp://"))
                                        {
                                            VectorLayer vectorLayer = new VectorLayer(VectorLayerType.sfcls);
                                            vectorLayer.URL = urlResult;

                                            vectorLayer.Name = urlResult.Substring(urlResult.LastIndexOf('/') + 1);

                                            if (vectorLayer.ConnectData())
                                            {
                                                (this.vectorLayer.Parent as Map).Append(vectorLayer);
                                            }
                                        }
                                        else if (urlResult.ToLower().StartsWith("file:///"))
                                        {
                                            FileLayer6x fileLayer = new RalteTec.GeoMap.FileLayer6x();

                                            fileLayer.URL = urlResult;

                                            fileLayer.Name = urlResult.Substring(urlResult.LastIndexOf('\\') + 1);

                                            if (fileLayer.ConnectData())
                                            {
                                                (this.vectorLayer.Parent as Map).Append(fileLayer);
                                            }
                                        }
                                    }

                                    resultSFtCls.Close();
                                }
                                else
                                {
                                    // When SelectToCls returns false, the created class is removed
                                    // the same way as in the polygon-to-line path.
                                    if (urlR.ToLower().StartsWith("gdbp://"))
                                    {
                                        int clsid = resultSFtCls.ClsID;
                                        string gdb = resultSFtCls.GDataBase.URL;

                                        //关闭要素类
                                        resultSFtCls.Close();

                                        //删除要素类
                                        DataBase tempDB = DataBase.OpenByURL(gdb);
                                        if (tempDB != null)
                                        {
                                            SFeatureCls.Remove(tempDB, clsid);
                                            tempDB.Close();
                                        }
                                    }
                                    else if (urlR.ToLower().StartsWith("file:///"))
                                    {
                                        resultSFtCls.Close();

                                        string url1 = urlR.Substring(urlR.LastIndexOf("/") + 1);
                                        //删除要素类wt，wp，wl
                                        if (System.IO.File.Exists(url1))
                                        {
                                            System.IO.File.Delete(url1);
                                        }
                                        //删除要素类回收站中的文件
                                        if (System.IO.File.Exists(url1 + "~"))
                                        {
                                            System.IO.File.Delete(url1 + "~");
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
                //标注要素类
                else if (vectorcls is AnnotationCls)
                {
                    // Each annotation job gets a new annotation class. For gdbp output it is
                    // created under acls. For file output a curve .wt file is created first and
                    // then opened as annotation through its @ann suffix.
                    AnnotationCls annoCls = vectorcls as AnnotationCls;

                    for (int i = 0; i < this.dataTable3.Rows.Count; i++)
                    {
                        AnnotationCls anoResult = new AnnotationCls();
                        if (SavePath.ToLower().StartsWith("gdbp://"))
                        {
                            urlR = SavePath + "/acls/"
                                + dataTable3.Rows[i][1].ToString().Trim();
                            // A failure creating the target ends the whole run without a message,
                            // leaving earlier results in place and the form open.
                            if (anoResult.Create(urlR) <= 0)
                            {
                                return;
                            }
                        }
                        else//file:///目录\注记类.wt《@ann》
                        {
                            string ClsName = dataTable3.Rows[i][1].ToString().Trim();

                            SFeatureCls sFtCls = new SFeatureCls();
                            urlR = SavePath + "\\"
                                + ClsName + (ClsName.ToLower().EndsWith(".wt") ? "" : ".wt");
                            //创建线要素类.wt
                            if (sFtCls.Create("file:///" + urlR, GeomType.geomCurve) <= 0)
                            {
                                return;
                            }
                            // The curve class is closed before the same .wt is reopened as
                            // annotation. The reopening is attempted only when that path exists,
                            // and only a failed open ends the run.
                            sFtCls.Close();

                            //创建注记类
                            if ((System.IO.File.Exists(urlR)) && (!anoResult.Open("file:///" + urlR + "@ann")))
                            {
                                return;
                            }
                        }

                        string[] pinResult = dataTable3.Rows[i][0].ToString().Split(new Char[] { ',' }); //得到复合表达式

                        bool flag = false;
                        // As in the feature branches, the selected field's type decides between
                        // quoted and unquoted values.
                        if (annoCls.Fields != null && annoCls.Fields.GetItem(this.comboBoxEdit1.SelectedIndex).FieldType == FieldType.ftString)
                        {
                            flag = true;
                        }

                        qDef.Filter = PinSQL(pinResult, FeildName, flag);

                        //提取要素类
                        b = annoCls.SelectToCls(qDef, anoResult, option);

                        if (b)
                        {
                            anoResult.SrID = annoCls.SrID;
                            anoResult.ScaleX = annoCls.ScaleX;
                            anoResult.ScaleY = annoCls.ScaleY;
                            if (this.checkEdit3.Checked == true)
                            {
                                // The output location decides the layer type: a database
                                // annotation layer for gdbp, or a file layer built from the file
                                // URL otherwise.
                                if (urlR.ToLower().StartsWith("gdbp://"))
                                {
                                    VectorLayer vectorLayer = new VectorLayer(VectorLayerType.anno);
                                    vectorLayer.URL = urlR;

                                    vectorLayer.Name = urlR.Substring(urlR.LastIndexOf('/') + 1);

                                    if (vectorLayer.ConnectData())
                                    {
                                        (this.vectorLayer.Parent as Map).Append(vectorLayer);
                                    }
                                }
                                else
                                {
                                    //插图面
                                    string urlResult = "file:///" + urlR;
                                    FileLayer6x fileLayer = new RalteTec.GeoMap.FileLayer6x();

                                    fileLayer.URL = urlResult;

                                    fileLayer.Name = urlResult.Substring(urlResult.LastIndexOf('\\') + 1);

                                    if (fileLayer.ConnectData())
                                    {
                                        (this.vectorLayer.Parent as Map).Append(fileLayer);
                                    }
                                }
                            }

                            anoResult.Close();
                        }
                        else
                        {
                            if (urlR.ToLower().StartsWith("gdbp://"))
                            {
                                int clsid = anoResult.ClsID;
                                string gdb = anoResult.GDataBase.URL;

                                //关闭要素类
                                anoResult.Close();

                                //删除要素类
                                DataBase tempDB = DataBase.OpenByURL(gdb);
                                if (tempDB != null)
                                {
                                    SFeatureCls.Remove(tempDB, clsid);
                                    tempDB.Close();
                                }
                            }
                            else
                            {
                                anoResult.Close();

                                // urlR is a plain path here, so with backslash separators it has
                                // no slash. LastIndexOf then returns -1, and the whole path is
                                // kept for deletion.
                                string url1 = urlR.Substring(urlR.LastIndexOf("/") + 1);
                                //删除要素类
                                if (System.IO.File.Exists(url1))
                                {
                                    System.IO.File.Delete(url1);
                                }
                                //删除要素类回收站中的文件
                                if (System.IO.File.Exists(url1 + "~"))
                                {
                                    System.IO.File.Delete(url1 + "~");
                                }
                            }
                        }

                    }
                }
                #endregion


                // Setting the dialog result closes a modally shown form and reports the finished
                // run to the caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void cancleButton_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so the form closes with
            // Cancel either way.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 得到字符串真实长度（每个汉字代表2个字节，英文和数字等每个代表一个字节）
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        public static int GetStringTrueLength(string str)
        {
            // Counts bytes in the system default encoding, not characters; the OK handler compares
            // the result with 127. ASCII text takes one byte per character, so abc gives 3. How
            // many bytes other characters take depends on that encoding.
            int length = 0;
            byte[] b = System.Text.Encoding.Default.GetBytes(str);
            if (b != null)
            {
                length = b.Length;
            }
            return length;
        }
       
        /// <summary>
        /// 拼接sql表达式, flag为True：字符值；flag为False：数值
        /// </summary>
        /// <param name="strs"></param>
        /// <param name="fld"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private string PinSQL(string[] strs, string fld, bool flag)
        {
            // Builds an OR filter over one field. For string fields each value is quoted and its
            // single quotes are doubled, so Name with a and O'b gives Name='a' OR Name='O''b'. For
            // other fields values go in bare, so mpLayer with 1 and 4 gives mpLayer=1 OR
            // mpLayer=4. Entries of strs are replaced in place.
            string str = "";
            if (flag)
            {
                for (int i = 0; i < strs.Length; i++)
                {
                    // The localized empty-value text shown in dataTable4 maps back to the single
                    // space that the unique-value list held.
                    if (strs[i] == global::RalteTec.MapEditor.Plugin.Properties.Resources.String_Empty)
                    {
                        strs[i] = " ";
                    }
                    else
                    {
                        strs[i] = strs[i].Replace("'", "''");
                    }
                    if (i != strs.Length - 1)
                        str += fld + "='" + strs[i] + "'" + " OR ";
                    else
                        str += fld + "='" + strs[i] + "'";
                }
            }
            else
            {
                for (int i = 0; i < strs.Length; i++)
                {
                    // Numeric values skip quote escaping, but the empty-value text still maps to a
                    // single space.
                    if (strs[i] == global::RalteTec.MapEditor.Plugin.Properties.Resources.String_Empty)
                    {
                        strs[i] = " ";
                    }
                    if (i != strs.Length - 1)
                        str += fld + "=" + strs[i] + " OR ";
                    else
                        str += fld + "=" + strs[i];
                }
            }
            return str;
        }

        /// <summary>
        /// 检测是否有重名
        /// </summary>
        /// <returns></returns>
        private bool CheckSameName()
        {
            // Returns true only when no result name is already taken at the output location. Every
            // false return except a failed database open shows a message first.
            bool bFalg = false;
            //数据源为Gdbp
            if (SavePath.ToLower().StartsWith("gdbp://"))
            {
                DataBase db = DataBase.OpenByURL(SavePath);
                if (db == null)
                {
                    return bFalg;
                }

                for (int i = 0; i < this.dataTable3.Rows.Count; i++)
                {
                    //注记类
                    if (vectorcls is AnnotationCls)
                    {
                        // Annotation jobs are checked against annotation class names and all
                        // others against simple feature class names, each using the trimmed result
                        // name.
                        if (db.XClsIsExist(XClsType.CT_Ann, this.dataTable3.Rows[i][1].ToString().Trim()) > 0)
                        {
                            XMessageBox.Information(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_NameExistReName);
                            db.Close();
                            return bFalg;
                        }
                    }
                    //Featurecls
                    else
                    {
                        if (db.XClsIsExist(XClsType.CT_SFeature, this.dataTable3.Rows[i][1].ToString().Trim()) > 0)
                        {
                            XMessageBox.Information(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_NameExistReName);
                            db.Close();
                            return bFalg;
                        }
                    }
                }
                db.Close();
            }
            else//数据源为线文件
            {
                //文件名
                string urlS = "";
                //根据文件类型
                if (vectorcls is AnnotationCls)
                {
                    // The extension matches what the OK handler will append, so the test looks at
                    // the exact path that will be created. Polygon jobs written as boundaries use
                    // .wl.
                    urlS = ".wt";
                }
                else
                {
                    switch ((vectorcls as SFeatureCls).GeomType)
                    {
                        case GeomType.geomCurve:
                            urlS = ".wt";
                            break;
                        case GeomType.geomLine:
                            urlS = ".wl";
                            break;
                        case GeomType.geomEPolygon:
                            if (this.checkEdit2.Checked)
                                urlS = ".wl";
                            else
                                urlS = ".wp";
                            break;
                        default:
                            break;
                    }
                }

                for (int i = 0; i < this.dataTable3.Rows.Count; i++)
                {
                    //文件名去掉首尾空格
                    string tmpname = this.dataTable3.Rows[i][1].ToString().Trim();
                    // A job named B in folder D for a line class is checked as D\B.wl. A name that
                    // already ends with the extension, in any letter case, is not extended again.
                    string url = SavePath + "\\"
                                           + tmpname + (tmpname.ToLower().EndsWith(urlS) ? "" : urlS);
                    //根据绝对路径判断文件是否存在
                    if (System.IO.File.Exists(url))
                    {
                        RalteTec.PlugUtility.XMessageBox.Information(global::RalteTec.MapEditor.Plugin.Properties.Resources.String_NameExistReName);
                        return bFalg;
                    }
                }
            }
            bFalg = true;
            return bFalg;
        }

        /// <summary>
        /// 面要素类分离输出到线要素类
        /// </summary>
        /// <param name="regCls">面要素类</param>
        /// <param name="linCls">提取结果线要素类</param>
        private bool SRegToSLin(SFeatureCls regCls, SFeatureCls linCls)
        {
            //返回值
            bool bFalg = true;

            // Prepares the line class in order: spatial reference, then field structure, then
            // scales, before any record is converted. Returns false only when ConvertRecords does.
            UpdateSR(regCls, linCls);

            UpdateStruct(regCls, linCls);

            linCls.ScaleX = regCls.ScaleX;
            linCls.ScaleY = regCls.ScaleY;

            if (ConvertRecords(regCls, linCls))
            {
                if (linCls.Fields != null)
                {
                    int indexLength = -1;
                    //获取长度字段
                    for (int i = 0; i < linCls.Fields.Count; i++)
                    {
                        Field fld = linCls.Fields.GetItem(i);
                        // The mpLength field added by UpdateStruct is found by a case-insensitive
                        // name match, and LengthToField then fills it for the converted lines.
                        if (String.Compare(fld.FieldName, "mpLength", true) == 0)
                        {
                            indexLength = i;
                            break;
                        }
                    }

                    if (indexLength >= 0)
                    {
                        linCls.LengthToField(false, indexLength);
                    }
                }
            }
            else
            {
                bFalg = false;
                return bFalg;
            }
            return bFalg;
        }

        /// <summary>
        /// 更新结果空间参考
        /// </summary>
        /// <param name="regCls">源要素类</param>
        /// <param name="linCls">线要素类</param>
        public void UpdateSR(SFeatureCls regCls, SFeatureCls linCls)
        {
            //同一库中要素类取第一个空间参考作为线要素类的空间参考
            if (linCls.GDataBase.Handle == regCls.GDataBase.Handle)
            {
                linCls.SrID = regCls.SrID;
            }
            else
            {
                //先通过源数据获得空间参考
                RalteTec.GeoDataBase.SpatialRefMng _meg = new SpatialRefMng(regCls.GDataBase);
                RalteTec.GeoDataBase.SpatialRefMng _linMeg = new SpatialRefMng(linCls.GDataBase);
                // Across databases the reference data itself is read from the source database and
                // appended to the target's. SrID changes only when the append returns a
                // non-negative id; otherwise it keeps its previous value.
                RalteTec.GeoObjects.SpatialRef.SRefData srefData = _meg.Get(regCls.SrID);
                //1- 将参考体添加到要素类中
                if (srefData != null)
                {
                    int spID = _linMeg.AppendEx(srefData);
                    if (spID >= 0)
                    {
                        linCls.SrID = spID;
                    }
                }
            }
        }

        /// <summary>
        /// 更新结构
        /// </summary>
        /// <param name="regCls">原始要素类</param>
        /// <param name="linCls">目标要素类</param>
        public void UpdateStruct(SFeatureCls regCls, SFeatureCls linCls)
        {
            //获取字段列表
            Fields fields = regCls.Fields;

            // Names are collected first and deleted afterwards, so deletions do not shift the
            // indices being iterated.
            List<string> fieldNames = new List<string>();

            for (int i = 0; i < fields.Count; i++)
            {
                //获得可删除字段列表保留mpArea,mpPerimeter字段
                Field fld = fields.GetItem(i);
                // The comparison ignores case, so mpArea and mpPerimeter in any casing stay; every
                // other field of the source structure is deleted.
                if (string.Compare(fld.FieldName, "mpArea", true) != 0 &&
                    string.Compare(fld.FieldName, "mpPerimeter", true) != 0)
                {
                    fieldNames.Add(fld.FieldName);
                }
            }

            //删除其余字段
            for (int i = 0; i < fieldNames.Count; i++)
            {
                fields.DeleteField(fieldNames[i]);
            }


            //增加长度字段mpLength
            Field tempFld = new Field();
            // mpLength is an editable number field with mask length 15 and 6 decimal places,
            // filled later by LengthToField in SRegToSLin.
            tempFld.Editable = 1;
            tempFld.FieldType = FieldType.ftNumber;
            tempFld.MskLength = 15;
            tempFld.PointLength = 6;
            tempFld.FieldName = "mpLength";
            fields.AppendField(tempFld);

            //给result设置字段结构
            linCls.Fields = fields;
        }

        /// <summary>
        /// 从面类到线类转换数据
        /// </summary>
        /// <param name="regCls">输入面要素类</param>
        /// <param name="linCls">输出线要素类</param>
        /// <returns></returns>
        public bool ConvertRecords(SFeatureCls regCls, SFeatureCls linCls)
        {
            //区向线转换返回值
            bool regToLineFlag = false;

            // Selects with a fresh QueryDef that has no filter set. Returns true when the
            // selection has at least one record, even if none of those records had geometry to
            // convert.
            QueryDef qDef = new QueryDef();
            RecordSet reSet = regCls.Select(qDef);
            if (reSet != null && reSet.Count > 0)
            {
                Record record = null;

                reSet.MoveFirst();

                while (!reSet.IsEOF)
                {
                    long ID = reSet.CurrentID;
                    record = reSet.Att;

                    IGeometry reGeometry = reSet.Geometry;
                    if (reGeometry != null)
                    {
                        //几何线信息
                        LinInfo lInfo = new LinInfo();
                        // Every output line gets the same fixed display info, whatever the source
                        // polygon's own style.
                        lInfo.LinStyID = 1;
                        lInfo.OutClr = new int[] { 1 };
                        lInfo.OutPenW = new float[] { 0.05f };
                        lInfo.XScale = 10;
                        lInfo.YScale = 10;
                        lInfo.Ovprnt = true;

                        // A geometry collection is split into its polygons and each is converted.
                        // Anything else is cast to a single polygon; a failed cast gives null,
                        // which AppendLins ignores.
                        if (reGeometry.Type == GeometryType.IGeometryCollection)
                        {
                            //获得多个区实体
                            GeoPolygons gPgns = reGeometry as GeoPolygons;
                            for (int j = 0; j < gPgns.Count; j++)
                            {
                                AppendLins(linCls, gPgns[j], record, lInfo);
                            }
                        }
                        else
                        {
                            AppendLins(linCls, reGeometry as GeoPolygon, record, lInfo);
                        }
                    }

                    reSet.MoveNext();
                }
                regToLineFlag = true;
            }
            //释放记录集
            if (reSet != null)
            {
                // The record set is detached whether or not records were found.
                reSet.Detach();

                reSet = null;
            }
            return regToLineFlag;
        }

        /// <summary>
        /// GPolygon转换线和记录
        /// </summary>
        /// <param name="linCls"></param>
        /// <param name="gPgn"></param>
        /// <param name="rcd"></param>
        /// <param name="lInfo"></param>
        private void AppendLins(SFeatureCls linCls, GeoPolygon gPgn, Record rcd, LinInfo lInfo)
        {
            // Each of the polygon's CircleNum boundary parts becomes a separate line feature
            // carrying the same attribute record. A polygon with two parts yields two lines with
            // identical attributes.
            if (gPgn != null)
            {
                for (int j = 0; j < gPgn.CircleNum; j++)
                {
                    GeoLines gLins = gPgn.Get(j);
                    // A part made of one line is appended as that single line; a part made of
                    // several lines is appended as one multi-line feature.
                    if (gLins.Count == 1)
                    {
                        linCls.Append(gLins[0], rcd, lInfo);
                    }
                    else
                    {
                        linCls.Append(gLins, rcd, lInfo);
                    }
                }
            }
        }
        #endregion

        #region 私有成员
        /// <summary>
        /// GDB中非法字符
        /// </summary>
        private static char[] GDBInvalidChars = new Char[] { '\\', '/', ':', '*', '?', '\"', '<', '>', '|' };
        #endregion       
    }
}
