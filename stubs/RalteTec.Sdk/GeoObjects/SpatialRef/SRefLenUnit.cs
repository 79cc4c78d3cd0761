// Stand-in for the GIS SDK's length and angle units of a spatial reference (several spellings; one value per unit).
namespace RalteTec.GeoObjects.SpatialRef
{
    public enum SRefLenUnit
    {
        unknown = 0,
        SRLU_Meter = 1, SRUMeter = SRLU_Meter, SRDU_Meter = SRLU_Meter, enumSRefLenMeter = SRLU_Meter, m = SRLU_Meter,
        SRLU_KMeter = 2, km = SRLU_KMeter,
        SRLU_Decimeter = 3, enumSRefLenDecimeter = SRLU_Decimeter,
        SRLU_Centimeter = 4, enumSRefLenCM = SRLU_Centimeter,
        SRLU_Millimeter = 5, MILLIMETER = SRLU_Millimeter, enumSRefLenMM = SRLU_Millimeter,
        SRLU_Degree = 6, SRDU_Degree = SRLU_Degree, SRUDegree = SRLU_Degree, deg = SRLU_Degree,
        SRLU_Minute = 7,
        SRLU_Sec = 8, SECONDS = SRLU_Sec, SRef_Lat_Lon_Second = SRLU_Sec,
        SRLU_Mil = 9,
        SRUDDDMMSS = 10,
        enumSRefLenFoot = 11,
        enumSRefLenInch = 12,
        enumSRefLenMile = 13,
        enumSRefLenNauticalMile = 14,
        enumSRefLenYard = 15,
        enumSRefLenDecaMeter = 16
    }
}
