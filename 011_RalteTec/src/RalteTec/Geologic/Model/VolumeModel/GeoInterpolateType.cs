/*
 * Selects the interpolation algorithm, as each trailing comment names it. Values 0 to 10 run
 * without gaps, and the forward-modelling entry stands apart at 255.
 */
namespace RalteTec.Geologic.Model.VolumeModel
{
    public enum GeoInterpolateType
    {
        IT_LINE = 0,                           // 线性插值

        IT_CUTLINE = 1,                        // 断线插值

        IT_INS_DIS = 2,                        // 距离内插插值算法

        IT_KRIGING_SINGLE = 3,                 // 块内克里金插值算法

        IT_KRIGING_COMMON = 4,                 // 一般克里金插值算法

        IT_KRIGING_EXTENSIVE = 5,              // 泛克里金插值算法

        IT_KRIGING_DIRCT = 6,                  // 区域指示一般克里金插值算法

        IT_CO_KRIGING_TRADITION_COMMON = 7,    // 传统一般协克里金插值算法

        IT_CO_KRIGING_STANDARD_COMMON = 8,     // 标准一般协克里金插值算法

        IT_CO_KRIGING_STANDARD_SIMPLE = 9,     // 标准简单协克里金插值算法

        IT_OUT_CONNECT_INTP = 10,              // 外部连接插值算法

        /// <summary>
        /// Values 11 to 254 are unassigned; casting one of them yields an unnamed value, and all
        /// members fit in a byte.
        /// </summary>
        IT_FORWARD = 255                       // 正演插值算法
        
    }
}
