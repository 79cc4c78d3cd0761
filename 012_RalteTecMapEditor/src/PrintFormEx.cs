namespace RalteTec.MapEditor
{
    public class PrintFormEx
    {
        public PrintFormEx(int arg1)
        {
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
        public int Copy { get; set; }
        public bool EnableSetting { get; set; }
        public int From { get; set; }
        public string PrinterName { get; set; }
        public string PrinterState { get; set; }
        public RalteTec.GeoObjects.Info.PrintPageStyle PrintPageStyle { get; set; }
        public int To { get; set; }
    }
}
