/*
 * Implements a find-and-replace dialog over annotation text in the map control's active map. The
 * find-range combo chooses the layer list in curFindLayerList. Find Next walks that list one hit
 * at a time through a forward-only record set kept in curFindRcdSet, with curFindLayerIndex
 * marking the layer; Find All and Replace All open a fresh record set per layer instead. Matches
 * go into dataTable, which the grid shows grouped by layer, and focusing or double-clicking a row
 * flashes or jumps to that annotation and records it in replaceItem for Replace. Edits run through
 * DataEditOper inside an EditHistory Start/End block, each successful update removes its row, and
 * option and history settings are copied into static fields on close for the next instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;

using RalteTec.WorkSpaceEngine;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.GISControl;
using RalteTec.PlugUtility;
using RalteTec.GeoMap.EditUtility;


namespace RalteTec.MapEditor
{
    // 查找替换窗口
    internal class FindAndReplace : XtraForm
    {
        /// <summary>
        /// These static fields outlive any one dialog: FormClosed writes them and the constructor
        /// reads them, so the next window opens with the same options and combo history.
        /// </summary>
        private static bool matchCase = true;// 区分大小写
        private static bool showOption = false;// 选项默认不展开
        private static bool wholeWord = false;// 全字匹配
        /// <summary>
        /// Default 2 selects the third fixed range entry added in the constructor, the
        /// visible-layer range.
        /// </summary>
        private static int findRangeIndex = 2;// 查找范围
        /// <summary>
        /// Find history in combo order, most recent first because comboBoxEdit_Leave inserts at
        /// index 0; replaceStrList holds the same for the replace combo.
        /// </summary>
        private static List<string> findStrList = new List<string>();// 查找内容集合
        private static List<string> replaceStrList = new List<string>();// 替换内容集合
        /// <summary>
        /// Window handle passed to SetFocus when the form closes; it stays zero unless
        /// SetParentHandle is called.
        /// </summary>
        private nint _pHandle = System.IntPtr.Zero;//父窗口句柄



        /// <summary>
        /// Search results, one row per matching annotation; handlers read columns by position, 1
        /// for the ID and 3 for the layer object.
        /// </summary>
        private DataTable dataTable = null;// 数据表
        /// <summary>
        /// Annotation that Replace acts on; set by focusing or double-clicking a row, or by a Find
        /// Next hit while the Replace page is shown.
        /// </summary>
        private ItemInfo replaceItem;// 当前选中项
        private MapControl mapControl = null;// 地图控件

        public FindAndReplace(MapControl control)
        {
            InitializeComponent();
            mapControl = control;
            dataTable = new DataTable();
            // Column order matters: handlers index rows as row[1] (AnnID, long) and row[3] (the
            // MapLayer), and the grid columns bind by the LayerName, AnnID and AnnText names.
            dataTable.Columns.Add("LayerName");
            dataTable.Columns.Add("AnnID", typeof(long));
            dataTable.Columns.Add("AnnText");
            dataTable.Columns.Add("Layer", typeof(MapLayer));
            gridControl1.DataSource = dataTable;

            // 无可编辑注记图层时禁用替换选项页
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                // Replacing needs an editable annotation layer, so the Replace page is disabled
                // when GetEditLayer returns null or an empty list.
                List<MapLayer> layerList = mapControl.ActiveMap.GetEditLayer(EditLayerType.Annotation, SelectLayerControl.Edit);
                xtraTabPage_Replace.PageEnabled = (layerList != null) && layerList.Count > 0;
            }

            // Restores the history saved by the previous instance and preselects its most recent
            // entry.
            comboBoxEdit_FindText.Properties.Items.AddRange(findStrList);
            if (comboBoxEdit_FindText.Properties.Items.Count > 0)
            {
                comboBoxEdit_FindText.SelectedIndex = 0;
            }

            comboBoxEdit_ReplaceText.Properties.Items.AddRange(replaceStrList);
            if (comboBoxEdit_ReplaceText.Properties.Items.Count > 0)
            {
                comboBoxEdit_ReplaceText.SelectedIndex = 0;
            }

            // Expanded options add 50 pixels: the tab control is 174 instead of 124 and the client
            // height 226 instead of 176, the same step the expand and collapse buttons use.
            panelControl_OptionCollapsed.Visible = !showOption;
            panelControl_OptionExpanded.Visible = showOption;
            xtraTabControl1.Height = showOption ? 174 : 124;
            // diff is the frame height around the client area, so the client ends up exactly 176
            // or 226; the handlers' minimums of 208 and 258 match this when the frame is 32
            // pixels.
            int diff = Height - ClientSize.Height;
            Height = (showOption ? 226 : 176) + diff;
            MinimumSize = new System.Drawing.Size(452, Height);
            checkEdit_MatchCase.Checked = matchCase;
            checkEdit_WholeWord.Checked = wholeWord;
            comboBoxEdit_FindRange.Properties.Items.Add(MapEditor.Plugin.Properties.Resources.String_CurrentEditLayer);
            comboBoxEdit_FindRange.Properties.Items.Add(MapEditor.Plugin.Properties.Resources.String_EditLayer);
            comboBoxEdit_FindRange.Properties.Items.Add(MapEditor.Plugin.Properties.Resources.String_VisibleLayer);
            // Raises SelectedIndexChanged, whose handler builds curFindLayerList for the restored
            // range; the order of the three entries above is what that handler maps to indices 0,
            // 1 and 2.
            comboBoxEdit_FindRange.SelectedIndex = findRangeIndex;
        }

        /// <summary>
        /// Releases the open Find Next record set as well as the designer components; FormClosing
        /// normally releases and nulls it first.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (curFindRcdSet != null)
            {
                curFindRcdSet.Dispose();
            }

            if (disposing && (this.components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);

        }

        #region 事件

        /// <summary>
        /// 切换页，切换不同页查找结果表的列表显示
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Results belong to the page that produced them, so they are dropped when the page
            // changes.
            dataTable.Rows.Clear(); // 清空查询结果

            // 查找页
            if (e.Page == xtraTabPage_Find)
            {
                // Resetting the range to index 0 rebuilds curFindLayerList through
                // SelectedIndexChanged when the index changes, because the Replace page lists
                // editable layers where the Find page lists visible ones.
                comboBoxEdit_FindRange.SelectedIndex = 0;
                // panelControl_Find, holding the find text, options and replace box, can have only
                // one parent, so it is moved to whichever page is showing.
                xtraTabPage_Find.Controls.Clear();
                xtraTabPage_Replace.Controls.Remove(panelControl_Find);
                xtraTabPage_Find.Controls.Add(panelControl_Find);
                panelControl_Replace.Visible = false;
                panelControl_ButtonReplace.Visible = false;
            }
            else // 替换页
            {
                // Replace-page searches also start again from the current edit layer.
                comboBoxEdit_FindRange.SelectedIndex = 0;
                xtraTabPage_Replace.Controls.Clear();
                xtraTabPage_Find.Controls.Remove(panelControl_Find);
                xtraTabPage_Replace.Controls.Add(panelControl_Find);
                panelControl_Replace.Visible = true;
                panelControl_ButtonReplace.Visible = true;
            }
        }

        /// <summary>
        /// 查找内容输入框文本变化事件
        /// </summary>
        private void comboBoxEdit_FindText_TextChanged(object sender, EventArgs e)
        {
            dataTable.Rows.Clear();

            // 如果查找内容为空，则查找全部与查找下按钮失效
            bool bClear = string.IsNullOrEmpty(comboBoxEdit_FindText.Text);
            // With empty text all four search and replace buttons are disabled, so the search
            // handlers are not started from an empty find string.
            simpleButton_FindAll.Enabled = !bClear;
            simpleButton_FindNext.Enabled = !bClear;
            simpleButton_Replace.Enabled = !bClear;
            simpleButton_ReplaceAll.Enabled = !bClear;

            // Any text change invalidates the Find Next position; layer 0 with no open record set
            // makes the next Find Next begin at the first layer's first record.
            curFindLayerIndex = 0;
            ResetCurFindRcdSet();
        }

        /// <summary>
        /// 查找下内容框离开时，不重复添加内容
        /// </summary>
        private void comboBoxEdit_Leave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit edit = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if(edit != null)
            {
                // Moves the text to the top of the history and removes an earlier copy so each
                // entry appears once; for example history [b, a] with text a becomes [a, b].
                if(edit.Properties.Items.Contains(edit.Text))
                {
                    edit.Properties.Items.Remove(edit.Text);
                }
                edit.Properties.Items.Insert(0, edit.Text);
            }
        }

        /// <summary>
        /// 查找范围下拉框添加可编辑图层
        /// </summary>
        private void comboBoxEdit_FindRange_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The list is rebuilt at every popup so it follows the current layer states: two fixed
            // entries, the visible-layer entry on the Find page only, then the layer names.
            comboBoxEdit_FindRange.Properties.Items.Clear();
            comboBoxEdit_FindRange.Properties.Items.Add(MapEditor.Plugin.Properties.Resources.String_CurrentEditLayer);
            comboBoxEdit_FindRange.Properties.Items.Add(MapEditor.Plugin.Properties.Resources.String_EditLayer);
            if(mapControl != null && mapControl.ActiveMap != null)
            {
                List<MapLayer> layerList = null;
                // On the Replace page there is no third fixed entry, so index 2 there is the first
                // layer name, which SelectedIndexChanged handles by also checking the page.
                if (xtraTabControl1.SelectedTabPage == xtraTabPage_Find)
                {
                    comboBoxEdit_FindRange.Properties.Items.Add(MapEditor.Plugin.Properties.Resources.String_VisibleLayer);
                    layerList = mapControl.ActiveMap.GetEditLayer(EditLayerType.Annotation, SelectLayerControl.Visible);
                }
                else
                {
                    layerList = mapControl.ActiveMap.GetEditLayer(EditLayerType.Annotation, SelectLayerControl.Edit);
                }

                if (layerList != null)
                {
                    foreach (MapLayer layer in layerList)
                    {
                        comboBoxEdit_FindRange.Properties.Items.Add(layer.Name);
                    }
                }
            }
        }

        /// <summary>
        /// 选中查找范围
        /// </summary>
        private void comboBoxEdit_FindRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataTable.Rows.Clear();
            if(mapControl != null && mapControl.ActiveMap != null)
            {
                Map map = mapControl.ActiveMap;
                // Index 0 selects the current edit layer and 1 all editable annotation layers; on
                // the Find page 2 selects visible ones; any other index is a layer name.
                int index = comboBoxEdit_FindRange.SelectedIndex;
                if(index == 0)
                {
                    curFindLayerList = map.GetEditLayer(EditLayerType.Annotation, SelectLayerControl.CurrentEdit);
                }
                else if(index == 1)
                {
                    curFindLayerList = map.GetEditLayer(EditLayerType.Annotation, SelectLayerControl.Edit);
                }
                else if(index == 2 && xtraTabControl1.SelectedTabPage == xtraTabPage_Find)
                {
                    curFindLayerList = map.GetEditLayer(EditLayerType.Annotation, SelectLayerControl.Visible);
                }
                else
                {
                    // Looks the layer up by name; when it is missing, hidden or not selectable,
                    // curFindLayerList keeps its previous value.
                    string layerName = comboBoxEdit_FindRange.SelectedItem as string;
                    int layerIndex = map.IndexOf(layerName);
                    if (layerIndex >= 0)
                    {
                        MapLayer layer = map[layerIndex];
                        if (layer != null && layer.State != LayerState.NotVisible && layer.State != LayerState.NotSelectable)
                        {
                            curFindLayerList = new List<MapLayer>();
                            curFindLayerList.Add(layer);
                        }
                    }
                }

                // Any range change restarts Find Next from the first layer of the new list.
                curFindLayerIndex = 0;
                ResetCurFindRcdSet();
            }
        }

        /// <summary>
        /// 在查找结果表中选中某行，查找页仅控制选中项，替换页控制替换项
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Stops the flash of the previous selection before a new one starts.
            mapControl.EndFlash();
            mapControl.TryRefresh();

            DataRow row = gridView1.GetDataRow(e.FocusedRowHandle);
            if(row != null)
            {
                // Column 3 holds the MapLayer object itself, so flashing needs no lookup by name.
                MapLayer layer = row[3] as MapLayer;

                // A group row stands for one layer, so every annotation row under it is flashed
                // and replaceItem is left unchanged.
                if (gridView1.IsGroupRow(e.FocusedRowHandle))
                {
                    int childCount = gridView1.GetChildRowCount(e.FocusedRowHandle);
                    for (int i = 0; i < childCount; i++)
                    {
                        int childHandle = gridView1.GetChildRowHandle(e.FocusedRowHandle, i);
                        row = gridView1.GetDataRow(childHandle);
                        if (row != null)
                        {
                            mapControl.StartFlash(layer, (long)row[1], 500, 5, 6);
                        }
                    }
                }
                else
                {
                    // A data row flashes its annotation and becomes the Replace target, without
                    // moving the map.
                    long annoId = (long)row[1];
                    mapControl.StartFlash(layer, annoId, 500, 5, 6);
                    replaceItem = new ItemInfo(layer, annoId);
                }
            }
        }

        /// <summary>
        /// 在查找结果表选中行双击，控制地图定位到该行
        /// </summary>
        private void gridControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a hit inside a row moves the map; headers and empty space are ignored.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView1.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if(hitInfo.InRow)
            {
                mapControl.EndFlash();

                DataRow row = gridView1.GetDataRow(hitInfo.RowHandle);
                if(row != null)
                {
                    MapLayer layer = row[3] as MapLayer;
                    // The row's layer is matched by Handle against curFindLayerList; if none
                    // matches, nothing happens.
                    foreach(MapLayer find in curFindLayerList)
                    {
                        if(find.Handle == layer.Handle)
                        {
                            long annoID = (long)row[1];
                            IVectorCls cls = find.GetData() as IVectorCls;
                            if(annoID > 0 && cls != null)
                            {
                                // The annotation's rectangle is converted with the map control's
                                // Transformation and the map jumps to its midpoint, e.g. XMin 100
                                // and XMax 300 give x 200.
                                Rect dpRect = CoordinateTran.LpToDp(mapControl.Transformation, find, cls.GetRect(annoID));
                                if(dpRect != null)
                                {
                                    mapControl.JumpTo(new GeoObjects.Geometry.Dot((dpRect.XMin + dpRect.XMax) / 2, (dpRect.YMin + dpRect.YMax) / 2));
                                    mapControl.StartFlash(find, annoID, 500, 5, 6);
                                }
                                replaceItem = new ItemInfo(find, annoID);
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 选中复选框
        /// </summary>
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Case and whole-word options change what matches, so the results and the Find Next
            // position are reset.
            dataTable.Rows.Clear();
            curFindLayerIndex = 0;
            ResetCurFindRcdSet();
        }

        /// <summary>
        /// 关闭窗口时，记录设置的信息
        /// </summary>
        private void FindAndReplace_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Copies the dialog state into the static fields read by the next constructor,
            // including both combo histories in their current order.
            showOption = panelControl_OptionExpanded.Visible;
            matchCase = checkEdit_MatchCase.Checked;
            wholeWord = checkEdit_WholeWord.Checked;
            findRangeIndex = comboBoxEdit_FindRange.SelectedIndex;
            findStrList.Clear();
            foreach (object key in comboBoxEdit_FindText.Properties.Items)
            {
                findStrList.Add(key as string);
            }
            replaceStrList.Clear();
            foreach (object key in comboBoxEdit_ReplaceText.Properties.Items)
            {
                replaceStrList.Add(key as string);
            }
        }

        /// <summary>
        /// 展开选项
        /// </summary>
        private void simpleButton_OptionExpand_Click(object sender, EventArgs e)
        {
            // Shows the full option panel and grows the form by the 50 pixels it needs; collapsing
            // reverses the same steps.
            panelControl_OptionCollapsed.Visible = false;
            panelControl_OptionExpanded.Visible = true;
            xtraTabControl1.Height = 174;
            Height += 50;
            MinimumSize = new System.Drawing.Size(452, 258);
        }

        /// <summary>
        /// 折叠选项
        /// </summary>
        private void simpleButton_OptionCollapse_Click(object sender, EventArgs e)
        {
            panelControl_OptionCollapsed.Visible = true;
            panelControl_OptionExpanded.Visible = false;
            xtraTabControl1.Height = 124;
            // MinimumSize is lowered before Height shrinks, since WinForms would hold the height
            // at the old 258 minimum.
            MinimumSize = new System.Drawing.Size(452, 208);
            Height -= 50;
        }

        /// <summary>
        /// 查找下一个
        /// </summary>
        private void simpleButton_FindNext_Click(object sender, EventArgs e)
        {
            // Find Next shows one hit at a time, so the result table is cleared and the previous
            // flash stopped.
            dataTable.Rows.Clear();
            mapControl.EndFlash();
            mapControl.TryRefresh();

            if(curFindLayerList != null)
            {
                MapLayer tempLayer = null;
                // tempLayer stays null when the index is past the list, and IsFindStrInAnnText
                // then reports no match, so the old record set is just run to its end.
                if(curFindLayerList.Count > curFindLayerIndex)
                {
                    tempLayer = curFindLayerList[curFindLayerIndex];
                }
                // A non-null curFindRcdSet is the cursor left on the previous hit; MoveNext
                // continues after it within the same layer, and returning on a hit keeps the
                // cursor open for the next click.
                if (curFindRcdSet != null)
                {                    
                    curFindRcdSet.MoveNext();
                    while(!curFindRcdSet.IsEOF)
                    {
                        if(IsFindStrInAnnText(tempLayer, curFindRcdSet, true))
                        {
                            return;
                        }
                        curFindRcdSet.MoveNext();
                    }
                    // The current layer is exhausted, so the loop below starts on the next one.
                    curFindLayerIndex++;
                }            
                // 如果当前图层无查找内容，则继续查找下一个图层
                while(curFindLayerIndex < curFindLayerList.Count)
                {
                    // Each later layer gets a fresh forward-only record set that replaces the
                    // exhausted one; a layer whose data is not an AnnotationCls is skipped.
                    MapLayer layer = curFindLayerList[curFindLayerIndex];
                    AnnotationCls annoCls = layer.GetData() as AnnotationCls;
                    if(annoCls != null)
                    {
                        if(curFindRcdSet != null)
                        {
                            curFindRcdSet.Dispose();
                        }
                        QueryDef queryDef = new QueryDef();
                        queryDef.CursorType = SetCursorType.CursorTypeForwadOnly;
                        curFindRcdSet = annoCls.Select(queryDef);
                        if(curFindRcdSet != null)
                        {
                            curFindRcdSet.MoveFirst();
                            while(!curFindRcdSet.IsEOF)
                            {
                                if(IsFindStrInAnnText(layer, curFindRcdSet, true))
                                {
                                    return;
                                }
                                curFindRcdSet.MoveNext();
                            }
                        }
                    }
                    curFindLayerIndex++;
                }

                // 如果没有可查找的内容，则提示是否重新查找
                if(curFindLayerIndex >= curFindLayerList.Count)
                {
                    // All layers have been searched: Yes resets to layer 0 with no cursor so the
                    // next click restarts, and No moves the index back to the last layer.
                    if(DialogResult.Yes == XMessageBox.QuestionEx(MapEditor.Plugin.Properties.Resources.String_EndSearchAgain))
                    {
                        curFindLayerIndex = 0;
                        ResetCurFindRcdSet();
                    }
                    else
                    {
                        curFindLayerIndex--;
                    }
                }
            }
        }

        /// <summary>
        /// 查找全部
        /// </summary>
        private void simpleButton_FindAll_Click(object sender, EventArgs e)
        {
            // Makes room for the grid: if the form is less than 88 pixels taller than its minimum
            // it is set to 188 pixels taller, e.g. a minimum of 208 gives 396.
            dataTable.Rows.Clear();
            if (Height < MinimumSize.Height + 88)
            {
                Height = MinimumSize.Height + 188;
            }

            // 遍历所有图层
            if (curFindLayerList != null)
            {
                // Scans every record of each annotation layer in range with single false, so
                // nothing is flashed or jumped to, and releases each record set after its scan.
                foreach (MapLayer layer in curFindLayerList)
                {
                    AnnotationCls annoCls = layer.GetData() as AnnotationCls;
                    if (annoCls != null)
                    {
                        QueryDef queryDef = new QueryDef();
                        queryDef.CursorType = SetCursorType.CursorTypeForwadOnly;
                        RecordSet rcdSet = annoCls.Select(queryDef);
                        if (rcdSet != null)
                        {
                            rcdSet.MoveFirst();
                            while (!rcdSet.IsEOF)
                            {
                                if (IsFindStrInAnnText(layer, rcdSet,false))
                                {
                                    // Row values follow the constructor's column order: layer
                                    // name, ID, plain text, layer.
                                    dataTable.Rows.Add(new object[] { layer.Name, rcdSet.CurrentID, GetAnnText(rcdSet.Geometry as GeoAnno), layer });
                                }
                                rcdSet.MoveNext();
                            }

                            rcdSet.Dispose();
                        }
                    }
                }
            }
            
            // Rows are grouped by layer (GroupCount 1), so the groups are expanded to show every
            // hit.
            gridView1.ExpandAllGroups();
        }

        /// <summary>
        /// 替换
        /// </summary>
        private void simpleButton_Replace_Click(object sender, EventArgs e)
        {
            if(replaceItem != null)
            {
                // The focused handle is kept because ReplaceAnnText removes the replaced row,
                // which moves the next row into the same handle.
                int oldFocusedRow = gridView1.FocusedRowHandle;
                // The edit is grouped between EditHistory Start and End, with the active map's
                // handle appended to that record.
                DataEditOper deo = new DataEditOper(new SelectSet(), mapControl.EditHistory);
                mapControl.EditHistory.Start(this.ToString());
                mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                ReplaceAnnText(deo, replaceItem);
                mapControl.EditHistory.End();
                mapControl.TryRefresh();

                // When focus stays on the same handle no FocusedRowChanged is raised, so the
                // handler is called here to flash the row now there and make it the new
                // replaceItem.
                if (oldFocusedRow >= 0 && oldFocusedRow == gridView1.FocusedRowHandle)
                {
                    gridView1_FocusedRowChanged(gridView1, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(oldFocusedRow, oldFocusedRow));
                }
            }
        }

        /// <summary>
        /// 全部替换
        /// </summary>
        private void simpleButton_ReplaceAll_Click(object sender, EventArgs e)
        {
            // One EditHistory block spans every replacement, whichever path runs below.
            DataEditOper deo = new DataEditOper(new SelectSet(), mapControl.EditHistory);
            mapControl.EditHistory.Start(this.ToString());
            mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

            // With results in the table only those rows are replaced; otherwise the whole range is
            // scanned as Find All does.
            if (dataTable.Rows.Count > 0)
            {
                // Walks backwards because each successful ReplaceAnnText removes its row; a
                // forward loop would skip the row after each removal.
                for (int i = dataTable.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = dataTable.Rows[i];
                    ReplaceAnnText(deo, new ItemInfo(row[3] as MapLayer, (long)row[1]));
                }
            }
            else if (curFindLayerList != null)
            {
                //遍历所有图层
                foreach (MapLayer layer in curFindLayerList)
                {
                    AnnotationCls annoCls = layer.GetData() as AnnotationCls;
                    if (annoCls != null)
                    {
                        QueryDef queryDef = new QueryDef();
                        queryDef.CursorType = SetCursorType.CursorTypeForwadOnly;
                        RecordSet rcdSet = annoCls.Select(queryDef);
                        if (rcdSet != null)
                        {
                            rcdSet.MoveFirst();
                            while (!rcdSet.IsEOF)
                            {
                                if (IsFindStrInAnnText(layer, rcdSet, false))
                                {
                                    ReplaceAnnText(deo, new ItemInfo(layer, rcdSet.CurrentID));
                                }
                                rcdSet.MoveNext();
                            }

                            rcdSet.Dispose();
                        }
                    }
                }
            }
            // Rows whose update failed are cleared too, so the table is empty after Replace All.
            dataTable.Rows.Clear();
            mapControl.EditHistory.End();
            mapControl.TryRefresh();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void simpleButton_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region 方法
        /// <summary>
        /// 标识查找内容是否位于AnnText中
        /// </summary>
        private bool IsFindStrInAnnText(MapLayer layer, RecordSet rcdSet, bool single)
        {
            // Returns whether the current record's annotation matches the find options; with
            // single true it also shows the hit.
            bool bFind = false;
            // Needs a layer, a record set and a positive current ID; anything else counts as no
            // match.
            if(layer != null && rcdSet != null && rcdSet.CurrentID > 0)
            {
                long annoId = rcdSet.CurrentID;
                GeoAnno geoAnn = rcdSet.Geometry as GeoAnno;
                if (geoAnn != null && !string.IsNullOrEmpty(geoAnn.Text))
                {
                    // Without Match Case both sides are lowercased, so Road matches ROAD.
                    string findStr = checkEdit_MatchCase.Checked ? comboBoxEdit_FindText.Text : comboBoxEdit_FindText.Text.ToLower();
                    string annText = GetAnnText(geoAnn);
                    if (!checkEdit_MatchCase.Checked)
                    {
                        annText = annText.ToLower();
                    }

                    // Whole word compares the entire annotation text: find Road matches the
                    // annotation Road but not Main Road, which the plain mode matches through
                    // Contains.
                    bFind = (checkEdit_WholeWord.Checked && annText == findStr) || (!checkEdit_WholeWord.Checked && annText.Contains(findStr));// 全字匹配时判断相等，否则判断包含
                    if (bFind)
                    {
                        if (single)// 单个查找时才定位，查找全部和全部替换时不定位
                        {

                            IVectorCls cls = layer.GetData() as IVectorCls;
                            if(cls != null)
                            {
                                Rect dpRect = CoordinateTran.LpToDp(mapControl.Transformation, layer, cls.GetRect(annoId));
                                if (dpRect != null)
                                {
                                    // Centres the map on the annotation's device rectangle and
                                    // flashes it, as a row double-click does.
                                    mapControl.JumpTo(new GeoObjects.Geometry.Dot((dpRect.XMin + dpRect.XMax) / 2, (dpRect.YMin + dpRect.YMax) / 2));
                                    mapControl.StartFlash(layer, annoId, 500, 5, 6);
                                }

                                // A Find Next hit becomes the Replace target only while the
                                // Replace page is shown.
                                if (xtraTabControl1.SelectedTabPage == xtraTabPage_Replace)
                                {
                                    replaceItem = new ItemInfo(layer, annoId);
                                }
                            }   
                        }
                    }
                }
            }
            return bFind;
        }

        /// <summary>
	    /// 注记替换
	    /// </summary>
        private void ReplaceAnnText(DataEditOper deo, ItemInfo item)
        {
            // Reads the annotation through deo, rewrites its text and, once UpdateAnnString
            // succeeds, removes its row from dataTable.
            if(deo != null && item != null)
            {
                GeoAnno geoAnn = deo.GetAnnDat(item.Layer, item.ItemID);
                if(geoAnn != null && !string.IsNullOrEmpty(geoAnn.Text))
                {
                    string findStr = comboBoxEdit_FindText.Text;
                    string newAnnText = geoAnn.Text;
                    short iSubAType = 0;
                    short iCapitalType = 0 ;
                    double sLineSpace = 0;
                    int iLineDir = 0;
                    int iLineGroup = 0;
                    int iSpace = 0;
                    int iFontIndex = 0;
                    sbyte sBlod = 0;

                    // Rich annotations store HTML; the plain string is edited, and the formatting
                    // values returned by CvtHTMLToStr are passed back to CvtStrToHTML below.
                    if (geoAnn.AnnType == GeoObjects.AnnType.dtAnnRich)
                    {
                        newAnnText = OutDriver.CvtHTMLToStr(newAnnText, ref iSubAType, ref iCapitalType, ref sLineSpace, ref iLineDir, ref iLineGroup, ref sBlod, ref iSpace, ref iFontIndex);
                    }
                    
                    // With Match Case this is an ordinal replace of every occurrence.
                    if (checkEdit_MatchCase.Checked)
                    {
                        newAnnText = newAnnText.Replace(findStr, comboBoxEdit_ReplaceText.Text);// 替换
                    }
                    else
                    {
                        // 替换符合大小写匹配条件的项
                        string plainText = newAnnText;
                        // Splits the lowercased text on the lowercased find string, then copies
                        // each piece's length from the original text so unmatched characters keep
                        // their case; e.g. Road ROAD with find road and replace St splits into "",
                        // " ", "", begin moves 0, 4, 9, and the result is St St.
                        findStr = findStr.ToLower();
                        newAnnText = newAnnText.ToLower();
                        string[] splitStr = newAnnText.Split(new string[] { findStr },StringSplitOptions.None);
                        newAnnText = "";
                        int begin = 0;
                        for (int i = 0; i < splitStr.Length; i++)
                        {
                            string str = splitStr[i];
                            newAnnText += plainText.Substring(begin, str.Length);
                            if(i != splitStr.Length - 1)
                            {
                                newAnnText += comboBoxEdit_ReplaceText.Text;
                            }
                            begin += str.Length + findStr.Length;
                        }
                    }


                    if (geoAnn.AnnType == GeoObjects.AnnType.dtAnnRich)
                    {
                        newAnnText = OutDriver.CvtStrToHTML(newAnnText, iSubAType, iCapitalType, sLineSpace, iLineDir, iLineGroup, sBlod, iSpace, iFontIndex);
                    }
                    geoAnn.Text = newAnnText;
                    // The row is removed only after the update reports success, so items that fail
                    // stay listed.
                    if(deo.UpdateAnnString(item.Layer, item.ItemID, geoAnn))
                    {
                        DataRow row = GetCurTableRow(item);
                        if(row != null)
                        {
                            dataTable.Rows.Remove(row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the table row for an item by layer Handle and annotation ID, returning null when
        /// there is none.
        /// </summary>
        private DataRow GetCurTableRow(ItemInfo item)
        {
            DataRow row = null;
            if(item != null)
            {
                foreach(DataRow temp in dataTable.Rows)
                {
                    if(((MapLayer)temp[3]).Handle == item.Layer.Handle && (long)temp[1] == item.ItemID)
                    {
                        row = temp;
                        break;
                    }
                }
            }
            return row;
        }

        /// <summary>
        /// 获取几何对象的字符串
        /// </summary>
        private string GetAnnText(GeoAnno geoAnn)
        {
            // Returns the displayed plain text: empty for a null annotation or empty text, the raw
            // text for plain annotations, and the HTML-converted string for rich ones, whose
            // formatting outputs are discarded.
            string annText = "";
            if(geoAnn != null && !string.IsNullOrEmpty(geoAnn.Text))
            {

                annText = geoAnn.Text;
                if (geoAnn.AnnType == GeoObjects.AnnType.dtAnnRich)
                {
                    short iSubAType = 0;
                    short iCapitalType = 0;
                    double sLineSpace = 0;
                    int iLineDir = 0;
                    int iLineGroup = 0;
                    int iSpace = 0;
                    int iFontIndex = 0;
                    sbyte sBlod = 0;

                    annText = OutDriver.CvtHTMLToStr(annText, ref iSubAType, ref iCapitalType, ref sLineSpace, ref iLineDir, ref iLineGroup, ref sBlod, ref iSpace, ref iFontIndex);
                }
            }
            return annText;
        }

        /// <summary>
        /// 重置当前查询到的数据集
        /// </summary>
        private void ResetCurFindRcdSet()
        {
            // Releases the Find Next cursor; with the field null, the next Find Next opens a fresh
            // record set at curFindLayerIndex.
            if(curFindRcdSet != null)
            {
                curFindRcdSet.Dispose();
            }
            curFindRcdSet = null;
        }

        #endregion

        #region 变量

        /// <summary>
        /// Forward-only cursor left on the last Find Next hit; this form disposes it on reset,
        /// close or Dispose.
        /// </summary>
        private RecordSet curFindRcdSet = null; // 当前查找到的数据集
        /// <summary>
        /// Position in curFindLayerList of the layer Find Next is scanning.
        /// </summary>
        private int curFindLayerIndex = 0; // 当前查找到的图层位置
        /// <summary>
        /// Layers in the current find range, set by comboBoxEdit_FindRange_SelectedIndexChanged;
        /// stays null until a range is chosen while a map is active.
        /// </summary>
        private List<MapLayer> curFindLayerList = null;// 当前查找的图层列表

        #endregion


        /// <summary>
        /// Records the window that should get focus back when the dialog closes.
        /// </summary>
        public void SetParentHandle(nint handle)
        {
            _pHandle = handle;
        }

        /// <summary>
        /// Win32 SetFocus from User32, used at close to return focus to _pHandle.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SetFocus")]
        static extern nint SetFocus(nint hWnd); //窗口激活Api;

        private void FindAndReplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            //退出时释放记录集
            if (curFindRcdSet!=null)
            {
                curFindRcdSet.Dispose();
                curFindRcdSet = null;
            }
            // Gives keyboard focus back to the parent window after the record set is released.
            SetFocus(_pHandle);
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Find;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Replace;
        private DevExpress.XtraEditors.PanelControl panelControl_Button;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Close;
        private DevExpress.XtraEditors.SimpleButton simpleButton_FindNext;
        private DevExpress.XtraEditors.SimpleButton simpleButton_FindAll;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Replace;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ReplaceAll;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Layer;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_OID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AnnText;
        private DevExpress.XtraEditors.PanelControl panelControl_Find;
        private DevExpress.XtraEditors.PanelControl panelControl_OptionExpanded;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OptionCollapse;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_FindRange;
        private DevExpress.XtraEditors.CheckEdit checkEdit_WholeWord;
        private DevExpress.XtraEditors.CheckEdit checkEdit_MatchCase;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl_OptionCollapsed;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OptionExpand;
        private DevExpress.XtraEditors.PanelControl panelControl_Replace;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ReplaceText;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl_FindContent;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_FindText;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl_ButtonReplace;
        private DevExpress.XtraEditors.PanelControl panelControl1;

        /// <summary>
        /// Designer-built layout: creates the controls, applies localized resources, subscribes the
        /// handlers above, and groups gridView1 by the layer-name column sorted ascending.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindAndReplace));
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Find = new DevExpress.XtraTab.XtraTabPage();
            panelControl_Find = new DevExpress.XtraEditors.PanelControl();
            panelControl_OptionExpanded = new DevExpress.XtraEditors.PanelControl();
            simpleButton_OptionCollapse = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEdit_FindRange = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEdit_WholeWord = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_MatchCase = new DevExpress.XtraEditors.CheckEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            panelControl_OptionCollapsed = new DevExpress.XtraEditors.PanelControl();
            simpleButton_OptionExpand = new DevExpress.XtraEditors.SimpleButton();
            panelControl_FindContent = new DevExpress.XtraEditors.PanelControl();
            panelControl_Replace = new DevExpress.XtraEditors.PanelControl();
            comboBoxEdit_ReplaceText = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_FindText = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            xtraTabPage_Replace = new DevExpress.XtraTab.XtraTabPage();
            panelControl_Button = new DevExpress.XtraEditors.PanelControl();
            panelControl_ButtonReplace = new DevExpress.XtraEditors.PanelControl();
            simpleButton_ReplaceAll = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Replace = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Close = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_FindNext = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_FindAll = new DevExpress.XtraEditors.SimpleButton();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Layer = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_OID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_AnnText = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage_Find.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl_Find)).BeginInit();
            panelControl_Find.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl_OptionExpanded)).BeginInit();
            panelControl_OptionExpanded.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_FindRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_WholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_MatchCase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl_OptionCollapsed)).BeginInit();
            panelControl_OptionCollapsed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl_FindContent)).BeginInit();
            panelControl_FindContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl_Replace)).BeginInit();
            panelControl_Replace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_ReplaceText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_FindText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl_Button)).BeginInit();
            panelControl_Button.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl_ButtonReplace)).BeginInit();
            panelControl_ButtonReplace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(xtraTabControl1, "xtraTabControl1");
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage_Find;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Find, xtraTabPage_Replace });
            xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage_Find
            // 
            xtraTabPage_Find.Controls.Add(panelControl_Find);
            xtraTabPage_Find.Name = "xtraTabPage_Find";
            resources.ApplyResources(xtraTabPage_Find, "xtraTabPage_Find");
            // 
            // panelControl_Find
            // 
            panelControl_Find.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Find.Controls.Add(panelControl_OptionExpanded);
            panelControl_Find.Controls.Add(panelControl_OptionCollapsed);
            panelControl_Find.Controls.Add(panelControl_FindContent);
            resources.ApplyResources(panelControl_Find, "panelControl_Find");
            panelControl_Find.Name = "panelControl_Find";
            // 
            // panelControl_OptionExpanded
            // 
            panelControl_OptionExpanded.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl_OptionExpanded.Appearance.BackColor")));
            panelControl_OptionExpanded.Appearance.Options.UseBackColor = true;
            panelControl_OptionExpanded.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_OptionExpanded.Controls.Add(simpleButton_OptionCollapse);
            panelControl_OptionExpanded.Controls.Add(comboBoxEdit_FindRange);
            panelControl_OptionExpanded.Controls.Add(checkEdit_WholeWord);
            panelControl_OptionExpanded.Controls.Add(checkEdit_MatchCase);
            panelControl_OptionExpanded.Controls.Add(labelControl3);
            resources.ApplyResources(panelControl_OptionExpanded, "panelControl_OptionExpanded");
            panelControl_OptionExpanded.Name = "panelControl_OptionExpanded";
            // 
            // simpleButton_OptionCollapse
            // 
            resources.ApplyResources(simpleButton_OptionCollapse, "simpleButton_OptionCollapse");
            simpleButton_OptionCollapse.Name = "simpleButton_OptionCollapse";
            simpleButton_OptionCollapse.Click += new System.EventHandler(simpleButton_OptionCollapse_Click);
            // 
            // comboBoxEdit_FindRange
            // 
            resources.ApplyResources(comboBoxEdit_FindRange, "comboBoxEdit_FindRange");
            comboBoxEdit_FindRange.Name = "comboBoxEdit_FindRange";
            comboBoxEdit_FindRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_FindRange.Properties.Buttons"))))});
            comboBoxEdit_FindRange.Properties.CaseSensitiveSearch = true;
            comboBoxEdit_FindRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_FindRange.SelectedIndexChanged += new System.EventHandler(comboBoxEdit_FindRange_SelectedIndexChanged);
            comboBoxEdit_FindRange.QueryPopUp += new System.ComponentModel.CancelEventHandler(comboBoxEdit_FindRange_QueryPopUp);
            // 
            // checkEdit_WholeWord
            // 
            resources.ApplyResources(checkEdit_WholeWord, "checkEdit_WholeWord");
            checkEdit_WholeWord.Name = "checkEdit_WholeWord";
            checkEdit_WholeWord.Properties.AutoWidth = true;
            checkEdit_WholeWord.Properties.Caption = resources.GetString("checkEdit_WholeWord.Properties.Caption");
            checkEdit_WholeWord.CheckedChanged += new System.EventHandler(checkEdit_CheckedChanged);
            // 
            // checkEdit_MatchCase
            // 
            resources.ApplyResources(checkEdit_MatchCase, "checkEdit_MatchCase");
            checkEdit_MatchCase.Name = "checkEdit_MatchCase";
            checkEdit_MatchCase.Properties.AutoWidth = true;
            checkEdit_MatchCase.Properties.Caption = resources.GetString("checkEdit_MatchCase.Properties.Caption");
            checkEdit_MatchCase.CheckedChanged += new System.EventHandler(checkEdit_CheckedChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // panelControl_OptionCollapsed
            // 
            panelControl_OptionCollapsed.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl_OptionCollapsed.Appearance.BackColor")));
            panelControl_OptionCollapsed.Appearance.Options.UseBackColor = true;
            panelControl_OptionCollapsed.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_OptionCollapsed.Controls.Add(simpleButton_OptionExpand);
            resources.ApplyResources(panelControl_OptionCollapsed, "panelControl_OptionCollapsed");
            panelControl_OptionCollapsed.Name = "panelControl_OptionCollapsed";
            // 
            // simpleButton_OptionExpand
            // 
            simpleButton_OptionExpand.AllowDrop = true;
            resources.ApplyResources(simpleButton_OptionExpand, "simpleButton_OptionExpand");
            simpleButton_OptionExpand.Name = "simpleButton_OptionExpand";
            simpleButton_OptionExpand.Click += new System.EventHandler(simpleButton_OptionExpand_Click);
            // 
            // panelControl_FindContent
            // 
            panelControl_FindContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_FindContent.Controls.Add(panelControl_Replace);
            panelControl_FindContent.Controls.Add(comboBoxEdit_FindText);
            panelControl_FindContent.Controls.Add(labelControl2);
            resources.ApplyResources(panelControl_FindContent, "panelControl_FindContent");
            panelControl_FindContent.Name = "panelControl_FindContent";
            // 
            // panelControl_Replace
            // 
            resources.ApplyResources(panelControl_Replace, "panelControl_Replace");
            panelControl_Replace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Replace.Controls.Add(comboBoxEdit_ReplaceText);
            panelControl_Replace.Controls.Add(labelControl1);
            panelControl_Replace.Name = "panelControl_Replace";
            // 
            // comboBoxEdit_ReplaceText
            // 
            resources.ApplyResources(comboBoxEdit_ReplaceText, "comboBoxEdit_ReplaceText");
            comboBoxEdit_ReplaceText.Name = "comboBoxEdit_ReplaceText";
            comboBoxEdit_ReplaceText.Properties.AutoComplete = false;
            comboBoxEdit_ReplaceText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_ReplaceText.Properties.Buttons"))))});
            comboBoxEdit_ReplaceText.Properties.CaseSensitiveSearch = true;
            comboBoxEdit_ReplaceText.Leave += new System.EventHandler(comboBoxEdit_Leave);
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // comboBoxEdit_FindText
            // 
            resources.ApplyResources(comboBoxEdit_FindText, "comboBoxEdit_FindText");
            comboBoxEdit_FindText.Name = "comboBoxEdit_FindText";
            comboBoxEdit_FindText.Properties.AutoComplete = false;
            comboBoxEdit_FindText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_FindText.Properties.Buttons"))))});
            comboBoxEdit_FindText.Properties.CaseSensitiveSearch = true;
            comboBoxEdit_FindText.TextChanged += new System.EventHandler(comboBoxEdit_FindText_TextChanged);
            comboBoxEdit_FindText.Leave += new System.EventHandler(comboBoxEdit_Leave);
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // xtraTabPage_Replace
            // 
            xtraTabPage_Replace.Name = "xtraTabPage_Replace";
            resources.ApplyResources(xtraTabPage_Replace, "xtraTabPage_Replace");
            // 
            // panelControl_Button
            // 
            panelControl_Button.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Button.Controls.Add(panelControl_ButtonReplace);
            panelControl_Button.Controls.Add(simpleButton_Close);
            panelControl_Button.Controls.Add(simpleButton_FindNext);
            panelControl_Button.Controls.Add(simpleButton_FindAll);
            resources.ApplyResources(panelControl_Button, "panelControl_Button");
            panelControl_Button.Name = "panelControl_Button";
            // 
            // panelControl_ButtonReplace
            // 
            resources.ApplyResources(panelControl_ButtonReplace, "panelControl_ButtonReplace");
            panelControl_ButtonReplace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_ButtonReplace.Controls.Add(simpleButton_ReplaceAll);
            panelControl_ButtonReplace.Controls.Add(simpleButton_Replace);
            panelControl_ButtonReplace.Name = "panelControl_ButtonReplace";
            // 
            // simpleButton_ReplaceAll
            // 
            resources.ApplyResources(simpleButton_ReplaceAll, "simpleButton_ReplaceAll");
            simpleButton_ReplaceAll.Name = "simpleButton_ReplaceAll";
            simpleButton_ReplaceAll.Click += new System.EventHandler(simpleButton_ReplaceAll_Click);
            // 
            // simpleButton_Replace
            // 
            resources.ApplyResources(simpleButton_Replace, "simpleButton_Replace");
            simpleButton_Replace.Name = "simpleButton_Replace";
            simpleButton_Replace.Click += new System.EventHandler(simpleButton_Replace_Click);
            // 
            // simpleButton_Close
            // 
            resources.ApplyResources(simpleButton_Close, "simpleButton_Close");
            simpleButton_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Close.Name = "simpleButton_Close";
            simpleButton_Close.Click += new System.EventHandler(simpleButton_Close_Click);
            // 
            // simpleButton_FindNext
            // 
            resources.ApplyResources(simpleButton_FindNext, "simpleButton_FindNext");
            simpleButton_FindNext.Name = "simpleButton_FindNext";
            simpleButton_FindNext.Click += new System.EventHandler(simpleButton_FindNext_Click);
            // 
            // simpleButton_FindAll
            // 
            resources.ApplyResources(simpleButton_FindAll, "simpleButton_FindAll");
            simpleButton_FindAll.Name = "simpleButton_FindAll";
            simpleButton_FindAll.Click += new System.EventHandler(simpleButton_FindAll_Click);
            // 
            // gridControl1
            // 
            resources.ApplyResources(gridControl1, "gridControl1");
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(gridControl1_MouseDoubleClick);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Layer, gridColumn_OID, gridColumn_AnnText });
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            gridView1.GridControl = gridControl1;
            gridView1.GroupCount = 1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsCustomization.AllowColumnMoving = false;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowGroup = false;
            gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
            gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gridColumn_Layer, DevExpress.Data.ColumnSortOrder.Ascending)});
            gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
            // 
            // gridColumn_Layer
            // 
            resources.ApplyResources(gridColumn_Layer, "gridColumn_Layer");
            gridColumn_Layer.FieldName = "LayerName";
            gridColumn_Layer.Name = "gridColumn_Layer";
            // 
            // gridColumn_OID
            // 
            gridColumn_OID.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_OID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(gridColumn_OID, "gridColumn_OID");
            gridColumn_OID.FieldName = "AnnID";
            gridColumn_OID.Name = "gridColumn_OID";
            gridColumn_OID.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn_AnnText
            // 
            resources.ApplyResources(gridColumn_AnnText, "gridColumn_AnnText");
            gridColumn_AnnText.FieldName = "AnnText";
            gridColumn_AnnText.Name = "gridColumn_AnnText";
            gridColumn_AnnText.OptionsFilter.AllowFilter = false;
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(gridControl1);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // FindAndReplace
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = simpleButton_Close;
            Controls.Add(panelControl1);
            Controls.Add(panelControl_Button);
            Controls.Add(xtraTabControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FindAndReplace";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FindAndReplace_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(FindAndReplace_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage_Find.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl_Find)).EndInit();
            panelControl_Find.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl_OptionExpanded)).EndInit();
            panelControl_OptionExpanded.ResumeLayout(false);
            panelControl_OptionExpanded.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_FindRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_WholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_MatchCase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl_OptionCollapsed)).EndInit();
            panelControl_OptionCollapsed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl_FindContent)).EndInit();
            panelControl_FindContent.ResumeLayout(false);
            panelControl_FindContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl_Replace)).EndInit();
            panelControl_Replace.ResumeLayout(false);
            panelControl_Replace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_ReplaceText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_FindText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl_Button)).EndInit();
            panelControl_Button.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl_ButtonReplace)).EndInit();
            panelControl_ButtonReplace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
