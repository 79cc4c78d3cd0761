// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit on WinForms: the settings of a MemoEdit.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        internal override Control CreateEditor() { return new MemoEdit(this); }
    }
}
