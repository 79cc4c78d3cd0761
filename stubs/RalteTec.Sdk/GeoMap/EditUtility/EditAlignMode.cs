// Stand-in for the GIS SDK's edit align mode.
namespace RalteTec.GeoMap.EditUtility
{
    public enum EditAlignMode
    {
        AlignCenterX,
        AlignCenterY,
        AlignLeft,
        AlignRight,
    }
}
