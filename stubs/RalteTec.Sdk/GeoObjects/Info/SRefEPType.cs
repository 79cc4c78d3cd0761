// Stand-in for the GIS SDK's sref eptype.
namespace RalteTec.GeoObjects.SpatialRef
{
    public enum SRefEPType
    {
        EPGeodeticBeijing54,
        EPInternationa1980,
    }
}
