// Stands in for DevExpress.XtraGrid.Views.Base.RowAllowEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    public class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; set; }
        public bool Allow { get; set; } = true;
    }
}
