// Stand-in for the GIS SDK's gdbselect folder dialog.
namespace RalteTec.UI.Controls
{
    public class GDBSelectFolderDialog : System.Windows.Forms.Form
    {
        public FolderType FolderType { get; set; }
        public string SelectedPath { get; set; }
    }
}
