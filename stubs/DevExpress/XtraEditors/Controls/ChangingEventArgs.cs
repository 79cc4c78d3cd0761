// Stands in for DevExpress.XtraEditors.Controls.ChangingEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; set; }
        public object NewValue { get; set; }
    }
}
