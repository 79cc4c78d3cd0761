namespace RalteTec.MapEditor
{
    public class AnnToField : System.IDisposable
    {
        public AnnToField(System.Collections.Generic.List<RalteTec.GeoObjects.Att.Field> fieldList)
        {
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
        public RalteTec.GeoObjects.Att.Field DestField { get; set; }
        public void Dispose()
        {
        }
    }
}
