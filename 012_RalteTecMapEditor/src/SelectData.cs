/*
 * Implements a map-editing tool that picks features with a mouse, circle or polygon selector and
 * keeps copy, cut and paste of the picked features. Mouse events go to an inner SelectTool, which
 * raises Selected; the handler then merges in the previous selection when Ctrl or Shift is held,
 * flashes the result and raises StateChanged. OnMouseDown must store the prior selection in oldSet
 * before the inner tool runs, because the merge reads it afterwards. Copy and cut put a
 * DataEditOper into shared AppDomain slots, and paste reads both slots back. A static method also
 * selects features by an attribute expression taken from a dialog.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl.IATool;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public class SelectData : GISBasTool
    {
        /// <summary>
        /// Passed into every SelectOption the constructors build, and added to the SubType code.
        /// </summary>
        private SelectDataType dataType = SelectDataType.TYPE_OBJECT;
        private MapControl mapCtrl = null;
        private SelectTool selTool = null;
        /// <summary>
        /// Set only by the constructor that takes a SelectType; the other two leave it at the
        /// enum's default. It only picks the label written to the operation log in
        /// selTool_Selected.
        /// </summary>
        private SelectType selectType;
        /// <summary>
        /// Snapshot of the selection taken in OnMouseDown before the inner tool changes it.
        /// ControlSet and ShiftSet merge it back into the new selection when Ctrl or Shift is held.
        /// </summary>
        private List<SelectSetItem> oldSet = null;
        private IApplication app = null;
        /// <summary>
        /// When true, each selection opens or activates the selection view through app, so app
        /// should be set whenever this flag is set.
        /// </summary>
        private bool viewingItemAttribute = false;
        /// <summary>
        /// Raised with the current selection set after a pick, a copy or a cut, and with null after
        /// a paste.
        /// </summary>
        public event ToolStateChangedHandler StateChanged;
        /// <summary>
        /// Uses mouse picking. The option set is the same in all three constructors: single mode,
        /// selectable layers only, a new union, and intersect queries. The five base tool events
        /// are wired to the handlers below.
        /// </summary>
        public SelectData(MapControl control, Transformation trans, SelectDataType dataType)
        {
            this.mapCtrl = control;
            this.dataType = dataType;
            SelectOption param = new SelectOption();
            param.DataType = dataType;
            param.SelMode = SelectMode.MODE_SINGLE;
            param.LayerCtrl = SelectLayerControl.LC_SELECTABLE;
            param.UnMode = UnionMode.UnionMode_New;
            this.selTool = new SelectTool(control, SelectType.TYPE_MOUSE, param, SpaQueryMode.SQM_INTERSECT, trans);
            this.selTool.Selected += new RalteTec.GISControl.IATool.SelectTool.SelectHandler(this.selTool_Selected);
            base.Active += new ToolEventHandler(this.SelectData_Active);
            base.Unactive += new ToolEventHandler(this.SelectData_Unactive);
            base.Cancel += new ToolEventHandler(this.SelectData_Cancel);
            base.PreRefresh += new ToolEventHandler(this.SelectData_PreRefresh);
            base.PostRefresh += new ToolEventHandler(this.SelectData_PostRefresh);
        }
        /// <summary>
        /// Same setup as the other constructors, but the caller picks the selector shape, and it
        /// also becomes the label used in the log.
        /// </summary>
        public SelectData(MapControl control, Transformation trans, SelectDataType dataType, SelectType selType)
        {
            this.mapCtrl = control;
            this.dataType = dataType;
            this.selectType = selType;
            SelectOption param = new SelectOption();
            param.DataType = dataType;
            param.SelMode = SelectMode.MODE_SINGLE;
            param.LayerCtrl = SelectLayerControl.LC_SELECTABLE;
            param.UnMode = UnionMode.UnionMode_New;
            this.selTool = new SelectTool(control, selType, param, SpaQueryMode.SQM_INTERSECT, trans);
            this.selTool.Selected += new RalteTec.GISControl.IATool.SelectTool.SelectHandler(this.selTool_Selected);
            base.Active += new ToolEventHandler(this.SelectData_Active);
            base.Unactive += new ToolEventHandler(this.SelectData_Unactive);
            base.Cancel += new ToolEventHandler(this.SelectData_Cancel);
            base.PreRefresh += new ToolEventHandler(this.SelectData_PreRefresh);
            base.PostRefresh += new ToolEventHandler(this.SelectData_PostRefresh);
        }
        /// <summary>
        /// Mouse picking, as in the first constructor, plus the application and the flag that opens
        /// the selection view after each pick.
        /// </summary>
        public SelectData(MapControl control, Transformation trans, SelectDataType dataType, IApplication app, bool viewingItemAttribute)
        {
            this.mapCtrl = control;
            this.dataType = dataType;
            this.app = app;
            this.viewingItemAttribute = viewingItemAttribute;

            SelectOption param = new SelectOption();
            param.DataType = dataType;
            param.SelMode = SelectMode.MODE_SINGLE;
            param.LayerCtrl = SelectLayerControl.LC_SELECTABLE;
            param.UnMode = UnionMode.UnionMode_New;
            this.selTool = new SelectTool(control, SelectType.TYPE_MOUSE, param, SpaQueryMode.SQM_INTERSECT, trans);
            this.selTool.Selected += new RalteTec.GISControl.IATool.SelectTool.SelectHandler(this.selTool_Selected);
            base.Active += new ToolEventHandler(this.SelectData_Active);
            base.Unactive += new ToolEventHandler(this.SelectData_Unactive);
            base.Cancel += new ToolEventHandler(this.SelectData_Cancel);
            base.PreRefresh += new ToolEventHandler(this.SelectData_PreRefresh);
            base.PostRefresh += new ToolEventHandler(this.SelectData_PostRefresh);
        }

        /// <summary>
        /// 获得当前地图的临时选择集
        /// </summary>
        private SelectSet SelSet
        {
            // Returns null when there is no control or no active map, so every caller checks for
            // null before use.
            get
            {
                SelectSet selSet = null;
                if (this.mapCtrl != null && this.mapCtrl.ActiveMap != null)
                {
                    selSet = this.mapCtrl.ActiveMap.GetSelectSet();
                }
                return selSet;
            }
        }
        /// <summary>
        /// 拷贝选择集
        /// </summary>
        /// <param name="selSet"></param>
        private void CopySet(SelectSet selSet)
        {
            // A null set or an empty item list does nothing: the history is not opened, no slot is
            // written and no event is raised.
            if (selSet != null)
            {
                List<SelectSetItem> selLst = selSet.Get();
                if (selLst != null && selLst.Count > 0)
                {
                    // Start and End bracket the copy in the control's edit history under this
                    // tool's name, and End runs after the event handlers.
                    this.mapCtrl.EditHistory.Start(this.ToString());
                    DataEditOper deo = new DataEditOper(selSet, this.mapCtrl.EditHistory);
                    deo.Copy();
                    // Copy and cut share two AppDomain slots, and each one empties the other's
                    // slot. After either call, only one slot is filled, which decides how
                    // OnKeyDown pastes.
                    AppDomain.CurrentDomain.SetData("AtomCopyDataEditOper", deo);
                    AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", null);
                    if (this.StateChanged != null)
                    {
                        this.StateChanged(this, selSet);
                    }
                    this.mapCtrl.EditHistory.End();
                }
            }
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="selLst"></param>
        private void RefreshData(List<SelectSetItem> selLst)
        {
            // Stops any flashing before the copied features are invalidated, so the flash does not
            // draw them again.
            if (this.mapCtrl != null)
            {
                this.mapCtrl.EndFlash();
            }
            if (selLst != null)
            {
                foreach (SelectSetItem sst in selLst)
                {
                    if (sst.Layer != null && sst.IDList != null)
                    {
                        foreach (long id in sst.IDList)
                        {
                            // DrawElem takes an int id; the unchecked cast keeps only the low 32
                            // bits of the long id.
                            int elemID = (int)id;
                            // The source spatial reference is switched to the element's layer for
                            // this one draw, then restored before the next id.
                            TransParam tp = OperTransformation.SetSourceSRef(this.mapCtrl.Transformation, sst.Layer);
                            EditXORDraw.DrawElem(this.mapCtrl.Display, sst.Layer, elemID, EditDrawMode.EM_INVALIDATE, true);
                            OperTransformation.ResumeSourceSRef(tp);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 剪切选择集
        /// </summary>
        /// <param name="selSet"></param>
        private void CutData(SelectSet selSet)
        {
            if (selSet != null)
            {
                // Cut deletes nothing here. It records the features, invalidates their drawing and
                // stores the operation in the cut slot. PasteData later deletes the sources once
                // they have been pasted.
                List<SelectSetItem> selLst = selSet.Get();
                if (selLst != null && selLst.Count > 0)
                {
                    this.mapCtrl.EditHistory.Start(this.ToString());
                    DataEditOper deo = new DataEditOper(selSet, this.mapCtrl.EditHistory);
                    // The list that Copy returns is the one whose features get invalidated on
                    // screen.
                    RefreshData(deo.Copy());
                    AppDomain.CurrentDomain.SetData("AtomCopyDataEditOper", null);
                    AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", deo);
                    if (this.StateChanged != null)
                    {
                        StateChanged(this, selSet);
                    }
                    this.mapCtrl.EditHistory.End();
                }
            }
        }
        /// <summary>
        /// 绘制要素
        /// </summary>
        /// <param name="selLst"></param>
        private void DrawElems(List<SelectSetItem> selLst)
        {
            // Same loop as RefreshData, but with EM_DRAW, so the pasted features are painted
            // instead of erased, and no flash is stopped first.
            if (selLst != null)
            {
                foreach (SelectSetItem sst in selLst)
                {
                    if (sst.Layer != null && sst.IDList != null)
                    {
                        foreach (long id in sst.IDList)
                        {
                            int elemID = (int)id;
                            TransParam tp = OperTransformation.SetSourceSRef(this.mapCtrl.Transformation, sst.Layer);
                            EditXORDraw.DrawElem(this.mapCtrl.Display, sst.Layer, elemID, EditDrawMode.EM_DRAW, true);
                            OperTransformation.ResumeSourceSRef(tp);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获得当前活动图层
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            MapLayer res = null;
            Map map = null;
            if (this.mapCtrl != null)
            {
                map = this.mapCtrl.ActiveMap;
                if (map != null)
                {
                    // Of the edit layers of the given kind that are in the selected state, only
                    // the first is used; null if there are none or no active map.
                    List<MapLayer> layLst = map.GetEditLayer(dataType, SelectLayerControl.LC_SELECTED);
                    if (layLst != null && layLst.Count > 0)
                    {
                        res = layLst[0];
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="deo"></param>
        private void PasteData(DataEditOper deo, bool delete)
        {
            // A null operation, for example an empty slot, skips the paste and all redrawing.
            if (deo != null)
            {
                this.mapCtrl.EditHistory.Start(this.ToString());
                List<SelectSetItem> pntSet = null;
                List<SelectSetItem> lineSet = null;
                List<SelectSetItem> regionSet = null;
                List<SelectSetItem> textSet = null;
                // Each geometry kind is pasted into the first selected edit layer of that kind.
                // Kinds without such a layer are skipped.
                MapLayer pntLay = GetAcitveLayer(EditLayerType.TYPE_POINT);
                MapLayer lineLay = GetAcitveLayer(EditLayerType.TYPE_LINE);
                MapLayer regionLay = GetAcitveLayer(EditLayerType.TYPE_POLYGON);
                MapLayer textLay = GetAcitveLayer(EditLayerType.TYPE_TEXT);
                if (pntLay != null) pntSet = deo.Paste(pntLay);
                if (lineLay != null) lineSet = deo.Paste(lineLay);
                if (regionLay != null) regionSet = deo.Paste(regionLay);
                if (textLay != null) textSet = deo.Paste(textLay);
                // This is the cut case. The source features of each kind that found a layer above
                // are deleted after the paste; a kind with no layer is not pasted, so its features
                // stay. The pasted features are added to the active selection so they stay
                // selected. Only the first item of each pasted list is appended.
                if (delete)
                {
                    SelectSet pastedSet = new SelectSet();
                    foreach (SelectSetItem sst in deo.Copy())
                    {
                        // Items from layers that are not VectorLayer get Unknown and never match,
                        // so they are neither deleted nor reselected.
                        GeomType type = sst.Layer is VectorLayer ? ((VectorLayer)sst.Layer).GeometryType : GeomType.Unknown;
                        if ((type == GeomType.enmPoint && pntLay != null) || (type == GeomType.enmLine && lineLay != null)
                            || (type == GeomType.enmRegion && regionLay != null) || (type == GeomType.enmTxtAnno && textLay != null))
                        {
                            pastedSet.Append(sst.Layer, sst.IDList);
                        }
                    }
                    // Deletes the cut sources through a new operation. It is recorded in the same
                    // edit history block as the pastes above.
                    new DataEditOper(pastedSet, this.mapCtrl.EditHistory).Delete();
                    SelectSet selSet = this.mapCtrl.ActiveMap.GetSelectSet();
                    if (pntSet != null && pntSet.Count >= 1)
                    {
                        selSet.Append(pntLay, pntSet[0].IDList);
                    }
                    if (lineSet != null && lineSet.Count >= 1)
                    {
                        selSet.Append(lineLay, lineSet[0].IDList);
                    }
                    if (regionSet != null && regionSet.Count >= 1)
                    {
                        selSet.Append(regionLay, regionSet[0].IDList);
                    }
                    if (textSet != null && textSet.Count >= 1)
                    {
                        selSet.Append(textLay, textSet[0].IDList);
                    }
                }
                // The history block is closed before the flashing and redraw, so the display work
                // is not part of the edit.
                this.mapCtrl.EditHistory.End();
                this.mapCtrl.EndFlash();
                this.mapCtrl.FlashSelectSet();
                // When TryRefresh returns zero or less, the pasted features are drawn directly and
                // the inner tool redraws its overlay.
                if (this.mapCtrl.TryRefresh() <= 0)
                {
                    DrawElems(pntSet);
                    DrawElems(lineSet);
                    DrawElems(regionSet);
                    DrawElems(textSet);
                    this.selTool.PostRefresh();
                }
            }
        }
        #region 选择集合并
        /// <summary>
        /// 叠加
        /// </summary>
        private void ControlSet()
        {
            // Ctrl merge: each old id on a layer already in the new set (matched by Handle) is
            // appended unless present. A layer absent from the new set gets all its old ids.
            // Example: old A{1,2}, new A{2,3} → Append(A,{1}), giving A{1,2,3}.
            SelectSet selSet = this.SelSet;
            if (this.oldSet != null && selSet != null)
            {
                List<SelectSetItem> lst = this.oldSet;
                foreach (SelectSetItem sst in lst)
                {
                    MapLayer lay = sst.Layer;
                    List<long> lstIDs = sst.IDList;
                    bool isExistLay = false;
                    // The current item list is read again for each old item, so layers appended
                    // for earlier old items are found here too.
                    List<SelectSetItem> lstCur = selSet.Get();
                    foreach (SelectSetItem cstCur in lstCur)
                    {
                        MapLayer layCur = cstCur.Layer;
                        List<long> lstCurIDs = cstCur.IDList;
                        if (lay != null && layCur != null && lay.Handle == layCur.Handle)
                        {
                            foreach (long id in lstIDs)
                            {
                                if (lstCurIDs.IndexOf(id) < 0)
                                {
                                    selSet.Append(layCur, new List<long> { id });
                                }
                            }
                            isExistLay = true;
                        }
                    }
                    if (!isExistLay)
                    {
                        selSet.Append(lay, lstIDs);
                    }
                }
            }
        }
        /// <summary>
        /// 叠并
        /// </summary>
        private void ShiftSet()
        {
            // Shift merge toggles ids: an old id missing from the new set is appended, and one
            // present in both is removed. Example: old A{1,2}, new A{2,3} → Append(A,{1}) and
            // Remove(A,2), giving A{1,3}. Layers missing from the new set are appended whole, as
            // with Ctrl.
            SelectSet selSet = this.SelSet;
            if (this.oldSet != null && selSet != null)
            {
                List<SelectSetItem> lst = this.oldSet;
                foreach (SelectSetItem sst in lst)
                {
                    MapLayer lay = sst.Layer;
                    List<long> lstIDs = sst.IDList;
                    bool isExistLay = false;
                    List<SelectSetItem> lstCur = selSet.Get();
                    foreach (SelectSetItem cstCur in lstCur)
                    {
                        MapLayer layCur = cstCur.Layer;
                        List<long> lstCurIDs = cstCur.IDList;
                        if (lay != null && layCur != null && lay.Handle == layCur.Handle)
                        {
                            foreach (long id in lstIDs)
                            {
                                if (lstCurIDs.IndexOf(id) < 0)
                                {
                                    selSet.Append(layCur, new List<long> { id });
                                }
                                else
                                {
                                    selSet.Remove(layCur, id);
                                }
                            }
                            isExistLay = true;
                        }
                    }
                    if (!isExistLay)
                    {
                        selSet.Append(lay, lstIDs);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Activation stops old flashing, sets the arrow cursor, starts the inner tool and flashes
        /// the existing selection.
        /// </summary>
        private void SelectData_Active(object sender, ToolEventArgs e)
        {
            this.mapCtrl.EndFlash();
            mapCtrl.Cursor = MyCursors.Arrow;
            this.selTool.Start();
            this.mapCtrl.FlashSelectSet();
        }
        /// <summary>
        /// Pause, not Cancel, is called, so the inner tool can resume when Active fires again.
        /// </summary>
        private void SelectData_Unactive(object sender, ToolEventArgs e)
        {
            this.mapCtrl.Cursor = Cursors.Default;
            this.selTool.Pause();
        }
        private void SelectData_Cancel(object sender, ToolEventArgs e)
        {
            this.selTool.Cancel();
        }
        private void SelectData_PreRefresh(object sender, ToolEventArgs e)
        {
        }
        /// <summary>
        /// Lets the inner tool redraw its overlay after the map repaints.
        /// </summary>
        private void SelectData_PostRefresh(object sender, ToolEventArgs e)
        {
            this.selTool.PostRefresh();
        }
        /// <summary>
        /// Runs after the inner tool finishes a pick. A null set does nothing at all, not even
        /// logging. Otherwise the handler writes a start log line, merges, flashes, notifies and
        /// writes a finish line with the elapsed time.
        /// </summary>
        private void selTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.SelSet != null)
            {
                string strName = null;
                // The log label follows selectType. Any value other than mouse, circle or polygon
                // falls back to the generic select-element label.
                if (selectType == SelectType.TYPE_MOUSE)
                    strName = Resources.String_MouseLug;
                else if (selectType == SelectType.TYPE_CIRCLE)
                    strName = Resources.String_CircleSelect;
                else if (selectType == SelectType.TYPE_POLYGON)
                    strName = Resources.String_PolygonSelect;
                else strName = Resources.String_SelectElement;

                DateTime begintime = new DateTime(DateTime.Now.Ticks);

                InitPlugin.SetKeyValue(
                    Resources.String_SelectElement,
                      "[" + strName + "]:"
                     + DateTime.Now.ToString()
                     + ":"
                     + Resources.String_Begining + strName + Resources.String_Operation + "\r\n");

                List<SelectSetItem> selLst = e.SelSet.Get();
                if (selLst != null && selLst.Count > 0)
                {
                    this.mapCtrl.EndFlash();
                    // These are exact equality tests, so with Ctrl and Shift held together neither
                    // is true and no merge happens. OnMouseDown also clears the selection in that
                    // case.
                    bool isctrl = Control.ModifierKeys == Keys.Control ? true : false;
                    bool isshift = Control.ModifierKeys == Keys.Shift ? true : false;
                    // A point pick that hits more than one feature is narrowed down by
                    // SingleSelect before any merge.
                    if (e.IsPoint && CommMethods.GetSelectCount(e.SelSet) > 1)
                    {
                        //获得选择集中中的第一个图层和第一个对象，用于模态选择
                        MapLayer firLay = null;
                        long firID = -1;
                        CommMethods.SingleSelect(e.SelSet, this.mapCtrl, true, out firLay, out firID);
                    }
                    // The merge has to follow SingleSelect so that oldSet is added to the narrowed
                    // set rather than to the raw hit list.
                    if (isctrl)
                    {
                        ControlSet();
                    }
                    else if (isshift)
                    {
                        ShiftSet();
                    }
                    this.mapCtrl.FlashSelectSet();
                }
                // Raised whenever the pick set is non-null, even when it is empty, so listeners
                // also see a pick that hit nothing.
                if (this.StateChanged != null)
                {
                    this.StateChanged(this, e.SelSet);
                }

                //是否查看选择要素属性
                if (this.viewingItemAttribute)
                {
                    CommMethods.CreateOrActiveSelectSetView(this.app, true);
                }

                #region 写操作时间
                DateTime endtime = new DateTime(DateTime.Now.Ticks);
                TimeSpan timeSpan = endtime.Subtract(begintime);
                // Duration makes the elapsed time non-negative before it is formatted for the log.
                TimeSpan duration = timeSpan.Duration();
                string formatTime = InitPlugin.FormatTime(duration);
                InitPlugin.SetKeyValue(Resources.String_SelectElement,
                    "[" + strName + "]:"
                     + DateTime.Now.ToString()
                     + ":"
                     + Resources.String_OperationFinishTimes
                     + formatTime + "\r\n");
                #endregion
            }
        }
        /// <summary>
        /// 鼠标按键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            //保存上次DOT的选择集
            SelectSet curSet = this.SelSet;
            // Taken before the clear below, so ControlSet and ShiftSet still see the old selection
            // after this click.
            this.oldSet = curSet != null ? curSet.Get() : null;

            // A plain left click starts a new selection by clearing the map's set. Ctrl or Shift
            // alone keeps it, so the pick can be merged.
            if (this.mapCtrl != null && this.mapCtrl.ActiveMap != null
                && e.Button == MouseButtons.Left
                && Control.ModifierKeys != Keys.Shift
                && Control.ModifierKeys != Keys.Control)
            {
                this.mapCtrl.ActiveMap.GetSelectSet().Clear();
                this.mapCtrl.EndFlash();
            }
            // Forwarded after the clear, so the Selected handler works on a set the clear has
            // already emptied.
            this.selTool.OnMouseDown(sender, e);
            if (e.Button == MouseButtons.Left)
            {
                mapCtrl.Cursor = MyCursors.Arrow;
            }
            return 0;
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Drag tracking for circle or polygon picks happens entirely inside the inner tool.
            this.selTool.OnMouseMove(sender, e);
            return 0;
        }
        /// <summary>
        /// 鼠标按键松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // The pick is usually finished here, so selTool_Selected may run during this call.
            this.selTool.OnMouseUp(sender, e);
            return 0;
        }
        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {

            return 0;
        }
        /// <summary>
        /// 滚轮滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }
        /// <summary>
        /// 键盘按键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only the copy, cut and paste hotkeys are handled, checked in that order; every other
            // key returns 0.
            int retVal = 0;
            //处理热链
            HotKeyHelp help = new HotKeyHelp(this.mapCtrl.HotKeyManage);
            if (help.IsHotKey(help.UniversalEditGroup.CopyFunc, e))
            {
                this.CopySet(this.SelSet);
            }
            else if (help.IsHotKey(help.UniversalEditGroup.CutFunc, e))
            {
                this.CutData(this.SelSet);
            }
            else if (help.IsHotKey(help.UniversalEditGroup.PasteFunc, e))
            {
                // Paste tries both slots: a copy pastes without deleting, a cut pastes and then
                // deletes its sources. Copy and cut clear each other's slot, so in practice only
                // one of them acts.
                DataEditOper deoCopey = AppDomain.CurrentDomain.GetData("AtomCopyDataEditOper") as DataEditOper;
                DataEditOper deoCut = AppDomain.CurrentDomain.GetData("AtomCutDataEditOper") as DataEditOper;
                this.PasteData(deoCopey, false);
                this.PasteData(deoCut, true);
                // The cut slot is emptied so a cut pastes only once. The copy slot is kept, so the
                // same copy can be pasted again.
                AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", null);
                if (this.StateChanged != null)
                {
                    this.StateChanged(this, null);
                }
            }
            return retVal;
        }
        /// <summary>
        /// 键盘按键松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int SubType
        {
            get
            {
                // Packs the settings into one code: data type value + inner SubType × 1000 + 1 if
                // the selection view is opened. Example: data type 2, inner SubType 1, view on → 2
                // + 1000 + 1 = 1003.
                return (int)dataType + selTool.SubType * 1000 + (this.viewingItemAttribute ? 1 : 0);
            }
        }


        #region 按属性过滤要素

        /// <summary>
        /// Returns true when the dialog is confirmed, false when it is cancelled. Confirming
        /// replaces the map's whole selection with the query result, even an empty one.
        /// </summary>
        public static bool SelectDataByAtt(MapControl ctrl)
        {
            bool result = false;

            ctrl.EndFlash();

            //弹出过滤面板
            QueryExpressForm form = new QueryExpressForm(ctrl);
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //获得当前选择层
                MapLayer lay = form.SelectedMapLayer;
                // Kept for the bounding rectangle of the first hit, which is used later to centre
                // the view.
                var vectorCls = lay.GetData() as IVectorCls;
                //构造查询参数
                QueryDef filter = new QueryDef();
                // A pure attribute query: the form's SQL expression with no spatial part.
                filter.Filter = form.SqlExpress;
                filter.WithSpatial = false;

                //根据查询参数来进行选择
                SelectOption opt = new SelectOption();
                opt.DataType = SelectDataType.TYPE_OBJECT;
                opt.LayerCtrl = SelectLayerControl.LC_SELECTABLE;
                opt.SelMode = SelectMode.MODE_SINGLE;
                SelectSet sltSet = lay.Select(filter, true, ctrl.Transformation, opt);

                //重新选择要素
                SelectSet appSltSet = ctrl.ActiveMap.GetSelectSet();
                // The map's selection is cleared first and then replaced by the query result, so
                // earlier selections are not kept.
                appSltSet.Clear();
                appSltSet.Union(sltSet, UnionMode.UnionMode_Instead);

                //写操作时间
                if (sltSet != null)
                {
                    #region 写操作时间

                    DateTime begintime = new DateTime(DateTime.Now.Ticks);
                    InitPlugin.SetKeyValue(
                        Resources.String_SelectElement,
                          "[" + Resources.String_SelectByAttribute + "]:"
                         + DateTime.Now.ToString()
                         + ":"
                         + Resources.String_Begining + Resources.String_SelectByAttribute + Resources.String_Operation + "\r\n");
                    #endregion

                    //闪烁显示
                    List<SelectSetItem> setItems = sltSet.Get();
                    // Every selected feature is flashed, and the first id found is remembered for
                    // centring the view.
                    if (setItems != null && setItems.Count > 0) //如果有选择要素，则跳到第一个要素
                    {
                        long firstId = -1;
                        foreach (SelectSetItem si in setItems)
                        {
                            foreach (long id in si.IDList)
                            {
                                //闪烁要素
                                ctrl.StartFlash(si.Layer, id, 500, 6, 5);
                                // -1 marks that no id has been seen yet, so only the first id met
                                // in layer-then-id order is kept.
                                if (firstId == -1)
                                {
                                    firstId = id;
                                }
                            }
                        }
                        if (firstId != -1)
                        {
                            // The first feature's rectangle is converted from layer to display
                            // coordinates, and the view jumps to its centre. Example: X 100–300
                            // and Y 50–150 give the point (200, 100).
                            Rect rect = CoordinateTran.LpToDp(ctrl.Transformation, lay, vectorCls.GetRect(firstId));
                            ctrl.JumpTo(new Dot((rect.XMin + rect.XMax) / 2, (rect.YMin + rect.YMax) / 2));
                        }
                    }

                    #region 写操作时间

                    DateTime endtime = new DateTime(DateTime.Now.Ticks);
                    TimeSpan timeSpan = endtime.Subtract(begintime);
                    TimeSpan duration = timeSpan.Duration();
                    string formatTime = InitPlugin.FormatTime(duration);
                    InitPlugin.SetKeyValue(Resources.String_SelectElement,
                        "[" + Resources.String_SelectByAttribute + "]:"
                         + DateTime.Now.ToString()
                         + ":"
                         + Resources.String_OperationFinishTimes
                         + formatTime + "\r\n");
                    #endregion
                }

                result = true;
            }
            return result;
        }

        #endregion

    }


}
