namespace RalteTec.MapEditor
{
    public class CutLineForm : DevExpress.XtraEditors.XtraForm
    {
        public CutLineForm(CutLineInfo m_CutLineInfo)
        {
        }
        public CutLineInfo GetCutLineInfo()
        {
            return default;
        }
    }
}
