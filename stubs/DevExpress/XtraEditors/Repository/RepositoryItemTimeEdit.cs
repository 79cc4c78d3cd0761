// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit on WinForms: the settings of a TimeEdit.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        internal override Control CreateEditor() { return new TimeEdit(this); }
    }
}
