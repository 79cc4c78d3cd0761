/*
 * Lets the user pick one 3D section model in the scene view and, for linked editing, turns it into
 * a temporary 2D section shown in the map control, then keeps the two in step. The constructor
 * makes this tool active on the scene control and hooks a PickTool, whose Picked event drives the
 * flow: check the picked layer's geo type, open the 3D section class, find its borehole
 * centre-line class, build and fill the temporary 2D class. Later calls push 2D edits back into
 * the 3D section with grouped undo history and move the camera along the section line. The fields
 * mdinfo, Section3DFcls and zkCenterFcls are set by a pick, and the update, undo, redo and view
 * calls do nothing useful until one has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.G3DMappingBase;
using RalteTec.G3DMapping.Com;

using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.G3DAnalysis;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using System.Windows.Forms;

using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Geologic.Model.ObjCls;

//
// 说明：  三维剖线选择工具
//
// 实现功能：联动编辑中三维拾取剖面编辑范围
//

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// Scene tool that forwards mouse-down and double-click input to an inner PickTool; the pick
    /// result, not these handlers, does the real work.
    /// </summary>
    public class Pick3DSection : BasTool
    {
        IApplication App = null;
        /// <summary>
        /// Stays null when the host has no scene control, in which case the constructor stops early
        /// and pickTool is never created.
        /// </summary>
        SceneControl control = null;
        GISControl.MapControl mapControl = null;//用于控制联动编辑过程中，二维剖面的联动显示

        PickTool pickTool = null;

        SFeatureCls Section3DFcls = null;//三维剖面
        SFeatureCls Section2DFcls = null;//二维剖面
        SFeatureCls zkCenterFcls = null;//二维剖面 钻孔中心线

        /// <summary>
        /// Only LinkEdit enables the 2D conversion, UpDate3DSection, UnDo, ReDo and SetView; with
        /// NoOper every pick is ignored.
        /// </summary>
        public  PickOper OperType = PickOper.NoOper;

        /// <summary>
        /// Replaced on every single-item pick, before the picked layer has been validated.
        /// </summary>
        ModelInfo mdinfo = null;

        /// <summary>
        /// Created once per tool; each batch of updated regions is recorded as one group so a
        /// single Undo reverts the whole batch.
        /// </summary>
        EditHistory editHistory = null;

        // 三维剖面包围盒
        Rect3D rect3D = null;

        // 剖面点与横纵坐标对应信息
        List<PmLineInfo> pmLine = null;

        //保存的数据为0-gdb，1-gdx
        private short saveType = 1;

        //保存剖面ID
        private long modeID = 0;

        //用于从二维编辑视图跳转时地图控件查找二维视图的数据
        public string map2dURL = "";

        //联动编辑图层
        private DataBase rGDB = null;
        /// <summary>
        /// Kept together with rGDB and map2dURL after the 2D class is closed, so the temporary data
        /// can still be located.
        /// </summary>
        private int clsID = 0;
        /// <summary>
        /// Its render index is passed to UpdateScene; -1 is passed while it is still null.
        /// </summary>
        private G3DLayer section3dLayer = null;

        //用于移除剖面编辑，回复视图状态
        private MouseEventHandler dbMouseHand = null;


        /// <summary>
        /// Registration order matters: the double-click handler and Picked event are hooked before
        /// the tool becomes active and Start starts the PickTool.
        /// </summary>
        public Pick3DSection(IApplication hook, PickOper oper)
        {
            pmLine = null;
            rect3D = null;
            zkCenterFcls = null;
            Section2DFcls = null;
            Section3DFcls = null;

            mdinfo = null;
            editHistory = new EditHistory();

            pickTool = null;
            control = null;

            App = hook;
            OperType = oper;

            // Without a scene control nothing is hooked, the tool is not activated, and pickTool
            // stays null.
            control = (SceneControl)G3DMappingBase.GMRunTime.GetMapControl(App, G3DMappingBase.CtrlType.GMW_SCENECTRL);
            if (control == null)
                return;

            // Kept in a field so Stop can detach exactly this delegate from MouseDoubleClick.
            dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
            control.MouseDoubleClick += dbMouseHand;

            pickTool = new PickTool(control);
            pickTool.Picked += pickTool_Picked;

            // The base map control shows the temporary 2D section and is refreshed or restored by
            // later calls.
            mapControl = (GISControl.MapControl)G3DMappingBase.GMRunTime.GetMapControl(App, G3DMappingBase.CtrlType.GMW_BASECTRL);
            // On application close, ReMoveLayer removes the temporary 2D data and closes every
            // open class.
            App.ApplicationClosingEvent += (App_ApplicationClosingEvent);

            // Clearing the active tool first makes the control drop whatever tool was active
            // before this one is set.
            control.SetActiveTool(null);
            control.SetActiveTool(this);
            Start();
        }

        /// <summary>
        /// A double-click reaches OnMouseDbClick, which passes it to pickTool as a mouse-up, so a
        /// pick is completed by double-clicking.
        /// </summary>
        void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDbClick(sender, e);
        }

        void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            ReMoveLayer();
        }

        // 关闭所有数据库
        private void CloseAll()
        {
            // Section2DFcls is closed only when open, because after a pick it is normally closed
            // already and only reopened by UpDate3DSection.
            if (Section3DFcls != null)
            {
                Section3DFcls.Close();
                Section3DFcls.Dispose();
                Section3DFcls = null;
            }
            if (Section2DFcls != null)
            {
                if (Section2DFcls.HasOpen())
                {
                    Section2DFcls.Close();
                }
                Section2DFcls.Dispose();
                Section2DFcls = null;
            }
            if (zkCenterFcls != null)
            {
                zkCenterFcls.Close();
                zkCenterFcls.Dispose();
                zkCenterFcls = null;
            }
        }

        /// <summary>
        /// 将修改数据同时更新到二维图层上
        /// </summary>
        /// <param name="layer">二维图层，为空时用已存在的二维剖面数据</param>
        /// <param name="addIDs">新增的ID</param>
        /// <param name="delIDs">删除的ID</param>
        /// <param name="updateIDs">修改的ID</param>
        /// <returns></returns>
        public int UpDate3DSection(GeoMap.MapLayer layer, List<long> addIDs, List<long> delIDs, List<long> updateIDs)
        {
            // Returns 0 outside linked editing or before a pick, -1 when the given layer cannot be
            // opened, otherwise the flag from the update call.
            if (OperType != PickOper.LinkEdit)
                return 0;

            // A given layer replaces the current 2D class, which is disposed and reopened from the
            // layer URL; without a layer the current Section2DFcls is used as is, and it is null
            // after a pick until a layer or class is supplied.
            if (layer != null)
            {
                if (Section2DFcls != null && Section2DFcls.HasOpen())
                {
                    Section2DFcls.Close();
                    Section2DFcls.Dispose();
                    Section2DFcls = null;
                }
                if (Section2DFcls == null)
                    Section2DFcls = new SFeatureCls();
                if (!Section2DFcls.Open(layer.URL))
                    return -1;
            }//if (layer != null)

            if (mdinfo == null || control == null)
                return 0;

            // reID receives the 3D region IDs that match the updated 2D IDs; flag1 is the count
            // found, or -1 when there are no updates, so history is recorded only when every
            // update is matched, for example three updates and three found.
            long[] reID = new long[updateIDs.Count];
            int flag1 = updateIDs.Count > 0 ? TwoThreeDimensionSectAPI.GetUpdateRegID(ref reID, Section2DFcls, updateIDs.ToArray(), updateIDs.Count) : -1;

            // The regions are snapshotted before the update call, so Undo can restore their state
            // from before the edit. Every updated region is recorded.
            if (flag1 == updateIDs.Count)
            {
                Scene sce = control.GetScene(mdinfo.SddEntity);
                // The group is opened before the update call so each snapshot holds the region as
                // it was before the edit.
                editHistory.Start("联动编辑_更新");
                //记录修改的第一个面
                GTDAtomOperData data11 = new GTDAtomOperData(sce);
                data11.OperType = OperationType.Update;
                data11.SetDataType(11);
                data11.SetOperData(Section3DFcls, (int)reID[0], true);
                editHistory.Append(data11);
                // Starts at 1 because the first region was appended just above; together every
                // matched region gets one update record.
                for (int k = 1; k < updateIDs.Count; k++)
                {
                    GTDAtomOperData data22 = new GTDAtomOperData(sce);
                    data22.OperType = OperationType.Update;
                    data22.SetDataType(11);
                    data22.SetOperData(Section3DFcls, (int)reID[k], true);
                    editHistory.Append(data22);
                }
            }
            // Passes each ID list as an array together with its count; the returned flag goes back
            // to the caller unchanged.
            int flag = TwoThreeDimensionSectAPI.UpDate3DSection(Section3DFcls, Section2DFcls, zkCenterFcls,  addIDs.ToArray(), addIDs.Count, delIDs.ToArray(), delIDs.Count, updateIDs.ToArray(), updateIDs.Count);
            
            switch (flag)
            {
                case 0:
                    break;
                case -1:
                    break;
                case -2:
                    break;
                case -3:
                    break;
                case -4:
                    break;
                case -5:
                    break;
                case -6:
                    break;
                case -7:
                    break;
                default:
                    break;
            }//switch

            // The group is closed only when it was opened above, keeping Start and End paired.
            if (flag1 == updateIDs.Count)
            {
                editHistory.End();
            }

            // The scene is redrawn only for a positive flag, using the 3D layer's render index or
            // -1.
            if (flag >= 1)
            {
                int rendIndex = -1;
                if (section3dLayer != null)
                    rendIndex = section3dLayer.GetLayerRenderIndex();
                control.UpdateScene(control.GetScene(mdinfo.SddEntity), rendIndex);
            }
            return flag;
        }

        /// <summary>
        /// 场景操作撤销
        /// </summary>
        public void UnDo()
        {
            // Reverts the last recorded update group and redraws the picked scene; does nothing
            // outside linked editing or before a pick.
            if (OperType != PickOper.LinkEdit)
                return;
            if (editHistory != null && mdinfo != null && control != null)
            {
                editHistory.Undo();
                int rendIndex = -1;
                if (section3dLayer != null)
                    rendIndex = section3dLayer.GetLayerRenderIndex();
                control.UpdateScene(control.GetScene(mdinfo.SddEntity), rendIndex);
            }
        }

        /// <summary>
        /// 场景重做
        /// </summary>
        public void ReDo()
        {
            // Re-applies the last undone update group and redraws, under the same conditions as
            // UnDo.
            if (OperType != PickOper.LinkEdit)
                return;
            if (editHistory != null && mdinfo != null && control != null)
            {
                editHistory.Redo();
                int rendIndex = -1;
                if (section3dLayer != null)
                    rendIndex = section3dLayer.GetLayerRenderIndex();
                control.UpdateScene(control.GetScene(mdinfo.SddEntity), rendIndex);
            }
        }

        /// <summary>
        /// 将修改数据同时更新到二维图层上
        /// </summary>
        /// <param name="sectSfcls">二维剖面数据，为空时用已存在的二维剖面数据</param>
        /// <param name="addIDs">新增的ID</param>
        /// <param name="delIDs">删除的ID</param>
        /// <param name="updateIDs">修改的更新ID</param>
        public void UpDate3DSection(SFeatureCls sectSfcls, List<long> addIDs, List<long> delIDs, List<long> updateIDs)
        {
            // Unlike the layer overload this one records no undo history and returns nothing; a
            // given class simply replaces Section2DFcls without the old one being closed.
            if (OperType != PickOper.LinkEdit)
                return;
            if (sectSfcls != null)
                Section2DFcls = sectSfcls;

            int flag = TwoThreeDimensionSectAPI.UpDate3DSection(Section3DFcls, Section2DFcls, zkCenterFcls, addIDs.ToArray(), addIDs.Count, delIDs.ToArray(), delIDs.Count, updateIDs.ToArray(), updateIDs.Count);
            if (flag >= 1)
            {
                int rendIndex = -1;
                if (section3dLayer != null)
                    rendIndex = section3dLayer.GetLayerRenderIndex();
                control.UpdateScene(control.GetScene(mdinfo.SddEntity), rendIndex);
            }
        }

        /// <summary>
        /// 获取当前的SFeatureCls对象
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public SFeatureCls GetSfclsData(GetEnumType type)
        {
            // Returns the live field, so the caller sees the class this tool keeps using and may
            // later close or replace.
            switch (type)
            {
                case GetEnumType.Sect2D:
                    return this.Section2DFcls;
                case GetEnumType.Sect3D:
                    return this.Section3DFcls;
                case GetEnumType.zkCenter:
                    return this.zkCenterFcls;
                default:
                    return null;
            }
            
        }

        /// <summary>
        /// 保存临时文件的类型
        /// </summary>
        /// <param name="type">0-sqlite,1-gdb</param>
        public void SetTemSectionGDB(short type = 0)
        {
            // 0 makes CreateTem2DSection use the temporary database; any other value uses the
            // current GDB named by the mapping configuration. The field starts at 1, so without
            // this call the configured GDB is used.
            this.saveType = type;
        }

        /// <summary>
        /// 设置视图定位
        /// </summary>
        /// <param name="localtoion">二维剖面中心点</param>
        public void SetView(Dot localtoion)
        {
            // Needs linked editing, a picked model, rect3D and the centre-line class from a
            // successful pick.
            if (OperType != PickOper.LinkEdit)
                return;

            if (localtoion == null)
                return;

            if (control == null)
                return;

            // 剖面方向点设为剖面包围盒中心位置
            Dot3D dir = new Dot3D(((rect3D.XMax + rect3D.XMin) / 2), ((rect3D.YMax + rect3D.YMax) / 2), ((rect3D.ZMax + rect3D.ZMin) / 2));

            // Cleared so the line table is rebuilt from zkCenterFcls on every call.
            pmLine = null;

            // The picked model's mpLayer attribute selects which centre-line records belong to
            // this section.
            Record rd2 = Section3DFcls.GetAtt(mdinfo.ModelID);
            if (rd2 == null)
                return;

            int layerID = 0;
            object rdval2 = rd2.GetValue("mpLayer");
            if (rdval2 == null)
                return;
            try
            {
                layerID = (int)rdval2;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            // A missing, zero or negative layer ID leaves the view unchanged.
            if (layerID <= 0)
                return;
            if (pmLine == null)
                GetPmLine(zkCenterFcls, layerID);
            // At least two centre lines are needed to derive a direction along the section.
            if (pmLine == null || pmLine.Count < 2)
                return;

            double ang = 0;//剖面方向角度
            double x = 0;
            double y = 0;
            // 计算场景在剖面范围内的转角
            CalcDotInPMLineInfo(localtoion, ref ang, ref x, ref y);

            // The height comes from the box centre.
            control.Jump(x, y, dir.Z, ang, 0, 0);
        }

        /// <summary>
        /// 设置视图定位
        /// </summary>
        /// <param name="center">二维剖面中心点</param>
        public void SetView2(Dot center)
        {
            // Opens the 2D class from map2dURL, which is set only after a linked-edit conversion;
            // when it cannot be opened nothing changes.
            SFeatureCls _featureCls = new SFeatureCls();
            if (!_featureCls.Open(map2dURL))
            {
                _featureCls.Dispose();
                _featureCls = null;
                return;
            }

            // If the select returns null, the class is closed before leaving.
            RecordSet allRecordSet = _featureCls.Select(null);
            if (allRecordSet == null)
            {
                _featureCls.Close();
                _featureCls.Dispose();
                _featureCls = null;
                return;
            }
            // Every polygon is mirrored left to right about center.X and written back with its own
            // attributes and info; other geometry types are left as they are.
            if (allRecordSet.MoveFirst())
            {
                do
                {
                    if (allRecordSet.IsEOF)
                        break;
                    IGeometry viewGeometry = _featureCls.GetGeometry(allRecordSet.CurrentID);
                    GeoPolygon gPloy = viewGeometry as GeoPolygon;
                    if (gPloy != null)
                    {
                        Dots3D[] region = gPloy.Dots;
                        List<Dots3D> newRegion = new List<Dots3D>();
                        Dot3D d = new Dot3D();
                        for (int i = 0; i < region.GetLength(0); i++)
                        {
                            Dots3D one = region[i];
                            Dots3D sed = new Dots3D();
                            for (int j = 0; j < one.Count; j++)
                            {
                                d = one.GetItem(j);
                                // Mirror formula X' = 2·cx − X: with cx = 100, X = 130 becomes 70;
                                // Y is kept, and mirroring twice restores the original.
                                d.X = 2 * center.X - d.X;
                                sed.Append(d);
                            }
                            newRegion.Add(sed);
                        }
                        gPloy.Dots = newRegion.ToArray();
                        // Each updated polygon keeps its record's current attributes and info.
                        _featureCls.Update(allRecordSet.CurrentID, gPloy, _featureCls.GetAtt(allRecordSet.CurrentID), _featureCls.GetInfo(allRecordSet.CurrentID));
                    }//if (gPloy)

                } while (allRecordSet.MoveNext());

                allRecordSet.Detach();
                allRecordSet.Dispose();
                allRecordSet = null;
            }//if (allRecordSet.MoveFirst())

            // The class is closed whether or not any record was found, then the map is refreshed
            // so the mirrored shapes show.
            _featureCls.Close();
            _featureCls.Dispose();
            _featureCls = null;

            if (mapControl != null)
                mapControl.TryRefresh();
        }

        // 得到剖面交线点对应横纵坐标的关系
        private void GetPmLine(SFeatureCls zkCenterFcls, int layerID)
        {
            // Builds pmLine from every centre-line record whose mpLayer equals layerID, pairing
            // the line's 2D dots with its 横坐标 and 纵坐标 attribute values.
            if (zkCenterFcls == null)
                return;
            RecordSet rds = zkCenterFcls.Select(null);
            // 网格范围内存储点的列表
            if (pmLine == null)
                pmLine = new List<PmLineInfo>();
            IGeometry geo = new GeoVarLine();
            RalteTec.GeoObjects.Att.Record rd = new RalteTec.GeoObjects.Att.Record();
            GeomInfo infoss = new LinInfo();
            double xx = 0;
            double yy = 0;
            double firstX = 0;
            if (rds != null)
            {
                // RS的游标位置默认不是MoveFirst，必要时，需要调用MoveFirst方法
                if (rds.MoveFirst())
                {
                    // 一次返回一条记录的几何图件，属性和索引信息
                    do
                    {
                        // 查询遍历结束标志
                        if (rds.IsEOF)
                            break;
                        if (rds.Get(out geo, out rd, infoss))
                        {
                            // Reads mpLayer as an int for each record; a record of another layer
                            // is skipped, and continue in this do-while goes to the while test, so
                            // MoveNext still advances.
                            int layerIDi = (int)(rd.GetValue("mpLayer"));
                            if (layerIDi != layerID)
                                continue;
                            // Get2Dots gives the line in 2D section coordinates; its first dot's X
                            // is the position along the section used for ordering and lookup.
                            GeoVarLine vLine = (GeoVarLine)geo;
                            Dots pLine = vLine.Get2Dots();
                            xx = (double)rd.GetValue("横坐标");
                            yy = (double)rd.GetValue("纵坐标");
                            PmLineInfo lInfo = new PmLineInfo();
                            lInfo.X = xx;
                            lInfo.Y = yy;
                            lInfo.mapLine = pLine;
                            // Each record is placed only by comparing it with the first record's
                            // X; the list is sorted by X once all records are read.
                            if (pmLine.Count == 0)
                            {
                                firstX = pLine.GetItem(0).X;
                                pmLine.Add(lInfo);
                            }
                            else
                            {
                                if (firstX < pLine.GetItem(0).X)
                                    pmLine.Add(lInfo);
                                else
                                    pmLine.Insert(0, lInfo);
                            }
                        }//if (rds.Get(out geo, out rd, infoss))
                    } while (rds.MoveNext());
                    // The final sort by first-dot X decides the order: lines starting at X 50, 10
                    // and 30 end as 10, 30, 50.
                    pmLine.Sort((a, b) => a.mapLine.GetItem(0).X.CompareTo(b.mapLine.GetItem(0).X));
                }//if (rds.MoveFirst())
                // The record set is detached and disposed only when the select returned one.
                rds.Detach();
                rds.Dispose();
            }//if (rds != null)
        }

        // 计算在两个交线范围内的场景动态旋转坐标
        private void CalcDotInPMLineInfo(Dot dot, ref double ang, ref double x, ref double y)
        {
            // Leaves ang, x and y unchanged when fewer than two lines exist.
            if (pmLine == null || pmLine.Count <= 1)
                return;

            // Lines with no dots add no entry here.
            List<double> xss = new List<double>();
            for (int i = 0; i < pmLine.Count; i++)
            {
                if (pmLine[i].mapLine.Count < 1)
                    continue;
                xss.Add(pmLine[i].mapLine.GetItem(0).X);
            }
            // index is -1 when dot.X lies left of the first line, i when it lies strictly between
            // lines i and i+1, and otherwise, still -2, it becomes xss.Count, the past-the-end
            // case; a dot.X equal to a line's X matches no interval and so takes that last case.
            int index = -2;
            for (int i = 0; i < xss.Count - 1; i++)
            {
                if (i == 0 && dot.X < xss[i])
                    index = -1;
                if (dot.X > xss[i] && dot.X < xss[i + 1])
                    index = i;
            }
            if (index == -2)
                index = xss.Count;

            Dot dd1 = new Dot();
            Dot dd2 = new Dot();
            double d1, d2, d12, d3;
            if (index == -1)
            {
                dd1.X = pmLine[0].X;
                dd1.Y = pmLine[0].Y;
                dd2.X = pmLine[1].X;
                dd2.Y = pmLine[1].Y;
                d1 = dd2.X - dd1.X;
                d2 = dd2.Y - dd1.Y;
                d12 = Math.Sqrt(Math.Pow(d1, 2) + Math.Pow(d2, 2));

                d1 = d1 / d12;
                d2 = d2 / d12;
                double v1 = 0;
                x = dd1.X + (d1) * -1 * Math.Abs(pmLine[0].mapLine.GetItem(0).X - dot.X);
                y = dd1.Y + (d2) * -1 * Math.Abs(pmLine[0].mapLine.GetItem(0).X - dot.X);
                // Shifts the point 500 units along (d2, −d1), the direction turned 90° clockwise:
                // (−6, −8) becomes (394, −308).
                x = x + (d2) * 500;
                y = y + (-1) * (d1) * 500;
                // acos(d1) gives 0–180°; when d2 is negative the angle becomes 360 − a, so ang is
                // the direction's counter-clockwise angle from +X: (0.6, 0.8) gives about 53.13°,
                // (0.6, −0.8) about 306.87°.
                v1 = Math.Acos((d2) * -1 * (0) + (d1) * (1));
                ang = Math.Abs(v1 * 180 / Math.PI);
                d3 = d2 * -1;
                if (d3 > 0)
                    ang = 360 - ang;


            }
            else if (index == xss.Count)
            {
                x = pmLine[pmLine.Count - 1].X + Math.Abs(pmLine[0].mapLine.GetItem(0).X - dot.X);

                // Past the last line: direction from the second-last to the last line, and the
                // point steps forward from the last line by the 2D distance to its X.
                dd1.X = pmLine[pmLine.Count - 2].X;
                dd1.Y = pmLine[pmLine.Count - 2].Y;
                dd2.X = pmLine[pmLine.Count - 1].X;
                dd2.Y = pmLine[pmLine.Count - 1].Y;
                d1 = dd2.X - dd1.X;
                d2 = dd2.Y - dd1.Y;
                d12 = Math.Sqrt(Math.Pow(d1, 2) + Math.Pow(d2, 2));

                d1 = d1 / d12;
                d2 = d2 / d12;
                double v1 = 0;
                x = dd2.X + (d1) * Math.Abs(pmLine[pmLine.Count - 1].mapLine.GetItem(0).X - dot.X);
                y = dd2.Y + (d2) * Math.Abs(pmLine[pmLine.Count - 1].mapLine.GetItem(0).X - dot.X);
                x = x + (d2) * 500;
                y = y + (-1) * (d1) * 500;
                v1 = Math.Acos((d2) * -1 * (0) + (d1) * (1));
                ang = Math.Abs(v1 * 180 / Math.PI);
                d3 = d2 * -1;
                if (d3 > 0)
                    ang = 360 - ang;

            }
            else
            {
                // Between lines index and index+1: step forward from line index by the 2D distance
                // to its X, then apply the same offset and angle as above.
                dd1.X = pmLine[index].X;
                dd1.Y = pmLine[index].Y;
                dd2.X = pmLine[index + 1].X;
                dd2.Y = pmLine[index + 1].Y;
                d1 = dd2.X - dd1.X;
                d2 = dd2.Y - dd1.Y;
                d12 = Math.Sqrt(Math.Pow(d1, 2) + Math.Pow(d2, 2));

                d1 = d1 / d12;
                d2 = d2 / d12;
                double v1 = 0;
                x = dd1.X + (d1) * Math.Abs(pmLine[index].mapLine.GetItem(0).X - dot.X);
                y = dd1.Y + (d2) * Math.Abs(pmLine[index].mapLine.GetItem(0).X - dot.X);
                x = x + (d2) * 500;
                y = y + (-1) * (d1) * 500;
                v1 = Math.Acos((d2) * -1 * (0) + (d1) * (1));
                ang = Math.Abs(v1 * 180 / Math.PI);
                d3 = d2 * -1;
                if (d3 > 0)
                    ang = 360 - ang;

                // Only this between-lines branch returns a negated heading.
                ang = ang * -1;
            }
        }

        #region 重载函数

        public override void Start()
        {
            // The PickTool is started before the base tool.
            pickTool.Start();
            base.Start();
        }

        public override void Stop()
        {
            // Detaches the double-click handler once; clearing the field keeps a second Stop from
            // detaching again.
            if (dbMouseHand != null)
            {
                control.MouseDoubleClick -= dbMouseHand;
                dbMouseHand = null;
            }

            pickTool.Stop();
            base.Stop();
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Mouse-down starts a pick in pickTool, while mouse-up goes to the base tool, so the
            // pick is completed only through OnMouseDbClick.
            return pickTool.OnMouseDown(sender, e);
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            return base.OnMouseUp(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            { }

            // Forwards the double-click to pickTool as a mouse-up, which completes a pick; returns
            // 0 when no PickTool exists.
            if (pickTool != null)
                return pickTool.OnMouseUp(sender, e);

            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Reset on every move, so the scene shows the default cursor while this tool is
            // active.
            control.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        #endregion

        /// <summary>
        /// 三维剖面拾取工具类事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Acts only on a successful pick of exactly one item while an operation is set.
            if (e.IsSuccess)
            {
                if (OperType == PickOper.NoOper)
                    return;
                if (e.Sel3DSet.Num != 1)
                    return;

                mdinfo = new ModelInfo();
                mdinfo.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
                mdinfo.ModelID = e.Sel3DSet[0].Info.ModelID;
                mdinfo.SddEntity = e.Sel3DSet[0].Info.SddEntity;
                // modeID keeps the model ID for later use alongside mdinfo.
                modeID = mdinfo.ModelID;

                Scene sd = control.GetScene(mdinfo.SddEntity);
                if (sd == null)
                {
                    // Deactivating the tool ends the pick session whenever the scene or layer of
                    // the pick is missing.
                    control.SetActiveTool(null);
                    return;
                }

                G3DLayer layer3d = sd.GetLayerEx((int)mdinfo.LayerIndex);
                if (layer3d == null)
                {
                    MessageBox.Show("获取图层失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    control.SetActiveTool(null);
                    return;
                }
                // Without a registered GMLayer for this URL the handler returns with no message
                // and the tool stays active.
                GMLayer gmLayer3d = GMRunTime.GetGMLayerByURL(App, layer3d.URL);
                //钻孔柱状图->剖面数据
                if (gmLayer3d == null)
                {
                    return;
                }
                else
                {
                    // When the registered geo type is neither accepted code, the class itself is
                    // opened and its GeoObjCls type checked against the same two codes; a mismatch
                    // or an open failure shows a message and deactivates the tool.
                    if ((gmLayer3d.m_geoType != 3062) && (gmLayer3d.m_geoType != 3135))
                    {
                        GeoObjCls geoObjCls = new GeoObjCls();
                        string gdbPath = gmLayer3d.m_layerURL;
                        SFeatureCls sfTeamp = new SFeatureCls();
                        if (sfTeamp.Open(gdbPath))
                        {
                            geoObjCls.ConnectGDB(sfTeamp.GDataBase);
                            geoObjCls.Open(sfTeamp.ClsID);
                            Int32 layerType = geoObjCls.GetGeoType();
                            if (layerType != 3062 && layerType != 3135)
                            {
                                sfTeamp.Close();
                                sfTeamp.Dispose();
                                sfTeamp = null;
                                MessageBox.Show("拾取的不是三维剖面数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                control.SetActiveTool(null);
                                return;
                            }
                            sfTeamp.Close();
                            sfTeamp.Dispose();
                            sfTeamp = null;
                        }//if (sfTeamp.Open(gdbPath))
                        else
                        {
                            sfTeamp.Dispose();
                            sfTeamp = null;
                            MessageBox.Show("拾取的不是三维剖面数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            control.SetActiveTool(null);
                            return;
                        }
                    }//if (gmLayer3d.m_geoType != 3062)
                }

                // Get3DSection fails only when the scene or layer is missing; an open failure
                // instead leaves Section3DFcls null, caught by the next check.
                if (!Get3DSection(mdinfo))
                    return;
                if (Section3DFcls == null)
                {
                    MessageBox.Show("没有获取三维剖面数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    control.SetActiveTool(null);
                    return;
                }
                // The section's 3D range is kept for SetView, which takes the camera height from
                // it.
                rect3D = Section3DFcls.GetRange3D();
                // 获取对应剖面的钻孔中心线图层
                if (zkCenterFcls != null)
                {
                    // The class found by an earlier pick is closed and disposed before it is
                    // replaced.
                    zkCenterFcls.Close();
                    zkCenterFcls.Dispose();
                }
                zkCenterFcls = FindZKCenterFcls(Section3DFcls);
                if (zkCenterFcls == null)
                {
                    MessageBox.Show("没有剖面对应的钻孔中心线数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    control.SetActiveTool(null);
                    return;
                }

                // Only linked editing converts to 2D; other operations stop here with the classes
                // loaded and the tool still active.
                if (OperType == PickOper.LinkEdit)
                {
                    // The temporary class is created or emptied first, then filled by the
                    // conversion; a state of 1 or more means success and the class URL is added to
                    // the base map control.
                    Section2DFcls = CreateTem2DSection(Section3DFcls, zkCenterFcls, mdinfo);
                    int state = TwoThreeDimensionSectAPI.ThreeSection2TwoSection(Section3DFcls, zkCenterFcls, (int)mdinfo.ModelID, ref Section2DFcls);
                    if (state >= 1)
                    {
                        GMRunTime.AddCommonData(App, Section2DFcls.URL, 2, true, CtrlType.GMW_BASECTRL, 1, 1, 1);
                    }
                    else
                    {
                        MessageBox.Show("三维剖面转二维剖面失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    if (App != null)
                        App.StateManager.OnStateChanged(this, null);

                    mapControl.Restore();
                    // The 2D class is closed once its database, class ID and URL are stored;
                    // SetView2 and ReMoveLayer work from map2dURL, and UpDate3DSection needs a
                    // layer or class to reopen it.
                    if (Section2DFcls != null)
                    {
                        rGDB = Section2DFcls.GDataBase;
                        clsID = Section2DFcls.ClsID;
                        map2dURL = Section2DFcls.URL;
                        Section2DFcls.Close();
                        Section2DFcls.Dispose();
                        Section2DFcls = null;
                    }
                    section3dLayer = layer3d;
                    // The tool is deactivated after one linked-edit pick.
                    control.SetActiveTool(null);
                }
            }
        }

        public void ReMoveLayer()
        {
            // Removes the temporary 2D model by its URL, refreshes the map and closes every class
            // this tool holds.
            RalteTec.G3DMappingBase.GMRunTime.DeleteModel(App, map2dURL);
            mapControl.TryRefresh();
            CloseAll();
        }

        // 获取三维剖面数据
        private bool Get3DSection(ModelInfo minfo)
        {
            if (minfo == null)
                return false;

            Scene sd = control.GetScene(minfo.SddEntity);
            if (sd == null)
                return false;

            G3DLayer layer3d = sd.GetLayerEx((int)minfo.LayerIndex);
            if (layer3d == null)
                return false;
             // An existing class is closed and dropped only when open; an unopened one is reused
             // for the Open below.
             if (Section3DFcls != null)
            {
                if (Section3DFcls.HasOpen())
                {
                    Section3DFcls.Close();
                    Section3DFcls.Dispose();
                    Section3DFcls = null;
                }
            }
             if (Section3DFcls == null)
                 Section3DFcls = new SFeatureCls();
            // A class that cannot be opened is released and left null, since callers only look
            // at Section3DFcls for null.
            if (!Section3DFcls.Open(layer3d.URL))
            {
                Section3DFcls.Dispose();
                Section3DFcls = null;
            }
            return true;
        }

        // 获取剖面钻孔中心线的图层数据
        private SFeatureCls FindZKCenterFcls(SFeatureCls sectFcls)
        {
            // Builds the URL of a class named 钻孔中心线. plus a suffix in the same folder, up to and
            // including the last /sfcls/. With '@', the suffix is the lower-cased text after the
            // last '@': .../sfcls/abc@xyz gives .../sfcls/钻孔中心线.xyz; without it, the suffix is the
            // section's class name.
            if (sectFcls == null)
                return null;

            SFeatureCls zksfCls = new SFeatureCls(sectFcls.GDataBase);
            if (zksfCls == null)
                return null;

            string url1 = sectFcls.URL;
            string keyStr = "/sfcls/";
            if (url1.Contains("@"))
            {
                string lower = url1.ToLower();
                int p = lower.LastIndexOf('@');
                string cName = sectFcls.ClsName;
                // A URL ending in '@' has no suffix, so no centre-line class is looked for.
                if (url1.Length - (p + 1) < 1)
                    return null;
                string acc = lower.Substring(p + 1, url1.Length - (p + 1));
                int index1 = url1.LastIndexOf(keyStr);
                string geoPref = url1.Substring(0, index1 + keyStr.Length);
                url1 = geoPref + "钻孔中心线." + acc;
            }
            else
            {
                string cName = sectFcls.ClsName;
                int index1 = url1.LastIndexOf(keyStr);
                string geoPref = url1.Substring(0, index1 + keyStr.Length);
                url1 = geoPref + "钻孔中心线." + cName;
            }

            // Tries the built URL first, then the same URL with .wl appended; when both fail the
            // class is disposed and null returned.
            if(zksfCls.Open(url1))
                return zksfCls;

            if (zksfCls.Open(url1 + ".wl"))
                return zksfCls;

            zksfCls.Dispose();
            return null;
        }

        /// <summary>
        /// 创建临时剖面数据
        /// </summary>
        /// <param name="sectFcls">三维剖面数据源</param>
        /// <param name="zkCenterFcls">钻孔中心线图层</param>
        /// <param name="info">模型信息</param>
        /// <returns></returns>
        private SFeatureCls CreateTem2DSection(SFeatureCls sectFcls,SFeatureCls zkCenterFcls,ModelInfo info)
        {

            // saveType 0 uses the temporary database; any other value opens the GDB whose URL the
            // mapping configuration reports as current, and when that gives nothing the source
            // section's database is used.
            DataBase db = null;
            if (saveType == 0)
            { db = DataBase.OpenTempDB(); }
            else
            {
                Geo_MapGlobeInfo pMapGlobeInfo = null;
                GeoMappingCfg gManage = new GeoMappingCfg();
                pMapGlobeInfo = new Geo_MapGlobeInfo();
                gManage.GetGMGC(ref pMapGlobeInfo);
                db = DataBase.OpenByURL(pMapGlobeInfo.szCurGDBURL);
            }
            

            if (db == null && sectFcls != null)
                db = sectFcls.GDataBase;
            if (db == null)
                return null;

            SFeatureCls tec2DArea = new SFeatureCls(db);
            if (tec2DArea == null)
                return null;
            // The temporary class is found by name; an existing one is opened and emptied, so each
            // conversion starts from an empty class, otherwise a new area class is created.
            int clsid = RalteTec.G3DMapping.Com.ComFunClass.FindID(db, "联动编辑_临时二维剖面");
            if (clsid >= 1)
            {
                tec2DArea.Open(clsid, 1);
                tec2DArea.Clear();
            }
            else
                tec2DArea.Create("联动编辑_临时二维剖面", GeomType.geArea,0,0,null);
            // FreeTempDB is called on whichever database was chosen before the class is returned.
            if (tec2DArea != null)
            {
                DataBase.FreeTempDB(db);
                return tec2DArea;
            }
          
            DataBase.FreeTempDB(db);
            return null;
        }
    }//c
}//np
