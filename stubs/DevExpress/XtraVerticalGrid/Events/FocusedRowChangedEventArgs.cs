// Stands in for DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(BaseRow oldRow, BaseRow row) { OldRow = oldRow; Row = row; }
        public BaseRow OldRow { get; set; }
        public BaseRow Row { get; set; }
    }
}
