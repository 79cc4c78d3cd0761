// Stands in for DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public System.Drawing.Graphics Graphics { get; set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
        public object CellValue { get; set; }
        public string DisplayText { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; set; }
        public bool Handled { get; set; }
    }
}
