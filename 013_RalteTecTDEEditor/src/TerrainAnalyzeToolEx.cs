/*
 * Terrain analysis tool whose SubType is set once in the constructor and defaults to 0. Everything
 * else is inherited from TerrainAnalyzeTool.
 */
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry3D;
using System.Diagnostics.Contracts;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 可指定子类型的地形分析工具
    /// </summary>
    class TerrainAnalyzeToolEx : TerrainAnalyzeTool
    {
        #region 成员变量
        private int subType;
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control"></param>
        /// <param name="subType"></param>
        public TerrainAnalyzeToolEx(SceneControl control, int subType = 0)
            : base(control)
        {
            this.subType = subType;
        }

        /// <summary>
        /// 工具子类型
        /// </summary>
        public override int SubType
        {
            get 
	        {
                // Returns the constructor's value, so the base tool sees the sub-type chosen when
                // the tool was made.
                return this.subType;
	        }
        }
        #endregion
    }
}
