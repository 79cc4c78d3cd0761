// Stand-in for the GIS SDK's legend board item type.
namespace RalteTec.GeoMap
{
    public enum LegendBoardItemType
    {
        PointType,
        LineType,
        RegionType,
        AnnotationType,
        DefPnt,
        DefLin,
        DefReg,
        DefAnn,
    }
}
