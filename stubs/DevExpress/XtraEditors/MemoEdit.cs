// Stands in for DevExpress.XtraEditors.MemoEdit on WinForms: a multi-line TextEdit.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public MemoEdit() { }
        internal MemoEdit(RepositoryItem item) : base(item) { }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        TextBox Box { get { return (TextBox)Inner; } }

        protected override Control CreateInner()
        {
            TextBox box = (TextBox)base.CreateInner();
            box.Multiline = true;
            box.AcceptsReturn = true;
            box.ScrollBars = ScrollBars.Vertical;
            return box;
        }

        public override string Text
        {
            // its lines broken by "\r\n", as DevExpress's memo gives them (Mono's TextBox breaks a typed line with "\n")
            get { return base.Text.Replace("\r\n", "\n").Replace("\n", "\r\n"); }
            set { base.Text = value; }
        }

        public string[] Lines
        {
            // the text's lines, as typed (Mono's TextBox.Lines has been seen to fail on wrapped lines)
            get { return Text.Length == 0 ? new string[0] : Text.Split(new[] { "\r\n", "\r", "\n" }, System.StringSplitOptions.None); }
            set { Text = string.Join("\r\n", value); }
        }

        public void ScrollToCaret() { Box.ScrollToCaret(); }
    }
}
