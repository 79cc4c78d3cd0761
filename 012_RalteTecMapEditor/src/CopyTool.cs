/*
 * Implements an interactive map tool that copies the selected features and places the copies at an
 * offset the user picks by dragging, by arrow-style step hotkeys or by typing it in a dialog.
 * While nothing is selected, mouse input goes to one SelectTool, or two in point mode, where
 * annotations are also picked. Once something is selected, a SnapTool supplies the press and drag
 * positions. Their difference becomes the offset, which a preview drawn by DrawSelectSet follows.
 * On release, CopyData copies, pastes and moves the features inside one edit history bracket and
 * makes the new copies the selection. The fields beforeMoveX/Y and movingX/Y carry the offset
 * between these handlers and are zeroed whenever a gesture ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 拷贝工具：复制用户选择的对象
    /// </summary>
    public class CopyTool : GISBasTool
    {
        /// <summary>
        /// 控制器
        /// </summary>
        private MapControl mapCtrl = null;
        /// <summary>
        /// 空间参考数据.
        /// </summary>
        private SRefData refData = null;
        /// <summary>
        /// 坐标变换参数
        /// </summary>
        private Transformation trans = null;
        /// <summary>
        /// 选择数据包装器
        /// </summary>
        private SelectTool selectTool = null;
        /// <summary>
        /// 开启捕捉控制
        /// </summary>
        private SnapTool snapTool = null;
        /// <summary>
        /// 记录移动要素前的坐标,仅用于普通复制操作.
        /// </summary>
        private double beforeMoveX = 0.0;
        /// <summary>
        /// 记录移动要素前的坐标,仅用于普通复制操作.
        /// </summary>
        private double beforeMoveY = 0.0;
        /// <summary>
        /// Current, possibly snapped or constrained, position of the drag; the preview and the copy
        /// use movingX - beforeMoveX and movingY - beforeMoveY as the offset, so both pairs are
        /// reset to zero together.
        /// </summary>
        private double movingX = 0.0;
        private double movingY = 0.0;
        /// <summary>
        /// 选择数据类型.
        /// </summary>
        private SelectDataType dataType = SelectDataType.LayerAll;
        /// <summary>
        /// 选择工具选中的选择集
        /// </summary>
        private List<SelectSetItem> pntSelSetLst = null;
        /// <summary>
        /// Second selection tool, created only when dataType is LayerPoint, which picks annotation
        /// features so that point and annotation features can be copied together; null in every
        /// other mode, so each use checks it first.
        /// </summary>
        private SelectTool selTool1 = null;

        /// <summary>
        /// Prompt helpers; at most one of these four is created in the constructor, chosen by
        /// dataType, and the rest stay null, which is why every call site tests each one.
        /// </summary>
        private PntOperTipMessage operPntTipMessage = null;
        private LineOperTipMessage operLineTipMessage = null;
        private RegOperTipMessage operRegTipMessage = null;
        private ComOperTipMessage operComTipMessage = null;

        /// <summary>
        /// 构造函数 
        /// </summary>
        /// <param name="control">地图控制器</param>
        /// <param name="trans">坐标变换参数</param>
        /// <param name="dataType">选择类型</param>
        public CopyTool(RalteTec.GISControl.MapControl control, Transformation trans, SelectDataType dataType)
        {
            this.mapCtrl = control;
            this.dataType = dataType;
            // The snap tool supplies the snapped map position for the press and drag handlers and
            // also receives the key events passed on at the end of OnKeyDown and in OnKeyUp.
            this.snapTool = new SnapTool(this.mapCtrl, null);

            this.trans = trans;
            // A null transformation argument falls back to the control's own Transformation, so
            // later Move and draw calls always get one whenever a control was given.
            if (trans == null && this.mapCtrl != null)
            {
                this.trans = mapCtrl.Transformation;
            }

            // The selection tool, the prompt helper and the annotation tool are built only when a
            // control with an active map exists; otherwise selectTool stays null while the event
            // handlers below are still attached.
            if ((this.mapCtrl != null) && (this.mapCtrl.ActiveMap != null))
            {
                // The active map's handle is registered with the control's edit history here,
                // ahead of any Start/End bracket that CopyData opens.
                this.mapCtrl.EditHistory.AppendDevEnv(this.mapCtrl.ActiveMap.Handle);

                // The selection is limited to visible layers of the tool's data type and works in
                // single-select mode with an Empty union mode, using an intersect spatial query
                // through the tool's transformation.
                SelectOption option = new SelectOption();
                option.DataType = dataType;
                option.LayerCtrl = SelectLayerControl.Visible;
                option.SelMode = SelectMode.Single;
                option.UnMode =UnionMode.Empty;
                this.selectTool = new SelectTool(
                mapCtrl,
                SelectType.IAToolSelect,
                option,
                SpaQueryMode.Intersect,
                this.trans);

                this.selectTool.Selected += selectTool_Selected;

                // Point and annotation modes share the point prompt, while line, region and
                // complex modes each get their own; LayerAll gets no prompt, so all four helper
                // fields stay null.
                if (this.dataType == SelectDataType.LayerPoint ||
                    this.dataType == SelectDataType.LayerAnnotation)
                {
                    operPntTipMessage = new PntOperTipMessage(4, control);
                    operPntTipMessage.Process();
                }
                else if (dataType == SelectDataType.LayerLine)
                {
                    operLineTipMessage = new LineOperTipMessage(5, control);
                    operLineTipMessage.Process();
                }
                else if (dataType == SelectDataType.LayerRegion)
                {
                    operRegTipMessage = new RegOperTipMessage(4, control);
                    operRegTipMessage.Process();
                }
                else if (dataType == SelectDataType.LayerComplex)
                {
                    operComTipMessage = new ComOperTipMessage(7, control);
                    operComTipMessage.Process();
                }

                //支持拷贝文本
                SupportPntAnn();
            }

            // These handlers are attached even when the constructor skipped building the selection
            // tool, so they run on every activation, deactivation, cancel and refresh of this
            // tool.
            this.Active += CopyTool_Active;
            this.Unactive += CopyTool_Unactive;
            this.Cancel += CopyTool_Cancel;
            this.PreRefresh += CopyTool_PreRefresh;
            this.PostRefresh += CopyTool_PostRefresh;
        }

        /// <summary>
        /// 是否支持拷贝点标注
        /// </summary>
        private void SupportPntAnn()
        {
            // Only in point mode is a second SelectTool built. Its options match the main tool's,
            // except that it uses the annotation data type and mapCtrl.Transformation rather than
            // the trans field.
            if (dataType == SelectDataType.LayerPoint)
            {
                SelectOption option=new SelectOption();
                option.DataType = SelectDataType.LayerAnnotation;
                option.SelMode = SelectMode.Single;
                option.LayerCtrl = SelectLayerControl.Visible;
                option.UnMode=UnionMode.Empty;
                this.selTool1 = new SelectTool(mapCtrl, RalteTec.GISControl.IATool.SelectType.IAToolSelect,
                    option,SpaQueryMode.Intersect,
                    mapCtrl.Transformation);

                this.selTool1.Selected += selTool1_Selected;
            }
        }
        #region 功能函数

        /// <summary>
        /// 选择集
        /// </summary>
        private SelectSet SelSet
        {
            // The selection is fetched from the active map on every access rather than cached, so
            // Clear or Append through this property changes the map's own selection; it yields
            // null when there is no control or active map.
            get
            {
                SelectSet rtSel = null;
                if (this.mapCtrl != null && this.mapCtrl.ActiveMap != null)
                {
                    rtSel = mapCtrl.ActiveMap.GetSelectSet();
                }

                return rtSel;
            }
        }

        /// <summary>
        /// 获取空间参考数据.
        /// </summary>
        /// <returns>如果地图有投影变换则返回地图的投影变换信息.
        /// 否则返回地图的地理坐标变换信息.
        /// </returns>
        private SRefData GetRefData()
        {
            // The spatial reference is read once and cached: the projection transform when the map
            // is projected, otherwise the map's SRSInfo. Active, Unactive, Cancel and CopyData set
            // refData back to null, so the next call reads it from the active map again.
            if (this.refData == null && this.mapCtrl != null)
            {
                Map map = this.mapCtrl.ActiveMap;
                if (map != null)
                {
                    if (map.IsProjTrans)
                    {
                        this.refData = map.GetProjTrans();
                    }
                    else
                    {
                        this.refData = map.SRSInfo;
                    }
                }
            }

            return this.refData;
        }

        /// <summary>
        /// 执行,拷贝
        /// </summary>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        private void CopyData(double offsetX, double offsetY)
        {
            // The offset is the distance to move the copies, in the same coordinates as the
            // snapped points; nothing happens unless the selection is non-empty and a visible
            // editable layer matching the tool's data type exists.
            if (CommMethods.GetSelectCount(this.SelSet) > 0)
            {
                if (this.mapCtrl != null && this.mapCtrl.ActiveMap != null)
                {
                    //检查源数据层,目标数据层是否可编辑
                    List<MapLayer> editLayers = this.mapCtrl.ActiveMap.GetEditLayer(CommMethods.GetEditLayerType(this.dataType, true), SelectLayerControl.Visible);
                    // GetEditLayerType maps the tool's data type to an edit-layer kind; when the
                    // list comes back null or empty, the whole copy is skipped and only refData is
                    // reset.
                    if (editLayers != null && editLayers.Count > 0)
                    {
                        MapLayer editLayer = editLayers[0];

                        // The copy, paste and any history recorded by the following move run
                        // through the same edit history. Start and End bracket the copy, the
                        // paste and the move.
                        this.mapCtrl.EditHistory.Start(this.ToString());

                        //拷贝
                        DataEditOper copyOper = new DataEditOper(this.SelSet, this.mapCtrl.EditHistory);
                        // Copy takes the current selection, and Paste(null) returns the pasted
                        // elements grouped by layer; those layers and IDs, not the originals, are
                        // what gets moved.
                        copyOper.Copy();

                        //粘贴
                        List<SelectSetItem> selIDLst = copyOper.Paste(null);

                        // A separate set holding only the pasted copies is built so the move
                        // touches the new elements and leaves the originals where they were.
                        SelectSet selSet = new SelectSet();
                        if (selIDLst != null)
                        {
                            foreach (SelectSetItem selItem in selIDLst)
                            {
                                selSet.Append(selItem.Layer, selItem.IDList);
                            }
                        }

                        //移动
                        DataEditOper moveOper = new DataEditOper(selSet, this.mapCtrl.EditHistory);
                        // The copies are shifted by the offset through the tool's transformation;
                        // for example, a drag from (100, 50) to (130, 45) moves them by (30, -5).
                        moveOper.Move(new Dot(offsetX, offsetY), true, this.trans);

                        this.mapCtrl.EditHistory.End();

                        // The original selection is cleared first; if the control cannot
                        // refresh, the redraw loop below highlights the new copies. The new copies are
                        // appended to the selection afterwards, so they become the selection.
                        this.SelSet.Clear();

                        // When TryRefresh reports zero or less, the map was not repainted, so each
                        // copy is drawn highlighted directly on the display and the selection
                        // tools' post-refresh drawing is run by hand.
                        if (this.mapCtrl.TryRefresh() <= 0)
                        {
                            Display display = this.mapCtrl.Display;

                            selIDLst = selSet.Get();
                            if (selIDLst != null)
                            {
                                foreach (SelectSetItem selItem in selIDLst)
                                {
                                    if (selItem.Layer != null && selItem.IDList != null)
                                    {
                                        // The source spatial reference is set to the item's layer
                                        // just for drawing its elements and restored right after,
                                        // so this override does not carry over into later drawing.
                                        TransParam transParam = OperTransformation.SetSourceSRef(this.trans, selItem.Layer);
                                        foreach (long elemID in selItem.IDList)
                                        {
                                            EditXORDraw.DrawElem(display, selItem.Layer, elemID, EditDrawMode.Select, true);
                                        }
                                        OperTransformation.ResumeSourceSRef(transParam);
                                    }
                                }
                            }

                            this.selectTool.PostRefresh();
                            if (this.selTool1 != null)
                            {
                                this.selTool1.PostRefresh();
                            }
                        }

                        // The copies are appended to the map selection that was cleared above, so
                        // after a copy the new elements become the selection for the next drag;
                        // OnKeyDown clears this again after a dialog copy.
                        selIDLst = selSet.Get();
                        if (selIDLst != null)
                        {
                            foreach (SelectSetItem selItem in selIDLst)
                            {
                                this.SelSet.Append(selItem.Layer, selItem.IDList);
                            }
                        }
                    }
                }
            }

            // Reset on every call, whether or not anything was copied, so the next GetRefData
            // rereads the map's spatial reference.
            this.refData = null;
        }
        /// <summary>
        /// 是否有选择对象.
        /// </summary>
        /// <returns></returns>
        private bool IsHasSelected()
        {
            // False both when there is no active map, which makes SelSet null, and when the
            // selection count is zero.
            bool rtValue = false;

            if (this.SelSet != null)
            {
                rtValue = CommMethods.GetSelectCount(this.SelSet) > 0;
            }

            return rtValue;
        }

        /// <summary>
        /// 合并选择集
        /// </summary>
        /// <param name="srsSet"></param>
        /// <param name="desSet"></param>
        private void CombineSelSet(SelectSet srsSet, SelectSet desSet)
        {
            // Every ID of every source item is appended to the destination one at a time under its
            // layer; items whose layer or ID list is null are skipped, and a null set on either
            // side does nothing.
            if (srsSet != null && desSet != null)
            {
                List<SelectSetItem> selItems = srsSet.Get();
                if (selItems != null)
                {
                    foreach (SelectSetItem selItem in selItems)
                    {
                        if (selItem.Layer != null && selItem.IDList != null)
                        {
                            foreach (long id in selItem.IDList)
                            {
                                List<long> list = new List<long>();
                                list.Add(id);
                                desSet.Append(selItem.Layer, list);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 合并选择集
        /// </summary>
        /// <param name="srsSet"></param>
        /// <param name="desSet"></param>
        private void CombineSelSet(List<SelectSetItem> srsSet, SelectSet desSet)
        {
            // Same merge as the overload above, but it takes the item list directly, as kept in
            // pntSelSetLst by the main selection handler.
            if (srsSet != null && desSet != null)
            {
                foreach (SelectSetItem selItem in srsSet)
                {
                    if (selItem.Layer != null && selItem.IDList != null)
                    {
                        foreach (long id in selItem.IDList)
                        {
                            List<long> list = new List<long>();
                            list.Add(id);
                            desSet.Append(selItem.Layer, list);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 刷新选择集
        /// </summary>
        private void DrawSelectSet()
        {
            // The preview is drawn with the source spatial reference set from GetRefData and
            // restored afterwards; callers invoke it in pairs around every change of movingX/Y,
            // once at the old offset and once at the new one.
            SRefData srsRefData = this.GetRefData();
            TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsRefData);

            EditXORDraw xorDraw = new EditXORDraw(mapCtrl.Display);
            xorDraw.Begin(IntPtr.Zero);

            // Offset example: a press snapped at (100, 50) and a drag to (130, 45) draw the
            // selection shifted by (30, -5); with all four fields zero, the preview lies on the
            // selection itself.
            xorDraw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet,
                this.mapCtrl.ActiveMap.IsProjTrans, null, false);

            // The drawing is ended with EndNoBlt instead of the plain end call used in other
            // tools.
            xorDraw.EndNoBlt();

            OperTransformation.ResumeSourceSRef(transParam);
        }

        /// <summary>
        /// 过滤选择集
        /// </summary>
        private void FilterSelectSet()
        {
            // Trims the map selection to the geometry kinds this tool copies; LayerAll and
            // LayerComplex leave it untouched, and an empty or null item list is left as it is.
            if (mapCtrl != null)
            {
                Map map = mapCtrl.ActiveMap;
                if (map != null)
                {
                    SelectSet selSet = map.GetSelectSet();
                    //选择点、线、面或标注，则过滤其他类型数据的选择集
                    if (dataType != SelectDataType.LayerAll && dataType != SelectDataType.LayerComplex)
                    {
                        List<SelectSetItem> selItems = selSet.Get();

                        if (selItems != null && selItems.Count > 0)
                        {
                            List<SelectSetItem> removeItems = new List<SelectSetItem>();
                            foreach (SelectSetItem selItem in selItems)
                            {
                                MapLayer layer = selItem.Layer;
                                GeomType geomType = GeomType.UnknowGeom;
                                // Layers that are not vector layers keep UnknowGeom, so in every
                                // filtered mode they never match and are removed.
                                if (layer is VectorLayer)
                                {
                                    geomType = (layer as VectorLayer).GeometryType;
                                }

                                switch (dataType)
                                {
                                    // Point mode keeps both point and annotation layers, matching
                                    // the extra annotation selection tool; the continue skips to
                                    // the next item without adding it to the removal list.
                                    case SelectDataType.LayerPoint:
                                        if (geomType == GeomType.PointGeom || geomType == GeomType.AnnGeom)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            removeItems.Add(selItem);
                                        }
                                        break;
                                    case SelectDataType.LayerLine:
                                        if (geomType != GeomType.LineGeom)
                                        {
                                            removeItems.Add(selItem);
                                        }
                                        break;
                                    case SelectDataType.LayerRegion:
                                        if (geomType != GeomType.RegionGeom)
                                        {
                                            removeItems.Add(selItem);
                                        }
                                        break;
                                    case SelectDataType.LayerAnnotation:
                                        if (geomType != GeomType.AnnGeom)
                                        {
                                            removeItems.Add(selItem);
                                        }
                                        break;
                                }
                            }

                            // Removals are collected first and applied afterwards so the list is
                            // not changed while it is being enumerated; the map selection is then
                            // cleared and rebuilt from the items that remain.
                            foreach (SelectSetItem removeItem in removeItems)
                            {
                                selItems.Remove(removeItem);
                            }

                            selSet.Clear();
                            foreach (SelectSetItem selItem in selItems)
                            {
                                selSet.Append(selItem.Layer, selItem.IDList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In point mode the annotation tool's selection is merged with the items the main tool
        /// last selected, stored in pntSelSetLst, so a single pick can end up with both points and
        /// annotations in the event's selection set.
        /// </summary>
        private void selTool1_Selected(object sender, SelectEventArgs e)
        {
            if (dataType == SelectDataType.LayerPoint)
            {
                if (e.IsSuccess)
                {
                    //如果是点，且选择个数大于1时，对单个对象进行选择集高亮显示处理.
                    if (e.IsPoint)
                    {
                        // When one click hits more than one feature, SingleSelect narrows it to a
                        // single layer and ID, and only that element is flashed.
                        if (CommMethods.GetSelectCount(e.SelSet) > 1)
                        {
                            MapLayer selLayer;
                            long selID = -1;
                            bool isSingle = CommMethods.SingleSelect(e.SelSet, this.mapCtrl, true, out selLayer, out selID);
                            if (isSingle)
                            {
                                this.mapCtrl.StartFlash(selLayer, selID, 500, 6, 5);
                            }
                        }
                    }
                    // pntSelSetLst is null until the main tool reports its first successful
                    // selection, in which case nothing is merged.
                    if (pntSelSetLst != null)
                    {
                        this.CombineSelSet(pntSelSetLst, e.SelSet);
                    }
                    FlashSelectSet.EndFlash(this.mapCtrl);
                }
            }
          
        }
        /// <summary>
        /// 选择处理事件.
        /// </summary>
        /// <param name="sender">调用对象.</param>
        /// <param name="e">事件参数.</param>
        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            // Failed selections are ignored; on success the single-hit narrowing and flash follow
            // the same steps as the annotation handler above.
            if (e.IsSuccess)
            {
                //如果是点，且选择个数大于1时，对单个对象进行选择集高亮显示处理.
                if (e.IsPoint)
                {
                    if (CommMethods.GetSelectCount(e.SelSet) > 1)
                    {
                        MapLayer selLayer;
                        long selID = -1;
                        bool isSingle = CommMethods.SingleSelect(e.SelSet, this.mapCtrl, true, out selLayer, out selID);
                        if (isSingle)
                        {
                            this.mapCtrl.StartFlash(selLayer, selID, 500, 6, 5);
                        }
                    }
                }

                // The items are kept so that, in point mode, the annotation handler can merge them
                // into its own selection.
                this.pntSelSetLst = e.SelSet.Get();
                FlashSelectSet.EndFlash(this.mapCtrl);
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 编辑功能激活事件.
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">事件参数.</param>
        private void CopyTool_Active(object sender, ToolEventArgs e)
        {
            // Order on activation: filter out selected features of other geometry kinds, stop
            // flashing, draw the preview over any remaining selection, then start the selection
            // tools.
            this.FilterSelectSet();
            FlashSelectSet.EndFlash(this.mapCtrl);
            if (this.IsHasSelected())
            {
                this.DrawSelectSet();
            }

            if (this.selectTool != null)
            {
                this.selectTool.Start();
            }
            if (this.selTool1 != null)
            {
                this.selTool1.Start();
            }

            //设置控制器的光标为十字光标,用于捕捉.
            this.mapCtrl.Cursor = MyCursors.Cross;

            // Cleared so the first handler after activation rereads the spatial reference of
            // whatever map is active now.
            this.refData = null;

            //检查是否有可编辑图层
            bool hasEditLayer = false;
            if (this.mapCtrl != null && this.mapCtrl.ActiveMap != null)
            {
                Map map = this.mapCtrl.ActiveMap;
                if (map != null)
                {
                    // This check accepts a visible editable layer of any kind, while CopyData
                    // later requires one matching the tool's data type.
                    List<MapLayer> editLayers = map.GetEditLayer(EditLayerType.All, SelectLayerControl.Visible);
                    if (editLayers != null && editLayers.Count > 0)
                    {
                        hasEditLayer = true;
                    }
                }
            }

            // With no editable layer the user is told so and the control's basic tool is set to
            // null.
            if (!hasEditLayer)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_NoEditableLayerC);
                this.mapCtrl.SetBasTool(null);
            }
        }
        /// <summary>
        /// 反激活事件.
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">事件参数.</param>
        private void CopyTool_Unactive(object sender, ToolEventArgs e)
        {
            // Deactivation restores the default cursor, pauses both selection tools and drops the
            // cached spatial reference.
            this.mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;

            if (this.selectTool != null)
            {
                this.selectTool.Pause();
            }

            this.refData = null;
            if (this.selTool1 != null)
            {
                this.selTool1.Pause();
            }
        }

        /// <summary>
        /// 撤销事件.
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">事件参数.</param>
        private void CopyTool_Cancel(object sender, ToolEventArgs e)
        {
            // Cancel is passed on to both selection tools, and the spatial reference cache is
            // cleared.
            this.selectTool.Cancel();

            this.refData = null;
            if (this.selTool1 != null)
            {
                this.selTool1.Cancel();
            }
        }

        /// <summary>
        /// 刷新前事件.
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">事件参数.</param>
        private void CopyTool_PreRefresh(object sender, ToolEventArgs e)
        {
            // The preview is drawn before the map repaints and again in PostRefresh afterwards,
            // which keeps the paired draws balanced across a repaint.
            if (this.IsHasSelected())
            {
                this.DrawSelectSet();
            }
        }

        /// <summary>
        /// 重绘事件.
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">事件参数.</param>
        private void CopyTool_PostRefresh(object sender, ToolEventArgs e)
        {
            // The selection tools redraw their own overlays first, and then the move preview is
            // drawn on top of them.
            this.selectTool.PostRefresh();
            if (this.selTool1 != null)
            {
                this.selTool1.PostRefresh();
            }

            if (this.IsHasSelected())
            {
                this.DrawSelectSet();
            }
        }
        #endregion


        /// <summary>
        /// Set when a right click clears a non-empty selection; OnContextMenu reads it to suppress
        /// exactly one context menu and then resets it.
        /// </summary>
        private bool mark = false;

        /// <summary>
        /// 是否在其他插件中进行按键事件
        /// </summary>
        private bool outUse = false;
        /// <summary>
        /// 处理键盘"按下"消息.
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">键盘事件参数</param>
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the first matching hotkey branch runs; afterwards the key is always passed to
            // the snap tool, and the method always returns 0.
            int result = 0;
            // While this is true, the right click simulated by the Cancel and Exit hotkeys skips
            // the prompt updates inside OnMouseDown; the Cancel branch sends those updates itself.
            outUse = true;
            this.GetRefData();
            HotKeyHelp helper = new HotKeyHelp(mapCtrl.HotKeyManage);

            //判断热键：精确输入
            if (helper.IsHotKey(helper.InputEditGroup.AccurateInput, e))
            {
                if (this.IsHasSelected())
                {
                    DataEditOper dataOper = new DataEditOper(this.SelSet, mapCtrl.EditHistory);
                    Rect rect = dataOper.GetRect(mapCtrl.ActiveMap.IsProjTrans, this.GetRefData());

                    if (rect != null)
                    {
                        // The dialog starts from the centre of the selection's bounding rectangle;
                        // for XMin 10, XMax 30, YMin 0 and YMax 20 that is (20, 10).
                        using (MoveItem move = new MoveItem(new Dot((rect.XMax + rect.XMin) / 2, (rect.YMax + rect.YMin) / 2)))
                        {
                            if (System.Windows.Forms.DialogResult.OK == move.ShowDialog())
                            {
                                // The preview is drawn once before movingX/Y change, and the
                                // moving fields are set to match the typed offset before the copy
                                // is made with that same offset.
                                this.DrawSelectSet();
                                this.movingX = this.beforeMoveX + move.OffsetX;
                                this.movingY = this.beforeMoveY + move.OffsetY;
                                CopyData(move.OffsetX, move.OffsetY);
                                // Unlike a drag, a dialog copy leaves nothing selected, so the
                                // tool returns to picking mode with the cross cursor.
                                this.SelSet.Clear();
                                this.mapCtrl.Cursor = MyCursors.Cross;

                                if (this.operPntTipMessage != null)
                                {
                                    operPntTipMessage.Process(MouseButtons.Right);
                                }
                                if (this.operLineTipMessage != null)
                                {
                                    operLineTipMessage.Process(MouseButtons.Right);
                                }
                                if (this.operRegTipMessage != null)
                                {
                                    operRegTipMessage.Process(MouseButtons.Right);
                                }
                                if (this.operComTipMessage != null)
                                {
                                    operComTipMessage.Process(MouseButtons.Right);
                                }
                            }
                        }
                    }
                }
            }
                //判断热键：开启撤销.
            else if (helper.IsHotKey(helper.InputEditGroup.Cancel, e))
            {
                // Cancel acts like a right click at the control's origin: it clears the selection
                // and resets the drag state, and then right-button prompts are sent.
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));

                if (this.operPntTipMessage != null)
                {
                    operPntTipMessage.Process(MouseButtons.Right);
                }
                if (this.operLineTipMessage != null)
                {
                    operLineTipMessage.Process(MouseButtons.Right);
                }
                if (this.operRegTipMessage != null)
                {
                    operRegTipMessage.Process(MouseButtons.Right);
                }
                if (this.operComTipMessage != null)
                {
                    operComTipMessage.Process(MouseButtons.Right);
                }
            }
                //判断热键：开启退出.
            else if (helper.IsHotKey(helper.InputEditGroup.Exit, e))
            {
                // Exit first performs the same right-click reset and then sets the control's basic
                // tool to null.
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));
                this.mapCtrl.SetBasTool(null);
            }
                //判断热键：移动一步(左移).
            else if (helper.IsHotKey(helper.MoveEditGroup.StepMoveL, e))
            {
                // Each step moves the preview by one unit: it is drawn at the old offset, movingX
                // is decreased, and it is drawn again; after a selection reset, one left step
                // gives an offset of (-1, 0).
                if (this.IsHasSelected())
                {
                    DrawSelectSet();
                    movingX--;
                    DrawSelectSet();
                    if (this.operPntTipMessage != null)
                    {
                        this.operPntTipMessage.Process();
                    }
                    if (this.operLineTipMessage != null)
                    {
                        this.operLineTipMessage.Process();
                    }
                    if (this.operRegTipMessage != null)
                    {
                        this.operRegTipMessage.Process();
                    }
                    if (this.operComTipMessage != null)
                    {
                        this.operComTipMessage.Process();
                    }
                }
            }
                //判断热键：移动一步(上移).
            else if (helper.IsHotKey(helper.MoveEditGroup.StepMoveU, e))
            {
                if (this.IsHasSelected())
                {
                    DrawSelectSet();
                    // Up increases Y and down decreases it, so the step keys assume map Y grows
                    // upward.
                    movingY++;
                    DrawSelectSet();
                    if (this.operPntTipMessage != null)
                    {
                        this.operPntTipMessage.Process();
                    }
                    if (this.operLineTipMessage != null)
                    {
                        this.operLineTipMessage.Process();
                    }
                    if (this.operRegTipMessage != null)
                    {
                        this.operRegTipMessage.Process();
                    }
                    if (this.operComTipMessage != null)
                    {
                        this.operComTipMessage.Process();
                    }
                }
            }
                //判断热键：移动一步(右移).
            else if (helper.IsHotKey(helper.MoveEditGroup.StepMoveR, e))
            {
                if (this.IsHasSelected())
                {
                    DrawSelectSet();
                    movingX++;
                    DrawSelectSet();

                    if (this.operPntTipMessage != null)
                    {
                        this.operPntTipMessage.Process();
                    }
                    if (this.operLineTipMessage != null)
                    {
                        this.operLineTipMessage.Process();
                    }
                    if (this.operRegTipMessage != null)
                    {
                        this.operRegTipMessage.Process();
                    }
                    if (this.operComTipMessage != null)
                    {
                        this.operComTipMessage.Process();
                    }
                }
            }
                //判断热键：移动一步(下移).
            else if (helper.IsHotKey(helper.MoveEditGroup.StepMoveD, e))
            {
                if (this.IsHasSelected())
                {
                    DrawSelectSet();
                    movingY--;
                    DrawSelectSet();
                    if (this.operPntTipMessage != null)
                    {
                        this.operPntTipMessage.Process();
                    }
                    if (this.operLineTipMessage != null)
                    {
                        this.operLineTipMessage.Process();
                    }
                    if (this.operRegTipMessage != null)
                    {
                        this.operRegTipMessage.Process();
                    }
                    if (this.operComTipMessage != null)
                    {
                        this.operComTipMessage.Process();
                    }
                }
            }

            // The snap tool receives every key, whether or not a hotkey matched, and outUse is
            // reset so later real mouse clicks update the prompts again.
            snapTool.OnKeyDown(sender, e);
            outUse = false;
            return result;
        }

        /// <summary>
        /// 处理鼠标左键"按下"消息.
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">鼠标对象</param>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Primes the spatial reference cache before any drawing that depends on it.
            this.GetRefData();

            //鼠标右键按下
            if (MouseButtons.Right == e.Button)
            {
                //对选择的对象 取消闪烁,并显示拷贝选择的对象.
                FlashSelectSet.EndFlash(this.mapCtrl);

                //设置环境的光标为默认光标
                mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;

                // The preview is drawn once more before the offsets are zeroed below, and the snap
                // tool's drawing and state are reset.
                if (this.IsHasSelected())
                {
                    this.DrawSelectSet();
                    this.snapTool.TurnRefresh();
                    this.snapTool.ResetState();
                }

                //恢复移动趋势变量初值.
                this.beforeMoveX = 0;
                this.beforeMoveY = 0;
                this.movingX = 0;
                this.movingY = 0;

                // Checked before the selection is cleared, so mark is set only when a right click
                // actually dropped a selection.
                if (this.IsHasSelected())
                {
                    this.mark = true;
                }

                if (SelSet != null)
                {
                    SelSet.Clear();
                }

                // Skipped while a hotkey handler is running, because those handlers send the
                // right-button prompt themselves.
                if (!outUse)
                {
                    //初始化提示信息，改变按钮状态
                    if (this.operPntTipMessage != null)
                    {
                        operPntTipMessage.Process(e.Button);
                    }
                    if (this.operLineTipMessage != null)
                    {
                        operLineTipMessage.Process(e.Button);
                    }
                    if (this.operRegTipMessage != null)
                    {
                        operRegTipMessage.Process(e.Button);
                    }
                    if (this.operComTipMessage != null)
                    {
                        operComTipMessage.Process(e.Button);
                    }
                }
            }
            else if (MouseButtons.Left == e.Button)
            {
                // With a selection, a left press fixes the snapped base point of the drag; without
                // one, the press goes to the selection tools, including the annotation tool in
                // point mode.
                if (this.IsHasSelected())
                {
                    //定义捕捉线段的起始点.
                    Dot mouseDot = this.snapTool.OnMouseDown(sender, e);
                    // Setting moving equal to before makes the starting offset (0, 0), so a click
                    // and release without dragging copies the features onto their own position.
                    this.beforeMoveX = mouseDot.X;
                    this.beforeMoveY = mouseDot.Y;
                    this.movingX = this.beforeMoveX;
                    this.movingY = this.beforeMoveY;
                }
                else
                {
                    this.mapCtrl.Cursor = MyCursors.Cross;

                    this.selectTool.OnMouseDown(sender, e);
                    if (this.selTool1 != null)
                    {
                        this.selTool1.OnMouseDown(sender, e);
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 处理鼠标"移动"消息.
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">鼠标对象</param>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // With nothing selected, mouse moves feed the selection tools; with a selection, the
            // snap tool tracks the pointer, and the preview follows only while the left button is
            // held.
            if (!this.IsHasSelected())
            {
                selectTool.OnMouseMove(sender, e);
                if (this.selTool1 != null)
                {
                    this.selTool1.OnMouseMove(sender, e);
                }
            }
            else
            {
                this.snapTool.OnMouseMove(sender, e);

                if (e.Button == MouseButtons.Left)
                {
                    this.GetRefData();

                    this.mapCtrl.Cursor = MyCursors.MoveItem;

                    //捕捉完成的点对象.
                    Dot desDot = this.snapTool.OnMouseDown(sender, e);

                    // These locals hold the new snapped position until the preview has been drawn
                    // at the old offset, and only then are they stored in the fields.
                    double movingX = desDot.X;
                    double movingY = desDot.Y;

                    // Ctrl keeps the Y of the base point and Shift keeps its X, with Ctrl taking
                    // precedence; with base (100, 50) and pointer (130, 45), Ctrl gives an offset
                    // of (30, 0) and Shift gives (0, -5).
                    if (Control.ModifierKeys != Keys.None)
                    {
                        Keys pressKey = Control.ModifierKeys;
                        if ((pressKey & Keys.Control) == Keys.Control)
                        {
                            movingY = this.beforeMoveY;

                        }
                        else if ((pressKey & Keys.Shift) == Keys.Shift)
                        {
                            movingX = beforeMoveX;
                        }
                    }

                    // The preview is drawn at the old offset, the fields are updated, and it is
                    // drawn at the new one.
                    this.DrawSelectSet();
                    this.movingX = movingX;
                    this.movingY = movingY;
                    this.DrawSelectSet();
                }

                
            }

            return 0;
        }

        /// <summary>
        /// 处理鼠标左键"弹起"消息.
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">鼠标对象</param>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A left release either finishes a selection, when nothing was selected, or performs
            // the copy using the offset built up since the press.
            this.GetRefData();

            if (MouseButtons.Left == e.Button)
            {
                //没有选择对象，碰到数据对象执行选择工具
                if (!this.IsHasSelected())
                {
                    //获取选择的对象.
                    this.selectTool.OnMouseUp(sender, e);
                    if (this.selTool1 != null)
                    {
                        this.selTool1.OnMouseUp(sender, e);
                    }

                    // If the release produced a selection, the drag state is zeroed and the
                    // preview is drawn at offset (0, 0), which lies over the newly selected
                    // features.
                    if (this.IsHasSelected())
                    {
                        //复位捕捉工具状态.
                        this.snapTool.ResetState();
                        if (!this.outUse)
                        {
                            if (this.operPntTipMessage != null)
                            {
                                operPntTipMessage.Process();
                            }
                            if (this.operLineTipMessage != null)
                            {
                                operLineTipMessage.Process();
                            }
                            if (this.operRegTipMessage != null)
                            {
                                operRegTipMessage.Process();
                            }
                            if (this.operComTipMessage != null)
                            {
                                operComTipMessage.Process();
                            }
                        }
                        // All four fields are zeroed so the first DrawSelectSet of the next drag
                        // starts from a zero offset.
                        this.movingX = this.beforeMoveX = this.movingY = this.beforeMoveY = 0;
                        this.DrawSelectSet();
                    }
                }
                    //有选择对象,按下左键,执行拷贝.
                else
                {
                    // Copy path: prompts are updated, the preview is drawn once at the final
                    // offset, the snap tool is reset, and the copy is made with movingX -
                    // beforeMoveX and movingY - beforeMoveY, for example (30, -5) for a drag from
                    // (100, 50) to (130, 45).
                    if (this.operPntTipMessage != null)
                    {
                        operPntTipMessage.Process();
                    }
                    if (this.operLineTipMessage != null)
                    {
                        operLineTipMessage.Process();
                    }
                    if (this.operRegTipMessage != null)
                    {
                        operRegTipMessage.Process();
                    }
                    if (this.operComTipMessage != null)
                    {
                        operComTipMessage.Process();
                    }
                    //还原选择对象，不用跟踪信息。
                    this.DrawSelectSet();
                    //关闭捕捉工具.
                    this.snapTool.TurnRefresh();
                    this.snapTool.ResetState();

                    //执行拷贝.
                    this.CopyData(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY);

                    //恢复初值.
                    this.movingX = this.beforeMoveX = this.movingY = this.beforeMoveY = 0;

                    // After the offsets are zeroed, flashing is stopped and the preview is drawn
                    // at offset zero over the copies, which CopyData has made the selection.
                    FlashSelectSet.EndFlash(this.mapCtrl);
                    //绘制选择对象.
                    this.DrawSelectSet();
                }
            }

            return 0;
        }

        /// <summary>
        /// 处理右键菜单消息.
        /// </summary>
        /// <param name="X">横坐标</param>
        /// <param name="Y">纵坐标</param>
        public override int OnContextMenu(int X, int Y)
        {
            // A true mark means the right click just cleared a selection; returning 1 suppresses
            // the context menu that goes with that click, and only that one.
            if (this.mark)
            {
                this.mark = false;
                return 1;
            }
            
            //return 1 则不执行右键菜单, 0执行
            //使用其他功能后，右键不弹出撤销功能菜单
            return 0;
        }
        /// <summary>
        /// 处理键盘"松开"消息.
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">键盘事件参数</param>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key releases go only to the snap tool; the hotkey handling happens in OnKeyDown.
            this.snapTool.OnKeyUp(sender, e);

            return 0;
        }

        /// <summary>
        /// 处理鼠标左键"双击"消息.
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">鼠标对象</param>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Double clicks are ignored by this tool.
            return 0;
        }

        /// <summary>
        /// 处理鼠标"滚轮"消息.
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">鼠标对象</param>
        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Wheel events are ignored here and always return 0.
            return 0;
        }

        /// <summary>
        ///  动态连接库中的类类型.
        /// </summary>
        /// <returns>类类型.</returns>
        public override int SubType
        {
            get
            {
                // The sub-type is the numeric value of the SelectDataType given to the
                // constructor.
                return (int)this.dataType;
            }
        }
    }
}
