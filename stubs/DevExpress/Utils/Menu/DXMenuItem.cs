// Stands in for DevExpress.Utils.Menu.DXMenuItem on WinForms: a command of a DXPopupMenu.
using System;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption) { Caption = caption; }

        public string Caption { get; set; }
        public object Tag { get; set; }

        public event EventHandler Click;
        internal void OnClick() { Click?.Invoke(this, EventArgs.Empty); }
    }
}
