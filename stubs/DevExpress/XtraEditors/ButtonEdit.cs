// Stands in for DevExpress.XtraEditors.ButtonEdit on WinForms: a text editor with buttons at its right that raise ButtonClick.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        Control[] shown = new Control[0];

        public ButtonEdit() { }
        internal ButtonEdit(RepositoryItem item) : base(item) { }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        // How many of the first buttons the inner control already draws itself (the arrow of a combo box, a spinner).
        protected virtual int OwnButtons { get { return 0; } }

        // The kind of the one button an editor given no buttons shows.
        protected virtual ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Ellipsis; } }

        public event ButtonPressedEventHandler ButtonClick;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            foreach (Control c in shown) { Controls.Remove(c); c.Dispose(); }
            EditorButtonCollection buttons = Properties.Buttons;
            int first = OwnButtons;
            if (buttons.Count == 0 && first == 0)
                shown = new Control[] { MakeButton(new EditorButton(DefaultButtonKind)) };
            else
            {
                shown = new Control[Math.Max(0, buttons.Count - first)];
                for (int i = first; i < buttons.Count; i++) shown[i - first] = MakeButton(buttons[i]);
            }
            foreach (Control c in shown) Controls.Add(c);
            Inner.BringToFront();
        }

        Control MakeButton(EditorButton b)
        {
            Button btn = new Button { Dock = DockStyle.Right, Width = 22, Padding = Padding.Empty, Visible = b.Visible, Enabled = b.Enabled, TabStop = false };
            if (b.Image != null) btn.Image = b.Image;
            // The kinds' glyphs are drawn: Mono's button shows no text that does not fit it whole ("..." at 21 pixels high).
            else btn.Paint += (s, e) => DrawGlyph(e.Graphics, btn, b.Kind);
            btn.Click += (s, e) => OnButtonClick(new ButtonPressedEventArgs(b));
            return btn;
        }

        // Three dots (Ellipsis) or an arrow pointing down (Combo, DropDown) in the middle of the button.
        static void DrawGlyph(Graphics g, Button btn, ButtonPredefines kind)
        {
            int x = btn.Width / 2, y = btn.Height / 2;
            Brush brush = btn.Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
            if (kind == ButtonPredefines.Ellipsis)
                for (int i = -1; i <= 1; i++) g.FillRectangle(brush, x + i * 4 - 1, y + 1, 2, 2);
            else g.FillPolygon(brush, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }
}
