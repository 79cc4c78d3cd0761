/*
 * Map tool that selects features with an inner SelectTool and then opens the UpdateLayerNo dialog
 * for the IDs selected in the first layer. Selections flash on the map and are reported through
 * StateChanged. The copy, cut and paste hotkeys wrap the active map's selection in DataEditOper
 * objects stored in the "AtomCopyDataEditOper" and "AtomCutDataEditOper" AppDomain slots. Cut
 * features are erased from the display right away but deleted only when pasted. Mouse input is
 * forwarded to the SelectTool, and the tool's activate, deactivate, cancel and post-refresh events
 * start, pause, cancel or redraw it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using System.Windows.Forms;
using RalteTec.GISControl.IATool;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    public class UpdateLayerNoSelectTool : GISBasTool
    {
        #region 属性

        /// <summary>
        /// 工具状态改变事件
        /// </summary>
        public event ToolStateChangedHandler StateChanged;

        /// <summary>
        /// Every edit, flash, cursor change and hotkey lookup goes through this control. SelSet
        /// returns null while it or its active map is missing.
        /// </summary>
        private MapControl mapCtrl = null;
        /// <summary>
        /// The inner tool that does the picking. Its Selected event drives selTool_Selected.
        /// </summary>
        private SelectTool selTool = null;
        /// <summary>
        /// Overwritten by the constructor argument. It also forms the low part of SubType.
        /// </summary>
        private SelectDataType dataType = SelectDataType.Insidious;

        #endregion

        #region 构造函数

        /// <summary>
        /// Uses rectangle selection. The other constructor is the same except that the caller
        /// chooses the SelectType.
        /// </summary>
        public UpdateLayerNoSelectTool(MapControl control, Transformation trans, SelectDataType dataType)
        {
            this.mapCtrl = control;
            this.dataType = dataType;

            SelectOption selOpt = new SelectOption();

            //选择数据的类型
            selOpt.DataType = dataType;

            //选择模式为“选择图层”
            //也就是选择匹配的图层，然后在图层内进行搜索
            selOpt.SelMode = SelectMode.SelectLayer;

            //只选择可选择的图层和可见图层
            selOpt.LayerCtrl = SelectLayerControl.CanSelect;

            //合并选择
            selOpt.UnMode = UnionMode.Union;

            //构造选择工具
            selTool = new SelectTool(control, SelectType.Rect, selOpt, SpaQueryMode.Inside, trans);

            //选择事件
            selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);
            //激活事件
            this.Active += new ToolEventHandler(SelectData_Active);
            //不激活事件
            this.Unactive += new ToolEventHandler(SelectData_Unactive);
            //取消事件
            this.Cancel += new ToolEventHandler(SelectData_Cancel);
            //刷新之前事件
            this.PreRefresh += new ToolEventHandler(SelectData_PreRefresh);
            //刷新之后事件
            this.PostRefresh += new ToolEventHandler(SelectData_PostRefresh);
        }

        public UpdateLayerNoSelectTool(MapControl control, Transformation trans, SelectDataType dataType, SelectType selType)
        {
            this.mapCtrl = control;
            this.dataType = dataType;

            SelectOption selOpt = new SelectOption();

            //选择数据的类型
            selOpt.DataType = dataType;

            //选择模式为“选择图层”
            //也就是选择匹配的图层，然后在图层内进行搜索
            selOpt.SelMode = SelectMode.SelectLayer;

            //只选择可选择的图层和可见图层
            selOpt.LayerCtrl = SelectLayerControl.CanSelect;

            //合并选择
            selOpt.UnMode = UnionMode.Union;

            //构造选择工具
            selTool = new SelectTool(control, selType, selOpt, SpaQueryMode.Inside, trans);

            //选择事件
            selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);
            //激活事件
            this.Active += new ToolEventHandler(SelectData_Active);
            //不激活事件
            this.Unactive += new ToolEventHandler(SelectData_Unactive);
            //取消事件
            this.Cancel += new ToolEventHandler(SelectData_Cancel);
            //刷新之前事件
            this.PreRefresh += new ToolEventHandler(SelectData_PreRefresh);
            //刷新之后事件
            this.PostRefresh += new ToolEventHandler(SelectData_PostRefresh);
        }

        #endregion

        #region 内部方法

        #region 选择集

        /// <summary>
        /// 选择集
        /// </summary>
        private SelectSet SelSet
        {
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

        #endregion

        #region 内部方法---表格数据的复制、剪切、粘贴

        /// <summary>
        /// 复制要素数据
        /// </summary>
        /// <param name="selSet"></param>
        private void CopySet(SelectSet selSet)
        {
            // A null set or an empty list does nothing and leaves both clipboard slots as they
            // were.
            if (selSet != null)
            {
                List<SelectSetItem> selLst = selSet.Get();
                if (selLst != null && selLst.Count > 0)
                {
                    // Start and End wrap the copy as one named step in the map's edit history.
                    this.mapCtrl.EditHistory.Start(this.ToString());
                    DataEditOper deo = new DataEditOper(selSet, this.mapCtrl.EditHistory);
                    deo.Copy();

                    #region 记录到全局变量

                    AppDomain.CurrentDomain.SetData("AtomCopyDataEditOper", deo);
                    // Clearing the cut slot means the next paste duplicates these features and
                    // deletes nothing.
                    AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", null);
                    if (StateChanged != null)
                    {
                        StateChanged(this, selSet);
                    }
                    #endregion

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
            if (this.mapCtrl != null)
            {
                // Stops flashing, then draws each listed feature in ClearElement mode to take it
                // off the display. The features stay in their layers.
                this.mapCtrl.EndFlash();
            }
            if (selLst != null)
            {
                int id = 0;
                TransParam sourSourceSRef = null;
                foreach (SelectSetItem selItem in selLst)
                {
                    // Items without a layer or an ID list are skipped.
                    if (selItem.Layer == null || selItem.IDList == null)
                    {
                        continue;
                    }
                    foreach (long elemID in selItem.IDList)
                    {
                        //这里不可以将elemID直接转换为int类型的，必须先将elemID转换为int的id
                        id = (int)(elemID);
                        // SetSourceSRef returns a TransParam, which is handed back to
                        // ResumeSourceSRef after each draw. The per-layer change therefore does
                        // not outlast that one draw.
                        sourSourceSRef = OperTransformation.SetSourceSRef(this.mapCtrl.Transformation, selItem.Layer);
                        EditXORDraw.DrawElem(this.mapCtrl.Display, selItem.Layer, id, EditDrawMode.ClearElement, true);
                        OperTransformation.ResumeSourceSRef(sourSourceSRef);
                    }
                }
            }
        }

        /// <summary>
        /// 剪切要素数据
        /// </summary>
        /// <param name="selSet"></param>
        private void CutData(SelectSet selSet)
        {
            if (selSet != null)
            {
                List<SelectSetItem> selLst = selSet.Get();
                if (selLst != null && selLst.Count > 0)
                {
                    this.mapCtrl.EditHistory.Start(this.ToString());
                    DataEditOper deo = new DataEditOper(selSet, this.mapCtrl.EditHistory);
                    // Uses the list returned by Copy to erase the cut features from the display.
                    // They remain in their layers until OnKeyDown pastes them with delete set.
                    this.RefreshData(deo.Copy());

                    #region 记录到全局变量

                    AppDomain.CurrentDomain.SetData("AtomCopyDataEditOper", null);
                    // Only the cut slot is filled, so the next paste moves these features rather
                    // than duplicating an earlier copy.
                    AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", deo);
                    if (StateChanged != null)
                    {
                        StateChanged(this, selSet);
                    }

                    #endregion

                    this.mapCtrl.EditHistory.End();
                }
            }
        }
        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="selLst"></param>
        private void DrawElems(List<SelectSetItem> selLst)
        {
            // Draws features in ToDisplay mode. A null list, which PasteData leaves for a kind
            // with no target layer, draws nothing.
            if (selLst != null)
            {
                int id = 0;
                TransParam sourSourceSRef = null;
                foreach (SelectSetItem selItem in selLst)
                {
                    if (selItem.Layer == null || selItem.IDList == null)
                    {
                        continue;
                    }
                    foreach (long elemID in selItem.IDList)
                    {
                        //这里不可以将elemID直接转换为int类型的，必须先将elemID转换为int的id
                        id = (int)(elemID);
                        sourSourceSRef = OperTransformation.SetSourceSRef(this.mapCtrl.Transformation, selItem.Layer);
                        EditXORDraw.DrawElem(this.mapCtrl.Display, selItem.Layer, id, EditDrawMode.ToDisplay, true);
                        OperTransformation.ResumeSourceSRef(sourSourceSRef);
                    }
                }
            }
        }

        /// <summary>
        /// 得到需要粘贴的图层
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            MapLayer layer = null;
            Map map = null;
            if (this.mapCtrl != null)
            {
                map = this.mapCtrl.ActiveMap;
                if (map != null)
                {
                    // Takes the first editable layer of the requested kind that is selectable and
                    // visible. Returns null when the map control, the active map or any such layer
                    // is missing.
                    List<MapLayer> layers = map.GetEditLayer(dataType, SelectLayerControl.CanSelectVisible);
                    if (layers != null && layers.Count > 0)
                    {
                        layer = layers[0];
                    }
                }
            }
            return layer;
        }
        /// <summary>
        /// 粘贴要素数据
        /// </summary>
        /// <param name="deo"></param>
        private void PasteData(DataEditOper deo, bool delete)
        {
            // A null operation, such as an empty clipboard slot, does nothing, so OnKeyDown can
            // call this for both slots.
            if (deo != null)
            {
                //创建

                this.mapCtrl.EditHistory.Start(this.ToString());
                List<SelectSetItem> selLstP = null;
                List<SelectSetItem> selLstL = null;
                List<SelectSetItem> selLstA = null;
                List<SelectSetItem> selLstT = null;
                // Each geometry kind pastes into its own target layer. Example: if only a point
                // layer and a region layer qualify, layerL and layerT are null, so selLstL and
                // selLstT stay null and no line or text features are pasted.
                MapLayer layerP = this.GetAcitveLayer(EditLayerType.APoint);
                MapLayer layerL = this.GetAcitveLayer(EditLayerType.ALine);
                MapLayer layerA = this.GetAcitveLayer(EditLayerType.ARegion);
                MapLayer layerT = this.GetAcitveLayer(EditLayerType.AText);
                if (layerP != null)
                {
                    selLstP = deo.Paste(layerP);
                }
                if (layerL != null)
                {
                    selLstL = deo.Paste(layerL);
                }
                if (layerA != null)
                {
                    selLstA = deo.Paste(layerA);
                }
                if (layerT != null)
                {
                    selLstT = deo.Paste(layerT);
                }
                //删除
                if (delete)
                {
                    // For a cut the source features are deleted after pasting, inside the same
                    // history step, so one undo reverts the whole move. Only the kinds that found
                    // a layer above were pasted, so features of a kind with no layer stay.
                    SelectSet pastedSet = new SelectSet();
                    foreach (SelectSetItem sst in deo.Copy())
                    {
                        // A layer that is not a VectorLayer gets Unknown, which matches none of
                        // the cases below, so its features are never deleted.
                        RalteTec.GeoObjects.GeomType type = sst.Layer is VectorLayer ? ((VectorLayer)sst.Layer).GeometryType : RalteTec.GeoObjects.GeomType.Unknown;
                        if ((type == RalteTec.GeoObjects.GeomType.enmPoint && layerP != null) || (type == RalteTec.GeoObjects.GeomType.enmLine && layerL != null)
                            || (type == RalteTec.GeoObjects.GeomType.enmRegion && layerA != null) || (type == RalteTec.GeoObjects.GeomType.enmTxtAnno && layerT != null))
                        {
                            pastedSet.Append(sst.Layer, sst.IDList);
                        }
                    }
                    new DataEditOper(pastedSet, this.mapCtrl.EditHistory).Delete();
                }
                this.mapCtrl.EditHistory.End();
                // When TryRefresh returns zero or less, the pasted features of each kind are drawn
                // directly and the selection tool redraws its own graphics through PostRefresh.
                if (this.mapCtrl.TryRefresh() <= 0)
                {
                    this.DrawElems(selLstP);
                    this.DrawElems(selLstL);
                    this.DrawElems(selLstA);
                    this.DrawElems(selLstT);
                    this.selTool.PostRefresh();
                }
            }
        }
        #endregion

        #region 内部方法---选择工具监听事件

        /// <summary>
        /// 激活事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_Active(object sender, ToolEventArgs e)
        {
            // Stops flashing, sets the arrow cursor and starts the selection tool, then flashes
            // the current selection set again.
            this.mapCtrl.EndFlash();
            this.mapCtrl.Cursor = MyCursors.Arrow;
            this.selTool.Start();
            this.mapCtrl.FlashSelectSet();
        }

        /// <summary>
        /// 不激活事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_Unactive(object sender, ToolEventArgs e)
        {
            this.mapCtrl.Cursor = Cursors.Default;
            // Pauses the selection tool instead of cancelling it. Cancel reaches it only through
            // the tool's own Cancel event.
            this.selTool.Pause();
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_Cancel(object sender, ToolEventArgs e)
        {
            this.selTool.Cancel();
        }

        /// <summary>
        /// 刷新之前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 刷新之后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_PostRefresh(object sender, ToolEventArgs e)
        {
            this.selTool.PostRefresh();
        }

        /// <summary>
        /// 选择之后处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void selTool_Selected(object sender, SelectEventArgs e)
        {
            // A null set returns early, so StateChanged is not raised for it.
            if (e.SelSet == null)
            {
                return;
            }
            List<SelectSetItem> items = e.SelSet.Get();
            if (items != null && items.Count > 0)
            {
                this.mapCtrl.EndFlash();
                //点选时选择集中只能有一个要素
                //处理海量文本，选择集内可能有例如1个面要素，若干个点要素，应该选择面要素，而不是点要素
                if (e.IsPoint && CommMethods.GetSelectCount(e.SelSet) > 1)
                {
                    MapLayer mapLayer;
                    long elemID = -1;
                    // SingleSelect narrows the set to one layer and one ID, and only that feature
                    // flashes. When it returns false, nothing flashes.
                    if (RalteTec.MapEditor.CommMethods.SingleSelect(e.SelSet, this.mapCtrl, true, out mapLayer, out elemID))
                    {
                        this.mapCtrl.StartFlash(mapLayer, elemID, 500, 6, 5);
                    }
                }
                else
                {
                    // Otherwise every ID of every item flashes with the same arguments.
                    foreach (SelectSetItem item in items)
                    {
                        foreach (long id in item.IDList)
                        {
                            this.mapCtrl.StartFlash(item.Layer, id, 500, 6, 5);
                        }
                    }
                }
            }
            if (this.StateChanged != null)
            {
                this.StateChanged(this, e.SelSet);
            }
            {
                {
                    {
                        // Only the first item is used. Its IDs fill an ObjectIDs list, and the
                        // UpdateLayerNo dialog opens modally on its layer cast to VectorLayer,
                        // which is null for other layer kinds. Example: three features selected in
                        // one layer and one in another give a dialog over the first layer's three
                        // IDs.
                        if (items != null && items.Count > 0)
                        {
                            RalteTec.GeoObjects.Geometry.ObjectIDs objIds = new RalteTec.GeoObjects.Geometry.ObjectIDs();
                            RalteTec.GeoObjects.Geometry.ObjectID objId = new RalteTec.GeoObjects.Geometry.ObjectID();
                            for (int i = 0; i < items[0].IDList.Count; i++)
                            {
                                objId.Int64Val = items[0].IDList[i];
                                objIds.Append(objId);
                            }
                            UpdateLayerNo updateLayerNoDlg = new UpdateLayerNo((items[0].Layer) as VectorLayer, objIds);
                            updateLayerNoDlg.ShowDialog();
                            // ShowDialog blocks until the dialog closes, so flashing from this
                            // selection ends only after the user is done with the dialog.
                            this.mapCtrl.EndFlash();
                        }
                    }
                }
            }
        }

        #endregion

        #endregion

        #region IATool 成员

        /// <summary>
        /// 左键按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // A left press empties the active map's selection and stops flashing before the press
            // reaches the selection tool. Because of this, the Union mode set in the constructor
            // merges each new left-button selection into an empty set. Other buttons keep the
            // selection.
            if (this.mapCtrl != null && this.mapCtrl.ActiveMap != null && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.mapCtrl.ActiveMap.GetSelectSet().Clear();
                this.mapCtrl.EndFlash();
            }
            this.selTool.OnMouseDown(sender, e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Puts the arrow cursor back after the selection tool has handled the press.
                this.mapCtrl.Cursor = MyCursors.Arrow;
            }
            return 0;
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            this.selTool.OnMouseMove(sender, e);
            return 0;
        }

        /// <summary>
        /// 鼠标左键弹起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            this.selTool.OnMouseUp(sender, e);
            return 0;
        }

        /// <summary>
        /// 右键弹起事件
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }
        /// <summary>
        /// 按键按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int reVal = 0;

            // The key is checked against the map control's hotkey manager. The branches are
            // exclusive, so a key triggers at most one of copy, cut or paste.
            HotKeyHelp hotKeyHelp = new HotKeyHelp(this.mapCtrl.HotKeyManage);

            if (hotKeyHelp.IsHotKey(hotKeyHelp.UniversalEditGroup.CopyFunc, e))//复制
            {
                this.CopySet(this.SelSet);
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.UniversalEditGroup.CutFunc, e))//剪切
            {
                this.CutData(this.SelSet);
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.UniversalEditGroup.PasteFunc, e))//粘贴
            {
                // Reads both slots. CopySet and CutData each clear the other slot, and PasteData
                // ignores a null operation.
                DataEditOper copyDeo = AppDomain.CurrentDomain.GetData("AtomCopyDataEditOper") as DataEditOper;
                DataEditOper cutDeo = AppDomain.CurrentDomain.GetData("AtomCutDataEditOper") as DataEditOper;
                this.PasteData(copyDeo, false);
                this.PasteData(cutDeo, true);
                // Clearing the cut slot makes a cut paste only once, since its source features
                // were just deleted. A copy stays in its slot and can be pasted again.
                AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", null);

                if (StateChanged != null)
                {
                    StateChanged(this, null);
                }
            }

            return reVal;
        }

        /// <summary>
        /// 按键松开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }


        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }


        /// <summary>
        /// 滚轮滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }


        /// <summary>
        /// 子类型
        /// </summary>
        public override int SubType
        {
            get
            {
                // Packs both values into one number: the selection tool's SubType times 1000, plus
                // the data type. Example: a data type of 2 and a SubType of 3 give 3002. The two
                // parts stay separable only while (int)dataType is between 0 and 999.
                int subType = (int)this.dataType + this.selTool.SubType * 1000;
                return subType;
            }
        }

        #endregion
    }
}
