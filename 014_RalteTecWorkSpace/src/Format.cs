using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.WorkSpace
{
    /// <summary>
    /// 空间信息工具栏显示坐标
    /// </summary>
    struct Format
    {
        /// <summary>
        /// Spatial reference used to present coordinates.
        /// </summary>
        public SRefData srf;		//空间参考
        /// <summary>
        /// Number of decimal places shown.
        /// </summary>
        public int decimalDigits;	//小数位数

        public short sUnitType;		//单位
        public short sFormatType;	//格式
    }
}
