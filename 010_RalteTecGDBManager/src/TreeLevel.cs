namespace RalteTec.GDBManager
{
    /// <summary>
    /// 目录树节点的层级
    /// </summary>
    internal enum TreeLevel
    {
        L0_Server = 0,
        L1_MdlDatabase = 1,
        L2_First = 2,
        L3_Second = 3
    }
}
