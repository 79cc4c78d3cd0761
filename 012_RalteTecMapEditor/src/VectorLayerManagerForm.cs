/*
 * Shows a modal dialog that edits two separate, ordered lists of layer entries, left and right.
 * Each list sits in its own grid, backed by a DataTable with three columns: a GatherClass mode, a
 * name and a URL. The constructor loads both tables through Init. Each button handler serves both
 * panels and picks the left or right table and view by comparing the sender with the left-hand
 * button. Every editing path sets that panel's changed flag. ChangedLayerLeft, ChangedLayerRight
 * and GetLayerItems then expose the result, read back from the table rows in their current order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors.Repository;
using RalteTec.UI.Controls;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
	public class VectorLayerManagerForm : DevExpress.XtraEditors.XtraForm
	{  
        /// <summary>
        /// Data source of the left grid; its row order is the layer order that GetLayerItems
        /// returns.
        /// </summary>
        private DataTable m_TableLayersLeft; // 左面板数据     
        private DataTable m_TableLayersRight;// 右面板数据
        /// <summary>
        /// Only ever set to true inside this form, by any edit to the left panel; nothing here
        /// resets it to false.
        /// </summary>
        private bool m_ChangedLayerLeft;     // 左面板是否已经改变
        private bool m_ChangedLayerRight;    // 右面板是否已经改变
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControlLeft;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddLayerLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteLayerLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClearLayerLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMoveUpLayerLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMoveDownLayerLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraGrid.GridControl gridControlRight;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddLayerRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteLayerRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClearLayerRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMoveUpLayerRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMoveDownLayerRight;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;

        /// <summary>
        /// The combo items are added before Init binds each combo to column 0. The change handlers
        /// are attached only after both tables are filled.
        /// </summary>
        public VectorLayerManagerForm(Document doc,List<LayerItem> layerItemsLeft, List<LayerItem> layerItemsRight)
		{
            InitializeComponent();

            // 初始化下拉列表
            repositoryItemComboBox1.Items.Add(new GatherClass(GatherEnum.Gather));
            // Each panel has its own RepositoryItemComboBox, so both get the same three choices.
            repositoryItemComboBox1.Items.Add(new GatherClass(GatherEnum.Visible));
            repositoryItemComboBox1.Items.Add(new GatherClass(GatherEnum.UnVisible));

            repositoryItemComboBox2.Items.Add(new GatherClass(GatherEnum.Gather));
            repositoryItemComboBox2.Items.Add(new GatherClass(GatherEnum.Visible));
            repositoryItemComboBox2.Items.Add(new GatherClass(GatherEnum.UnVisible));
           
            // 初始化左表格
            Init(ref m_TableLayersLeft,gridControlLeft,gridViewLeft,layerItemsLeft,repositoryItemComboBox1);

            // 初始化右表格
            Init(ref m_TableLayersRight,gridControlRight,gridViewRight,layerItemsRight,repositoryItemComboBox2);

            // 下拉列表选择事件
            this.repositoryItemComboBox1.SelectedIndexChanged += new EventHandler(repositoryItemComboBox1_SelectedIndexChanged);
            this.repositoryItemComboBox2.SelectedIndexChanged += new EventHandler(repositoryItemComboBox2_SelectedIndexChanged);

            // 单元格编辑事件
            this.gridViewLeft.CellValueChanged += delegate { m_ChangedLayerLeft = true; };
            this.gridViewRight.CellValueChanged += delegate { m_ChangedLayerRight = true; };

        }

        private void repositoryItemComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a value from the combo box marks the panel as changed even when the same
            // value is picked again. Editing a name by typing sets this flag through the grid's CellValueChanged.
            m_ChangedLayerLeft = true;
        }

        /// <summary>
        /// Right-panel counterpart of the left combo handler: any pick in the right panel's mode
        /// column marks it as changed.
        /// </summary>
        private void repositoryItemComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ChangedLayerRight = true;
        }

        //初始化控件
        private void Init(ref DataTable dataTable, DevExpress.XtraGrid.GridControl gridControl,DevExpress.XtraGrid.Views.Grid.GridView gridView,List<LayerItem> layerItems,RepositoryItemComboBox repositoryItemComboBox)
        {
            // The new table is handed back through ref, so the caller's field and the grid's
            // DataSource are the same object. Columns are read by position (0 mode, 1 name, 2 URL)
            // in GetLayerItems and the move handlers, so this order must stay. The grid creates
            // its columns on binding, which is why Columns[0..2] can be used right after.
            dataTable = new DataTable();
            dataTable.Columns.Add(Resources.String_WhetherGather, typeof(GatherClass));   
            dataTable.Columns.Add(Resources.String_LayerNameEx, typeof(string));
            dataTable.Columns.Add(Resources.String_LayerUrl, typeof(string));
            
            gridControl.DataSource = dataTable;

            gridView.Columns[0].OptionsColumn.AllowEdit = true;
            gridView.Columns[1].OptionsColumn.AllowEdit = true;
            gridView.Columns[2].OptionsColumn.AllowEdit = false;

            gridView.Columns[0].ColumnEdit = repositoryItemComboBox;

            gridView.Columns[0].Width = 10;
            gridView.Columns[1].Width = 10;

            // A null list is allowed and yields an empty table with the columns already in place.
            if (layerItems != null)
            {
                DataRow row;
                foreach (LayerItem layerItem in layerItems)
                {
                    row = dataTable.NewRow();
                    // Each row gets its own GatherClass wrapper around the item's enum, so the
                    // combo editor can show and replace it.
                    row.ItemArray = new object[] { new GatherClass(layerItem.GatherEnum), layerItem.LayerName, layerItem.LayerUrl };
                    dataTable.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// 左表格数据是否改变
        /// </summary>
        public bool ChangedLayerLeft
        {
            get { return m_ChangedLayerLeft; }
        }

        /// <summary>
        /// 右表格数据是否改变
        /// </summary>
        public bool ChangedLayerRight
        {
            get { return m_ChangedLayerRight; }
        }

        /// <summary>
        /// 获取图层展示方式
        /// </summary>
        /// <returns></returns>
        public List<LayerItem> GetLayerItems(bool isLeft)
        {
            // Rows are read in table order. Moving a layer swaps cell contents, so the order seen
            // in the grid is the order returned.
            DataTable layerTable = isLeft ? m_TableLayersLeft : m_TableLayersRight;
            List<LayerItem> layerItems = new List<LayerItem>();
            
            foreach (DataRow row in layerTable.Rows)
            {
                object[] items = row.ItemArray;
                // Rows created by this form always hold a GatherClass in column 0, which the cast
                // relies on. Name and URL use 'as string', so a DBNull cell becomes null instead
                // of throwing.
                layerItems.Add(new LayerItem(items[1] as string, items[2] as string, ((GatherClass)items[0]).GatherEnum));                
            }

            return layerItems;
        }

        // 添加图层
        private void simpleButtonAddLayer_Click(object sender, EventArgs e)
        {
            GDBOpenFileDialog openFile = new GDBOpenFileDialog();
            // The filter joins a resource label with a fixed pattern list and the extra filter
            // from CommMethods.ReadInFilterAndRcat.
            openFile.Filter = Resources.String_RalteTecFile + "|sfclsp;sfclsl;sfclsr;acls;ncls;mapset;ras;rcat;*.wt;*.wl;*.wp;*.msi;*.hdf;*.tdf|" + CommMethods.ReadInFilterAndRcat();
            openFile.Multiselect = true;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // Any sender other than the left Add button is treated as the right panel.
                DataTable layerTable = sender == simpleButtonAddLayerLeft ? m_TableLayersLeft : m_TableLayersRight;
                DevExpress.XtraGrid.Views.Grid.GridView gridView = sender == simpleButtonAddLayerLeft ? gridViewLeft : gridViewRight;

                foreach (string fileName in openFile.FileNames)
                {
                    string layerName = fileName.ToLower().StartsWith("gdbp://") ? fileName.Substring(fileName.LastIndexOf('/') + 1) : Path.GetFileNameWithoutExtension(fileName);
                    string layerUrl = fileName;

                    // 新增行
                    DataRow row = layerTable.NewRow();
                    // New layers always start as Visible; the full selected path is kept as the
                    // URL.
                    row.ItemArray = new object[] { new GatherClass(GatherEnum.Visible), layerName, layerUrl };
                    layerTable.Rows.Add(row);

                    // Takes the table index of the row just added, turns it into a grid handle,
                    // then focuses and selects only that row. After a multi-file add, the last
                    // file stays selected.
                    int rowHandle = gridView.GetRowHandle(layerTable.Rows.Count-1);
                    gridView.FocusedRowHandle = rowHandle;
                    gridView.ClearSelection();
                    gridView.SelectRow(rowHandle);

                    if(gridView == gridViewLeft)
                    {
                        m_ChangedLayerLeft = true;
                    }
                    else
                    {
                        m_ChangedLayerRight = true;
                    }
                }
            }
            // The dialog is disposed whether or not the user confirmed.
            openFile.Dispose();    
        }

        // 删除图层
        private void simpleButtonDeleteLayer_Click(object sender, EventArgs e)
        {
            DataTable layerTable = sender == simpleButtonDeleteLayerLeft ? m_TableLayersLeft : m_TableLayersRight;
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender == simpleButtonDeleteLayerLeft ? gridViewLeft : gridViewRight;

            // Suspends grid refresh while several rows are removed; EndDataUpdate below resumes
            // it.
            gridView.BeginDataUpdate();

            // Rows are collected first because removing a row would shift the handles of the rows
            // still to be read. Negative handles are skipped, since they are not data rows.
            List<DataRow> rows = new List<DataRow>();
            int[] selectedRows = gridView.GetSelectedRows();
            foreach (int selectedRow in selectedRows)
            {
                if (selectedRow >= 0)
                {
                    rows.Add(gridView.GetDataRow(selectedRow));
                }
            }

            foreach (DataRow row in rows)
            {
                // Removes only rows still found in this panel's table, and sets the flag once per
                // row removed.
                int nIndex = layerTable.Rows.IndexOf(row);

                if (nIndex >= 0)
                {
                    layerTable.Rows.Remove(row);

                    if (gridView == gridViewLeft)
                    {
                        m_ChangedLayerLeft = true;
                    }
                    else
                    {
                        m_ChangedLayerRight = true;
                    }
                }
            }              
            
            gridView.EndDataUpdate();
            
        }

        // 清空所有
        private void simpleButtonClearLayer_Click(object sender, EventArgs e)
        {
            DataTable layerTable = sender == simpleButtonClearLayerLeft ? m_TableLayersLeft : m_TableLayersRight;
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender == simpleButtonClearLayerLeft ? gridViewLeft : gridViewRight;

            // The flag is set only if there was something to clear; clearing an empty table leaves
            // it unchanged.
            if (layerTable.Rows.Count > 0)
            {
                if (gridView == gridViewLeft)
                {
                    m_ChangedLayerLeft = true;
                }
                else
                {
                    m_ChangedLayerRight = true;
                }
            }
            gridView.BeginDataUpdate();
            layerTable.Rows.Clear();
            gridView.EndDataUpdate();
        }

        // 上移
        private void simpleButtonMoveUpLayer_Click(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender == simpleButtonMoveUpLayerLeft ? gridViewLeft : gridViewRight;

            // Sorting and grouping are turned off in InitializeComponent, and the handle is used
            // as the row position. Handle 0 is the top row, so ">= 1" excludes the first row and
            // the negative handle seen when no row has focus.
            int rowCurr = gridView.FocusedRowHandle;

            if (rowCurr >= 1)
            {
                // Rows are not moved; their three cell values are swapped, and all six are read
                // before any write. Example: rows A, B, C with B focused (handle 1): row 0 becomes
                // B, row 1 becomes A, and focus and selection follow B to handle 0.
                object objCurrGather = gridView.GetRowCellValue(rowCurr, gridView.Columns[0]);
                object objCurrName = gridView.GetRowCellValue(rowCurr, gridView.Columns[1]);
                object objCurrLayerUrl = gridView.GetRowCellValue(rowCurr, gridView.Columns[2]);

                object objPreGather = gridView.GetRowCellValue(rowCurr - 1, gridView.Columns[0]);
                object objPreName = gridView.GetRowCellValue(rowCurr - 1, gridView.Columns[1]);
                object objPreLayerUrl = gridView.GetRowCellValue(rowCurr - 1, gridView.Columns[2]);

                // 前一行模式设置为当前行模式
                gridView.SetRowCellValue(rowCurr - 1, gridView.Columns[0], objCurrGather);
                gridView.SetRowCellValue(rowCurr - 1, gridView.Columns[1], objCurrName);
                gridView.SetRowCellValue(rowCurr - 1, gridView.Columns[2], objCurrLayerUrl);

                // 当前行模式设置为前行模式
                gridView.SetRowCellValue(rowCurr, gridView.Columns[0], objPreGather);
                gridView.SetRowCellValue(rowCurr, gridView.Columns[1], objPreName);
                gridView.SetRowCellValue(rowCurr, gridView.Columns[2], objPreLayerUrl);

                // 设置当前焦点行
                gridView.FocusedRowHandle = rowCurr - 1;
                gridView.ClearSelection();
                gridView.SelectRow(rowCurr - 1);

                if (gridView == gridViewLeft)
                {
                    m_ChangedLayerLeft = true;
                }
                else
                {
                    m_ChangedLayerRight = true;
                }   
            }
        }

        // 下移
        private void simpleButtonMoveDownLayer_Click(object sender, EventArgs e)
        {
            DataTable layerTable = sender == simpleButtonMoveDownLayerLeft ? m_TableLayersLeft : m_TableLayersRight;
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender == simpleButtonMoveDownLayerLeft ? gridViewLeft : gridViewRight;

            int rowCurr = gridView.FocusedRowHandle;

            // The upper bound comes from the table's row count. With 3 rows, handles 0 and 1 can
            // move down, but handle 2, the last row, cannot.
            if (rowCurr >= 0 && rowCurr < layerTable.Rows.Count - 1)
            {
                object objCurrGather = gridView.GetRowCellValue(rowCurr, gridView.Columns[0]);
                object objCurrName = gridView.GetRowCellValue(rowCurr, gridView.Columns[1]);
                object objCurrLayerUrl = gridView.GetRowCellValue(rowCurr, gridView.Columns[2]);

                object objAfterGather = gridView.GetRowCellValue(rowCurr + 1, gridView.Columns[0]);
                object objAfterName = gridView.GetRowCellValue(rowCurr + 1, gridView.Columns[1]);
                object objAfterLayerUrl = gridView.GetRowCellValue(rowCurr + 1, gridView.Columns[2]);

                // 后一行模式设置为当前行模式
                gridView.SetRowCellValue(rowCurr + 1, gridView.Columns[0], objCurrGather);
                gridView.SetRowCellValue(rowCurr + 1, gridView.Columns[1], objCurrName);
                gridView.SetRowCellValue(rowCurr + 1, gridView.Columns[2], objCurrLayerUrl);

                // 当前行模式设置为后行模式
                gridView.SetRowCellValue(rowCurr, gridView.Columns[0], objAfterGather);
                gridView.SetRowCellValue(rowCurr, gridView.Columns[1], objAfterName);
                gridView.SetRowCellValue(rowCurr, gridView.Columns[2], objAfterLayerUrl);

                // Focus and a single selection follow the moved layer, so repeated clicks keep
                // moving the same entry.
                gridView.FocusedRowHandle = rowCurr + 1;
                gridView.ClearSelection();
                gridView.SelectRow(rowCurr + 1);

                if (gridView == gridViewLeft)
                {
                    m_ChangedLayerLeft = true;
                }
                else
                {
                    m_ChangedLayerRight = true;
                }
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        { 
            // Setting DialogResult on a modal form closes it. OK is also the AcceptButton, so
            // Enter triggers this path.
            this.DialogResult = DialogResult.OK;           
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the
            // CancelButton, so Esc closes the form the same way.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the DataTables are left to the base
			// disposal and the garbage collector.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds both panels from localized resources through ApplyResources, so text, sizes and
		/// positions come from the resource file. The left and right button of each kind share one
		/// Click handler, which tells them apart by sender. Both views turn off sorting, filtering,
		/// grouping and column moving, which keeps handles matching table order, and they allow
		/// multi-select for Delete. The combos turn off text entry, so only listed modes can be
		/// chosen.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VectorLayerManagerForm));
            this.gridControlLeft = new DevExpress.XtraGrid.GridControl();
            this.gridViewLeft = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemComboBox1 = new RepositoryItemComboBox();
            this.simpleButtonAddLayerLeft = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDeleteLayerLeft = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClearLayerLeft = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMoveUpLayerLeft = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMoveDownLayerLeft = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlRight = new DevExpress.XtraGrid.GridControl();
            this.gridViewRight = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemComboBox2 = new RepositoryItemComboBox();
            this.simpleButtonAddLayerRight = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDeleteLayerRight = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClearLayerRight = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMoveUpLayerRight = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMoveDownLayerRight = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlLeft
            // 
            resources.ApplyResources(this.gridControlLeft, "gridControlLeft");
            // 
            // 
            // 
            this.gridControlLeft.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlLeft.EmbeddedNavigator.AccessibleDescription");
            this.gridControlLeft.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlLeft.EmbeddedNavigator.AccessibleName");
            this.gridControlLeft.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControlLeft.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControlLeft.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlLeft.EmbeddedNavigator.Anchor")));
            this.gridControlLeft.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlLeft.EmbeddedNavigator.BackgroundImage")));
            this.gridControlLeft.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControlLeft.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControlLeft.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlLeft.EmbeddedNavigator.ImeMode")));
            this.gridControlLeft.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlLeft.EmbeddedNavigator.TextLocation")));
            this.gridControlLeft.EmbeddedNavigator.ToolTip = resources.GetString("gridControlLeft.EmbeddedNavigator.ToolTip");
            this.gridControlLeft.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlLeft.EmbeddedNavigator.ToolTipIconType")));
            this.gridControlLeft.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlLeft.EmbeddedNavigator.ToolTipTitle");
            this.gridControlLeft.MainView = this.gridViewLeft;
            this.gridControlLeft.Name = "gridControlLeft";
            this.gridControlLeft.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.gridControlLeft.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLeft});
            // 
            // gridViewLeft
            // 
            resources.ApplyResources(this.gridViewLeft, "gridViewLeft");
            this.gridViewLeft.GridControl = this.gridControlLeft;
            this.gridViewLeft.Name = "gridViewLeft";
            this.gridViewLeft.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewLeft.OptionsCustomization.AllowFilter = false;
            this.gridViewLeft.OptionsCustomization.AllowGroup = false;
            this.gridViewLeft.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewLeft.OptionsCustomization.AllowSort = false;
            this.gridViewLeft.OptionsMenu.EnableColumnMenu = false;
            this.gridViewLeft.OptionsMenu.EnableFooterMenu = false;
            this.gridViewLeft.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewLeft.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewLeft.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridViewLeft.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridViewLeft.OptionsSelection.MultiSelect = true;
            this.gridViewLeft.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // simpleButtonAddLayerLeft
            // 
            resources.ApplyResources(this.simpleButtonAddLayerLeft, "simpleButtonAddLayerLeft");
            this.simpleButtonAddLayerLeft.Name = "simpleButtonAddLayerLeft";
            this.simpleButtonAddLayerLeft.Click += new System.EventHandler(this.simpleButtonAddLayer_Click);
            // 
            // simpleButtonDeleteLayerLeft
            // 
            resources.ApplyResources(this.simpleButtonDeleteLayerLeft, "simpleButtonDeleteLayerLeft");
            this.simpleButtonDeleteLayerLeft.Name = "simpleButtonDeleteLayerLeft";
            this.simpleButtonDeleteLayerLeft.Click += new System.EventHandler(this.simpleButtonDeleteLayer_Click);
            // 
            // simpleButtonClearLayerLeft
            // 
            resources.ApplyResources(this.simpleButtonClearLayerLeft, "simpleButtonClearLayerLeft");
            this.simpleButtonClearLayerLeft.Name = "simpleButtonClearLayerLeft";
            this.simpleButtonClearLayerLeft.Click += new System.EventHandler(this.simpleButtonClearLayer_Click);
            // 
            // simpleButtonMoveUpLayerLeft
            // 
            resources.ApplyResources(this.simpleButtonMoveUpLayerLeft, "simpleButtonMoveUpLayerLeft");
            this.simpleButtonMoveUpLayerLeft.Name = "simpleButtonMoveUpLayerLeft";
            this.simpleButtonMoveUpLayerLeft.Click += new System.EventHandler(this.simpleButtonMoveUpLayer_Click);
            // 
            // simpleButtonMoveDownLayerLeft
            // 
            resources.ApplyResources(this.simpleButtonMoveDownLayerLeft, "simpleButtonMoveDownLayerLeft");
            this.simpleButtonMoveDownLayerLeft.Name = "simpleButtonMoveDownLayerLeft";
            this.simpleButtonMoveDownLayerLeft.Click += new System.EventHandler(this.simpleButtonMoveDownLayer_Click);
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // gridControlRight
            // 
            resources.ApplyResources(this.gridControlRight, "gridControlRight");
            // 
            // 
            // 
            this.gridControlRight.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlRight.EmbeddedNavigator.AccessibleDescription");
            this.gridControlRight.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlRight.EmbeddedNavigator.AccessibleName");
            this.gridControlRight.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControlRight.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControlRight.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlRight.EmbeddedNavigator.Anchor")));
            this.gridControlRight.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlRight.EmbeddedNavigator.BackgroundImage")));
            this.gridControlRight.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControlRight.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControlRight.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlRight.EmbeddedNavigator.ImeMode")));
            this.gridControlRight.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlRight.EmbeddedNavigator.TextLocation")));
            this.gridControlRight.EmbeddedNavigator.ToolTip = resources.GetString("gridControlRight.EmbeddedNavigator.ToolTip");
            this.gridControlRight.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlRight.EmbeddedNavigator.ToolTipIconType")));
            this.gridControlRight.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlRight.EmbeddedNavigator.ToolTipTitle");
            this.gridControlRight.MainView = this.gridViewRight;
            this.gridControlRight.Name = "gridControlRight";
            this.gridControlRight.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox2});
            this.gridControlRight.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRight});
            // 
            // gridViewRight
            // 
            resources.ApplyResources(this.gridViewRight, "gridViewRight");
            this.gridViewRight.GridControl = this.gridControlRight;
            this.gridViewRight.Name = "gridViewRight";
            this.gridViewRight.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewRight.OptionsCustomization.AllowFilter = false;
            this.gridViewRight.OptionsCustomization.AllowGroup = false;
            this.gridViewRight.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewRight.OptionsCustomization.AllowSort = false;
            this.gridViewRight.OptionsMenu.EnableColumnMenu = false;
            this.gridViewRight.OptionsMenu.EnableFooterMenu = false;
            this.gridViewRight.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewRight.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewRight.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridViewRight.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridViewRight.OptionsSelection.MultiSelect = true;
            this.gridViewRight.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemComboBox2
            // 
            resources.ApplyResources(this.repositoryItemComboBox2, "repositoryItemComboBox2");
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox2.Buttons"))))});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // simpleButtonAddLayerRight
            // 
            resources.ApplyResources(this.simpleButtonAddLayerRight, "simpleButtonAddLayerRight");
            this.simpleButtonAddLayerRight.Name = "simpleButtonAddLayerRight";
            this.simpleButtonAddLayerRight.Click += new System.EventHandler(this.simpleButtonAddLayer_Click);
            // 
            // simpleButtonDeleteLayerRight
            // 
            resources.ApplyResources(this.simpleButtonDeleteLayerRight, "simpleButtonDeleteLayerRight");
            this.simpleButtonDeleteLayerRight.Name = "simpleButtonDeleteLayerRight";
            this.simpleButtonDeleteLayerRight.Click += new System.EventHandler(this.simpleButtonDeleteLayer_Click);
            // 
            // simpleButtonClearLayerRight
            // 
            resources.ApplyResources(this.simpleButtonClearLayerRight, "simpleButtonClearLayerRight");
            this.simpleButtonClearLayerRight.Name = "simpleButtonClearLayerRight";
            this.simpleButtonClearLayerRight.Click += new System.EventHandler(this.simpleButtonClearLayer_Click);
            // 
            // simpleButtonMoveUpLayerRight
            // 
            resources.ApplyResources(this.simpleButtonMoveUpLayerRight, "simpleButtonMoveUpLayerRight");
            this.simpleButtonMoveUpLayerRight.Name = "simpleButtonMoveUpLayerRight";
            this.simpleButtonMoveUpLayerRight.Click += new System.EventHandler(this.simpleButtonMoveUpLayer_Click);
            // 
            // simpleButtonMoveDownLayerRight
            // 
            resources.ApplyResources(this.simpleButtonMoveDownLayerRight, "simpleButtonMoveDownLayerRight");
            this.simpleButtonMoveDownLayerRight.Name = "simpleButtonMoveDownLayerRight";
            this.simpleButtonMoveDownLayerRight.Click += new System.EventHandler(this.simpleButtonMoveDownLayer_Click);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.gridControlLeft);
            this.groupControl1.Controls.Add(this.simpleButtonAddLayerLeft);
            this.groupControl1.Controls.Add(this.simpleButtonDeleteLayerLeft);
            this.groupControl1.Controls.Add(this.simpleButtonClearLayerLeft);
            this.groupControl1.Controls.Add(this.simpleButtonMoveUpLayerLeft);
            this.groupControl1.Controls.Add(this.simpleButtonMoveDownLayerLeft);
            this.groupControl1.Name = "groupControl1";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.gridControlRight);
            this.groupControl2.Controls.Add(this.simpleButtonAddLayerRight);
            this.groupControl2.Controls.Add(this.simpleButtonDeleteLayerRight);
            this.groupControl2.Controls.Add(this.simpleButtonMoveDownLayerRight);
            this.groupControl2.Controls.Add(this.simpleButtonClearLayerRight);
            this.groupControl2.Controls.Add(this.simpleButtonMoveUpLayerRight);
            this.groupControl2.Name = "groupControl2";
            // 
            // VectorLayerManagerForm
            // 
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VectorLayerManagerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
