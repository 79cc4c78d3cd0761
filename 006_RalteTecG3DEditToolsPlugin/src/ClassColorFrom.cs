/*
 * Dialog that splits a value range from a minimum to a maximum into classes, each with a left
 * bound, a right bound and a colour, and keeps a 256-entry colour table in step with them. The
 * class items are the shared state: InitColors or the value-taking constructor builds them,
 * Stretch paints them into the table by scaling each bound by 256 / (max - min), and
 * InsertDataToList rebuilds the grid rows from them. Each accepted edit (class count, start or end
 * colour, range box, bound cell or colour cell) changes the class items first and then calls
 * Stretch and InsertDataToList. When the minimum and maximum differ by less than ESP, a single
 * class covers all 256 entries and the range and count editors are disabled. The colors,
 * classItems and ClassNum fields are public, so they can be read after the OK button sets
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// <para>名    称：ClassColorFrom</para>
    /// <para>描    述：分层设色窗体</para>
    /// </summary>
    public class ClassColorFrom : XtraForm
    {
        #region 定义变量

        /// <summary>
        /// 控件
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// spinEdit1 holds the class count (whole numbers 1 to 256), textEdit1 and textEdit2 hold
        /// the minimum and maximum, and the read-only textEdit4 shows the even class width (max -
        /// min) / count.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// simpleButton1 and simpleButton2 are painted over as swatches of the start and end
        /// colours, and clicking either one opens a colour dialog.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// simpleButton3 and simpleButton4 are also the form's accept and cancel buttons, so Enter
        /// and Escape reach their click handlers.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        /// <summary>
        /// The grid shows one row per class item in class order, because sorting, grouping and
        /// column moving are switched off.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// simpleButton5 is drawn over with a preview of the whole 256-entry colour table.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton5;

        /// <summary>
        /// 256种颜色
        /// </summary>
        public System.Drawing.Color[] colors = null;

        /// <summary>
        /// 分级项
        /// </summary>
        public ClassItem[] classItems = null;

        /// <summary>
        /// 分级数
        /// </summary>
        public int ClassNum = 0;

        /// <summary>
        /// 起始颜色
        /// </summary>
        private System.Drawing.Color StartColor;

        /// <summary>
        /// 终止颜色
        /// </summary>
        private System.Drawing.Color EndColor;

        /// <summary>
        /// 最小值
        /// </summary>
        private double MinVlaue;

        /// <summary>
        /// 最大值
        /// </summary>
        private double MaxValue;

        /// <summary>
        ///  分级显示列表数据
        /// </summary>
        private System.Data.DataTable dataTable = null;

        /// <summary>
        /// Container released by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Tolerance for treating the minimum and maximum as equal: any range narrower than 1e-5
        /// collapses to a single class covering the whole table.
        /// </summary>
        private static double ESP = 1e-05;

        #endregion

        #region 释放资源

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件生成代码
		/// <summary>
		/// 基本UI
		/// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.spinEdit1);
            this.groupControl1.Controls.Add(this.textEdit4);
            this.groupControl1.Controls.Add(this.textEdit2);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(228, 93);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "参数设置";
            // 
            // spinEdit1
            // 
            this.spinEdit1.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit1.Location = new System.Drawing.Point(162, 32);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Properties.IsFloatValue = false;
            this.spinEdit1.Properties.Mask.EditMask = "N00";
            this.spinEdit1.Properties.MaxValue = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinEdit1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit1.Size = new System.Drawing.Size(53, 21);
            this.spinEdit1.TabIndex = 3;
            // 
            // textEdit4
            // 
            this.textEdit4.EditValue = 0D;
            this.textEdit4.Location = new System.Drawing.Point(162, 61);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.Size = new System.Drawing.Size(53, 21);
            this.textEdit4.TabIndex = 7;
            // 
            // textEdit2
            // 
            this.textEdit2.EditValue = 0D;
            this.textEdit2.Location = new System.Drawing.Point(57, 61);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit2.Size = new System.Drawing.Size(53, 21);
            this.textEdit2.TabIndex = 5;
            // 
            // textEdit1
            // 
            this.textEdit1.EditValue = 0D;
            this.textEdit1.Location = new System.Drawing.Point(57, 32);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit1.Size = new System.Drawing.Size(53, 21);
            this.textEdit1.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(116, 64);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "层间距：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(116, 35);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "层数：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 64);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "最大值：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "最小值：";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.simpleButton5);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.simpleButton2);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.simpleButton1);
            this.groupControl2.Location = new System.Drawing.Point(244, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(208, 93);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "颜色设置";
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(55, 59);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(142, 23);
            this.simpleButton5.TabIndex = 5;
            this.simpleButton5.Text = "渐变效果";
            this.simpleButton5.Paint += new System.Windows.Forms.PaintEventHandler(this.simpleButton5_Paint);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(7, 64);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(36, 14);
            this.labelControl7.TabIndex = 4;
            this.labelControl7.Text = "色条：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(105, 35);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "终止色：";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(153, 32);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(44, 21);
            this.simpleButton2.TabIndex = 3;
            this.simpleButton2.Text = "终止色";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.simpleButton2.Paint += new System.Windows.Forms.PaintEventHandler(this.simpleButton2_Paint);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(7, 35);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "起始色：";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(55, 32);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(44, 21);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "起始色";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.simpleButton1.Paint += new System.Windows.Forms.PaintEventHandler(this.simpleButton1_Paint);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(298, 368);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 22);
            this.simpleButton3.TabIndex = 3;
            this.simpleButton3.Text = "确定";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton4.Location = new System.Drawing.Point(379, 368);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(75, 22);
            this.simpleButton4.TabIndex = 4;
            this.simpleButton4.Text = "取消";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // gridControl1
            // 
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(12, 111);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(442, 247);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // ClassColorFrom
            // 
            this.AcceptButton = this.simpleButton3;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton4;
            this.ClientSize = new System.Drawing.Size(467, 402);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClassColorFrom";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "分层设色";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

        #region 自定义方法

		/// <summary>
		/// 构造函数
		/// </summary>
		public ClassColorFrom(Color startColor, Color endColor, int classNum, double dminValue, double dmaxValue)
		{
			// The controls must exist before the editors are disabled or the grid columns are
			// configured below.
			InitializeComponent();

			this.StartColor = startColor;
			this.EndColor = endColor;
			this.ClassNum = classNum;
			this.MinVlaue = dminValue;
			this.MaxValue = dmaxValue;


			// A range narrower than ESP cannot be split, so the count is forced to 1 and the range
			// and count editors are disabled, leaving only the colours editable.
			if (Math.Abs(this.MinVlaue - this.MaxValue) < ESP)
			{
				this.ClassNum = 1;
				textEdit1.Enabled = false;
				textEdit2.Enabled = false;
				textEdit4.Enabled = false;
				spinEdit1.Enabled = false;
			}

			// The array length always equals ClassNum; InitColors, Stretch and InsertDataToList
			// index it from 0 to ClassNum - 1 without checking.
			this.classItems = new ClassItem[this.ClassNum];
			this.colors = new System.Drawing.Color[256];
			// InitColors must run before Stretch, because Stretch reads every class item and the
			// items are null until InitColors creates them.
			InitColors();

			Stretch();


			// The column order is relied on by index everywhere: 0 index, 1 left value, 2 right
			// value, 3 table-position range text, 4 colour.
			dataTable = new System.Data.DataTable();
			this.dataTable.Columns.Add(Properties.Resources.String_Index, typeof(int));
			this.dataTable.Columns.Add(Properties.Resources.String_LeftValue, typeof(double));
			this.dataTable.Columns.Add(Properties.Resources.String_RightValue, typeof(double));
			this.dataTable.Columns.Add(Properties.Resources.String_StranceRange, typeof(string));
			this.dataTable.Columns.Add(Properties.Resources.String_Color, typeof(Color));
			this.gridControl1.DataSource = dataTable;

			// Only the left and right value columns stay editable, shown with four decimals;
			// colours change through a double-click instead.
			this.gridView1.Columns[0].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView1.Columns[0].OptionsColumn.AllowEdit = false;
			this.gridView1.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView1.Columns[1].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridView1.Columns[1].DisplayFormat.FormatString = "n4";
			this.gridView1.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView1.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridView1.Columns[2].DisplayFormat.FormatString = "n4";
			this.gridView1.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView1.Columns[3].OptionsColumn.AllowEdit = false;
			this.gridView1.Columns[4].OptionsColumn.AllowEdit = false;

			// The rows are filled before the editors get their handlers, so setting the texts and
			// the count below does not trigger a rebuild.
			InsertDataToList();

			textEdit1.Text = this.MinVlaue.ToString();
			textEdit1.Validated += new System.EventHandler(this.textEdit1_TextChanged);
			textEdit2.Text = this.MaxValue.ToString();
			textEdit2.Validated += new System.EventHandler(this.textEdit2_TextChanged);
			// Width of one even class; with equal bounds this is 0 / 1 = 0.
			textEdit4.Text = ((this.MaxValue - this.MinVlaue) / ClassNum).ToString();
			spinEdit1.Value = this.ClassNum;
			spinEdit1.ValueChanged += new System.EventHandler(this.spinEdit1_ValueChanged);
		}

		/// <summary>
		/// 带值的构造函数
		/// </summary>
		public ClassColorFrom(double _minvalue, double _maxvalue, double[] dLeftValue, double[] dRigthValue, Color[] _colors)
		{
			InitializeComponent();

			this.StartColor = _colors[0];
			this.EndColor = _colors[_colors.Length - 1];
			// The class count comes from the left bounds, so dRigthValue and _colors need at least
			// that many entries; the first and last entries of _colors also become the swatch
			// colours.
			this.ClassNum = dLeftValue.Length;
			this.MinVlaue = _minvalue;
			this.MaxValue = _maxvalue;

			// With an equal range only the first bound pair and the first colour are kept.
			if (Math.Abs(this.MinVlaue - this.MaxValue) < ESP)
			{
				this.ClassNum = 1;
				textEdit1.Enabled = false;
				textEdit2.Enabled = false;
				textEdit4.Enabled = false;
				spinEdit1.Enabled = false;
			}

			// InitColors is not called here, so the bounds and colours passed in are kept as given
			// rather than spread evenly.
			this.classItems = new ClassItem[this.ClassNum];
			for (int nIndex = 0; nIndex < this.ClassNum; nIndex++)
			{
				this.classItems[nIndex] = new ClassItem();
				this.classItems[nIndex].LeftValue = dLeftValue[nIndex];
				this.classItems[nIndex].RightValue = dRigthValue[nIndex];
				this.classItems[nIndex].ItemColor = _colors[nIndex];
			}
			this.colors = new System.Drawing.Color[256];
			// The 256-entry table is derived from the given class items, not copied from _colors.
			Stretch();


			dataTable = new System.Data.DataTable();
			this.dataTable.Columns.Add(Properties.Resources.String_Index, typeof(int));
			this.dataTable.Columns.Add(Properties.Resources.String_LeftValue, typeof(double));
			this.dataTable.Columns.Add(Properties.Resources.String_RightValue, typeof(double));
			this.dataTable.Columns.Add(Properties.Resources.String_StranceRange, typeof(string));
			this.dataTable.Columns.Add(Properties.Resources.String_Color, typeof(Color));
			this.gridControl1.DataSource = dataTable;

			this.gridView1.Columns[0].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView1.Columns[0].OptionsColumn.AllowEdit = false;
			this.gridView1.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView1.Columns[1].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridView1.Columns[1].DisplayFormat.FormatString = "n4";
			this.gridView1.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView1.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridView1.Columns[2].DisplayFormat.FormatString = "n4";
			this.gridView1.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView1.Columns[3].OptionsColumn.AllowEdit = false;
			this.gridView1.Columns[4].OptionsColumn.AllowEdit = false;

			InsertDataToList();

			// The handlers are attached only after the texts and the count are set. Attaching the
			// count's first would rebuild even classes and discard the bounds passed in. The range
			// handlers run when a typed value is left (Validated), not on each keystroke.
			textEdit1.Text = this.MinVlaue.ToString();
			textEdit1.Validated += new System.EventHandler(this.textEdit1_TextChanged);
			textEdit2.Text = this.MaxValue.ToString();
			textEdit2.Validated += new System.EventHandler(this.textEdit2_TextChanged);
			textEdit4.Text = ((this.MaxValue - this.MinVlaue) / ClassNum).ToString();
			spinEdit1.Value = this.ClassNum;
			spinEdit1.ValueChanged += new System.EventHandler(this.spinEdit1_ValueChanged);
		}

		#endregion

        #region 自定义方法

        /// <summary>
        /// 更新分层设色
        /// </summary>
        /// <param name="_colors"></param>
        public void UpdataClassColors(Color[] _colors)
        {
            // Returns without change unless _colors has at least as many entries as the 256-entry
            // table and the class items exist.
            if (_colors == null || _colors.Length < this.colors.Length || this.classItems == null ||
                this.colors == null)
                return;
            // Samples _colors at evenly spaced positions, one per class. For 256 colours and 3
            // classes the step is 85.33 and the sampled indices are 0, 85 and 171, since
            // Convert.ToInt32 rounds to the nearest integer.
            double blockstep = _colors.Length / (double)this.classItems.Length;
            double nStartIndex = 0;
            for (int nIndex = 0; nIndex < this.classItems.Length; nIndex++)
            {
                classItems[nIndex].ItemColor = _colors[Convert.ToInt32(nStartIndex)];
                nStartIndex = nStartIndex + blockstep;
            }

            // The ends of the new palette become the swatch colours; the class bounds are left as
            // they are.
            this.StartColor = _colors[0];
            this.EndColor = _colors[_colors.Length - 1];
            Stretch();
            InsertDataToList();

        }

        /// <summary>
        /// 初始化颜色
        /// </summary>
        private void InitColors()
        {
            if (this.classItems == null || this.colors == null)
                return;

            double fRstep = 0, fGstep = 0, fBstep = 0, fvaluestep = 0;
            int R = 0, G = 0, B = 0;

            double RStart = StartColor.R;
            double GStart = StartColor.G;
            double BStart = StartColor.B;
            double valuestart = MinVlaue;

            // Each channel advances by (end - start) / ClassNum per class, so class i gets start +
            // i * step and the last class stays one step short of the end colour. Example: R from
            // 0 to 255 over 5 classes gives 0, 51, 102, 153 and 204.
            fRstep = (double)(EndColor.R - StartColor.R) / (double)this.ClassNum;
            fGstep = (double)(EndColor.G - StartColor.G) / (double)this.ClassNum;
            fBstep = (double)(EndColor.B - StartColor.B) / (double)this.ClassNum;

            // Even value width: with min 0, max 100 and 4 classes the bounds are 0-25, 25-50,
            // 50-75 and 75-100.
            fvaluestep = (this.MaxValue - this.MinVlaue) / (this.ClassNum);

            for (int nIndex = 0; nIndex < this.ClassNum; nIndex++)
            {

                // The channels accumulate as doubles and are rounded only here, so rounding does
                // not compound from class to class.
                R = Convert.ToInt32(RStart);
                G = Convert.ToInt32(GStart);
                B = Convert.ToInt32(BStart);

                // Every slot gets a new item, which drops any colour or bound set earlier through
                // the grid.
                this.classItems[nIndex] = null;
                this.classItems[nIndex] = new ClassItem();
                this.classItems[nIndex].ItemColor = System.Drawing.Color.FromArgb(255, R, G, B);
                this.classItems[nIndex].LeftValue = valuestart;
                this.classItems[nIndex].RightValue = valuestart + fvaluestep;

                RStart = RStart + fRstep;
                GStart = GStart + fGstep;
                BStart = BStart + fBstep;
                valuestart += fvaluestep;
            }

            // Pins the last right bound to the exact maximum, removing the drift left by adding
            // fvaluestep repeatedly.
            this.classItems[ClassNum - 1].RightValue = this.MaxValue;
        }

        /// <summary>
        /// 插入数据到列表
        /// </summary>
        private void InsertDataToList()
        {
            if (this.classItems == null)
                return;
            // The change handler is detached while rows are rewritten and reattached at the end,
            // so filling the table does not run the bound-editing logic.
            this.gridView1.CellValueChanged -= new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            string temp = "";
            // The rows are cleared and rebuilt from classItems each time, so the grid shows the
            // stored bounds even after a rejected edit.
            dataTable.Rows.Clear();
            if (Math.Abs(this.MinVlaue - this.MaxValue) > ESP)
            {
                int nStep = 0;
                // k maps a value to a position in the 256-entry table; the text shows each class
                // as a half-open range of positions, truncated toward zero. Example: min 0, max
                // 100, 4 classes gives k = 2.56 and [0,64), [64,128), [128,192).
                double k = 256.0 / (this.MaxValue - this.MinVlaue);
                for (nStep = 0; nStep < this.ClassNum - 1; nStep++)
                {
                    temp = "[";
                    temp += (long)((this.classItems[nStep].LeftValue - this.MinVlaue) * k);
                    temp += ",";
                    temp += (long)((this.classItems[nStep].RightValue - this.MinVlaue) * k);
                    temp += ")";
                    dataTable.Rows.Add(new object[] {nStep,this.classItems[nStep].LeftValue,
						this.classItems[nStep].RightValue,temp, this.classItems[nStep].ItemColor});
                }
                // After the loop nStep is ClassNum - 1, so this adds the last class with a closed
                // range, [192,256] in the example above. With one class the loop is skipped and
                // this is the only row.
                temp = "[";
                temp += (long)((this.classItems[nStep].LeftValue - this.MinVlaue) * k);
                temp += ",";
                temp += (long)((this.classItems[nStep].RightValue - this.MinVlaue) * k);
                temp += "]";
                dataTable.Rows.Add(new object[] {nStep,this.classItems[nStep].LeftValue,
					this.classItems[nStep].RightValue,temp, this.classItems[nStep].ItemColor});
            }
            else
            {
                // An equal range has a single class, forced by the constructors, shown as covering
                // all table positions 0 to 255.
                temp = "[";
                temp += "0";
                temp += ",";
                temp += "255";
                temp += "]";
                dataTable.Rows.Add(new object[] {0,this.classItems[0].LeftValue,
					this.classItems[0].RightValue, temp, this.classItems[0].ItemColor});
            }
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
        }

        /// <summary>
        /// 按分级项填充256色表
        /// </summary>
        private void Stretch()
        {
            // A value v maps to table position (v - min) * 256 / (max - min), rounded to the
            // nearest integer.
            if (Math.Abs(this.MaxValue - this.MinVlaue) > ESP)
            {
                int nStart = 0, nEnd = 0;
                double valuestep = 256.0 / (this.MaxValue - this.MinVlaue);

                for (int nIndex = 0; nIndex < ClassNum; nIndex++)
                {
                    // Each class fills positions from its rounded left bound to its rounded right
                    // bound inclusive, capped to 0..255. Adjacent classes share their boundary
                    // position and the later class overwrites it: 4 even classes over 0-100 fill
                    // 0-64, 64-128, 128-192 and 192-255, so position 64 ends with the second
                    // colour.
                    nStart = Convert.ToInt32((this.classItems[nIndex].LeftValue - this.MinVlaue) * valuestep);
                    nEnd = Convert.ToInt32((this.classItems[nIndex].RightValue - this.MinVlaue) * valuestep);
                    if (nStart < 0)
                        nStart = 0;
                    if (nEnd >= 255)
                        nEnd = 255;
                    for (int nValue = nStart; nValue <= nEnd; nValue++)
                    {
                        this.colors[nValue] = classItems[nIndex].ItemColor;
                    }
                }
                // Positions below the first class's left bound take the first colour; when that
                // bound equals the minimum, nEnd is 0 and nothing is written.
                nEnd = Convert.ToInt32((this.classItems[0].LeftValue - this.MinVlaue) * valuestep);
                if (nEnd > 256)
                    nEnd = 256;
                for (int nValue = 0; nValue < nEnd; nValue++)
                {
                    this.colors[nValue] = classItems[0].ItemColor;
                }
                // Positions after the last class's right bound take the last colour; with that
                // bound at the maximum nStart is 256 and the loop does nothing.
                nStart = Convert.ToInt32((this.classItems[ClassNum - 1].RightValue - this.MinVlaue) * valuestep);
                for (int nValue = nStart + 1; nValue < 256; nValue++)
                {
                    this.colors[nValue] = classItems[ClassNum - 1].ItemColor;
                }
            }
            else
            {
                // An equal range gives the whole table the first class's colour.
                for (int nValue = 0; nValue < 256; nValue++)
                {
                    this.colors[nValue] = classItems[0].ItemColor;
                }
            }
        }

        #endregion
        #region 控件事件响应
        /// <summary>
        /// 响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The button face is overwritten with the start colour so it works as a swatch, and it
            // is redrawn through Refresh after a new start colour is picked.
            Rectangle rect = e.ClipRectangle;
            using (SolidBrush sb = new SolidBrush(StartColor))
                e.Graphics.FillRectangle(sb, rect);
        }

        #endregion

        #region 响应事件

        /// <summary>
        /// Paints the end-colour swatch over its button in the same way.
        /// </summary>
        private void simpleButton2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Rectangle rect = e.ClipRectangle;
            using (SolidBrush sb = new SolidBrush(EndColor))
                e.Graphics.FillRectangle(sb, rect);
        }

        /// <summary>
        /// Only the class-count handler calls Refresh on this button, so this preview is redrawn
        /// explicitly only there.
        /// </summary>
        private void simpleButton5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Rectangle rect = simpleButton5.ClientRectangle;
            // The preview is drawn at one pixel per table entry into a 256 by 16 bitmap, then
            // scaled to the button's client area.
            System.Drawing.Bitmap ColorImage = new Bitmap(256, 16);
            using (Graphics g = Graphics.FromImage(ColorImage))
            {
                for (int nIndex = 0; nIndex < 256; nIndex++)
                {
                    // Each table entry becomes one vertical line, and its pen is disposed right
                    // after drawing.
                    Pen pen = new Pen(colors[nIndex]);
                    g.DrawLine(pen, new System.Drawing.Point(nIndex, 0), new System.Drawing.Point(nIndex, 15));

                    pen.Dispose();
                }
                // The scaled copy stretches each entry to about width / 256 pixels.
                System.Drawing.Bitmap imageShow = new Bitmap(ColorImage, new Size(rect.Width, rect.Height));
                e.Graphics.DrawImage(imageShow, rect.Location);
                imageShow.Dispose();

            }
            ColorImage.Dispose();
        }

        /// <summary>
        /// Rebuilds the classes evenly for the new count with interpolated colours, discarding
        /// bound edits and per-class colour picks.
        /// </summary>
        private void spinEdit1_ValueChanged(object sender, System.EventArgs e)
        {
            this.ClassNum = Convert.ToInt32(spinEdit1.Value);
            textEdit4.Text = ((this.MaxValue - this.MinVlaue) / this.ClassNum).ToString();

            this.classItems = null;
            this.classItems = new ClassItem[this.ClassNum];
            InitColors();
            Stretch();
            // The preview button needs an explicit redraw here; the grid follows its data table
            // when InsertDataToList rewrites it.
            this.simpleButton5.Refresh();
            InsertDataToList();
        }

        /// <summary>
        /// Choosing a start colour re-spreads the gradient and, through InitColors, also resets all
        /// bounds to even widths; cancelling the dialog changes nothing.
        /// </summary>
        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog cdialog = new ColorDialog();
            if (cdialog.ShowDialog() == DialogResult.OK)
            {
                this.StartColor = cdialog.Color;
                this.simpleButton1.Refresh();
                InitColors();
                Stretch();
                InsertDataToList();
            }
            cdialog.Dispose();
            cdialog = null;

        }

        /// <summary>
        /// Same as the start colour handler, for the end colour.
        /// </summary>
        private void simpleButton2_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog cdialog = new ColorDialog();
            if (cdialog.ShowDialog() == DialogResult.OK)
            {
                this.EndColor = cdialog.Color;
                this.simpleButton2.Refresh();
                InitColors();
                Stretch();
                InsertDataToList();
            }
            cdialog.Dispose();
            cdialog = null;

        }

        /// <summary>
        /// Closes the modal dialog with OK.
        /// </summary>
        private void simpleButton3_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes the modal dialog with DialogResult.No.
        /// </summary>
        private void simpleButton4_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // The colour column is painted as a solid block, and marking the event handled stops
            // the grid from drawing the value as text.
            if (e.Column == gridView1.Columns[4])
            {
                // Every row stores a Color in column 4, so the cast holds.
                Color color = (Color)e.CellValue;
                Rectangle rect = e.Bounds;
                using (SolidBrush sb = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(sb, rect);
                    e.Handled = true;
                }
            }
        }

        private void gridControl1_DoubleClick(object sender, System.EventArgs e)
        {
            // The hit test uses the current mouse position in grid coordinates, because the event
            // carries no location.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView1.CalcHitInfo(gridControl1.PointToClient(Control.MousePosition));
            // Only the colour column of a data row is handled; negative row handles are not data
            // rows, and the upper bound keeps the index inside classItems.
            if (hitInfo != null && hitInfo.Column != null && hitInfo.Column.ColumnHandle ==4
                && hitInfo.RowHandle >= 0 && hitInfo.RowHandle < this.classItems.Length)
            {
                ColorDialog dlg = new ColorDialog();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The row handle serves as the class index, which holds because rows are added
                    // in class order and sorting is off. Only this class's colour changes; its
                    // bounds are kept.
                    this.classItems[hitInfo.RowHandle].ItemColor = dlg.Color;
                    Stretch();
                    InsertDataToList();
                }
                dlg.Dispose();
            }


        }

        /// <summary>
        /// Keeps the classes contiguous when a bound is typed: a new left bound also moves the
        /// previous class's right bound, and a new right bound moves the next class's left bound.
        /// Values outside the allowed window are reverted.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.ColumnHandle == 1)
            {
                // The first class's left bound is pinned: any edit is written back to the stored
                // value with the handler detached, so the write does not re-enter.
                if (e.RowHandle == 0)
                {
                    this.gridView1.CellValueChanged -= new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                    this.dataTable.Rows[e.RowHandle][1] = this.classItems[e.RowHandle].LeftValue;
                    this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                }
                else
                {
                    double minvalue = this.MinVlaue;
                    double maxvalue = this.MaxValue;

                    // The edited value is read back from the data table, which already holds it.
                    double fChanged = Convert.ToDouble(dataTable.Rows[e.RowHandle].ItemArray[1].ToString());
                    if (e.RowHandle - 1 >= 0)
                    {
                        // The window runs from the previous class's left bound (at least the
                        // minimum) to this class's right bound (at most the maximum). With 4 even
                        // classes over 0-100, row 2 allows 25 to 75: 40 is accepted and class 1
                        // then ends at 40, while 20 is reverted to 50.
                        minvalue = minvalue > classItems[e.RowHandle - 1].LeftValue ? minvalue : classItems[e.RowHandle - 1].LeftValue;
                    }
                    maxvalue = maxvalue < classItems[e.RowHandle].RightValue ? maxvalue : classItems[e.RowHandle].RightValue;

                    if (fChanged >= minvalue && fChanged <= maxvalue)
                    {
                        classItems[e.RowHandle].LeftValue = fChanged;
                        if (e.RowHandle - 1 >= 0)
                        {
                            this.gridView1.CellValueChanged -= new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                            this.dataTable.Rows[e.RowHandle][2] = fChanged;
                            classItems[e.RowHandle - 1].RightValue = fChanged;
                            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                        }
                        // Stretch and InsertDataToList rebuild the table and every row from the
                        // class items, so the grid shows both changed bounds.
                        Stretch();
                        InsertDataToList();
                    }
                    else
                    {
                        // An out-of-window value is replaced by the stored left bound.
                        this.gridView1.CellValueChanged -= new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                        this.dataTable.Rows[e.RowHandle][1] = this.classItems[e.RowHandle].LeftValue;
                        this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                    }
                }
            }
            if (e.Column.ColumnHandle == 2)
            {
                // The last class's right bound is pinned in the same way as the first left bound.
                if (e.RowHandle == gridView1.RowCount - 1)
                {
                    this.gridView1.CellValueChanged -= new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                    this.dataTable.Rows[e.RowHandle][2] = this.classItems[e.RowHandle].RightValue;
                    this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);

                }
                else
                {
                    double minvalue = this.MinVlaue;
                    double maxvalue = this.MaxValue;

                    double fChanged = Convert.ToDouble(dataTable.Rows[e.RowHandle].ItemArray[2].ToString());
                    if (e.RowHandle + 1 < gridView1.RowCount)
                    {
                        // The window for a right bound runs from this class's left bound (at least
                        // the minimum) to the next class's right bound (at most the maximum); an
                        // accepted value also becomes the next class's left bound.
                        maxvalue = maxvalue < classItems[e.RowHandle + 1].RightValue ? maxvalue : classItems[e.RowHandle + 1].RightValue;
                    }
                    minvalue = minvalue > classItems[e.RowHandle].LeftValue ? minvalue : classItems[e.RowHandle].LeftValue;



                    if (fChanged >= minvalue && fChanged <= maxvalue)
                    {
                        classItems[e.RowHandle].RightValue = fChanged;
                        if (e.RowHandle + 1 < gridView1.RowCount)
                        {
                            this.gridView1.CellValueChanged -= new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                            this.dataTable.Rows[e.RowHandle + 1][1] = fChanged;
                            classItems[e.RowHandle + 1].LeftValue = fChanged;
                            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                        }
                        Stretch();
                        InsertDataToList();
                    }
                    else
                    {
                        this.gridView1.CellValueChanged -= new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                        this.dataTable.Rows[e.RowHandle][2] = this.classItems[e.RowHandle].RightValue;
                        this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                    }
                }
            }
        }

        private void textEdit1_TextChanged(object sender, System.EventArgs e)
        {
            double nNum = 0;
            // A text that is no number (a cleared box) or a minimum equal to or above the maximum
            // (within ESP) is rejected. The old text is restored without re-entering this handler.
            if (!double.TryParse(textEdit1.Text, out nNum) || nNum > this.MaxValue || Math.Abs(nNum - this.MaxValue) < ESP)
            {
                this.textEdit1.Validated -= new System.EventHandler(this.textEdit1_TextChanged);
                this.textEdit1.Text = this.MinVlaue.ToString();
                this.textEdit1.Validated += new System.EventHandler(this.textEdit1_TextChanged);
            }
            else
            {
                // An accepted minimum replaces every class with even bounds over the new range,
                // discarding earlier bound edits.
                this.MinVlaue = nNum;
                double valuestep = (this.MaxValue - this.MinVlaue) / ClassNum;
                double valuestart = this.MinVlaue;
                // Colours are sampled from the current table at positions 0, 256/N, 2*256/N and so
                // on, rounded, so the palette survives the rebuild. For 4 classes the positions
                // are 0, 64, 128 and 192; the last position, 256 - 256/N, is at most 255 because N
                // is at most 256.
                double nstepindex = 256.0 / ClassNum;
                double index = 0;
                for (int nIndex = 0; nIndex < ClassNum; nIndex++)
                {
                    classItems[nIndex] = new ClassItem();

                    classItems[nIndex].ItemColor = colors[Convert.ToInt32(index)];
                    index = index + nstepindex;
                    classItems[nIndex].LeftValue = valuestart;
                    valuestart = valuestart + valuestep;
                    classItems[nIndex].RightValue = valuestart;

                }
                textEdit4.Text = valuestep.ToString();
                // Stretch runs only after sampling, because it overwrites the table the colours
                // were taken from.
                Stretch();
                InsertDataToList();
            }
        }

        private void textEdit2_TextChanged(object sender, System.EventArgs e)
        {
            double nNum = 0;
            // A text that is no number (a cleared box) or a maximum not above the minimum is
            // rejected, and the old text is restored without re-entering this handler.
            if (!double.TryParse(textEdit2.Text, out nNum) || nNum <= this.MinVlaue)
            {
                this.textEdit2.Validated -= new System.EventHandler(this.textEdit2_TextChanged);
                this.textEdit2.Text = this.MaxValue.ToString();
                this.textEdit2.Validated += new System.EventHandler(this.textEdit2_TextChanged);
            }
            else
            {
                // Same rebuild as for a new minimum: even bounds over the new range, with colours
                // resampled from the current table before Stretch overwrites it.
                this.MaxValue = nNum;
                double valuestep = (this.MaxValue - this.MinVlaue) / ClassNum;
                double valuestart = this.MinVlaue;
                double nstepindex = 256.0 / ClassNum;
                double index = 0;
                for (int nIndex = 0; nIndex < ClassNum; nIndex++)
                {
                    classItems[nIndex] = new ClassItem();

                    classItems[nIndex].ItemColor = colors[Convert.ToInt32(index)];
                    index = index + nstepindex;
                    classItems[nIndex].LeftValue = valuestart;
                    valuestart = valuestart + valuestep;
                    classItems[nIndex].RightValue = valuestart;

                }
                textEdit4.Text = valuestep.ToString();
                Stretch();
                InsertDataToList();
            }
        }

        #endregion


    }
}
