// Stand-in for the GIS SDK's folder type.
namespace RalteTec.UI.Controls
{
    public enum FolderType
    {
        FileGDB,
        GDBPath,
        ResultFolder,
        XCATALOG,
        XCATALOG_USERDEFINEDB,
        FDataBase,
        GDB,
        All,
        ALL = All,
        FileFolder,
        GDBFolder,
        IGDS,
        Custom,
        G3DSectionFold,
        DATASET,
        DIRECTORY,
    }
}
