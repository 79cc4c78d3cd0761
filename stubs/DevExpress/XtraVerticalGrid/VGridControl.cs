// Stands in for DevExpress.XtraVerticalGrid.VGridControl on WinForms: its rows (caption, value) shown as lines of a two-column DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class VGridControl : Control, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            ColumnHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Window
        };
        readonly List<BaseRow> shown = new List<BaseRow>();
        int updating;
        bool filling;
        BaseRow focused;
        Control editor;
        BaseRow editedRow;

        public VGridControl()
        {
            Rows = new VGridRows(this);
            grid.Columns.Add(new DataGridViewTextBoxColumn { ReadOnly = true, FillWeight = 40 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { FillWeight = 60 });
            Controls.Add(grid);
            grid.CurrentCellChanged += (s, e) => { if (!filling) Focus(RowAt(grid.CurrentCell?.RowIndex ?? -1)); };
            grid.CellBeginEdit += (s, e) => OnCellBeginEdit(e);
            grid.CellEndEdit += (s, e) => { BaseRow row = RowAt(e.RowIndex); if (row != null) Post(row, grid.Rows[e.RowIndex].Cells[1].Value); };
            grid.CellPainting += (s, e) => PaintValue(e);
            // A press gives the grid the keys, as it does a DevExpress grid: Mono only makes the pressed grid the active control,
            // which hands it no focus while none is in the window (after a cell's edit is cancelled, or a dialog has closed).
            grid.MouseDown += (s, e) => { grid.Focus(); OnMouseDown(e); };
            grid.MouseUp += (s, e) => OnMouseUp(e);
            grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            grid.DataError += (s, e) => e.ThrowException = false;
        }

        public VGridRows Rows { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public VGridAppearanceCollection Appearance { get; } = new VGridAppearanceCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public object ImageList { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;

        public BaseRow FocusedRow
        {
            get { return focused; }
            set
            {
                int i = shown.IndexOf(value);
                if (i >= 0) grid.CurrentCell = grid.Rows[i].Cells[1];
                else Focus(value);
            }
        }

        void Focus(BaseRow row)
        {
            if (row == focused) return;
            CloseEditor();
            BaseRow old = focused;
            focused = row;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, row));
        }

        BaseRow RowAt(int index) { return index >= 0 && index < shown.Count ? shown[index] : null; }

        public VGridHitInfo CalcHitInfo(Point pt) { return new VGridHitInfo(RowAt(grid.HitTest(pt.X, pt.Y).RowIndex)); }

        // A value set on the row being edited goes into its editor too, so closing the editor keeps it.
        public void SetCellValue(BaseRow row, int recordIndex, object value)
        {
            if (editor != null && row == editedRow) RepositoryItem.SetEditValue(editor, value);
            Post(row, value);
        }

        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (--updating <= 0) { updating = 0; ShowRows(); } }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        // Lists the visible rows, each under its parent and indented by its level.
        internal void ShowRows()
        {
            if (updating > 0) return;
            filling = true;
            BaseRow edited = grid.IsCurrentCellInEditMode ? RowAt(grid.CurrentCell.RowIndex) : null;
            shown.Clear();
            Collect(Rows);
            // A cell edit open on a row that is gone (the rows of a new object) goes with it, its text posted nowhere.
            if (edited != null && !shown.Contains(edited)) grid.CancelEdit();
            if (grid.Rows.Count != shown.Count) { grid.Rows.Clear(); if (shown.Count > 0) grid.Rows.Add(shown.Count); }
            for (int i = 0; i < shown.Count; i++)
            {
                BaseRow row = shown[i];
                DataGridViewRow r = grid.Rows[i];
                r.Cells[0].Value = new string(' ', row.Level * 3) + row.Properties.Caption;
                r.Cells[1].Value = DisplayValue(row);
                r.Cells[1].ReadOnly = row is CategoryRow || row.Properties.ReadOnly;
                r.DefaultCellStyle.Font = row is CategoryRow ? new Font(Font, FontStyle.Bold) : null;
            }
            int current = shown.IndexOf(focused);
            if (current >= 0) grid.CurrentCell = grid.Rows[current].Cells[1];
            filling = false;
        }

        void Collect(VGridRows rows)
        {
            foreach (BaseRow r in rows)
                { shown.Add(r); Collect(r.ChildRows); }
        }

        static object DisplayValue(BaseRow row)
        {
            object v = row.Properties.Value;
            if (row.Properties.RowEdit is RepositoryItemImageComboBox combo && combo.Items.GetItem(v) is ImageComboBoxItem item) return item.Description;
            return v is Image ? null : v;
        }

        // Takes an edited value into the row and tells the handlers.
        protected virtual void Post(BaseRow row, object value)
        {
            row.Properties.Value = value;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, value));
        }

        void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            BaseRow row = RowAt(e.RowIndex);
            RepositoryItem edit = row == null ? null : EditorFor(row);
            if (edit == null) return;
            e.Cancel = true;
            ShowEditor(row, edit);
        }

        protected virtual RepositoryItem EditorFor(BaseRow row) { return row.Properties.RowEdit; }

        public void ShowEditor()
        {
            RepositoryItem edit = focused == null ? null : EditorFor(focused);
            if (edit != null) ShowEditor(focused, edit);
            else if (grid.CurrentCell != null) grid.BeginEdit(true);
        }

        // Shows the row's repository editor over its value cell; the value is posted when it closes.
        void ShowEditor(BaseRow row, RepositoryItem edit)
        {
            CloseEditor();
            Control c = edit.CreateEditor();
            int index = shown.IndexOf(row);
            if (c == null || index < 0) return;
            editor = c;
            editedRow = row;
            c.Bounds = grid.GetCellDisplayRectangle(1, index, false);
            grid.Controls.Add(c);
            RepositoryItem.SetEditValue(c, row.Properties.Value);
            c.Leave += (s, e) => CloseEditor();
            c.Focus();
        }

        public void CloseEditor()
        {
            if (grid.IsCurrentCellInEditMode) grid.EndEdit();
            Control c = editor;
            if (c == null) return;
            editor = null;
            Post(editedRow, RepositoryItem.GetEditValue(c));
            // The focus the editor had goes back to the grid (Mono's leaves it on no control, and the grid takes no more keys).
            if (c.ContainsFocus) grid.Focus();
            grid.Controls.Remove(c);
            c.Dispose();
        }

        void PaintValue(DataGridViewCellPaintingEventArgs e)
        {
            BaseRow row = RowAt(e.RowIndex);
            if (row == null || e.ColumnIndex != 1) return;
            CustomDrawRowValueCellEventArgs args = new CustomDrawRowValueCellEventArgs(row)
            {
                Graphics = e.Graphics, Bounds = e.CellBounds, CellValue = row.Properties.Value, Appearance = new AppearanceObject()
            };
            e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
            CustomDrawRowValueCell?.Invoke(this, args);
            if (!args.Handled && row.Properties.Value is Image image)
            {
                Rectangle r = e.CellBounds;
                e.Graphics.DrawImage(image, new Rectangle(r.X + 2, r.Y + 2, Math.Min(r.Height - 4, image.Width), Math.Min(r.Height - 4, image.Height)));
                args.Handled = true;
            }
            e.Handled = args.Handled;
        }
    }

    public class VGridOptionsBehavior
    {
        public bool ResizeRowHeaders { get; set; } = true;
        public bool ResizeRowValues { get; set; } = true;
        public bool ResizeHeaderPanel { get; set; } = true;
    }

    public class VGridOptionsView
    {
        public bool ShowRootCategories { get; set; } = true;
    }

    public class VGridAppearanceCollection
    {
        public AppearanceObject RecordValue { get; } = new AppearanceObject();
    }
}
