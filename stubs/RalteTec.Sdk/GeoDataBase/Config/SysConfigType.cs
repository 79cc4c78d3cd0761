// Stand-in for the GIS SDK's kinds of system option.
namespace RalteTec.GeoDataBase.Config
{
    public enum SysConfigType
    {
        AttributeLingual_ChineseType = 0
    }
}
