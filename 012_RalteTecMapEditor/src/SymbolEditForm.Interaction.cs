/*
 * Handles the symbol editor's user interaction: tree list events, property grid edits, right-click
 * menus and map tool callbacks. A tree node's position serves as the item index into symbol and as
 * the oid index into oidsOper. For that reason every reorder calls a symbol move method and
 * treeList1.SetNodeIndex with the same indices, then UpDateSymnolItemNo and RefreshXcls. Grid
 * edits go through UpdateSingleItemInfo, after which the focused node's Tag is replaced with
 * symbol.GetItem. Control points are child rows of grid row 4, each tagged with an SDot. Tool and
 * undo/redo callbacks set dirty and rebuild through RefreshData or AfterRedoUndo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GeoObjects;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.UI.Controls;
using RalteTec.PlugUtility;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.Data;
using RalteTec.WorkSpaceEngine;
using ItemType = RalteTec.GeoMap.SymbolItemType;
using RalteTec.GeoObjects.Geometry;
using SelectEventArgs = RalteTec.GISControl.IATool.SelectEventArgs;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号编辑窗口
    /// </summary>
    public partial class SymbolEditForm : DevExpress.XtraEditors.XtraForm
    {
        #region 交互

        /// <summary>
        /// 获取数据范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mapCtrl_DataViewGetBound(object sender, EventArgs e)
        {
            // The view range is the active map's range, or a rect built from 0, 0 and scale when
            // the map has none. It is widened by 15% of its width and height on every side.
            // Example: X 0..100 and Y 0..50 become X -15..115 and Y -7.5..57.5. Setting Continue
            // to false together with Range hands this range back through the DataViewArgs.
            var map = mapCtrl.ActiveMap;
            if (map != null)
            {
                var range = map.Range;
                if (range == null)
                {
                    range = new RalteTec.GeoObjects.Geometry.Rect(0, 0, this.scale, scale);
                }
                if (range != null)
                {
                    var w = range.XMax - range.XMin;
                    var h = range.YMax - range.YMin;
                    range.XMin -= w * 0.15;
                    range.YMin -= h * 0.15;
                    range.XMax += w * 0.15;
                    range.YMax += h * 0.15;

                    var arg = e as DataViewArgs;
                    if (arg != null)
                    {
                        arg.Continue = false;
                        arg.Range = range;
                    }
                }
            }
        }

        /// <summary>
        /// 选中单个符号时闪烁显示被选中符号点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Checking a node changes the map selection only while isFlash is set. The running
            // flash is ended and the map redrawn before the selection changes, and FlashSelectSet
            // then flashes the new set.
            if (isFlash)
            {
                mapCtrl.EndFlash();
                mapCtrl.TryRefresh();

                // The node's position is used as the index into oidsOper, so the tree order has to
                // match the order of oids held there.
                int nodeIndex = treeList1.Nodes.IndexOf(e.Node);
                SymbolItem item = e.Node.Tag as SymbolItem;
                GeomType geomType = GetGeomTypeBySymbolItem(item);
                long nOID = oidsOper.GetOid(nodeIndex);
                SelectSet selSet = map.GetSelectSet();
                MapLayer layer = null;
                // Annotation, line and region items map to their own layer. Any other geometry
                // type leaves layer null.
                switch (geomType)
                {
                    case GeomType.enumGeomTypeAnnotation:
                        layer = annLayer;
                        break;
                    case GeomType.enumGeomTypeLine:
                        layer = linLayer;
                        break;
                    case GeomType.enumGeomTypeRegion:
                        layer = regLayer;
                        break;
                }
                // Checking appends the feature's oid to the map's selection and unchecking removes
                // it, so several checked nodes can flash together.
                if (e.Node.Checked == true)
                {
                    selSet.Append(layer, new List<Int64> { nOID });
                }
                else
                {
                    selSet.Remove(layer, nOID);
                }
                // SelectSetChanged receives the updated set before the flash starts.
                SelectSetChanged(selSet);
                mapCtrl.FlashSelectSet();
            }
        }


        /// <summary>
        /// 选中符号改变时显示选中符号属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Focus changes that arrive while bUpdating is set leave the property grid as it is. A
            // null focused node is passed on as null.
            if(!bUpdating)
            {
                if (e.Node != null )
                {
                    DisplaySingleItemInfo(e.Node.Tag as SymbolItem);
                }
                else
                {
                    DisplaySingleItemInfo(null);
                }
            }
        }

        /// <summary>
        /// 右键选中节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Focusing on mouse down means the node under the pointer is already focused when
            // MouseUp shows the menu and popupMenu1_BeforePopup reads FocusedNode.
            TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);
            if (hitInfo != null && hitInfo.Node != null) 
            {
                treeList1.FocusedNode = hitInfo.Node;
            }
        }

        /// <summary>
        /// 右击弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //右击弹出菜单
            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo hitInfo = treeList1.CalcHitInfo(new Point(e.X, e.Y));

                TreeListNode clickNode = hitInfo.Node;
                // The menu opens only over a selected node. Every menu link carries that node in
                // Data, so the item handlers act on the clicked node rather than on the focus.
                if (clickNode != null &&  clickNode.Selected)
                {
                    //将右键点击的节点对象存储到弹出菜单中
                    foreach (DevExpress.XtraBars.BarItemLink link in popupMenu1.ItemLinks)
                    {
                        link.Data = clickNode;
                    }
                    //弹出菜单
                    popupMenu1.ShowPopup(treeList1.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// 拖拽的节点中鼠标放开时执行
        /// 把拖拽的节点移动到指定的节点上,并且更改symnol中对应的项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_DragDrop(object sender, DragEventArgs e)
        {
            TreeListNode draggedNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;

            //The node over which the dragged node is being moved.
            TreeListNode aboveNode = treeList1.CalcHitInfo(treeList1.PointToClient(new Point(e.X, e.Y))).Node;

            // The drop needs both a dragged node and a target node; the drop position is the
            // target's index in the top-level nodes.
            if (draggedNode != null && aboveNode != null)
            {
                int fromIndex = treeList1.Nodes.IndexOf(draggedNode);
                int toIndex = treeList1.Nodes.IndexOf(aboveNode);
                // Symbol items and tree nodes are moved with the same from and to indices so they
                // stay aligned. Example: dropping node 3 on node 1 calls symbol.MoveTo(3, 1) and
                // then puts the node at index 1.
                symbol.MoveTo(fromIndex, toIndex);

                treeList1.SetNodeIndex(draggedNode, toIndex);

                // 更改符号的序号,刷新符号使修改后的符号方向重新计算
                UpDateSymnolItemNo();
                RefreshXcls();
                // dirty marks the symbol as changed after the reorder.
                dirty = true;
            }
        }


        /// <summary>
        /// 拖拽的节点中鼠标移动时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_DragOver(object sender, DragEventArgs e)
        {
            // Retrieve the node being dragged.
            TreeListNode draggedNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            // Retrieve the node over which the pointer is hovering.            
            TreeListNode aboveNode = treeList1.CalcHitInfo(treeList1.PointToClient(new Point(e.X, e.Y))).Node;
            
            //Allow the dragged node to be moved to a position above the node under the pointer.
            e.Effect = DragDropEffects.None;
            if (draggedNode != null && aboveNode != null)
            {               
                // Move is allowed only when the last index reported to
                // treeList1_CalcNodeDragImageIndex is 1 or 2. Any other value leaves the effect at
                // None, and WinForms then raises no DragDrop for that drop.
                if (dragImageIndex == 1 || dragImageIndex == 2)
                {               
                    e.Effect = DragDropEffects.Move;
                }               
            }
        }


        /// <summary>
        /// 拖拽的节点时判断拖拽节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // Only stored here; treeList1_DragOver reads it on each move of the pointer.
            dragImageIndex = e.ImageIndex;  // 节点的ImageIndex，通过imageList获得节点显示的图标
        }
        
        #region 显示属性表
        #region 右击弹出菜单

        /// <summary>
        /// 上下左右移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            // 设置置顶、上移、下移、置底可用性
            int index = this.treeList1.Nodes.IndexOf(this.treeList1.FocusedNode);
            // These flags keep the move handlers within range: at index 0 Up and Top are off, and
            // at the last index Down and Bottom are off. Example: with 3 nodes and the middle one
            // focused, all four are on. With a single node all four are off.
            if (this.treeList1.Nodes.Count > 1)
            {
                if (index == 0) //第一个成员
                {
                    this.barButtonItem_MoveUp.Enabled = false;
                    this.barButtonItem_MoveDown.Enabled = true;
                    this.barButtonItem_MoveTop.Enabled = false;
                    this.barButtonItem_MoveBottom.Enabled = true;
                }
                else if (index == this.treeList1.Nodes.Count - 1) //最后一个成员
                {
                    this.barButtonItem_MoveUp.Enabled = true;
                    this.barButtonItem_MoveDown.Enabled = false;
                    this.barButtonItem_MoveTop.Enabled = true;
                    this.barButtonItem_MoveBottom.Enabled = false;
                }
                else
                {
                    this.barButtonItem_MoveUp.Enabled = true;
                    this.barButtonItem_MoveDown.Enabled = true;
                    this.barButtonItem_MoveTop.Enabled = true;
                    this.barButtonItem_MoveBottom.Enabled = true;
                }
            }
            else                    // 只有一个节点（无节点时treeList.CalcHitInfo为null）
            {
                this.barButtonItem_MoveUp.Enabled = false;
                this.barButtonItem_MoveDown.Enabled = false;
                this.barButtonItem_MoveTop.Enabled = false;
                this.barButtonItem_MoveBottom.Enabled = false;
            }
        }
        #endregion
        #endregion
        #endregion

        #region 属性表

        /// <summary>
        /// 属性表中数据修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vGridControl1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            // Changes raised while bUpdating is set are ignored. A focused tree node is needed
            // because the item being edited is read from its Tag.
            if (bUpdating)
                return;

            if (treeList1.FocusedNode == null)
                return;

            bool isOK = false;

            // 获取修改的行
            DevExpress.XtraVerticalGrid.Rows.EditorRow edirow = e.Row as DevExpress.XtraVerticalGrid.Rows.EditorRow;
            // IndexOf on the top-level rows returns -1 for a child row. So index < 0 means a
            // control-point row and index >= 0 means a top-level property row.
            int index = gridControl.Rows.IndexOf(edirow);
            SymbolItem item = treeList1.FocusedNode.Tag as SymbolItem;

            // 控制点
            if (index < 0 )
            {
                // Control-point rows carry their SDot in Tag and show "x,y" in map units. A child
                // row without an SDot is accepted as it is, because isOK is set to true.
                SDot record = (edirow as DevExpress.XtraVerticalGrid.Rows.BaseRow).Tag as SDot;
                if (record != null)
                {
                    string coor = (edirow as DevExpress.XtraVerticalGrid.Rows.BaseRow).Properties.Value.ToString();
                    string[] strcoor = coor.Split(',');
                    if (strcoor != null && strcoor.Length == 2 && !string.IsNullOrEmpty(strcoor[0]) && !string.IsNullOrEmpty(strcoor[1]))
                    {
                        try
                        {
                            //根据PSM，播放屏幕数据到lib库中记录值
                            double valuex1 = System.Convert.ToDouble(strcoor[0]);
                            double valuey1 = System.Convert.ToDouble(strcoor[1]);
                            // Map units become stored units by dividing by scale and multiplying
                            // by 10000. Example at scale 100: "12.5,-3" gives 1250 and -300 and is
                            // stored. "400,0" gives 40000, which fails the 32700 bound that keeps
                            // the cast below the short limit of 32767.
                            double valuex2 = valuex1 / this.scale * 10000;
                            double valuey2 = valuey1 / this.scale * 10000;
                            if (Math.Abs(valuex2) < 32700 && Math.Abs(valuey2) < 32700)
                            {
                                record.X = (short)valuex2;
                                record.Y = (short)valuey2;
                                (edirow as DevExpress.XtraVerticalGrid.Rows.BaseRow).Tag = record;
                                isOK = true;
                            }
                        }
                        catch { }
                    }

                    #region 当修改是标志符号首控制点时重制第N控制点为第1点
                    if (isOK)
                    {
                        // A marker's first and last control points are kept equal. Editing either
                        // end row copies its shown value into the other end row.
                        if (item.Type == SymbolItemType.enumSymbolItemTypeMarker)
                        {
                            //获取编辑器的所有Draw子节点
                            int c_eRowsCount = this.gridControl.Rows[4].ChildRows.Count;
                            int c_RowIndex = this.gridControl.Rows[4].ChildRows.IndexOf(edirow);

                            if (c_RowIndex == 0)        //修改第1个子节点的值时改变第count个子节点的值
                            {
                                this.gridControl.Rows[4].ChildRows[c_eRowsCount - 1].Properties.Value = (edirow as DevExpress.XtraVerticalGrid.Rows.BaseRow).Properties.Value;
                            }
                            else if (c_RowIndex == c_eRowsCount - 1)   //修改第count个子节点的值时改变第1个子节点的值
                            {
                                this.gridControl.Rows[4].ChildRows[0].Properties.Value = (edirow as DevExpress.XtraVerticalGrid.Rows.BaseRow).Properties.Value;
                            }
                        }
                    }
                    #endregion

                    else
                    {
                        // On rejection the user is told, and the row is reset from the SDot by the
                        // reverse rule, multiplying by scale and dividing by 10000. Example:
                        // stored 1250 at scale 100 shows 12.5.
                        XMessageBox.Information(Plugin.Properties.Resources.String_InputValidCoordinate);
                        (edirow as DevExpress.XtraVerticalGrid.Rows.BaseRow).Properties.Value = record.X * this.scale / 10000d + "," + record.Y * this.scale / 10000d;
                    }
                }
                else
                {

                    isOK = true;
                }
            }
            else if (index >= 0)
            {
                // Top-level rows: colour row 2 is editable only when row 0 holds the first
                // colour-type choice. Row 3 is editable only when row 1 holds the first pen-type
                // choice. The values are compared as strings.
                if ((gridControl.Rows[0].Properties.Value).ToString() == colorTypeCBEdit.Items[0].ToString())
                {
                    this.gridControl.Rows[2].Properties.ReadOnly = false;
                }
                else
                {
                    // 实色或者渐变色
                    this.gridControl.Rows[2].Properties.ReadOnly = true;
                }

                if (gridControl.Rows[1].Properties.Value.ToString() == penTypeCBEdit.Items[0].ToString())
                {
                    // 非透明
                    this.gridControl.Rows[3].Properties.ReadOnly = false;
                }
                else
                {
                    // 透明
                    this.gridControl.Rows[3].Properties.ReadOnly = true;
                }
                isOK = true;
            }

            // The item is rewritten at its tree position. index is passed on unchanged, so a
            // negative value marks a control-point edit, as the insert and delete handlers do with
            // -1. The node's Tag is then replaced by symbol's item so later edits read the updated
            // one.
            if (isOK)
            {
                // 获取节点对象
                int nIndex = treeList1.Nodes.IndexOf(treeList1.FocusedNode);

                // 更新当前子项
                UpdateSingleItemInfo(index, nIndex, item);
                treeList1.FocusedNode.Tag = symbol.GetItem(nIndex);

                // 刷新
                RefreshXcls();
            }
        }


        /// <summary>
        /// 填充颜色自定义绘制（防止放大时颜色不连续）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl_CustomDrawRowValueCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs e)
        {
            // Only the top-level row at index 2, first record and first cell, is drawn here. Its
            // value is a colour number.
            DevExpress.XtraVerticalGrid.Rows.BaseRow br = e.Row;

            // 颜色
            if (br != null && br.Index == 2 && e.RecordIndex == 0 && br.Level == 0 && e.CellIndex == 0 && e.CellValue != null)
            {
                string numstr = e.CellValue.ToString();
                // A value that does not parse falls back to colour number 1.
                int c_colorNo = 1;
                try
                {
                    c_colorNo = System.Convert.ToInt32(numstr);
                }
                catch { }

                ColorLibrary curLib = GetColorLib();
                if (curLib != null)
                {
                    // When there is no colour library or no colour for the number, Handled stays
                    // false and the grid draws the cell itself.
                    RalteTec.GeoMap.Color curColor = curLib.GetColorByNo(c_colorNo);
                    if (curColor != null)
                    {
                        byte cr, cg, cb;
                        curColor.GetRGB(out cr, out cg, out cb);

                        System.Drawing.Color newColor = System.Drawing.Color.FromArgb((int)cr, (int)cg, (int)cb);
                        // The number is drawn in ReverseColor of the fill so it stays readable.
                        // The one-pixel inset leaves a frame of the cell background around the
                        // fill.
                        System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(ReverseColor(newColor));
                        System.Drawing.SolidBrush bkBrush = new System.Drawing.SolidBrush(e.Appearance.BackColor);
                        System.Drawing.SolidBrush fill_brush = new System.Drawing.SolidBrush(newColor);
                        Rectangle r = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
                        e.Graphics.FillRectangle(bkBrush, e.Bounds);
                        e.Graphics.FillRectangle(fill_brush, r);
                        e.Graphics.DrawString(numstr, e.Appearance.Font, brush, new Point(e.Bounds.Left, e.Bounds.Top + 1));

                        // All three brushes are created for each paint and disposed of here.
                        fill_brush.Dispose();
                        bkBrush.Dispose();
                        brush.Dispose();

                        // Handled stops the default painting from drawing over the custom fill.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 颜色选择改变事件
        /// </summary>
        private void colorSelectUserControl1_SelectColorChangedEvent()
        {
            // The picked colour number is written into cell 0 of row 2 once the popup is closed.
            // CloseEditor then ends the in-place edit.
            int a = colorSelectUserControl1.SelectColorNumber;
            this.popupContainerControl1.OwnerEdit.ClosePopup();
            gridControl.SetCellValue(gridControl.Rows[2], 0, a);
            gridControl.CloseEditor();
        }

        /// <summary>
        /// 颜色模式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorTypeCBEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DevExpress CloseEditor saves the editor's value, so a new colour mode is committed
            // at once and CellValueChanged can update which rows are read-only.
            gridControl.CloseEditor();
        }

        #endregion

        #region 显示送点右键菜单

        /// <summary>
        /// Opens popupMenu2 on a right-click over a child row of the property grid, only while the
        /// focused item is a marker or an arc. Delete is enabled only when row 4 has more than 2
        /// child rows for an arc, or more than 4 for a marker. Example: a marker with 4 point rows
        /// cannot lose a point.
        /// </summary>
        private void gridControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // 当树节点被选中时才能右键操作送点
            if (e.Button == MouseButtons.Right && treeList1.FocusedNode != null)
            {
                SymbolItem item = treeList1.FocusedNode.Tag as SymbolItem;

                // 只有标志符号和ARC符号才能进行送点操作
                if (item != null && (item.Type == SymbolItemType.enumSymbolItemTypeMarker || item.Type == SymbolItemType.enumSymbolItemTypeArc))
                {
                    VGridHitInfo clickInfo = this.gridControl.CalcHitInfo(e.Location);
                    if (clickInfo.Row != null && clickInfo.Row.ParentRow != null)
                    {
                        // Focusing the clicked row and storing it in every link's Data lets the
                        // insert and delete handlers act on that row.
                        this.gridControl.FocusedRow = clickInfo.Row;

                        // 将右键点击的编辑框对象存储到弹出菜单中
                        foreach (DevExpress.XtraBars.BarItemLink link in this.popupMenu2.ItemLinks)
                            link.Data = clickInfo.Row;

                        int count = this.gridControl.Rows[4].ChildRows.Count;
                        // 判断删除按钮是否可用
                        this.barButtonItem_Del.Enabled = ((item.Type == SymbolItemType.enumSymbolItemTypeArc && count > 2)
                            || (item.Type == SymbolItemType.enumSymbolItemTypeMarker && count > 4)) ? true : false;
                        this.popupMenu2.ShowPopup(this.gridControl.PointToScreen(e.Location));
                    }
                }
            }
        }

        #endregion

        #region 画图部分

        /// <summary>
        /// When the spin editor loses focus with empty text, the focused row's current value is
        /// written back into it. isChange is lowered only around that write and raised again
        /// afterwards. CloseEditor runs in every case to end the edit.
        /// </summary>
        private void repositoryItemSpinEdit1_Leave(object sender, EventArgs e)
        {
            if (isChange)
            {
                var spinEditor = sender as DevExpress.XtraEditors.SpinEdit;
                if (spinEditor != null && gridControl.FocusedRow != null)
                {
                    DevExpress.XtraVerticalGrid.Rows.EditorRow ParentRow = gridControl.FocusedRow as DevExpress.XtraVerticalGrid.Rows.EditorRow;
                    if (ParentRow != null)
                    {
                        if (string.IsNullOrEmpty(spinEditor.Text))
                        {
                            isChange = false;
                            spinEditor.EditValue = Convert.ToDouble(ParentRow.Properties.Value);
                            isChange = true;
                        }
                    }
                }
            }
            gridControl.CloseEditor();
        }

        /// <summary>
        /// The range is 0 to 3.27 * scale and is set again on every change, so it follows the
        /// current scale. Example: at scale 100 the maximum is 327. Dividing by scale and
        /// multiplying by 10000 gives 32700, the same bound used for control points.
        /// </summary>
        private void repositoryItemSpinEdit2_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            this.repositoryItemSpinEdit2.MaxValue = Convert.ToDecimal(3.27 * scale);
            this.repositoryItemSpinEdit2.MinValue = 0;
        }
        #endregion

        #region 地图
        /// <summary>
        /// Deletes the feature behind the clicked node as one bracketed edit-history step, then
        /// rebuilds. The oid comes from oidsOper at the node's position. A fresh SelectSet holds
        /// only that oid, so DataEditOper deletes just that feature.
        /// </summary>
        private void barButtonItem_DelItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeListNode node = e.Link.Data as TreeListNode;
            if (node != null)
            {
                // Start and End bracket the delete in the map control's edit history.
                EditHistory hist = this.mapCtrl.EditHistory;
                hist.Start(this.ToString());
                hist.AppendDevEnv(this.mapCtrl.ActiveMap.Handle);
                int nIndex = treeList1.Nodes.IndexOf(node);
                SymbolItem item = node.Tag as SymbolItem;
                GeomType geomType = GetGeomTypeBySymbolItem(item);
                long oid = oidsOper.GetOid(nIndex);
                List<long> oids = new List<long>();
                SelectSet selSet = new SelectSet();
                RalteTec.GeoMap.EditUtility.DataEditOper editOper = new RalteTec.GeoMap.EditUtility.DataEditOper(selSet, hist);
                oids.Add(oid);
                switch (geomType)
                {
                    case GeomType.enumGeomTypeAnnotation:
                        selSet.Append(annLayer, oids);
                        break;
                    case GeomType.enumGeomTypeLine:
                        selSet.Append(linLayer, oids);
                        break;
                    case GeomType.enumGeomTypeRegion:
                        selSet.Append(regLayer, oids);
                        break;
                }
                editOper.Delete();
                hist.End();
                // A checked node's oid is also in the map's live selection, so it is removed there
                // too and the selection does not keep a deleted feature.
                if (node.Checked)
                {
                    SelectSet selSet2 = map.GetSelectSet();
                    switch (geomType)
                    {
                        case GeomType.enumGeomTypeAnnotation:
                            selSet2.Remove(annLayer, oids);
                            break;
                        case GeomType.enumGeomTypeLine:
                            selSet2.Remove(linLayer, oids);
                            break;
                        case GeomType.enumGeomTypeRegion:
                            selSet2.Remove(regLayer, oids);
                            break;
                    }
                }
                // RefreshData runs at the current scale, the map control is redrawn, and dirty
                // marks the symbol as changed.
                this.RefreshData(scale);
                this.mapCtrl.TryRefresh();
                dirty = true;
            }
        }

        #endregion

        #region 右键菜单功能

        #region 上下左右移动

        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_MoveUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //上移
            TreeListNode node = e.Link.Data as TreeListNode;
            // The item in symbol and the node in the tree move by the same step, so their indices
            // stay aligned. BeforePopup turns Up off at index 0, so nNodeIndex - 1 is never below
            // 0 through the menu.
            if (node != null)
            {
                int nNodeIndex = treeList1.Nodes.IndexOf(node);
                symbol.MoveUp(nNodeIndex);

                treeList1.SetNodeIndex(node, nNodeIndex - 1);
            }
            // Numbering, redraw and dirty run even when the link carried no node.
            UpDateSymnolItemNo();
            RefreshXcls();
            dirty = true;
        }

        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_MoveDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //下移
            TreeListNode node = e.Link.Data as TreeListNode;
            if (node != null)
            {
                // BeforePopup turns Down off on the last node, so nNodeIndex + 1 stays below the
                // node count through the menu.
                int nNodeIndex = treeList1.Nodes.IndexOf(node);
                symbol.MoveDown(nNodeIndex);

                treeList1.SetNodeIndex(node, nNodeIndex + 1);
            }
            UpDateSymnolItemNo();
            RefreshXcls();
            dirty = true;
        }

        /// <summary>
        /// 顶端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_MoveTop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //置顶
            TreeListNode node = e.Link.Data as TreeListNode;
            if (node != null)
            {
                // Moves the item to the top in symbol and the node to index 0 in the tree.
                // Example: node 3 of 5 becomes node 0, and the former nodes 0 to 2 shift down by
                // one.
                int nNodeIndex = treeList1.Nodes.IndexOf(node);
                symbol.MoveToTop(nNodeIndex);

                treeList1.SetNodeIndex(node, 0);
            }
            UpDateSymnolItemNo();
            RefreshXcls();
            dirty = true;
        }

        /// <summary>
        /// 底端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_MoveBottom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //置底
            TreeListNode node = e.Link.Data as TreeListNode;
            if (node != null)
            {
                // Moves the item to the bottom in symbol and the node to the last tree index,
                // Count - 1.
                int nNodeIndex = treeList1.Nodes.IndexOf(node);
                symbol.MoveToBottom(nNodeIndex);

                treeList1.SetNodeIndex(node, treeList1.Nodes.Count - 1);
            }
            UpDateSymnolItemNo();
            RefreshXcls();
            dirty = true;
        }
        #endregion

        #region 在指定点后插入和删除点

        /// <summary>
        /// 点右键菜单插入点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnItem_Insert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Inserts a new control point at the clicked row's position among row 4's children.
            // The clicked row and the rows after it shift down by one.
            DevExpress.XtraVerticalGrid.Rows.EditorRow row = e.Link.Data as DevExpress.XtraVerticalGrid.Rows.EditorRow;
            if (row != null)
            {
                DevExpress.XtraVerticalGrid.Rows.VGridRows jdrows = gridControl.Rows[4].ChildRows;

                int index = jdrows.IndexOf(row);

                // The new point is placed at the centre of frmRect and converted to stored units
                // by the same divide-by-scale, times-10000 rule. Example: frmRect 0..200 on both
                // axes at scale 100 shows "100,100" and stores 10000, 10000.
                double valuex1 = (this.frmRect.XMax + this.frmRect.XMin) / 2;
                double valuey1 = (this.frmRect.YMax + this.frmRect.YMin) / 2;
                double valuex2 = valuex1 / this.scale * 10000;
                double valuey2 = valuey1 / this.scale * 10000;
                RalteTec.GeoMap.SDot mySDot = new RalteTec.GeoMap.SDot();
                mySDot.X = (short)valuex2;
                mySDot.Y = (short)valuey2;

                DevExpress.XtraVerticalGrid.Rows.EditorRow newRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                newRow.Properties.Caption = index.ToString();               
                newRow.Properties.Value = valuex1.ToString() + "," + valuey1.ToString();
                newRow.Tag = mySDot;

                jdrows.Insert(newRow, index);
                // For a marker, inserting at position 0 changes the first point, so the last point
                // takes the same value to keep the ends equal.
                if (index == 0 && (treeList1.FocusedNode.Tag as SymbolItem).Type == SymbolItemType.enumSymbolItemTypeMarker) //插入第一个draw时,同步受影响的最后一个draw,否则导致在属性框的第一个draw大于首地址
                {
                    DevExpress.XtraVerticalGrid.Rows.EditorRow oldRow = jdrows[jdrows.Count - 1] as DevExpress.XtraVerticalGrid.Rows.EditorRow;
                    oldRow.Properties.Value = newRow.Properties.Value;
                    oldRow.Tag = (newRow.Tag as SDot);
                }

                //序号改变
                for (int i = 0; i < jdrows.Count; i++)
                {
                    // Captions are renumbered 0..n-1 after the insert so each row shows its
                    // position.
                    DevExpress.XtraVerticalGrid.Rows.EditorRow inrow = jdrows[i] as DevExpress.XtraVerticalGrid.Rows.EditorRow;
                    inrow.Properties.Caption = i.ToString();
                }

                // The new row is focused, and ShowEditor at the end opens it for typing.
                gridControl.FocusedRow = newRow;

                // 更新节点信息
                int nIndex = treeList1.Nodes.IndexOf(treeList1.FocusedNode);
                SymbolItem item = treeList1.FocusedNode.Tag as SymbolItem;
                // -1 marks a control-point change, matching index < 0 in CellValueChanged. The
                // node's Tag is then replaced by symbol's updated item.
                UpdateSingleItemInfo(-1, nIndex, item);
                treeList1.FocusedNode.Tag = symbol.GetItem(nIndex);

                //刷新
                RefreshXcls();
                gridControl.ShowEditor();

            }

        }

        /// <summary>
        /// 点右键菜单删除点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnItem_Del_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraVerticalGrid.Rows.EditorRow row = e.Link.Data as DevExpress.XtraVerticalGrid.Rows.EditorRow;

            if (row != null)
            {
                DevExpress.XtraVerticalGrid.Rows.VGridRows jdrows = gridControl.Rows[4].ChildRows;

                // Index of the clicked row among row 4's children.
                int index = jdrows.IndexOf(row);
                // For a marker, deleting either end removes row 0, and the new first point is
                // copied into the last row, so the ends stay equal.
                if ((index == 0 || index == jdrows.Count - 1) && (this.treeList1.FocusedNode.Tag as SymbolItem).Type == SymbolItemType.enumSymbolItemTypeMarker)
                {
                    // Example: rows A,B,C,D,A. Deleting row 4 removes the A at row 0, leaving
                    // B,C,D,A. The last row then copies B, giving B,C,D,B.
                    jdrows.RemoveAt(0);

                    // 更新最后一个子对象
                    DevExpress.XtraVerticalGrid.Rows.EditorRow oldRow = jdrows[0] as DevExpress.XtraVerticalGrid.Rows.EditorRow;
                    DevExpress.XtraVerticalGrid.Rows.EditorRow newRow = jdrows[jdrows.Count - 1] as DevExpress.XtraVerticalGrid.Rows.EditorRow;

                    newRow.Properties.Value = oldRow.Properties.Value;
                    newRow.Tag = (oldRow.Tag as SDot);
                }
                else
                {
                    jdrows.Remove(row);
                }

                //序号改变
                for (int i = 0; i < jdrows.Count; i++)
                {
                    // Rows after the removed one are renumbered so the captions run 0..n-1 again.
                    DevExpress.XtraVerticalGrid.Rows.EditorRow inrow = jdrows[i] as DevExpress.XtraVerticalGrid.Rows.EditorRow;
                    inrow.Properties.Caption = i.ToString();
                }

                // 更新节点信息
                int nIndex = this.treeList1.Nodes.IndexOf(this.treeList1.FocusedNode);
                SymbolItem item = this.treeList1.FocusedNode.Tag as SymbolItem;
                // As in the insert handler, -1 marks a control-point change and the node's Tag is
                // refreshed from symbol.
                this.UpdateSingleItemInfo(-1, nIndex, item);
                this.treeList1.FocusedNode.Tag = this.symbol.GetItem(nIndex);

                //刷新
                RefreshXcls();
            }
        }
        #endregion

        #endregion

        #region 事件

        /// <summary>
        /// Each tool callback marks the symbol as changed and rebuilds with RefreshData at the
        /// current scale.
        /// </summary>
        private void tool_UpdateDataEvent()
        {
            this.dirty = true;
            RefreshData(scale);            
        }

        private void tool_DataChanged(object sender, EventArgs e)
        {
            this.dirty = true;
            RefreshData(scale);
        }

        private void tool_AddDataEvent(SelectEventArgs e)
        {
            this.dirty = true;
            RefreshData(scale);
        }

        /// <summary>
        /// An input event without a layer or without oids changes nothing.
        /// </summary>
        private void tool_FinishedInput(MapLayer layer, long[] oids)
        {
            if (layer != null && oids != null)
            {
                this.dirty = true;
                RefreshData(scale);
            }
        }

        /// <summary>
        /// Same rule as tool_FinishedInput: a layer and an oid array are both required before the
        /// rebuild.
        /// </summary>
        private void tool_FinishedInput1(MapLayer layer, Int64[] oids)
        {
            if (layer != null && oids != null)
            {
                this.dirty = true;
                RefreshData(scale);
            }
        }

        /// <summary>
        /// A delete is acted on only when the event carries a selection set whose Get returns a
        /// list. An empty list still counts.
        /// </summary>
        private void tool_FinishedDelete(SelectEventArgs e)
        {
            if (e != null)
            {
                SelectSet selSet = e.SelSet;
                if (selSet != null)
                {
                    List<SelectSetItem> selItems = selSet.Get();
                    if (selItems != null)
                    {
                        this.dirty = true;
                        RefreshData(scale);
                    }
                }
            }
        }
        /// <summary>
        /// Sorts the undone or redone layer into one of three flags by Handle: the point layer, the
        /// grid line layer, or any other layer as a symbol layer. A null layer only sets dirty.
        /// </summary>
        private void EditHistory_AfterRedoUndoEvent(object sender, HistoryEventArgs e)
        {
            this.dirty = true;
            MapLayer layer = e.GetLayer();
            if (layer != null)
            {
                if (layer.Handle == this.pntLayer.Handle)
                {
                    this.pntLayerReUndo = true;
                }
                else if (layer.Handle == this.gridLinLayer.Handle)
                {
                    this.gridLinLayerReUndo = true;
                }
                else 
                {
                    this.symbolLayersReUndo = true;
                }
            }            
        }

        /// <summary>
        /// EditHistory_AfterRedoUndoEvent records which layer group changed. This end event then
        /// hands over to AfterRedoUndo.
        /// </summary>
        private void EditHistory_EndRedoUndoEvent(object sender, HistoryEventArgs e)
        {
            AfterRedoUndo();            
        }
        #endregion
    }
}
