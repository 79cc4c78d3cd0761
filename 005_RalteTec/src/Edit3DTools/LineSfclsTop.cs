/*
 * Caches the first and last vertex of every line feature in a feature class, keyed by feature ID,
 * and answers point-coincidence queries against that cache. InitSfcls must run first and rebuilds
 * the map from a full select; the map is a snapshot until InitSfcls runs again, and Dispose drops
 * it. GetArcID finds the lines that start or end at a point within the tolerance mesp, and its
 * overload does this for both ends of one cached line. GetXYZLine uses ChargeType to find cached
 * endpoints that differ from a point along one axis only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.G3DMapping.Com;

namespace RalteTec.Edit3DTools
{
    //线sfcls起止点管理对象
    public sealed class LineSfclsTop
    {
        //构造线的起止点
        public LineSfclsTop(SFeatureCls lin, double esp = 0.001)
        {
            sfcls = lin;
            // The map starts empty, so queries made before InitSfcls find no matches.
            arc_pnt = new Dictionary<long, Dots3D>();
            mesp = esp;//点小于1mm位置上为一致
        }

        /// <summary>
        /// 释放线起止点
        /// </summary>
        public void Dispose()
        {
            // After this arc_pnt is null. InitSfcls recreates it, and the query methods need it
            // before they can enumerate it.
            if (arc_pnt != null)
            {
                arc_pnt = null;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public bool InitSfcls()
        {
            // With no feature class the old map is kept. A null record set from the select returns
            // false after the map has already been emptied.
            if (sfcls == null)
            {
                return false;
            }
            if (arc_pnt == null)
            {
                arc_pnt = new Dictionary<long, Dots3D>();
            }
            else
            {
                arc_pnt.Clear();
            }
            sfcls.Select(null);
            QueryDef querydef = new QueryDef();
            // Apart from the cursor type, no condition is set on querydef.
            querydef.CursorType = SetCursorType.UpdateInsertable;
            RecordSet resultset = sfcls.Select(querydef);//选择记录,

            if (resultset == null)
            {
                return false;
            }

            // If MoveFirst fails there are no records; the map stays empty and the method still
            // returns true.
            if (resultset.MoveFirst())//指针置于第一个记录上
            {
                do
                {
                    if (resultset.IsEOF)
                    {
                        break;
                    }
                    GeoVarLine geo = resultset.Geometry as GeoVarLine;
                    Dots3D dots = geo.Get3Dots();
                    // Lines with fewer than two vertices are skipped. continue in a do-while still
                    // evaluates MoveNext, so the loop advances.
                    if (dots.Count <= 1)
                    {
                        continue;
                    }
                    Dots3D top = new Dots3D();
                    top.Append(dots.GetItem(0));
                    top.Append(dots.GetItem(dots.Count - 1));
                    // Example: a line with vertices (0,0,0), (5,0,0) and (9,2,1) is stored as
                    // [(0,0,0), (9,2,1)] under its current ID.
                    arc_pnt[resultset.CurrentID] = top;

                } while (resultset.MoveNext());
            }
            // Detach and Dispose run whether or not MoveFirst succeeded.
            resultset.Detach();
            resultset.Dispose();
            resultset = null;
            return true;

        }

        /// <summary>
        /// 获取包含点的线ID
        /// </summary>
        /// <param name="dot">dot</param>
        /// <param name="resid">弧段列表</param>
        /// <param name="pntPos">弧段点位置(0,1)</param>
        /// <returns>弧段数量</returns>
        public int GetArcID(Dot3D dot, ref List<long> resid, ref List<int> pntPos)
        {
            // Null lists are created and non-null ones cleared, so results never mix with an
            // earlier call. resid and pntPos stay parallel, with one entry per matching line.
            if (resid == null)
            {
                resid = new List<long>();
            }
            else
            {
                resid.Clear();
            }
            if (pntPos == null)
            {
                pntPos = new List<int>();
            }
            else
            {
                pntPos.Clear();
            }

            // Lines come in dictionary enumeration order. A line is listed at most once because
            // its start is tested first: a closed line whose two ends both match gives position 0
            // only.
            foreach (var item in arc_pnt)
            {
                if (item.Value.Count != 2)
                {
                    continue;
                }
                //小于1mm可以认为重合
                if (ComFunClass.isSameDot(dot, item.Value.GetItem(0), mesp))
                {
                    resid.Add(item.Key);
                    pntPos.Add(0);
                }
                else if (ComFunClass.isSameDot(dot, item.Value.GetItem(1), mesp))
                {
                    resid.Add(item.Key);
                    pntPos.Add(1);
                }

            }

            return resid.Count;
        }


        /// <summary>
        /// 获取包含点的线ID
        /// </summary>
        /// <param name="oid">要素ID</param>
        /// <param name="resid0">第一个端点相关弧段列表</param>
        /// <param name="pntPos0">弧段点位置(0,1)</param>
        /// <param name="resid1">第二个端点相关弧段列表</param>
        /// <param name="pntPos1">弧段点位置(0,1)</param>
        /// <returns>成功返回通过端点的弧段总数，失败返回0</returns>
        public int GetArcID(long oid, ref List<long> resid0, ref List<int> pntPos0, ref List<long> resid1, ref List<int> pntPos1)
        {
            // All four lists are reset the same way as in the single-point overload.
            if (resid0 == null)
            {
                resid0 = new List<long>();
            }
            else
            {
                resid0.Clear();
            }
            if (pntPos0 == null)
            {
                pntPos0 = new List<int>();
            }
            else
            {
                pntPos0.Clear();
            }
            if (resid1 == null)
            {
                resid1 = new List<long>();
            }
            else
            {
                resid1.Clear();
            }
            if (pntPos1 == null)
            {
                pntPos1 = new List<int>();
            }
            else
            {
                pntPos1.Clear();
            }
            Dot3D dot0 = null;
            Dot3D dot1 = null;
            //计算线的端点
            foreach (var item in arc_pnt)
            {
                if (item.Key == oid && item.Value.Count == 2)
                {
                    // Clones of the cached endpoints are what the two lookups below receive.
                    dot0 = item.Value.GetItem(0).Clone();
                    dot1 = item.Value.GetItem(1).Clone();
                    break;
                }
            }

            // Returns 0 when oid is not cached.
            if (dot0 == null || dot1 == null)
            {
                return 0;
            }

            //取得与端点相关的弧段及端点位置
            GetArcID(dot0, ref resid0, ref pntPos0);
            GetArcID(dot1, ref resid1, ref pntPos1);
            if (resid0.Count != pntPos0.Count || resid1.Count != pntPos1.Count)
            {
                return 0;
            }
            // The counts at both ends are summed; each end's matches are in resid0 and resid1.
            return resid0.Count + resid1.Count;


        }

        //判读点类型X=xconst,Y=yconst, Z=zconst
        //0-非走相同坐标线 1-X相同 2-Y相同 3-Z相同
        private int ChargeType(Dot3D dot1, Dot3D dot2)
        {
            // Classifies the pair by which single coordinate differs by more than mesp. With mesp
            // 0.001, (0,0,0) and (5,0,0.0005) give 1, because only X exceeds the tolerance.
            // (0,0,0) and (5,3,0) give 0 because two axes differ, and identical points also give
            // 0.
            if (dot1 == null || dot2 == null)
            {
                return 0;
            }
            double esp = 1.0 * mesp;
            if (Math.Abs(dot1.Y - dot2.Y) <= esp && Math.Abs(dot1.Z - dot2.Z) <= esp && Math.Abs(dot1.X - dot2.X) > esp)
            {
                return 1;
            }
            else if (Math.Abs(dot1.Y - dot2.Y) > esp && Math.Abs(dot1.Z - dot2.Z) <= esp && Math.Abs(dot1.X - dot2.X) <= esp)
            {
                return 2;
            }
            else if (Math.Abs(dot1.Y - dot2.Y) <= esp && Math.Abs(dot1.Z - dot2.Z) > esp && Math.Abs(dot1.X - dot2.X) <= esp)
            {
                return 3;
            }
            return 0;
        }

        //取得与某点构成相同坐标的线
        public void GetXYZLine(Dot3D dot, ref Dots3D xLine, ref Dots3D yLine, ref Dots3D zLine)
        {
            // The three lists are reset first. Afterwards each is either empty or holds exactly
            // two points: dot and the first cached endpoint aligned with it along that axis.
            if (xLine == null)
            {
                xLine = new Dots3D();
            }
            else
            {
                xLine.Clear();
            }
            if (yLine == null)
            {
                yLine = new Dots3D();
            }
            else
            {
                yLine.Clear();
            }
            if (zLine == null)
            {
                zLine = new Dots3D();
            }
            else
            {
                zLine.Clear();
            }
            Dot3D dot2 = null;
            int ntype = 0;
            // Each cached line is checked at its start and then at its end. Per axis, the first
            // match in dictionary order is kept and later ones are dropped by the Count == 2 test.
            foreach (var item in arc_pnt)
            {
                if (item.Value.Count != 2)
                {
                    continue;
                }
                dot2 = item.Value.GetItem(0);
                if (dot2 == null)
                {
                    continue;
                }
                ntype = ChargeType(dot, dot2);
                switch (ntype)
                {
                    case 1:
                        // ChargeType already requires a difference over mesp, so the point check never
                        // succeeds for types 1 to 3; the count check keeps a single pair.
                        if (xLine.Count == 2 || ComFunClass.isSameDot(dot, dot2, mesp))
                        {
                            break;
                        }
                        xLine.Append(dot);
                        xLine.Append(dot2);
                        break;
                    case 2:
                        if (yLine.Count == 2 || ComFunClass.isSameDot(dot, dot2, mesp))
                        {
                            break;
                        }
                        yLine.Append(dot);
                        yLine.Append(dot2);
                        break;
                    case 3:
                        if (zLine.Count == 2 || ComFunClass.isSameDot(dot, dot2, mesp))
                        {
                            break;
                        }
                        zLine.Append(dot);
                        zLine.Append(dot2);
                        break;
                    default:
                        break;
                }
                // The end point is classified whatever the start produced, so one line can fill
                // two axes. For example, dot (0,0,0) with start (5,0,0) and end (0,3,0) fills
                // xLine and yLine.
                dot2 = item.Value.GetItem(1);
                if (dot2 == null)
                {
                    continue;
                }
                ntype = ChargeType(dot, dot2);
                switch (ntype)
                {
                    case 1:
                        if (xLine.Count == 2)
                        {
                            break;
                        }
                        xLine.Append(dot);
                        xLine.Append(dot2);
                        break;
                    case 2:
                        if (yLine.Count == 2)
                        {
                            break;
                        }
                        yLine.Append(dot);
                        yLine.Append(dot2);
                        break;
                    case 3:
                        if (zLine.Count == 2)
                        {
                            break;
                        }
                        zLine.Append(dot);
                        zLine.Append(dot2);
                        break;
                    default:
                        break;
                }
            }
        }

        //求取线sfcls对象
        private SFeatureCls sfcls;
        //弧段的起止点对象:key-弧段oid, value-起止点
        private Dictionary<long, Dots3D> arc_pnt;
        //点一致性的误差限差大小（米）
        private double mesp;
    };
}
