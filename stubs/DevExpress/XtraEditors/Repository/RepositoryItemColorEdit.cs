// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemColorEdit on WinForms: the settings of a ColorEdit.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        internal override Control CreateEditor() { return new ColorEdit(this); }
    }
}
