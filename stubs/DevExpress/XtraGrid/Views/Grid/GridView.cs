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
using DevExpress.XtraEditors;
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
        // The value the active editor was shown with: an editor whose value is still this one posts nothing.
        object activeValue;
        // The table view whose rows the grid shows while the view shows the rows itself, and whether the view is writing to it.
        DataView followed;
        bool storing;
        // The bound list, whose changes leave a grid given rows with its first row focused.
        IBindingList watched;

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

        // With a new item row the view shows a table's rows itself, unbound, each holding its data row: Mono's DataGridView
        // bound to a table loses the rows typed into its new row. Typed values go to the data rows; a row typed into the new
        // row adds one.
        internal override bool ShowsRows { get { return OptionsView.NewItemRowPosition != NewItemRowPosition.None; } }

        internal override void OnDataSourceChanged()
        {
            Hook();
            if (followed != null) followed.ListChanged -= OnFollowedListChanged;
            followed = ShowsRows ? Manager?.List as DataView : null;
            if (followed != null) followed.ListChanged += OnFollowedListChanged;
            if (watched != null) watched.ListChanged -= OnWatchedListChanged;
            watched = ShowsRows ? null : Manager?.List as IBindingList;
            if (watched != null) watched.ListChanged += OnWatchedListChanged;
            if (Columns.Count == 0 && GridControl?.DataSource != null)
            {
                int i = 0;
                foreach (PropertyDescriptor p in Fields)
                    Columns.Add(new GridColumn { Name = "col" + p.Name, FieldName = p.Name, Caption = p.DisplayName, VisibleIndex = i++ });
            }
            OnColumnsChanged();
            if (GridControl?.MainView == this) FocusFirstRow();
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
                // A tick in a check column is the view's own (Tick), so the cell does not toggle itself.
                dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || c.ColumnEdit is RepositoryItemCheckEdit;
                if (c.AppearanceCell.Options.UseTextOptions)
                    dc.DefaultCellStyle.Alignment = c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                        : c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                g.Columns.Add(dc);
            }
            if (ShowsRows) FillRows();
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
            g.AllowUserToAddRows = g.AllowUserToDeleteRows = ShowsRows && !g.ReadOnly;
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
                if (storing) return;
                if (ShowsRows && e.RowIndex >= 0) Store(e.RowIndex);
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
            // Mono commits the first cell typed into the new row only when it adds the next new row.
            g.UserAddedRow += (s, e) => { if (ShowsRows && e.Row.Index > 0) Store(e.Row.Index - 1); };
            g.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete && ShowsRows && !g.IsCurrentCellInEditMode) RemoveDeleted(); };
            g.CellBeginEdit += (s, e) => OnCellBeginEdit(e);
            g.CellMouseDown += (s, e) => { if (e.Button == MouseButtons.Left && e.RowIndex >= 0) Tick(e.RowIndex, ColumnAt(e.ColumnIndex)); };
            g.KeyDown += (s, e) => { if (e.KeyCode == Keys.Space && g.CurrentCell != null && Tick(g.CurrentCell.RowIndex, ColumnAt(g.CurrentCell.ColumnIndex))) e.Handled = true; };
            // A key that opened an editor reaches the grid, not the editor that took the focus: the editor takes it.
            g.KeyPress += (s, e) => { if (activeEditor is TextEdit t && !char.IsControl(e.KeyChar)) { t.TakeKey(e.KeyChar); e.Handled = true; } };
            g.CellFormatting += (s, e) => FormatCell(e);
            g.CellPainting += (s, e) => PaintCell(e);
            g.RowPostPaint += (s, e) => PaintIndicator(e);
            g.RowPrePaint += (s, e) => ApplyConditions(e.RowIndex);
            g.DataError += (s, e) => e.ThrowException = false;
            g.Scroll += (s, e) => CloseEditor();
        }

        void OnWatchedListChanged(object sender, ListChangedEventArgs e) { if (Grid != null) FocusFirstRow(); }

        // A grid given rows focuses its first row.
        void FocusFirstRow()
        {
            if (Grid.CurrentCell == null && Grid.Rows.Count > 0 && !Grid.Rows[0].IsNewRow) FocusedRowHandle = 0;
        }

        // Shows the table's rows, each holding its data row, followed by the new item row.
        void FillRows()
        {
            DataGridView g = Grid;
            g.Rows.Clear();
            if (followed == null || g.Columns.Count == 0) return;
            storing = true;
            try
            {
                foreach (DataRowView item in followed) ShowItem(g.Rows[g.Rows.Add()], item.Row);
            }
            finally { storing = false; }
            FocusFirstRow();
        }

        void ShowItem(DataGridViewRow row, DataRow data)
        {
            row.Tag = data;
            foreach (DataGridViewColumn dc in Grid.Columns)
                row.Cells[dc.Index].Value = (dc.Tag as GridColumn)?.FieldName is string f && data.Table.Columns.Contains(f) ? data[f] : null;
        }

        // A changed row shows its values; other changes of the table show the rows anew.
        void OnFollowedListChanged(object sender, ListChangedEventArgs e)
        {
            if (storing || Grid == null) return;
            DataRow data = e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < followed.Count ? followed[e.NewIndex].Row : null;
            DataGridViewRow row = data == null ? null : Grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag == data);
            if (row == null) { FillRows(); return; }
            storing = true;
            try { ShowItem(row, data); }
            finally { storing = false; }
        }

        // Writes a row's cells to its data row; a row with none (typed into the new row) adds one to the table.
        void Store(int rowIndex)
        {
            DataGridViewRow row = Grid.Rows[rowIndex];
            if (row.IsNewRow || followed == null) return;
            storing = true;
            try
            {
                DataRow data = row.Tag as DataRow;
                if (data == null)
                {
                    data = followed.Table.NewRow();
                    followed.Table.Rows.Add(data);
                    row.Tag = data;
                }
                foreach (DataGridViewColumn dc in Grid.Columns)
                {
                    DataColumn column = (dc.Tag as GridColumn)?.FieldName is string f ? data.Table.Columns[f] : null;
                    if (column == null || column.ReadOnly) continue;
                    object typed = row.Cells[dc.Index].Value;
                    object value = DBNull.Value;
                    if (typed != null && !(typed is string t && t.Length == 0 && column.DataType != typeof(string)))
                        try { value = column.DataType.IsInstanceOfType(typed) ? typed : Convert.ChangeType(typed, column.DataType); }
                        catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { }
                    if (!Equals(data[column], value)) data[column] = value;
                }
            }
            finally { storing = false; }
        }

        // The rows the Delete key removes (Mono's raises no UserDeletingRow) take their data rows out of the table.
        void RemoveDeleted()
        {
            List<DataGridViewRow> selected = Grid.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Tag is DataRow).ToList();
            Grid.BeginInvoke((MethodInvoker)delegate
            {
                storing = true;
                try
                {
                    foreach (DataGridViewRow row in selected)
                    {
                        DataRow data = (DataRow)row.Tag;
                        if (!Grid.Rows.Contains(row) && data.RowState != DataRowState.Deleted && data.RowState != DataRowState.Detached) data.Delete();
                    }
                }
                finally { storing = false; }
            });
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
        // No group rows are shown here, so every row is a data row.
        public int DataRowCount { get { return RowCount; } }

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

        public object GetRow(int rowHandle)
        {
            if (!IsValid(rowHandle)) return null;
            DataGridViewRow row = Grid.Rows[rowHandle];
            return row.DataBoundItem ?? (row.Tag is DataRow data && followed != null ? followed.Cast<DataRowView>().FirstOrDefault(v => v.Row == data) : null);
        }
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
        public void RefreshRow(int rowHandle)
        {
            if (!IsValid(rowHandle)) return;
            Grid.InvalidateRow(rowHandle);
            // An editor open on the row and not changed by the user shows the row's value (a handler of its button set it).
            if (activeEditor != null && activeRow == rowHandle && Equals(RepositoryItem.GetEditValue(activeEditor), activeValue))
            {
                RepositoryItem.SetEditValue(activeEditor, GetRowCellValue(rowHandle, activeColumn));
                activeValue = RepositoryItem.GetEditValue(activeEditor);
            }
        }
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
            // An edit begun again on the cell whose editor is open (as the character of the key that opened it begins one) keeps
            // that editor and the keys typed into it.
            if (activeEditor != null && activeRow == e.RowIndex && activeColumn == ColumnAt(e.ColumnIndex)) { e.Cancel = true; return; }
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
            activeValue = RepositoryItem.GetEditValue(editor);
            editor.Leave += (s, e) => CloseEditor();
            HookTab(editor);
            editor.Focus();
        }

        // Tab (Shift+Tab) in an editor closes it and goes on to the next (previous) cell, as it does between cells; Return
        // closes it, its value posted (a memo's Return starts a line).
        void HookTab(Control control)
        {
            bool enter = !(control is TextBox box && box.Multiline && box.AcceptsReturn);
            control.PreviewKeyDown += (s, e) => { if ((e.KeyCode == Keys.Tab || enter && e.KeyCode == Keys.Enter) && !e.Control && !e.Alt) e.IsInputKey = true; };
            control.KeyDown += (s, e) =>
            {
                if (!(e.KeyCode == Keys.Tab || enter && e.KeyCode == Keys.Enter) || e.Control || e.Alt || e.Handled || activeEditor == null) return;
                e.Handled = e.SuppressKeyPress = true;
                bool back = e.Shift;
                Grid.BeginInvoke(e.KeyCode == Keys.Enter ? (MethodInvoker)CloseEditor : () => Tab(back));
            };
            foreach (Control c in control.Controls) HookTab(c);
        }

        void Tab(bool back)
        {
            DataGridViewColumn dc = GridColumnOf(activeColumn);
            int row = activeRow;
            if (activeEditor == null || dc == null) return;
            CloseEditor();
            DataGridViewColumn[] shown = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
            int at = Array.IndexOf(shown, dc) + (back ? -1 : 1);
            if (at < 0) { row--; at = shown.Length - 1; }
            else if (at >= shown.Length) { row++; at = 0; }
            Grid.Focus();
            if (row >= 0 && row < Grid.Rows.Count) Grid.CurrentCell = Grid.Rows[row].Cells[shown[at].Index];
            else Grid.Parent?.SelectNextControl(Grid.Parent is GridControl gc ? (Control)gc : Grid, !back, true, true, true);
        }

        // A click (or Space) on a check column's cell ticks it as the column's check editor would: the editor's CheckedChanged
        // is raised with the row focused and its value not yet posted, then the value is posted.
        bool Tick(int row, GridColumn column)
        {
            DataGridViewColumn dc = GridColumnOf(column);
            if (!(column?.ColumnEdit is RepositoryItemCheckEdit) || dc == null || !IsValid(row) || Grid.Rows[row].IsNewRow) return false;
            if (Grid.ReadOnly || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return true;
            CloseEditor();
            if (Grid.CurrentCell != Grid.Rows[row].Cells[dc.Index]) Grid.CurrentCell = Grid.Rows[row].Cells[dc.Index];
            CancelEventArgs showing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            if (showing.Cancel) return true;
            using (CheckEdit edit = (CheckEdit)column.ColumnEdit.CreateEditor())
            {
                edit.Show(GetRowCellValue(row, column));
                object old = edit.EditValue;
                edit.Toggle();
                if (!Equals(edit.EditValue, old)) Post(row, column, edit.EditValue);
            }
            return true;
        }

        public void CloseEditor()
        {
            Control editor = activeEditor;
            if (editor == null) return;
            activeEditor = null;
            // An editor whose value the user did not change posts nothing (its row may have been set meanwhile).
            object value = RepositoryItem.GetEditValue(editor);
            if (!Equals(value, activeValue)) Post(activeRow, activeColumn, value);
            // The focus the editor had goes back to the grid (Mono's leaves it on no control, and the grid takes no more keys).
            if (editor.ContainsFocus) Grid.Focus();
            Grid.Controls.Remove(editor);
            editor.Dispose();
        }

        void Post(int row, GridColumn column, object value)
        {
            BaseContainerValidateEditorEventArgs v = new BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor?.Invoke(this, v);
            if (v.Valid) SetRowCellValue(row, column, v.Value);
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
        NewItemRowPosition newItemRowPosition;

        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; View?.ApplyOptions(); } }
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { showColumnHeaders = value; View?.ApplyOptions(); } }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; View?.ApplyOptions(); } }
        // A row to type a new item into, kept last (the grid's new row, also for Top).
        public NewItemRowPosition NewItemRowPosition
        {
            get { return newItemRowPosition; }
            set { newItemRowPosition = value; if (View?.GridControl?.MainView == View) View.GridControl.RefreshDataSource(); }
        }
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
