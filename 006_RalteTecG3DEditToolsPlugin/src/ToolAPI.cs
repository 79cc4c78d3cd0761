/*
 * Holds shared field names and stateless helpers for the edit tools. The helpers cover model
 * identity, point comparison within a tolerance, building and centring a box, interpolating and
 * reversing lines, inverting colours, and reading point, line or TIN geometry from a simple
 * feature class. The feature-class readers follow one pattern. They return 0 for a null class and
 * -1 for the wrong geometry type, and can filter by rectangle. They return -2 when the selection
 * is empty. Otherwise they append into a caller-owned collection that is created only when null.
 * TreeControlVisiable filters layers by geometry type, then either hides the selected models
 * through the runtime or recolours them in the scene control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.G3DMappingBase;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
using RalteTec.G3DAnalysis;
using System.Windows.Forms;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 左右面要素类的字段名称
    /// </summary>
    public class SurBoundLinFld
    {
        public SurBoundLinFld()
        { }

        /// <summary>
        /// 左面信息
        /// </summary>
        public static string strLeftFldName = "左面信息";

        /// <summary>
        /// 右面信息
        /// </summary>
        public static string strRightFldName = "右面信息";
    };

    /// <summary>
    /// 模型URL
    /// </summary>
    public class UrlData
    {
        public string Url;
        /// <summary>
        /// True：表示是二维模型，False：表示为三维模型
        /// </summary>
        public bool flag;

        public UrlData()
        {
            Url = "";
            flag = false;
        }
    }

    public class OperType
    {
        public OperType()
        {
        }

        public static int Type = 0;    //模型所属类型，0 表示 普通GSD（地上），1 表示三心二意模型 ，2 表示地下模型
    }

    public static class ToolAPI
    {
        /// <summary>
        /// 两个模型产生信息是否相同
        /// </summary>
        /// <param name="mdlLeft"></param>
        /// <param name="mdlRight"></param>
        /// <returns></returns>
        public static bool SameModel(ModelInfo mdlLeft, ModelInfo mdlRight)
        {
            // Models match only when ModelID, SddEntity and LayerIndex are all equal. Both
            // arguments must be non-null.
            return ((mdlLeft.ModelID == mdlRight.ModelID) 
                && (mdlLeft.SddEntity == mdlRight.SddEntity) 
                && (mdlLeft.LayerIndex == mdlRight.LayerIndex));
        }
        
        /// <summary>
        /// 模型信息是否有效
        /// </summary>
        /// <param name="mdl"></param>
        /// <returns></returns>
        public static bool IsValidModel(ModelInfo mdl)
        {
            // A model is valid only if it is non-null and both SddEntity and ModelID are at least
            // 1. LayerIndex is not checked, so index 0 passes.
            if (((mdl == null) || (mdl.SddEntity < 1)) || (mdl.ModelID < 1) )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 一个模型是否在已经集合中，如果在，返回序号
        /// </summary>
        /// <param name="Selist"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static int IsSelInSetList(List<ModelInfo> Selist, ModelInfo mode)
        {
            // Returns -1 for a null list, a null model or no match. Otherwise it returns the index
            // of the first entry SameModel accepts, so with duplicates the earliest position wins.
            if ((Selist == null) || (mode == null))
            {
                return -1;
            }
            for (int i = 0; i < Selist.Count; i++)
            {
                if(SameModel(Selist[i], mode))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 判断一个字符串，是否在指定数组中，忽律大小写的比较
        /// </summary>
        /// <param name="strlist"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool IsCodeInList_IgnoreCase(List<string> strlist, string code)
        {
            foreach (var item in strlist)
            {
                // Uses String.Compare with ignoreCase true, so "ABC" matches "abc". The scan stops
                // at the first match, and strlist must be non-null.
                if (String.Compare(item, code, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 看一个点是否在点集中
        /// </summary>
        /// <param name="pool"></param>
        /// <param name="dot"></param>
        /// <param name="eps"></param>
        /// <returns></returns>
        public static int isDotInDots(Dots3D pool, Dot3D dot, double eps = 0.00001)
        {
            if ((pool == null) || (dot == null))
            {
                return -1;
            }
            // A linear scan that returns the first index within eps. It returns -1 when nothing
            // matches or an argument is null.
            for (int i = 0; i < pool.Count; i++)
            {
                Dot3D temp = pool.GetItem(i);
                if (IsSameDot(temp, dot,eps))
                { return i; }
            }
            return -1;
        }

        /// <summary>
        /// 判断两个点是不是一样的
        /// </summary>
        /// <param name="dotA"></param>
        /// <param name="dotB"></param>
        /// <param name="eps"></param>
        /// <returns></returns>
        public static bool IsSameDot(Dot3D dotA, Dot3D dotB, double eps = 0.00001)
        {
            if ((dotA == null) || (dotB == null))
            {
                return false;
            }
            // Each axis must differ by strictly less than eps. With the default 0.00001, X values
            // 1.0 and 1.000005 count as the same, while 1.0 and 1.00002 do not.
            if ((Math.Abs(dotA.X - dotB.X) < eps) &&
                    (Math.Abs(dotA.Y - dotB.Y) < eps) &&
                    (Math.Abs(dotA.Z - dotB.Z) < eps))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 确定任意实体的中心位置
        /// </summary>
        /// <param name="anyEnt"></param>
        /// <returns></returns>
        public static Dot3D ParseCenter(GeoAnyEntity anyEnt)
        {
            if (anyEnt == null)
            {
                return null;
            }
            // Points from every non-null surface go into one pool, so the count checked below is
            // the total over all surfaces.
            int count = anyEnt.GetSurfaceNum();
            int idx = 0;
            GeoAnySurface any = null;
            Dots3D curSurDots = null;
            Dots3D pool = new Dots3D();

            for (idx = 0; idx < count; idx++)
            {
                any = anyEnt.GetSurface(idx);
                if (any == null)
                {
                    continue;
                }
                curSurDots = any.GetPoints();
                if (curSurDots == null)
                {
                    continue;
                }
                pool.Append(curSurDots);
            }
            // Only an entity with exactly eight pooled points gets a centre, for example the
            // single-surface box from CreateCube. Any other total returns null.
            if (pool.Count != 8)
            {
                pool.Dispose();
                pool = null;
                return null;
            }
            double x = 0;
            double y = 0;
            double z = 0;
            Dot3D dot = null;
            // This is a plain mean of the eight points. A box from CreateCube around (10,20,30)
            // with Radius 2 has four corners at X 8 and four at X 12, which average back to 10,
            // and likewise for Y and Z.
            for (idx = 0; idx < 8; idx++)
            {
                dot = pool.GetItem(idx);
                x += dot.X;
                y += dot.Y;
                z += dot.Z;
            }
            if (pool != null) { pool.Dispose(); pool = null; }
            return new Dot3D(x / 8, y / 8, z / 8);
        }

        /// <summary>
        /// 创建以中心点为起始点，长宽高分别为radius的长方体
        /// </summary>
        /// <param name="center">中心点</param>
        /// <param name="Radius">以中心往四面八方偏的值</param>
        /// <param name="anyEnt"></param>
        /// <returns></returns>
        public static long CreateCube(Dot3D center, double Radius,Dot3D scale, ref GeoAnyEntity anyEnt)
        {
            long isOk = 0;
            Dot3D offset = new Dot3D();
            Dots3D pool = new Dots3D();
            uint[] idx = new uint[36];

            // The box goes into a newly appended surface, so calling this twice on one entity adds
            // two surfaces. anyEnt must be non-null.
            GeoAnySurface surface = anyEnt.AppendSurface();

            //重新设置三维面
            uint[] texids = null;
            uint[] ncids = null;
            Dots3D surfacenormals = null;

            // The same Radius is used on every axis. The box therefore runs from center minus
            // Radius to center plus Radius, and each edge is 2×Radius long.
            offset.X = Radius;
            offset.Y = Radius;
            offset.Z = Radius;

            //设置坐标点
            pool.Append(center.X - offset.X, center.Y - offset.Y, center.Z - offset.Z);
            pool.Append(center.X + offset.X, center.Y - offset.Y, center.Z - offset.Z);
            pool.Append(center.X + offset.X, center.Y - offset.Y, center.Z + offset.Z);
            pool.Append(center.X - offset.X, center.Y - offset.Y, center.Z + offset.Z);
            pool.Append(center.X - offset.X, center.Y + offset.Y, center.Z - offset.Z);
            pool.Append(center.X + offset.X, center.Y + offset.Y, center.Z - offset.Z);
            pool.Append(center.X + offset.X, center.Y + offset.Y, center.Z + offset.Z);
            pool.Append(center.X - offset.X, center.Y + offset.Y, center.Z + offset.Z);

            //设置点索引
            idx[0] = 0; idx[6] = 1; idx[12] = 1; idx[18] = 1; idx[24] = 2; idx[30] = 2;
            idx[1] = 1; idx[7] = 2; idx[13] = 6; idx[19] = 5; idx[25] = 7; idx[31] = 6;
            idx[2] = 3; idx[8] = 3; idx[14] = 2; idx[20] = 6; idx[26] = 3; idx[32] = 7;
            idx[3] = 1; idx[9] = 1; idx[15] = 5; idx[21] = 5; idx[27] = 0; idx[33] = 3;
            idx[4] = 0; idx[10] = 4; idx[16] = 7; idx[22] = 4; idx[28] = 3; idx[34] = 7;
            idx[5] = 4; idx[11] = 5; idx[17] = 6; idx[23] = 7; idx[29] = 4; idx[35] = 4;

            // Texture ids, normal ids and normals are all null, so only the positions and the
            // index array are set. The Set result is returned unchanged.
            isOk = surface.Set(pool, idx, texids, ncids, surfacenormals, 0, null);

            if (offset != null)
            {
                offset.Dispose();
                offset = null;
            }
            if (pool != null)
            {
                pool.Dispose();
                pool = null;
            }
            idx = null;
            return isOk;
        }

        /// <summary>
        /// 查找要素类的ID
        /// </summary>
        /// <param name="gdb"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int FindID(DataBase gdb, String name)
        {
            // Returns 0 when there is no database. Otherwise it returns whatever XClsIsExist
            // reports for name under enumXClsTypeSFclsSpa.
            if (gdb == null)
            {
                return 0;
            }
            int FID = gdb.XClsIsExist(XClsType.enumXClsTypeSFclsSpa, name);
            return FID;
        }

        /// <summary>
        /// 创建线
        /// </summary>
        /// <param name="p1">第一个点</param>
        /// <param name="p2">最后一个点</param>
        /// <param name="num">中间的孤立点数目</param>
        /// <returns></returns>
        public static GeoVarLine CreateLine(Dot3D p1, Dot3D p2, int num)
        {
            if((p1 == null) || (p2 == null))
            {
                return null;
            }
            GeoVarLine line = new GeoVarLine();
            // A num below 1, including negative values, gives a two-point line with no interior
            // points.
            if (num < 1)
            {
                line.Append(p1);
                line.Append(p2);
            }
            else
            {
                line.Append(p1);
                // Dividing by num+1 spaces num interior points evenly. For p1 (0,0,0), p2 (3,0,0)
                // and num 2, the step is 1 and the line's X values are 0, 1, 2, 3.
                double diffX = (p2.X - p1.X) / (num + 1);
                double diffY = (p2.Y - p1.Y) / (num + 1);
                double diffZ = (p2.Z - p1.Z) / (num + 1);
                // One cloned dot is moved forward and appended on each pass, then disposed after
                // the loop.
                Dot3D tDot = p1.Clone();
                for (int i = 1; i <= num; i++)
                {
                    tDot.X += diffX;
                    tDot.Y += diffY;
                    tDot.Z += diffZ;
                    line.Append(tDot);
                }
                if (tDot != null)
                {
                    tDot.Dispose();
                    tDot = null;
                }
                line.Append(p2);
            }
            return line;
        }

        /// <summary>
        /// 控制图层可见性
        /// </summary>
        /// <param name="layers">图层集合</param>
        /// <param name="Ctrl">三维控件</param>
        /// <param name="SelList">三维记录集合</param>
        /// <param name="mdlTypes">图元类和型的集合</param>
        /// <param name="type">显示类型</param>
        /// <param name="color">颜色</param>
        /// <param name="bUnVisiable">true:表示不可见，false：表示可见</param>
        /// <returns></returns>
        public static int TreeControlVisiable(List<GMLayer> layers,
            SceneControl Ctrl,
            List<ModelInfo> SelList,
            List<GeomType> mdlTypes,
            CustomDisplayType type,
            int color = 0,
            bool bUnVisiable = false,
            IApplication hook = null)
        {
            // A null or empty selection returns 0 before any layer is opened.
            if ((SelList == null) || (SelList.Count < 1))
            {
                return 0;
            }
            List<String> layerCodes = new List<string>();
            SFeatureCls sfcls = new SFeatureCls();
            for (int i = 0; i < layers.Count; i++)
            {
                // Only layers with m_bSimple above 0 are opened. One SFeatureCls is reused, opened
                // and closed for each layer. A layer's URL is collected when its geometry type
                // appears in mdlTypes.
                if (layers[i].m_bSimple <= 0)
                {
                    continue;
                }
                sfcls.Open(layers[i].m_layerURL);
                if (mdlTypes.IndexOf(sfcls.GeomType) != -1)
                {
                    layerCodes.Add(sfcls.URL);
                }
                sfcls.Close();
            }
            sfcls.Dispose();
            sfcls = null;
            // -1 means no layer passed the filter, which is different from 0 for an empty
            // selection.
            if (layerCodes.Count < 1)
            {
                layerCodes = null;
                return -1;
            }
            int okNum = 0;
            ModelInfo tempInfo = null;
            uint[] temp = new uint[1];
            List<long> lst = new List<long>();
            for (int i = 0; i < SelList.Count; i++)
            {
                tempInfo = SelList[i];
                // Each selected model's layer data is looked up through SddEntity and LayerIndex.
                // The model is skipped if that data is not an SFeatureCls, or if its URL, compared
                // ignoring case, was not collected.
                sfcls = Ctrl.GetScene(tempInfo.SddEntity).GetLayerEx((int)tempInfo.LayerIndex).GetData() as SFeatureCls;
                if ((sfcls == null) || (IsCodeInList_IgnoreCase(layerCodes, sfcls.URL) == false)) 
                {
                    continue;
                }
                // okNum becomes 1 once any model sits on a matching layer, so the result is 0 or
                // 1, not a count.
                okNum = 1;
                //如果选择了，做隐藏开
                if (bUnVisiable)
                {
                    lst.Clear();
                    lst.Add(tempInfo.ModelID);
                    GMSimpleLayer slayer = GMRunTime.GetGMLayerByURL(hook, sfcls.URL) as GMSimpleLayer;
                    GMRunTime.SetFSetVisiable(hook, slayer, lst, true, false);
                    continue;
                }

                //做颜色变换
                temp[0] = tempInfo.ModelID;
                //选择了地质体的颜色，否则不变颜色
                if ( color > 0)
                {
                    Ctrl.StartCustomDisplay(Ctrl.GetScene(tempInfo.SddEntity),
                     tempInfo.LayerIndex, temp, type, color);

                }
                else
                {
                    Ctrl.StartCustomDisplay(Ctrl.GetScene(tempInfo.SddEntity),
                     tempInfo.LayerIndex, temp, type);
                }
            }
            lst.Clear();
            lst = null;
            temp = null;
            layerCodes = null;
            return okNum;
        }

        /// <summary>
        /// 最小矩形
        /// </summary>
        /// <param name="dots"></param>
        /// <returns></returns>
        public static Rect GetDotsRect(Dots3D dots)
        {
            if(dots == null)
            {
                return null;
            }
            // The dots are wrapped in a temporary line only to reuse CalRect. The line is disposed
            // before the rectangle is returned.
            GeoVarLine line = new GeoVarLine(dots);
            Rect tmp = line.CalRect();
            line.Dispose();
            line = null;
            return tmp;
        }

        /// <summary>
        /// 点要素类中，获得所有的3维点
        /// </summary>
        /// <param name="sfcls"></param>
        /// <param name="allDots"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static long GetDotBySFcls(SFeatureCls sfcls, 
            ref Dots3D allDots,
            Rect rect = null)
        {
            if (sfcls == null)
            {
                return 0;
            }
            if (sfcls.GeomType != GeomType.enumGeomPoint)
            {
                return -1;
            }
            QueryDef query = null;
            // Without rect the query stays null and Select gets null. With rect, the query filters
            // in enumLRect mode.
            if (rect != null)
            {
                query = new QueryDef();
                query.SetRect(rect, SpaQueryMode.enumLRect);
            }
            RecordSet rs = sfcls.Select(query);
            // -2 covers both a null and an empty record set. The query and the record set are
            // disposed on this path as well.
            if (rs == null || rs.Count< 1)
            {
                if (query != null)
                {
                    query.Dispose();
                    query = null;
                }
                if (rs != null)
                {
                    rs.Dispose();
                    rs = null;
                }
                return -2;
            }
            // allDots is created only when null, so an existing collection is appended to rather
            // than replaced.
            if (allDots == null)
            {
                allDots = new Dots3D();
            }
            rs.MoveFirst();
            IGeometry geom = null;
            GeoPoint p0 = null;
            GeoPoints p1 = null;
            int cnt = 0;
            do
            {
                if (rs.IsEOF)
                {
                    break;
                }
                geom = rs.Geometry;
                if(geom == null)
                {
                    // Inside a do-while, continue jumps to the while test. MoveNext therefore
                    // still runs, and a null geometry is simply skipped.
                    continue;
                }
                if(geom is GeoPoint)
                {
                    p0 = geom as GeoPoint;
                    allDots.Append(p0.Get());
                    // cnt counts points, one per GeoPoint and Count per GeoPoints, so it can
                    // exceed the number of records.
                    cnt++;
                }
                else if (geom is GeoPoints)
                {
                    p1 = geom as GeoPoints;
                    allDots.Append(p1.GetDots());
                    cnt += p1.Count;
                }
            } while (rs.MoveNext());
            rs.Dispose();
            rs = null;
            if (query != null)
            {
                query.Dispose();
                query = null;
            }
            return cnt;
        }

        /// <summary>
        /// 线要素类中，获得所有的3维点
        /// </summary>
        /// <param name="sfcls"></param>
        /// <param name="allDots"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static long GetLinBySFcls(SFeatureCls sfcls,
            ref List<Dots3D> allLins,
            Rect DataRect = null)
        {
            if (sfcls == null)
            {
                return 0;
            }
            if (sfcls.GeomType != GeomType.enumGeomLine)
            {
                return -1;
            }
            QueryDef query = null;
            if (DataRect != null)
            {
                query = new QueryDef();
                query.SetRect(DataRect, SpaQueryMode.enumLRect);
            }
            RecordSet rs = sfcls.Select(query);
            if (rs == null || rs.Count < 1)
            {
                if (query != null)
                {
                    query.Dispose();
                    query = null;
                }
                if (rs != null)
                {
                    rs.Dispose();
                    rs = null;
                }
                return -2;
            }
            // Each line becomes its own Dots3D in the list, so the boundaries between lines are
            // kept.
            if (allLins == null)
            {
                allLins = new List<Dots3D>();
            }
            rs.MoveFirst();
            IGeometry geom = null;
            IGeoLine p0 = null;
            GeoLines p1 = null;
            int cnt = 0;
            do
            {
                if (rs.IsEOF)
                {
                    break;
                }
                geom = rs.Geometry;
                if (geom == null)
                {
                    continue;
                }
                // IGeoLine is tested first, so a geometry matching both types takes this branch.
                // cnt counts lines, one for each part of a GeoLines.
                if (geom is IGeoLine)
                {
                    p0 = geom as IGeoLine;
                    allLins.Add(p0.Get3Dots());
                    cnt++;
                }
                else if (geom is GeoLines)
                {
                    p1 = geom as GeoLines;
                    for(int i =0; i < p1.Count; i++)
                    {
                        allLins.Add(p1[i].Get3Dots());
                        cnt ++;
                    }
                }
            } while (rs.MoveNext());
            rs.Dispose();
            rs = null;
            if (query != null)
            {
                query.Dispose();
                query = null;
            }
            return cnt;
        }
        /// <summary>
        /// 线要素类中，获得所有的3维点，返回个数
        /// </summary>
        /// <param name="sfcls"></param>
        /// <param name="allDots"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static long GetLinBySFcls(SFeatureCls sfcls,
            ref Dots3D allDots,
            Rect rect = null)
        {
            if (sfcls == null)
            {
                return 0;
            }
            if (sfcls.GeomType != GeomType.enumGeomLine)
            {
                return -1;
            }
            QueryDef query = null;
            if (rect != null)
            {
                query = new QueryDef();
                query.SetRect(rect, SpaQueryMode.enumLRect);
            }
            RecordSet rs = sfcls.Select(query);
            if (rs == null || rs.Count < 1)
            {
                if (query != null)
                {
                    query.Dispose();
                    query = null;
                }
                if (rs != null)
                {
                    rs.Dispose();
                    rs = null;
                }
                return -2;
            }
            // Every line's vertices go into one Dots3D, so the point where one line ends and the
            // next begins is lost. The returned cnt still counts lines, not points.
            if (allDots == null)
            {
                allDots = new Dots3D();
            }
            rs.MoveFirst();
            IGeometry geom = null;
            IGeoLine p0 = null;
            GeoLines p1 = null;
            int cnt = 0;
            do
            {
                if (rs.IsEOF)
                {
                    break;
                }
                geom = rs.Geometry;
                if (geom == null)
                {
                    continue;
                }
                if (geom is IGeoLine)
                {
                    p0 = geom as IGeoLine;
                    allDots.Append(p0.Get3Dots());
                    cnt++;
                }
                else if (geom is GeoLines)
                {
                    p1 = geom as GeoLines;
                    for (int i = 0; i < p1.Count; i++)
                    {
                        allDots.Append(p1[i].Get3Dots());
                        cnt++;
                    }
                }
            } while (rs.MoveNext());
            rs.Dispose();
            rs = null;
            if (query != null)
            {
                query.Dispose();
                query = null;
            }
            return cnt;
        }

        /// <summary>
        /// 通过TIN面层要素类，获得所有的面
        /// </summary>
        /// <param name="sfcls"></param>
        /// <param name="allDots">按照每P个点一个面储存的</param>
        /// <param name="rect"></param>
        /// <returns></returns> 
        public static long GetSurDotBySFcls(SFeatureCls sfcls,
            ref Dots3D allDots,
            Rect rect = null)
        {
            if (sfcls == null)
            {
                return 0;
            }
            if (sfcls.GeomType != GeomType.enumGeomTIN)
            {
                return -1;
            }
            QueryDef query = null;
            if (rect != null)
            {
                query = new QueryDef();
                query.SetRect(rect, SpaQueryMode.enumLRect);
            }
            RecordSet rs = sfcls.Select(query);
            if (rs == null || rs.Count < 1)
            {
                if (query != null)
                {
                    query.Dispose();
                    query = null;
                }
                if (rs != null)
                {
                    rs.Dispose();
                    rs = null;
                }
                return -2;
            }
            if (allDots == null)
            {
                allDots = new Dots3D();
            }
            rs.MoveFirst();
            IGeometry geom = null;
            GeoAnySurface surfacem = null;
            int cnt = 0;
            do
            {
                if (rs.IsEOF)
                {
                    break;
                }
                geom = rs.Geometry;
                if (geom == null)
                {
                    continue;
                }
                // Only GeoAnySurface geometries contribute. cnt adds GetPointNum, so it counts
                // points: two surfaces of 3 points each give 6.
                if (geom is GeoAnySurface)
                {
                    surfacem = geom as GeoAnySurface;
                    allDots.Append(surfacem.GetPoints());
                    cnt += surfacem.GetPointNum();
                }
            } while (rs.MoveNext());
            rs.Dispose();
            rs = null;
            if (query != null)
            {
                query.Dispose();
                query = null;
            }
            return cnt;
        }
        
        /// <summary>
        /// 转置线
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public static long ReverseLine(Dots3D line)
        {
            if (line == null)
            {
                return 0;
            }
            int n1 = line.Count;
            // The clone keeps the original order while line is cleared and refilled from the last
            // item to the first. [A,B,C] becomes [C,B,A] in the same object, and the method
            // returns 1 for any non-null line.
            Dots3D tmp = line.Clone();
            line.Clear();
            for (int i = n1 - 1; i > -1; i--)
            {
                line.Append(tmp.GetItem(i));
            }
            tmp.Dispose();
            tmp = null;
            return 1;
        }

        /// <summary>
        /// 获得越补色的颜色值
        /// </summary>
        /// <param name="systemlib"></param>
        /// <param name="clrNo"></param>
        /// <returns></returns>
        public static int GetOppositeClrNo(SystemLibrary systemlib, int clrNo)
        {
            if (systemlib == null)
            {
                return 0;
            }
            ColorLibrary libClr = systemlib.GetColorLibrary();
            Color findclr = libClr.GetColorByNo(clrNo);
            // Returns 0 when clrNo has no colour in the library, the same result as a null
            // library.
            if (findclr == null)
            {
                return 0;
            }
            byte r, g, b;
            findclr.GetRGB(out r, out g, out b);
            // Each channel is replaced by 255 minus itself, so (255,0,0) becomes (0,255,255).
            r = (byte)(255 - r);
            g = (byte)(255 - g);
            b = (byte)(255 - b);
            int newClrNo = libClr.FindNearColorNoByRgb(r, g, b);
            // A nearest-match number outside 1 to ColorCount−1 counts as not found. In that case
            // the inverted colour is added to the library and its new number is returned.
            if (!((newClrNo >= 1) && (newClrNo < libClr.ColorCount)))
            {
                Color temp = new Color();
                temp.SetRGB(r, g, b);
                newClrNo = libClr.AddColor(temp);
                temp.Dispose();
                temp = null;
            }
            return newClrNo;
        }
    }
}
