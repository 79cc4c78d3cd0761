// Stands in for DevExpress.Utils.Frames.NotePanelEx on WinForms: a panel that shows a note (its Text).
using DevExpress.XtraEditors;

namespace DevExpress.Utils.Frames
{
    public class NotePanelEx : LabelControl
    {
        public NotePanelEx() { AutoSize = false; }

        public int MaxRows { get; set; }
    }
}
