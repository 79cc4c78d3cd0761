/*
 * Holds the shared state of one virtual section: the 2D section path, a temporary path, the cut
 * line, the 3D section layer, a field-name list and two model ids. Every caller reaches it through
 * one lazily created instance. Most properties read and write their fields directly.
 * GetSectionLine and SetSectionLine clone the line instead, so the holder and the caller do not
 * share one Dots3D object. mapID packs the two ids into a new two-element array on each read.
 */
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Map;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// DummySectionData 虚拟切面面筛
    /// </summary>
    public class DummySectionData
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        private DummySectionData() { }

        /// <summary>
        /// 单列
        /// </summary>
        private static DummySectionData singtion;

        /// <summary>
        /// DummySectionData 虚拟切面面筛创建
        /// </summary>
        /// <returns></returns>
        public static DummySectionData CreateSingtion()
        {
            // The instance is created on the first call, and later calls return the same object,
            // so all callers share the fields below.
            if (singtion == null)
            {
                singtion = new DummySectionData();
            }
            return singtion;
        }

        /// <summary>
        /// 虚拟二维切面路径
        /// </summary>
        private string SectionUrl;

        /// <summary>
        /// 虚拟切面切线
        /// </summary>
        private Dots3D SectionLine;

        /// <summary>
        /// 虚拟三维切面层
        /// </summary>
        private GMSimpleLayer Section3dLayer;

        /// <summary>
        /// 字段名隐射
        /// </summary>
        private List<string> filedNameS;

        /// <summary>
        /// 临时切面路径
        /// </summary>
        private string temSectionPath;

        /// <summary>
        /// 模型id
        /// </summary>
        private int mapID0;
        /// <summary>
        /// 模型id
        /// </summary>
        private int mapID1;
        /// <summary>
        /// 切面模型ID
        /// </summary>
        public int[] mapID
        {
            get
            {
                // A new array is built on every read, so writing into the returned array leaves
                // the stored ids unchanged; assign a whole array to change them.
                int[] i = new int[2];
                i[0] = this.mapID0;
                i[1] = this.mapID1;
                return i;
            }
            set
            {
                // Only the first two elements are read, and extra ones are ignored. A one-element
                // array sets mapID0 and then throws IndexOutOfRangeException on value[1].
                mapID0 = value[0];
                mapID1 = value[1];
            }
        }

        /// <summary>
        /// temSectionURL 切面切线路径
        /// </summary>
        public string temSectionURL
        {
            get
            {
                return temSectionPath;
            }

            set
            {
                temSectionPath = value;
            }
        }

        /// <summary>
        /// Section2dURL 切面切线路径
        /// </summary>
        public string Section2dURL
        {
            get
            {
                return SectionUrl;
            }

            set
            {
                SectionUrl = value;
            }
        }

        /// <summary>
        /// Section2dLine 切面切线
        /// </summary>
        public Dots3D Section2dLine
        {
            get
            {
                // Unlike GetSectionLine, this returns the stored object itself, so changes made
                // through it alter the held line.
                return SectionLine;
            }

            set
            {
                // Stores the reference as given, whereas SetSectionLine stores a clone.
                SectionLine = value;
            }
        }

        /// <summary>
        /// Section3DLayer Section3DLayer 
        /// </summary>
        public RalteTec.Geologic.Map.GMSimpleLayer Section3DLayer
        {
            get
            {
                return Section3dLayer;
            }

            set
            {
                Section3dLayer = value;
            }
        }

        /// <summary>
        /// SelFildNames 字段名隐射
        /// </summary>
        public List<string> SelFildNames
        {
            get
            {
                return filedNameS;
            }

            set
            {
                filedNameS = value;
            }
        }

        /// <summary>
        /// 获取虚拟切面
        /// </summary>
        public string GetSectionURL()
        {
            // Reads the same field as the Section2dURL getter.
            return SectionUrl;
        }

        /// <summary>
        /// 获取虚拟切面切线
        /// </summary>
        public RalteTec.GeoObjects.Geometry.Dots3D GetSectionLine()
        {
            // The caller gets its own copy. This throws NullReferenceException if no line has been
            // set yet.
            return SectionLine.Clone();
        }

        /// <summary>
        /// 设置虚拟切面
        /// </summary>
        /// <param name="url"></param>
        public void SetSection(string url)
        {
            // Writes the same field as the Section2dURL setter.
            SectionUrl = url;
        }

        /// <summary>
        /// 设置虚拟切面切线
        /// </summary>
        /// <param name="line"></param>
        public void SetSectionLine(Dots3D line)
        {
            // The stored clone is independent of the caller's line. A null argument throws
            // NullReferenceException.
            SectionLine = line.Clone();
        }

        /// <summary>
        /// 获取虚拟三维切面层
        /// </summary>
        public GMSimpleLayer GetSectionLayer()
        {
            // Returns the same field as the Section3DLayer property.
            return Section3dLayer;
        }

        /// <summary>
        /// 设置虚拟切面层
        /// </summary>
        public void Set3DSectionLayer(GMSimpleLayer layer)
        {
            // Writes the same field as the Section3DLayer setter.
            Section3dLayer = layer;
        }
    }
}
