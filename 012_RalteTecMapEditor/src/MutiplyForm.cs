namespace RalteTec.MapEditor
{
    public class MutiplyForm : DevExpress.XtraEditors.XtraForm
    {
        public object bname { get; set; }
        public RalteTec.GeoObjects.SpatialRef.SRefData desRef { get; set; }
        public int ElpTransParamIndex { get; set; }
        public string GDBPath { get; set; }
        public object pname { get; set; }
        public object WindowsPath { get; set; }
    }
}
