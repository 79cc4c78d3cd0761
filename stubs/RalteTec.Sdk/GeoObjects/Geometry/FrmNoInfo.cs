// Stand-in for the GIS SDK's frm no info.
namespace RalteTec.GeoObjects.Geometry
{
    public class FrmNoInfo
    {
        public bool North { get; set; }
        public ScaleType Scale { get; set; }
        public MapFrmType Type { get; set; }
    }
}
