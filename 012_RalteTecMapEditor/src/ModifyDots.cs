/*
 * Lets the user view and edit the vertex lists of one map feature, picked by layer and object id,
 * in a control with a segment combo box, a vertex grid and a right-click menu. ShowInfo loads the
 * feature's sketch nodes into the shared sketchList field and adds one numbered DotsSegment per
 * Dots to the combo box. Selecting a segment sizes the grid to its vertex count, and
 * CustomDrawCell formats each row on demand. The insert, modify, add and delete actions edit the
 * selected segment's Dots and pass them back through UpdateDots; UpdateData then writes the sketch
 * list to the layer inside an edit-history transaction, redraws and flashes the feature, and
 * reloads everything through RefreshInfo. ShowInfo must run first, because UpdateData, FlashData,
 * the double-click jump and the Modify button do nothing while mapCtrl, layer or oid are unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GeomType=RalteTec.GeoObjects.GeomType;
using GeometryType = RalteTec.GeoObjects.GeometryType;
using OperationDataType = RalteTec.GeoMap.OperationDataType;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Keeps one feature's editing state between calls: mapCtrl, layer and oid set by ShowInfo, the
    /// edit history it listens to, and the sketchList whose nodes ShowInfo attaches to every
    /// DotsSegment in the combo box.
    /// </summary>
    internal class ModifyDots : XtraUserControl
    {
        /// <summary>
        /// 对象所在的地图窗口
        /// </summary>
        private RalteTec.GISControl.MapControl mapCtrl;
        /// <summary>
        /// 对象所在的图层
        /// </summary>
        private RalteTec.GeoMap.MapLayer layer; 
        /// <summary>
        /// 对象的 id
        /// </summary>
        private long oid;
        /// <summary>
        /// 对象所在地图窗口的编辑历史纪录
        /// </summary>
        private RalteTec.GeoMap.EditHistory history;		
        /// <summary>
        /// 缓冲的结点列表
        /// </summary>
        private RalteTec.GeoMap.GisSketchList sketchList;
        /// <summary> 
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each item is a DotsSegment built in ShowInfo; the selected item is the segment that
        /// every grid and menu handler reads and edits.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Modify;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dot;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Dot;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem_InsertDot;
        private BarButtonItem barButtonItem_DeleteDot;
        private BarButtonItem barButtonItem_ModifyDot;
        private BarButtonItem barButtonItem_AddDot;
        private PopupMenu popupMenu1;
        /// <summary>
        /// Shows the zero-based row handle rather than a bound field value; see
        /// gridView1_CustomDrawCell.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_No;

        public ModifyDots()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Created once and reused: ShowInfo clears and reloads it, and UpdateData writes from
            // it, so both must work on this same instance.
            sketchList = new RalteTec.GeoMap.GisSketchList();
        }

        /// <summary>
        /// 显示对象属性
        /// </summary>
        /// <param name="mapCtrl">对象所在的地图窗口</param>
        /// <param name="layer">对象所在的图层</param>
        /// <param name="oid">对象的 ID</param>
        public void ShowInfo(RalteTec.GISControl.MapControl mapCtrl,
            RalteTec.GeoMap.MapLayer layer, long oid)
        {
            // Detach from the previous history before replacing it, so repeated calls, including
            // the one made by RefreshInfo, leave exactly one undo/redo subscription.
            if (history != null)
            {
                history.AfterRedoUndoEvent -= new RalteTec.GeoMap.EditHistory.EditHistoryHandle(
                    history_AfterRedoUndoEvent);
                history = null;
            }
            //地图窗口
            this.mapCtrl = mapCtrl;
            if (this.mapCtrl != null)
            {
                // The history comes from the map control, so switching to another map control also
                // switches which undo/redo events are heard.
                history = this.mapCtrl.EditHistory;
                history.AfterRedoUndoEvent += new RalteTec.GeoMap.EditHistory.EditHistoryHandle(
                    history_AfterRedoUndoEvent);
            }
            //对象所在图层
            this.layer = layer;
            //对象 id
            this.oid = oid;
            //载入节点
            List<RalteTec.GeoMap.SketchNode> pShapeArray 
                = new List<RalteTec.GeoMap.SketchNode>();
            // The field is cleared before loading so that nodes from an earlier feature are not
            // carried into the later UpdateTo call.
            sketchList.Clear();
            sketchList.LoadFrom(this.layer, this.oid, ref pShapeArray);
            // Runs across all nodes, so segment numbers start at 1 and keep counting over node
            // boundaries; two nodes holding 2 and 3 Dots give segments "1" through "5".
            int nCounter = 0;
            foreach (RalteTec.GeoMap.SketchNode sknode in pShapeArray)
            {
                List<RalteTec.GeoObjects.Geometry.Dots> lstDots = new 
                    List<RalteTec.GeoObjects.Geometry.Dots>();
                RalteTec.GeoMap.NodeType ntype = 
                    RalteTec.GeoMap.NodeType.ntNone;
                // GetDots returns the node's Dots through an out parameter, which replaces the
                // list allocated above.
                sknode.GetDots(out lstDots, out ntype);
                if (lstDots != null && lstDots.Count > 0)
                {
                    int nCount = lstDots.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        nCounter++;
                        // The second argument is true only when this node yields exactly one Dots,
                        // and the third is the running segment number used as its label.
                        DotsSegment dotsSeg = new DotsSegment(lstDots[i],
                            (nCount == 1), nCounter.ToString());
                        // SKNode and Index record which sketch node and which position within it
                        // this segment came from.
                        dotsSeg.SKNode = sknode;
                        dotsSeg.Index = i;                        
                        comboBoxEdit1.Properties.Items.Add(dotsSeg);
                        // Each Dots from GetDots is disposed once its DotsSegment has been built
                        // from it.
                        lstDots[i].Dispose();
                    }
                }
            }
            // The label reads as "total N segments, number" followed by the combo box, where N is
            // the count of segments just added.
            labelControl1.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_Totally + 
                nCounter.ToString() + RalteTec.MapEditor.Plugin.Properties.Resources.String_Segment 
                + "，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_The;
            // Setting the index raises SelectedIndexChanged, which is what loads the first segment
            // into the grid.
            comboBoxEdit1.SelectedIndex = 0;

            // Forces a collection after the per-node Dots lists have been disposed.
            GC.Collect();
        }

        /// <summary>
        /// 撤销与重复的监听函数
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void history_AfterRedoUndoEvent(object sender, 
            RalteTec.GeoMap.HistoryEventArgs e)
        {
            // Reloads only when the undone or redone step touched this very feature: the layer
            // handle must match the stored layer, the stored layer must still be valid, and the
            // object id must match and be positive.
            if (e != null)
            {
                RalteTec.GeoMap.MapLayer layer = e.GetLayer();
                if (this.layer != null && layer != null && 
                    this.layer.Handle == layer.Handle)
                {
                    if (this.layer.IsValid)
                    {
                        if (this.oid == e.GetOID() && this.oid > 0)
                        {
                            RefreshInfo();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 清除对象属性的列表信息
        /// </summary>
        internal void ResetInfo()
        {
            // Drops the history subscription and all stored references, so after this call
            // undo/redo events no longer reach the control and every guarded handler does nothing.
            if (history != null)
            {
                history.AfterRedoUndoEvent -= new RalteTec.GeoMap.EditHistory.EditHistoryHandle(
                    history_AfterRedoUndoEvent);
                history = null;
            }
            mapCtrl = null;
            this.layer = null;
            this.oid = 0;
            comboBoxEdit1.Properties.Items.Clear();
            // Clears the displayed text as well as the item list, because the text of a combo box
            // whose item list is empty would otherwise stay unchanged.
            comboBoxEdit1.Text = "0";
            labelControl1.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_Totally + "0" +
                          RalteTec.MapEditor.Plugin.Properties.Resources.String_Segment + "，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_The;
            gridControl1.DataSource = null;
        }

        /// <summary>
        /// 无删除刷新列表信息
        /// </summary>
        internal void RefreshInfo()
        {
            // Disposes the existing segments before the list is cleared and ShowInfo builds new
            // ones from the current layer data.
            foreach (object objitem in comboBoxEdit1.Properties.Items)
            {
                if (objitem is DotsSegment)
                {
                    ((DotsSegment) objitem).Dispose();
                }
            }
            comboBoxEdit1.Properties.Items.Clear();
            comboBoxEdit1.Text = "0";
            labelControl1.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_Totally + "0" +
                          RalteTec.MapEditor.Plugin.Properties.Resources.String_Segment + "，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_The;
            gridControl1.DataSource = null;
            // Re-reads the feature with the stored mapCtrl, layer and oid; ShowInfo also
            // re-subscribes to the history, which is why it first removes the old handler.
            ShowInfo(mapCtrl, layer, oid);
        }

        /// <summary>
        /// Returns null when there is no map control or no active map; FlashData passes that result
        /// straight on.
        /// </summary>
        private GeoMap.SelectSet GetSelectSet()
        {
            RalteTec.GeoMap.SelectSet selectset = null;
            if (mapCtrl != null)
            {
                RalteTec.GeoMap.Map map = mapCtrl.ActiveMap;
                if (map != null)
                {
                    selectset = map.GetSelectSet();
                }
            }
            return selectset;
        }
        /// <summary>
        /// Flashes the current selection set plus this feature, and optionally one extra point; gp
        /// is used by the double-click handler to mark a single vertex.
        /// </summary>
        private void FlashData(GeoObjects.Geometry.GeoPoint gp = null, bool bStopFirst = true)
        {
            if (mapCtrl != null && layer != null && oid > 0 && layer.IsValid)
            {
                // bStopFirst ends any flash already running, so earlier focus data is not mixed
                // into the new one.
                if (bStopFirst)
                    mapCtrl.EndFlash();
                FlashSelectSet.PushFocusData(mapCtrl, GetSelectSet());

                mapCtrl.PushFocusData(
                    layer, oid, GISControl.FocusDataType.fdtFeature);

                if (gp != null)
                    mapCtrl.PushFocusData(gp);

                // Starts the flash only after every focus item has been pushed.
                mapCtrl.StartFlash();
            }
        }

        /// <summary>
        /// 结点选择改变
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mapCtrl != null && this.layer != null && this.oid > 0 && this.layer.IsValid)
            {
                DotsSegment dotsSeg = comboBoxEdit1.SelectedItem as DotsSegment;
                if(dotsSeg != null)
                {
                    // The grid gets a VirtualList whose Count is the segment's dot count; the cell
                    // text comes from CustomDrawCell, not from the list itself.
                    VirtualList virtualList = new VirtualList();
                    if (dotsSeg.Dots != null)
                    {
                        // A segment with null Dots leaves Count at its default.
                        virtualList.Count = dotsSeg.Dots.Count;
                    }

                    //更新列表
                    gridControl1.BeginUpdate();                   
                    // Setting the source inside BeginUpdate/EndUpdate repaints the grid once
                    // instead of on each change.
                    gridControl1.DataSource = virtualList;
                    gridControl1.EndUpdate();
                }
            }
        }

        /// <summary>
        /// 修改按钮被按下
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void buttonEdit_Modify_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (mapCtrl != null && layer != null && oid > 0 && layer.IsValid)
            {
                // Set when any Dots of the feature holds more than 100000 vertices; then the
                // dialog is not opened and a message is shown instead.
                bool bTooManyDots = false;
                //载入结点
                List<RalteTec.GeoMap.SketchNode> pShapeArray = new 
                    List<RalteTec.GeoMap.SketchNode>();
                // This local list shadows the field, so the check reads a fresh copy of the nodes
                // and leaves the field's loaded nodes untouched.
                RalteTec.GeoMap.GisSketchList sketchList =
                    new RalteTec.GeoMap.GisSketchList();
                sketchList.LoadFrom(this.layer, this.oid, ref pShapeArray);
                foreach (RalteTec.GeoMap.SketchNode sknode in pShapeArray)
                {
                    List<RalteTec.GeoObjects.Geometry.Dots> lstDots = 
                        new List<RalteTec.GeoObjects.Geometry.Dots>();
                    RalteTec.GeoMap.NodeType ntype = 
                        RalteTec.GeoMap.NodeType.ntNone;
                    sknode.GetDots(out lstDots, out ntype);
                    if (lstDots != null && lstDots.Count > 0)
                    {
                        int nCount = lstDots.Count;
                        for (int i = 0; i < nCount;i++ )
                        {
                            if (lstDots[i].Count > 100000)
                            {
                                bTooManyDots = true;
                                // Leaves only the scan of this node's Dots; the outer loop
                                // continues so every node's Dots are still disposed and every node
                                // deleted from the temporary list.
                                break;
                            }
                        }
                        foreach (RalteTec.GeoObjects.Geometry.Dots tmpdots in lstDots)
                        {
                            if (tmpdots != null)
                            {
                                tmpdots.Dispose();
                            }
                        }
                    }
                    // Removes each node from the temporary list after its check.
                    sketchList.DeleteNode(sknode);
                }

                if (!bTooManyDots)
                {
                    ModifyDotsForm frm = new ModifyDotsForm(mapCtrl,
                        this.layer, this.oid);
                    // On OK the feature has been changed by the dialog, so it is flashed and the
                    // whole segment list is read again.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        FlashData();
                        //修改结点
                        RefreshInfo();//刷新结点信息，相当于重读一遍
                    }
                }
                else
                {
                    RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_DotsTooManyCanNotShow);
                }
            }
        }

        /// <summary>
        /// 自定义列表绘制，用于绘制结点列表
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void gridView1_CustomDrawCell(object sender, 
            DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e != null)
            {
                int rowhandle = e.RowHandle;

                // Row handles are zero-based, so the first row shows "0".
                if (e.Column == gridColumn_No)
                {
                    e.DisplayText = rowhandle.ToString();
                }
                else if (e.Column == gridColumn_Dot)
                {
                    DotsSegment dotsSeg = comboBoxEdit1.SelectedItem as DotsSegment;
                    if (dotsSeg != null && dotsSeg.Dots != null)
                    {
                        // Each cell fetches its own Dot from the selected segment and disposes it
                        // right after formatting, so drawing allocates one Dot per painted cell.
                        using (RalteTec.GeoObjects.Geometry.Dot dot = dotsSeg.Dots.GetItem(rowhandle))
                        {
                            if (dot != null)
                            {
                                // The text is "X, Y", for example a dot at 120.5 and 30 shows
                                // "120.5, 30".
                                e.DisplayText = dot.X + ", " + dot.Y;
                            }
                        }
                    }
                }               
            }            
        }

        /// <summary>
        /// 分析编辑
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void repositoryItemButtonEdit_Dot_ParseEditValue(object sender, 
            ConvertEditValueEventArgs e)
        {
            // Replaces the editor's parsed value with the focused row's stored coordinate text;
            // with Handled set the typed text is not parsed.
            DotsSegment dotsSeg = comboBoxEdit1.SelectedItem as DotsSegment;
            if (dotsSeg != null && dotsSeg.Dots != null)
            {
                int rowhandle = gridView1.FocusedRowHandle;
                using (RalteTec.GeoObjects.Geometry.Dot dot = dotsSeg.Dots.GetItem(rowhandle))
                {
                    if (dot != null)
                    {
                        e.Value = dot.X + ", " + dot.Y;
                        e.Handled = true;
                    }
                }                                
            }
        }

        /// <summary>
        /// 单击结点查看按钮
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void repositoryItemButtonEdit_Dot_ButtonClick(object sender, 
            ButtonPressedEventArgs e)
        {
            // The cell button reuses the menu's modify action with a null event argument, which
            // that handler does not read.
            this.barButtonItem_ModifyDot_ItemClick(this, null);
        }

        /// <summary>
        /// 标签大小改变
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void labelControl1_SizeChanged(object sender, System.EventArgs e)
        {
            // Keeps the combo box 6 pixels right of labelControl1 and 6 pixels left of
            // labelControl2: with label1.Right 80 and label2.Left 200 the box starts at 86 with
            // width 108, ending at 194.
            comboBoxEdit1.Location = new Point(labelControl1.Right + 6,
                comboBoxEdit1.Top);
            comboBoxEdit1.Width = labelControl2.Left - labelControl1.Right - 12;
        }

        /// <summary>
        /// 插入结点
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void barButtonItem_InsertDot_ItemClick(object sender, 
            DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The region branch below assumes the region ring is closed, with its first and last
            // rows holding the same point.
            GeomType geomType = this.GetGeomType();
            int rowCount = this.gridView1.RowCount;
            int currentRow = gridView1.FocusedRowHandle;
            DotsSegment dotsSeg = comboBoxEdit1.SelectedItem as DotsSegment;
            if (dotsSeg != null)
            {
                RalteTec.GeoObjects.Geometry.Dots dots = dotsSeg.Dots;
                // The focused row's dot pre-fills the dialog, and the new dot is placed before
                // that row.
                RalteTec.GeoObjects.Geometry.Dot dot = dots.GetItem(currentRow);
                EditDotForm frmDot = new EditDotForm();
                frmDot.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_InsertDot;
                frmDot.Dot = dot;
                if (frmDot.ShowDialog() == DialogResult.OK)
                {                    
                    dot = frmDot.Dot;
                    if (geomType == GeomType.Region)
                    {
                        // Inserting before the first dot of a region also replaces the closing
                        // dot: [A,B,C,A] with new X at row 0 becomes [X,A,B,C,X], so the ring
                        // stays closed on the new first point.
                        if (currentRow == 0)
                        {
                            RalteTec.GeoObjects.Geometry.Dots newDots = new 
                                RalteTec.GeoObjects.Geometry.Dots();
                            newDots.Append(dot);
                            // This overwrites the last element of the old list before it is
                            // appended to newDots, so the copy ends with the new dot.
                            dots.SetItem(rowCount - 1, dot);
                            newDots.Append(dots);
                            dotsSeg.UpdateDots(newDots);
                            this.UpdateData();
                        }
                        else
                        {
                            RalteTec.GeoObjects.Geometry.Dots newDots = new 
                                RalteTec.GeoObjects.Geometry.Dots();
                            // Rows before the focused one are copied, then the new dot, then the
                            // focused row onward: inserting X at row 2 of [A,B,C,A] gives
                            // [A,B,X,C,A].
                            for (int i = 0; i < currentRow; i++)
                            {
                                newDots.Append(dots.GetItem(i));
                            }
                            newDots.Append(dot);
                            for (int i = currentRow; i < rowCount; i++)
                            {
                                newDots.Append(dots.GetItem(i));
                            }
                            dotsSeg.UpdateDots(newDots);
                            this.UpdateData();
                        }
                    }
                    else
                    {
                        // Lines and other types use the same split copy with no closing point to
                        // maintain.
                        RalteTec.GeoObjects.Geometry.Dots newDots = new 
                            RalteTec.GeoObjects.Geometry.Dots();
                        for (int i = 0; i < currentRow; i++)
                        {
                            newDots.Append(dots.GetItem(i));
                        }
                        newDots.Append(dot);
                        for (int i = currentRow; i < rowCount; i++)
                        {
                            newDots.Append(dots.GetItem(i));
                        }
                        dotsSeg.UpdateDots(newDots);
                        this.UpdateData();
                    }        
                }
            }
        }

        /// <summary>
        /// 修改结点
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void barButtonItem_ModifyDot_ItemClick(object sender, 
            DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GeomType geomType = this.GetGeomType();
            int rowCount = this.gridView1.RowCount;
            int currentRow = gridView1.FocusedRowHandle;
            DotsSegment dotsSeg = comboBoxEdit1.SelectedItem as DotsSegment;
            if (dotsSeg != null)
            {
                RalteTec.GeoObjects.Geometry.Dots dots = dotsSeg.Dots;
                // The dialog is seeded from the focused row's dot, and the value it returns on OK
                // becomes the replacement.
                RalteTec.GeoObjects.Geometry.Dot dot = dots.GetItem(currentRow);
                EditDotForm frmDot = new EditDotForm();
                frmDot.Dot = dot;
                if (dot != null)
                {
                    dot.Dispose();
                }
                if (frmDot.ShowDialog() == DialogResult.OK)
                {
                    dot = frmDot.Dot;
                    if (geomType == GeomType.Region)
                    {
                        // The first and last rows of a region are the same closing point, so
                        // editing either writes the new value to both; [A,B,C,A] with row 0
                        // changed to X becomes [X,B,C,X].
                        if (currentRow == 0 || currentRow == rowCount - 1)
                        {
                            dots.SetItem(0, dot);
                            dots.SetItem(rowCount - 1, dot);
                            dotsSeg.UpdateDots(dots);
                            this.UpdateData();
                        }
                        else
                        {
                            // Interior region rows and all rows of other types change only at the
                            // focused index.
                            dots.SetItem(currentRow, dot);
                            dotsSeg.UpdateDots(dots);
                            this.UpdateData();
                        }
                    }
                    else
                    {
                        dots.SetItem(currentRow, dot);
                        dotsSeg.UpdateDots(dots);
                        this.UpdateData();
                    }
                    // The dot returned by the dialog is disposed after SetItem has stored it.
                    if (dot != null)
                    {
                        dot.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 添加结点
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void barButtonItem_AddDot_ItemClick(object sender, 
            DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GeomType geomType = this.GetGeomType();
            int rowCount = this.gridView1.RowCount;
            DotsSegment dotsSeg = comboBoxEdit1.SelectedItem as DotsSegment;
            if (dotsSeg != null)
            {
                RalteTec.GeoObjects.Geometry.Dots dots = dotsSeg.Dots;
                if (dots == null)
                {
                    dots = new RalteTec.GeoObjects.Geometry.Dots();
                }
                EditDotForm frmDot = new EditDotForm();
                frmDot.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_AddDot;
                // A new dialog starts at 0, 0 unless the segment already has rows, in which case
                // it starts from the last dot.
                frmDot.Dot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                if (rowCount > 0)
                {
                    frmDot.Dot = dots.GetItem(rowCount - 1);
                }                
                if (frmDot.ShowDialog() == DialogResult.OK)
                {
                    RalteTec.GeoObjects.Geometry.Dot dot = frmDot.Dot;
                    if (geomType == GeomType.Region)
                    {
                        // Regions need at least four rows (three corners plus the closing point)
                        // before appending; the popup only enables this item when the row count is
                        // above 3, matching this test.
                        if (rowCount >= 4)
                        {
                            // Appends inside the ring: the closing dot is moved one place later
                            // and the new dot takes its slot, so [A,B,C,A] plus D becomes
                            // [A,B,C,D,A].
                            RalteTec.GeoObjects.Geometry.Dot tmpdot = dots.GetItem(rowCount - 1);
                            dots.SetItem(rowCount - 1, dot);
                            dots.Append(tmpdot);
                            dotsSeg.UpdateDots(dots);
                            this.UpdateData();
                        }
                    }
                    else
                    {
                        RalteTec.GeoObjects.Geometry.Dots newDots = new 
                            RalteTec.GeoObjects.Geometry.Dots();
                        // Other types append the new dot at the end.
                        dots.Append(dot);
                        dotsSeg.UpdateDots(dots);
                        this.UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// 删除结点
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void barButtonItem_DeleteDot_ItemClick(object sender, 
            DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int rowCount = this.gridView1.RowCount;
            // Minimum sizes: one row for any type, two rows for a line and four rows for a region
            // are refused with a message before any confirmation is asked.
            if (rowCount == 1)
            {
                RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_JustOneDotCanNotDelete);
                return;
            }
            else
            {
                GeomType gettype = this.GetGeomType();
                // GetGeomType gives Unknown when the layer is missing or invalid, so in that case
                // only the one-row rule applies.
                if (rowCount == 2 && gettype == GeomType.Line)
                {
                    RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_LineJustTwoDotsCanNotDel);
                    return;
                }
                else if (rowCount == 4 && gettype == GeomType.Region)
                {
                    RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_RegJustFourDotsCanNotDel);
                    return;
                }
            }
            if (RalteTec.PlugUtility.XMessageBox.QuestionEx(RalteTec.MapEditor.Plugin.Properties.Resources.String_SureToDeleteDot,
                RalteTec.MapEditor.Plugin.Properties.Resources.String_Prompt) == DialogResult.Yes)
            {
                int currentRow = gridView1.FocusedRowHandle;
                DotsSegment dotsSeg = comboBoxEdit1.SelectedItem as DotsSegment;
                if (dotsSeg != null)
                {
                    RalteTec.GeoObjects.Geometry.Dots dots = dotsSeg.Dots;
                    GeomType geomType = this.GetGeomType();
                    if (geomType == GeomType.Region)
                    {
                        // Deleting either end of a region removes the shared closing point:
                        // [A,B,C,D,A] has rowCount 5, Remove(0) leaves [B,C,D,A], and setting
                        // index 3 to the new first dot gives [B,C,D,B].
                        if (currentRow == 0 || currentRow == rowCount - 1)
                        {
                            if (dots.Remove(0))
                            {
                                // rowCount was taken before Remove, so rowCount - 2 is the last
                                // index of the shortened list.
                                dots.SetItem(rowCount - 2, dots.GetItem(0));
                                dotsSeg.UpdateDots(dots);
                                this.UpdateData();
                            }
                        }
                        else
                        {
                            // Interior region rows and every row of other types are removed only
                            // at the focused index; a false result from Remove skips the update.
                            if (dots.Remove(currentRow))
                            {
                                dotsSeg.UpdateDots(dots);
                                this.UpdateData();
                            }
                        }
                    }
                    else if (dots.Remove(currentRow))
                    {
                        dotsSeg.UpdateDots(dots);
                        this.UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// 菜单激活前
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void popupMenu1_BeforePopup(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            // Insert, modify and delete need a row to act on, so they are enabled only when the
            // right-click lands on the focused row.
            bool bIsInRow = false;
            Point pp = gridControl1.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo =
                gridView1.CalcHitInfo(pp);
            if (hitInfo != null && hitInfo.IsValid)  //鼠标落在grid的数据的地方
            {
                if (hitInfo.InRow || hitInfo.InRowCell)
                {
                    if (hitInfo.RowHandle == gridView1.FocusedRowHandle)
                    {
                        bIsInRow = true;
                    }
                }
            }
            barButtonItem_InsertDot.Enabled = bIsInRow;
            barButtonItem_ModifyDot.Enabled = bIsInRow;
            barButtonItem_DeleteDot.Enabled = bIsInRow;
            // Add needs no row, so it is enabled by default and restricted only for regions below.
            barButtonItem_AddDot.Enabled = true;

            if (GetGeomType() == GeomType.Region)
            {
                // A region keeps Add disabled until it has at least four rows, the same limit that
                // barButtonItem_AddDot checks.
                barButtonItem_AddDot.Enabled = gridView1.RowCount > 3;
            }
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void gridView1_MouseUp(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)  //右健
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo =
                    gridView1.CalcHitInfo(e.Location);
                if (hitInfo != null && hitInfo.IsValid)
                {
                    // The menu opens only over a valid grid hit; the hit point is converted from
                    // grid to screen coordinates.
                    popupMenu1.ShowPopup(gridControl1.PointToScreen(e.Location));
                }
            }
        }

        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            if (mapCtrl != null && this.layer != null && this.oid > 0 && this.layer.IsValid)
            {
                int currentRow = gridView1.FocusedRowHandle;
                DotsSegment dotsSeg = comboBoxEdit1.SelectedItem as DotsSegment; 
                if (dotsSeg != null)
                {
                    RalteTec.GeoObjects.Geometry.Dots dots = dotsSeg.Dots;
                    RalteTec.GeoObjects.Geometry.Dot dot = dots.GetItem(currentRow);
                    // The same dot goes through two conversions with mapCtrl.Transformation and
                    // the layer: the Lp2Mp result feeds the flashed point and the Lp2Dp result is
                    // passed to JumpTo.
                    RalteTec.GeoObjects.Geometry.Dot dot2 = CoordinateTran.Lp2Mp(
                        mapCtrl.Transformation, this.layer, dot);
                    dot = CoordinateTran.Lp2Dp(
                        mapCtrl.Transformation, this.layer, dot);
                    if (mapCtrl != null)
                    {
                        mapCtrl.JumpTo(dot);
                    }

                    //闪烁数据
                    if (this.layer.IsValid)
                    {
                        // The flashed GeoPoint takes X and Y from the Lp2Mp result with Z set to
                        // 0, and it is disposed after FlashData has pushed it.
                        using (RalteTec.GeoObjects.Geometry.GeoPoint geopoint =
                            new RalteTec.GeoObjects.Geometry.GeoPoint(
                            new RalteTec.GeoObjects.Geometry.Dot3D(dot2.X, dot2.Y, 0)))
                        {
                            FlashData(geopoint);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns Unknown when no valid layer is set, which none of the Line or Region branches
        /// match.
        /// </summary>
        private GeomType GetGeomType()
        {
            GeomType geomType = GeomType.Unknown;
            if (layer != null && layer.IsValid)
            {
                geomType = layer.GeometryType;
            }
            return geomType;
        }

        /// <summary>
        /// 获取当前选择对象的 Geometry 类型
        /// </summary>
        /// <param name="layer">地图图层</param>
        /// <param name="oid">对象的 ID</param>
        /// <returns>操作数据的类型</returns>
        private OperationDataType GetDataType(RalteTec.GeoMap.MapLayer layer, long oid)
        {
            // Stays odtNone when the layer is null, its data does not cast to IVectorCls, or no
            // geometry exists for the oid.
            OperationDataType type = OperationDataType.odtNone;
            if (layer != null)
            {
                RalteTec.GeoDataBase.IVectorCls vectCls = layer.GetData() as
                    RalteTec.GeoDataBase.IVectorCls;
                if (vectCls != null)
                {
                    RalteTec.GeoObjects.Geometry.IGeometry geom = vectCls.GetGeometry(oid);
                    if (geom != null)
                    {
                        type = GetOperDataType(geom.Type);
                    }
                }
            }
            return type;
        }

        /// <summary>
        /// 获取操作 Geometry 类型
        /// </summary>
        /// <param name="geomType">Geometry 类型</param>
        /// <returns>转换的操作数据类型</returns>
        private OperationDataType GetOperDataType(RalteTec.GeoObjects.GeometryType geomType)
        {
            // Any geometry type without a case below stays odtNone; Point and MultPoint both map
            // to odtVect.
            OperationDataType type = OperationDataType.odtNone;
            GeometryType geomType2 = geomType;
            switch (geomType2)
            {
                case GeometryType.Point:
                case GeometryType.MultPoint:
                    type = OperationDataType.odtVect;
                    break;
                case GeometryType.GCP:
                    type = OperationDataType.odtVectLocMatch;
                    break;
                case GeometryType.DOM:
                    type = OperationDataType.odtVectTile;
                    break;
                case GeometryType.Text:
                    type = OperationDataType.odtVectAnno;
                    break;
                case GeometryType.Network:
                    type = OperationDataType.odtVectNetTopo;
                    break;
                case GeometryType.Region:
                    type = OperationDataType.odtVectTopo;
                    break;
            }
            return type;
        }

        /// <summary>
        /// 结点被修改之后刷新环境
        /// </summary>
        /// <returns>SketchNode 更改是否成功</returns>
        private bool UpdateData()
        {
            // Starts true, so the method also returns true when the guard fails and nothing is
            // written.
            bool bChanged = true;
            if (mapCtrl != null && layer != null && oid > 0 && layer.IsValid)
            {
                // The feature's outline is erased before the write and drawn again afterward, so
                // the screen shows the updated geometry.
                RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem((GeoMap.Display)mapCtrl.Display,
                    layer, oid, GeoMap.EditUtility.EditDrawMode.Erase, true);

                RalteTec.GeoMap.EditHistory history = mapCtrl.EditHistory;
                // Start and End bracket one undoable step; the geometry-update record is appended
                // before UpdateTo writes the sketch list.
                history.Start(this.ToString());
                RalteTec.GeoMap.VectorAtomOperData operdata = new 
                    RalteTec.GeoMap.VectorAtomOperData();
                operdata.OperType = RalteTec.GeoMap.OperationType.otpGeomUpdate;
                operdata.OperDataType = GetDataType(layer, oid);
                operdata.SetOperData(layer, oid, true);
                history.Append(operdata);
                // Runs on the field sketchList, whose nodes ShowInfo attached to each DotsSegment,
                // so the edited dots are written from here.
                bChanged = this.sketchList.UpdateTo();

                // When UpdateTo reports no change, the record appended above is removed again so
                // the step does not add an empty entry to the history.
                if (!bChanged)
                {
                    history.RemovePreData();
                }

                history.End();

                RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem((GeoMap.Display)mapCtrl.Display,
                    layer, oid, GeoMap.EditUtility.EditDrawMode.Draw, true);

                FlashData();

                //清空并刷新结点编辑列表
                this.sketchList.Clear();
                // RefreshInfo rebuilds the combo box and grid from the layer, so the selected
                // segment returns to the first one after every edit.
                RefreshInfo();                                
            }
            return bChanged;
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only during an explicit dispose, not
            // from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyDots));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonEdit_Modify = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_No = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dot = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit_Dot = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_InsertDot = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DeleteDot = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ModifyDot = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_AddDot = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Modify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Dot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // buttonEdit_Modify
            // 
            resources.ApplyResources(this.buttonEdit_Modify, "buttonEdit_Modify");
            this.buttonEdit_Modify.Name = "buttonEdit_Modify";
            this.buttonEdit_Modify.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEdit_Modify.Properties.Buttons"))), resources.GetString("buttonEdit_Modify.Properties.Buttons1"), ((int)(resources.GetObject("buttonEdit_Modify.Properties.Buttons2"))), ((bool)(resources.GetObject("buttonEdit_Modify.Properties.Buttons3"))), ((bool)(resources.GetObject("buttonEdit_Modify.Properties.Buttons4"))), ((bool)(resources.GetObject("buttonEdit_Modify.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("buttonEdit_Modify.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("buttonEdit_Modify.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("buttonEdit_Modify.Properties.Buttons8"), resources.GetObject("buttonEdit_Modify.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("buttonEdit_Modify.Properties.Buttons10"))), ((bool)(resources.GetObject("buttonEdit_Modify.Properties.Buttons11"))))});
            this.buttonEdit_Modify.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonEdit_Modify.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Modify_ButtonClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.SizeChanged += new System.EventHandler(this.labelControl1_SizeChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit_Dot});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_No,
            this.gridColumn_Dot});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.IndicatorWidth = 70;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowPartialRedrawOnScrolling = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // gridColumn_No
            // 
            this.gridColumn_No.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_No.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_No, "gridColumn_No");
            this.gridColumn_No.FieldName = "No";
            this.gridColumn_No.Name = "gridColumn_No";
            this.gridColumn_No.OptionsColumn.AllowEdit = false;
            this.gridColumn_No.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_No.OptionsColumn.AllowMove = false;
            this.gridColumn_No.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_No.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn_Dot
            // 
            this.gridColumn_Dot.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dot.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_Dot, "gridColumn_Dot");
            this.gridColumn_Dot.ColumnEdit = this.repositoryItemButtonEdit_Dot;
            this.gridColumn_Dot.FieldName = "Dot";
            this.gridColumn_Dot.Name = "gridColumn_Dot";
            this.gridColumn_Dot.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Dot.OptionsColumn.AllowMove = false;
            this.gridColumn_Dot.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Dot.OptionsColumn.ReadOnly = true;
            this.gridColumn_Dot.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemButtonEdit_Dot
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit_Dot, "repositoryItemButtonEdit_Dot");
            this.repositoryItemButtonEdit_Dot.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit_Dot.Name = "repositoryItemButtonEdit_Dot";
            this.repositoryItemButtonEdit_Dot.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit_Dot_ButtonClick);
            this.repositoryItemButtonEdit_Dot.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.repositoryItemButtonEdit_Dot_ParseEditValue);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_InsertDot,
            this.barButtonItem_DeleteDot,
            this.barButtonItem_ModifyDot,
            this.barButtonItem_AddDot});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barButtonItem_InsertDot
            // 
            resources.ApplyResources(this.barButtonItem_InsertDot, "barButtonItem_InsertDot");
            this.barButtonItem_InsertDot.Id = 0;
            this.barButtonItem_InsertDot.Name = "barButtonItem_InsertDot";
            this.barButtonItem_InsertDot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_InsertDot_ItemClick);
            // 
            // barButtonItem_DeleteDot
            // 
            resources.ApplyResources(this.barButtonItem_DeleteDot, "barButtonItem_DeleteDot");
            this.barButtonItem_DeleteDot.Id = 1;
            this.barButtonItem_DeleteDot.Name = "barButtonItem_DeleteDot";
            this.barButtonItem_DeleteDot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DeleteDot_ItemClick);
            // 
            // barButtonItem_ModifyDot
            // 
            resources.ApplyResources(this.barButtonItem_ModifyDot, "barButtonItem_ModifyDot");
            this.barButtonItem_ModifyDot.Id = 2;
            this.barButtonItem_ModifyDot.Name = "barButtonItem_ModifyDot";
            this.barButtonItem_ModifyDot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ModifyDot_ItemClick);
            // 
            // barButtonItem_AddDot
            // 
            resources.ApplyResources(this.barButtonItem_AddDot, "barButtonItem_AddDot");
            this.barButtonItem_AddDot.Id = 3;
            this.barButtonItem_AddDot.Name = "barButtonItem_AddDot";
            this.barButtonItem_AddDot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddDot_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_InsertDot),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ModifyDot),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_AddDot),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_DeleteDot)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // ModifyDots
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonEdit_Modify);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ModifyDots";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Modify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Dot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
