// Stand-in for the GIS SDK's frm type.
namespace RalteTec.GeoObjects.Geometry
{
    public enum FrmType
    {
    }
}
