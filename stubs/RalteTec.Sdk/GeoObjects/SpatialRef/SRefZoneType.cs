// Stand-in for the GIS SDK's sref zone type.
namespace RalteTec.GeoObjects.SpatialRef
{
    public enum SRefZoneType
    {
        SixZone, SRT_6DegreesZoning = SixZone, ZS6 = SixZone,
        ThreeZone, SRT_3DegreesZoning = ThreeZone, ZS3 = ThreeZone,
        SRT_1P5DegreesZoning, ZS15 = SRT_1P5DegreesZoning,
        NoZione,
    }
}
