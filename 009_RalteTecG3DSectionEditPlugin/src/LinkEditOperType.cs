namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 联动编辑中边界的当前操作
    /// </summary>
    public enum LinkEditOperType
    {
        /// <summary>无操作</summary>
        NoOper,
        /// <summary>边界加点</summary>
        AddPnt,
        /// <summary>边界删点</summary>
        DelPnt,
        /// <summary>边界移点</summary>
        MovePnt,
        /// <summary>边界平滑移点</summary>
        MoveSmooth,
        /// <summary>边界光滑</summary>
        Smooth,
        /// <summary>边界抽稀</summary>
        Sparse
    }
}
