// Stands in for DevExpress.XtraEditors.ColorEdit on WinForms: shows a colour (the edit value); its button opens a ColorDialog.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ColorEdit : ButtonEdit
    {
        public ColorEdit() { base.EditValue = Color.Empty; }
        internal ColorEdit(RepositoryItem item) : base(item) { base.EditValue = Color.Empty; }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemColorEdit(); }
        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

        protected override object Normalize(object value) { return value is Color ? value : Color.Empty; }
        protected override object ReadInner() { return EditValue; }

        protected override void WriteInner(object value)
        {
            Color c = (Color)value;
            Inner.BackColor = c.IsEmpty ? SystemColors.Window : c;
            Inner.Text = c.IsEmpty ? string.Empty : (c.IsNamedColor ? c.Name : c.R + "," + c.G + "," + c.B);
        }

        public Color Color
        {
            get { return (Color)EditValue; }
            set { EditValue = value; }
        }

        public event EventHandler ColorChanged;

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            ColorChanged?.Invoke(this, e);
        }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            if (Properties.ReadOnly) return;
            using (ColorDialog dialog = new ColorDialog { Color = Color })
                if (dialog.ShowDialog(this) == DialogResult.OK) EditValue = dialog.Color;
        }
    }
}
