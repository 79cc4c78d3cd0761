/*
 * Numbers the geologic map layer kinds: 3D layers lie in 3000–3999 and 2D layers in 2000–2999, and
 * each range starts with a root layer. Each layer group takes a base ending in 0, and its
 * sub-layers add a small offset to that base. Integer arithmetic value / 10 * 10 therefore
 * recovers the group, for example GM_PM_3D_Line 3061 gives 3060, GM_PM_3D. Many sub-layer values
 * equal GMObjType object codes. Group bases sit 2000 or 3000 above GMObjType group codes, as with
 * GM_PM_3D 3060, GM_PM_2D 2060 and GM_PM 60.
 */
namespace RalteTec.Geologic.Model.ObjCls
{
    //地质图层类型:目前先和MapGis保持一致
    public enum GMLayerType
    {
        /// <summary>
        /// 4000 is one past the 3D range, so a check such as value &gt;= GM_ROOT_3D &amp;&amp;
        /// value &lt; GM_END_3D covers every 3D layer value.
        /// </summary>
        GM_END_3D = 4000,
        //附属3维图层
        GM_COMMON_3D = 3140,
        GM_COMMON_3D_Data = 3141,

        //体数据
        GM_CELL_MODLE_3D = 3130,
        /// <summary>
        /// Offsets here start at 2, so 3131 has no name, and casting it yields an unnamed enum
        /// value.
        /// </summary>
        GM_CELL_3D_MAIN = 3132,
        GM_CELL_3D_BOUND_LIN = 3133,
        GM_CELL_3D_ASSIT_LIN = 3134,
        GM_CELL_3D_SURFACE = 3135,
        GM_CELL_3D_ENTITY = 3136,

        GM_LABEL_3D = 3120,
        GM_LABEL_3D_Data = 3121,

        //断层线三维图层
        GM_DQHXSX_3D = 3110,
        GM_DQHXSX_3D_Data = 3111,

        //等值面三维图层
        GM_DQWLSX_3D = 3100,
        GM_DQWLSX_3D_Data = 3101,

        //地质体三维图层
        GM_DZT_3D = 3090,
        GM_DZT_3D_Ent = 3091,

        //地质子面三维图层
        GM_DZM_3D = 3080,
        GM_DZM_3D_Surf = 3081,

        //断层三维图层
        GM_DC_3D = 3070,
        /// <summary>
        /// Sub-layer offsets need not follow declaration order: 3073 comes before 3072 and 3071,
        /// and only the numeric value is compared.
        /// </summary>
        GM_DC_3D_Ent = 3073,
        GM_DC_3D_Surf = 3072,
        GM_DC_3D_Line = 3071,

        //剖面三维图层
        GM_PM_3D = 3060,
        GM_PM_3D_Surf = 3062,
        GM_PM_3D_Line = 3061,

        //钻孔三维图层
        GM_ZK_3D = 3050,
        GM_ZK_3D_Ent = 3052,
        GM_ZK_3D_Line = 3051,

        //等值线三维图层
        GM_DGX_3D = 3040,
        GM_DGX_3D_Dot = 3042,
        GM_DGX_3D_Line = 3041,

        //地形面三维图层
        GM_DXT_3D = 3030,
        GM_DXT_3D_Surf = 3031,

        //区域地质图三维图层
        GM_QYDZT_3D = 3020,
        GM_QYDZT_3D_Surf = 3021,
        GM_QYDZT_3D_Line = 3022,

        //实景测量图三维图层
        GM_SJCLT_3D = 3010,
        GM_SJCLT_3D_Dot = 3011,
        GM_SJCLT_3D_Line = 3012,
        GM_SJCLT_3D_Attitude_Dot = 3013,
        GM_SJCLT_3D_BOUNDARY = 3014,

        //根目录 三维图层
        GM_ROOT_3D = 3000,

        //直方图图层
        GM_HISTOGRAM_2D = 2150,
        GM_HISTOGRAM_2D_Dot = 2151,
        GM_HISTOGRAM_2D_Line = 2152,
        GM_HISTOGRAM_2D_Sec = 2153,
        GM_HISTOGRAM_2D_Ann = 2154,

        //附属2维图层
        GM_COMMON_2D = 2140,
        GM_COMMON_2D_Data = 2141,

        //属性
        GM_LABEL_2D = 2120,
        GM_LABEL_2D_Dot = 2121,

        //断层线二维属性图层
        GM_DQHXSX_2D = 2110,
        GM_DQHXSX_2D_Data = 2111,

        //等值面二维属性图层
        GM_DQWLSX_2D = 2100,
        GM_DQWLSX_2D_Data = 2101,

        //地质体图层
        GM_DZT_2D = 2090,

        //地质子面图层
        GM_DZM_2D = 2080,

        //断层图层
        GM_DC_2D = 2070,
        GM_DC_2D_Line = 2071,

        //剖面层
        GM_PM_2D = 2060,
        GM_PM_2D_Dot = 2062,
        GM_PM_2D_Line = 2063,
        GM_PM_2D_Sec = 2064,
        GM_PM_2D_Ann = 2065,

        //钻孔图层
        GM_ZK_2D = 2050,
        GM_ZK_2D_Dot = 2052,
        GM_ZK_2D_Line = 2051,

        //等值线图层
        GM_DGX_2D = 2040,
        GM_DGX_2D_Dot = 2042,
        GM_DGX_2D_Line = 2041,

        //地质边界图层
        GM_DZBJ_2D = 2030,
        GM_DZBJ_2D_Line = 2032,
        GM_DZBJ_2D_Sec = 2031,
        //区域地质图
        GM_QYDZT_2D = 2020,
        GM_QYDZT_2D_Line = 2022,
        GM_QYDZT_2D_Sec = 2021,
        GM_QYDZT_2D_LABEL = 2023,
        //实景测量图
        GM_SJCLT_2D = 2010,
        GM_SJCLT_2D_Dot = 2011,
        GM_SJCLT_2D_Line = 2012,
        GM_SJCLT_2D_Attitude_Dot = 2013,
        GM_SJCLT_2D_BOUNDARY_Line = 2014,

        //根目录 二维图层
        GM_ROOT_2D = 2000
        ,
        /// <summary>
        /// Alias of GM_PM_3D_Surf with the same value 3062, so the two compare equal, they cannot
        /// be separate case labels in one switch, and ToString on 3062 may report either name.
        /// </summary>
        Layer3DSectionUnit = GM_PM_3D_Surf
    }
}
