// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemTrackBar on WinForms: the settings of a TrackBarControl.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTrackBar : RepositoryItem
    {
        int minimum, maximum = 10, smallChange = 1, largeChange = 5;
        TickStyle tickStyle = TickStyle.BottomRight;

        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public int SmallChange { get { return smallChange; } set { smallChange = value; OnPropertiesChanged(); } }
        public int LargeChange { get { return largeChange; } set { largeChange = value; OnPropertiesChanged(); } }
        public TickStyle TickStyle { get { return tickStyle; } set { tickStyle = value; OnPropertiesChanged(); } }
        public bool ShowValueToolTip { get; set; }
        public bool AutoSize { get; set; } = true;
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
    }
}
