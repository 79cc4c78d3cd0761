namespace RalteTec.MapEditor
{
    public class ColorEditForm : DevExpress.XtraEditors.XtraForm
    {
        public ColorEditForm(RalteTec.GeoMap.ColorLibrary clrLib, RalteTec.GeoMap.Color clr, bool arg3)
        {
        }
        public RalteTec.GeoMap.Color GetColor()
        {
            return default;
        }
        public int ColorNo { get; set; }
    }
}
