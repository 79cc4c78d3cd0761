/*
 * Copies selected features of the active layer by dragging them. A first left click or drag
 * selects features, moving the mouse drags an XOR preview of them, and a second left click pastes
 * copies shifted by the dragged offset; those copies then become the selection for further copies.
 * The base point (beforeMoveX/Y) and the current point (movingX/Y) are both in map coordinates,
 * and their difference is the offset used by every preview draw and by CopyData. Because the
 * preview is drawn in XOR mode, each change first redraws the old image to erase it and then draws
 * the new one. PreRefresh and PostRefresh do the same around a repaint. For point data a second
 * select tool also picks annotations, and its result is merged with the point selection.
 */
namespace RalteTec.MapEditor
{
    using RalteTec.GeoMap.EditUtility;
    using RalteTec.GeoObjects.Geometry;
    using RalteTec.GeoObjects.SpatialRef;
    using RalteTec.GISControl;
    using RalteTec.GISControl.IATool;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Map tool whose behaviour switches on whether the active map's selection is empty: with no
    /// selection, mouse input goes to the select tools; with a selection, it moves the preview or
    /// pastes copies.
    /// </summary>
    public class SymCopyTool : GISBasTool
    {
        private MapControl mapCtrl;
        private RalteTec.GeoMap.Transformation trans;
        private SelectTool selectTool;
        /// <summary>
        /// Second select tool, created only when the data type is POINT, that selects annotations;
        /// every use checks it for null.
        /// </summary>
        private SelectTool selTool1;
        private SnapTool snapTool;
        /// <summary>
        /// Base point of the current drag in map coordinates, set where the selection was made or
        /// where the last copy was placed.
        /// </summary>
        private double beforeMoveX = 0.0;
        private double beforeMoveY = 0.0;
        /// <summary>
        /// Current point of the drag in map coordinates; (movingX - beforeMoveX, movingY -
        /// beforeMoveY) is the offset of the XOR preview now on screen, so it must change only
        /// between an erase draw and a redraw.
        /// </summary>
        private double movingX = 0.0;
        private double movingY = 0.0;
        private RalteTec.GeoMap.SelectDataType dataType;
        private AddDataHandler addDataHandler;
        /// <summary>
        /// Items of the last selection made by selectTool, kept so that selTool1_Selected can merge
        /// them into an annotation selection; they are disposed before being replaced.
        /// </summary>
        private List<RalteTec.GeoMap.SelectSetItem> pntSelSetLst;

        /// <summary>
        /// When trans is null the control's own transformation is used. Select tools are built only
        /// if an active map exists at construction time, so the tool has no select tool if it is
        /// created before a map is opened.
        /// </summary>
        public SymCopyTool(MapControl control, RalteTec.GeoMap.Transformation trans, RalteTec.GeoMap.SelectDataType dataType)
        {
            this.mapCtrl = control;
            this.dataType = dataType;
            this.snapTool = new SnapTool(this.mapCtrl, null);
            this.trans = trans;
            if ((trans == null) && (this.mapCtrl != null))
            {
                this.trans = this.mapCtrl.Transformation;
            }
            if ((this.mapCtrl != null) && (this.mapCtrl.ActiveMap != null))
            {
                // Registers the active map's handle with the edit history before any edit the tool
                // records.
                this.mapCtrl.EditHistory.AppendDevEnv(this.mapCtrl.ActiveMap.Handle);
                // Selects on the active layer only, with the union mode set to Or, and with the
                // option's data type taken from the constructor argument.
                RalteTec.GeoMap.SelectOption option = new RalteTec.GeoMap.SelectOption {
                    DataType = dataType,
                    LayerCtrl = RalteTec.GeoMap.SelectLayerControl.ActiveLayer,
                    SelMode = RalteTec.GeoMap.SelectMode.SelFirst,
                    UnMode = RalteTec.GeoMap.UnionMode.Or
                };
                this.selectTool = new SelectTool(this.mapCtrl, SelectType.SELECT, option, RalteTec.GeoDataBase.SpaQueryMode.Intersection, this.trans);
                this.selectTool.Selected += new SelectTool.SelectHandler(this.selectTool_Selected);
                this.SupportPntAnn();
            }
            // The lifecycle handlers are hooked even without an active map, so they run (and
            // dereference selectTool) whatever the state at construction.
            base.Active += new GeoMap.ToolEventHandler(this.CopyTool_Active);
            base.Unactive += new GeoMap.ToolEventHandler(this.CopyTool_Unactive);
            base.Cancel += new GeoMap.ToolEventHandler(this.CopyTool_Cancel);
            base.PreRefresh += new GeoMap.ToolEventHandler(this.CopyTool_PreRefresh);
            base.PostRefresh += new GeoMap.ToolEventHandler(this.CopyTool_PostRefresh);
        }

        /// <summary>
        /// Copies every layer/ID pair of srsSet into desSet one ID at a time, so a source item with
        /// IDs {4, 9} becomes two Append calls. Each source item is disposed after use, including
        /// items skipped for a null layer or ID list, so srsSet's items must not be used
        /// afterwards.
        /// </summary>
        private void CombineSelSet(RalteTec.GeoMap.SelectSet srsSet, RalteTec.GeoMap.SelectSet desSet)
        {
            if ((srsSet != null) && (desSet != null))
            {
                List<RalteTec.GeoMap.SelectSetItem> list = srsSet.Get();
                if (list != null)
                {
                    foreach (RalteTec.GeoMap.SelectSetItem item in list)
                    {
                        List<long> idList;
                        if ((item.Layer != null) && (item.IDList != null))
                        {
                            foreach (long id in item.IDList)
                            {
                                idList = new List<long> {
                                    id
                                };
                                desSet.Append(item.Layer, idList);
                            }
                        }
                        item.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same merge as the overload above, but the items belong to the caller and are not
        /// disposed; DisposePntSelSet releases them later.
        /// </summary>
        private void CombineSelSet(List<RalteTec.GeoMap.SelectSetItem> srsSet, RalteTec.GeoMap.SelectSet desSet)
        {
            if ((srsSet != null) && (desSet != null))
            {
                foreach (RalteTec.GeoMap.SelectSetItem item in srsSet)
                {
                    List<long> idList;
                    if ((item.Layer != null) && (item.IDList != null))
                    {
                        foreach (long id in item.IDList)
                        {
                            idList = new List<long> {
                                id
                            };
                            desSet.Append(item.Layer, idList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Duplicates the current selection and shifts the copies by (offsetX, offsetY). Copy and
        /// Paste run inside one edit-history block; the pasted items are gathered into desSet and
        /// moved as a group. Subscribers are told through AddDataEvent, passing the selection,
        /// before that selection is emptied. Finally the selection is refilled with the copies, so
        /// the next drag starts from them. Nothing happens if the active layer has no edit layer of
        /// the type matching dataType.
        /// </summary>
        private void CopyData(double offsetX, double offsetY)
        {
            if (this.SelSet != null)
            {
                List<RalteTec.GeoMap.SelectSetItem> list = this.SelSet.Get();
                if (((list != null) && (list.Count > 0)) && ((this.mapCtrl != null) && (this.mapCtrl.ActiveMap != null)))
                {
                    List<RalteTec.GeoMap.MapLayer> editLayers = this.mapCtrl.ActiveMap.GetEditLayer(CommMethods.GetEditLayerType(this.dataType, true), RalteTec.GeoMap.SelectLayerControl.ActiveLayer);
                    if ((editLayers != null) && (editLayers.Count > 0))
                    {
                        // The block is closed before the move below, so the move is recorded
                        // through a separate DataEditOper on the same history.
                        this.mapCtrl.EditHistory.Start(base.ToString());
                        DataEditOper oper = new DataEditOper(this.SelSet, this.mapCtrl.EditHistory);
                        oper.Copy();
                        List<RalteTec.GeoMap.SelectSetItem> pasted = oper.Paste(null);
                        this.mapCtrl.EditHistory.End();
                        RalteTec.GeoMap.SelectSet desSet = new RalteTec.GeoMap.SelectSet();
                        if (pasted != null)
                        {
                            foreach (RalteTec.GeoMap.SelectSetItem item in pasted)
                            {
                                desSet.Append(item.Layer, item.IDList);
                            }
                        }
                        DataEditOper moveOper = new DataEditOper(desSet, this.mapCtrl.EditHistory);
                        moveOper.Move(new Dot(offsetX, offsetY), true, this.trans);
                        if (this.addDataHandler != null)
                        {
                            this.addDataHandler(new SelectEventArgs(true, false, this.SelSet));
                        }
                        // Emptying the selection here means the copies appended at the end are the
                        // only selected items.
                        this.SelSet.Clear();
                        // When TryRefresh reports no refresh (zero or less), no PostRefresh
                        // repaint will show the copies, so each new feature is highlighted
                        // directly. The source reference is switched per layer and restored after
                        // that layer's IDs are drawn.
                        if (this.mapCtrl.TryRefresh() <= 0)
                        {
                            pasted = desSet.Get();
                            if (pasted != null)
                            {
                                foreach (RalteTec.GeoMap.SelectSetItem selItem in pasted)
                                {
                                    if ((selItem.Layer != null) && (selItem.IDList != null))
                                    {
                                        TransParam transParam = OperTransformation.SetSourceSRef(this.trans, selItem.Layer);
                                        foreach (long num in selItem.IDList)
                                        {
                                            // The ID passes through int before being widened back
                                            // to long for DrawElem.
                                            int id = (int) num;
                                            EditXORDraw.DrawElem(this.mapCtrl.Display, selItem.Layer, (long) id, EditDrawMode.Highlight, true);
                                        }
                                        OperTransformation.ResumeSourceSRef(transParam);
                                    }
                                }
                            }
                        }
                        // Re-reads desSet because the list from Paste was replaced above when the
                        // highlight branch ran.
                        pasted = desSet.Get();
                        if (pasted != null)
                        {
                            foreach (RalteTec.GeoMap.SelectSetItem newItem in pasted)
                            {
                                this.SelSet.Append(newItem.Layer, newItem.IDList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On activation, ends any flash, restarts both select tools, flashes the existing
        /// selection and drops stored point items. It then checks whether the active layer has any
        /// edit layer of any type; if it does not, it shows a message and clears the map's tool so
        /// this tool does not stay active.
        /// </summary>
        private void CopyTool_Active(object sender, GeoMap.ToolEventArgs e)
        {
            this.mapCtrl.EndFlash();
            if (this.selectTool != null)
            {
                this.selectTool.Start();
            }
            if (this.selTool1 != null)
            {
                this.selTool1.Start();
            }
            this.mapCtrl.FlashSelectSet();
            this.DisposePntSelSet();
            this.mapCtrl.Cursor = MyCursors.Cross;
            bool flag = false;
            if ((this.mapCtrl != null) && (this.mapCtrl.ActiveMap != null))
            {
                RalteTec.GeoMap.Map activeMap = this.mapCtrl.ActiveMap;
                if (activeMap != null)
                {
                    List<RalteTec.GeoMap.MapLayer> list = activeMap.GetEditLayer(RalteTec.GeoMap.EditLayerType.All, RalteTec.GeoMap.SelectLayerControl.ActiveLayer);
                    if ((list != null) && (list.Count > 0))
                    {
                        flag = true;
                    }
                }
            }
            if (!flag)
            {
                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_NoEditableLayerC);
                this.mapCtrl.SetBasTool(null);
            }
        }

        /// <summary>
        /// Cancels both select tools and releases the stored point items; the drag offset and the
        /// selection are left as they are.
        /// </summary>
        private void CopyTool_Cancel(object sender, GeoMap.ToolEventArgs e)
        {
            this.selectTool.Cancel();
            this.DisposePntSelSet();
            if (this.selTool1 != null)
            {
                this.selTool1.Cancel();
            }
        }

        /// <summary>
        /// Redraws the XOR preview at the current offset after a repaint, matching the erase done
        /// in CopyTool_PreRefresh. Without this, a repaint would leave no preview, and the next
        /// move's erase draw would make one appear instead.
        /// </summary>
        private void CopyTool_PostRefresh(object sender, GeoMap.ToolEventArgs e)
        {
            this.selectTool.PostRefresh();
            this.snapTool.PostRefresh();
            if (this.selTool1 != null)
            {
                this.selTool1.PostRefresh();
            }
            if (this.IsHasSelected())
            {
                // The map's SRSInfo, or null without an active map, is the source reference while
                // drawing, and ResumeSourceSRef restores the previous one afterwards; every XOR
                // draw in this class follows this set/draw/restore order.
                RalteTec.GeoObjects.SpatialRef.SRefData srsInfo = null;
                if (this.mapCtrl.ActiveMap != null)
                {
                    srsInfo = this.mapCtrl.ActiveMap.SRSInfo;
                }
                TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                draw.Begin(IntPtr.Zero);
                draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                draw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(transParam);
            }
        }

        /// <summary>
        /// Erases the XOR preview before a repaint by drawing it once more at the same offset;
        /// PostRefresh draws it back afterwards.
        /// </summary>
        private void CopyTool_PreRefresh(object sender, GeoMap.ToolEventArgs e)
        {
            if (this.IsHasSelected())
            {
                RalteTec.GeoObjects.SpatialRef.SRefData srsInfo = null;
                if (this.mapCtrl.ActiveMap != null)
                {
                    srsInfo = this.mapCtrl.ActiveMap.SRSInfo;
                }
                TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                draw.Begin(IntPtr.Zero);
                draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                draw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(transParam);
            }
        }

        /// <summary>
        /// Restores the default cursor, releases stored point items and pauses, rather than
        /// cancels, both select tools, so CopyTool_Active can start them again.
        /// </summary>
        private void CopyTool_Unactive(object sender, GeoMap.ToolEventArgs e)
        {
            this.mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;
            this.DisposePntSelSet();
            if (this.selectTool != null)
            {
                this.selectTool.Pause();
            }
            if (this.selTool1 != null)
            {
                this.selTool1.Pause();
            }
        }

        /// <summary>
        /// Disposes every stored item and empties the list but keeps the list object; it is a no-op
        /// before the first selection.
        /// </summary>
        private void DisposePntSelSet()
        {
            if (this.pntSelSetLst != null)
            {
                foreach (RalteTec.GeoMap.SelectSetItem item in this.pntSelSetLst)
                {
                    item.Dispose();
                }
                this.pntSelSetLst.Clear();
            }
        }

        /// <summary>
        /// Returns the map's projection transform when projection transformation is on, otherwise
        /// its SRSInfo, and null without an active map; OnKeyDown uses it to measure the
        /// selection's extent.
        /// </summary>
        private RalteTec.GeoObjects.SpatialRef.SRefData GetRefData()
        {
            RalteTec.GeoObjects.SpatialRef.SRefData projTrans = null;
            RalteTec.GeoMap.Map activeMap = this.mapCtrl.ActiveMap;
            if (activeMap != null)
            {
                projTrans = activeMap.IsProjTrans ? activeMap.GetProjTrans() : activeMap.SRSInfo;
            }
            return projTrans;
        }

        /// <summary>
        /// True only when a selection set exists and CommMethods counts more than zero selected
        /// items in it.
        /// </summary>
        private bool IsHasSelected()
        {
            bool flag = false;
            if (this.SelSet != null)
            {
                flag = CommMethods.GetSelectCount(this.SelSet) > 0;
            }
            return flag;
        }

        /// <summary>
        /// Context-menu requests are consumed without action; right clicks are handled in
        /// OnMouseDown.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        /// <summary>
        /// Handles hotkeys looked up through the control's hotkey manager; the first matching
        /// hotkey wins, and every key is then passed to the snap tool.
        /// </summary>
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int num = 0;
            RalteTec.GeoObjects.SpatialRef.SRefData srsInfo = null;
            if (this.mapCtrl.ActiveMap != null)
            {
                srsInfo = this.mapCtrl.ActiveMap.SRSInfo;
            }
            HotKeyHelp help = new HotKeyHelp(this.mapCtrl.HotKeyManage);
            // Accurate input: opens a dialog seeded with the centre of the selection's bounding
            // rectangle, for example XMin 10 and XMax 30 give X = 20, and on OK copies the
            // selection by the entered offset.
            if (help.IsHotKey(help.InputEditGroup.AccurateInput, e))
            {
                if (this.IsHasSelected())
                {
                    DataEditOper oper = new DataEditOper(this.SelSet, this.mapCtrl.EditHistory);
                    Rect rect = oper.GetRect(this.mapCtrl.ActiveMap.IsProjTrans, this.GetRefData());
                    if (rect != null)
                    {
                        using (MoveItem item = new MoveItem(new Dot((rect.XMax + rect.XMin) / 2.0, (rect.YMax + rect.YMin) / 2.0)))
                        {
                            if (System.Windows.Forms.DialogResult.OK == item.ShowDialog())
                            {
                                TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                                EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                                draw.Begin(IntPtr.Zero);
                                // Erases the preview at the old offset; the moving point is then
                                // set to base plus the entered offset so the fields match the copy
                                // being made.
                                draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                                this.movingX = this.beforeMoveX + item.OffsetX;
                                this.movingY = this.beforeMoveY + item.OffsetY;
                                draw.EndNoBlt();
                                OperTransformation.ResumeSourceSRef(transParam);
                                this.CopyData(item.OffsetX, item.OffsetY);
                                // CopyData has just made the copies the selection; clearing it
                                // here means a typed copy is not followed by dragging, and the
                                // next left click starts a new selection.
                                this.SelSet.Clear();
                                this.mapCtrl.Cursor = MyCursors.Cross;
                            }
                        }
                    }
                }
            }
            else if (help.IsHotKey(help.InputEditGroup.Cancel, e))
            {
                // The cancel hotkey acts like a right click, which erases the preview, resets the
                // offset and empties the selection; the synthetic event's coordinates are not read
                // on that path.
                this.OnMouseDown(sender, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, 0, 0, 120));
            }
            else if (help.IsHotKey(help.InputEditGroup.Exit, e))
            {
                this.OnMouseDown(sender, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, 0, 0, 120));
                // Exit does the same reset and then removes the tool from the map control.
                this.mapCtrl.SetBasTool(null);
            }
            else if (help.IsHotKey(help.MoveEditGroup.StepMoveL, e))
            {
                // Step keys nudge the preview by 1.0 map unit: erase at the old offset, change the
                // moving point, draw at the new one. Nothing is copied until a left click or
                // accurate input.
                if ((this.SelSet != null) && (this.SelSet.Get().Count > 0))
                {
                    TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                    EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                    draw.Begin(IntPtr.Zero);
                    draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                    this.movingX -= 1.0;
                    draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                    draw.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(transParam);
                }
            }
            else if (help.IsHotKey(help.MoveEditGroup.StepMoveU, e))
            {
                if ((this.SelSet != null) && (this.SelSet.Get().Count > 0))
                {
                    TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                    EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                    draw.Begin(IntPtr.Zero);
                    draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                    // Map Y grows upward, so the up key adds to Y; the down key below subtracts.
                    this.movingY += 1.0;
                    draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                    draw.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(transParam);
                }
            }
            else if (help.IsHotKey(help.MoveEditGroup.StepMoveR, e))
            {
                if ((this.SelSet != null) && (this.SelSet.Get().Count > 0))
                {
                    TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                    EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                    draw.Begin(IntPtr.Zero);
                    draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                    this.movingX += 1.0;
                    draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                    draw.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(transParam);
                }
            }
            else if (help.IsHotKey(help.MoveEditGroup.StepMoveD, e) && ((this.SelSet != null) && (this.SelSet.Get().Count > 0)))
            {
                TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                draw.Begin(IntPtr.Zero);
                draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                this.movingY -= 1.0;
                draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                draw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(transParam);
            }
            this.snapTool.OnKeyDown(sender, e);
            return num;
        }

        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.snapTool.OnKeyUp(sender, e);
            return 0;
        }

        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Right button: erase the preview, reset both points to zero and empty the selection. Left
        /// button with no selection: start a selection through the select tools. Left button with a
        /// selection: erase the preview, paste copies at the current offset and make the click
        /// point the new base, so further movement drags the copies. For example, base (100, 50)
        /// and current point (130, 70) place copies shifted by (30, 20).
        /// </summary>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Gives the snap tool its refresh pass before this method draws in XOR mode.
            this.snapTool.PostRefresh();
            RalteTec.GeoObjects.SpatialRef.SRefData srsInfo = null;
            if (this.mapCtrl.ActiveMap != null)
            {
                srsInfo = this.mapCtrl.ActiveMap.SRSInfo;
            }
            if (System.Windows.Forms.MouseButtons.Right == e.Button)
            {
                this.mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;
                TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                draw.Begin(IntPtr.Zero);
                draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                draw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(transParam);
                this.beforeMoveX = 0.0;
                this.beforeMoveY = 0.0;
                this.movingX = 0.0;
                this.movingY = 0.0;
                if (this.SelSet != null)
                {
                    this.SelSet.Clear();
                }
            }
            else if (System.Windows.Forms.MouseButtons.Left == e.Button)
            {
                if ((this.SelSet == null) || (this.SelSet.Get().Count <= 0))
                {
                    this.mapCtrl.Cursor = MyCursors.Cross;
                    this.selectTool.OnMouseDown(sender, e);
                    if (this.selTool1 != null)
                    {
                        this.selTool1.OnMouseDown(sender, e);
                    }
                }
                else
                {
                    TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                    EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                    draw.Begin(IntPtr.Zero);
                    draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                    draw.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(transParam);
                    this.CopyData(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY);
                    // Converts the click from window pixels to map coordinates; base and moving
                    // point are set equal so the offset starts at zero.
                    Dot dot = CoordinateTran.Wp2Mp(this.trans, srsInfo, new System.Drawing.Point(e.X, e.Y));
                    this.beforeMoveX = dot.X;
                    this.beforeMoveY = dot.Y;
                    this.movingX = this.beforeMoveX;
                    this.movingY = this.beforeMoveY;
                }
            }
            return 0;
        }

        /// <summary>
        /// Without a selection, movement goes to the select tools for their rubber band. With one,
        /// the preview follows the snapped cursor position.
        /// </summary>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!this.IsHasSelected())
            {
                this.selectTool.OnMouseMove(sender, e);
                if (this.selTool1 != null)
                {
                    this.selTool1.OnMouseMove(sender, e);
                }
            }
            else
            {
                RalteTec.GeoObjects.SpatialRef.SRefData srsInfo = null;
                if (this.mapCtrl.ActiveMap != null)
                {
                    srsInfo = this.mapCtrl.ActiveMap.SRSInfo;
                }
                this.mapCtrl.Cursor = MyCursors.MoveItem;
                // The snap tool's OnMouseDown is used here to get the snapped map position of the
                // cursor.
                Dot dot = this.snapTool.OnMouseDown(sender, e);
                double posX = dot.X;
                double posY = dot.Y;
                // Holding Control keeps Y at the base, so the drag is horizontal. Holding Shift
                // keeps X at the base, so the drag is vertical. When both are held, Control wins.
                if (System.Windows.Forms.Keys.None != System.Windows.Forms.Control.ModifierKeys)
                {
                    System.Windows.Forms.Keys modifierKeys = System.Windows.Forms.Control.ModifierKeys;
                    if ((modifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
                    {
                        posY = this.beforeMoveY;
                    }
                    else if ((modifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
                    {
                        posX = this.beforeMoveX;
                    }
                }
                TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                draw.Begin(IntPtr.Zero);
                // Erase the preview at the old offset, then draw it at the new one; the moving
                // point must change between the two draws.
                draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                this.movingX = posX;
                this.movingY = posY;
                draw.DrawSelectSet(this.movingX - this.beforeMoveX, this.movingY - this.beforeMoveY, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                draw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(transParam);
                this.snapTool.OnMouseMove(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// On left release, an empty selection lets the select tools finish their selection. If
        /// that produces a selection, it is drawn at zero offset and the release point becomes the
        /// base point. If a selection already existed, as after a copy in OnMouseDown, it is drawn
        /// at zero offset so a preview is on screen for the next move to erase.
        /// </summary>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.snapTool.PostRefresh();
            RalteTec.GeoObjects.SpatialRef.SRefData srsInfo = null;
            if (this.mapCtrl.ActiveMap != null)
            {
                srsInfo = this.mapCtrl.ActiveMap.SRSInfo;
            }
            if (System.Windows.Forms.MouseButtons.Left == e.Button)
            {
                if (!this.IsHasSelected())
                {
                    this.selectTool.OnMouseUp(sender, e);
                    if (this.selTool1 != null)
                    {
                        this.selTool1.OnMouseUp(sender, e);
                    }
                    if (this.IsHasSelected())
                    {
                        TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                        EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                        draw.Begin(IntPtr.Zero);
                        draw.DrawSelectSet(0.0, 0.0, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                        draw.EndNoBlt();
                        OperTransformation.ResumeSourceSRef(transParam);
                        Dot dot = CoordinateTran.Wp2Mp(this.trans, srsInfo, new System.Drawing.Point(e.X, e.Y));
                        this.beforeMoveX = dot.X;
                        this.beforeMoveY = dot.Y;
                        this.movingX = this.beforeMoveX;
                        this.movingY = this.beforeMoveY;
                    }
                }
                else
                {
                    TransParam transParam = OperTransformation.SetSourceSRef(this.trans, srsInfo);
                    EditXORDraw draw = new EditXORDraw(this.mapCtrl.Display);
                    draw.Begin(IntPtr.Zero);
                    draw.DrawSelectSet(0.0, 0.0, this.SelSet, this.mapCtrl.ActiveMap.IsProjTrans, null, false);
                    draw.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(transParam);
                }
            }
            this.snapTool.OnMouseUp(sender, e);
            return 0;
        }

        /// <summary>
        /// Wheel events are consumed without action.
        /// </summary>
        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Runs for the annotation select tool. For POINT data, when several features lie under a
        /// single click, one is chosen through CommMethods.SingleSelect and flashed. The point
        /// items stored by selectTool_Selected are then added to this event's set, so points and
        /// annotations are handled as one selection.
        /// </summary>
        private void selTool1_Selected(object sender, SelectEventArgs e)
        {
            if ((this.dataType == RalteTec.GeoMap.SelectDataType.POINT) && e.IsSuccess)
            {
                if (e.IsPoint && (CommMethods.GetSelectCount(e.SelSet) > 1))
                {
                    long id = -1L;
                    GeoMap.MapLayer mapLyr = null;
                    if (CommMethods.SingleSelect(e.SelSet, this.mapCtrl, true, out mapLyr, out id))
                    {
                        this.mapCtrl.StartFlash(mapLyr, id, 500, 6, 5);
                    }
                }
                if (this.pntSelSetLst != null)
                {
                    this.CombineSelSet(this.pntSelSetLst, e.SelSet);
                }
            }
        }

        /// <summary>
        /// For a successful selection, narrows a multi-hit point click to one flashed feature. It
        /// then replaces the stored point items with this selection's items, releasing the old ones
        /// first, for use by selTool1_Selected.
        /// </summary>
        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess)
            {
                if (e.IsPoint && (CommMethods.GetSelectCount(e.SelSet) > 1))
                {
                    long id = -1L;
                    GeoMap.MapLayer mapLyr = null;
                    if (CommMethods.SingleSelect(e.SelSet, this.mapCtrl, true, out mapLyr, out id))
                    {
                        this.mapCtrl.StartFlash(mapLyr, id, 500, 6, 5);
                    }
                }
                this.DisposePntSelSet();
                this.pntSelSetLst = e.SelSet.Get();
            }
        }

        /// <summary>
        /// Only for POINT data: builds the annotation select tool with the same active-layer,
        /// SelFirst and Or options, but it uses the control's transformation rather than the trans
        /// field.
        /// </summary>
        private void SupportPntAnn()
        {
            if (this.dataType == RalteTec.GeoMap.SelectDataType.POINT)
            {
                RalteTec.GeoMap.SelectOption option = new RalteTec.GeoMap.SelectOption {
                    DataType = RalteTec.GeoMap.SelectDataType.ANNOTATION,
                    SelMode = RalteTec.GeoMap.SelectMode.SelFirst,
                    LayerCtrl = RalteTec.GeoMap.SelectLayerControl.ActiveLayer,
                    UnMode = RalteTec.GeoMap.UnionMode.Or
                };
                this.selTool1 = new SelectTool(this.mapCtrl, SelectType.SELECT, option, RalteTec.GeoDataBase.SpaQueryMode.Intersection, this.mapCtrl.Transformation);
                this.selTool1.Selected += new SelectTool.SelectHandler(this.selTool1_Selected);
            }
        }

        /// <summary>
        /// Reports the selection data type as the tool's subtype, as its integer value.
        /// </summary>
        public override int SubType
        {
            get
            {
                return (int) this.dataType;
            }
        }

        /// <summary>
        /// Read from the active map on each access, so it follows map changes; it is null without a
        /// control or an active map, and callers check it.
        /// </summary>
        private RalteTec.GeoMap.SelectSet SelSet
        {
            get
            {
                RalteTec.GeoMap.SelectSet set = null;
                if ((this.mapCtrl != null) && (this.mapCtrl.ActiveMap != null))
                {
                    set = this.mapCtrl.ActiveMap.GetSelectSet();
                }
                return set;
            }
        }

        /// <summary>
        /// Adds and removes handlers without a lock. Each pass reads the delegate, builds the
        /// combined or reduced one, and stores it only if the field still holds the value read. If
        /// another thread changed the field meanwhile, CompareExchange returns that newer value and
        /// the loop retries with it.
        /// </summary>
        public event AddDataHandler AddDataEvent
        {
            add
            {
                AddDataHandler current;
                AddDataHandler addDataHandler = this.addDataHandler;
                do
                {
                    current = addDataHandler;
                    AddDataHandler updated = (AddDataHandler) Delegate.Combine(current, value);
                    addDataHandler = Interlocked.CompareExchange<AddDataHandler>(ref this.addDataHandler, updated, current);
                }
                while ((object) addDataHandler != (object) current);
            }
            remove
            {
                AddDataHandler current;
                AddDataHandler addDataHandler = this.addDataHandler;
                do
                {
                    current = addDataHandler;
                    AddDataHandler updated = (AddDataHandler) Delegate.Remove(current, value);
                    addDataHandler = Interlocked.CompareExchange<AddDataHandler>(ref this.addDataHandler, updated, current);
                }
                while ((object) addDataHandler != (object) current);
            }
        }
    }
}
