// Stands in for DevExpress.XtraGrid.Views.Grid.GridView on WinForms: a facade over the GridControl's DataGridView (a row handle is a row index).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        const int InvalidRowHandle = int.MinValue;
        DataGridView hooked;
        int focusedRow = InvalidRowHandle;
        Control activeEditor;
        int activeRow;
        GridColumn activeColumn;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView = new GridOptionsView { View = this };
            OptionsBehavior = new GridOptionsBehavior { View = this };
            OptionsSelection = new GridOptionsSelection { View = this };
            SortInfo = new GridColumnSortInfoCollection { View = this };
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsLayout OptionsLayout { get; } = new GridOptionsLayout();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public GridColumnSortInfoCollection SortInfo { get; }
        public BorderStyles BorderStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string GroupPanelText { get; set; }
        public string NewItemRowText { get; set; }
        public string ChildGridLevelName { get; set; }
        public int DetailHeight { get; set; }
        public int GroupCount { get; set; }

        public int IndicatorWidth
        {
            get { return Grid?.RowHeadersWidth ?? -1; }
            set { if (Grid != null && value > 3) Grid.RowHeadersWidth = value; }
        }

        DataGridView Grid { get { return GridControl?.Grid; } }

        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CancelEventHandler ShowingEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event RowAllowEventHandler BeforeLeaveRow;
        // Raised for a group's caption: the grouped column, kept first and sorted, shows it on the group's first row.
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;

        // ---- binding and columns -------------------------------------------------------------

        PropertyDescriptorCollection Fields
        {
            get { return Manager?.GetItemProperties() ?? new PropertyDescriptorCollection(null); }
        }

        internal override void OnDataSourceChanged()
        {
            Hook();
            if (Columns.Count == 0 && GridControl?.DataSource != null)
            {
                int i = 0;
                foreach (PropertyDescriptor p in Fields)
                    Columns.Add(new GridColumn { Name = "col" + p.Name, FieldName = p.Name, Caption = p.DisplayName, VisibleIndex = i++ });
            }
            OnColumnsChanged();
        }

        // Builds the DataGridView columns from the visible GridColumns.
        internal void OnColumnsChanged()
        {
            DataGridView g = Grid;
            if (g == null || GridControl.MainView != this) return;
            PropertyDescriptorCollection fields = Fields;
            g.Columns.Clear();
            IEnumerable<GridColumn> shown = Columns.Where(c => c.Visible)
                .OrderBy(c => c.GroupIndex < 0 ? 1 : 0).ThenBy(c => c.VisibleIndex);
            foreach (GridColumn c in shown)
            {
                Type type = c.FieldName == null ? null : fields.Find(c.FieldName, true)?.PropertyType;
                DataGridViewColumn dc;
                if (c.ColumnEdit is RepositoryItemCheckEdit || type == typeof(bool)) dc = new DataGridViewCheckBoxColumn();
                else if (c.ColumnEdit is RepositoryItemPictureEdit || (type != null && typeof(Image).IsAssignableFrom(type))) dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                else dc = new DataGridViewTextBoxColumn();
                dc.DataPropertyName = c.FieldName;
                dc.Name = c.Name;
                dc.HeaderText = c.Caption ?? c.FieldName;
                dc.Width = Math.Max(c.Width, 5);
                dc.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                dc.Tag = c;
                dc.SortMode = c.OptionsColumn.AllowSort != DefaultBoolean.False ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                if (c.AppearanceCell.Options.UseTextOptions)
                    dc.DefaultCellStyle.Alignment = c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                        : c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                g.Columns.Add(dc);
            }
            GridColumn groupBy = Columns.FirstOrDefault(c => c.GroupIndex >= 0 && c.Visible);
            if (groupBy != null && g.DataSource != null) g.Sort(g.Columns[0], ListSortDirection.Ascending);
            ApplySort();
            ApplyOptions();
        }

        internal DataGridViewColumn GridColumnOf(GridColumn column)
        {
            return Grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
        }

        GridColumn ColumnAt(int index)
        {
            return index >= 0 && Grid != null && index < Grid.Columns.Count ? Grid.Columns[index].Tag as GridColumn : null;
        }

        internal void ApplyOptions()
        {
            DataGridView g = Grid;
            if (g == null) return;
            g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }

        internal void ApplySort()
        {
            DataGridView g = Grid;
            GridColumnSortInfo sort = SortInfo.FirstOrDefault();
            DataGridViewColumn dc = sort == null ? null : GridColumnOf(sort.Column);
            if (dc != null && g.DataSource != null && sort.SortOrder != DevExpress.Data.ColumnSortOrder.None)
                g.Sort(dc, sort.SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        void Hook()
        {
            DataGridView g = Grid;
            if (g == null || g == hooked) return;
            hooked = g;
            g.CurrentCellChanged += (s, e) => OnCurrentCellChanged();
            g.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex >= 0 && ColumnAt(e.ColumnIndex) is GridColumn c)
                    CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, c, g.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            };
            g.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            g.RowValidating += (s, e) =>
            {
                RowAllowEventArgs a = new RowAllowEventArgs(e.RowIndex);
                BeforeLeaveRow?.Invoke(this, a);
                e.Cancel = !a.Allow;
            };
            g.CellBeginEdit += (s, e) => OnCellBeginEdit(e);
            g.CellFormatting += (s, e) => FormatCell(e);
            g.CellPainting += (s, e) => PaintCell(e);
            g.RowPostPaint += (s, e) => PaintIndicator(e);
            g.RowPrePaint += (s, e) => ApplyConditions(e.RowIndex);
            g.DataError += (s, e) => e.ThrowException = false;
            g.Scroll += (s, e) => CloseEditor();
        }

        void OnCurrentCellChanged()
        {
            int row = Grid.CurrentCell?.RowIndex ?? InvalidRowHandle;
            if (row == focusedRow) return;
            int old = focusedRow;
            focusedRow = row;
            CloseEditor();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, row));
        }

        // ---- rows and values -----------------------------------------------------------------

        bool IsValid(int rowHandle) { return Grid != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count; }

        public int RowCount { get { return Grid?.Rows.Count ?? 0; } }

        public int FocusedRowHandle
        {
            get { return Grid?.CurrentCell?.RowIndex ?? InvalidRowHandle; }
            set
            {
                if (!IsValid(value)) return;
                DataGridViewCell cell = Grid.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) Grid.CurrentCell = cell;
            }
        }

        public GridColumn FocusedColumn
        {
            get { return ColumnAt(Grid?.CurrentCell?.ColumnIndex ?? -1); }
            set
            {
                DataGridViewColumn dc = GridColumnOf(value);
                if (dc != null && IsValid(FocusedRowHandle)) Grid.CurrentCell = Grid.Rows[FocusedRowHandle].Cells[dc.Index];
            }
        }

        public object GetRow(int rowHandle) { return IsValid(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null; }
        public DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as DataRowView)?.Row; }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetRowCellValue(rowHandle, column?.FieldName); }

        object GetRowCellValue(int rowHandle, string fieldName)
        {
            object item = GetRow(rowHandle);
            if (item != null) return Fields.Find(fieldName, true)?.GetValue(item);
            DataGridViewColumn dc = GridColumnOf(Columns[fieldName]);
            return dc != null && IsValid(rowHandle) ? Grid.Rows[rowHandle].Cells[dc.Index].Value : null;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsValid(rowHandle) || column == null) return;
            object item = GetRow(rowHandle);
            if (item != null)
            {
                Fields.Find(column.FieldName, true)?.SetValue(item, value ?? DBNull.Value);
                (item as IEditableObject)?.EndEdit();
                Grid.InvalidateRow(rowHandle);
            }
            else if (GridColumnOf(column) is DataGridViewColumn dc)
                Grid.Rows[rowHandle].Cells[dc.Index].Value = value;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, Columns[fieldName], value); }

        CurrencyManager Manager
        {
            get { GridControl g = GridControl; return g?.DataSource == null ? null : Grid.BindingContext[g.DataSource, Grid.DataMember] as CurrencyManager; }
        }

        // The row handle of the item at a position of the data source.
        public int GetRowHandle(int dataSourceIndex)
        {
            IList list = Manager?.List;
            if (list == null || dataSourceIndex < 0 || dataSourceIndex >= list.Count) return InvalidRowHandle;
            object item = list[dataSourceIndex];
            for (int i = 0; i < Grid.Rows.Count; i++)
                if (Equals(Grid.Rows[i].DataBoundItem, item)) return i;
            return InvalidRowHandle;
        }

        public void DeleteRow(int rowHandle)
        {
            object item = GetRow(rowHandle);
            CurrencyManager cm = Manager;
            if (item == null || cm == null) return;
            int index = cm.List.IndexOf(item);
            if (index >= 0) cm.RemoveAt(index);
        }

        public void DeleteSelectedRows()
        {
            foreach (int h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h);
        }

        public void RefreshData() { Manager?.Refresh(); Grid?.Invalidate(); }
        public void RefreshRow(int rowHandle) { if (IsValid(rowHandle)) Grid.InvalidateRow(rowHandle); }
        public void BestFitColumns() { Grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }

        public void BeginUpdate() { Grid?.SuspendLayout(); }
        public void EndUpdate() { Grid?.ResumeLayout(); Grid?.Invalidate(); }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { RefreshData(); EndUpdate(); }

        // Rows are not shown grouped or with detail views, so there are no group rows or child rows.
        public bool IsGroupRow(int rowHandle) { return false; }
        public int GetChildRowCount(int rowHandle) { return 0; }
        public int GetChildRowHandle(int rowHandle, int childIndex) { return InvalidRowHandle; }
        public void ExpandAllGroups() { }
        public void CollapseAllDetails() { }
        public void ExpandMasterRow(int rowHandle) { }

        // ---- selection -------------------------------------------------------------------------

        public bool IsMultiSelect { get { return OptionsSelection.MultiSelect; } }

        public int[] GetSelectedRows()
        {
            if (Grid == null) return new int[0];
            int[] rows = Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return rows.Length == 0 && IsValid(FocusedRowHandle) ? new[] { FocusedRowHandle } : rows;
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public void SelectRow(int rowHandle) { if (IsValid(rowHandle)) Grid.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (IsValid(rowHandle)) Grid.Rows[rowHandle].Selected = false; }
        public void ClearSelection() { Grid?.ClearSelection(); }
        public void BeginSelection() { }
        public void EndSelection() { }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            if (Grid == null) return new GridHitInfo(InvalidRowHandle, null, false);
            DataGridView.HitTestInfo hit = Grid.HitTest(pt.X, pt.Y);
            return new GridHitInfo(hit.RowIndex >= 0 ? hit.RowIndex : InvalidRowHandle, ColumnAt(hit.ColumnIndex), hit.Type == DataGridViewHitTestType.Cell);
        }

        // ---- in-place editors ------------------------------------------------------------------

        void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            CancelEventArgs showing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (showing.Cancel) { e.Cancel = true; return; }
            if (column?.ColumnEdit == null || column.ColumnEdit is RepositoryItemCheckEdit) return;
            e.Cancel = true;
            ShowEditor(e.RowIndex, column);
        }

        // Shows the column's repository editor over the cell; its value is posted when it closes.
        void ShowEditor(int row, GridColumn column)
        {
            CloseEditor();
            Control editor = column.ColumnEdit.CreateEditor();
            if (editor == null) return;
            activeEditor = editor;
            activeRow = row;
            activeColumn = column;
            editor.Bounds = Grid.GetCellDisplayRectangle(GridColumnOf(column).Index, row, false);
            Grid.Controls.Add(editor);
            RepositoryItem.SetEditValue(editor, GetRowCellValue(row, column));
            editor.Leave += (s, e) => CloseEditor();
            editor.Focus();
        }

        public void CloseEditor()
        {
            Control editor = activeEditor;
            if (editor == null) return;
            activeEditor = null;
            BaseContainerValidateEditorEventArgs v = new BaseContainerValidateEditorEventArgs(RepositoryItem.GetEditValue(editor));
            ValidatingEditor?.Invoke(this, v);
            if (v.Valid) SetRowCellValue(activeRow, activeColumn, v.Value);
            Grid.Controls.Remove(editor);
            editor.Dispose();
        }

        // ---- drawing ---------------------------------------------------------------------------

        // Image-combo columns show the description of the item whose value the cell holds.
        void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column != null && column.GroupIndex >= 0 && e.RowIndex >= 0)
            {
                // A group row's caption stands on the group's first row; the rows after it leave the cell empty.
                bool first = e.RowIndex == 0 || !Equals(Grid.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value, e.Value);
                GridGroupRowInfo info = new GridGroupRowInfo { GroupText = first ? Convert.ToString(e.Value) : "" };
                if (first) CustomDrawGroupRow?.Invoke(this, new RowObjectCustomDrawEventArgs(e.RowIndex) { Info = info });
                e.Value = info.GroupText;
                e.FormattingApplied = true;
                return;
            }
            if (column?.ColumnEdit is RepositoryItemImageComboBox combo)
            {
                ImageComboBoxItem item = combo.Items.GetItem(e.Value);
                if (item != null) { e.Value = item.Description; e.FormattingApplied = true; }
            }
        }

        void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (CustomDrawCell == null || e.RowIndex < 0 || column == null) return;
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(e.RowIndex, column)
            {
                Graphics = e.Graphics, Cache = new GraphicsCache(e.Graphics), Bounds = e.CellBounds,
                CellValue = e.Value, DisplayText = Convert.ToString(e.FormattedValue), Appearance = new AppearanceObject()
            };
            e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
            CustomDrawCell(this, args);
            if (args.Handled) e.Handled = true;
        }

        void PaintIndicator(DataGridViewRowPostPaintEventArgs e)
        {
            if (CustomDrawRowIndicator == null || !Grid.RowHeadersVisible) return;
            RowIndicatorCustomDrawEventArgs args = new RowIndicatorCustomDrawEventArgs(e.RowIndex);
            CustomDrawRowIndicator(this, args);
            if (!string.IsNullOrEmpty(args.Info.DisplayText))
            {
                Rectangle r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, Grid.RowHeadersWidth, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, Grid.Font, r, Grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            }
        }

        // Colours a row by the first format condition whose expression its data row satisfies.
        void ApplyConditions(int rowHandle)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row == null || FormatConditions.Count == 0) return;
            Color back = Color.Empty;
            foreach (StyleFormatCondition c in FormatConditions)
                if (c.Condition == FormatConditionEnum.Expression && c.Matches(row)) { back = c.Appearance.BackColor; break; }
            Grid.Rows[rowHandle].DefaultCellStyle.BackColor = back;
        }
    }

    public class GridOptionsView
    {
        internal GridView View;
        bool showIndicator = true, showColumnHeaders = true, columnAutoWidth = true;

        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; View?.ApplyOptions(); } }
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { showColumnHeaders = value; View?.ApplyOptions(); } }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; View?.ApplyOptions(); } }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public GroupDrawMode GroupDrawMode { get; set; }
        public DevExpress.XtraEditors.WaitAnimationOptions WaitAnimationOptions { get; set; }
    }

    public class GridOptionsBehavior
    {
        internal GridView View;
        bool editable = true, readOnly;

        public bool Editable { get { return editable; } set { editable = value; View?.ApplyOptions(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; View?.ApplyOptions(); } }
        public EditorShowMode EditorShowMode { get; set; }
        public bool AllowPartialRedrawOnScrolling { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        internal GridView View;
        bool multiSelect;

        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; View?.ApplyOptions(); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsLayout
    {
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
    }

    public class OptionsColumnLayout
    {
        public bool StoreAllOptions { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }
}
