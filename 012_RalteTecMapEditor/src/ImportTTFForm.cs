namespace RalteTec.MapEditor
{
    public class ImportTTFForm : DevExpress.XtraEditors.XtraForm
    {
        public bool ConvertToVector { get; set; }
        public string FontName { get; set; }
        public int SelectValue { get; set; }
    }
}
