/*
 * Turns the crack lines of a geological section into enclosed region polygons and relates those
 * regions back to lines and boreholes. Each building routine opens or creates a region layer named
 * "平面布置区." plus a class name, fills it from the lines with TopoSFCls.LinArc2Reg, reads the
 * polygons back through a RecordSet, then closes the layer and in most paths removes it again.
 * Before regions are built, lines are cut at their intersections and arcs reported by a topology
 * check are deleted from the line layer itself. GetModeVarLine and GetSectionUntilCells then find
 * which lines and boreholes lie inside a region. All methods are static and report missing input
 * or a failed step by returning 0, false or null, or by returning early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoDataBase;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.Geologic.Model;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec.G3DMapping.Com;
using TraitModel = RalteTec.Geologic.Model.TraitModel;
using TopoCheckOption = RalteTec.GISControl.TopoCheckOption;
using TopoErrorInfo = RalteTec.GISControl.IATool.TopoErrorInfo;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 自动剖面模式下的类型用于对单个剖面进行分析
    /// </summary>
    public class AutoModeCls
    {
        /// <summary>
        /// 在一个剖面中获得在多边形范围内的钻孔集合
        /// </summary>
        /// <param name="sfclsSection">剖面图层</param>
        /// <param name="polygon">多边形范围</param>
        /// <param name="ids">获得的钻孔ID数组</param>
        /// <returns></returns>
        public static int GetSectionUntilCells(SFeatureCls sfclsSection, GeoPolygon polygon, ref List<long> ids)
        {
            //数据判空
            if (null == sfclsSection || null == polygon)
            { return 0; }
            //数组初始化
            if (null == ids)
            { ids = new List<long>(); }
            else
            { ids.Clear(); }
            if (null == ids)
            { return 0; }
            //返回多边形Polygon内钻孔ID集合
            List<long> geTemp = new List<long>();
            // The borehole query fills a separate list, and its return code becomes this method's
            // result unchanged.
            int rst = TraitModel.DummyBH.GetInPolygonOIDs(sfclsSection, polygon, ref geTemp);
            // After the clear above, ids ends up holding exactly the IDs the query returned, in
            // the same order.
            for (int i = 0; i < geTemp.Count; i++)
            {
                ids.Add(geTemp[i]);
            }

            return rst;
        }


        /// <summary>
        /// 找到位于多边形范围内的所有可变线图层的坐标
        /// </summary>
        /// <param name="polygon">封闭多边形，不要求严格封闭</param>
        /// <param name="lin">可变线图层</param>
        /// <param name="multiLine"></param>
        /// <returns></returns>
        public static int GetModeVarLine(GeoPolygon polygon, SFeatureCls lin, ref List<Dots> multiLine)
        {
            //基础数据验证
            if (polygon == null || lin == null) return 0;
            // A null list is replaced by a new one, but an existing list is not cleared, so lines
            // found here are appended after whatever the caller already holds.
            if (multiLine == null)
            {
                multiLine = new List<Dots>();
            }
            if (multiLine == null) return 0;

            //设置一个一定范围的多边形缓冲
            GeoPolygon gePolygonBuffer = polygon.Buffer(0.001, 0.001) as GeoPolygon;
            // The polygon is grown by 0.001 before testing, so a line lying right on the region's
            // edge, such as a line the region was built from, still counts as contained; a failed
            // buffer ends the search with 0.
            if (gePolygonBuffer == null) { return 0; }
            
            //查询图形
            RecordSet recSet = lin.Select(null);
            // Select with a null query reads every feature of the line layer, so each line is
            // tested against the buffer in turn.
            if (recSet == null)
            {
                return 0;
            }
            List<long> multiIDs = new List<long>();
            // If MoveFirst fails, the layer has no records, the loop is skipped, and 1 is still
            // returned.
            if (recSet.MoveFirst())
            {
                do
                {
                    // The IsEOF check stops the loop if the cursor is already past the last
                    // record.
                    if (recSet.IsEOF)
                    { break; }
                    GeoVarLine geVarLine = recSet.Geometry as GeoVarLine;

                    bool isInPolygon = gePolygonBuffer.Contains(geVarLine);

                    if (isInPolygon)
                    {
                        //ID
                        multiIDs.Add(recSet.CurrentID);
                        //添加坐标
                        multiLine.Add(geVarLine.Get2Dots());
                        // The scan stops once ComFunClass.isClosed reports the collected
                        // coordinate list as closed, so lines later in the layer are not returned
                        // even if they lie inside.
                        if (ComFunClass.isClosed(multiLine))
                            break; //提前结束
                    }
                } while (recSet.MoveNext());
            }
            //释放
            recSet.Detach();
            // The method returns 1 whether or not any line matched, so callers must check the list
            // rather than the return value to detect an empty result.
            recSet.Dispose();
            return 1;
        }

        /// <summary>
        /// 找到位于多边形范围内的所有可变线图层的ID
        /// </summary>
        /// <param name="polygon">封闭多边形，不要求严格封闭</param>
        /// <param name="lin">可变线图层</param>
        /// <param name="multiLineIDs"></param>
        /// <returns></returns>
        public static int GetModeVarLine(GeoPolygon polygon, SFeatureCls lin, ref List<long> multiLineIDs)
        {
            //基础数据验证
            if (polygon == null || lin == null) return 0;
            // As in the coordinate overload, a non-null list is appended to rather than cleared;
            // BuildCrackTop clears it before each region for this reason.
            if (multiLineIDs == null)
            {
                multiLineIDs = new List<long>();
            }
            if (multiLineIDs == null) return 0;

            //设置一个一定范围的多边形缓冲
            GeoPolygon gePolygonBuffer = polygon.Buffer(0.001, 0.001) as GeoPolygon;
            if (gePolygonBuffer == null) { return 0; }

            //查询图形
            RecordSet recSet = lin.Select(null);
            if (recSet == null)
            {
                return 0;
            }
            List<long> multiIDs = new List<long>();
            // Coordinates are still gathered locally because the early stop below tests closure on
            // coordinates, not on IDs.
            List<Dots> multiLine = new List<Dots>();
            if (recSet.MoveFirst())
            {
                do
                {
                    if (recSet.IsEOF)
                    { break; }
                    GeoVarLine geVarLine = recSet.Geometry as GeoVarLine;

                    bool isInPolygon = gePolygonBuffer.Contains(geVarLine);

                    if (isInPolygon)
                    {
                        //ID
                        multiIDs.Add(recSet.CurrentID);
                        // Each ID is added together with its coordinates, so the ID list ends with
                        // the line that made the collected lines closed.
                        multiLineIDs.Add(recSet.CurrentID);
                        //添加坐标
                        multiLine.Add(geVarLine.Get2Dots());
                        if (ComFunClass.isClosed(multiLine))
                            break; //提前结束
                    }
                } while (recSet.MoveNext());
            }
            //释放
            recSet.Detach();
            recSet.Dispose();
            return 1;
        }

        /// <summary>
        /// 获得一个剖面中的分块区域
        /// </summary>
        /// <param name="section3d">三维剖面图对象</param>
        /// <param name="polygons">分块多边形集合</param>
        /// <param name="addTolayer">是否直接添加到图层树上</param>
        /// <returns>分块文件数据标识</returns>
        public static string GetPMLine(SFeatureCls section3d, ref GeoPolygons polygons, IApplication app, bool addTolayer = false)
        {
            // Returns null when the section layer or its database is missing, or when creating,
            // opening, building or selecting fails; each of those failure paths closes and
            // disposes the crack layer opened below.
            if (null == section3d) return null;
            if (null == polygons) polygons = new GeoPolygons();
            DataBase db = section3d.GDataBase;
            if (null == db) return null;
            // dsID stays 0, so the region layer is looked up and created in dataset 0 rather than
            // in the section's own dataset.
            int dsID = 0;
            
            //URL
            string url = section3d.URL;
            string urlName = "";

            // The section's URL is replaced by the URL of its crack line layer, which is the layer
            // the regions are built from.
            url = ComFunClass.GetCrackURL(section3d);
            SFeatureCls sfclsCrack = new SFeatureCls();
            if (sfclsCrack.Open(url))
            {
                Analysis.SpatialAnalysis.SpatialAnalysis spA = new Analysis.SpatialAnalysis.SpatialAnalysis();
                spA.Tolerance = 0.001;
                spA.SetClipArcMode(ClipLineMode.CLIP_LINELINE);
                spA.SetClipType(ClipRefMode.CLIP_INARCS | ClipRefMode.CLIP_INPOINT);
                ObjectIDs inIDs = null;
                ObjectIDs clipIDs = null;
                // Crack arcs are clipped against each other with a 0.001 tolerance, so crossing
                // lines are split at their intersections before regions are built.
                bool bStatus = spA.ClipArcEx(sfclsCrack, null, out inIDs, out clipIDs);
                spA.Dispose();

                //获得平面布置区分块地质面图层
                SFeatureCls ptSFCls = new SFeatureCls(db);

                // Example: a section class named S1 uses the region layer 平面布置区.S1.
                string ptSFClsName = "平面布置区." + section3d.ClsName;

                int ptId = ComFunClass.FindID(db, dsID, ptSFClsName);
                // An existing region layer is opened and cleared so that polygons from an earlier
                // run do not mix with the new ones; otherwise a new polygon layer is created.
                if (ptId <= 0)
                {
                    //创建图层
                    if (ptSFCls.Create(ptSFClsName, GeomType.arcGeoPolygon,
                         dsID, 0, null) <= 0)
                    {
                        sfclsCrack.Close();
                        sfclsCrack.Dispose();
                        return null;
                    }
                }
                else
                {
                    //打开图层
                    if (ptSFCls.Open(ptId, dsID))
                    {
                        ptSFCls.Clear();
                    }
                    else
                    {
                        sfclsCrack.Close();
                        sfclsCrack.Dispose();
                        return null;
                    }
                }
                DummSection.AppendFields(ref ptSFCls);
                // The region layer's own range is used when it has one; otherwise the crack
                // layer's range bounds the topology work.
                Rect range = ptSFCls.Range != null ? ptSFCls.Range : sfclsCrack.Range;

                //对象拓扑处理类
                TopoSFCls topoSFCls = new TopoSFCls(ptSFCls, range);
                // Region building uses a tolerance of 0.0001, which is finer than the 0.001 used
                // for clipping.
                topoSFCls.SetTolerace(0.0001);

                // LinArc2Reg writes the polygons enclosed by the crack lines into ptSFCls, and the
                // record set below reads them back.
                bool bstst = topoSFCls.LinArc2Reg(sfclsCrack);
                if (!bstst)
                {
                    topoSFCls.Close();
                    topoSFCls.Dispose();
                    ptSFCls.Close();
                    sfclsCrack.Close();
                    sfclsCrack.Dispose();
                    return null;
                }

                RecordSet recSet =ptSFCls.Select(null);
                if (null == recSet)
                {
                    topoSFCls.Close();
                    topoSFCls.Dispose();
                    ptSFCls.Close();
                    sfclsCrack.Close();
                    sfclsCrack.Dispose();
                    return null;
                }
                if (recSet.MoveFirst())
                {
                    do
                    {
                        if (recSet.IsEOF) { break; }

                        // polygons is not cleared first, so new regions are added after anything
                        // the caller passed in.
                        if(null!=polygons)
                            polygons.Append(recSet.Geometry as GeoPolygon);

                    } while (recSet.MoveNext());
                }

                // The same condition later decides whether the region layer is kept or removed.
                if (addTolayer && null != app)
                {
                    // The layer is added to the tree and kept after it is closed below.
                    GMRunTime.AddCommonData(app, ptSFCls.URL,(short)2, true, CtrlType.GMW_BASECTRL,1,1,1);
                }

                //释放记录集
                recSet.Detach();
                recSet.Dispose();
                topoSFCls.Close();
                topoSFCls.Dispose();

                // The database and class ID are read before Close because Remove needs them once
                // the layer is closed.
                DataBase db1 = ptSFCls.GDataBase;
                int pt = ptSFCls.ClsID;
                ptSFCls.Close();
                // Polygons have already been copied into the result collection, so the region
                // layer is removed as temporary data unless it was added to the tree.
                bool bstt = false;
                if (!(addTolayer && null != app))
                    bstt =SFeatureCls.Remove(db1,pt);

                sfclsCrack.Close();
                sfclsCrack.Dispose();
                sfclsCrack = null;
            }

            return urlName;
        }

        /// <summary>
        /// 创建一个公用的字段，mpArea，mpPerimeter，mpLayer三个字段
        /// </summary>
        /// <param name="flds">字段集合</param>
        public static void CreateCommFileds(ref Fields flds)
        {
            //创建平面图的公用字段，mpArea，mpPerimeter，mpLayer
            Field fdmpArea = new Field();
            Field fdmpPerimeter = new Field();
            Field fdmpLayer = new Field();

            // Both double fields use a mask length of 15 with 6 decimal places, and the string
            // field uses a mask length of 10.
            fdmpArea.FieldName = "mpArea";
            fdmpArea.FieldType = FieldType.FLDTYPE_DOUBLE;
            fdmpArea.MskLength = 15;
            fdmpArea.Editable = 1;
            fdmpArea.PointLength = 6;
            fdmpArea.PtcPosition = -1;

            fdmpPerimeter.FieldName = "mpPerimeter";
            fdmpPerimeter.FieldType = FieldType.FLDTYPE_DOUBLE;
            fdmpPerimeter.Editable = 1;
            fdmpPerimeter.MskLength = 15;
            fdmpPerimeter.PointLength = 6;
            fdmpPerimeter.PtcPosition = -1;

            fdmpLayer.FieldName = "mpLayer";
            fdmpLayer.FieldType = FieldType.FLDTYPE_STRING;
            fdmpLayer.Editable = 1;
            fdmpLayer.MskLength = 10;
            fdmpLayer.PtcPosition = -1;
            // flds is replaced with a new Fields object, so anything the caller passed in is
            // discarded; the result holds exactly area, perimeter and layer, in that order.
            flds = new Fields();
            int dbId = flds.AppendField(fdmpArea);
            dbId = flds.AppendField(fdmpPerimeter);
            dbId = flds.AppendField(fdmpLayer);
        }

        /// <summary>
        /// 解析裂隙线图层，由裂隙线构造平面布置区，
        /// 为每条位于区域内的线建立与区域的关联关系。
        /// </summary>
        /// <param name="sfcls"></param>
        public static void BuildCrackTop(SFeatureCls sfcls)
        {
            if (null == sfcls) return;
            DataBase db = sfcls.GDataBase;
            if (null == db) return;
            // The association field is added only when it is missing, so repeated runs keep a
            // single copy; the field set is then written back to the layer.
            Fields fds = sfcls.Fields;
            if (null != fds)
            {
                //添加一个关联关系字段
                if (null == fds.GetItem("关联关系"))
                {
                    Field fdcon = new Field();
                    fdcon.Editable = 2;
                    fdcon.FieldLength = 10;
                    fdcon.FieldName = "关联关系";
                    fdcon.MskLength = 128;
                    fdcon.PtcPosition = -1;
                    fdcon.FieldType = FieldType.FLDTYPE_CHAR;
                    fds.AppendField(fdcon);
                }
                sfcls.Fields = fds;

            }
            else
            {
                //新建一个字段
                Field fdcon = new Field();
                // When the layer has no field set, a new set holding only the association field
                // replaces it.
                fdcon.Editable = 0;
                fdcon.FieldLength = 10;
                fdcon.FieldName = "关联关系";
                fdcon.MskLength = 128;
                fdcon.PtcPosition = -1;
                fdcon.FieldType = FieldType.FLDTYPE_CHAR;

                Fields fldsNew = new Fields();
                fldsNew.AppendField(fdcon);

                sfcls.Fields = fldsNew;
            }


            SFeatureCls sfclsPM = new SFeatureCls(db);
            
            // The region layer is placed in the same dataset as the line layer and is named 平面布置区.
            // plus the line layer's class name.
            string urlName = "平面布置区." + sfcls.ClsName;

            int dsId = ComFunClass.FindID(db, sfcls.DsID, urlName);
            // An existing region layer is reopened and emptied; otherwise the value returned by
            // Create becomes the class ID, and a value of 0 or less ends the method.
            if (dsId >= 1)
            {
                sfclsPM.Open(dsId,sfcls.DsID);
                sfclsPM.Clear();
            }
            else
            {
                dsId = sfclsPM.Create(urlName, GeomType.arcGeoPolygon,sfcls.DsID, 0,null);
            }
            if (dsId <= 0) return;

             
            //字段添加
            Fields flds = new Fields();
            // The region layer's fields are replaced with the area, perimeter and layer fields
            // from CreateCommFileds.
            CreateCommFileds(ref flds);
            sfclsPM.Fields = flds;
            

            

            //对象拓扑处理类
            Rect range = sfclsPM.Range != null ? sfclsPM.Range : sfcls.Range;
            TopoSFCls ts = new TopoSFCls(sfclsPM, range);
            ts.SetTolerace(0.0001);

            //找到破碎带下的拓扑错误，由裂隙线 剥落一个区域
            TopoOperation operTopo = new TopoOperation();
            operTopo.Tolerance = 0.0001;
            operTopo.MinLength = 0.001;
            List<TopoErrorInfo> topoErrorInfos = null;

            TopoCheckOption chopt = new TopoCheckOption();
            chopt.DangleArc = true;
            // The check looks only for dangling arcs, and the Arc1 of each reported error is
            // deleted from the caller's line layer, so lines with a free end are removed before
            // regions are built.
            operTopo.TopoCheck(sfcls, null, -1, chopt, out topoErrorInfos);

            //删除线
            for (int i = 0; i < topoErrorInfos.Count; i++)
            {
                sfcls.Delete(topoErrorInfos[i].Arc1);
            }

            //生成区
            bool bstst = ts.LinArc2Reg(sfcls);
            // On failure the region layer is closed and removed, but the line deletions and field
            // changes made above remain.
            if (!bstst)
            {
                ts.Close();
                ts.Dispose();
                sfclsPM.Close();
                
                SFeatureCls.Remove(db, dsId);
                return;
            }

            //对区进行遍历
            RecordSet recSetPM = sfclsPM.Select(null);
            if (null == recSetPM)
            {
                ts.Close();
                ts.Dispose();
                sfclsPM.Close();
                
                SFeatureCls.Remove(db, dsId);
                return;
            }
            List<long> multiIDs = new List<long>();

            if (recSetPM.MoveFirst())
            {
                do
                {
                    if (recSetPM.IsEOF)
                    { break; }

                    // The ID list is cleared for each region because GetModeVarLine appends to a
                    // non-null list; a result of 0 or less skips the region.
                    multiIDs.Clear();
                    if (GetModeVarLine((recSetPM.Geometry as GeoPolygon), sfcls, ref multiIDs) <= 0) continue;
                    //修改
                    for (int i = 0; i < multiIDs.Count; i++)
                    {
                        Record att = sfcls.GetAtt(multiIDs[i]);
                        string strConRel = (string)att.GetValue("关联关系");
                        // The association value records up to two region IDs in the form
                        // first@second. Example: a line with no value, or with a value that has no
                        // @, inside region 5 gets 5@; if region 7 also holds it, the part before
                        // the first @ is kept and the value becomes 5@7; a third region 9 would
                        // then give 5@9.
                        string strConRel1 = recSetPM.CurrentID.ToString() + "@";
                        if (null != strConRel)
                        {
                            if (strConRel.Contains("@"))
                            {
                                int ins = strConRel.IndexOf("@");
                                string strV = strConRel.Substring(0, ins);
                                string strConRel2 = strV + "@" + recSetPM.CurrentID.ToString();
                                att.SetValue("关联关系", strConRel2);
                            }
                            else
                            {
                                att.SetValue("关联关系", strConRel1);
                               
                            }
                        }
                        else
                        {
                            att.SetValue("关联关系", strConRel1);
                            
                        }

                        // Each record is written back immediately, so when a later region reaches
                        // the same line it reads the value the earlier region set.
                        sfcls.UpdateAtt(multiIDs[i], att);
                        
                       
                    }
                }
                while (recSetPM.MoveNext());
            }
          

            recSetPM.Detach();
            recSetPM.Dispose();

            ts.Close();
            ts.Dispose();
            sfclsPM.Close();
            // The line layer passed in is closed and disposed here, so the caller must not rely on
            // that object after this method returns.
            sfcls.Close();
            bool bstt = sfcls.HasOpen();

            bstt = sfclsPM.Close();

            sfcls.Dispose();
            sfcls = null;
            


            sfclsPM.Dispose();
            // The region layer is removed at the end as well, so a successful run leaves only the
            // association values and the deleted dangling lines.
            SFeatureCls.Remove(db, dsId);
           
        }

        /// <summary>
        /// Runs the steps in order on a section's crack layer: BuildTop cuts and cleans the lines,
        /// BuildUntilCellsPolygon builds the regions, and the first region is then used to gather
        /// its lines and borehole IDs.
        /// </summary>
        public static void BuildCrackTop2(SFeatureCls section)
        {
            if (null == section) return;
            DataBase db = section.GDataBase;

            string url = section.URL;

            // The crack layer is located from the section through ComFunClass.GetCrackURL, and the
            // section's own URL is not used further.
            url = ComFunClass.GetCrackURL(section);
            string urlCrack = url;

            SFeatureCls sfclsCrack = new SFeatureCls();

            if (sfclsCrack.Open(urlCrack))
            {
                //破碎带图层的顶板线
                BuildTop(sfclsCrack);

                //构造 平面布置图层（区分图）
                GeoPolygons poys = new GeoPolygons();
                List<long> regIDs = new List<long>();
                // Only the first region polygon is examined, and only when region building reports
                // success and returns at least one polygon.
                if (BuildUntilCellsPolygon(sfclsCrack, ref poys,ref regIDs) > 0 && poys.Count > 0)
                {
                    //获得位于多边形范围内的对象
                    List<Dots> dots = new List<Dots>();
                    GetModeVarLine(poys[0], sfclsCrack, ref dots);

                    List<long> ids = new List<long>();
                    //统计平面布置中的钻孔数据
                    GetSectionUntilCells(section, poys[0], ref ids);
                }

                // The crack layer is closed and disposed whether or not any region was found.
                sfclsCrack.Close();
                sfclsCrack.Dispose();


            }
        }


        /// <summary>
        /// 构造顶线图层
        /// </summary>
        /// <param name="sfclsCrack">裂隙线图层</param>
        /// <returns>执行结果</returns>
        public static int BuildTop(SFeatureCls sfclsCrack)
        {
            if (null == sfclsCrack) { return 0; }
            Analysis.SpatialAnalysis.SpatialAnalysis spA = new Analysis.SpatialAnalysis.SpatialAnalysis();
            spA.Tolerance = 0.001;
            spA.SetClipArcMode(ClipLineMode.CLIP_LINELINE);
            spA.SetClipType(ClipRefMode.CLIP_INARCS | ClipRefMode.CLIP_INPOINT);
            ObjectIDs inIDs = null;
            ObjectIDs clipIDs = null;
            // ClipArc splits crack lines at their intersections with a 0.001 tolerance; if
            // clipping fails, no topology cleanup runs and 0 is returned.
            bool bStatus = spA.ClipArc(sfclsCrack, null, out inIDs, out clipIDs);
            spA.Dispose();
            if (!bStatus) { return 0; }
            TopoOperation operTopo = new TopoOperation();
            operTopo.Tolerance = 0.001;
            operTopo.MinLength = 0.001;
            List<TopoErrorInfo> topoErrorInfos = null;

            TopoCheckOption chopt = new TopoCheckOption();
            chopt.DangleArc = true;
            chopt.DelShortArc = true;
            chopt.RepeatArc = true;
            // The check reports dangling, short and repeated arcs, using 0.001 as both tolerance
            // and minimum length; the Arc1 of each error is deleted, so the layer is edited in
            // place.
            operTopo.TopoCheck(sfclsCrack, null, -1, chopt, out topoErrorInfos);
            for (int i = 0; i < topoErrorInfos.Count; i++)
            {
                sfclsCrack.Delete(topoErrorInfos[i].Arc1);
            }
            operTopo.Dispose();
            operTopo = null;

            // 1 is returned whenever clipping succeeded, however many arcs were deleted.
            return 1;
        }

        /// <summary>
        /// 检查图层是否存在拓扑错误
        /// </summary>
        /// <param name="sfcls"></param>
        /// <returns></returns>
        public static bool HasTopErrors(SFeatureCls sfcls)
        {
            if (null == sfcls) return false;
            // Uses the same tolerance and check options as BuildTop but only counts the errors and
            // deletes nothing.
            TopoOperation operTopo = new TopoOperation();
            operTopo.Tolerance = 0.001;
            operTopo.MinLength = 0.001;
            List<TopoErrorInfo> topoErrorInfos = null;

            TopoCheckOption chopt = new TopoCheckOption();
            chopt.DangleArc = true;
            chopt.DelShortArc = true;
            chopt.RepeatArc = true;
            operTopo.TopoCheck(sfcls, null, -1, chopt, out topoErrorInfos);
            operTopo.Dispose();

            // A single reported error is enough to return true.
            if (topoErrorInfos.Count >= 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 对拓扑线层进行拓扑分块
        /// 分块后的区域层保存于区域层中
        /// </summary>
        /// <param name="sfclsCrack"></param>
        /// <returns></returns>
        public static int BuildUntilCellsPolygon(SFeatureCls sfclsCrack, ref GeoPolygons polygons, ref List<long> RegIDs)
        {
            if (null == sfclsCrack) { return 0; }
            if (null == polygons) { polygons = new GeoPolygons(); }
            if (null == RegIDs) { RegIDs = new List<long>(); }
            if (null == polygons || null == RegIDs) { return 0; }

            int dsId = sfclsCrack.DsID;
            DataBase db = sfclsCrack.GDataBase;
            SFeatureCls sfclsPM = new SFeatureCls(db);

            string sfclsName =sfclsCrack.ClsName;
            // Example: a crack class named 平面布置线.A gives the region layer 平面布置区.A; a name without
            // that prefix is used as it is.
            string rs = sfclsName.Replace("平面布置线.", "");

            string urlName = "平面布置区." + rs;

          
            // The region layer is looked up in the crack layer's own dataset; a new one is created
            // with the common fields, an existing one is reopened and cleared, and failure to
            // create or open returns 0.
            int rid = ComFunClass.FindID(db,dsId,urlName);
            Fields flds = new Fields();
            CreateCommFileds(ref flds);
            if (rid <= 0)
            {
                rid = sfclsPM.Create(urlName, GeomType.arcGeoPolygon, dsId, 0,flds);
                if (rid <= 0) { return 0; }
            }
            else
            {
                if (sfclsPM.Open(rid, dsId))
                {
                    sfclsPM.Clear();
                }
                else
                {
                    return 0;
                }
            }
            // Fields are applied only when the layer has none, so an existing layer keeps its own
            // field set.
            if (null == sfclsPM.Fields)
            {
                sfclsPM.Fields = flds;
            }
            else if (sfclsPM.Fields.Count == 0)
            {
                sfclsPM.Fields = flds;
            }

            //对象拓扑处理类
            Rect range = sfclsPM.Range != null ? sfclsPM.Range : sfclsCrack.Range;
            TopoSFCls ts = new TopoSFCls(sfclsPM, range);
            ts.SetTolerace(0.0001);

            bool bstst = ts.LinArc2Reg(sfclsCrack);
            // If region building fails, the region layer is closed and removed and 0 is returned.
            if (!bstst)
            {
                ts.Close();
                ts.Dispose();
                sfclsPM.Close();
                SFeatureCls.Remove(db, rid);
                return 0;
            }
            //创建查询对象
            QueryDef query = new QueryDef();
            //查询方式
            query.SetRect(range, SpaQueryMode.SPA_MODE_FILTER);
            //游标方式
            query.CursorType = SetCursorType.SETCUTSOR_ALL_ID_GO_ONE_BY_ONE;
            //单元分块图形
            RecordSet recSetUtilCells = sfclsPM.Select(query);
            // The query walks every region ID one at a time within the range; a null record set
            // also closes and removes the region layer and returns 0.
            if (null == recSetUtilCells)
            {
                ts.Close();
                ts.Dispose();
                sfclsPM.Close();
                SFeatureCls.Remove(db, rid);
                return 0;
            }
            if (recSetUtilCells.MoveFirst())
            {
                do
                {
                    if (recSetUtilCells.IsEOF)
                    { break; }

                    // Polygons are appended after any already in the caller's collection.
                    if(null!=polygons)
                        polygons.Append(recSetUtilCells.Geometry as GeoPolygon);

                } while (recSetUtilCells.MoveNext());
            }

            ts.Close();
            ts.Dispose();
            sfclsPM.Close();
            recSetUtilCells.Detach();
            recSetUtilCells.Dispose();

            // The region layer is removed once its polygons have been copied out, so the result
            // exists only in polygons; 1 is returned whatever Remove reports.
            bool blop = SFeatureCls.Remove(db, rid);
            return 1;
        }

        
        public static int SaveUntilCell(SFeatureCls untilCellSfcls,SFeatureCls sfclsSection,GeoPolygon polygon)
        {

            return 1;
        }


       


    }
}
