// Stands in for DevExpress.XtraEditors.Controls.ButtonPressedEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; set; }
    }
}
