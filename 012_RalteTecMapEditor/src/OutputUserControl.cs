namespace RalteTec.MapEditor
{
    public class OutputUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        public void AddString(string srcKey, string content)
        {
        }
        public void Clear(bool bAll)
        {
        }
        public void SetString(string arg1, string format)
        {
        }
        public void Clear(string key)
        {
        }
    }
}
