/*
 * Edits a multi-class thematic map for a 2D or a 3D vector layer, depending on which theme object
 * the chosen constructor receives. Each theme expression gets one row in the field grid and one
 * item table, tracked by four parallel structures (fieldInfoDT rows, expsSubDTs, expType,
 * decimalDigits) that share an index and are swapped together. Focusing a field row points
 * subItemInfoDT and the item grid at that expression's table, which is generated from layer data
 * or edited by hand. The isInitial and calNow flags keep handlers from regenerating tables while
 * code sets controls. Only the OK handler writes back to the theme.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Att;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;
using XMessageBox = RalteTec.PlugUtility.XMessageBox;


namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号化专题图----->分类符号化专题图
    /// </summary> 
    public class MultiClass : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Item grid. It is rebound to subItemInfoDT, the table of the focused expression, each
        /// time the focused field row changes.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl2;
        /// <summary>
        /// View of the item grid. Multi-select is on, so Delete and Merge can act on several rows
        /// at once. Its row handles are used directly as DataTable row positions, which holds
        /// because every column here disallows sorting and filtering.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// Shows column 0 of an item table. This is the lower bound of a range, or the value itself
        /// for unique items, and its caption is switched between the two meanings in code.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_LowerLimit;
        /// <summary>
        /// Shows column 1, which only ever holds rangeFlag as display text between the bounds. It
        /// is not editable and is hidden for unique items.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_GetValue;
        /// <summary>
        /// Shows column 2, the upper bound of a range. It is hidden for unique items, whose end
        /// value is copied from the start value when OK writes the theme.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UperLimit;
        private DevExpress.XtraEditors.GroupControl groupControl_Table;
        /// <summary>
        /// Regenerates the current item table from layer data with the current count and precision,
        /// discarding any hand edits.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Recalculate;
        /// <summary>
        /// Moves one selected item down. Its enabled state follows the focused position through
        /// gridView2_FocusedRowChanged.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Down;
        /// <summary>
        /// Moves one selected item up. It is disabled on the first row by
        /// gridView2_FocusedRowChanged.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Up;
        /// <summary>
        /// Merges two or more selected ranges into one. It is enabled only for interval items in
        /// custom mode.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Merge;
        /// <summary>
        /// Splits the focused range at its midpoint. It is enabled only for interval items in
        /// custom mode.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_SubSection;
        private DevExpress.XtraEditors.SimpleButton simpleButton_InsertBelow;
        private DevExpress.XtraEditors.SimpleButton simpleButton_InsertAbove;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Delete;
        /// <summary>
        /// When checked, keeps each range's lower bound equal to the previous range's upper bound,
        /// both on toggling and on each edit. It is enabled only for interval items while custom
        /// editing is on.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_PntAutoLink;
        /// <summary>
        /// Gate for manual editing. When it is unchecked, the item grid is read-only, the edit
        /// buttons are disabled and DataTableMistakeCheck skips all row checks.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_SelfModify;
        private DevExpress.XtraEditors.GroupControl groupControl_Option;
        /// <summary>
        /// Its selected index is used directly as the number of items, both when generating ranges
        /// and when syncing the combo to the current row count.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SectionCount;
        /// <summary>
        /// Index n stands for n-1 decimal places; index 0 means no rounding. The mapping is in
        /// comboBoxEdit_Precision_SelectedIndexChanged.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Precision;
        /// <summary>
        /// Index 0 selects unique items and index 1 selects interval items. The control is switched
        /// on only for short, int and long fields.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SectionWay;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Displays the expression text. The FieldExp column holds the same text, and OK reads that
        /// column to name each expression it writes.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Field;
        /// <summary>
        /// Field grid view. Its focused row picks the current expression, and leaving a row is
        /// vetoed while the current item table fails validation.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FieldExp;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.GroupControl groupControl_Field;
        /// <summary>
        /// Moves the focused expression up by swapping it with the row above in all four parallel
        /// structures.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_MoveUp;
        /// <summary>
        /// Moves the focused expression down with the same four-way swap as the Up button.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_MoveDown;
        /// <summary>
        /// Also the form's AcceptButton, so pressing Enter runs the same validation and write-back.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        /// <summary>
        /// Carries DialogResult.Cancel and is the CancelButton. It closes the dialog without
        /// touching the theme, which only the OK handler changes.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// Standard form disposal. The components container is released only when disposing is true
        /// and it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 控件初始化
        /// <summary>
        /// Designer layout. Combo box items come from resources and are read only by index in the
        /// handlers: 50 section counts, 8 precisions and 2 section ways. DisableTextEditor stops
        /// free typing, so only listed indexes occur. The item view starts read-only and gets a
        /// 48-pixel indicator for row numbers. The handlers that drive the dialog are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiClass));
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_LowerLimit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_GetValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UperLimit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Table = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_Recalculate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Down = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Up = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Merge = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SubSection = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_InsertBelow = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_InsertAbove = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_PntAutoLink = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SelfModify = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl_Option = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_SectionCount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Precision = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_SectionWay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridColumn_Field = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_FieldExp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.groupControl_Field = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_MoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_MoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Table)).BeginInit();
            this.groupControl_Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PntAutoLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelfModify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Option)).BeginInit();
            this.groupControl_Option.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SectionCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Precision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SectionWay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Field)).BeginInit();
            this.groupControl_Field.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl2
            // 
            resources.ApplyResources(this.gridControl2, "gridControl2");
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_LowerLimit,
            this.gridColumn_GetValue,
            this.gridColumn_UperLimit});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.IndicatorWidth = 48;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView2.OptionsBehavior.ReadOnly = true;
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsMenu.EnableFooterMenu = false;
            this.gridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView2.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView2.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView2.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView2_CustomDrawRowIndicator);
            this.gridView2.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView2_FocusedRowChanged);
            this.gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            // 
            // gridColumn_LowerLimit
            // 
            resources.ApplyResources(this.gridColumn_LowerLimit, "gridColumn_LowerLimit");
            this.gridColumn_LowerLimit.FieldName = "LowerLimit";
            this.gridColumn_LowerLimit.Name = "gridColumn_LowerLimit";
            this.gridColumn_LowerLimit.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_LowerLimit.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_LowerLimit.OptionsColumn.AllowMove = false;
            this.gridColumn_LowerLimit.OptionsColumn.AllowShowHide = false;
            this.gridColumn_LowerLimit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_LowerLimit.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_LowerLimit.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn_GetValue
            // 
            resources.ApplyResources(this.gridColumn_GetValue, "gridColumn_GetValue");
            this.gridColumn_GetValue.FieldName = "GetValue";
            this.gridColumn_GetValue.Name = "gridColumn_GetValue";
            this.gridColumn_GetValue.OptionsColumn.AllowEdit = false;
            this.gridColumn_GetValue.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_GetValue.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_GetValue.OptionsColumn.AllowMove = false;
            this.gridColumn_GetValue.OptionsColumn.AllowShowHide = false;
            this.gridColumn_GetValue.OptionsColumn.AllowSize = false;
            this.gridColumn_GetValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_GetValue.OptionsColumn.FixedWidth = true;
            this.gridColumn_GetValue.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_GetValue.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn_UperLimit
            // 
            resources.ApplyResources(this.gridColumn_UperLimit, "gridColumn_UperLimit");
            this.gridColumn_UperLimit.FieldName = "UperLimit";
            this.gridColumn_UperLimit.Name = "gridColumn_UperLimit";
            this.gridColumn_UperLimit.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_UperLimit.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_UperLimit.OptionsColumn.AllowMove = false;
            this.gridColumn_UperLimit.OptionsColumn.AllowShowHide = false;
            this.gridColumn_UperLimit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_UperLimit.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_UperLimit.OptionsFilter.AllowFilter = false;
            // 
            // groupControl_Table
            // 
            resources.ApplyResources(this.groupControl_Table, "groupControl_Table");
            this.groupControl_Table.Controls.Add(this.gridControl2);
            this.groupControl_Table.Controls.Add(this.simpleButton_Recalculate);
            this.groupControl_Table.Controls.Add(this.simpleButton_Down);
            this.groupControl_Table.Controls.Add(this.simpleButton_Up);
            this.groupControl_Table.Controls.Add(this.simpleButton_Merge);
            this.groupControl_Table.Controls.Add(this.simpleButton_SubSection);
            this.groupControl_Table.Controls.Add(this.simpleButton_InsertBelow);
            this.groupControl_Table.Controls.Add(this.simpleButton_InsertAbove);
            this.groupControl_Table.Controls.Add(this.simpleButton_Delete);
            this.groupControl_Table.Controls.Add(this.checkEdit_PntAutoLink);
            this.groupControl_Table.Controls.Add(this.checkEdit_SelfModify);
            this.groupControl_Table.Name = "groupControl_Table";
            // 
            // simpleButton_Recalculate
            // 
            resources.ApplyResources(this.simpleButton_Recalculate, "simpleButton_Recalculate");
            this.simpleButton_Recalculate.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Recalculate.Image")));
            this.simpleButton_Recalculate.Name = "simpleButton_Recalculate";
            this.simpleButton_Recalculate.Click += new System.EventHandler(this.simpleButton_Recalculate_Click);
            // 
            // simpleButton_Down
            // 
            resources.ApplyResources(this.simpleButton_Down, "simpleButton_Down");
            this.simpleButton_Down.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Down.Image")));
            this.simpleButton_Down.Name = "simpleButton_Down";
            this.simpleButton_Down.Click += new System.EventHandler(this.simpleButton_Down_Click);
            // 
            // simpleButton_Up
            // 
            resources.ApplyResources(this.simpleButton_Up, "simpleButton_Up");
            this.simpleButton_Up.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Up.Image")));
            this.simpleButton_Up.Name = "simpleButton_Up";
            this.simpleButton_Up.Click += new System.EventHandler(this.simpleButton_Up_Click);
            // 
            // simpleButton_Merge
            // 
            resources.ApplyResources(this.simpleButton_Merge, "simpleButton_Merge");
            this.simpleButton_Merge.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Merge.Image")));
            this.simpleButton_Merge.Name = "simpleButton_Merge";
            this.simpleButton_Merge.Click += new System.EventHandler(this.simpleButton_Merge_Click);
            // 
            // simpleButton_SubSection
            // 
            resources.ApplyResources(this.simpleButton_SubSection, "simpleButton_SubSection");
            this.simpleButton_SubSection.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_SubSection.Image")));
            this.simpleButton_SubSection.Name = "simpleButton_SubSection";
            this.simpleButton_SubSection.Click += new System.EventHandler(this.simpleButton_SubSection_Click);
            // 
            // simpleButton_InsertBelow
            // 
            resources.ApplyResources(this.simpleButton_InsertBelow, "simpleButton_InsertBelow");
            this.simpleButton_InsertBelow.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_InsertBelow.Image")));
            this.simpleButton_InsertBelow.Name = "simpleButton_InsertBelow";
            this.simpleButton_InsertBelow.Click += new System.EventHandler(this.simpleButton_InsertBelow_Click);
            // 
            // simpleButton_InsertAbove
            // 
            resources.ApplyResources(this.simpleButton_InsertAbove, "simpleButton_InsertAbove");
            this.simpleButton_InsertAbove.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_InsertAbove.Image")));
            this.simpleButton_InsertAbove.Name = "simpleButton_InsertAbove";
            this.simpleButton_InsertAbove.Click += new System.EventHandler(this.simpleButton_InsertAbove_Click);
            // 
            // simpleButton_Delete
            // 
            resources.ApplyResources(this.simpleButton_Delete, "simpleButton_Delete");
            this.simpleButton_Delete.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Delete.Image")));
            this.simpleButton_Delete.Name = "simpleButton_Delete";
            this.simpleButton_Delete.Click += new System.EventHandler(this.simpleButton_Delete_Click);
            // 
            // checkEdit_PntAutoLink
            // 
            resources.ApplyResources(this.checkEdit_PntAutoLink, "checkEdit_PntAutoLink");
            this.checkEdit_PntAutoLink.Name = "checkEdit_PntAutoLink";
            this.checkEdit_PntAutoLink.Properties.AutoWidth = true;
            this.checkEdit_PntAutoLink.Properties.Caption = resources.GetString("checkEdit_PntAutoLink.Properties.Caption");
            this.checkEdit_PntAutoLink.CheckedChanged += new System.EventHandler(this.checkEdit_PntAutoLink_CheckedChanged);
            // 
            // checkEdit_SelfModify
            // 
            resources.ApplyResources(this.checkEdit_SelfModify, "checkEdit_SelfModify");
            this.checkEdit_SelfModify.Name = "checkEdit_SelfModify";
            this.checkEdit_SelfModify.Properties.AutoWidth = true;
            this.checkEdit_SelfModify.Properties.Caption = resources.GetString("checkEdit_SelfModify.Properties.Caption");
            this.checkEdit_SelfModify.CheckedChanged += new System.EventHandler(this.checkEdit_SelfModify_CheckedChanged);
            // 
            // groupControl_Option
            // 
            resources.ApplyResources(this.groupControl_Option, "groupControl_Option");
            this.groupControl_Option.Controls.Add(this.comboBoxEdit_SectionCount);
            this.groupControl_Option.Controls.Add(this.comboBoxEdit_Precision);
            this.groupControl_Option.Controls.Add(this.comboBoxEdit_SectionWay);
            this.groupControl_Option.Controls.Add(this.labelControl3);
            this.groupControl_Option.Controls.Add(this.labelControl2);
            this.groupControl_Option.Controls.Add(this.labelControl1);
            this.groupControl_Option.Name = "groupControl_Option";
            // 
            // comboBoxEdit_SectionCount
            // 
            resources.ApplyResources(this.comboBoxEdit_SectionCount, "comboBoxEdit_SectionCount");
            this.comboBoxEdit_SectionCount.Name = "comboBoxEdit_SectionCount";
            this.comboBoxEdit_SectionCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_SectionCount.Properties.Buttons"))))});
            this.comboBoxEdit_SectionCount.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items1"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items2"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items3"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items4"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items5"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items6"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items7"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items8"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items9"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items10"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items11"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items12"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items13"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items14"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items15"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items16"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items17"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items18"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items19"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items20"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items21"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items22"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items23"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items24"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items25"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items26"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items27"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items28"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items29"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items30"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items31"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items32"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items33"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items34"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items35"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items36"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items37"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items38"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items39"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items40"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items41"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items42"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items43"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items44"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items45"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items46"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items47"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items48"),
            resources.GetString("comboBoxEdit_SectionCount.Properties.Items49")});
            this.comboBoxEdit_SectionCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_SectionCount.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SectionCount_SelectedIndexChanged);
            // 
            // comboBoxEdit_Precision
            // 
            resources.ApplyResources(this.comboBoxEdit_Precision, "comboBoxEdit_Precision");
            this.comboBoxEdit_Precision.Name = "comboBoxEdit_Precision";
            this.comboBoxEdit_Precision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Precision.Properties.Buttons"))))});
            this.comboBoxEdit_Precision.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Precision.Properties.Items"),
            resources.GetString("comboBoxEdit_Precision.Properties.Items1"),
            resources.GetString("comboBoxEdit_Precision.Properties.Items2"),
            resources.GetString("comboBoxEdit_Precision.Properties.Items3"),
            resources.GetString("comboBoxEdit_Precision.Properties.Items4"),
            resources.GetString("comboBoxEdit_Precision.Properties.Items5"),
            resources.GetString("comboBoxEdit_Precision.Properties.Items6"),
            resources.GetString("comboBoxEdit_Precision.Properties.Items7")});
            this.comboBoxEdit_Precision.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Precision.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Precision_SelectedIndexChanged);
            // 
            // comboBoxEdit_SectionWay
            // 
            resources.ApplyResources(this.comboBoxEdit_SectionWay, "comboBoxEdit_SectionWay");
            this.comboBoxEdit_SectionWay.Name = "comboBoxEdit_SectionWay";
            this.comboBoxEdit_SectionWay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_SectionWay.Properties.Buttons"))))});
            this.comboBoxEdit_SectionWay.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_SectionWay.Properties.Items"),
            resources.GetString("comboBoxEdit_SectionWay.Properties.Items1")});
            this.comboBoxEdit_SectionWay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_SectionWay.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SectionWay_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // gridColumn_Field
            // 
            resources.ApplyResources(this.gridColumn_Field, "gridColumn_Field");
            this.gridColumn_Field.FieldName = "Field";
            this.gridColumn_Field.Name = "gridColumn_Field";
            this.gridColumn_Field.OptionsColumn.AllowEdit = false;
            this.gridColumn_Field.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Field.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn_Field.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Field.OptionsColumn.AllowMove = false;
            this.gridColumn_Field.OptionsColumn.AllowShowHide = false;
            this.gridColumn_Field.OptionsColumn.AllowSize = false;
            this.gridColumn_Field.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Field.OptionsColumn.FixedWidth = true;
            this.gridColumn_Field.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_Field.OptionsFilter.AllowFilter = false;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Field,
            this.gridColumn_FieldExp});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.gridView1_BeforeLeaveRow);
            // 
            // gridColumn_FieldExp
            // 
            resources.ApplyResources(this.gridColumn_FieldExp, "gridColumn_FieldExp");
            this.gridColumn_FieldExp.FieldName = "FieldExp";
            this.gridColumn_FieldExp.Name = "gridColumn_FieldExp";
            this.gridColumn_FieldExp.OptionsColumn.AllowEdit = false;
            this.gridColumn_FieldExp.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_FieldExp.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn_FieldExp.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_FieldExp.OptionsColumn.AllowMove = false;
            this.gridColumn_FieldExp.OptionsColumn.AllowShowHide = false;
            this.gridColumn_FieldExp.OptionsColumn.AllowSize = false;
            this.gridColumn_FieldExp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_FieldExp.OptionsColumn.FixedWidth = true;
            this.gridColumn_FieldExp.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_FieldExp.OptionsFilter.AllowFilter = false;
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // groupControl_Field
            // 
            resources.ApplyResources(this.groupControl_Field, "groupControl_Field");
            this.groupControl_Field.Controls.Add(this.gridControl1);
            this.groupControl_Field.Controls.Add(this.simpleButton_MoveUp);
            this.groupControl_Field.Controls.Add(this.simpleButton_MoveDown);
            this.groupControl_Field.Name = "groupControl_Field";
            // 
            // simpleButton_MoveUp
            // 
            this.simpleButton_MoveUp.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_MoveUp.Image")));
            resources.ApplyResources(this.simpleButton_MoveUp, "simpleButton_MoveUp");
            this.simpleButton_MoveUp.Name = "simpleButton_MoveUp";
            this.simpleButton_MoveUp.Click += new System.EventHandler(this.simpleButton_MoveUp_Click);
            // 
            // simpleButton_MoveDown
            // 
            this.simpleButton_MoveDown.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_MoveDown.Image")));
            resources.ApplyResources(this.simpleButton_MoveDown, "simpleButton_MoveDown");
            this.simpleButton_MoveDown.Name = "simpleButton_MoveDown";
            this.simpleButton_MoveDown.Click += new System.EventHandler(this.simpleButton_MoveDowm_Click);
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // MultiClass
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl_Table);
            this.Controls.Add(this.groupControl_Option);
            this.Controls.Add(this.groupControl_Field);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiClass";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Table)).EndInit();
            this.groupControl_Table.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PntAutoLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelfModify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Option)).EndInit();
            this.groupControl_Option.ResumeLayout(false);
            this.groupControl_Option.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SectionCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Precision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SectionWay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Field)).EndInit();
            this.groupControl_Field.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #region 成员变量
        /// <summary>
        ///  当前专题图符号化的矢量层
        /// </summary>
        private VectorLayer vecLayer;
        /// <summary>
        ///  当前专题图符号化的矢量图层对应的数据源
        /// </summary>
        private IVectorCls vecCls;
        /// <summary>
        ///  当前专题图对应的专题图类
        /// </summary>
        private MultiClassTheme multiTh;
        /// <summary>
        /// 当前专题图符号化的矢量层
        /// </summary>
        private Vector3DLayer vec3DLayer;
        /// <summary>
        /// 当前专题图对应的专题图类
        /// </summary>
        private MultiClassTheme3D multiTh3D;
        /// <summary>
        ///   子项信息的DataTable
        /// </summary>
        private DataTable subItemInfoDT;
        /// <summary>
        ///  字段信息的DataTable
        /// </summary>
        private DataTable fieldInfoDT;
        /// <summary>
        /// 当前字段类型
        /// </summary>
        private FieldType fieldType = FieldType.fldUnknown;
        /// <summary>
        ///  专题图中的各表达式下的子项信息的DataTable列表
        /// </summary>
        private List<DataTable> expsSubDTs;
        /// <summary>
        ///  专题图中各表达式的类值类型
        /// </summary>
        private List<ClassItemType> expType;
        /// <summary>
        ///  当前字段的小数位数
        /// </summary>
        private List<int> decimalDigits;
        /// <summary>
        /// 当前选中字段对应的索引
        /// </summary>
        private int currFldIndex = -1;
        /// <summary>
        ///  当前字段表达式字符串
        /// </summary>
        private string currFieldExp;
        /// <summary>
        ///  当前子项数
        /// </summary>
        private int subItemCount = 0;
        /// <summary>
        ///  小数位数限制器
        ///   当指定小数位数时，字段值间的最小距离(最小单位)
        ///   例：指定为2为小数,则距离应大于0.01
        /// </summary>
        private double minimum = 0.01d;
        /// <summary>
        /// 区间标示符
        /// </summary>
        private string rangeFlag = "≤ X <";
        /// <summary>
        /// 是否处于初始化(控件联动)过程中
        /// </summary>
        private bool isInitial;
        /// <summary>
        /// 子项数改变时是否重新计算分段
        /// </summary>
        private bool calNow = true;
        #endregion
        #region 窗体构造函数
        /// <summary>
        ///  二维专题图窗体的构造函数
        /// </summary>
        /// <param name="veclayer">     要符号化的矢量层    </param>
        /// <param name="mulTheme">     当前专题图      </param>
        public MultiClass(VectorLayer veclayer,MultiClassTheme mulTheme)
        {
            // Must run first, because InitialMultiSubInfo binds tables to grids and sets combo
            // boxes created here.
            InitializeComponent();
            //传入对象初始化
            vecLayer = veclayer;
            // vecCls stays null when no layer is given or its data is not an IVectorCls. The
            // field-type lookup is then skipped, and range or unique generation has no data
            // source.
            if (vecLayer != null)
                vecCls = vecLayer.GetData() as IVectorCls;
            // Each instance sets only one of multiTh and multiTh3D. Later methods take the 2D
            // branch when multiTh is not null, and otherwise the 3D branch.
            multiTh = mulTheme;

            // The three lists must exist before InitialMultiSubInfo appends one entry per
            // expression to each of them.
            expsSubDTs = new List<DataTable>();
            expType = new List<ClassItemType>();
            decimalDigits = new List<int>();
            //初始化专题图数据结构
            isInitial = true;
            // With isInitial true, the SelectedIndex and Checked assignments inside the
            // initializer fire handlers that return without regenerating tables or toggling
            // buttons.
            InitialMultiSubInfo();
            // From here on, user changes to the combo boxes and check boxes are acted on.
            isInitial = false;
        }
        /// <summary>
        ///  三维专题图窗体的构造函数
        /// </summary>
        /// <param name="vec3Dlayer">       要符号化的三维矢量层    </param>
        /// <param name="mulTheme3D">       当前专题图      </param>
        public MultiClass(Vector3DLayer vec3Dlayer, MultiClassTheme3D mulTheme3D)
        {
            // Same order as the 2D constructor: controls first, then the data source, then the
            // theme, then the lists.
            InitializeComponent();
            //传入对象初始化
            vec3DLayer = vec3Dlayer;
            if (vec3DLayer != null)
                vecCls = vec3DLayer.GetData() as IVectorCls;
            // The 2D theme field stays null, which steers every later branch to the 3D theme API.
            multiTh3D = mulTheme3D;
            expsSubDTs = new List<DataTable>();
            expType = new List<ClassItemType>();
            decimalDigits = new List<int>();
            //初始化专题图数据结构
            isInitial = true;
            InitialMultiSubInfo();
            // Clearing the flag lets user-driven handlers work from this point on.
            isInitial = false;
        }
        #endregion

        #region 初始化专题图类信息
        /// <summary>
        ///  初始化专题图
        /// </summary>
        private void InitialMultiSubInfo()
        {
            // Builds the field table and one item table per expression, then configures the
            // controls for the first expression. The theme must hold at least one expression,
            // since expsSubDTs[0] and GetExpression(0) are read without a count check.
            if (multiTh != null)
            {
                //初始化表达式
                fieldInfoDT = new DataTable();
                // Both columns receive the same expression text. OK reads column 1, so reordering
                // rows here reorders the expressions written back to the theme.
                fieldInfoDT.Columns.Add("Field", typeof(string));
                fieldInfoDT.Columns.Add("FieldExp", typeof(string));
                gridControl1.DataSource = fieldInfoDT;
                // Entries are appended in expression order, so index i of fieldInfoDT, expType,
                // decimalDigits and expsSubDTs all describe expression i.
                for (int i = 0; i < multiTh.ExpCount; ++i)
                {
                    string exp = multiTh.GetExpression(i);
                    DataRow dr = fieldInfoDT.NewRow();
                    dr.ItemArray = new object[2] { exp, exp };
                    fieldInfoDT.Rows.Add(dr);
                    //将各表达式的类值类型记入列表
                    ClassItemType t = multiTh.GetExpressionClassItemType(exp);
                    // Each expression then gets a decimal-digit entry of -1, meaning no rounding.
                    // Through the +1 used when the precision combo is set, this maps to precision
                    // index 0.
                    expType.Add(t);
                    //将各表达式的小数限制位数也记录入列表
                    decimalDigits.Add(-1);
                    //为各表达式增加表格
                    DataTable indt = new DataTable();
                    indt.Columns.Add("LowerLimit");
                    indt.Columns.Add("GetValue", typeof(string));
                    indt.Columns.Add("UperLimit");
                    expsSubDTs.Add(indt);
                    //填充各表达式表格
                    FillSubInfoDT(exp, indt);
                }
                //将首个字段的子表格设置成当前表格
                subItemInfoDT = expsSubDTs[0];
                // The item grid shows the first expression's table, matching focused field row 0.
                gridControl2.DataSource = subItemInfoDT;

                // These two fields name the expression every later handler works on. They must
                // stay in step with subItemInfoDT.
                currFieldExp = multiTh.GetExpression(0);
                currFldIndex = 0;
            }
            else if (multiTh3D != null)
            {
                //初始化表达式
                fieldInfoDT = new DataTable();
                fieldInfoDT.Columns.Add("Field", typeof(string));
                fieldInfoDT.Columns.Add("FieldExp", typeof(string));
                gridControl1.DataSource = fieldInfoDT;
                for (int i = 0; i < multiTh3D.GetExpressionCount(); ++i)
                {
                    string exp = multiTh3D.GetExpression(i);
                    DataRow dr = fieldInfoDT.NewRow();
                    dr.ItemArray = new object[2] { exp, exp };
                    fieldInfoDT.Rows.Add(dr);
                    //将各表达式的类值类型记入列表
                    ClassItemType t = (ClassItemType)multiTh3D.GetExpressionClassItemType(exp);
                    expType.Add(t);
                    //将各表达式的小数限制位数也记录入列表
                    decimalDigits.Add(-1);
                    //为各表达式增加表格
                    DataTable indt = new DataTable();
                    indt.Columns.Add("LowerLimit");
                    indt.Columns.Add("GetValue", typeof(string));
                    indt.Columns.Add("UperLimit");
                    expsSubDTs.Add(indt);
                    //填充各表达式表格
                    FillSubInfoDT(exp, indt);
                }
                //将首个字段的子表格设置成当前表格
                subItemInfoDT = expsSubDTs[0];
                // Binds the first 3D expression's table, as in the 2D branch.
                gridControl2.DataSource = subItemInfoDT;

                currFieldExp = multiTh3D.GetExpression(0);
                currFldIndex = 0;
            }
            // With row 0 focused, Up is off and Down is on only when there are at least two
            // expressions.
            int i_ColMove = this.gridView1.FocusedRowHandle;
            this.simpleButton_MoveUp.Enabled = i_ColMove > 0 && i_ColMove < gridView1.RowCount;
            this.simpleButton_MoveDown.Enabled = i_ColMove >= 0 && i_ColMove < gridView1.RowCount - 1;

            //评估当前字段空间是否能选区间插入
            if (vecCls != null && vecCls.Fields != null)
            {
                // The expression text is looked up as a field name. If no field matches, fieldType
                // becomes fldUnknown: SectionWay is switched off and the numeric checks in
                // DataRowCheck and SimpleValueCheck are skipped.
                Field fld = vecCls.Fields.GetItem(currFieldExp);
                if (fld != null) 
                    fieldType = fld.FieldType;
                else
                    fieldType = FieldType.fldUnknown;

                comboBoxEdit_SectionWay.Enabled = fieldType == FieldType.fldShort
                                               || fieldType == FieldType.fldInt
                                               || fieldType == FieldType.fldLong ;
            }

            double minValue, maxValue;
            // If the first expression has a single value across the data, for example every record
            // holding 5, minimum equals maximum and the unique/interval switch is not offered.
            RalteTec.GeoMap.ThemeCalculator.CalculateMinimaxValue(vecCls, currFieldExp, out minValue, out maxValue);
            if (minValue == maxValue)
            {
                comboBoxEdit_SectionWay.Enabled = false;
            }
            //更改当前计数
            if (subItemInfoDT != null)
            {
                // Syncs the count combo to the loaded row count without regenerating the table.
                ReChangeSubCount(subItemInfoDT);
            }

            //设置当前控件使用性
            if (expType != null && expType.Count > 0)
            {
                // Only the first expression's type is applied here. Any other value of the type
                // leaves the controls as the designer set them.
                switch (expType[0])
                {
                    case ClassItemType.EClassItemType_Interval:
                        {
                            this.comboBoxEdit_SectionWay.SelectedIndex = 1;
                            // decimalDigits is still -1 for every expression at this point, so the
                            // precision combo lands on index 0.
                            this.comboBoxEdit_Precision.SelectedIndex = this.decimalDigits[this.currFldIndex] + 1;
                            this.comboBoxEdit_Precision.Enabled = true;
                            this.comboBoxEdit_SectionCount.Enabled = true;

                            // The handler for this change returns at once because isInitial is
                            // true. That is why the edit buttons below are disabled one by one
                            // instead.
                            this.checkEdit_SelfModify.Checked = false;
                            this.checkEdit_PntAutoLink.Enabled = false;
                            this.simpleButton_Delete.Enabled = false;
                            this.simpleButton_InsertAbove.Enabled = false;
                            this.simpleButton_InsertBelow.Enabled = false;
                            this.simpleButton_SubSection.Enabled = false;
                            this.simpleButton_Merge.Enabled = false;
                            this.simpleButton_Up.Enabled = false;
                            this.simpleButton_Down.Enabled = false;
                            this.simpleButton_Recalculate.Enabled = false;

                            this.gridView2.OptionsBehavior.ReadOnly = true;

                            // For intervals the first column shows lower bounds, and the middle
                            // and upper columns are visible.
                            this.gridColumn_LowerLimit.Caption = Resources.String_LowerLimit;
                            this.gridColumn_GetValue.Visible = true;
                            this.gridColumn_UperLimit.Visible = true;
                            break;
                        }
                    case ClassItemType.EClassItemType_Unique:
                        {
                            // Unique items use index 0. Precision and count have no meaning here
                            // and are disabled.
                            this.comboBoxEdit_SectionWay.SelectedIndex = 0;
                            this.comboBoxEdit_Precision.SelectedIndex = this.decimalDigits[this.currFldIndex] + 1;
                            this.comboBoxEdit_Precision.Enabled = false;
                            this.comboBoxEdit_SectionCount.Enabled = false;

                            this.checkEdit_PntAutoLink.Enabled = false;
                            this.simpleButton_Delete.Enabled = false;
                            this.simpleButton_InsertAbove.Enabled = false;
                            this.simpleButton_InsertBelow.Enabled = false;
                            this.simpleButton_SubSection.Enabled = false;
                            this.simpleButton_Merge.Enabled = false;
                            this.simpleButton_Up.Enabled = false;
                            this.simpleButton_Down.Enabled = false;
                            this.simpleButton_Recalculate.Enabled = false;

                            this.gridView2.OptionsBehavior.ReadOnly = true;

                            // For unique items only the first column is shown, captioned as the
                            // value.
                            this.gridColumn_LowerLimit.Caption = Resources.String_Value;
                            this.gridColumn_GetValue.Visible = false;
                            this.gridColumn_UperLimit.Visible = false;
                            break;
                        }
                }
            }
        }
        /// <summary>
        ///  填充子项信息
        /// </summary>
        /// <param name="fieldExp">     当前字段表达式       </param>
        /// <param name="dt">     当前字段子项信息DataTable       </param>
        private void FillSubInfoDT(string fieldExp, DataTable dt)
        {
            // Copies each stored sub item into a row of start value, rangeFlag and end value. The
            // table is cleared first, so refilling never duplicates rows.
            if (multiTh != null)
            {
                if (dt != null && multiTh != null)
                {
                    dt.Rows.Clear();
                    // The 2D theme is asked for the sub item once per bound, so each row makes two
                    // GetSubItemValue calls.
                    for (int i = 0; i < multiTh.GetSubItemCount(fieldExp); ++i)
                    {
                        DataRow newDR = dt.NewRow();
                        newDR.ItemArray = new object[3]
                            {multiTh.GetSubItemValue(fieldExp, i).StartValue,
                             rangeFlag,
                             multiTh.GetSubItemValue(fieldExp,i).EndValue};
                        dt.Rows.Add(newDR);
                    }
                }
            }
            else if (multiTh3D != null)
            {
                if (dt != null && multiTh3D != null)
                {
                    dt.Rows.Clear();
                    // Same copy for the 3D theme, using its count and value accessors.
                    for (int i = 0; i < multiTh3D.GetSubItemCount(fieldExp); ++i)
                    {
                        DataRow newDR = dt.NewRow();
                        newDR.ItemArray = new object[3]
                            {multiTh3D.GetSubItemValue(fieldExp, i).StartValue,
                             rangeFlag,
                             multiTh3D.GetSubItemValue(fieldExp,i).EndValue};
                        dt.Rows.Add(newDR);
                    }
                }
            }
        }
        /// <summary>
        ///  计算图层属性的唯一列表填充到指定表格中
        /// </summary>
        /// <param name="ivcls">     当前矢量数据源       </param>
        /// <param name="dt">     指定表格       </param>
        /// <param name="fieldExp">  表达式      </param>
        private void CalUniqueThemeTable(IVectorCls ivcls, DataTable dt, string fieldExp)
        {
            // When there is no data source, the table is left as it was rather than cleared.
            if (ivcls != null)
            {
                dt.Rows.Clear();
                List<string> vals;
                // Each distinct value becomes one row, in the order the calculator returns them.
                RalteTec.GeoMap.ThemeCalculator.CalculateUniqueValues(ivcls, fieldExp, out vals);
                if (vals != null)
                {
                    foreach (string val in vals)
                    {
                        DataRow dr = dt.NewRow();
                        // Only column 0 is supplied. The middle and upper columns stay empty, and
                        // they are hidden for unique items.
                        dr.ItemArray = new object[] { val };
                        dt.Rows.Add(dr);
                    }
                }
            }
        }
        /// <summary>
        ///  计算图层属性的区间列表填充到指定表格中
        /// </summary>
        /// <param name="ivcls">     当前矢量数据源       </param>
        /// <param name="dt">     指定表格       </param>
        /// <param name="fieldExp">  表达式      </param>
        /// <param name="itemCount">子项数</param>
        /// <param name="precision">精度控制位置</param>
        private void CalRangeThemeTable(IVectorCls ivcls, DataTable dt, string fieldExp, int itemCount, int precision)
        {
            // The table is cleared before the range check, so a constant field or an empty result
            // leaves it with no rows.
            dt.Rows.Clear();
            double minValue, maxValue;
            RalteTec.GeoMap.ThemeCalculator.CalculateMinimaxValue(ivcls, fieldExp, out minValue, out maxValue);
            if (minValue < maxValue)
            {
                //间隔
                double interval = (maxValue - minValue) / itemCount;
                // Holds itemCount+1 bounds, and row i spans rangeVals[i] to rangeVals[i+1]. In the
                // rounding branch, if rounding lifts the first bound above the true minimum, it is
                // lowered by minimum. For example, 3.456 at 2 digits rounds to 3.46, so it becomes
                // 3.45.
                double[] rangeVals=new double[itemCount+1];
                //精度控制时区域间取整后加入表格
                if (precision >= 0)
                {
                    //区间值加minimum保证值在最小小数位上不重合
                    rangeVals[0] = System.Math.Round(minValue, precision) > minValue
                                   ? System.Math.Round(minValue, precision) - minimum
                                   : System.Math.Round(minValue, precision);
                    // Inner bounds are rounded with Math.Round's default to-even midpoint rule, so
                    // 2.5 at 0 digits becomes 2.
                    for (int i = 1; i < itemCount; i++)
                    {
                        rangeVals[i] = System.Math.Round(minValue + (i*interval), precision);
                    }
                    // Mirror of the first bound: if rounding drops below the true maximum, one
                    // unit is added. For example, 9.871 at 2 digits rounds to 9.87, which becomes
                    // 9.88.
                    rangeVals[itemCount] = System.Math.Round(maxValue, precision)<maxValue
                                           ? System.Math.Round(maxValue, precision) + minimum
                                           : System.Math.Round(maxValue, precision);
                    // Rows are created from subItemInfoDT but added to dt, so dt must be
                    // subItemInfoDT, as every caller passes.
                    for (int i = 0; i < itemCount; i++)
                    {
                        DataRow dr = subItemInfoDT.NewRow();
                        dr.ItemArray=new object[3]
                                         {
                                             System.Math.Round(rangeVals[i], precision),
                                             rangeFlag,
                                             System.Math.Round(rangeVals[i + 1], precision)
                                         };
                        dt.Rows.Add(dr);
                        
                    }
                }
                //直接加入表格，但需要保证第一个区间的最小值与最后一个区间的最大值与最大值相同
                else
                {
                    // Without rounding, bounds are exact. Min 0, max 100 and 4 items give rows
                    // 0–25, 25–50, 50–75 and 75–100.
                    rangeVals[0] = minValue;
                    for (int i = 1; i < itemCount; i++)
                    {
                        rangeVals[i] = (minValue + (i * interval));
                    }
                    // The last bound is set to the maximum itself rather than min + n*interval, so
                    // floating error cannot leave the top value outside the last range.
                    rangeVals[itemCount] = maxValue;
                    for (int i = 0; i < itemCount; i++)
                    {
                        DataRow dr = subItemInfoDT.NewRow();
                        dr.ItemArray = new object[3]
                                         {
                                             rangeVals[i],
                                             rangeFlag,
                                             rangeVals[i + 1]
                                         };
                        dt.Rows.Add(dr);
                    }
                }
            }
        }
        /// <summary>
        ///  修改子项的个数
        /// </summary>
        private void ReChangeSubCount(DataTable dt)
        {
            // calNow false makes the SectionCount handler ignore the SelectedIndex change below,
            // so the table is not regenerated from its own row count.
            this.calNow=false;
            int subCount = dt.Rows.Count;
            // The index equals the row count; a table with 5 rows selects index 5.
            this.comboBoxEdit_SectionCount.SelectedIndex = subCount;
            // subItemCount mirrors the row count. It is reused as the count for later regeneration
            // and as the row bound for auto-linking in gridView2_CellValueChanged.
            subItemCount = subCount;
            this.calNow = true;
        }
        /// <summary>
        ///  数据表格信息的验证
        ///  自定义后信息的验证
        /// </summary>
        /// <param name="dt">     指定表格       </param>
        private bool DataTableMistakeCheck(DataTable dt)
        {
            // Returns true without looking at rows while custom editing is off, so generated
            // tables are never checked here.
            bool ret = true;
            //自定义后的各子项信息的检查
            if (checkEdit_SelfModify.Checked)
            {
                // Duplicates are checked only for unique items. Ranges are checked per row only.
                bool isUnique = this.expType[currFldIndex]==ClassItemType.EClassItemType_Unique;
                List<string> uniqueVals = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    // DataRowCheck shows its own message, and the loop stops at the first bad row.
                    ret = DataRowCheck(dr);
                    if (!ret)
                    {
                        break;
                    }
                    else if (isUnique)//值重复性检查
                    {
                        // An empty cell yields an empty string, so two empty rows count as
                        // duplicates.
                        string s = dr[0] != null ? dr[0].ToString() : "";
                        if (!uniqueVals.Contains(s))
                        {
                            uniqueVals.Add(s);
                        }
                        else
                        {
                            ret = false;
                            XMessageBox.Information(Resources.String_SameValue);
                            break;
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        ///  数据表格指定行的验证
        /// </summary>
        /// <param name="dr">     指定表格行       </param>
        private bool DataRowCheck(DataRow dr)
        {
            // Validates one row against the current expression's type and shows one message on
            // failure.
            bool ret = true;
            //连续取值的检查
            if (this.expType[this.currFldIndex]==ClassItemType.EClassItemType_Interval)
            {
                try
                {
                    // 上限>下限
                    if (dr[0] == null || dr[2] == null || System.Convert.ToDouble(dr[2]) <= System.Convert.ToDouble(dr[0]))
                    {
                        ret = false;
                    }
                }
                catch
                {
                    ret = false;
                }
            }
            //非连续取值的检查
            else if (this.expType[this.currFldIndex]==ClassItemType.EClassItemType_Unique)
            {
                // Integer fields require values that parse as Int64, so "3.5" fails. Float and
                // double fields require values that parse as double. Other field types, including
                // fldUnknown, pass unchecked.
                try
                {
                    //整型字段
                    if (fieldType == FieldType.fldShort
                    || fieldType == FieldType.fldInt
                    || fieldType == FieldType.fldLong)
                    {
                        System.Convert.ToInt64(dr[0]);
                    }
                    //浮点型字段
                    if (fieldType == FieldType.fldFloat
                        || fieldType == FieldType.fldDouble)
                    {
                        System.Convert.ToDouble(dr[0]);
                    }
                }
                catch
                {
                    ret = false;
                }
            }
            //当违反上述规定，弹出提示信息
            if (!ret)
            {
                // One message covers both kinds of failure.
                XMessageBox.Information(Resources.String_CheckSegmentation);
            }
            return ret;
        }
        /// <summary>
        ///  数据表格指定行的验证
        /// </summary>
        /// <param name="dr">     指定表格行       </param>
        /// <param name="gColumn">     表格列       </param>
        /// <param name="value">     指定值       </param>
        private bool SimpleValueCheck(DataRow dr, DevExpress.XtraGrid.Columns.GridColumn gColumn, object value)
        {
            // Called from CellValueChanged, after the grid has already stored the new value. A
            // failed check only informs the user; the value stays in the row.
            bool ret = true;
            //连续取值的检查
            if (this.expType[this.currFldIndex] == ClassItemType.EClassItemType_Interval)
            {
                // An emptied bound is rejected before any parsing.
                if (value == null || value.ToString() == "")
                {
                    ret = false;
                }
                else
                {
                    try
                    {
                        double num = System.Convert.ToDouble(value);
                        // A new lower bound must be below this row's upper bound. With an upper
                        // bound of 10, entering 10 fails.
                        if (gColumn == this.gridColumn_LowerLimit)
                        {
                            if (dr[2] != null && num >= System.Convert.ToDouble(dr[2].ToString()))
                            {
                                ret = false;
                            }
                        }
                        else if (gColumn == this.gridColumn_UperLimit)
                        {
                            // A new upper bound must be above this row's lower bound.
                            if (dr[0] != null && num <= System.Convert.ToDouble(dr[0].ToString()))
                            {
                                ret = false;
                            }
                        }
                    }
                    catch
                    {
                        ret = false;
                    }
                }
                if (!ret)
                {
                    XMessageBox.Information(Resources.String_InputValuableNum);
                }
            }
            //非连续取值的检查
            else if (this.expType[this.currFldIndex] == ClassItemType.EClassItemType_Unique)
            {
                // For unique items the value is checked as text against the field's numeric type,
                // if any.
                string curVal =  value != null ? value.ToString() : "";
                //单值字段类型检查
                try
                {
                    if(fieldType == FieldType.fldShort
                        || fieldType == FieldType.fldInt
                        || fieldType == FieldType.fldLong)
                    {
                        System.Convert.ToInt64(curVal);
                    }
                    if (fieldType == FieldType.fldFloat
                        || fieldType == FieldType.fldDouble)
                    {
                        System.Convert.ToDouble(curVal);
                    }
                }
                catch
                {
                    ret = false;
                    XMessageBox.Information(Resources.String_InputValuableNum);
                }
                //单值值唯一检查
                {
                    // Scans the whole current table, including the edited row, since its value is
                    // already stored. A duplicate anywhere fails and can add a second message
                    // after a type failure.
                    List<string> uniqueVals = new List<string>();
                    uniqueVals.Clear();
                    foreach (DataRow drow in subItemInfoDT.Rows)
                    {
                        string val = drow[0]!=null? drow[0].ToString():"";
                        if (uniqueVals.Contains(val))
                        {
                            ret = false;
                            XMessageBox.Information(Resources.String_SameValue);
                            break;
                        }
                        uniqueVals.Add(val);
                    }
                }
            }

            return ret;
        }
        /// <summary>
        ///  子项数检查
        /// </summary>
        private bool CheckSubItemsCount()
        {
            // The theme's item count is the product of the per-expression item counts. For
            // example, 10 × 10 × 11 = 1100 exceeds 1000 and fails, while any empty table makes the
            // product 0 and passes.
            bool ret = true;
            int num = 1;
            for (int i = 0; i < expsSubDTs.Count; i++)
            {
                num *= expsSubDTs[i].Rows.Count;
            }
            ret = num <= 1000;
            return ret;
        }
        #endregion
        #region 控件事件

        /// <summary>
        ///  字段上移按钮点击
        /// </summary>
        private void simpleButton_MoveUp_Click(object sender, EventArgs e)
        {
            // The focused handle doubles as the row index, because the field grid is never sorted
            // or filtered.
            int sels = this.gridView1.FocusedRowHandle;
            if (sels > 0 && sels < gridView1.RowCount)
            {
                // Row values are swapped through ItemArray, so the DataRow objects stay in place.
                object[] newRow = this.fieldInfoDT.Rows[sels - 1].ItemArray;
                this.fieldInfoDT.Rows[sels - 1].ItemArray = this.fieldInfoDT.Rows[sels].ItemArray;
                this.fieldInfoDT.Rows[sels].ItemArray = newRow;

                // Item tables, types and digit settings must be swapped the same way, or index i
                // would no longer describe the expression in row i.
                DataTable dt = this.expsSubDTs[sels - 1];
                this.expsSubDTs[sels - 1] = this.expsSubDTs[sels];
                this.expsSubDTs[sels] = dt;

                ClassItemType cit = expType[sels - 1];
                this.expType[sels - 1] = this.expType[sels];
                this.expType[sels] = cit;

                int digits = this.decimalDigits[sels - 1];
                this.decimalDigits[sels - 1] = this.decimalDigits[sels];
                this.decimalDigits[sels] = digits;

                // Moving focus fires BeforeLeaveRow, which may veto, and then FocusedRowChanged,
                // which reloads the current expression from its new index.
                this.gridView1.FocusedRowHandle = sels-1;
            }
        }
        /// <summary>
        ///  字段下移按钮点击
        /// </summary>
        private void simpleButton_MoveDowm_Click(object sender, EventArgs e)
        {
            // Same four-way swap as Up, with the row below; the last row cannot move down.
            int sels = this.gridView1.FocusedRowHandle;
            if (sels >= 0 && sels < gridView1.RowCount - 1)
            {
                object[] newRow = this.fieldInfoDT.Rows[sels + 1].ItemArray;
                this.fieldInfoDT.Rows[sels + 1].ItemArray = this.fieldInfoDT.Rows[sels].ItemArray;
                this.fieldInfoDT.Rows[sels].ItemArray = newRow;

                DataTable dt = this.expsSubDTs[sels + 1];
                this.expsSubDTs[sels + 1] = this.expsSubDTs[sels];
                this.expsSubDTs[sels] = dt;

                ClassItemType currItemType = expType[sels + 1];
                this.expType[sels + 1] = this.expType[sels];
                this.expType[sels] = currItemType;

                int digits = this.decimalDigits[sels + 1];
                this.decimalDigits[sels + 1] = this.decimalDigits[sels];
                this.decimalDigits[sels] = digits;

                this.gridView1.FocusedRowHandle = sels+1;
            }
        }
      
        private void gridView1_BeforeLeaveRow(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
        {
            // Blocks leaving a field row while the current item table fails DataTableMistakeCheck,
            // so each table is checked before another is shown.
            if (!DataTableMistakeCheck(subItemInfoDT))
            {
                e.Allow = false;
            }
        }

        /// <summary>
        /// 表格列信息选中改变时，其余相应控件的状态变化
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Move buttons follow the focused position on every change, including those caused by
            // data binding.
            int focusedRowHandle = this.gridView1.FocusedRowHandle;
            
            this.simpleButton_MoveUp.Enabled = focusedRowHandle > 0 && focusedRowHandle < gridView1.RowCount;
            this.simpleButton_MoveDown.Enabled = focusedRowHandle >= 0 && focusedRowHandle < gridView1.RowCount - 1;

            // During initialisation or a programmatic refresh, only the move buttons are updated.
            if (!isInitial)
            {
                currFldIndex = focusedRowHandle;
                if (multiTh != null)
                {
                    currFieldExp = this.fieldInfoDT.Rows[focusedRowHandle][1].ToString();
                    // With a single expression, subItemInfoDT already is expsSubDTs[0] and is left
                    // as it is.
                    if (this.multiTh.ExpCount > 1)
                        this.subItemInfoDT = this.expsSubDTs[currFldIndex];
                }
                else if (multiTh3D != null)
                {
                    currFieldExp = this.fieldInfoDT.Rows[focusedRowHandle][1].ToString();
                    if (this.multiTh3D.GetExpressionCount() > 1)
                        this.subItemInfoDT = this.expsSubDTs[currFldIndex];
                }
                this.gridControl2.DataSource = this.subItemInfoDT;
                // Raised so the combo assignments below do not regenerate the table they are only
                // displaying.
                isInitial = true;

                //评估当前字段空间是否能选区间插入
                if (vecCls != null && vecCls.Fields != null)
                {
                    Field fld = vecCls.Fields.GetItem(currFieldExp);
                    if (fld != null)
                        fieldType = fld.FieldType;
                    else
                        fieldType = FieldType.fldUnknown;

                    // Same field-type lookup as at start-up, repeated for the newly focused
                    // expression.
                    comboBoxEdit_SectionWay.Enabled = fieldType == FieldType.fldShort
                                                       || fieldType == FieldType.fldInt
                                                       || fieldType == FieldType.fldLong;
                }
                //设置当前控件使用情况
                switch (expType[this.currFldIndex])
                {
                    case ClassItemType.EClassItemType_Interval:
                        {
                            this.comboBoxEdit_SectionWay.SelectedIndex = 1;
                            this.comboBoxEdit_Precision.SelectedIndex = this.decimalDigits[currFldIndex]+1;
                            // Restores the rounding step for this expression. For example, 3
                            // digits give 0.001, and -1 gives 0, which CalRangeThemeTable does not
                            // use because it only applies minimum when rounding.
                            minimum = this.decimalDigits[currFldIndex] >= 0 ? Math.Pow(10, -this.decimalDigits[currFldIndex]) : 0d;
                            this.comboBoxEdit_Precision.Enabled = true;
                            this.comboBoxEdit_SectionCount.Enabled = true;

                            this.gridColumn_LowerLimit.Caption = Resources.String_LowerLimit;
                            this.gridColumn_GetValue.Visible = true;
                            this.gridColumn_UperLimit.Visible = true;
                            break;
                        }
                    case ClassItemType.EClassItemType_Unique:
                        {
                            this.comboBoxEdit_SectionWay.SelectedIndex = 0;
                            this.comboBoxEdit_Precision.SelectedIndex = this.decimalDigits[currFldIndex]+1;
                            // Same restoration for unique items, so switching back to intervals
                            // later keeps the stored precision.
                            minimum = this.decimalDigits[currFldIndex] >= 0 ? Math.Pow(10, -this.decimalDigits[currFldIndex]) : 0d;
                            this.comboBoxEdit_Precision.Enabled = false;
                            this.comboBoxEdit_SectionCount.Enabled = false;
                            
                            this.gridColumn_LowerLimit.Caption = Resources.String_Value;
                            this.gridColumn_GetValue.Visible = false;
                            this.gridColumn_UperLimit.Visible = false;
                            break;
                        }
                }

                //更改当前计数
                if (subItemInfoDT != null)
                {
                    // Syncs the count combo and subItemCount to the newly shown table without
                    // regenerating it.
                    ReChangeSubCount(subItemInfoDT);
                }
                isInitial = false;
                // Called after isInitial is cleared, so it runs. It re-applies button states
                // because the custom-edit checkbox is shared, but the interval-only buttons depend
                // on this expression's type.
                this.checkEdit_SelfModify_CheckedChanged(null, null);               
            }
        }

        /// <summary>
        /// 子项分段方式改变，重新分段其余相应控件同步更改
        /// </summary>
        private void comboBoxEdit_SectionWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only on user changes while the control is enabled, which happens only for
            // integer fields.
            if(!this.isInitial&&this.comboBoxEdit_SectionWay.Enabled)
            {
                if (this.currFldIndex >= 0 && this.currFieldExp != null)
                {
                    isInitial = true;
                    // The selected index decides the new item type: 0 for unique, 1 for interval.
                    if (this.comboBoxEdit_SectionWay.SelectedIndex == 0)
                    {
                        this.expType[currFldIndex] = ClassItemType.EClassItemType_Unique;
                    }
                    else if (this.comboBoxEdit_SectionWay.SelectedIndex == 1)
                    {
                        this.expType[currFldIndex] = ClassItemType.EClassItemType_Interval;
                    }
                    //根据当前表达式的数据类型进行分段控件的设置以及相应表格的填充
                    switch (this.expType[currFldIndex])
                    {
                        case ClassItemType.EClassItemType_Interval:
                            {
                                // Uses subItemCount, the row count before the switch. For example,
                                // 7 unique values switched to intervals give 7 ranges, and an
                                // empty table gives none.
                                CalRangeThemeTable(vecCls, subItemInfoDT, currFieldExp, subItemCount, this.decimalDigits[this.currFldIndex]);
                                // Re-setting the index here does not re-enter the handler's work,
                                // because isInitial is true.
                                this.comboBoxEdit_SectionWay.SelectedIndex = 1;
                                this.comboBoxEdit_Precision.SelectedIndex = this.decimalDigits[currFldIndex] + 1;
                                this.comboBoxEdit_Precision.Enabled = true;
                                this.comboBoxEdit_SectionCount.Enabled = true;

                                this.gridColumn_LowerLimit.Caption = Resources.String_LowerLimit;
                                this.gridColumn_GetValue.Visible = true;
                                this.gridColumn_UperLimit.Visible = true;
                                break;
                            }
                        case ClassItemType.EClassItemType_Unique:
                            {
                                // Replaces the table with the distinct values of the field.
                                CalUniqueThemeTable(vecCls, subItemInfoDT, currFieldExp);
                                this.comboBoxEdit_SectionWay.SelectedIndex = 0;
                                this.comboBoxEdit_Precision.SelectedIndex = this.decimalDigits[currFldIndex] + 1;
                                this.comboBoxEdit_Precision.Enabled = false;
                                this.comboBoxEdit_SectionCount.Enabled = false;

                                this.gridColumn_LowerLimit.Caption = Resources.String_Value;
                                this.gridColumn_GetValue.Visible = false;
                                this.gridColumn_UperLimit.Visible = false;
                                break;
                            }
                    }
                    //更改当前子项计数
                    if (this.subItemInfoDT != null)
                    {
                        // The new table's row count becomes the current count.
                        this.ReChangeSubCount(this.subItemInfoDT);
                    }
                    isInitial = false;
                }
                // Refreshes edit-button states for the new type; this runs even when no expression
                // is current.
                this.checkEdit_SelfModify_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 子项小数位数改变，重新分段
        /// </summary>
        private void comboBoxEdit_Precision_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while code sets the combo during a field switch.
            if (!this.isInitial)
            {
                if (this.currFldIndex >= 0 && this.currFieldExp != null)
                {
                    #region 小数位数相关修改

                    // minimum is the smallest step at the chosen precision, and CalRangeThemeTable
                    // uses it to widen the outer bounds. At 0 digits it is 1, so rounded end
                    // bounds are widened by one unit.
                    switch (comboBoxEdit_Precision.SelectedIndex)
                    {
                        // No rounding. minimum is 0 but is not used, since CalRangeThemeTable
                        // applies it only when rounding.
                        case 0:
                            decimalDigits[this.currFldIndex] = -1;
                            minimum = 0d;
                            break;
                        // Whole numbers: bounds round to integers, and an outer bound moved by
                        // rounding shifts by 1.
                        case 1:
                            decimalDigits[this.currFldIndex] = 0;
                            minimum = 1d;
                            break;
                        // Index n maps to n-1 digits and a step of 10^-(n-1); here 1 digit and
                        // 0.1.
                        case 2:
                            decimalDigits[this.currFldIndex] = 1;
                            minimum = 0.1d;
                            break;
                        case 3:
                            decimalDigits[this.currFldIndex] = 2;
                            minimum = 0.01d;
                            break;
                        case 4:
                            decimalDigits[this.currFldIndex] = 3;
                            minimum = 0.001d;
                            break;
                        case 5:
                            decimalDigits[this.currFldIndex] = 4;
                            minimum = 0.0001d;
                            break;
                        case 6:
                            decimalDigits[this.currFldIndex] = 5;
                            minimum = 0.00001d;
                            break;
                        // Highest precision offered: 6 digits with a step of 0.000001.
                        case 7:
                            decimalDigits[this.currFldIndex] = 6;
                            minimum = 0.000001d;
                            break;
                    }

                    #endregion
                    //根据当前表达式的数据类型进行分段控件的设置以及相应表格的填充
                    if (this.expType[currFldIndex] == ClassItemType.EClassItemType_Interval)
                    {
                        // Only interval tables are regenerated, and doing so discards hand edits.
                        // For unique items the digit count is only stored for later.
                        CalRangeThemeTable(vecCls, subItemInfoDT, currFieldExp, subItemCount, this.decimalDigits[this.currFldIndex]);
                    }
                }
            }
        }
        /// <summary>
        ///  设置子项个数.依据子项个数重分段
        /// </summary>
        private void comboBoxEdit_SectionCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during initialisation and while ReChangeSubCount syncs the index.
            if (!this.isInitial && this.calNow)//控件筛选空值
            {
                //重新计算分段并填表
                this.subItemCount = this.comboBoxEdit_SectionCount.SelectedIndex;
                // Index 0 produces an empty table. Any change regenerates the ranges and discards
                // hand edits.
                CalRangeThemeTable(vecCls, subItemInfoDT, currFieldExp, subItemCount, this.decimalDigits[this.currFldIndex]);
            }
        }
        /// <summary>
        ///  允许/禁止 调整各子项
        /// </summary>
        private void checkEdit_SelfModify_CheckedChanged(object sender, EventArgs e)
        {
            // Also called with null arguments from the field and section-way handlers to refresh
            // button states.
            if (!isInitial)
            {
                bool modify = this.checkEdit_SelfModify.Checked;
                bool intv = this.expType[this.currFldIndex]==ClassItemType.EClassItemType_Interval;

                // Auto-link, Split and Merge apply only to ranges, so they also need an interval
                // type.
                this.checkEdit_PntAutoLink.Enabled =  modify && intv;
                this.simpleButton_Delete.Enabled = modify;
                this.simpleButton_InsertAbove.Enabled = modify;
                this.simpleButton_InsertBelow.Enabled = modify;
                this.simpleButton_SubSection.Enabled = modify && intv;
                this.simpleButton_Merge.Enabled = modify && intv;
                this.simpleButton_Up.Enabled = modify;
                this.simpleButton_Down.Enabled = modify;
                this.simpleButton_Recalculate.Enabled = modify;

                // The grid becomes editable only in custom mode.
                this.gridView2.OptionsBehavior.ReadOnly = !modify;

                // Must follow the blanket Up/Down assignment above so the focused position can
                // narrow it. It does so only when custom editing is on.
                gridView2_FocusedRowChanged(null, null);
            }
        }
        /// <summary>
        ///  保证变化时作用到所有子项
        /// </summary>
        private void checkEdit_PntAutoLink_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the box is turned on and the table passes validation. Turning it off
            // changes no values.
            if (!isInitial && checkEdit_PntAutoLink.Checked && DataTableMistakeCheck(subItemInfoDT))
            {
                int count = this.subItemInfoDT.Rows.Count;
                // Each row's lower bound takes the previous row's upper bound. For example, rows
                // 0–10 and 12–20 become 0–10 and 10–20.
                for (int i = 0; i < count-1; i++)
                {
                    subItemInfoDT.Rows[i + 1][0] = subItemInfoDT.Rows[i][2];
                }
                // Values were written to the DataTable directly, so the view is told to redraw.
                this.gridView2.RefreshData();
            }
        }
        /// <summary>
        ///  删除子项
        /// </summary>
        private void simpleButton_Delete_Click(object sender, EventArgs e)
        {
            // Works on every selected row, not just the focused one.
            int[] sels = this.gridView2.GetSelectedRows();
            if (sels.Length > 0)
            {
                // DataRow objects are collected before any removal, because removing by handle
                // would shift the handles of the remaining rows.
                List<DataRow> deleterows = new List<DataRow>();
                 foreach (int i in sels)
                {
                    deleterows.Add(this.gridView2.GetDataRow(i));
                }
                foreach (DataRow dr in deleterows)
                {
                    this.subItemInfoDT.Rows.Remove(dr);
                }
                // Re-selects whichever row the grid now focuses after the removals.
                int focusedRowHandle = this.gridView2.FocusedRowHandle;

                //keep the current row selected
                this.gridView2.SelectRow(focusedRowHandle); 

                //更改子项计数
                this.ReChangeSubCount(this.subItemInfoDT);
            }
            else
            {
                XMessageBox.Information(Resources.String_ChooseDelete);
            }
        }
        /// <summary>
        ///  插入上一个子项点击事件
        /// </summary>
        private void simpleButton_InsertAbove_Click(object sender, EventArgs e)
        {
            // The new row has empty bounds. In custom mode, validation flags it until both bounds
            // are filled.
            int sels = this.gridView2.FocusedRowHandle;
            DataRow newRow = subItemInfoDT.NewRow();
            newRow.ItemArray = new object[3] { null, rangeFlag, null };

            if (sels >= 0)
            {
                // Inserting at the focused index pushes the focused row down, so the new row takes
                // its handle and stays focused.
                this.subItemInfoDT.Rows.InsertAt(newRow,sels);

                //keep inserted row is current row and selected
                this.gridView2.FocusedRowHandle = sels; 
                this.gridView2.SelectRow(sels);

                this.ReChangeSubCount(this.subItemInfoDT);
            }
            else
            {
                // Without a focused row there is no position to insert at.
                XMessageBox.Information(Resources.String_ChooseSegmentation);
            }
        }
        /// <summary>
        ///  插入下一个子项点击事件
        /// </summary>
        private void simpleButton_InsertBelow_Click(object sender, EventArgs e)
        {
            int sels = this.gridView2.FocusedRowHandle;
            DataRow newRow = subItemInfoDT.NewRow();
            newRow.ItemArray = new object[3] { null, rangeFlag, null };

            if (sels >= 0)
            {
                // Inserting one past the focused index places the new row directly below, while
                // focus stays on the original row.
                this.subItemInfoDT.Rows.InsertAt(newRow, sels + 1);

                //keep the current selected row selected
                this.gridView2.FocusedRowHandle = sels; 
                this.gridView2.SelectRow(sels);

                this.ReChangeSubCount(this.subItemInfoDT);
            }
            else
            {
                XMessageBox.Information(Resources.String_ChooseSegmentation);
            }
        }
        /// <summary>
        ///  子项一分为二点击事件
        /// </summary>
        private void simpleButton_SubSection_Click(object sender, EventArgs e)
        {
            // For interval items, a missing or invalid focused row fails DataRowCheck inside its
            // try block and stops here with a message.
            DataRow dr = this.gridView2.GetFocusedDataRow();
            if (!DataRowCheck(dr))
            {
                return;
            }
            int focusedRowHandle = this.gridView2.FocusedRowHandle;

            int[] sels = this.gridView2.GetSelectedRows();
            // Exactly one selected row is required; otherwise a message explains why nothing
            // happened.
            if (sels.Length == 1 && focusedRowHandle >= 0)
            {
                // Midpoint split: row 0–10 becomes 0–5 and a new row 5–10 below it.
                double upVal = (Convert.ToDouble(dr[0]) + Convert.ToDouble(dr[2])) / 2;
                DataRow newRow = subItemInfoDT.NewRow();
                newRow.ItemArray = new object[3] { upVal, rangeFlag, dr[2] };
                this.subItemInfoDT.Rows.InsertAt(newRow, focusedRowHandle + 1);
                dr[2] = upVal;

                //keep the current selected row selected
                this.gridView2.FocusedRowHandle = focusedRowHandle; 
                this.gridView2.SelectRow(focusedRowHandle);
             
                //更改子项计数
                this.ReChangeSubCount(this.subItemInfoDT);
            }
            else if (sels.Length<1)
            {
                XMessageBox.Information(Resources.String_HaveNoSegmentation);
            }
            else
            {
                XMessageBox.Information(Resources.String_OneItemOnly);
            }

        }
        /// <summary>
        ///  子项合并点击事件
        /// </summary>
        private void simpleButton_Merge_Click(object sender, EventArgs e)
        {
            // At least two selected rows are needed.
            int[] sels = this.gridView2.GetSelectedRows();
            if (sels.Length > 1)
            {
                List<DataRow> mergeRows = new List<DataRow>();
                foreach (int i in sels)
                {
                    DataRow dr = this.gridView2.GetDataRow(i);
                    // Any invalid row aborts the merge before anything is removed.
                    if (!DataRowCheck(dr))
                    {
                        return;
                    }
                    else
                    {
                        mergeRows.Add(dr);
                    }
                }
                
                //Get the top of the all selected items
                int firstSelectedIndex = sels[0]; 

                //Get the range of merged zone
                double minValue = Convert.ToDouble(mergeRows[0][0]);
                // The merged range spans the smallest lower bound and largest upper bound. For
                // example, 0–10, 10–20 and 20–35 become 0–35, and gaps between the selected rows
                // are absorbed.
                double maxValue = Convert.ToDouble(mergeRows[0][2]);

                foreach (DataRow dr in mergeRows)
                {
                    double s = Convert.ToDouble(dr[0]);
                    double u = Convert.ToDouble(dr[2]);
                    minValue = Math.Min(s, minValue);
                    maxValue = Math.Max(u, maxValue);
                    this.subItemInfoDT.Rows.Remove(dr);
                }
                DataRow newRow = subItemInfoDT.NewRow();
                newRow.ItemArray = new object[3] { minValue, rangeFlag, maxValue };
                // The merged row goes to the handle of the first entry in the selection array,
                // counted in the table after the removals.
                this.subItemInfoDT.Rows.InsertAt(newRow, firstSelectedIndex);

                //keep the current selected row selected
                this.gridView2.FocusedRowHandle = firstSelectedIndex;
                this.gridView2.SelectRow(firstSelectedIndex);
               
                //更改子项计数
                this.ReChangeSubCount(this.subItemInfoDT);
            }
            else
            {
                XMessageBox.Information(Resources.String_TwoItemLeast);
            }
        }
        /// <summary>
        ///  子项上移点击事件
        /// </summary>
        private void simpleButton_Up_Click(object sender, EventArgs e)
        {
            // Moves the focused row by inserting a copy and removing the original.
            int[] sels = this.gridView2.GetSelectedRows();
            if (sels.Length == 1)
            {
                int focusedRowHandle = this.gridView2.FocusedRowHandle;
                DataRow newRow = this.gridView2.GetFocusedDataRow();
                DataRow tarRow = subItemInfoDT.NewRow();
                // The copy takes both bounds, and its middle column is reset to rangeFlag.
                tarRow.ItemArray = new object[3] { newRow[0], rangeFlag, newRow[2] };

                // With rows A, B, C and B focused, inserting the copy at 0 gives B', A, B, C. The
                // original B is then at index 2, focused+1, and is removed, leaving B', A, C.
                this.subItemInfoDT.Rows.InsertAt(tarRow, focusedRowHandle - 1);
                this.subItemInfoDT.Rows.RemoveAt(focusedRowHandle + 1);

                //keep the current moved row selected
                this.gridView2.FocusedRowHandle = focusedRowHandle - 1;
                this.gridView2.SelectRow(focusedRowHandle - 1);

                //更改子项计数
                this.ReChangeSubCount(this.subItemInfoDT);
            }
            else if (sels.Length < 1)
            {
                XMessageBox.Information(Resources.String_ChooseOne);
            }
            else
            {
                XMessageBox.Information(Resources.String_OneItemOnly);
            }
        }
        /// <summary>
        ///  子项下移点击事件
        /// </summary>
        private void simpleButton_Down_Click(object sender, EventArgs e)
        {
            int[] sels = this.gridView2.GetSelectedRows();
            if (sels.Length == 1)
            {
                int focusedRowHandle = this.gridView2.FocusedRowHandle;
                DataRow newRow = this.gridView2.GetFocusedDataRow();
                DataRow tarRow = subItemInfoDT.NewRow();
                tarRow.ItemArray = new object[3] { newRow[0], rangeFlag, newRow[2] };
                // With rows A, B, C and B focused, inserting at 3 gives A, B, C, B'. Removing
                // index 1 leaves A, C, B', and focus follows to handle 2.
                this.subItemInfoDT.Rows.InsertAt(tarRow, focusedRowHandle+2);
                this.subItemInfoDT.Rows.RemoveAt(focusedRowHandle);

                //keep the current moved row selected
                this.gridView2.FocusedRowHandle = focusedRowHandle+1;
                this.gridView2.SelectRow(focusedRowHandle + 1);

                //更改子项计数
                this.ReChangeSubCount(this.subItemInfoDT);
            }
            else if (sels.Length < 1)
            {
                XMessageBox.Information(Resources.String_ChooseOne);
            }
            else
            {
                XMessageBox.Information(Resources.String_OneItemOnly);
            }
        }

        /// <summary>
        ///  子项分段重计算
        /// </summary>
        private void simpleButton_Recalculate_Click(object sender, EventArgs e)
        {
            // Rebuilds the current table by its type, using the current count and precision for
            // ranges.
            if (this.expType[currFldIndex] == ClassItemType.EClassItemType_Interval)
            {
                CalRangeThemeTable(vecCls, subItemInfoDT, currFieldExp, subItemCount, this.decimalDigits[this.currFldIndex]);
            }
            else if (this.expType[currFldIndex] == ClassItemType.EClassItemType_Unique)
            {
                CalUniqueThemeTable(vecCls, subItemInfoDT, currFieldExp);
            }
        }
        /// <summary>
        /// 表格行选中改变时，上下移按钮相应变换
        /// </summary>
        private void gridView2_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Acts only in custom mode; otherwise Up and Down stay as the check handler left them.
            if (this.checkEdit_SelfModify.Checked)
            {
                int focusedRowHandle = this.gridView2.FocusedRowHandle;
                // The first row cannot move up, so only Down is offered.
                if (focusedRowHandle == 0)
                {
                    this.simpleButton_Up.Enabled = false;
                    this.simpleButton_Down.Enabled = true;
                }
                else if (focusedRowHandle == gridView2.RowCount - 1)
                {
                    this.simpleButton_Up.Enabled = true;
                    this.simpleButton_Down.Enabled = false;
                }
                else if (focusedRowHandle > 0 && focusedRowHandle < gridView2.RowCount - 1)
                {
                    this.simpleButton_Up.Enabled = true;
                    this.simpleButton_Down.Enabled = true;
                }
                else if (focusedRowHandle < 0 || focusedRowHandle > gridView2.RowCount - 1)
                {
                    this.simpleButton_Up.Enabled = false;
                    this.simpleButton_Down.Enabled = false;
                }
            }
        }
        /// <summary>
        ///  表格中子项信息值改变事件
        /// </summary>
        private void gridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The edited value is already in the row. Auto-link propagation happens only if it
            // passes the check.
            if (this.SimpleValueCheck(this.subItemInfoDT.Rows[e.RowHandle], e.Column, e.Value))
            {
                if (this.checkEdit_PntAutoLink.Enabled&& this.checkEdit_PntAutoLink.Checked)
                {
                    if (e.Column == this.gridColumn_LowerLimit)
                    {
                        if (e.RowHandle > 0)
                        {
                            // Editing row 2's lower bound to 15 also sets row 1's upper bound to
                            // 15.
                            this.subItemInfoDT.Rows[e.RowHandle - 1][2] = e.Value as string;
                        }
                    }
                    else if (e.Column == this.gridColumn_UperLimit&&e.RowHandle<this.subItemCount-1)
                    {
                        // Editing an upper bound sets the next row's lower bound, bounded by
                        // subItemCount, which mirrors the row count after the last sync.
                        this.subItemInfoDT.Rows[e.RowHandle + 1][0] = e.Value as string;
                    }
                }
            }
        }

        /// <summary>
        ///  绘制子项信息表的序号
        /// </summary>
        private void gridView2_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Numbers data rows from 1 in the indicator column; other indicator cells keep their
            // default text.
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
        }
        /// <summary>
        ///  完成点击事件
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            #region 二维数据设置
           
            // Writes back to the 2D theme; the 3D branch below mirrors it with that theme's
            // methods.
            if (multiTh != null)
            {
                // Only the current table is checked here. The others were checked by
                // gridView1_BeforeLeaveRow when their field row was left.
                if (!DataTableMistakeCheck(subItemInfoDT))
                {
                    return;
                }
                if (CheckSubItemsCount() == false)
                {
                    XMessageBox.Information(Resources.String_TooManySubItems);
                    return;
                }
                // Walks the expressions in grid order, reading each name from column 1.
                for (int i = 0; i < expsSubDTs.Count; i++)
                {
                    string exp = fieldInfoDT.Rows[i][1].ToString();
                    // Clearing, removing and re-appending each expression puts the theme's
                    // expressions in grid order and applies any type change before its items are
                    // added.
                    multiTh.ClearSubItems(exp);
                    multiTh.RemoveExpression(exp);
                    multiTh.AppendExpression(exp, expType[i]);
                    for (int j = 0; j < expsSubDTs[i].Rows.Count; j++)
                    {
                        // Values are stored as text, as the table holds them.
                        ClassItemValue cv = new ClassItemValue();
                        cv.Type = expType[i];
                        switch (cv.Type)
                        {
                            case GeoMap.ClassItemType.EClassItemType_Interval:
                                cv.StartValue = this.expsSubDTs[i].Rows[j][0].ToString();
                                cv.EndValue = this.expsSubDTs[i].Rows[j][2].ToString();
                                break;
                            case GeoMap.ClassItemType.EClassItemType_Unique:
                                cv.StartValue = this.expsSubDTs[i].Rows[j][0].ToString();
                                // Unique items store the same text as start and end.
                                cv.EndValue = cv.StartValue;
                                break;
                        }
                        multiTh.AppendSubItem(exp, cv);
                    }
                }
                // After making the items, each item's caption is rebuilt from its values.
                if (multiTh.Make(false))
                {
                    for (int i = 0; i < multiTh.ItemCount; i++)
                    {
                        MultiClassThemeInfo info = multiTh.GetItem(i);
                        // Each interval adds "start~end;" and each unique value adds "value;". For
                        // example, 0~10 with unique A gives "0~10;A;" before trimming.
                        string s = null;
                        foreach (GeoMap.ClassItemValue cv in info.Values)
                        {
                            if (cv.Type == GeoMap.ClassItemType.EClassItemType_Interval)
                            {
                                s += cv.StartValue + "~" + cv.EndValue + ";";
                            }
                            else if (cv.Type == GeoMap.ClassItemType.EClassItemType_Unique)
                            {
                                s += cv.StartValue + ";";
                            }
                        }
                        // Drops the trailing semicolon, giving "0~10;A".
                        string str2 = s.Substring(0, s.Length - 1);
                        info.Caption = str2;
                        // The item is stored back with its new caption.
                        multiTh.SetItem(i, info);
                	}
                }
            }
            #endregion

            #region 三维数据设置
             else if (multiTh3D != null)
            {
                if (!DataTableMistakeCheck(subItemInfoDT))
                {
                    return;
                }
                if (CheckSubItemsCount() == false)
                {
                    XMessageBox.Information(Resources.String_TooManySubItems);
                    return;
                }
                for (int i = 0; i < expsSubDTs.Count; i++)
                {
                    string exp = fieldInfoDT.Rows[i][1].ToString();
                    multiTh3D.ClearSubItems(exp);
                    multiTh3D.RemoveExpression(exp);
                    multiTh3D.AddExpression(exp, expType[i]);
                    for (int j = 0; j < expsSubDTs[i].Rows.Count; j++)
                    {
                        ClassItemValue cv = new ClassItemValue();
                        cv.Type = expType[i];
                        switch (cv.Type)
                        {
                            case GeoMap.ClassItemType.EClassItemType_Interval:
                                cv.StartValue = this.expsSubDTs[i].Rows[j][0].ToString();
                                cv.EndValue = this.expsSubDTs[i].Rows[j][2].ToString();
                                break;
                            case GeoMap.ClassItemType.EClassItemType_Unique:
                                cv.StartValue = this.expsSubDTs[i].Rows[j][0].ToString();
                                cv.EndValue = cv.StartValue;
                                break;
                        }
                        multiTh3D.AddSubItem(exp, cv);
                    }
                }
                // The 3D theme reports a count of made items rather than a flag, so captions are
                // rebuilt only when it is positive.
                if (multiTh3D.MakeItems(false) > 0)
                {
                    for (int i = 0; i < multiTh3D.GetItemCount(); i++)
                    {
                        GeoMap.MultiClassThemeInfo info = multiTh3D.GetItem(i);
                        // Null items are skipped, and their captions are left unchanged.
                        if (info != null)
                        {
                            string s = null;
                            foreach (GeoMap.ClassItemValue cv in info.Values)
                            {
                                if (cv.Type == GeoMap.ClassItemType.EClassItemType_Interval)
                                {
                                    s += cv.StartValue + "~" + cv.EndValue + ";";
                                }
                                else if (cv.Type == GeoMap.ClassItemType.EClassItemType_Unique)
                                {
                                    s += cv.StartValue + ";";
                                }
                            }
                            string str2 = s.Substring(0, s.Length - 1);
                            info.Caption = str2;
                            multiTh3D.SetItem(i, info);
                        }
                    }
                }
            }
            #endregion
            // Reached even when making items fails, which closes the modal dialog with OK. The
            // validation failures above return earlier and keep it open.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        #endregion
    }
}
