// Stand-in for the GIS SDK's style element type.
namespace RalteTec.GeoMap
{
    public enum StyleElementType
    {
        FillClr,
        LegendBoard,
        GridSty,
        eSymbol,
        ET_LegendBoard = LegendBoard,
    }
}
