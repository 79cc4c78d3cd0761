/*
 * Keeps an ordered list of feature OIDs as three parallel columns for annotation, line and region
 * features, where a row built by AddOID or InsertOID holds one positive OID in its own column and
 * 0 in the other two. Rows are added, inserted and deleted in all three lists together, so the
 * lists keep equal length and Count reads only the first. GetOid and GetGeomType read a row back
 * by taking the first positive cell in annotation, line, region order, and GetIndex finds a row
 * from a type and an OID. SetArray and GetArray convert to and from three plain arrays of equal
 * length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using System.Windows.Forms;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// ********* 要素类OID数组的结构设计，为了提供图标要素编辑效率 ***************
    /// ****** 即OID数组为二维结构，第0列为注记类OID, 第1列为线状物OID, 第2列为区状物OID ******
    /// </summary>

    public class OIDsListOper
    {
        /// <summary>
        /// Index i in each of the three lists belongs to the same row.
        /// </summary>
        private List<long> annlst = new List<long>();
        private List<long> linlst = new List<long>();
        private List<long> reglst = new List<long>();

        /// <summary>
        /// 给内部变量赋值
        /// </summary>
        /// <param name="anns"></param>
        /// <param name="lins"></param>
        /// <param name="regs"></param>
        public OIDsListOper(long[] anns, long[] lins, long[] regs)
        {
            SetArray(anns, lins, regs);
        }

        /// <summary>
        /// 将类型数组转化为结构数组
        /// </summary>
        /// <param name="anns"></param>
        /// <param name="lins"></param>
        /// <param name="regs"></param>
        public void SetArray(long[] anns, long[] lins, long[] regs)
        {
            if (anns.Length == lins.Length && lins.Length == regs.Length)
            {
                annlst = new List<long>();
                linlst = new List<long>();
                reglst = new List<long>();

                for (int i = 0; i < anns.Length; i++)
                {
                    annlst.Add(anns[i]);
                    linlst.Add(lins[i]);
                    reglst.Add(regs[i]);
                }
            }
        }

        /// <summary>
        /// 将结构数组转化为类型数组
        /// </summary>
        /// <param name="anns"></param>
        /// <param name="lins"></param>
        /// <param name="regs"></param>
        public void GetArray(out long[] anns, out long[] lins, out long[] regs)
        {
            // ToArray returns new arrays, so changing them does not alter the lists.
            anns = annlst.ToArray();
            lins = linlst.ToArray();
            regs = reglst.ToArray();
        }

        /// <summary>
        /// OID数据个数
        /// </summary>
        public int Count { get { return annlst.Count; } }

        /// <summary>
        /// 在数组末尾添加OID
        /// </summary>
        /// <param name="type">3种注记、线、面要素类类型</param>
        /// <param name="oid"></param>
        /// <returns></returns>
        public bool AddOID(GeomType type, long oid)
        {
            bool blRtn = false;
            // Non-positive OIDs are refused because 0 marks an empty cell and the readers count
            // only values above 0. Example: AddOID(Line, 42) appends row (0, 42, 0).
            if (oid > 0)
            {
                switch (type)
                {
                    case GeomType.Anno:
                        annlst.Add(oid);
                        linlst.Add(0);
                        reglst.Add(0);
                        break;
                    case GeomType.Line:
                        annlst.Add(0);
                        linlst.Add(oid);
                        reglst.Add(0);
                        break;
                    case GeomType.Region:
                        annlst.Add(0);
                        linlst.Add(0);
                        reglst.Add(oid);
                        break;
                }

                blRtn = true;
            }

            return blRtn;
        }

        /// <summary>
        /// 给定位置插入OID
        /// </summary>
        /// <param name="index"></param>
        /// <param name="type"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        public bool InsertOID(int index, GeomType type, long oid)
        {
            bool blRtn = false;
            // The index must name an existing row, 0 to Count-1, so appending at Count goes
            // through AddOID. With 3 rows, InsertOID(1, Region, 7) puts (0, 0, 7) at row 1 and
            // shifts old rows 1 and 2 down.
            if (index >= 0 && index < annlst.Count && oid > 0)
            {
                switch (type)
                {
                    case GeomType.Anno:
                        annlst.Insert(index, oid);
                        linlst.Insert(index, 0);
                        reglst.Insert(index, 0);
                        break;
                    case GeomType.Line:
                        annlst.Insert(index, 0);
                        linlst.Insert(index, oid);
                        reglst.Insert(index, 0);
                        break;
                    case GeomType.Region:
                        annlst.Insert(index, 0);
                        linlst.Insert(index, 0);
                        reglst.Insert(index, oid);
                        break;
                }

                blRtn = true;
            }
            return blRtn;
        }

        /// <summary>
        /// 根据OID和对应的类型删除数组中该组OID
        /// </summary>
        /// <param name="type"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        public bool DeleteOID(GeomType type, long oid)
        {
            bool blRtn = false;
            // GetIndex returns -1 when nothing matches, which the bounds check turns into false;
            // only the first matching row is removed.
            int nIndex = GetIndex(type, oid);
            if (nIndex >= 0 && nIndex < this.annlst.Count)
            {
                this.annlst.RemoveAt(nIndex);
                this.linlst.RemoveAt(nIndex);
                this.reglst.RemoveAt(nIndex);
                blRtn = true;
            }

            return blRtn;
        }

        /// <summary>
        /// 根据索引删除数组中该组OID
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool DeleteOID(int index)
        {
            bool blRtn = false;
            if (index >= 0 && index < this.annlst.Count)
            {
                this.annlst.RemoveAt(index);
                this.linlst.RemoveAt(index);
                this.reglst.RemoveAt(index);
                blRtn = true;
            }

            return blRtn;
        }

        /// <summary>
        /// 根据索引获取对应的OID。0-注记,1-线状物,2-区状物
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public long GetOid(int index)
        {
            long oid = 0;
            // No bounds check here, so an index outside 0 to Count-1 makes the List indexer throw
            // ArgumentOutOfRangeException. Row (0, 42, 0) yields 42; an all-zero row yields 0.
            long oid_anns = annlst[index];
            long oid_lins = linlst[index];
            long oid_regs = reglst[index];

            if (oid_anns > 0)
            {
                oid = oid_anns;
            }
            else if (oid_lins > 0)
            {
                oid = oid_lins;
            }
            else if (oid_regs > 0)
            {
                oid = oid_regs;
            }

            return oid;
        }

        /// <summary>
        /// 根据类型和OID在数组中查找索引
        /// </summary>
        /// <param name="type"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        public int GetIndex(GeomType type, long oid)
        {
            int nIndex = -1;
            List<long> oidlst = null;
            // Types other than annotation, line and region leave oidlst null and give -1.
            switch (type)
            {
                case GeomType.Anno:
                    oidlst = annlst;
                    break;
                case GeomType.Line:
                    oidlst = linlst;
                    break;
                case GeomType.Region:
                    oidlst = reglst;
                    break;
            }

            if (oidlst != null)
            {
                // Linear scan returning the first match; searching for 0 hits the first row whose
                // cell in that column is empty.
                for (int i = 0; i < oidlst.Count; i++)
                {
                    if (oidlst[i] == oid)
                    {
                        nIndex = i;
                        break;
                    }
                }
            }

            return nIndex;
        }

        /// <summary>
        /// 根据索引获取对应的要素类类型
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public RalteTec.GeoObjects.GeomType GetGeomType(int index)
        {
            // Same precedence as GetOid; a row with no positive cell gives Unknown.
            RalteTec.GeoObjects.GeomType type = RalteTec.GeoObjects.GeomType.Unknown;
            long oid_anns = annlst[index];
            long oid_lins = linlst[index];
            long oid_regs = reglst[index];

            if (oid_anns > 0)
            {
                type = RalteTec.GeoObjects.GeomType.Anno;
            }
            else if (oid_lins > 0)
            {
                type = RalteTec.GeoObjects.GeomType.Line;
            }
            else if (oid_regs > 0)
            {
                type = RalteTec.GeoObjects.GeomType.Region;
            }

            return type;
        }
    }
}
