// Stand-in for the GIS SDK's gdbopen file dialog.
namespace RalteTec.UI.Controls
{
    public class GDBOpenFileDialog : System.Windows.Forms.Form
    {
        public string FileName { get; set; }
        public string[] FileNames { get; set; }
        public string Filter { get; set; }
        public bool Multiselect { get; set; }
    }
}
