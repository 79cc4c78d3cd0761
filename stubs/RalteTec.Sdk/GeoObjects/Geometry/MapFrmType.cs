// Stand-in for the GIS SDK's map frm type.
namespace RalteTec.GeoObjects.Geometry
{
    public enum MapFrmType
    {
        Type_None,
    }
}
