// Stand-in for the GIS SDK's proj dest data error type.
namespace RalteTec.GeoObjects.Geometry
{
    public enum ProjDestDataErrorType
    {
        UnCheck,
        NoError,
        ConvertError,
        DestSRSNull,
        DestDataNameNull,
        DestDataDirNull,
        DestDa,
        DestDataDirIllegal,
        DestDataDirNotExist,
        DestDataExist,
        SourSRSNull,
    }
}
