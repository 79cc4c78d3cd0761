// Stand-in for the GIS SDK's gdbsave file dialog.
namespace RalteTec.UI.Controls
{
    public class GDBSaveFileDialog : System.Windows.Forms.Form
    {
        /// <summary>The dialog's title (its caption).</summary>
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }
        public bool CanOverwrite { get; set; }
        public string FileName { get; set; }
        public string Filter { get; set; }
    }
}
