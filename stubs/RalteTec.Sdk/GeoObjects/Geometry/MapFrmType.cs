// Stand-in for the GIS SDK's map frm type.
namespace RalteTec.GeoObjects.Geometry
{
    public enum MapFrmType
    {
        Type_None,
        /// <summary>A sheet number of the national standard (the 1:1,000,000 sheet, scale letter, row, column).</summary>
        Type_New,
    }
}
