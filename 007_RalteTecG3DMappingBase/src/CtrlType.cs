namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// 地质填图工作空间的控件类型：GMRunTime.GetMapControl 按此取得视图与目录树。
    /// The values are also the view type a layer of the mapping document records (m_viewType): 31 for the 3D
    /// scene and 23 for the base map, the codes AddCommonData writes for 3D and 2D data.
    /// </summary>
    public enum CtrlType
    {
        /// <summary>四个视图</summary>
        GMW_ALL = 0,
        /// <summary>模型目录树</summary>
        GMW_MODELTREE = 11,
        /// <summary>填图项目工作空间树</summary>
        GMW_WORKSPACE = 12,
        /// <summary>地理底图</summary>
        GMW_BASECTRL = 23,
        /// <summary>剖面图</summary>
        GMW_SECTIONCTRL = 24,
        /// <summary>钻孔柱状图</summary>
        GMW_DRILLCTRL = 25,
        /// <summary>三维场景</summary>
        GMW_SCENECTRL = 31,
    }
}
