namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 创建三位模型使用的类型
    /// </summary>
    public enum Create3DModelType : int
    {
        /// <summary>
        /// 未知类型
        /// </summary>
        UnKnown = 0,
        /// <summary>
        /// 根据线创建管道类型
        /// </summary>
        CreatePipeSursByLine,
        /// <summary>
        /// 根据区域创建封闭型
        /// </summary>
        CreateClosedSursByReg,
        /// <summary>
        /// 根据线创建垂直封闭模型
        /// </summary>
        CreateVerticalSursByLine,
        /// <summary>
        /// 根据区域创建垂直封闭模型
        /// </summary>
        CreateVerticalSursByReg,
        /// <summary>
        /// 根据区域创建水平封闭模型
        /// </summary>
        CreateHorizontalSursByReg,
        /// <summary>
        /// 根据线创建水平封闭模型
        /// </summary>
        CreateHorizontalSursByLine,
    }

    /// <summary>
    /// 构造工程模型类型
    /// </summary>
    public enum CreateType : int
    {
        /// <summary>
        /// 未知类型
        /// </summary>
        Unknown,
        /// <summary>
        /// 闭包类型
        /// </summary>
        ClosedSursByReg,
        /// <summary>
        /// 通过水平线类型
        /// </summary>
        HorizontalSurByLine,
        /// <summary>
        /// 通过水平区域类型
        /// </summary>
        HorizontalSurByReg,
        /// <summary>
        /// 通过垂直线类型
        /// </summary>
        VerticalSurByLine,
        /// <summary>
        /// 通过垂直区域类型
        /// </summary>
        VerticalSurByReg,
        /// <summary>
        /// 水平面树类型
        /// </summary>
        CrossTree,
        /// <summary>
        /// 道路、河流、路等类型
        /// </summary>
        CreatePipeSurByLine
    }
}
