// Stands in for DevExpress.XtraEditors.ZoomTrackBarControl on WinForms: a TrackBarControl used for zooming.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ZoomTrackBarControl : TrackBarControl
    {
        protected override RepositoryItemTrackBar CreateRepositoryItem() { return new RepositoryItemZoomTrackBar(); }
        public DevExpress.Utils.ToolTipIconType ToolTipIconType { get; set; }
        public new RepositoryItemZoomTrackBar Properties { get { return (RepositoryItemZoomTrackBar)base.Properties; } }
    }
}
