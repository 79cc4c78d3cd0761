// Stand-in for the GIS SDK's sqlrecords.
namespace RalteTec.Desktop.UI.Controls
{
    public class SQLrecords
    {
        public static void AddSqlRecord(object sQLSentenceName, string text)
        {
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
        public string SqlDescrib { get; set; }
        public string SqlExpress { get; set; }
    }
}
