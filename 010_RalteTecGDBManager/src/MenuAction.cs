namespace RalteTec.GDBManager
{
    /// <summary>
    /// 预览视图多选菜单的命令编号（与 EPreviewDatasViewOperation 取相同的值）
    /// </summary>
    internal enum MenuAction
    {
        Del_SRef = 11,
        Del_Data = 21,
        Empty_Class = 22,
        Data_Move = 23,
        Copy_Data = 24,
        ExpData = 25,
        ExpData_MGD = 2501,
        ExpData_MGDB = 2502,
        ExpData_DBF = 2503,
        ExpData_Other = 2504,
        ExpData_Raster = 2505,
        Append_Data = 26,
        Modify_SRef = 27,
        Modify_As = 28,
        Copy_SetURL = 1002
    }
}
