namespace RalteTec.MapEditor
{
    public class ToModifyAttribute : DevExpress.XtraEditors.XtraUserControl
    {
        public ToModifyAttribute(RalteTec.GeoMap.VectorLayer vLayer)
        {
        }
        public void Modify(ref RalteTec.GeoObjects.Att.Record attRecord)
        {
        }
        public System.Windows.Forms.DockStyle Dock { get; set; }
    }
}
