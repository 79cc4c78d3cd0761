/*
 * Numbers the geologic object kinds in two tiers. Group codes are multiples of 10 from 0 to 150,
 * one per group. Concrete object codes are 2000 or 3000, plus the group code, plus a small offset,
 * so GM_3D_SEC_LINE 3061 is 3000 + 60 (GM_PM) + 1. For these codes, value % 1000 / 10 * 10
 * recovers the group, and value / 1000 gives 2 for 2D, 3 for 3D and 0 for a bare group code.
 */
namespace RalteTec.Geologic.Model.ObjCls
{
    //每种属性类型起始标号 事实上分为两部分 2D 3D 每种类型对象预留 9个编号 
    public enum GMObjType
    {
        /// 3D 
        //附属对象
        GM_COMMON = 140,
        //附属3维对象
        GM_3D_COMMON_DATA = 3141,

        //体数据
        GM_CELL_MODLE = 130,
        GM_3D_CELL_MAIN = 3132,
        GM_3D_CELL_BOUND_LIN = 3133,
        GM_3D_CELL_ASSIT_LIN = 3134,
        GM_3D_CELL_SURFACE = 3135,
        GM_3D_CELL_ENTITY = 3136,

        //属性
        GM_LABEL = 120,
        GM_3D_LABEL = 3121,

        //断层线三维对象
        GM_DQHXSX = 110,
        GM_3D_DQHXSX = 3111,

        //等值面三维对象
        GM_DQWLSX = 100,
        GM_3D_DQWLSX = 3101,

        //地质体三维对象
        GM_DZT = 90,
        GM_3D_GEO_ENT = 3091,

        //地质子面三维对象
        GM_DZM = 80,
        GM_3D_GEO_SURF = 3081,

        //断层三维对象
        GM_DC = 70,
        GM_3D_FAULT_LINE = 3071,

        //剖面三维对象
        GM_PM = 60,
        GM_3D_SEC_SURF = 3062,
        GM_3D_SEC_LINE = 3061,

        //钻孔三维对象
        GM_ZK = 50,
        GM_3D_HOLE_ENT = 3052,
        GM_3D_HOLE_LINE = 3051,

        //等值线三维对象
        GM_DGX = 40,
        GM_3D_ISOLINE = 3041,

        //地形面三维对象
        GM_DXT = 30,
        GM_3D_LANDFORM_SURF = 3031,

        //区域地质图三维对象
        GM_QYDZT = 20,
        GM_3D_GEOLOGIC_MAP = 3021,
        GM_3D_GEOLOGIC_LINE = 3022,

        //实景测量图三维对象
        GM_SJCLT = 10,
        GM_3D_SURVEY_DOT = 3011,
        GM_3D_SURVEY_LINE = 3012,
        GM_3D_ATTITUDE_DOT = 3013,

        //直方图对象
        GM_HISTOGRAM = 150,
        GM_2D_HISTOGRAM_DOT = 2151,
        GM_2D_HISTOGRAM_LINE = 2152,
        GM_2D_HISTOGRAM_SECT = 2153,
        GM_2D_HISTOGRAM_ANN = 2154,

        //根目录 对象
        GM_ROOT = 0,

        //2D 
        //附属对象
        GM_2D_COMMON_DATA = 2141,

        //属性
        //2D 的属性对象目前没有实例化
        //断层线二维属性对象
        GM_2D_FAULT_LINE = 2071,

        //剖面对象
        GM_2D_PM_DOT = 2062,
        GM_2D_PM_LINE = 2063,
        GM_2D_PM_SEC = 2064,
        GM_2D_PM_ANN = 2065,

        //钻孔对象
        GM_2D_HOLE_DOT = 2052,
        GM_2D_HOLE_LINE = 2051,

        //等值线对象
        GM_2D_ISOLINE = 2041,

        //地质边界对象
        GM_2D_BOUNDARY_LINE = 2032,
        GM_2D_BOUNDARY_SECT = 2031,

        //区域地质图
        GM_2D_GEOLOGIC_MAP = 2021,
        GM_2D_GEOLOGIC_LINE = 2022,

        //实景测量图
        GM_2D_SURVEY_DOT = 2011,
        GM_2D_SURVEY_LINE = 2012,
        GM_2D_ATTITUDE_DOT = 2013
        ,
        // 对象组的其他叫法，与上面的组同值
        Roadline = GM_SJCLT,
        HistogramPhoto = GM_QYDZT,
        TOPOPhoto = GM_DXT,
        Contour = GM_DGX,
        ZoneOfDrilling = GM_ZK,
        ZoneOfProfile = GM_PM,
        FaultLine = GM_DC,
        GeologicalRockLine = GM_DZM,
        GeologicalBody = GM_DZT,
        Geophysical = GM_DQWLSX,
        Geochemical = GM_DQHXSX,
        GMOT_MapLayers = GM_LABEL,
        Cell = GM_CELL_MODLE,
        NetBase = GM_COMMON,
        Column = GM_HISTOGRAM,
        GMDT_Geo_Bor = GM_ZK,
        /// <summary>
        /// -1 lies below every group code and outside both object tiers, so it can never match a
        /// real kind.
        /// </summary>
        GMObjType_Undefine = -1
    }
}
