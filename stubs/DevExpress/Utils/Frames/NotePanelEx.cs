// Stands in for DevExpress.Utils.Frames.NotePanelEx on WinForms: a panel that shows a note (its Text), as tall as its
// text's lines (wrapped at its width), at most MaxRows of them.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.Utils.Frames
{
    public class NotePanelEx : LabelControl
    {
        int maxRows;

        public NotePanelEx() { AutoSize = false; Padding = new Padding(3); }

        public int MaxRows
        {
            get { return maxRows; }
            set { maxRows = value; FitRows(); }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitRows(); }

        void FitRows()
        {
            int line = TextRenderer.MeasureText("X", Font).Height;
            int text = TextRenderer.MeasureText(Text, Font, new Size(Math.Max(1, ClientSize.Width - Padding.Horizontal), int.MaxValue), TextFormatFlags.WordBreak).Height;
            int rows = Math.Max(1, Math.Min(maxRows, (text + line - 1) / line));
            Height += rows * line + Padding.Vertical - ClientSize.Height;
        }
    }
}
