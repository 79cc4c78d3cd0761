/*
 * Holds plain parameter objects with public fields: line interpolation spacing and smoothing type,
 * contour colours and a generation mode, and line-to-surface options such as holes, interpolation
 * spacing, near-point removal and colours. Each constructor assigns the same values as the field
 * initializers, so a new instance starts at those defaults.
 */
using System;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 线线插值参数
    /// </summary>
    public class SmoothLinData
    {
        /// <summary>
        /// 插值光滑类型
        /// </summary>
        public int SmoothType = 0;
        /// <summary>
        /// 间距
        /// </summary>
        public double SmoothDis = 200;
        /// <summary>
        /// 构造函数
        /// </summary>
        public SmoothLinData()
        {
            SmoothType = 0;
            // The default spacing is 200, in the same units as the line coordinates.
            SmoothDis = 200;
        }
    }
    /// <summary>
    /// Holds colour numbers and a mode flag for contour generation, with defaults 3, 4, 5 and 0.
    /// </summary>
    public class ContourLinData
    {
        /// <summary>
        /// 左颜色
        /// </summary>
        public int LefClr = 3;
        /// <summary>
        /// 右颜色
        /// </summary>
        public int RightClr = 4;
        /// <summary>
        /// 面颜色
        /// </summary>
        public int SurClr = 5;
        /// <summary>
        /// 0--两个线插值面，1--单个闭合线生成
        /// </summary>
        public int Type = 0;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ContourLinData()
        {
            LefClr = 3;
            RightClr = 4;
            SurClr = 5;
            Type = 0;
        }
    }
    /// <summary>
    /// 线生成面
    /// </summary>
    public class LinToSurData
    {
        public bool HoleFlag = false;
        public string HoleUrl = "";
        public bool InterFlag = false;
        public bool ShowPnt = false;
        /// <summary>
        /// XDis and YDis both default to 100.0.
        /// </summary>
        public double XDis = 100.0;
        public double YDis = 100.0;

        public bool DelNearPnt = false;
        /// <summary>
        /// Defaults to 100, applied only together with DelNearPnt.
        /// </summary>
        public double DelNearPntDis = 100;
        public int BoundClr = 2;
        public int InClr = 3;
        public int SurClr = 4;
        /// <summary>
        /// 第三维插值
        /// </summary>
        public int InterMethod = 0;
        public bool CalPlane = false;
        /// <summary>
        /// 构造函数
        /// </summary>
        public LinToSurData()
        {
            HoleFlag = false;
            HoleUrl = "";
            InterFlag = false;
            ShowPnt = false;
            // The chained assignment sets both spacings to 100.0.
            XDis = YDis = 100.0;
            DelNearPnt = false;
            DelNearPntDis = 100;
            BoundClr = 2;
            InClr = 3;
            SurClr = 4;
            InterMethod = 0;
            CalPlane = false;
        }
    }
}
