// Stand-in for the GIS SDK's modify field.
namespace RalteTec.GeoObjects.Info
{
    public class ModifyField
    {
        public ModifyField(RalteTec.GeoObjects.Att.Record orgRecord)
        {
        }
        public void Dispose()
        {
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
        public RalteTec.GeoObjects.Att.Record Record { get; set; }
        public System.Windows.Forms.FormStartPosition StartPosition { get; set; }
    }
}
