namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图例符号添加信息
    /// </summary>
    class AddLegendItemInfo
    {
        /// <summary>
        /// 图例层几何图形
        /// </summary>
        public  RalteTec.GeoObjects.Info.GeomInfo LegendGeomInfo;
        /// <summary>
        /// 图例层属性
        /// </summary>
        public RalteTec.GeoObjects.Att.Record LegendRecord = null;
        /// <summary>
        /// 名称
        /// </summary>
        public string LegendName = null;
        /// <summary>
        /// 注释
        /// </summary>
        public string LegendDescribe = null;
        /// <summary>
        /// 分类号
        /// </summary>
        public int LegendCode = 0;
        /// <summary>
        /// 类型
        /// </summary>
        public RalteTec.GeoMap.LegendBoardItemType LegendItemType;
        ///所属类ID
        public int LegendClassID = -1;

    }
}
