/*
 * Implements a map tool that splits polygon regions with a line the user picks from the map. Mouse
 * input goes to an internal SelectTool, and when a pick yields exactly one line element, SplitReg
 * finds the region features that line touches in the first editable region layer and hands them to
 * a TopoSFCls to be split. Every change the topology object reports reaches CallBack, which
 * records it in the map control's edit history. The fields m_ActiveRegLayer and m_ArcSfclsLayer
 * are shared between SplitReg and the callback path, and m_ArcSfclsLayer is set only while a split
 * is running.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.GeoMap.EditUtility;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 区划线分割面域工具
    /// </summary>
    public   class SplitRegByLine : RalteTec.GISControl.GISBasTool
    {
        /// <summary>
        /// 地图控件
        /// </summary>
        private RalteTec.GISControl.MapControl mapCtrl;
        /// <summary>
        /// 坐标转换参数
        /// </summary>
        private Transformation trans;
        /// <summary>
        /// 选择工具
        /// </summary>
        private SelectTool selTool;
        /// <summary>
        /// Temporary arc layer that wraps the topology's arc class; it exists only inside SplitReg
        /// so that GetLayerBySfcls can resolve that class during callbacks.
        /// </summary>
        private VectorLayer m_ArcSfclsLayer;
        /// <summary>
        /// Region layer of the most recent SplitReg call; GetLayerBySfcls matches callback data
        /// classes against it.
        /// </summary>
        private MapLayer m_ActiveRegLayer;

        /// <summary>
        /// Backing delegate for the DataChanged event, invoked directly in SplitReg after a
        /// successful split.
        /// </summary>
        DataChangedHandler dataChangedHandler;
        /// <summary>
        /// 数据改变事件
        /// </summary>
        public event DataChangedHandler DataChanged
        {
            add { dataChangedHandler += value; }
            remove { dataChangedHandler -= value; }
        }

	    /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control"></param>
        /// <param name="trans"></param>
        public SplitRegByLine(MapControl control, Transformation trans)
        {
            this.mapCtrl = control;
            this.trans = trans;
            // A null transformation falls back to the control's own, but only when a control was
            // supplied.
            if (this.trans == null)
            {
                if (mapCtrl != null)
                    this.trans = mapCtrl.Transformation;
            }
            // Picks replace the current selection and only reach selectable layers, so each pick
            // starts a new candidate set.
            SelectOption selOption = new SelectOption();
            selOption.DataType = SelectDataType.SelectFeatureData;
            selOption.SelMode = SelectMode.SelectElement;
            selOption.LayerCtrl = SelectLayerControl.SelectableLayersOnly;
            selOption.UnMode = UnionMode.ReplaceCurrent;

            // Selected is raised by this SelectTool once a pick finishes, which is what drives
            // selTool_Selected and then SplitReg.
            selTool = new SelectTool(control, SelectType.SelectElement, selOption, SpaQueryMode.Intersect, trans);
            selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);

            // The base tool's lifecycle events are routed to handlers that start, pause, cancel or
            // redraw the inner SelectTool.
            this.Active += new ToolEventHandler(this.SelectData_Active);
            this.Unactive += new ToolEventHandler(this.SelectData_Unactive);
            this.Cancel += new ToolEventHandler(this.SelectData_Cancel);
            this.PreRefresh += new ToolEventHandler(this.SelectData_PreRefresh);
            this.PostRefresh += new ToolEventHandler(this.SelectData_PostRefresh);

			// The tip message is built and processed once, at construction, not on each
			// activation.
			RegOperTipMessage tipMsg = new RegOperTipMessage(11, control);
			tipMsg.Process();
        }

	    /// <summary>
        /// 分割面域
        /// </summary>
        /// <param name="line">用于分割面的Pai线</param>
        private void SplitReg(IGeoLine line)
        {
            // Returns silently without a control or an active map, so a missing map never opens an
            // edit history.
            if (mapCtrl == null || mapCtrl.ActiveMap == null)
                return;
            // When several region layers are editable and selectable, only the first one in the
            // returned list is split.
            List<MapLayer> lst = mapCtrl.ActiveMap.GetEditLayer(EditLayerType.REGION, SelectLayerControl.SelectableLayersOnly);
            if (lst == null || lst.Count <= 0)
                return;
            MapLayer layer = lst[0];
            // Stored before the split so that CallBack, through GetLayerBySfcls, can tie the
            // region class to this layer.
            m_ActiveRegLayer = layer;
            // The transformation's source reference is set to the region layer's before any
            // drawing uses it.
            if (trans != null)
                trans.SetSourceSRef(layer.GetSrefInfo());
            SFeatureCls sfcls = layer.GetData() as SFeatureCls;
            // A null line gives an empty list here, so a picked element that is not a line makes
            // the whole method do nothing.
            List<long> ids = CalSelRegElem(layer, line);
            if (ids.Count > 0)
            {
                ObjectIDs regIds = new ObjectIDs();
                ObjectID oid;
                foreach (long id in ids)
                {
                    oid = new ObjectID();
                    oid.Int64Val = id;
                    regIds.Append(oid);
                }
                
                // The history is opened before the topology is built, so every record CallBack
                // appends during the split falls between Start and End.
                mapCtrl.EditHistory.Start("Split Reg");
				mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);

                // When SplitReg ByDrawLine.MapLayerIs6x returns a class, the topology is built
                // from it; otherwise it is built from the region class limited to the line's
                // bounding rectangle.
                SFeatureCls regtopo = SplitRegByDrawLine.MapLayerIs6x(layer);
                TopoSFCls topo = regtopo == null ? new TopoSFCls(sfcls, line.CalRect()) : new TopoSFCls(sfcls, regtopo);
                topo.ReSetConstructTopo();
                // Hooked before SpliteRegion so that each feature change it reports can be written
                // to the edit history.
                topo.CallBackEvent += new CallBackHandle(this.CallBack);
                // The arc class from the topology is wrapped in a layer and registered with the
                // history, so arc changes reported to CallBack can be matched to a layer.
                m_ArcSfclsLayer = new VectorLayer(VectorLayerType.VectorLayerArc);
                m_ArcSfclsLayer.AttachData(topo.GetArcSfcls());
                mapCtrl.EditHistory.AppendDevEnv(m_ArcSfclsLayer.Handle);
                //获取清理半径
                RalteTec.GeoMap.EditUtility.EditDefParam param = new RalteTec.GeoMap.EditUtility.EditDefParam();
                mapCtrl.GisEnvironment.GetEditParam(ref param);
                // Uses the same clean radius as the candidate search in CalSelRegElem, so both
                // steps agree on how close counts as touching.
                topo.SetTolerace(param.CleanRadius);

                ObjectIDs oids = null;
                // oids receives the ids of the resulting regions; the branch runs when the call
                // returns a positive value or any ids come back.
                if (topo.SpliteRegion(regIds, line, out oids) > 0 || (oids != null && oids.Count > 0))
                {
                    double perimeter;
                    double area;
                    for (int i = 0; i < oids.Count; i++)
                    {
                        perimeter = 0;
                        area = 0;
                        EditOperate.CalcSFeatureAreaAndLength(sfcls, oids.GetItem(i).Int64Val, 0, 1, out area, out perimeter);
                    }
                    // DataChanged is raised only on this success path, never when no region was
                    // split.
                    if (dataChangedHandler != null)
                        dataChangedHandler(this, EventArgs.Empty); //触发更改事件

                    // When TryRefresh returns zero or less, the new regions are drawn directly:
                    // the layer's spatial reference is applied for the drawing and restored
                    // afterwards.
                    if (mapCtrl.TryRefresh() <= 0 && oids!=null)
                    {
                        TransParam transparam = OperTransformation.SetSourceSRef(trans, layer);
                        for (int i = 0; i < oids.Count; i++)
                            EditXORDraw.DrawElem(mapCtrl.Display, layer, oids.GetItem(i).Int64Val, EditDrawMode.OldBrurOldPen, true);
                        OperTransformation.ResumeSourceSRef(transparam);
                        selTool.PostRefresh();
                    }
                }
                // The topology is closed and the history ended whether or not the split produced
                // results, but only once candidate ids were found.
                topo.Close();
                mapCtrl.EditHistory.End();
                // The temporary arc layer is detached, removed from the history and cleared, so
                // later callbacks can no longer resolve to it.
                if (m_ArcSfclsLayer != null)
                {
                    m_ArcSfclsLayer.DetachData();
                    mapCtrl.EditHistory.DeleteDevEnv(m_ArcSfclsLayer.Handle);
                    m_ArcSfclsLayer = null;
                }
            }
        }

        /// <summary>
        /// 回调函数
        /// </summary>
        /// <param name="sfcls">被操作的空间数据集</param>
        /// <param name="oid">被操作的实体ID</param>
        /// <param name="nop">操作类型，小于0为撤销已经操作的实体，否则为添加操作</param>
        /// <returns></returns>
        private int CallBack(SFeatureCls sfcls, long oid, short nop)
        {
            // nop below zero undoes the most recent history data and returns 1; otherwise an undo
            // record is appended and 0 is returned.
            short resultCode = 0;
            if (nop < 0)
            {
                mapCtrl.EditHistory.RemovePreData();
                resultCode = 1;
            }
            else
            {
                // Nothing is recorded when the class is null, its geometry is missing, or the
                // class belongs to neither of the two known layers.
                if (sfcls != null)
                {
                    MapLayer layer = GetLayerBySfcls(sfcls);
                    IGeometry geom = sfcls.GetGeometry(oid);
                    if (geom != null && layer != null)
                    {
                        VectorAtomOperData operData = new VectorAtomOperData();
                        // The topology's nop code is cast straight to OperationType, so both must
                        // use the same numbering.
                        operData.OperType = (OperationType)nop;
                        operData.OperDataType = CvtClsType2UndoType(geom.Type);
                        operData.SetOperData(layer, oid, true);
                        mapCtrl.EditHistory.Append(operData);
                    }
                }

            }
            return resultCode;
        }

        /// <summary>
        /// 根据数据集查找图层（地物类）专用
        /// </summary>
        /// <param name="sfcls">数据集</param>
        /// <returns>数据集类型</returns>
        private MapLayer GetLayerBySfcls(SFeatureCls sfcls)
        {
            // Matches by native handle, checking only the active region layer and then the
            // temporary arc layer; any other class yields null.
            if (sfcls != null)
            {
                if (m_ActiveRegLayer != null)
                {
                    IBasCls basCls = m_ActiveRegLayer.GetData();
                    if (basCls != null && (IntPtr)basCls.Handle == sfcls.Handle)
                        return m_ActiveRegLayer;
                }
                if (m_ArcSfclsLayer != null)
                {
                    IBasCls basCls = m_ArcSfclsLayer.GetData();
                    if (basCls != null && (IntPtr)basCls.Handle == sfcls.Handle)
                        return m_ArcSfclsLayer;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据空间数据集类型转换为删除功能的操作类型
        /// </summary>
        /// <param name="geomType"></param>
        /// <returns></returns>
        private OperationDataType CvtClsType2UndoType(GeometryType geomType)
        {
            // Any geometry type not listed below keeps the VecPolygon default.
            OperationDataType operType = OperationDataType.VecPolygon;
            switch (geomType)
            {

                case GeometryType.GeoPoint:
                    operType = OperationDataType.VecPoint;
                    break;
                case GeometryType.GeoArc:
                    operType = OperationDataType.VecArc;
                    break;
                case GeometryType.GeoText:
                    operType = OperationDataType.VecText;
                    break;
                case GeometryType.GeoPolygon:
                    operType = OperationDataType.VecPolygon;
                    break;
                case GeometryType.GeoPolygons:
                    operType = OperationDataType.VecRegion;
                    break;
            }
            return operType;
        }




        /// <summary>
        /// 计算范围内的图元ID
        /// </summary>
        /// <param name="layer">比较的图层</param>
        /// <param name="anyLine">范围线</param>
        /// <returns>符合条件的图元ID数组</returns>
        private List<long> CalSelRegElem(MapLayer layer, IGeometry anyLine)
        {
            // Read once for the clean radius used as the tolerance in every spatial test below.
            RalteTec.GeoMap.EditUtility.EditDefParam param = new RalteTec.GeoMap.EditUtility.EditDefParam();
            mapCtrl.GisEnvironment.GetEditParam(ref param);

            List<long> ids = new List<long>();
            // Layers that are not SpatialModel, or whose data is not an SFeatureCls, yield an
            // empty list.
            if (layer != null && anyLine != null && layer.ClsType == XClsType.SpatialModel)
            {
                SFeatureCls sfcls = layer.GetData() as SFeatureCls;
                if (sfcls != null)
                {
                    // First a coarse query keeps the features whose extent intersects the line's
                    // bounding rectangle; each candidate is then tested exactly.
                    Rect rect = anyLine.CalRect();
                    QueryDef param1 = new QueryDef();
                    param1.SetRect(rect, SpaQueryMode.Intersect);
                    // A static cursor is requested for the scan loop.
                    param1.CursorType = SetCursorType.STATIC_CURSOR;

                    RecordSet rs = sfcls.Select(param1);
                    if (rs != null)
                    {
                        rs.MoveFirst();
                        while (!rs.IsEOF)
                        {
                            long id = rs.CurrentID;
                            GeometryType gt = sfcls.GetGeometryType(id);
                            // Only GeoPolygon and GeoPolygons features are considered; any other
                            // geometry type in the layer is skipped.
                            if (gt == GeometryType.GeoPolygon)
                            {
                                GeoPolygon geoPolygon = sfcls.GetGeometry(id) as GeoPolygon;
                                // A polygon qualifies if, within the clean radius, it intersects,
                                // contains or overlaps the line.
                                if (geoPolygon.Intersects(anyLine, param.CleanRadius) ||
                                    geoPolygon.Contains(anyLine, param.CleanRadius) ||
                                    geoPolygon.Overlaps(anyLine, param.CleanRadius))
                                    ids.Add(id);
                            }
                            else if (gt == GeometryType.GeoPolygons)
                            {
                                // For a multi-part region, the first qualifying part adds the
                                // feature id and the break stops the scan, so each id is added at
                                // most once.
                                GeoPolygons geoPolygons = sfcls.GetGeometry(id) as GeoPolygons;
                                if (geoPolygons != null)
                                {
                                    int count = geoPolygons.Count;
                                    for (int i = 0; i < count; ++i)
                                    {
                                        GeoPolygon geoPolygon = geoPolygons[i];
                                        if (geoPolygon != null)
                                        {
                                            if (geoPolygon.Intersects(anyLine, param.CleanRadius) ||
                                                geoPolygon.Contains(anyLine, param.CleanRadius) ||
                                                geoPolygon.Overlaps(anyLine, param.CleanRadius))
                                            {
                                                ids.Add(id);
                                                break;
                                            }
                                        } // end for each polygon
                                    }
                                }
                            } // end if polygons
                            rs.MoveNext();
                        }
                        // The record set is detached after the scan and before the list is
                        // returned.
                        rs.Detach();
                    }
                } 
            }
            return ids;
        }

        /// <summary>
        /// Returns null when the class is null or the element's geometry is not an IGeoLine, which
        /// SplitReg then treats as nothing to split.
        /// </summary>
        private IGeoLine GetAnyLineFromElement(SFeatureCls sfcls, long oid)
        {
            if (sfcls != null)
                return sfcls.GetGeometry(oid) as IGeoLine;
            return null;
        }



        #region GIS控件工具消息响应

        /// <summary>
        /// 激活工具
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void SelectData_Active(object sender, ToolEventArgs e)
        {
            // Any running flash is stopped before the SelectTool starts, and then the current
            // selection set is flashed again.
            mapCtrl.EndFlash();
            mapCtrl.Cursor = MyCursors.Arrow;
            selTool.Start();
            mapCtrl.FlashSelectSet();
        }

        /// <summary>
        /// 取消激活事件响应函数
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void SelectData_Unactive(object sender, ToolEventArgs e)
        {
            // Pausing leaves the SelectTool's state in place for the next activation; Cancel below
            // discards it.
            selTool.Pause();
            mapCtrl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 取消工具
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void SelectData_Cancel(object sender, ToolEventArgs e)
        {
            selTool.Cancel();
        }
        /// <summary>
        /// 工具撤消
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void SelectData_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 工具重做
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void SelectData_PostRefresh(object sender, ToolEventArgs e)
        {
            // Forwarded so the SelectTool can redraw its own feedback after the map refreshes.
            selTool.PostRefresh();
        }

        /// <summary>
        /// 得到选择集中非空图层的选中的图元总数
        /// </summary>
        /// <param name="lst">选择集</param>
        /// <returns>选中的图元的个数</returns>
        private int GetSelectSetCount(List<SelectSetItem> lst)
        {
            // Lists that are null count as zero, so items with 2, null and 3 ids give 5.
            int result = 0;
            List<long> ids = null;
            foreach (SelectSetItem item in lst)
            {
                ids = item.IDList;
                if (ids != null)
                {
                    result += ids.Count;
                }
            }
            return result;
        }

        /// <summary>
        /// 选择完成事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void selTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.SelSet != null)
            {

                // No split happens if the selection set is null or empty, or if every item has an
                // empty id list.
                List<SelectSetItem> lst = e.SelSet.Get();
                if (lst != null && lst.Count > 0)
                {
                    mapCtrl.EndFlash();
                    //选择图元数据，闪烁
                    mapCtrl.SetFlashCount(4);
                    MapLayer layer = null;
                    long oid = -1;
                    int selectCount = GetSelectSetCount(lst);
                    if (selectCount > 0)
                    {
                        // With more than one element picked, CommMethods.SingleSelect reduces the
                        // pick to one layer and id, and the split runs only if it returns true.
                        if (selectCount > 1)
                        {
                            if (CommMethods.SingleSelect(e.SelSet, mapCtrl, true, out layer, out oid))
                            {
                                mapCtrl.EndFlash();
                                mapCtrl.SetFlashCount(4);
                                mapCtrl.StartFlash(layer, oid, 500, 6, 5);
                                SplitReg(GetAnyLineFromElement(layer.GetData() as SFeatureCls, oid));
                            }
                        }
                        else
                        {
                            // With exactly one element picked, the only item that has ids is the
                            // one holding it, so Find cannot miss and IDList[0] is that element.
                            SelectSetItem selItem = lst.Find(delegate(SelectSetItem it) { return it.IDList != null && it.IDList.Count > 0; });
                            layer = selItem.Layer;
                            oid = selItem.IDList[0];
                            mapCtrl.StartFlash(layer, oid, 500, 6, 5);
                            SplitReg(GetAnyLineFromElement(layer.GetData() as SFeatureCls, oid));
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 鼠标按下响应
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        /// <returns>鼠标按下响应正确为0</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The left button restores the arrow cursor before the press is forwarded.
            if (e.Button == MouseButtons.Left)
                mapCtrl.Cursor = MyCursors.Arrow;
            // The map's selection set is cleared on every press, so each pick starts from an empty
            // selection.
            if (mapCtrl.ActiveMap != null)
                mapCtrl.ActiveMap.GetSelectSet().Clear();

            selTool.OnMouseDown(sender, e);
            return 0;
        }

        /// <summary>
        /// 鼠标移动响应
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        /// <returns>鼠标按下响应正确为0</returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Movement is forwarded to the SelectTool so it can track the pick.
            selTool.OnMouseMove(sender, e);
            return 0;
        }

        /// <summary>
        /// 鼠标弹起响应
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        /// <returns>鼠标按下响应正确为0</returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse completes the pick inside the SelectTool, which can raise
            // Selected and start a split.
            selTool.OnMouseUp(sender, e);
            return 0;
        }

        /// <summary>
        /// 当上下文菜单显示的时候发生
        /// </summary>
        /// <param name="X">鼠标弹出菜单时的横坐标</param>
        /// <param name="Y">鼠标弹出菜单时的纵坐标</param>
        /// <returns>鼠标按下响应正确为0</returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Context menus are not handled; 0 is returned.
            return 0;
        }
        /// <summary>
        /// 当用户按下一个键
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        /// <returns>鼠标按下响应正确为0</returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Key presses are ignored by this tool.
            return 0;
        }
        /// <summary>
        /// 当用户释放一个键
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        /// <returns>鼠标按下响应正确为0</returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Key releases are ignored as well.
            return 0;
        }

        /// <summary>
        /// 鼠标左键双击的时候发生
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        /// <returns>鼠标按下响应正确为0</returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // Double clicks have no action of their own here.
            return 0;
        }

        /// <summary>
        /// 鼠标轮滑动时发生
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        /// <returns>鼠标按下响应正确为0</returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            // The mouse wheel is not handled.
            return 0;
        }

        /// <summary>
        /// Always reports subtype 0.
        /// </summary>
        public override int SubType
        {
            get
            {
                return 0;
            }
        }
        #endregion

    }
}
