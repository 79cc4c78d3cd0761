// Stands in for DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);

    public class CustomDrawRowValueCellEventArgs : EventArgs
    {
        public CustomDrawRowValueCellEventArgs(BaseRow row) { Row = row; }
        public BaseRow Row { get; set; }
        public Graphics Graphics { get; set; }
        public Rectangle Bounds { get; set; }
        public object CellValue { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; set; }
        public int RecordIndex { get; set; }
        public int CellIndex { get; set; }
        public bool Handled { get; set; }
    }
}
