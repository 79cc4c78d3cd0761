// Stand-in for the GIS SDK's kinds of configuration folder.
namespace RalteTec.GeoDataBase.Config
{
    public enum SysConfigDirType
    {
        CFG_Dir_GlobSys = 0,
        ConfigLayout,
        DataSourceDir,
        EnumLib,
        ElpTrans = EnumLib,
        Styles,
        Templates,
        Tool
    }
}
