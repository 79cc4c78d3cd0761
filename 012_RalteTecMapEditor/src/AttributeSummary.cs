/*
 * Lets the user open a feature or annotation class, pick an operation from a list and a field from
 * a filtered grid, and run a statistic or field-writing operation on it with an optional filter
 * expression. Opening a class fills the operation list with action codes chosen by class and
 * geometry type, and focusing an operation refilters the field grid through LoadFields. Execute
 * reads the focused operation code, gathers extra input for code 6, and runs ExecuteSummary on a
 * separate thread while a modal wait form blocks the window. The worker builds one text report,
 * closes the wait form and hands the report back to the UI thread to append to the output box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;

using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.UI.Controls;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor
{
    public partial class AttributeSummary : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The open class that every button works on. It is null until a class opens successfully,
        /// and it is reset to null when another data file is chosen or opening fails.
        /// </summary>
        private IVectorCls currentCls;
        /// <summary>
        /// Backs the field grid. Each row holds a field name, its display type and its position in
        /// the class's field list; the position is what the write operations pass as the field
        /// index.
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// A new one is created on each Execute. The worker thread closes it when finished, which
        /// ends the modal ShowDialog that Execute is waiting in.
        /// </summary>
        private WaitForm waitForm;

        #region 构造函数和析构函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public AttributeSummary()
        {
            InitializeComponent();
            
            this.dataTable = new DataTable();
            this.dataTable.Columns.Add("Name", typeof(string));
            this.dataTable.Columns.Add("Type", typeof(string));
            // Index has no grid column, so it stays hidden. ExecuteSummary reads it back as
            // current[2] to get the real field position.
            this.dataTable.Columns.Add("Index", typeof(int));

            this.gridControl1.DataSource = dataTable;
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 选择数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_Data_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (GDBOpenFileDialog dialog = new GDBOpenFileDialog())
            {
                dialog.Filter = Resources.String_SfclsAncls6xFileFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    //先关闭已打开的类
                    if (null != this.currentCls)
                    {
                        // The old class is closed before the new one opens. The operation list,
                        // field grid and filter text are also emptied, so no operation or field
                        // index from the old class is left behind for the new one.
                        this.currentCls.Close();
                        this.currentCls = null;
                        this.treeList1.Nodes.Clear();
                        this.dataTable.Rows.Clear();
                        this.buttonEdit_SQL.Text = "";
                    }

                    string url = dialog.FileName;
                    XClsType clsType = XClsType.XCLS_FEATURE;
                    if (url.ToLower().StartsWith("gdbp://"))
                    {
                        //数据库中
                        clsType = GDBURLHelp.GetXClsType(url);
                    }
                    else
                    {
                        url = "file:///" + url;
                    }
                    // A class type other than annotation or feature creates no object. currentCls
                    // then stays null and nothing further happens.
                    switch (clsType)
                    {
                        case XClsType.XCLS_ANNOTATION:
                            this.currentCls = new AnnotationCls();
                            break;
                        case XClsType.XCLS_FEATURE:
                            this.currentCls = new SFeatureCls();
                            break;
                    }

                    if (null != this.currentCls)
                    {
                        // On a failed open the field is nulled, and the form keeps its emptied
                        // lists.
                        if (false == this.currentCls.Open(url))
                        {
                            this.currentCls = null;
                        }
                        else
                        {
                            this.buttonEdit_Data.Text = url;
                            this.panelControl_Buttons.Enabled = true;
                            // Each node holds display text in column 0 and an action code in
                            // column 1. ExecuteSummary and LoadFields switch on that code, not on
                            // the node's position. Codes 1 to 5 are added for every opened class.
                            this.treeList1.AppendNode(new object[] { Resources.String_RecordsCount, 1 }, -1);
                            this.treeList1.AppendNode(new object[] { Resources.String_Summary, 2 }, -1);
                            this.treeList1.AppendNode(new object[] { Resources.String_MaximumValue, 3 }, -1);
                            this.treeList1.AppendNode(new object[] { Resources.String_MinimumValue, 4 }, -1);
                            this.treeList1.AppendNode(new object[] { Resources.String_AverageValue, 5 }, -1);
                            string output = "";
                            // The extra codes depend on the data. Annotation gets 6 and 7, point
                            // features get 6, lines get 8, 10, 9 and 11, and regions get 8, 12,
                            // 10, 14, 9, 13 and 15. Other geometry types add no codes and no open
                            // message.
                            switch (clsType)
                            {
                                case XClsType.XCLS_ANNOTATION:
                                    this.treeList1.AppendNode(new object[] { Resources.String_CoordinateToAtt, 6 }, -1);
                                    this.treeList1.AppendNode(new object[] { Resources.String_AnnTextToAtt, 7 }, -1);
                                    output = Resources.String_OpenACls + url + "\r\n";
                                    break;
                                case XClsType.XCLS_FEATURE:
                                    switch ((this.currentCls as SFeatureCls).GeomType)
                                    {
                                        case GeomType.GEOM_POINT:
                                            this.treeList1.AppendNode(new object[] { Resources.String_CoordinateToAtt, 6 }, -1);
                                            output = Resources.String_OpenPntSFCls + url + "\r\n";
                                            break;
                                        case GeomType.GEOM_LINE:
                                            this.treeList1.AppendNode(new object[] { Resources.String_RebuildLength, 8 }, -1);
                                            this.treeList1.AppendNode(new object[] { Resources.String_FieldLength, 10 }, -1);
                                            this.treeList1.AppendNode(new object[] { Resources.String_SumOfLength, 9 }, -1);
                                            this.treeList1.AppendNode(new object[] { Resources.String_SumOfTrueLength, 11}, -1);
                                            output = Resources.String_OpenLinSFCls + url + "\r\n";
                                            break;
                                        case GeomType.GEOM_REGION:
                                            this.treeList1.AppendNode(new object[] { Resources.String_RebuildLength, 8 }, -1);
                                            this.treeList1.AppendNode(new object[] { Resources.String_RebuildArea, 12 }, -1);
                                            this.treeList1.AppendNode(new object[] { Resources.String_FieldLength, 10 }, -1);
                                            this.treeList1.AppendNode(new object[] { Resources.String_FieldArea, 14 }, -1);
                                            this.treeList1.AppendNode(new object[] { Resources.String_SumOfLength, 9 }, -1);
                                            this.treeList1.AppendNode(new object[] { Resources.String_SumOfArea, 13 }, -1);
                                            this.treeList1.AppendNode(new object[] { Resources.String_SumOfTrueArea, 15}, -1);
                                            output = Resources.String_OpenRegSFCls + url + "\r\n";
                                            break;
                                    }
                                    break;

                            }
                            // When the lookup by the class's srid finds no spatial reference, the
                            // report says None.
                            SRefData sRefData = this.currentCls.GDataBase.SpatialRefMng.Get(this.currentCls.SrID);
                            output += Resources.String_SpatialRefere + (null != sRefData ? sRefData.SRSName : Resources.String_None) + "\r\n";
                            output += string.Format(Resources.String_ElementsCount, (this.currentCls is SFeatureCls) ? Resources.String_Feature : Resources.String_Ann, 
                                                            this.currentCls.Count) + "\r\n\r\n";
                            this.memoEdit_Output.Text +=  output;
                            // Putting the caret at the end and scrolling keeps the newest report
                            // text in view.
                            this.memoEdit_Output.SelectionStart = this.memoEdit_Output.Text.Length;
                            this.memoEdit_Output.ScrollToCaret();
                        }
                    }
               
                }
            }
        }

        /// <summary>
        /// 字段维护
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Fields_Click(object sender, EventArgs e)
        {
            //字段结构编辑窗口
            FieldsStructureEditor fieldsStructureEditor = new FieldsStructureEditor(this.currentCls);
            // The field grid is rebuilt only on OK, so the names and the Index column follow the
            // class's current field list.
            if (fieldsStructureEditor.ShowDialog() == DialogResult.OK)
            {
                LoadFields();
            }
            fieldsStructureEditor.Dispose();
        }

        /// <summary>
        /// 属性表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Attribute_Click(object sender, EventArgs e)
        {
            ViewAttribute dlg = new ViewAttribute(this.currentCls);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// 空间参考
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_SRef_Click(object sender, EventArgs e)
        {
            string url = this.currentCls.URL;
            SpatialReferenceManager spatialReferenceDlg;
            // A database class gets a manager built from its database and srid. A file class gets
            // the spatial reference data itself plus a true flag.
            if (url.ToLower().StartsWith("gdbp://"))
            {
                //数据库中
                spatialReferenceDlg = new SpatialReferenceManager(this.currentCls.GDataBase, this.currentCls.SrID);
            }
            else
            {
                spatialReferenceDlg = new SpatialReferenceManager(this.currentCls.GDataBase.SpatialRefMng.Get(this.currentCls.SrID), true);
            }
            DialogResult result = spatialReferenceDlg.ShowDialog();
            if (DialogResult.OK == result)
            {
                SRefData sRefData = spatialReferenceDlg.SpatialReference;
                // A null reference from the dialog is stored as srid 1. For example, a class at
                // srid 5 whose reference was cleared becomes srid 1.
                int srid = null != sRefData ? sRefData.SRSID : 1;
                //空间参考已修改
                if (srid != this.currentCls.SrID)
                {
                    // The id is written back only when it differs from the class's current srid.
                    this.currentCls.SrID = srid;
                }
            }
            spatialReferenceDlg.Dispose();
        }

        /// <summary>
        /// 执行统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Execute_Click(object sender, EventArgs e)
        {
            // The wait form is kept in the field so the worker thread can close it.
            waitForm = new WaitForm(true, false);
            waitForm.SetText(Resources.String_AttributeSummary, Resources.String_Operating);

            object obj = null;
            // A focused node is required here. Its column 1 holds the action code placed by
            // buttonEdit_Data_ButtonClick.
            int actionIndex = (int)this.treeList1.FocusedNode[1];
            if (6 == actionIndex)
            {
                //坐标写属性，需要首先出输入对话框
                using (PositionToAtttibute dlg = new PositionToAtttibute(this.currentCls))
                {
                    // If this dialog is cancelled, obj stays null, and the worker writes only the
                    // start and end times for action 6.
                    if(DialogResult.OK == dlg.ShowDialog())
                    {
                        // X goes in at index 0 and Y at index 1. ExecuteSummary relies on that
                        // order and on the count being exactly two.
                        obj = new List<PositionInfo>();
                        //转换为 List<PositionInfo>
                        (obj as List<PositionInfo>).Add(dlg.PositionX);
                        (obj as List<PositionInfo>).Add(dlg.PositionY);
                    }
                }
            }


            //使用线程启动
            Thread thrd = new Thread(new ParameterizedThreadStart(ExecuteSummary));
            thrd.SetApartmentState(ApartmentState.STA);
            // The worker copies the UI culture, so the resource strings in its report come out in
            // the same language as the form.
            thrd.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            thrd.Start(obj);
            // ShowDialog blocks here, owned by the main application window, until the worker calls
            // waitForm.Close.
            waitForm.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle()));
            waitForm.Dispose();
        }

        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Clear_Click(object sender, EventArgs e)
        {
            // Only the report text is cleared. The open class, the focused operation and the field
            // selection stay as they are.
            this.memoEdit_Output.Text = "";
        }
        #endregion

        #region 执行线程(Thread版本)
        /// <summary>
        /// 设置输出对话框的内容
        /// </summary>
        /// <param name="output"></param>
        private delegate void AppenOutputCallback(string output);

        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="obj"></param>
        private void ExecuteSummary(object obj)
        {
            // Runs on the worker thread started by Execute. obj is null, or for action 6 a
            // two-item list of X and Y settings.
            DateTime startTime = DateTime.Now;
            string output = Resources.String_StartTime + startTime.ToString() + "." + startTime.Millisecond + "\r\n";

            Fields fields = this.currentCls.Fields;
            DataRow current = gridView1.GetFocusedDataRow();
            // With no focused field row, both current and name are null.
            string name = current?[0] as string;
            // The filter text is passed only while the Where box is checked; otherwise an empty
            // string is passed.
            string sql = this.checkEdit_Where.Checked ? this.buttonEdit_SQL.Text : "";
            int actionIndex = (int)this.treeList1.FocusedNode[1];
            // Codes 6, 9, 11, 13 and 15 run without a field. Any other code with no focused field
            // row is reported as failed and set to 0, which matches no case. For example, Maximum
            // on an empty grid yields only the start time, the failure line and the end time.
            if (null == current && 6 != actionIndex && 9 != actionIndex && 11 != actionIndex && 13 != actionIndex && 15 != actionIndex)
            {
                output += Resources.String_FailedCalculate + "\r\n";
                actionIndex = 0;
            }
            switch (actionIndex)
            {
                case 1://记录个数
                case 2://总和
                case 3://最大值
                case 4://最小值
                case 5://平均值
                    {
                        // Each code from 1 to 5 maps to one statistic type and to a caption used
                        // in the report.
                        StatisticalType type = StatisticalType.STATISTICAL_COUNT;
                        string typeName = "";
                        switch (actionIndex)
                        {
                            case 1://记录个数
                                {
                                    type = StatisticalType.STATISTICAL_COUNT;
                                    typeName = Resources.String_RecordsCount;
                                }
                                break;
                            case 2://总和
                                {
                                    type = StatisticalType.STATISTICAL_SUM;
                                    typeName = Resources.String_Summary;
                                }
                                break;
                            case 3://最大值
                                {
                                    type = StatisticalType.STATISTICAL_MAX;
                                    typeName = Resources.String_MaximumValue;
                                }
                                break;
                            case 4://最小值
                                {
                                    type = StatisticalType.STATISTICAL_MIN;
                                    typeName = Resources.String_MinimumValue;
                                }
                                break;
                            case 5://平均值
                                {
                                    type = StatisticalType.STATISTICAL_AVG;
                                    typeName = Resources.String_AverageValue;
                                }
                                break;
                        }
                        double value;
                        // Only feature classes are summarized here. An annotation class, or a
                        // StatisticalField result of zero or less, writes the failure line.
                        if (this.currentCls is SFeatureCls && 0 < (this.currentCls as SFeatureCls).StatisticalField(name, type, sql, out value))
                        {
                            // The count message leaves out the field name and the statistic
                            // caption, unlike the other four statistics.
                            if (1 == actionIndex)
                            {
                                output += string.Format(Resources.String_CountComplexCondition, value) + "\r\n";
                            }
                            else
                            {
                                output += string.Format(Resources.String_FldComplexCondition, name, typeName, value) + "\r\n";
                            }
                        }
                        else
                        {
                            output += Resources.String_FailedCalculate + "\r\n";
                        }
                    }
                    break;
                case 6://坐标写属性
                    {
                        if (null != obj && obj is List<PositionInfo>)
                        {
                            List<PositionInfo> posInfoList = (obj as List<PositionInfo>);
                            // Exactly two entries, X then Y, as built in Execute. Any other count
                            // writes nothing for this action.
                            if (2 == posInfoList.Count)
                            {
                                PositionInfo xPos = posInfoList[0];
                                PositionInfo yPos = posInfoList[1];
                                int num = 0;
                                int ret = 0;
                                // A point class has each record's point (the corner of its box)
                                // written here, giving the return codes that AnchorDotToFiled
                                // gives for an annotation class.
                                if (this.currentCls is SFeatureCls)
                                {
                                    QueryDef queryDef = new QueryDef();
                                    queryDef.Filter = sql;
                                    RecordSet recordSet = (this.currentCls as SFeatureCls).Select(queryDef);
                                    // ret is 0 when Select gives no record set, -1 when the set is
                                    // empty, and 1 otherwise.
                                    ret = null == recordSet ? 0 : (0 == recordSet.Count ? -1 : 1);
                                    // The loop runs only when ret is 1 and MoveFirst succeeds, and
                                    // it stops when MoveNext returns false.
                                    for (bool more = 1 == ret && recordSet.MoveFirst(); more; more = recordSet.MoveNext())
                                    {
                                        // The written values are XMin and YMin of the geometry's
                                        // box plus each offset. For a point at 100.5, 200.0 with
                                        // an X offset of 10 and a Y offset of 0, the fields
                                        // receive 110.5 and 200.0.
                                        RalteTec.GeoObjects.Geometry.Rect rect = recordSet.Geometry.CalRect();
                                        // A record with no attributes gets a new record built on
                                        // the class's fields, so the coordinates can still be
                                        // written.
                                        Record att = recordSet.Att ?? new Record(this.currentCls.Fields);
                                        if (xPos.IsCalc)
                                            att.set_FldVal(xPos.FieldIndex, rect.XMin + xPos.OffSet);
                                        if (yPos.IsCalc)
                                            att.set_FldVal(yPos.FieldIndex, rect.YMin + yPos.OffSet);
                                        (this.currentCls as SFeatureCls).UpdateAtt(recordSet.CurrentID, att);
                                        // num counts the updated records and is reported in the
                                        // success message.
                                        num++;
                                    }
                                }
                                // For an axis that is not to be computed, the annotation call gets
                                // -1 as the field index and 0 as the offset.
                                if (!(this.currentCls is SFeatureCls) && this.currentCls is AnnotationCls)
                                {
                                    ret = (this.currentCls as AnnotationCls).AnchorDotToFiled(xPos.IsCalc ? xPos.FieldIndex : -1, xPos.IsCalc ? xPos.OffSet : 0,
                                                                                                yPos.IsCalc ? yPos.FieldIndex : -1, yPos.IsCalc ? yPos.OffSet : 0,
                                                                                                sql, ref num, null);
                                }
                                string clsName = this.currentCls is SFeatureCls ? Resources.String_Feature : Resources.String_Ann;
                                // A ret value other than 1, 0 or -1 adds no line to the report.
                                if (1 == ret)
                                {
                                    output += string.Format(Resources.String_CoordinateToAttSucceed, num, clsName) + "\r\n";
                                }
                                else if (0 == ret)
                                {
                                    output += string.Format(Resources.String_GetRecordsetFailed, clsName) + "\r\n";
                                }
                                else if (-1 == ret)
                                {
                                    output += string.Format(Resources.String_NotComplexCondition, clsName) + "\r\n";
                                }
                            }
                        }

                    }
                    break;
                case 7://文本串汇总
                    {
                        // Action 7 is offered only for annotation classes. The target field index
                        // comes from the hidden Index column of the focused row.
                        if ((this.currentCls as AnnotationCls).AnnToField((int)current[2], sql))
                        {
                            output += string.Format(Resources.String_AnnAttributeSucceed, this.currentCls.Count) + "\r\n";
                        }
                        else
                        {
                            output += Resources.String_AnnAttributeFalied + "\r\n";
                        }
                    }
                    break;
                case 8://重建长度
                    {
                        // Action 8 passes false and action 10 passes true, with the same field
                        // index and result handling. A result of -1 means no items, a positive
                        // result is success, and anything else is failure. The success line
                        // reports the class's Count, not num.
                        int ret = (this.currentCls as SFeatureCls).LengthToField(false, (int)current[2], out int num, null);
                        if (-1 == ret)
                        {
                            output += Resources.String_DataNoItems + "\r\n";
                        }
                        else if (0 < ret)
                        {
                            output += string.Format(Resources.String_RebuildLenSucceed, name, this.currentCls.Count) + "\r\n";
                        }
                        else
                        {
                            output += Resources.String_RebuildLenFailed + "\r\n";
                 
                        }
                    }
                    break;
                case 9://长度总和
                    {
                        //可以不进入编辑状态
                        double totalLength = (this.currentCls as SFeatureCls).CalTotalLength(false, sql, out int num, null);
                        // The count returned through num is reported together with the total
                        // length.
                        output += string.Format(Resources.String_TotalLength, num, totalLength) + "\r\n";
                    }
                    break;
                case 10://计算字段长度
                    {
                        // Same as action 8 but with true as the first argument, which matches the
                        // true-length captions.
                        int ret = (this.currentCls as SFeatureCls).LengthToField(true, (int)current[2], out int num, null);
                        if (-1 == ret)
                        {
                            output += Resources.String_DataNoItems + "\r\n";
                        }
                        else if (0 < ret)
                        {
                            output += string.Format(Resources.String_CalTrueLenSucceed, name, this.currentCls.Count) + "\r\n";
                        }
                        else
                        {
                            output += Resources.String_CalTrueLenFailed + "\r\n";

                        }
                    }
                    break;
                case 11://真实长度总和
                    {
                        //可以不进入编辑状态
                        double totalLength = (this.currentCls as SFeatureCls).CalTotalLength(true, sql, out int num, null);
                        // Action 9 passes false and action 11 passes true; both honour the filter.
                        output += string.Format(Resources.String_TotalRealLength, num, totalLength) + "\r\n";
                    }
                    break;
                case 12://重建面积
                    {
                        // Area counterpart of action 8. Action 12 passes false and action 14
                        // passes true, with the same -1, positive and otherwise handling.
                        int ret =(this.currentCls as SFeatureCls).AreaToField(false, (int)current[2], out int num, null);
                        if (-1 == ret)
                        {
                            output += Resources.String_DataNoItems + "\r\n";
                        }
                        else if (0 < ret)
                        {
                            output += string.Format(Resources.String_RebuildAreaSucceed, name, this.currentCls.Count) + "\r\n";
                        }
                        else
                        {
                            output += Resources.String_RebuildAreaFailed + "\r\n";

                        }
                    }
                    break;
                case 13://面积总和
                    {
                        //可以不进入编辑状态
                        double totalArea = (this.currentCls as SFeatureCls).CalTotalArea(false, sql, out int num, null);
                        // The count and the total from CalTotalArea go into one line; action 15
                        // differs only by passing true.
                        output += string.Format(Resources.String_TotalArea, num, totalArea) + "\r\n";
                    }
                    break;               
                case 14://计算字段面积
                    {
                        int ret = (this.currentCls as SFeatureCls).AreaToField(true, (int)current[2], out int num, null);
                        if (-1 == ret)
                        {
                            output += Resources.String_DataNoItems + "\r\n";
                        }
                        else if (0 < ret)
                        {
                            output += string.Format(Resources.String_CalTrueAreaSucceed, name, this.currentCls.Count) + "\r\n";
                        }
                        else
                        {
                            output += Resources.String_CalTrueAreaFailed + "\r\n";

                        }
                    }
                    break;
                case 15://真实面积总和
                    {
                        //可以不进入编辑状态
                        double totalArea = (this.currentCls as SFeatureCls).CalTotalArea(true, sql, out int num, null);
                        output += string.Format(Resources.String_TotalRealArea, num, totalArea) + "\r\n";
                    }
                    break;
            }

            // The end time is taken after the work, so the start and end lines bracket the run to
            // the millisecond.
            DateTime endTime = DateTime.Now;
            output += Resources.String_EndTime + endTime.ToString() + "." + endTime.Millisecond + "\r\n\r\n";

            // Closing the wait form lets Execute continue past ShowDialog and dispose it. The
            // report is then appended through Invoke, which runs AppenOutputCallBack on the form's
            // UI thread and waits until it returns.
            this.waitForm.Close();
            this.Invoke(new AppenOutputCallback(AppenOutputCallBack), new object[] { output });
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 根据操作方式加载字段进行选择
        /// </summary>
        private void LoadFields()
        {
            // Does nothing without an open class. Otherwise a focused node must exist, because its
            // action code picks the field filter.
            if (null != this.currentCls)
            {
                Fields fileds = currentCls.Fields;
                int num = fileds.Count;
                // Rows are cleared first, so each call rebuilds the whole list for the current
                // operation.
                this.dataTable.Rows.Clear();

                TreeListNode current = this.treeList1.FocusedNode;
                int actionIndex = (int)current[1];
                this.labelControl_Fields.Text = Resources.String_AttField;
                for(int i = 0; i < num; ++i)
                {
                    Field field = fileds.GetItem(i);
                    bool show = true;
                    // Codes 2 to 5 keep numeric, row id and row guid fields. Codes 6, 8, 10, 12
                    // and 14 keep only double fields, and code 7 keeps only string fields. Code 1
                    // and the totals 9, 11, 13 and 15 show every field.
                    switch (actionIndex)
                    {
                        case 2://总和
                        case 3://最大值
                        case 4://最小值
                        case 5://平均值
                            {//数值类型
                                switch (field.FieldType)
                                {
                                    case FieldType.FIELDTYPE_INT16:
                                    case FieldType.FIELDTYPE_INT32:
                                    case FieldType.FIELDTYPE_SINGLE:
                                    case FieldType.FIELDTYPE_DOUBLE:
                                    case FieldType.FIELDTYPE_INT8:
                                    case FieldType.FIELDTYPE_INT64:
                                    case FieldType.FIELDTYPE_ROWID:
                                    case FieldType.FIELDTYPE_ROWGUID:
                                        {
                                            break;
                                        }
                                    default:
                                        {
                                            show = false;
                                        }
                                        break;
                                }
                            }
                            break;
                        case 6://坐标写属性
                        case 8://重建长度
                        case 10://计算字段长度
                        case 12://重建面积
                        case 14://计算字段面积
                            {
                                //双精度型
                                if (field.FieldType != FieldType.FIELDTYPE_DOUBLE)
                                {
                                    show = false;
                                }
                            }
                            break;
                        case 7://注记文本串到指定字段
                            {
                                //字符串型
                                if (field.FieldType != FieldType.FIELDTYPE_STRING)
                                {
                                    show = false;
                                }
                            }
                            break;
                    }

                    if (show)
                    {
                        // i is stored as Index, so a filtered row still maps to the field's
                        // position in the class. For example, if only the third field is double,
                        // its single row carries Index 2.
                        this.dataTable.Rows.Add(new object[] { field.FieldName, LanguageConvert.FieldTypeConvert(field.FieldType), i });
                    }
                }
            }
        }

        /// <summary>
        /// 附加输出对话框
        /// </summary>
        /// <param name="output"></param>
        private void AppenOutputCallBack(string output)
        {
            // New text is appended rather than replacing the report, and the caret is moved to the
            // end to show it.
            this.memoEdit_Output.Text += output;
            this.memoEdit_Output.SelectionStart = this.memoEdit_Output.Text.Length;
            this.memoEdit_Output.ScrollToCaret();
        }
        #endregion

        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // A null node is ignored and leaves the filter state and the field grid unchanged.
            if (null != e.Node)
            {
                int actionIndex = (int)e.Node[1];
                // Codes 8, 10, 12 and 14 take no filter in ExecuteSummary, so the filter controls
                // are disabled for them.
                this.panelControl_SQL.Enabled = (actionIndex != 8 && actionIndex != 10 && actionIndex != 12 && actionIndex != 14);
                LoadFields();
            }
        }

        private void checkEdit_Where_CheckedChanged(object sender, EventArgs e)
        {
            // Checking Where enables the expression editor. ExecuteSummary reads the expression
            // only while this box is checked.
            this.buttonEdit_SQL.Enabled = this.checkEdit_Where.Checked;
        }

        private void buttonEdit_SQL_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The query builder starts from the current expression and replaces it only when the
            // user confirms with OK.
            QueryExpressForm queryWhere = new QueryExpressForm(this.currentCls, this.buttonEdit_SQL.Text);
            if (queryWhere.ShowDialog() == DialogResult.OK)
            {
                this.buttonEdit_SQL.Text = queryWhere.SqlExpress;
            }
            queryWhere.Dispose();
        }
    }
}
