using System.ComponentModel;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 编辑参数的属性页：把 EditDefParam 的各项以中文名列在属性框中，改动直接写入该参数
    /// </summary>
    public class SymEditParamsProperty
    {
        private readonly EditDefParam param;

        public SymEditParamsProperty(EditDefParam tag)
        {
            param = tag ?? new EditDefParam();
        }

        /// <summary>
        /// 编辑后的参数
        /// </summary>
        [Browsable(false)]
        public EditDefParam editParam
        {
            get { return param; }
        }

        [Category("编辑参数"), DisplayName("清除半径"), Description("清除重复点、微短线的半径")]
        public double CleanRadius
        {
            get { return param.CleanRadius; }
            set { param.CleanRadius = value; }
        }

        [Category("编辑参数"), DisplayName("平行线距离"), Description("输入平行线时两线的距离")]
        public double Paralldis
        {
            get { return param.Paralldis; }
            set { param.Paralldis = value; }
        }

        [Category("编辑参数"), DisplayName("实时输入属性"), Description("输入图元后立即输入其属性")]
        public bool RealTimeInputAttr
        {
            get { return param.RealTimeInputAttr; }
            set { param.RealTimeInputAttr = value; }
        }

        [Category("编辑参数"), DisplayName("抽稀比例"), Description("线抽稀的比例")]
        public double ReduceRate
        {
            get { return param.ReduceRate; }
            set { param.ReduceRate = value; }
        }

        [Category("编辑参数"), DisplayName("光滑半径"), Description("光滑线的半径")]
        public double SmoothRadius
        {
            get { return param.SmoothRadius; }
            set { param.SmoothRadius = value; }
        }

        [Category("编辑参数"), DisplayName("拓扑错误标记大小"), Description("拓扑错误标记的大小")]
        public int TopoErrorSize
        {
            get { return param.TopoErrorSize; }
            set { param.TopoErrorSize = value; }
        }
    }
}
