namespace RalteTec.MapEditor
{
    public class SaveSQLSentence
    {
        public SaveSQLSentence(string selSQLExp)
        {
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
        public object SQLSentenceName { get; set; }
    }
}
