namespace RalteTec.G3DSectionEdit.Plugin.UI
{
    /// <summary>
    /// 单元格拾取的用途：交互式分步建模、单元网格一次构体、提取（保存）单元格
    /// </summary>
    public enum PickUntilOper
    {
        /// <summary>分步建模（辅助线、辅助面、地层体）</summary>
        PickMode,
        /// <summary>全部单元格一次构体</summary>
        PickModeAll,
        /// <summary>提取单元格</summary>
        PickSave
    }
}
