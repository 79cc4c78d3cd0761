namespace RalteTec.GDBManager
{
    /// <summary>
    /// 预览视图多选菜单的操作（编号与菜单项的 Id 相同）
    /// </summary>
    internal enum EPreviewDatasViewOperation
    {
        DetachDataBases = 1,
        DeleteDataBases = 2,
        DeleteSysDatas = 11,
        DeleteDatas = 21,
        ClearDatas = 22,
        CopyObjectInfo = 24,
        ExportDatasToWMD = 2501,
        ExportDatasToSDX = 2502,
        ExportDatasToFileGDB = 2503,
        ExportDatasToGDB = 2504,
        ExportDatasToGDBEx = 2505,
        MoveToDataset = 26,
        ModifiedDatasSRS = 27,
        AttributeStructureSetting = 28,
        CopyNames = 1002
    }
}
