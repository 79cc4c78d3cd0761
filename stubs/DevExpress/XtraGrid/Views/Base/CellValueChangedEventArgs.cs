// Stands in for DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public object Value { get; set; }
    }
}
