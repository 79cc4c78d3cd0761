// Stand-in for the GIS SDK's gdbselect folder dialog.
namespace RalteTec.UI.Controls
{
    public class GDBSelectFolderDialog : System.Windows.Forms.Form
    {
        /// <summary>The dialog's title (its caption).</summary>
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }
        public FolderType FolderType { get; set; }
        public string SelectedPath { get; set; }
    }
}
