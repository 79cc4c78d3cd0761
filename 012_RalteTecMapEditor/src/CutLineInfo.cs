/*
 * Holds line-cut settings: the cut type, a FenChild/FenMother pair defaulting to 1, and a Distance
 * defaulting to 10.
 */
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    public class CutLineInfo
    {
        //切割的类型
        //按长度/按等分/按照线被面切割
        public CutEnum CutType;

        //切割点的份数
        public double FenChild = 1;
        public double FenMother = 1;

        //切割点到线起点的距离
        public double Distance = 10;

        public CutLineInfo()
        {
        }
    }
}
