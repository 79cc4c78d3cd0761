// Stands in for DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; set; }
        public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs();
    }

    // What the row indicator of a row shows.
    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; } = true;
        public string DisplayText { get; set; }
    }
}
