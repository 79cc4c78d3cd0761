namespace RalteTec.TDEEditor.Common
{
    /// <summary>
    /// 分析结果默认使用的颜色号
    /// </summary>
    public enum MultiColorDefualt : int
    {
        /// <summary>
        /// 可视区（绿）
        /// </summary>
        可视区 = 3,
        /// <summary>
        /// 不可视区（红）
        /// </summary>
        不可视区 = 5,
    }
}
