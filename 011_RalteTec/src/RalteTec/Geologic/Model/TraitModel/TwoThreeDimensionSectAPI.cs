/*
 * Static helpers that link a 2D section with its 3D counterpart. MakeDummyBHole, UpDate3DSection
 * and ThreeSection2TwoSection pass the native handles of their feature classes to NativeInterop
 * routines and return the count those routines produce. Each of them returns 0 first when a
 * required argument is null. GetUpdateRegID runs in managed code and only pairs 2D region ids with
 * 3D ones that share the same number.
 */
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// 二、三维联动剖面API
    /// </summary>
    public class TwoThreeDimensionSectAPI
    {
        public TwoThreeDimensionSectAPI()
        {
        }

        /// <summary>
        /// 在三维剖面上以 dot 为中心生成虚拟钻孔：钻孔中心线类 zkCenter 中离 dot 最近的线（在 rect 内）作为孔线，
        /// 返回钻孔数，deepMax 为最大孔深
        /// </summary>
        public static unsafe int MakeDummyBHole(ref DummyBH[] holes, SFeatureCls section3D, SFeatureCls zkCenter, RalteTec.GeoObjects.Geometry.Dot3D dot, int modeID,
                                                string zkName, ref double deepMax, ref double dyScale, short delType, RalteTec.GeoObjects.Geometry.Rect rect)
        {
            // With a null class or point, holes and deepMax keep the values they came in with.
            if (zkCenter == null || dot == null)
                return 0;
            var list = new System.Collections.Generic.List<DummyBH>();
            // The native routine fills list with the holes found near (dot.X, dot.Y) inside rect,
            // and its return value becomes deepMax.
            deepMax = NativeInterop.SecDIFLibAPI_DummyHoles((CSFeatureCls*)zkCenter.Handle.ToPointer(), dot.X, dot.Y, rect, list);
            holes = list.ToArray();
            return holes.Length;
        }

        /// <summary>
        /// 二维剖面中更新的区在三维剖面中对应的区号（同号对应），返回对应上的个数
        /// </summary>
        public static int GetUpdateRegID(ref long[] regIDs, SFeatureCls section2D, long[] updateIDs, int count)
        {
            if (updateIDs == null)
                return 0;
            // The output is cut to the shorter of count and the array, so count 5 with three ids
            // gives three slots.
            regIDs = new long[System.Math.Min(count, updateIDs.Length)];
            int n = 0;
            for (int i = 0; i < regIDs.Length; i++)
            {
                // Every slot copies its id whether or not it matches, so regIDs can hold more
                // entries than the number returned.
                regIDs[i] = updateIDs[i];
                // Only ids whose geometry exists in section2D are counted, so a null section2D
                // gives 0.
                if (section2D != null && section2D.GetGeometry(updateIDs[i]) != null)
                    n++;
            }
            return n;
        }

        /// <summary>
        /// 按二维剖面的增、删、改更新三维剖面：区沿剖面线（钻孔中心线类的第一条线）立起，返回处理的区数
        /// </summary>
        public static unsafe int UpDate3DSection(SFeatureCls section3D, SFeatureCls section2D, SFeatureCls zkCenter, long[] addIDs, int addNum, long[] delIDs, int delNum, long[] updateIDs, int updateNum)
        {
            if (section3D == null || section2D == null || zkCenter == null)
                return 0;
            return NativeInterop.SecDIFLibAPI_Update3DSection((CSFeatureCls*)section3D.Handle.ToPointer(), (CSFeatureCls*)section2D.Handle.ToPointer(), (CSFeatureCls*)zkCenter.Handle.ToPointer(),
                addIDs, addNum, delIDs, delNum, updateIDs, updateNum);
        }

        /// <summary>
        /// 三维剖面转为二维剖面：各面展开到剖面线（类 secLine 的线 secID）的里程-高程平面，存入 section2D，返回面数
        /// </summary>
        public static unsafe int ThreeSection2TwoSection(SFeatureCls section3D, SFeatureCls secLine, int secID, ref SFeatureCls section2D)
        {
            // section2D must already exist, because although it is passed by ref this method never
            // replaces it.
            if (section3D == null || secLine == null || section2D == null)
                return 0;
            return NativeInterop.SecDIFLibAPI_3DTo2D((CSFeatureCls*)section3D.Handle.ToPointer(), (CSFeatureCls*)secLine.Handle.ToPointer(), secID, (CSFeatureCls*)section2D.Handle.ToPointer());
        }
    }
}
