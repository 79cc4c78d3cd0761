// Stands in for DevExpress.XtraBars.BarDockControl on WinForms: the strip along a form's edge that holds the bars docked there.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Control
    {
        public BarDockControl() { Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }

        // Shows the bars' ToolStrips (in order) and takes their height.
        internal void Show(ToolStrip[] strips)
        {
            SuspendLayout();
            Controls.Clear();
            int height = 0;
            for (int i = strips.Length - 1; i >= 0; i--) { Controls.Add(strips[i]); height += strips[i].Height; }
            if (Dock != DockStyle.Left && Dock != DockStyle.Right) Height = height;
            ResumeLayout();
        }
    }
}
