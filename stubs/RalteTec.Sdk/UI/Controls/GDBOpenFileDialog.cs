// Stand-in for the GIS SDK's gdbopen file dialog.
namespace RalteTec.UI.Controls
{
    public class GDBOpenFileDialog : System.Windows.Forms.Form
    {
        /// <summary>The dialog's title (its caption).</summary>
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }
        public string FileName { get; set; }
        public string[] FileNames { get; set; }
        public string Filter { get; set; }
        public string InitialDirectory { get; set; }
        public bool Multiselect { get; set; }
    }
}
