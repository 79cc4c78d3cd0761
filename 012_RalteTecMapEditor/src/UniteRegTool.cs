/*
 * Merges region features picked on the map into one region of the first editable region layer.
 * Mouse input is passed to an inner point SelectTool. Each successful selection adds a single
 * picked ID to hasCheckedList, and once a selection holds several IDs the tool builds topology
 * over the layer's feature class and unions them inside one edit-history transaction. It copies
 * the first pick's GeomInfo onto the result and raises DataChanged. Undo records come from the
 * topology callback during the union and from ProcessUndo afterwards. The tip message advances
 * after each merge, and hasOpered lets one right click or cancel key advance it once more.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;

using RalteTec.MapEditor.Plugin;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    public class UniteRegTool : GISBasTool
    {
        private MapControl mapControl;
        /// <summary>
        /// Inner point-pick tool; every mouse down, move and up is forwarded to it, and its
        /// Selected event is what triggers merging.
        /// </summary>
        private SelectTool selectTool;
        /// <summary>
        /// IDs stay here across clicks until a union succeeds, so regions picked one click at a
        /// time end up in one union; the first entry's GeomInfo is copied onto the merged region.
        /// </summary>
        private List<long> hasCheckedList = new List<long>();  //保存已经做过合并区域的Id，实现多次选择
        /// <summary>
        /// Set on activation and used only by GetLayerBySfcls to find the layer that topology
        /// callbacks and undo items refer to.
        /// </summary>
        private MapLayer activeRegLayer;
        /// <summary>
        /// Temporary line layer wrapping the topology arcs; it exists only while a union runs and
        /// is null otherwise.
        /// </summary>
        private VectorLayer arcSfclsLayer;

        /// <summary>
        /// Set after a merge and cleared by the next right-button release or cancel hot key, so the
        /// tip message is advanced only once per merge.
        /// </summary>
        private bool hasOpered = false;  //完成选择区域并合并
        private RegOperTipMessage operRegTipMessage; //区域编辑提示

        /// <summary>
        /// 构造函数
        /// </summary>
        public UniteRegTool(MapControl control, Transformation trans)
        {
            this.mapControl = control;
            // Selection is limited to region classes on editable layers within the current view,
            // and overlapping picks are unioned.
            SelectOption selOpt = new SelectOption();
            selOpt.DataType = SelectDataType.RegClsOnly;
            selOpt.LayerCtrl = SelectLayerControl.Editable;
            selOpt.SelMode = SelectMode.SelInView;
            selOpt.UnMode = UnionMode.WhenOverlap;
            
            // The source spatial reference is set below only when the first editable vector layer
            // holds regions; otherwise the control's transformation is passed on as it is.
            Transformation tandform = control.Transformation;//获取当前转换参数

            Map map = mapControl.ActiveMap;
            if (map != null)
            {
                List<MapLayer> layers = map.GetEditLayer(EditLayerType.EditableVectorLayer, SelectLayerControl.Editable);
                if (layers != null && layers.Count > 0)
                {
                    VectorLayer vlayer = layers[0] as VectorLayer;
                    if (vlayer != null && vlayer.ClsType == XClsType.SFeatureCls_Reg)
                    {
                        tandform.SetSourceSRef(vlayer.GetSrefInfo());
                    }
                }
            }
            // Picks by point and takes features whose shapes intersect the click.
            selectTool = new SelectTool(control, SelectType.ByPnt, selOpt, SpaQueryMode.Intersect, tandform);
            selectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            this.Active += new ToolEventHandler(UniteRegTool_Active);
            this.Unactive += new ToolEventHandler(UniteRegTool_Unactive);
            this.Cancel += new ToolEventHandler(UniteRegTool_Cancel);
            this.PostRefresh  += new ToolEventHandler(UniteRegTool_PostRefresh);

            // The region-union tip message is advanced here once, again after every merge, and
            // with the right button when the user finishes.
            operRegTipMessage = new RegOperTipMessage((int)RegOperTipMessage.RegOperType.RegUnion, control);
            operRegTipMessage.Process();
        }

        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        #region 事件方法
        /// <summary>
        /// 区域合并完成后的数据变化事件
        /// </summary>
        public event DataChangedHandler DataChanged;
        #endregion

        #region 鼠标和键盘事件

        /// <summary>
        /// 鼠标按下
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            return selectTool.OnMouseDown(sender, e);
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // After a merge, a right-button release advances the tip and clears the flag; the
            // event still reaches the select tool below.
            if (hasOpered && e.Button == MouseButtons.Right && operRegTipMessage != null)
            {
                operRegTipMessage.Process(e.Button);
                hasOpered = false;
            }

            return selectTool.OnMouseUp(sender, e);
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            return selectTool.OnMouseMove(sender, e);
        }

        /// <summary>
        /// Double click, wheel, key down and context menu do nothing here and return 0.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 键盘按中
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 键盘弹起
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // The cancel hot key is looked up in the control's hot key table and has the same
            // effect as a right click after a merge.
            HotKeyHelp hotKeyHelp = new HotKeyHelp(mapControl.HotKeyManage);
            bool isCancel = hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Cancel, e);
            if (isCancel && hasOpered && operRegTipMessage != null)
            {
                operRegTipMessage.Process(MouseButtons.Right);
                hasOpered = false;
            }
            return 0;
        }

        /// <summary>
        /// 是否启用系统右键菜单
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }
        #endregion

        #region 事件
        /// <summary>
        /// Activation takes the first editable vector layer as activeRegLayer without checking its
        /// class type, stops any flashing, restarts selection and flashes the current select set;
        /// with no editable layer nothing starts.
        /// </summary>
        private void UniteRegTool_Active(object sender, GISEventArgs e)
        {
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                List<MapLayer> list = mapControl.ActiveMap.GetEditLayer(EditLayerType.EditableVectorLayer, SelectLayerControl.Editable);
                if (list != null && list.Count > 0)
                {
                    activeRegLayer = list[0];
                    mapControl.EndFlash();
                    selectTool.Start();
                    mapControl.FlashSelectSet();
                }
            }
        }

        /// <summary>
        /// Deactivation only pauses selection, so it can resume on the next activation.
        /// </summary>
        private void UniteRegTool_Unactive(object sender, GISEventArgs e)
        {
            if (selectTool != null)
            {
                selectTool.Pause();
            }
        }

        private void UniteRegTool_Cancel(object sender, GISEventArgs e)
        {
            if (selectTool != null)
            {
                selectTool.Cancel();
            }
        }

        private void UniteRegTool_PostRefresh(object sender, GISEventArgs e)
        {
            selectTool.PostRefresh();
        }

        /// <summary>
        /// Runs for each selection result; only the first select set item is examined and only when
        /// the first editable layer holds regions. Example: clicking A gives IDList [A], which is
        /// stored; clicking B appends the stored A, giving two IDs, and the union runs.
        /// </summary>
        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess)
            {
                SelectSet selset = e.SelSet;

                if (selset != null)
                {
                    Map map = mapControl.ActiveMap;
                    if (map != null)
                    {
                        List<MapLayer> list = map.GetEditLayer(EditLayerType.EditableVectorLayer, SelectLayerControl.Editable);
                        if (list != null && list.Count > 0)
                        {
                            VectorLayer layer = list[0] as VectorLayer;
                            if (layer != null && layer.ClsType == XClsType.SFeatureCls_Reg)
                            {
                                // Earlier single picks are appended to the new selection so they
                                // join this click's feature.
                                if (hasCheckedList.Count > 0)   //添加已经选中的Id
                                {
                                    selset.Append(list[0], hasCheckedList);
                                }

                                List<SelectSetItem> setItems = selset.Get();  
                                // A selection with exactly one ID is only remembered; no union
                                // happens until there are at least two.
                                if (setItems.Count > 0 && setItems[0].IDList.Count == 1)
                                {
                                    hasCheckedList.AddRange(setItems[0].IDList);
                                }
                                if (setItems.Count > 0 && setItems[0].IDList.Count > 1)
                                {
                                    // All changes from the union, including callback records, are
                                    // grouped under one history entry that is closed below.
                                    mapControl.EditHistory.Start("Split Reg");
                                    mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                                    SFeatureCls clipCls = layer.GetData() as SFeatureCls;
                                    // Topology is built over the whole class range and the
                                    // callback is hooked before the union so each topology change
                                    // is recorded for undo.
                                    TopoSFCls topoSFCls = new TopoSFCls(clipCls, clipCls.Range);
                                    topoSFCls.ReSetConstructTopo();
                                    topoSFCls.CallBackEvent += topoSFCls_CallBack;

                                    // The arc class from the topology is wrapped in a temporary
                                    // layer and registered with the history so records on arcs can
                                    // resolve to a layer.
                                    arcSfclsLayer = new VectorLayer(VectorLayerType.Temp_Line);
                                    arcSfclsLayer.AttachData(topoSFCls.GetArcSfcls());
                                    mapControl.EditHistory.AppendDevEnv(arcSfclsLayer.Handle);

                                    EditDefParam param = new EditDefParam();
                                    mapControl.GisEnvironment.GetEditParam(ref param);
                                    // The editor's clean radius becomes the topology tolerance.
                                    topoSFCls.SetTolerace(param.CleanRadius);

                                    // The selected IDs are converted into the ObjectIDs list that
                                    // UnionRegion takes.
                                    ObjectIDs oids = new ObjectIDs();
                                    SelectSetItem item = setItems[0];
                                    foreach (long id in item.IDList)
                                    {
                                        ObjectID oid = new ObjectID();
                                        oid.Int64Val = id;
                                        oids.Append(oid);
                                    }
                                    ObjectIDs outOids = null;
                                    GeomInfo info = null;
                                    // GeomInfo is read before the union, while the first picked
                                    // feature still exists.
                                    if (clipCls != null && hasCheckedList.Count > 0)
                                    {
                                        info = clipCls.GetInfo(hasCheckedList[0]);
                                    }

                                    // The merge counts as done when UnionRegion returns a positive
                                    // value or reports output IDs.
                                    if (topoSFCls.UnionRegion(oids, out outOids) > 0 || (outOids != null && outOids.Count > 0))  //合并要素
                                    {
                                        // 保存操作状态
                                        ProcessUndo(topoSFCls);
                                        // The area and perimeter calculation is called for each
                                        // output ID.
                                        for (int i = 0; i < outOids.Count; i++)
                                        {
                                            double area = 0, geolength = 0;
                                            //取得面积和周长
                                            EditOperate.CalcSFeatureAreaAndLength(clipCls, outOids.GetItem(i).Int64Val, 0, 1, out area, out geolength);
                                        }

                                        // The first output region receives the saved GeomInfo of
                                        // the first region picked.
                                        if (clipCls != null && info != null && outOids.Count > 0)
                                        {
                                            clipCls.UpdateInfo(outOids.GetItem(0).Int64Val, info);
                                        }
                                        // When the control cannot refresh, the merged regions are
                                        // XOR-drawn without vertices and the select tool redraws
                                        // its overlay.
                                        if (mapControl.TryRefresh() <= 0)
                                        {
                                            for (int i = 0; i < outOids.Count; i++)
                                            {
                                                EditXORDraw.DrawElem(mapControl.Display, layer, outOids.GetItem(i).Int64Val, EditDrawMode.NoVertex, true);
                                            }
                                            selectTool.PostRefresh();
                                        }
                                        // Stored picks are dropped only after a successful union;
                                        // after a failed one they remain and the next click adds
                                        // to them.
                                        hasCheckedList.Clear();
                                    }
                                    // Topology is closed and the history entry ended whether or
                                    // not the union succeeded, so every Start here has a matching
                                    // End.
                                    topoSFCls.Close();

                                    mapControl.EditHistory.End();

                                    // DataChanged fires after every union attempt, not only
                                    // successful ones.
                                    if (DataChanged != null)
                                    {
                                        DataChanged(this, EventArgs.Empty);
                                    }

                                    // The temporary arc layer is removed after the history entry
                                    // closes; after this GetLayerBySfcls can no longer resolve
                                    // arcs.
                                    if (arcSfclsLayer != null)
                                    {
                                        arcSfclsLayer.DetachData();
                                        mapControl.EditHistory.DeleteDevEnv(arcSfclsLayer.Handle);
                                        arcSfclsLayer = null;
                                    }
                                    if (operRegTipMessage != null)
                                    {
                                        operRegTipMessage.Process();
                                        hasOpered = true;
                                    }

                                    // The select set is cleared and the method returns early,
                                    // skipping the flash below.
                                    selset.Clear();
                                    return;
                                }
                            }
                        }
                    }
                    // Reached for single picks and for selections that did not qualify for a
                    // union; it shows what is selected so far.
                    mapControl.FlashSelectSet();
                }
            }
        }

        /// <summary>
        /// Topology callback: a negative nop removes the previous history data and returns 1;
        /// otherwise nop is cast to an OperationType and recorded with the geometry's type. It
        /// returns 0 when the geometry or its layer cannot be found.
        /// </summary>
        private int topoSFCls_CallBack(SFeatureCls sfcls, long oid, short nop)
        {
            short ret = 0;
            if (nop < 0)
            {
                mapControl.EditHistory.RemovePreData();
                ret = 1;
            }
            else if (sfcls != null)
            {
                MapLayer layer = GetLayerBySfcls(sfcls);
                IGeometry geom = sfcls.GetGeometry(oid);
                if (geom != null && layer != null)
                {
                    VectorAtomOperData opData = new VectorAtomOperData();
                    opData.OperType = (OperationType)nop;
                    opData.OperDataType = CvtClsType2UndoType(geom.Type);
                    opData.SetOperData(layer, oid, true);
                    mapControl.EditHistory.Append(opData);
                }
            }

            return ret;
        }
 
        /// <summary>
        /// 在执行编辑操作时记载操作状态
        /// </summary>
        private void ProcessUndo(TopoSFCls topoSFCls)
        {
            if (topoSFCls != null)
            {
                List<TopoOptionItem> optItems = topoSFCls.GetLastTopoOp();
                if (optItems != null)
                {
                    foreach (TopoOptionItem item in optItems)
                    {
                        MapLayer layer = GetLayerBySfcls(item.Sfcls);
                        if (layer != null)
                        {
                            VectorAtomOperData opData = new VectorAtomOperData();
                            opData.OperType = GetOpItemType(item);
                            opData.OperDataType = GetOpItemEntiyType(item);
                            opData.SetOperData(layer, item.Oid, true);
                            mapControl.EditHistory.Append(opData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps OpType 1, 2 and 3 to Add, Delete and Modify; any other code or a null item gives
        /// OperationNull.
        /// </summary>
        private OperationType GetOpItemType(TopoOptionItem item)
        {
            OperationType ret = OperationType.OperationNull;
            if (item != null)
            {
                switch (item.OpType)
                {
                    case 1:
                        ret = OperationType.Add;
                        break;
                    case 2:
                        ret = OperationType.Delete;
                        break;
                    case 3:
                        ret = OperationType.Modify;
                        break;
                    default:
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Maps EntiyType 6, 4, 5, 8 and 9 to Node, CommonArc, LinkArc, Point and Region; anything
        /// else gives OperationClassNull.
        /// </summary>
        private OperationDataType GetOpItemEntiyType(TopoOptionItem item)
        {
            OperationDataType ret = OperationDataType.OperationClassNull;
            if (item != null)
            {
                switch (item.EntiyType)
                {
                    case 6:
                        ret = OperationDataType.Node;
                        break;
                    case 4:
                        ret = OperationDataType.CommonArc;
                        break;
                    case 5:
                        ret = OperationDataType.LinkArc;
                        break;
                    case 8:
                        ret = OperationDataType.Point;
                        break;
                    case 9:
                        ret = OperationDataType.Region;
                        break;
                    default:
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Matches by class handle, checking the active region layer before the temporary arc
        /// layer; returns null on no match or a null class.
        /// </summary>
        private MapLayer GetLayerBySfcls(SFeatureCls sfcls)
        {
            if (sfcls != null)
            {
                if (activeRegLayer != null)
                {
                    IBasCls iBasCls = activeRegLayer.GetData();
                    if (iBasCls != null && iBasCls.Handle == sfcls.Handle)
                    {
                        return activeRegLayer;
                    }
                }
                if (arcSfclsLayer != null)
                {
                    IBasCls iBasCls = arcSfclsLayer.GetData();
                    if (iBasCls != null && iBasCls.Handle == sfcls.Handle)
                    {
                        return arcSfclsLayer;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Any geometry type not listed falls back to Point.
        /// </summary>
        OperationDataType CvtClsType2UndoType(GeometryType geomType)
        {
            OperationDataType type = OperationDataType.Point;
            switch (geomType)
            {
                case GeometryType.GeoPoint:
                    type = OperationDataType.Point;
                    break;
                case GeometryType.GeoSpatialArc:
                    type = OperationDataType.CommonArc;
                    break;
                case GeometryType.GeoSpatialLink:
                    type = OperationDataType.LinkArc;
                    break;
                case GeometryType.GeoSpatialNode:
                    type = OperationDataType.Node;
                    break;
                case GeometryType.GeoRegion:   //区
                    type = OperationDataType.Region;
                    break;
            }
            return type;
        }
        #endregion
    }
}
