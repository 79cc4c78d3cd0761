/*
 * Provides a query-builder panel that turns a filter expression typed or assembled by the user
 * into a record set from either a 2D vector layer or a 3D model layer. Each constructor stores one
 * layer and fills the field list from that layer's vector class. Operator buttons, the function
 * tree, the field list and the value list all insert text at the caret through
 * GenerateSQLSentence. Query and the QueryDef property then pass the memo text as an
 * attribute-only filter. Expressions can be loaded from and saved to the shared SQLrecords store,
 * and the description of a loaded expression is kept for the next save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Att;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;
using Field = RalteTec.GeoObjects.Att.Field;
using RalteTec.Scene3D;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 属性查询的结果是将其应用到图层进行属性修改。并且根据置顶的条件表达式从矢量图层中筛选地物特征实体，将其应用到矢量图层进行
    /// 属性的地物修改
    /// </summary>
    internal class QueryAttToModifyParam : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Only one of vLayer and layer3D is set by a constructor; Query and
        /// simpleButton_GetFldValue_Click check vLayer first and fall back to layer3D.
        /// </summary>
        private VectorLayer vLayer;
        private ModelLayer layer3D;//三维模型图层
        public QueryAttToModifyParam(VectorLayer vLayer)
        {
            // InitializeComponent has to run first, because the list boxes and group control used
            // below are created there.
            InitializeComponent();

            this.vLayer = vLayer;
            listBoxControl_Fields.Items.Clear();
            if (this.vLayer != null)
            {
                // The caption shows the fixed "SELECT * FROM <layer> WHERE" prefix, so the memo
                // only ever holds the WHERE part that becomes QueryDef.Filter.
                groupControl_SQL.Text = "SELECT * FROM " + this.vLayer.Name + " WHERE";
                //给字段列表添加数据
                var vCls = this.vLayer.GetData() as IVectorCls;
                // If the layer is null or its data is not an IVectorCls, the field list stays
                // empty.
                if (vCls != null)
                {
                    var flds = vCls.Fields;
                    if (null != flds && flds.Count > 0)
                    {
                        for (int i = 0; i < flds.Count; i++)
                        {
                            // Names are added in field order, so a list index equals the field
                            // position that simpleButton_GetFldValue_Click later passes to
                            // Fields.GetItem.
                            var fld = flds.GetItem(i);
                            listBoxControl_Fields.Items.Add(fld.FieldName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the vector-layer constructor for a 3D model layer; vLayer stays null, so later
        /// lookups use layer3D.
        /// </summary>
        public QueryAttToModifyParam(ModelLayer modelLayer)
        {
            //三维场景
            InitializeComponent();
            this.layer3D = modelLayer;
            listBoxControl_Fields.Items.Clear();
            if (layer3D != null)
            {
                groupControl_SQL.Text = "SELECT * FROM " + layer3D.Name + " WHERE";
                //给字段列表添加数据
                var vCls = layer3D.GetData() as IVectorCls;
                if (vCls != null)
                {
                    var flds = vCls.Fields;
                    if (null != flds && flds.Count > 0)
                    {
                        for (int i = 0; i < flds.Count; i++)
                        {
                            var fld = flds.GetItem(i);
                            listBoxControl_Fields.Items.Add(fld.FieldName);
                        }
                    }
                }
            }
        }

        /* 属性信息查询定义对象
         * Filter 属性过滤
         * */
        public QueryDef QueryDef
        {
            // Builds a new QueryDef on every read from the current memo text, with spatial
            // filtering off, matching the settings Query uses.
            get
            {
                QueryDef querydef = new QueryDef();
                querydef.Filter = memoEdit_SQL.Text;
                querydef.WithSpatial = false;

                return querydef;
            }
        }

        /// <summary>
        /// Returns null when no layer is set or its data is not an IVectorCls; otherwise the caller
        /// owns the returned RecordSet and must dispose it, as simpleButton_QueryTest_Click does.
        /// </summary>
        public RecordSet Query()
        {
            RecordSet rset = null;
            IVectorCls vCls = null;
            if (this.vLayer != null)
                vCls = this.vLayer.GetData() as IVectorCls;
            else if (layer3D != null)
                vCls = layer3D.GetData() as IVectorCls;
            if (vCls != null)
            {
                QueryDef querydef = new QueryDef();
                querydef.Filter = memoEdit_SQL.Text;
                querydef.WithSpatial = false;

                rset = vCls.Select(querydef);
            }

            return rset;
        }

        /// <summary>
        /// 字段面板选中变化事件
        /// </summary>
        private void listBoxControl_Fields_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The value list belongs to the previously selected field, so it is emptied until
            // values are fetched again.
            listBoxControl_FldValues.Items.Clear();
        }

        /// <summary>
        /// 字段鼠标双击
        /// </summary>
        private void listBoxControl_Fields_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a left-button double click inserts the field name.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            object selItem = listBoxControl_Fields.SelectedItem;
            if (selItem == null)
                return;

            GenerateSQLSentence(selItem.ToString());
        }

        /// <summary>
        /// 符号按钮单击事件：运算，比较，逻辑
        /// </summary>
        private void simpleButton_Sign_Click(object sender, System.EventArgs e)
        {
            // The button's caption is the inserted text, so the resource caption of each sign
            // button decides which operator it adds.
            GenerateSQLSentence((sender as DevExpress.XtraEditors.SimpleButton).Text);
        }

        #region 函数DropDownButton
        /// <summary>
        /// 函数表达式生成
        /// </summary>
        private void treeList1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Level 0 nodes are the Math, String and Date categories and are ignored; only level 1
            // nodes are function names.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.CalcHitInfo(e.Location).Node;
            if (node != null && node.Level == 1)
            {
                // The chosen function becomes the button caption, so a later click on the button
                // body can insert it again through dropDownButton1_MouseClick.
                dropDownButton_Function.Text = node[0] as String;
                dropDownButton_Function.HideDropDown();

                GenerateSQLSentence(node[0] as String);
            }
        }
        /// <summary>
        /// 由于 SQL 的特殊性，部分信息语义描述中函数名后面带有'()',生成 SQL 表达式时不需 添加该语义
        /// </summary>
        private void dropDownButton1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Inserts only when the caption ends with "()", which holds once a function has been
            // picked from the tree.
            if (dropDownButton_Function.Text.EndsWith("()"))
                GenerateSQLSentence(dropDownButton_Function.Text);
        }
        #endregion 函数DropDownButton

        /// <summary>
        /// 查询字段的所有值
        /// 1 字符串加''  2 日期加# 
        /// </summary>
        private void simpleButton_GetFldValue_Click(object sender, System.EventArgs e)
        {
            // Picks the layer's vector class the same way Query does.
            IVectorCls cls = null;
            if (this.vLayer != null)
                cls = this.vLayer.GetData() as IVectorCls;
            else if (layer3D != null)
                cls = layer3D.GetData() as IVectorCls;
            if (cls == null || cls.Fields == null)
                return;

            // The selected index is used directly as the field position, relying on the list order
            // built by the constructor.
            int idx = listBoxControl_Fields.SelectedIndex;
            Field fd = cls.Fields.GetItem(idx);
            if (fd == null)
                return;
            listBoxControl_FldValues.Items.Clear();

            QueryDef querydef = new QueryDef();
            querydef.WithSpatial = false;
            // No Filter is assigned here, so the statistics below run over the record set returned
            // without the memo expression.
            querydef.CursorType = SetCursorType.CursorTypeDynamic;
            RecordSet rset = cls.Select(querydef);
            if (rset == null)
                return;

            AttributeStatistic attStat = new AttributeStatistic();
            attStat.Init(rset);
            List<object> fldValue = attStat.CalcSingleValue(fd.FieldName, 0);
            // The record set is disposed once the values have been computed, before they are
            // formatted.
            rset.Dispose();
            if (fldValue == null)
                return;
            var fldValues = new List<string>();
            for (int i = 0, count = fldValue.Count; i < count; i++)
            {
                var fv = fldValue[i];
                string info = "";
                // Each value becomes a literal ready to insert: null becomes NULL, a string is
                // quoted, so abc becomes 'abc', and any other non-date type uses ToString.
                if (fv == null)
                    info = "NULL";
                else if (fv is string)
                    info = "'" + fv + "'";
                else if (fv is DateTime)
                {
                    // A DateType value becomes #yyyy-MM-dd#, formatted with the invariant culture
                    // so the text does not depend on locale; a Time value uses the current
                    // culture's long time string, and a DateTime under any other field type stays
                    // as an empty string.
                    if (fd.FieldType == FieldType.DateType)
                    {
                        DateTime dt = (DateTime)fv;
                        info = "#" + dt.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "#";
                    }
                    else if (fd.FieldType == FieldType.Time)
                        info = ((DateTime)fv).ToLongTimeString();
                }
                else
                    info = fv.ToString();

                // Duplicates are removed by comparing the formatted text, so two values that
                // format the same appear once.
                if (!fldValues.Contains(info))
                    fldValues.Add(info);
            }

            listBoxControl_FldValues.Items.AddRange(fldValues.ToArray());
        }

        /// <summary>
        /// 属性字段面板鼠标双击
        /// </summary>
        private void listBoxControl_FldValues_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same left-button rule as the field list.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            object selItem = listBoxControl_FldValues.SelectedItem;
            if (selItem == null)
                return;

            // Values are already quoted or delimited, so clicking a field, then =, then a value
            // yields an expression such as NAME = 'abc'.
            GenerateSQLSentence(selItem.ToString());
        }

        /// <summary>
        /// 清楚属性查询语句
        /// </summary>
        private void simpleButton_Clear_Click(object sender, System.EventArgs e)
        {
            memoEdit_SQL.Text = "";
        }

        #region 加载新建 SQL 语句

        /// <summary>
        /// 加载 SQL 语句
        /// </summary>
        private void simpleButton_Load_Click(object sender, System.EventArgs e)
        {
            // A loaded expression replaces the whole memo text, and its description is kept to
            // prefill the save dialog.
            RalteTec.Desktop.UI.Controls.SQLrecords frmForSQLLoad = new RalteTec.Desktop.UI.Controls.SQLrecords();
            if (DialogResult.OK == frmForSQLLoad.ShowDialog())
            {
                memoEdit_SQL.Text = frmForSQLLoad.SqlExpress;

                this.selSQLExp = frmForSQLLoad.SqlDescrib;
            }
            frmForSQLLoad.Dispose();
        }

        /// <summary>
        /// Holds the description of the last loaded expression; it stays empty until something is
        /// loaded.
        /// </summary>
        private string selSQLExp = "";
        /// <summary>
        /// 保存 SQL 语句
        /// </summary>
        private void simpleButton_Save_Click(object sender, System.EventArgs e)
        {
            // An empty expression is never saved.
            if (memoEdit_SQL.Text != "")
            {
                SaveSQLSentence frmForSQLSave = new SaveSQLSentence(this.selSQLExp);
                // On OK the memo text is stored under the name entered in the dialog through the
                // static SQLrecords.AddSqlRecord.
                if (DialogResult.OK == frmForSQLSave.ShowDialog())
                   RalteTec.Desktop.UI.Controls.SQLrecords.AddSqlRecord(frmForSQLSave.SQLSentenceName, memoEdit_SQL.Text);
                frmForSQLSave.Dispose();
            }
        }

        #endregion 加载新建 SQL 语句

        #region 表达式测试
        /// <summary>
        /// 测试表达式是否正确：
        /// 正确则弹出查询到的地物特征个数，错误则弹出查询失败提示语
        /// </summary>
        private void simpleButton_QueryTest_Click(object sender, System.EventArgs e)
        {
            // Runs the memo expression through Query; a null result shows the failure message,
            // otherwise the record count is reported and the set disposed.
            RecordSet recordSet = Query();
            string info = "";
            if (recordSet == null)
                info = Resources.String_QueryFailed;
            else
            {
                // The message is the first resource string, then the count, then the second
                // resource string.
                info = Resources.String_FindResult1 + recordSet.Count.ToString() + Resources.String_FindResult2;
                recordSet.Dispose();
            }
            
            XMessageBox.Information(info);
        }
        #endregion 表达式测试

        #region 表达式生成
        /// <summary>
        /// 依据按钮选择 插入表达式组成
        /// </summary>
        private void GenerateSQLSentence(string str)
        {
            // Replaces the current selection with str, or inserts it at the caret, then places the
            // caret after it. For example, with text "A = " and the caret at 4, inserting "Abs()"
            // gives "A = Abs()", and the caret moves to 4 + 4 = 8, between the parentheses.
            int cursorPosition = memoEdit_SQL.SelectionStart;//当前光标位置
            //如果选中的字符串长度超过0，代表文本框中有选中的字符串内容
            if (memoEdit_SQL.SelectionLength > 0)
            {
                //删除文本框中指定位置上选中的字符串内容
                memoEdit_SQL.Text = memoEdit_SQL.Text.Remove(cursorPosition, memoEdit_SQL.SelectionLength);
            }

            //将插入字符串意为指定位置的字符 
            memoEdit_SQL.Text = memoEdit_SQL.Text.Insert(cursorPosition, str);

            // For a function ending in "()" the caret stops one character early, so the argument
            // can be typed straight inside the parentheses.
            int strLength = str.Length;
            if (str.EndsWith("()"))
                strLength = strLength - 1;
            //为保证以后插入的字符是从某插入的字符后开始，所以焦点重新回到文本框上
            memoEdit_SQL.Focus();
            //将光标的位置移至插入新字符串后面
            memoEdit_SQL.SelectionStart = cursorPosition + strLength;
            //并将插入后得到的字符串处于选中状态的起始点位重新确定（都从 0 处开始即可）
            memoEdit_SQL.SelectionLength = 0;
        }

        #endregion 表达式生成

        #region 组件设计器生成的代码
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only when called from Dispose(), then lets
            // the base class release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryAttToModifyParam));
            this.simpleButton_GetFldValue = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControl_FldValues = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxControl_Fields = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButton_SignNOT = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignNon = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignDivision = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignOR = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignPercent = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignSmaller = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignMultiply = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignIS = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignAND = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignEqual = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignGreater = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignMinus = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignLIKE = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignBrackets = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignPlus = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Load = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Save = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_SQL = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_SQL = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_QueryTest = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Clear = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SignUnderline = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButton_Function = new DevExpress.XtraEditors.DropDownButton();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_FldValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Fields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_SQL)).BeginInit();
            this.groupControl_SQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_SQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            this.popupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_GetFldValue
            // 
            resources.ApplyResources(this.simpleButton_GetFldValue, "simpleButton_GetFldValue");
            this.simpleButton_GetFldValue.Name = "simpleButton_GetFldValue";
            this.simpleButton_GetFldValue.Click += new System.EventHandler(this.simpleButton_GetFldValue_Click);
            // 
            // listBoxControl_FldValues
            // 
            resources.ApplyResources(this.listBoxControl_FldValues, "listBoxControl_FldValues");
            this.listBoxControl_FldValues.Name = "listBoxControl_FldValues";
            this.listBoxControl_FldValues.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxControl_FldValues_MouseDoubleClick);
            // 
            // listBoxControl_Fields
            // 
            resources.ApplyResources(this.listBoxControl_Fields, "listBoxControl_Fields");
            this.listBoxControl_Fields.Name = "listBoxControl_Fields";
            this.listBoxControl_Fields.SelectedIndexChanged += new System.EventHandler(this.listBoxControl_Fields_SelectedIndexChanged);
            this.listBoxControl_Fields.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxControl_Fields_MouseDoubleClick);
            // 
            // simpleButton_SignNOT
            // 
            resources.ApplyResources(this.simpleButton_SignNOT, "simpleButton_SignNOT");
            this.simpleButton_SignNOT.Name = "simpleButton_SignNOT";
            this.simpleButton_SignNOT.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignNon
            // 
            resources.ApplyResources(this.simpleButton_SignNon, "simpleButton_SignNon");
            this.simpleButton_SignNon.Name = "simpleButton_SignNon";
            this.simpleButton_SignNon.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignDivision
            // 
            resources.ApplyResources(this.simpleButton_SignDivision, "simpleButton_SignDivision");
            this.simpleButton_SignDivision.Name = "simpleButton_SignDivision";
            this.simpleButton_SignDivision.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignOR
            // 
            resources.ApplyResources(this.simpleButton_SignOR, "simpleButton_SignOR");
            this.simpleButton_SignOR.Name = "simpleButton_SignOR";
            this.simpleButton_SignOR.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignPercent
            // 
            resources.ApplyResources(this.simpleButton_SignPercent, "simpleButton_SignPercent");
            this.simpleButton_SignPercent.Name = "simpleButton_SignPercent";
            this.simpleButton_SignPercent.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignSmaller
            // 
            resources.ApplyResources(this.simpleButton_SignSmaller, "simpleButton_SignSmaller");
            this.simpleButton_SignSmaller.Name = "simpleButton_SignSmaller";
            this.simpleButton_SignSmaller.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignMultiply
            // 
            resources.ApplyResources(this.simpleButton_SignMultiply, "simpleButton_SignMultiply");
            this.simpleButton_SignMultiply.Name = "simpleButton_SignMultiply";
            this.simpleButton_SignMultiply.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignIS
            // 
            resources.ApplyResources(this.simpleButton_SignIS, "simpleButton_SignIS");
            this.simpleButton_SignIS.Name = "simpleButton_SignIS";
            this.simpleButton_SignIS.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignAND
            // 
            resources.ApplyResources(this.simpleButton_SignAND, "simpleButton_SignAND");
            this.simpleButton_SignAND.Name = "simpleButton_SignAND";
            this.simpleButton_SignAND.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignEqual
            // 
            resources.ApplyResources(this.simpleButton_SignEqual, "simpleButton_SignEqual");
            this.simpleButton_SignEqual.Name = "simpleButton_SignEqual";
            this.simpleButton_SignEqual.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignGreater
            // 
            resources.ApplyResources(this.simpleButton_SignGreater, "simpleButton_SignGreater");
            this.simpleButton_SignGreater.Name = "simpleButton_SignGreater";
            this.simpleButton_SignGreater.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignMinus
            // 
            resources.ApplyResources(this.simpleButton_SignMinus, "simpleButton_SignMinus");
            this.simpleButton_SignMinus.Name = "simpleButton_SignMinus";
            this.simpleButton_SignMinus.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignLIKE
            // 
            resources.ApplyResources(this.simpleButton_SignLIKE, "simpleButton_SignLIKE");
            this.simpleButton_SignLIKE.Name = "simpleButton_SignLIKE";
            this.simpleButton_SignLIKE.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignBrackets
            // 
            resources.ApplyResources(this.simpleButton_SignBrackets, "simpleButton_SignBrackets");
            this.simpleButton_SignBrackets.Name = "simpleButton_SignBrackets";
            this.simpleButton_SignBrackets.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_SignPlus
            // 
            resources.ApplyResources(this.simpleButton_SignPlus, "simpleButton_SignPlus");
            this.simpleButton_SignPlus.Name = "simpleButton_SignPlus";
            this.simpleButton_SignPlus.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // simpleButton_Load
            // 
            resources.ApplyResources(this.simpleButton_Load, "simpleButton_Load");
            this.simpleButton_Load.Name = "simpleButton_Load";
            this.simpleButton_Load.Click += new System.EventHandler(this.simpleButton_Load_Click);
            // 
            // simpleButton_Save
            // 
            resources.ApplyResources(this.simpleButton_Save, "simpleButton_Save");
            this.simpleButton_Save.Name = "simpleButton_Save";
            this.simpleButton_Save.Click += new System.EventHandler(this.simpleButton_Save_Click);
            // 
            // groupControl_SQL
            // 
            resources.ApplyResources(this.groupControl_SQL, "groupControl_SQL");
            this.groupControl_SQL.Controls.Add(this.memoEdit_SQL);
            this.groupControl_SQL.Controls.Add(this.simpleButton_Save);
            this.groupControl_SQL.Controls.Add(this.simpleButton_QueryTest);
            this.groupControl_SQL.Controls.Add(this.simpleButton_Clear);
            this.groupControl_SQL.Controls.Add(this.simpleButton_Load);
            this.groupControl_SQL.Name = "groupControl_SQL";
            // 
            // memoEdit_SQL
            // 
            resources.ApplyResources(this.memoEdit_SQL, "memoEdit_SQL");
            this.memoEdit_SQL.Name = "memoEdit_SQL";
            // 
            // simpleButton_QueryTest
            // 
            resources.ApplyResources(this.simpleButton_QueryTest, "simpleButton_QueryTest");
            this.simpleButton_QueryTest.Name = "simpleButton_QueryTest";
            this.simpleButton_QueryTest.Click += new System.EventHandler(this.simpleButton_QueryTest_Click);
            // 
            // simpleButton_Clear
            // 
            resources.ApplyResources(this.simpleButton_Clear, "simpleButton_Clear");
            this.simpleButton_Clear.Name = "simpleButton_Clear";
            this.simpleButton_Clear.Click += new System.EventHandler(this.simpleButton_Clear_Click);
            // 
            // simpleButton_SignUnderline
            // 
            resources.ApplyResources(this.simpleButton_SignUnderline, "simpleButton_SignUnderline");
            this.simpleButton_SignUnderline.Name = "simpleButton_SignUnderline";
            this.simpleButton_SignUnderline.Click += new System.EventHandler(this.simpleButton_Sign_Click);
            // 
            // dropDownButton_Function
            // 
            resources.ApplyResources(this.dropDownButton_Function, "dropDownButton_Function");
            this.dropDownButton_Function.DropDownControl = this.popupControlContainer1;
            this.dropDownButton_Function.MenuManager = this.barManager1;
            this.dropDownButton_Function.Name = "dropDownButton_Function";
            this.dropDownButton_Function.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dropDownButton1_MouseClick);
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Controls.Add(this.treeList1);
            resources.ApplyResources(this.popupControlContainer1, "popupControlContainer1");
            this.popupControlContainer1.Name = "popupControlContainer1";
            // 
            // treeList1
            // 
            this.treeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Name = "treeList1";
            this.treeList1.BeginUnboundLoad();
            this.treeList1.AppendNode(new object[] {
            "Math"}, -1);
            this.treeList1.AppendNode(new object[] {
            "Abs()"}, 0);
            this.treeList1.AppendNode(new object[] {
            "Exp()"}, 0);
            this.treeList1.AppendNode(new object[] {
            "Floor()"}, 0);
            this.treeList1.AppendNode(new object[] {
            "Ceil()"}, 0);
            this.treeList1.AppendNode(new object[] {
            "Sin()"}, 0);
            this.treeList1.AppendNode(new object[] {
            "Cos()"}, 0);
            this.treeList1.AppendNode(new object[] {
            "Tan()"}, 0);
            this.treeList1.AppendNode(new object[] {
            "Cot()"}, 0);
            this.treeList1.AppendNode(new object[] {
            "LN()"}, 0);
            this.treeList1.AppendNode(new object[] {
            "Sqrt()"}, 0);
            this.treeList1.AppendNode(new object[] {
            "String"}, -1);
            this.treeList1.AppendNode(new object[] {
            "ASCII()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "Chr()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "Format()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "Instr()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "Lower()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "Left()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "LTrim()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "Mid()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "QBColor()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "Right()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "RTrim()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "Space()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "StrConv()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "String()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "Trim()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "Upper()"}, 11);
            this.treeList1.AppendNode(new object[] {
            "Date"}, -1);
            this.treeList1.AppendNode(new object[] {
            "Date()"}, 28);
            this.treeList1.AppendNode(new object[] {
            "DateAdd()"}, 28);
            this.treeList1.AppendNode(new object[] {
            "DateDiff()"}, 28);
            this.treeList1.AppendNode(new object[] {
            "DatePart()"}, 28);
            this.treeList1.AppendNode(new object[] {
            "SysDate()"}, 28);
            this.treeList1.EndUnboundLoad();
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.InvertSelection = true;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseClick);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // QueryAttToModifyParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupControlContainer1);
            this.Controls.Add(this.dropDownButton_Function);
            this.Controls.Add(this.groupControl_SQL);
            this.Controls.Add(this.simpleButton_SignNOT);
            this.Controls.Add(this.simpleButton_SignNon);
            this.Controls.Add(this.simpleButton_SignDivision);
            this.Controls.Add(this.simpleButton_SignOR);
            this.Controls.Add(this.simpleButton_SignUnderline);
            this.Controls.Add(this.simpleButton_SignPercent);
            this.Controls.Add(this.simpleButton_SignSmaller);
            this.Controls.Add(this.simpleButton_SignMultiply);
            this.Controls.Add(this.simpleButton_SignIS);
            this.Controls.Add(this.simpleButton_SignAND);
            this.Controls.Add(this.simpleButton_SignEqual);
            this.Controls.Add(this.simpleButton_SignGreater);
            this.Controls.Add(this.simpleButton_SignMinus);
            this.Controls.Add(this.simpleButton_SignLIKE);
            this.Controls.Add(this.simpleButton_SignBrackets);
            this.Controls.Add(this.simpleButton_SignPlus);
            this.Controls.Add(this.simpleButton_GetFldValue);
            this.Controls.Add(this.listBoxControl_FldValues);
            this.Controls.Add(this.listBoxControl_Fields);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "QueryAttToModifyParam";
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_FldValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Fields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_SQL)).EndInit();
            this.groupControl_SQL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_SQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            this.popupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButton_GetFldValue;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_FldValues;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Fields;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignNOT;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignNon;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignDivision;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignOR;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignPercent;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignSmaller;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignMultiply;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignIS;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignAND;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignEqual;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignGreater;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignMinus;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignLIKE;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignBrackets;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignPlus;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Load;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Save;
        private DevExpress.XtraEditors.GroupControl groupControl_SQL;
        /// <summary>
        /// The memo is the only source of the filter text used by Query and the QueryDef property.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoEdit_SQL;
        private DevExpress.XtraEditors.SimpleButton simpleButton_QueryTest;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Clear;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SignUnderline;
        private DevExpress.XtraEditors.DropDownButton dropDownButton_Function;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
