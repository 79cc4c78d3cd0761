// Stand-in for the GIS SDK's kinds of spatial reference (callers spell each kind several ways; one value per kind).
namespace RalteTec.GeoObjects.SpatialRef
{
    public enum SRefType
    {
        // The user's own references (the catalog's section for new and imported ones) have no kind of their own.
        SRT_Unknown = 0, SRT_NULL = SRT_Unknown, NUL = SRT_Unknown, enumSRefEll = SRT_Unknown, UserDefine = SRT_Unknown, Section = SRT_Unknown,

        SRT_Geograph = 1, SRT_Geographic = SRT_Geograph, SRT_GEO = SRT_Geograph, SRT_GeoCoordinate = SRT_Geograph,
        SimpleGeographic = SRT_Geograph, JWD = SRT_Geograph, TypeEarth = SRT_Geograph, SRT_GEOCCN = SRT_Geograph,

        SRT_GIS = 2, SRT_PRJ = SRT_GIS, SRT_PROJ = SRT_GIS, PRJ = SRT_GIS,

        SRT_Engineer = 3, SRT_NormalCoordinate = SRT_Engineer, SRT_NONEARTH = SRT_Engineer, TypePlanar = SRT_Engineer
    }
}
