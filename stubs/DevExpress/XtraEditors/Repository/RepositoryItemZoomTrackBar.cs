// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar on WinForms: the settings of a ZoomTrackBarControl.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
    }
}
