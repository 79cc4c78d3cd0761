// Stands in for DevExpress.XtraEditors.TextEdit on WinForms: a TextBox whose text is the edit value.
using System;
using System.Media;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        string lastAccepted = string.Empty;

        public TextEdit() { }
        internal TextEdit(RepositoryItem item) : base(item) { }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        TextBox Box { get { return Inner as TextBox; } }

        protected override Control CreateInner()
        {
            // A single border (as the DevExpress editors draw) leaves Mono's one-line box the room for a line with Chinese
            // text (its fallback font sets the line lower), whose underscores a 3D border cuts off.
            TextBox box = new TextBox { BorderStyle = BorderStyle.FixedSingle };
            box.TextChanged += (s, e) => { OnInnerChanged(); OnTextChanged(e); };
            box.KeyPress += (s, e) =>
            {
                if (!e.Handled && !Properties.Mask.AllowsKey(e.KeyChar))
                {
                    e.Handled = true;
                    if (Properties.Mask.BeepOnError) SystemSounds.Beep.Play();
                }
            };
            box.Validating += (s, e) =>
            {
                // A text that does not satisfy the mask is put back to the last accepted one.
                if (Properties.Mask.Accepts(box.Text)) lastAccepted = box.Text;
                else box.Text = lastAccepted;
            };
            return box;
        }

        // A key typed into the grid cell that opened this in-place editor: it starts the text, as typed here.
        internal virtual void TakeKey(char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            OnKeyPress(e);
            if (e.Handled || Box == null || Box.ReadOnly || !Box.Visible || !Properties.Mask.AllowsKey(key)) return;
            Box.Text = key.ToString();
            Box.SelectionStart = Box.TextLength;
        }

        protected override void OnPropertiesChanged()
        {
            TextBox box = Box;
            if (box == null) return;
            RepositoryItemButtonEdit b = Properties as RepositoryItemButtonEdit;
            box.ReadOnly = Properties.ReadOnly || (b != null && b.TextEditStyle == TextEditStyles.DisableTextEditor);
            box.Visible = b == null || b.TextEditStyle != TextEditStyles.HideTextEditor;
            box.PasswordChar = Properties.PasswordChar;
            box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
        }

        protected override object ReadInner() { return Properties.Parse(this, Inner.Text); }

        protected override void WriteInner(object value)
        {
            Inner.Text = Properties.DisplayFormat.Format(value);
            lastAccepted = Inner.Text;
        }

        public override string Text
        {
            get { return base.Text; }
            set { EditValue = value; }
        }

        public int SelectionStart
        {
            get { return Box.SelectionStart; }
            set { Box.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return Box.SelectionLength; }
            set { Box.SelectionLength = value; }
        }
    }
}
