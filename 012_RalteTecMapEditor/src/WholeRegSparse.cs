/*
 * Implements an interactive map tool that, for the selected polygons of the active region edit
 * layer, builds a polygon topology whose tolerance is a radius the user confirms in a dialog. It
 * then passes each boundary arc of those polygons through GeoVarLine.Reduce with the same radius
 * and writes the result back into the topology. The selection comes from the map's existing
 * selection set when the tool is activated, or from the embedded SelectTool after a point or
 * rubber-band pick; both routes call WholeSparse. Topology callbacks turn arc changes into
 * VectorAtomOperData entries inside one EditHistory Start/End bracket. The fields layer, regCls,
 * topo and vLayer are shared state that is fetched before each run and released after it, and
 * DataChanged is raised once per confirmed run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GISControl;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.GISControl.IATool;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.MapEditor.Plugin;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 区域压盖类
    /// </summary>
    public class WholeRegSparse : GISBasTool
    {
      
        #region 字段
        /// <summary>
        /// 面拓扑类
        /// </summary>
        private TopoSFCls topo;

        /// <summary>
        /// 弧线矢量图层
        /// </summary>
        private VectorLayer vLayer;

        /// <summary>
        /// Region edit layer found by GetAcitveLayer; its data becomes regCls, and GetLayerBySfcls
        /// matches callback feature classes against it first.
        /// </summary>
        private MapLayer layer;
        /// <summary>
        /// 面要素类
        /// </summary>
        private SFeatureCls regCls;
        /// <summary>
        /// 地图控件
        /// </summary>
        private MapControl mapControl;
        /// <summary>
        /// 变换矩阵
        /// </summary>
        private Transformation trans;
        /// <summary>
        /// 选择工具
        /// </summary>
        private SelectTool selTool;
        /// <summary>
        /// 数据变化处理器
        /// </summary>
        private DataChangedHandler dataChangedHandler;
        /// <summary>
        /// Tip helper created in the constructor; WholeSparse calls Process() before showing the
        /// radius dialog and Process(MouseButtons.Right) after it.
        /// </summary>
        private RegOperTipMessage operRegTipMessage = null;
        #endregion

        /// <summary>
        /// 选择数据类型
        /// </summary>
        private SelectDataType dataType = SelectDataType.Region;

        /// <summary>
        /// 原子操作数据列表
        /// </summary>
        private List<VectorAtomOperData> vaodLst = new List<VectorAtomOperData>();

        /// <summary>
        /// 区域压盖类
        /// </summary>
        /// <param name="control">地图控件</param>
        /// <param name="trans">变换矩阵</param>

        public WholeRegSparse(MapControl control, Transformation trans = null)
        {
            mapControl = control;
            this.trans = trans;

            // Falls back to the control's transformation; with a null control, trans stays null.
            if (trans == null && mapControl != null)
            {
                this.trans = mapControl.Transformation;
            }

            if (mapControl != null && mapControl.ActiveMap != null)
            {
                // Registers the active map with edit history; the topology arc layer is registered
                // the same way in CreateTopoSfcls and removed with DeleteDevEnv whenever that
                // layer is detached.
                mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
            }        

            dataType = SelectDataType.Region;

            // Selection setup: regions only, rubber-band picking, and objects that spatially
            // intersect the pick, with SelectLayerControl.Invisibled and UnionMode.Indepent as
            // given; the constructor parameter trans is handed to the SelectTool as it was passed.
            SelectOption option = new SelectOption();

            option.DataType = dataType;
            option.SelMode = SelectMode.Rubber;
            option.LayerCtrl = SelectLayerControl.Invisibled;
            option.UnMode = UnionMode.Indepent;
            selTool = new SelectTool(control, SelectType.Common, option, SpaQueryMode.HasIntersect, trans);
            // Every completed pick arrives in selTool_Selected, which runs the operation on the
            // new selection.
            selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);

            // Lifecycle wiring: Active runs on the current selection, Unactive releases topology
            // state, Cancel and PostRefresh forward to the SelectTool, and PreRefresh does
            // nothing.
            Active += new ToolEventHandler(SelectData_Active);
            Unactive += new ToolEventHandler(SelectData_Unactive);
            Cancel += new ToolEventHandler(SelectData_Cancel);
            PreRefresh += new ToolEventHandler(SelectData_PreRefresh);
            PostRefresh += new ToolEventHandler(SelectData_PostRefresh);
            operRegTipMessage = new RegOperTipMessage(10, control);
            operRegTipMessage.Process(); 
        }

        /// <summary>
        /// 数据发生改变事件
        /// </summary>
        public event DataChangedHandler DataChanged
        {
            // Lock-free subscribe: reads the current delegate, builds the combined one, and swaps
            // it in with CompareExchange only if the field still holds what was read; if another
            // thread changed it in between, the loop retries with the newer value, so no
            // subscriber is lost.
            add
            {
                DataChangedHandler handler2;
                DataChangedHandler dataChangedHandler = this.dataChangedHandler;
                do
                {
                    handler2 = dataChangedHandler;
                    DataChangedHandler handler3 = (DataChangedHandler)Delegate.Combine(handler2, value);
                    dataChangedHandler = System.Threading.Interlocked.CompareExchange<DataChangedHandler>(ref this.dataChangedHandler, handler3, handler2);
                }
                while ((object)dataChangedHandler != (object)handler2);
            }
            // Same compare-and-swap loop as add, but using Delegate.Remove; removing a handler
            // that was never subscribed leaves the delegate unchanged.
            remove
            {
                DataChangedHandler handler2;
                DataChangedHandler dataChangedHandler = this.dataChangedHandler;
                do
                {
                    handler2 = dataChangedHandler;
                    DataChangedHandler handler3 = (DataChangedHandler)Delegate.Remove(handler2, value);
                    dataChangedHandler = System.Threading.Interlocked.CompareExchange<DataChangedHandler>(ref this.dataChangedHandler, handler3, handler2);
                }
                while ((object)dataChangedHandler != (object)handler2);
            }
        }
        /// <summary>
        /// 创建面拓扑对象
        /// </summary>
        /// <param name="radius">范围半径</param>
        private void CreateTopoSfcls(double radius)
        {
            // Releases the topology and arc layer of an earlier run before building new ones, and
            // also removes the old arc layer from edit history.
            if (topo != null)
            {             
                topo.Close();
            }
            if (vLayer != null)
            {            
                vLayer.DetachData();
                mapControl.EditHistory.DeleteDevEnv(vLayer.Handle);
            }

            // The topology covers the whole region class over its full range, with the chosen
            // radius as tolerance; ReSetConstructTopo builds it before WholeSparse queries any arc
            // IDs.
            topo = new TopoSFCls(regCls, regCls.Range);
            topo.SetTolerace(radius);
            topo.ReSetConstructTopo();

            topo.CallBackEvent += new CallBackHandle(topo_CallBackEvent); //注册面拓扑增加压盖弧段的事件，以便更新历史记录

            // The topology's arc feature class is wrapped in a topology vector layer and
            // registered with edit history, so GetLayerBySfcls can map arc callbacks to this layer
            // and history entries can refer to it.
            vLayer = new VectorLayer(VectorLayerType.TopoLayer);        //创建
            vLayer.AttachData(topo.GetArcSfcls());
            mapControl.EditHistory.AppendDevEnv(vLayer.Handle);
        }

        /// <summary>
        /// 面拓扑回调事件
        /// </summary>
        /// <param name="sfcls">要素类</param>
        /// <param name="oid">Oid</param>
        /// <param name="nop">1:增加;负：取消</param>
        /// <returns>执行结果0：执行成功；其他：执行失败</returns>
        private int topo_CallBackEvent(SFeatureCls sfcls, long oid, short nop)
        {
            // A cancel (negative nop) drops the pending history data and returns 1; otherwise 0 is
            // returned, whether or not an entry was recorded.
            short res = 0;
            if (nop < 0)          //取消并记住历史
            {
                mapControl.EditHistory.RemovePreData();
                res = 1;
            }         
            else if (sfcls != null)
            {
                // An entry is recorded only when the feature class belongs to the region layer or
                // the arc layer and the object has geometry; otherwise nothing is appended.
                MapLayer layer = GetLayerBySfcls(sfcls);
                IGeometry geo = sfcls.GetGeometry(oid);

                if (geo != null && layer != null)
                {
                    VectorAtomOperData avOperData = new VectorAtomOperData();               
                    // nop is cast directly to OperationType, so the topology's positive codes must
                    // match that enum's values; the geometry type picks the data type, and the
                    // entry joins the history bracket opened by WholeSparse.
                    avOperData.OperType = (OperationType)nop;
                    avOperData.OperDataType = GetOperDataType(geo.Type);
                    avOperData.SetOperData(layer, oid, true);

                    mapControl.EditHistory.Append(avOperData);
                }
            }
            return res;
        }

        private MapLayer GetLayerBySfcls(SFeatureCls sfcls)
        {
            if (sfcls != null)
            {
                // Matches by handle, checking the region layer before the topology arc layer;
                // returns null when sfcls is null or neither layer holds it.
                if (layer != null)
                {
                    IBasCls cls = layer.GetData();
                    if (cls != null && cls.Handle == sfcls.Handle)
                    {
                        return layer;
                    }
                }
                if (vLayer != null)
                {
                    IBasCls cls = vLayer.GetData();
                    if (cls != null && cls.Handle == sfcls.Handle)
                    {
                        return vLayer;
                    }
                }
            }
            return null;
        }

        private OperationDataType GetOperDataType(GeometryType geomType)
        {
            // Any geometry type not listed below falls back to VarPolygon.
            OperationDataType res = OperationDataType.VarPolygon;
            switch (geomType)
            {
                case GeometryType.Point://点
                    res = OperationDataType.Point;
                    break;
                case GeometryType.MultiPoints://　多点
                    res = OperationDataType.MultiPoint;
                    break;
                case GeometryType.VarLine://可变线
                    res = OperationDataType.VarLine;
                    break;
                case GeometryType.VarPolygon://可变面
                    res = OperationDataType.VarPolygon;
                    break;
                case GeometryType.InfoVarPolygon://可变面含文本
                    res = OperationDataType.InfoVarPolygon;
                    break;
            }
            return res;
        }


        /// <summary>
        /// 选择
        /// </summary>
        /// <param name="selSet"></param>
        private void WholeSparse(SelectSet selSet)       
        {

            // With no selection set, no region class or an empty selection, only the cleanup at
            // the end runs.
            if (selSet != null && regCls != null)
            {
                List<SelectSetItem> list = selSet.Get();
                if (list != null && list.Count > 0)
                {
                    //核心实现
                    //获取选择集
                    //获取选择集中所有的面的边界线
                    //重建拓扑
                    //更新拓扑

                    EditDefParam param = new EditDefParam();
                    // The edit parameters supply the dialog's starting radius through ReduceRate,
                    // while CalcMinArcDis passes the smallest boundary measure of the selected
                    // regions through SetDistance.
                    mapControl.GisEnvironment.GetEditParam(ref param);
                    
                    InputRadius radius = new InputRadius();
                    radius.SetDistance(CalcMinArcDis(selSet));
                    radius.Radius =  param.ReduceRate;

                    if (operRegTipMessage != null)
                    {
                        operRegTipMessage.Process();
                    }
                    // When the dialog is not confirmed, nothing is edited and only the selection
                    // outlines are redrawn.
                    if (radius.ShowDialog() == DialogResult.OK)
                    {

                        mapControl.EditHistory.Start(ToString());//提前开记录，以便保留基础数据状态（面拓扑会改变基础数据，导致历史记录出错，因此要先保存基础数据的状态）

                        // The layer's source spatial reference is set for the duration of the edit
                        // and restored by ResumeSourceSRef after the refresh.
                        TransParam secTP = OperTransformation.SetSourceSRef(trans, layer);

                        // Rebuilt on every confirmed run, so the tolerance always matches the
                        // radius just entered.
                        CreateTopoSfcls(radius.Radius);//根据给处的范围半径生成拓扑信息

                        // idList keeps duplicates: an arc shared by two selected regions appears
                        // once for each region.
                        List<long> idList = new List<long>();

                        foreach (SelectSetItem ssi in list)
                        {
                            List<long> oIdList = ssi.IDList;
                            if (oIdList != null)
                            {
                                foreach (long oid in oIdList)
                                {
                                    // IDs come from the topology just built, so they name topology
                                    // arcs, not region OIDs.
                                    ObjectIDs ids = topo.GetRegArcIDs(oid);
                                    if (ids != null)
                                    {
                                        int count = ids.Count;
                                        for (int i = 0; i < count; i++)
                                        {
                                            ObjectID id = ids.GetItem(i);
                                            if (id != null)
                                            {
                                                idList.Add(id.Int64Val);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Each arc's dots are copied into a GeoVarLine and passed through Reduce
                        // with the radius; the arc is written back with UpdateArcPos only when
                        // Reduce yields a GeoVarLine, and is otherwise left as it was.
                        foreach (long oid in idList)
                        {
                            IGeoLine iline = topo.GetArcPos(oid);
                            if (iline != null)
                            {
                                GeoVarLine srcLine = new GeoVarLine(iline.Get2Dots());

                                GeoVarLine var = srcLine.Reduce(radius.Radius) as GeoVarLine;
                                if (var != null)
                                {
                                    topo.UpdateArcPos(oid, var);
                                }
                            }
                        }

                        mapControl.EditHistory.End();//如果此时有修改，则会记入历史
                        // DataChanged is raised only after history is closed, so listeners see the
                        // finished edit.
                        if (dataChangedHandler != null)
                        {
                            dataChangedHandler(this, EventArgs.Empty);
                        }

                        // When TryRefresh reports zero or less, the selected regions are
                        // highlighted directly with XOR drawing and the select tool redraws its
                        // own state.
                        if (mapControl.TryRefresh() <= 0)
                        {
                            foreach (SelectSetItem item in list)
                            {
                                if (item.Layer != null && item.IDList != null)
                                {
                                    foreach (long oid in item.IDList)
                                    {
                                        // DrawElem takes an int element id here, so the long OID
                                        // is narrowed.
                                        int id = (int)oid;

                                        EditXORDraw.DrawElem(mapControl.Display, item.Layer, id, EditDrawMode.SetElemHSV, true);
                                    }
                                }
                            }
                            selTool.PostRefresh();
                        }

                        // Restores the spatial reference, then closes and clears the topology;
                        // vLayer is detached in the shared cleanup below.
                        OperTransformation.ResumeSourceSRef(secTP);
                        if (topo != null)
                        {
                            topo.Close();
                            topo = null;
                        }
                    }//if forms.OK
                    else
                    {
                        // Keeps the selection visible after the dialog closes.
                        DrawSelectSet(selSet);
                    }

                    if (operRegTipMessage != null)
                    {
                        operRegTipMessage.Process(MouseButtons.Right);
                    }
                }
            }

            // Runs on every call, including empty selections and cancelled dialogs; because regCls
            // is cleared here, each caller must fetch regCls again before the next run, as
            // SelectData_Active and selTool_Selected do.
            if (vLayer != null)
            {               
                vLayer.DetachData();
                mapControl.EditHistory.DeleteDevEnv(vLayer.Handle);
            }
            regCls = null;
        }

        /// <summary>
        /// Returns the first edit layer of the given type from the active map, using
        /// SelectLayerControl.Invisibled, or null when there is no control, no active map or no
        /// such layer.
        /// </summary>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            MapLayer res = null;
            if (mapControl != null)
            {
                Map curMap = mapControl.ActiveMap;
                if (curMap != null)
                {
                    List<MapLayer> list = curMap.GetEditLayer(dataType, SelectLayerControl.Invisibled);
                    if (list != null && list.Count > 0)
                    {
                        res = list[0];
                    }
                }
            }
            return res;
        }

        private void DrawSelectSet(SelectSet selSet)
        {
            if (selSet != null)
            {
                // Uses the active region layer fetched here rather than the layer field, so it
                // works before WholeSparse has set regCls.
                MapLayer layer = GetAcitveLayer(EditLayerType.Region);
                SFeatureCls sfcls = layer != null ? layer.GetData() as SFeatureCls : null;
                if (sfcls != null)
                {
                    TransParam tp = OperTransformation.SetSourceSRef(trans, layer);
                    // XOR drawing runs between Begin and EndNoBlt; each selected region's boundary
                    // is drawn through its dots.
                    EditXORDraw exr = new EditXORDraw(mapControl.Display);
                    exr.Begin();
                    List<SelectSetItem> list1 = selSet.Get();
                    if (list1 != null)
                    {
                        foreach (SelectSetItem ssi in list1)
                        {
                            List<long> oIdList = ssi.IDList;
                            if (oIdList != null)
                            {
                                foreach (long oid in oIdList)
                                {
                                    // Regions without geometry, or whose boundary is not a line,
                                    // are skipped.
                                    IGeometryExp ige = sfcls.GetGeometry(oid) as IGeometryExp;
                                    if (ige != null)
                                    {
                                        IGeoLine iline = ige.Boundary() as IGeoLine;
                                        if (iline != null)
                                        {
                                            DrawArc(exr, iline.Get2Dots());
                                        }
                                    }
                                }
                            }
                        }

                    }
                    exr.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(tp);
                }
            }
        }

        private void DrawArc(EditXORDraw exr, Dots dts)
        {
            // Draws consecutive dots as line segments in pixel units, then a filled circle of size
            // 5 at each distinct vertex; with fewer than two dots, no segment is drawn.
            exr.SetUnitMode(UnitMode.PixelMode);
            exr.SetPen(1, 2);
            int count = dts.Count;
            for (int i = 0; i < count - 1; i++)
            {
                exr.DrawLine(dts.GetItem(i), dts.GetItem(i + 1), false);
            }
            exr.SetBrush(7, 0, 0, 0, 0);

            // Vertices are de-duplicated by exact X and Y equality, so a closed ring whose last
            // dot repeats the first gets one circle there: for a square ring of five dots, four
            // circles are drawn. The check scans ptList, so the cost grows with the square of the
            // vertex count.
            List<Dot> ptList = new List<Dot>();
            for (int i = 0; i < count; i++)
            {
                Dot pt = dts.GetItem(i);
                bool isExist = false;
                foreach (Dot tDot in ptList)
                {
                    if (pt.X == tDot.X && pt.Y == tDot.Y)
                    {
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    exr.DrawCircleFill(pt, 5, false);
                    ptList.Add(pt);
                }
            }
        }
        /// <summary>
        /// 计算最小的弧段长度
        /// </summary>
        /// <param name="selSet"></param>
        /// <returns></returns>
        private double CalcMinArcDis(SelectSet selSet)
        {
            // Returns 0 when there is no selection or no region has a line boundary.
            // GisMath.CaculateTMDis gives one value per region boundary, and after an ascending
            // sort the first entry is the smallest, so the result is the minimum: for [3.2, 1.5,
            // 4.0] the sorted list is [1.5, 3.2, 4.0] and 1.5 is returned.
            double res = 0.0d;
            if (selSet != null)
            {
                List<SelectSetItem> list = selSet.Get();
                if(list != null)
                {
                    List<double> disList = new List<double>();
                    foreach (SelectSetItem ssi in list)
                    {
                        List<long> oIdList = ssi.IDList;
                        if (oIdList != null)
                        {
                            foreach (long oid in oIdList)
                            {
                                // Reads regCls directly, so it must be set before this runs;
                                // WholeSparse checks this before calling.
                                IGeometryExp ige = regCls.GetGeometry(oid) as IGeometryExp;
                                if (ige != null)
                                {
                                    IGeoLine iline = ige.Boundary() as IGeoLine;
                                    if (iline != null)
                                    {
                                        double minArcDis = GisMath.CaculateTMDis(iline.Get2Dots());
                                        disList.Add(minArcDis);
                                    }                                   
                                }
                            }
                        }
                    }
                    disList.Sort();
                    int cnt = disList.Count;
                    if(cnt > 0)
                    {
                        if(cnt == 1)
                        {
                            res = disList[0];
                        } 
                        else
                        {
                            res = Math.Min(disList[0], disList[cnt - 1]);
                        }
                    }
                }
            }
            return res;
        }

        #region 选择处理工具

        /// <summary>
        /// 选择工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_Active(object sender, ToolEventArgs e)
        {
            // Clears state from any earlier run, then fetches the region layer again, because
            // WholeSparse nulls regCls at its end.
            if (vLayer != null)
            {
                vLayer.DetachData();
                mapControl.EditHistory.DeleteDevEnv(vLayer.Handle);
            }
            
            regCls = null;

            layer = GetAcitveLayer(EditLayerType.Region);
            if (layer != null && layer.GetData() != null)
            {
                regCls = layer.GetData() as SFeatureCls;
            }            

            if (mapControl != null && mapControl.ActiveMap != null)
            {
                // Activation runs the operation at once on whatever the map already has selected;
                // with an empty selection, WholeSparse only does its cleanup.
                WholeSparse(mapControl.ActiveMap.GetSelectSet());
            }      
            // After the run, flashing stops, picking starts and the current selection is flashed
            // again.
            mapControl.EndFlash();
            selTool.Start();
            mapControl.FlashSelectSet();
        }

        /// <summary>
        /// 选择失效
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_Unactive(object sender, ToolEventArgs e)
        {
            // Releases the topology and arc layer and pauses picking; the next activation fetches
            // the region layer again.
            if (topo != null)
            {
                topo.Close();
            }

            if (vLayer != null)
            {
                vLayer.DetachData();
                mapControl.EditHistory.DeleteDevEnv(vLayer.Handle);
            }
            
            regCls = null;
            selTool.Pause();
        }

        /// <summary>
        /// 选择取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_Cancel(object sender, ToolEventArgs e)
        {
            selTool.Cancel();
        }

        /// <summary>
        /// 选择结束预处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 选择结束后处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_PostRefresh(object sender, ToolEventArgs e)
        {
            selTool.PostRefresh();
        }

 
        #endregion

        /// <summary>
        /// 选择完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selTool_Selected(object sender, SelectEventArgs e)
        {
            // A point pick proceeds only when CommMethods.SingleSelect resolves it to a single
            // object, while a rubber-band pick always proceeds; both paths redraw the outlines,
            // fetch the region layer again and run WholeSparse.
            if (e.IsPoint)
            {
                MapLayer selLayer;
                long oid = -1;
                if (CommMethods.SingleSelect(e.SelSet, mapControl, true, out selLayer, out oid))
                {
                    mapControl.EndFlash();
                    DrawSelectSet(e.SelSet);

                    //获取活动图层
                    layer = GetAcitveLayer(EditLayerType.Region);
                    // regCls is set only when the layer has data; otherwise it stays null, as
                    // WholeSparse last left it, and the run does nothing.
                    if (layer != null && layer.GetData() != null)
                    {
                        regCls = layer.GetData() as SFeatureCls;
                    }
                   
                    if (mapControl != null && mapControl.ActiveMap != null)
                    {
                        WholeSparse(e.SelSet);                       
                    }
                }
            }
            else
            {
                mapControl.EndFlash();
                DrawSelectSet(e.SelSet);

                //获取活动图层
                layer = GetAcitveLayer(EditLayerType.Region);
                if (layer != null && layer.GetData() != null)
                {
                    regCls = layer.GetData() as SFeatureCls;
                }
              
                if (mapControl != null && mapControl.ActiveMap != null)
                {
                    WholeSparse(e.SelSet);                    
                }
            }
        }

        #region 重载

        /// <summary>
        /// 获取工具的类型
        /// </summary>
        public override int SubType
        {
            // Reports the selection data type, which the constructor fixes to Region.
            get { return (int)dataType; }
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>			
        /// <returns>执行结果0：成功；其他：失败</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // A left press clears the map's selection set and stops flashing before the press
            // reaches the select tool, so each pick starts from an empty selection.
            if (mapControl != null && mapControl.ActiveMap != null && e.Button ==

                MouseButtons.Left)
            {
                mapControl.ActiveMap.GetSelectSet().Clear();
                mapControl.EndFlash();
            }
            selTool.OnMouseDown(sender, e);
            return 0;
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        /// <returns>执行结果0：成功；其他：失败</returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Move and up events only forward to the select tool; the finished pick arrives
            // through selTool_Selected.
            selTool.OnMouseMove(sender, e);
            return 0;
        }

        /// <summary>
        /// 鼠标弹起事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        /// <returns>执行结果0：成功；其他：失败</returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            selTool.OnMouseUp(sender, e);
            return 0;
        }

        /// <summary>
        /// 上下文菜单事件
        /// </summary>
        /// <param name="X">当前位置X</param>
        /// <param name="Y">当前位置Y</param>
        /// <returns>执行结果0：成功；其他：失败</returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Context menu, key, double-click and wheel input are ignored and always report
            // success.
            return 0;
        }

        /// <summary>
        /// 键盘按下事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        /// <returns>执行结果0：成功；其他：失败</returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 键盘弹起事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        /// <returns>执行结果0：成功；其他：失败</returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 鼠标双击事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        /// <returns>执行结果0：成功；其他：失败</returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        #endregion
    }
}
