// Stands in for DevExpress.XtraEditors.Controls.EditorButton on WinForms: a button shown at the right of a ButtonEdit.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind; Caption = caption; Enabled = enabled; Visible = visible; Image = image;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Visible { get; set; } = true;

        bool enabled = true;
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Collection?.OnChanged(); }
        }

        internal EditorButtonCollection Collection;

        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
    }
}
