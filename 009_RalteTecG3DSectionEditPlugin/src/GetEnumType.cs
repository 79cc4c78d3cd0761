namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 联动编辑所取的剖面数据
    /// </summary>
    public enum GetEnumType
    {
        /// <summary>二维剖面区</summary>
        Sect2D,
        /// <summary>三维剖面</summary>
        Sect3D,
        /// <summary>钻孔中心线</summary>
        zkCenter
    }
}
