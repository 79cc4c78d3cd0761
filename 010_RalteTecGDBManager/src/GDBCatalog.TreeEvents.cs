/*
 * Handles the events of the catalog tree (treeList1). It orders class ids before they become
 * nodes, connects to data sources, and opens a database when its level-1 node gets focus. It also
 * drives right-click menus, multi-selection, dragging and the width of the name column. Mouse
 * handling shares private flags: MouseDown sets cancelMultiSelect, holdOnMouseUp and noSelection
 * and starts or stops timer1. BeforeFocusNode, MouseUp and SelectionChanged then read those flags.
 * Nodes hold a Server on level 0 and a DataBase on level 1, and object nodes hold a string name.
 * Column 0 is the shown text, column 2 a database id and column 3 a location.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using RalteTec.Desktop.UI.Controls;
using RalteTec.UI.Controls;
using RalteTec.PluginEngine;
using RalteTec.GDBManager.Plugin;
using RalteTec.GDBManager.Plugin.Properties;
using RalteTec.GDBManager.Plugin.General;
using DevExpress.XtraTreeList.Nodes;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// GDB 目录浏览控件
    /// </summary>
    internal partial class GDBCatalog : DevExpress.XtraEditors.XtraUserControl
    {
        #region 排序逻辑
        /// <summary>
        /// Pairs a class id with the key it is sorted by. Each constructor fills a different key:
        /// tag, name, or name plus order from the class info.
        /// </summary>
        class MySortObject
        {
            public int id;
            public string name;
            public int order;
            public object tag;
            public MySortObject(int id, object obj)
            {
                this.id = id;
                tag = obj;
            }
            public MySortObject(int id, string name)
            {
                this.id = id;
                this.name = name;
            }
            public MySortObject(int id, GeoDataBase.XClsInfo info)
            {
                this.id = id;
                this.name = info.Name;
                this.order = info.Order;
            }
        }
        /// <summary>
        /// Returns the class ids of one type in dataset dsID, reordered. Tables sort by
        /// XClsInfo.Order ascending; every other type sorts by name with culture-aware
        /// string.Compare. For example, tables with orders 3, 1, 2 come back in the order of 1, 2,
        /// 3. A null result from GetXclses becomes an empty list, so callers never get null.
        /// List.Sort is not stable, so equal keys may come out in any order.
        /// </summary>
        private List<int> SortXcls(GeoDataBase.DataBase db, GeoDataBase.XClsType clsType, int dsID)
        {
            List<int> ids = db.GetXclses(clsType, dsID);
            if (ids != null)
            {
                if (GeoDataBase.XClsType.Table == clsType)
                {
                    List<MySortObject> list = new List<MySortObject>();
                    foreach (int id in ids)
                    {
                        list.Add(new MySortObject(id, db.GetXclsInfo(clsType, id)));
                    }
                    list.Sort(delegate(MySortObject o1, MySortObject o2)
                        {
                            return o1.order - o2.order;
                        });
                    ids = new List<int>();
                    foreach (MySortObject o in list)
                    {
                        ids.Add(o.id);
                    }
                }
                else
                {
                    List<MySortObject> list = new List<MySortObject>();
                    foreach (int id in ids)
                    {
                        list.Add(new MySortObject(id, db.GetXclsName(clsType, id)));
                    }
                    list.Sort(delegate(MySortObject o1, MySortObject o2)
                        {
                            return string.Compare(o1.name, o2.name);
                        });
                    ids = new List<int>();
                    foreach (MySortObject o in list)
                    {
                        ids.Add(o.id);
                    }
                }
            }
            else
                ids = new List<int>();
            return ids;
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// Tries stored credentials first when user is null, or empty ones if none are recorded; a
        /// non-null user is used with the given password. If Connect fails the result is null,
        /// unless connect is true. Then the login dialog is shown, and a server it connects is
        /// returned with its login appended to the stored records. Cancelling the dialog returns
        /// null.
        /// </summary>
        private GeoDataBase.Server TryConnectDataSource(string dsName, string user, string pswd, bool connect)
        {
            //1 尝试获取登录信息
            if (user==null && !GeoDataBase.Server.GetLogInfo(dsName, out user, out pswd))
            {
                //如果没有记录
                user = "";
                pswd = "";
            }

            GeoDataBase.Server svr = new GeoDataBase.Server();
            if (!svr.Connect(dsName, user, pswd))
            {
                svr = null;
                if (connect)
                {
                    using (ConnectDataSource f = new ConnectDataSource(dsName))
                    {
                        //2 弹出数据源登录对话框
                        if (DialogResult.OK == f.ShowDialog())
                        {
                            svr = f.ConnectedServer;
                            if (svr != null)
                            {
                                GeoDataBase.Server.AppendLogInfo(dsName, svr.LogIn[0], svr.LogIn[1]);
                            }
                        }
                    }
                }
            }
            return svr;
        }

        /// <summary>
        /// Runs the paste progress form modally against the target database and dataset; the form
        /// is disposed when it closes.
        /// </summary>
        private void PasteRalteTecObjects(GeoDataBase.DataBase destDB, int destDS)
        {
            using (PasteProcessForm frm = new PasteProcessForm(destDB, destDS))
            {
                frm.ShowDialog();
            }
        }
        #endregion

        #region 公共函数
        /// <summary>
        /// ManualInput is switched off only while the text is set, so the CurrentLocation combobox
        /// can tell this programmatic change from typing. It is switched back on at the end.
        /// Nothing happens without app or without a CurrentLocation combobox registered.
        /// </summary>
        private void SetEditComboboxText(string curLoc)
        {
            if (app != null)
            {
                IEditCombobox edit = null;
                app.PluginContainer.EditComboboxes.TryGetValue(typeof(CurrentLocation).ToString(), out edit);
                if (edit is CurrentLocation)
                {
                    CurrentLocation.ManualInput = false;
                    app.PluginContainer.SetEditComboboxText(edit, curLoc);
                    CurrentLocation.ManualInput = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Focus is set before the children are built. When the node is not yet focused, this runs
        /// FocusedNodeChanged, which for a level-1 node opens the database into node.Tag first.
        /// </summary>
        private void treeList1_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            treeList1.FocusedNode = e.Node;
            CreateSubNodeWithoutExpand(e.Node);
        }

        #region 选择、鼠标事件
        /// <summary>
        /// Consumes the one-shot cancelMultiSelect flag set by MouseDown. The focus move it would
        /// cause is refused, so a cross-parent or deselecting Ctrl/Shift click leaves the focused
        /// node where it was.
        /// </summary>
        private void treeList1_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (cancelMultiSelect)
            {
                cancelMultiSelect = false;
                e.CanFocus = false;
            }
        }
        /// <summary>
        /// Runs on every focus change and refreshes everything tied to the current node: database
        /// opening, location text, the Up One Level command, the content view, drag permission and
        /// search scope. fireFocused tells SelectionChanged that a focus change has happened.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            fireFocused = true;
            TreeListNode node = e.Node;
            if (node != null)
            {
                if (node.Level == 1) //这时候要打开数据库
                {
                    GeoDataBase.DataBase db = node.Tag as GeoDataBase.DataBase;
                    if (db == null)
                    {
                        GeoDataBase.Server svr = node.ParentNode.Tag as GeoDataBase.Server;
                        // Column 2 holds the id the parent server uses to open this database. The
                        // result is cached in Tag, so later focus changes reuse it. A null result
                        // leaves Tag null, so the next focus tries again.
                        db = svr.OpenGDB((int)node[2]);
                        node.Tag = db;
                        if (db == null || !db.HasOpened)
                        {
                            // A failed open shows state image 3 and removes the expand button.
                            node.StateImageIndex = 3;
                            node.HasChildren = false;
                        }
                    }
                }

                //通知 CurrentLocation 插件，当前工作空间变更
                string curLoc = node[3] != null ? node[3] as string : "";
                // Column 3 wins when it has text. Otherwise the URL of the node's own database is
                // used, or that of the database found through GetTrNodeOnLevel2. If neither
                // applies, an empty string is sent.
                if (string.IsNullOrEmpty(curLoc))
                {
                    //如果是 数据库 节点，或者对象节点，则将 数据库的路径 作为当前位置
                    if (node.Tag is GeoDataBase.DataBase)
                    {
                        curLoc = (node.Tag as GeoDataBase.DataBase).URL;
                    }
                    else
                    {
                        TreeListNode parent = GetTrNodeOnLevel2(node);
                        if (parent != null)
                        {
                            if (parent.Tag is GeoDataBase.DataBase)
                            {
                                curLoc = (parent.Tag as GeoDataBase.DataBase).URL;
                            }
                        }
                    }                   
                }
                SetEditComboboxText(curLoc);

                //级别较低则向上一级按钮不可点击
                if (app != null)
                {
                    // Up One Level is enabled only below the root level (Level > 0).
                    ICommand cmd = null;
                    app.PluginContainer.Commands.TryGetValue(typeof(UpOneLevel).ToString(), out cmd);
                    if (cmd is UpOneLevel)
                    {
                        app.PluginContainer.PluginEnable(cmd, node.Level > 0);
                    }
                }

                ContentViewDisplayInfo(node);

                //拖动
                bool drag = false;
                //只有对象节点可以被拖动
                string name = node.Tag as string;
                // Dragging is allowed only for nodes whose Tag is a non-empty string. It is turned
                // off when the parent's column-0 text converts to DEMNetwork.
                if (!string.IsNullOrEmpty(name))
                {
                    //退化网络例外
                    drag = true;
                    TreeListNode parent = node.ParentNode;
                    if (parent != null)
                    {
                        GeoDataBase.XClsType clsType = LanguageConvert.XClsTypeConvert(parent[0] as string);
                        drag = clsType != GeoDataBase.XClsType.DEMNetwork;
                    }
                }
                treeList1.OptionsBehavior.DragNodes = drag;

                //搜索
                IDockWindow searchWindow = null;
                if (app != null)
                    app.PluginContainer.DockWindows.TryGetValue(typeof(DWSearch).ToString(), out searchWindow);
                // Searching the current database needs a node below level 0.
                if (searchWindow is DWSearch)
                {
                    (searchWindow as DWSearch).Search.CanSearchInCurrentDataBase = node.Level > 0;

                    bool canSearchInNode = false;
                    // Levels 0 and 1 can always be searched in. Deeper nodes qualify only under
                    // the spatial data branch: either the node holds a database, or it is an
                    // object under a feature dataset or raster catalog group.
                    if (node.Level < 2)
                    {
                        canSearchInNode = true;
                    }
                    else if (GetTrNodeOnLevel2(node)[0] as string == Resources.String_SpatialData)
                    {
                        string parentName = node.ParentNode[0] as string;
                        if (node.Tag is GeoDataBase.DataBase ||
                            (node.Tag is string && (parentName == Resources.String_FeatureDataset ||
                            parentName == Resources.String_RasterCatalog)))
                            canSearchInNode = true;
                    }
                    (searchWindow as DWSearch).Search.CanSearchInCurrentNode = canSearchInNode;
                }
            }
        }

        /// <summary>
        /// Resets the per-click flags and turns off editing and MultiSelect; MultiSelect is
        /// switched back on only in the branches below that need it. timer1 is stopped here and
        /// restarted when an already-selected node is clicked. MouseUp then treats a release while
        /// the timer still runs as a quick click.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            fireFocused = false;
            noSelection = false;
            bool multiply = treeList1.OptionsSelection.MultiSelect;//多选
            treeList1.OptionsBehavior.Editable = false;
            treeList1.OptionsSelection.InvertSelection = true;
            treeList1.OptionsSelection.MultiSelect = false;
            TreeListNode node = treeList1.CalcHitInfo(e.Location).Node;
            timer1.Stop();

            // A click on empty space closes any open cell editor and shrinks the selection to the
            // focused node.
            if (node == null) //鼠标在空白区域点击
            {
                treeList1.CloseEditor (); //TreeList 中的 m_InplaceEditControl （对应单元格的编辑器，比如 Text编辑器）
                ClearSelection(true);
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                // Tells MouseUp to show a context menu for this press.
                holdOnMouseUp = true;

                //为处理进行右键菜单时的鼠标弹起(MouseUp)事件，使得当前节点保留为最后一次的右键单击鼠标位置(当最后一次右键鼠标
                //单击的结点不是当前结点时，取单击结点为当前结点，否则，当前结点不变)
                //设置当前结点后，会自动调用treeList1_FocusedNodeChanged事件

                if (multiply) //多选时
                {
                    // Right-clicking outside the current multi-selection clears it all. Clicking
                    // inside keeps it and starts the timer.
                    treeList1.OptionsSelection.MultiSelect = true;
                    //防止当前选择集为空
                    if (!treeList1.Selection.Contains(node))
                    {
                        ClearSelection(false);
                    }
                    else
                    {
                        timer1.Start();
                    }
                }

                // A right-click on another node focuses it and calls MouseUp at once, so the menu
                // opens during the press. That call resets holdOnMouseUp, so the real mouse-up
                // afterwards shows no second menu.
                if (node != treeList1.FocusedNode && node != null)
                {
                    treeList1.FocusedNode = node; //置当前节点
                    //设置当前结点后，会自动调用treeList1_FocusedNodeChanged事件
                    treeList1_MouseUp(sender, e);
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                #region 左键状态下的多选处理
                TreeListNode curNode = treeList1.FocusedNode;
                Keys k = ModifierKeys;
                // With Ctrl or Shift held, selection gathers across clicks instead of replacing.
                if ((k & Keys.Control) == Keys.Control || (k & Keys.Shift) == Keys.Shift)
                {
                    treeList1.OptionsSelection.MultiSelect = true;
                    treeList1.OptionsSelection.InvertSelection = true;

                    #region 不允许跨父节点多选
                    // Sets the flag that makes BeforeFocusNode refuse the move when the clicked
                    // node has a different parent than the selected focused node.
                    if (node.ParentNode != curNode.ParentNode && curNode.Selected)
                    {
                        cancelMultiSelect = true;
                    }
                    //允许在左键按下状态下按下ctrl键，去除当前结点
                    if ((k & Keys.Control) == Keys.Control)
                    {
                        // Ctrl-clicking the focused node removes it from the selection. When other
                        // nodes stay selected, focus first moves to one of them, so the focused
                        // node is always a selected one. When it is the only selected node,
                        // multi-select is dropped and the click does nothing more.
                        if (node == curNode)
                        {
                            if (treeList1.Selection.Count > 1)
                            {
                                foreach (TreeListNode nd in treeList1.Selection)
                                {
                                    if (nd != curNode)
                                    {
                                        nd.Selected = true; //先选中某个结点
                                        treeList1.FocusedNode = nd; //改变当前结点到某个结点
                                        curNode.Selected = false; //将前面设置的结点取消选择
                                        cancelMultiSelect = true;
                                        break;
                                    }
                                }//为保证焦点结点不变
                            }
                            else
                            {
                                treeList1.OptionsSelection.MultiSelect = false;
                                return;
                            }
                        }
                        else if (node.Selected)
                        {
                            // Ctrl-clicking another selected node deselects it without moving
                            // focus.
                            node.Selected = false;
                            cancelMultiSelect = true;
                        }
                    }
                    #endregion
                }
                else
                {
                    // A plain click on an unselected node shrinks the selection to the focused
                    // node. On a selected node, the multi-selection is kept and the timer runs; a
                    // quick release then shrinks it in MouseUp.
                    if (!treeList1.Selection.Contains(node))
                    {
                        ClearSelection(true);
                    }
                    else
                    {
                        timer1.Start();
                        treeList1.OptionsSelection.MultiSelect = true;
                    }
                }
                #endregion
            }
        }
        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            #region 左右键区分后的处理

            //左键或者右键各自的当前结点
            Point location = e.Location;
            TreeListNode node = treeList1.CalcHitInfo(location).Node;
            // noSelection is set by SelectionChanged when a click emptied the selection. The node
            // under the cursor is focused and selected again so one node is always selected.
            if (noSelection && node!=null)
            {//出现这个问题时重新设置供选择结点
                treeList1.FocusedNode =node;
                node.Selected = true;
            }

            #endregion
            #region 弹出右菜单处理
            if (e.Button == MouseButtons.Right)  //右键弹出右菜单
            {
                // The menu is built for the focused node, not the node under the cursor.
                if (holdOnMouseUp)
                {
                    //本事件处理完以前，当前结点的保持，树节点未必的单击不改变当前结点
                    node = treeList1.FocusedNode;
                    Point pt = treeList1.PointToScreen(location);
                    // With more than one node selected, the content view's multi-node menu is
                    // shown instead of the single-node one.
                    if (treeList1.Selection.Count > 1) //多选右菜单处理
                    {
                        if (app != null)
                        {
                            IContentsView view = null;
                            app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out view);
                            if (view != null && view is CVContentView)
                            {
                                (view as CVContentView).DataCV.previewView.ShowMultilPopupMenu(node, treeList1.Selection, pt);
                            }
                        }
                    }
                    else if (treeList1.Selection.Count > 0)
                    {//点没有选择结点时不弹菜单,一定要选择当前结点才能弹出菜单
                        //单选的右菜单
                        ShowPopupMenu(node, treeList1.PointToScreen(location), true);
                    }
                }

            }
            else if (e.Button == MouseButtons.Left && treeList1.OptionsSelection.MultiSelect && timer1.Enabled)
            {
                // A left release while timer1 is still running counts as a quick click on a node
                // inside a multi-selection. Only the focused node stays selected; holding past the
                // timer tick keeps the whole selection.
                ClearSelection(true);
            }
            #endregion
            // Cleared on every release so the next press decides again whether a menu is shown.
            holdOnMouseUp = false;
        }

        /// <summary>
        /// Only an unconnected data source node (level 0, no Tag) reacts. After a successful login
        /// the server goes into Tag, the login is recorded, and the node is marked connected with
        /// state image 0 and expanded. The content view refreshes on OK even if no server came
        /// back.
        /// </summary>
        private void treeList1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeListNode node = treeList1.CalcHitInfo(e.Location).Node;
            if (node != null && node.Level == 0 && node.Tag == null)
            {
                string dsName = node[0] as string;
                using (ConnectDataSource f = new ConnectDataSource(dsName))
                {
                    //弹出数据源登录对话框
                    if (DialogResult.OK == f.ShowDialog())
                    {
                        //登录成功
                        GeoDataBase.Server svr = f.ConnectedServer;
                        if (svr != null)
                        {
                            GeoDataBase.Server.AppendLogInfo(dsName, svr.LogIn[0], svr.LogIn[1]);
                            node.Tag = svr;
                            node.StateImageIndex = 0;
                            node.HasChildren = true;
                            node.Expanded = true;
                        }
                        ContentViewDisplayInfo(node);
                    }
                }
            }
        }
        #endregion

        #region 拖放

        /// <summary>
        /// Drops onto the tree itself are refused.
        /// </summary>
        private void treeList1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
        }

        private void treeList1_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Joins the string names of all selected nodes with ";" and starts a copy drag with that
        /// text. For example, names a and b give "a;b". Nodes without a string Tag are skipped, and
        /// no drag starts when none remain.
        /// </summary>
        private void treeList1_CustomDragDrop()
        {
            string sdrag = "";
            if (treeList1.Selection != null)
            {
                string sDragSource = "";
                foreach (TreeListNode node in treeList1.Selection)
                {
                    sDragSource = node.Tag as string;
                    if (sDragSource != null)
                    {
                        sdrag = sdrag + (sdrag != "" ? ";" : "") + sDragSource;
                    }
                }
            }
            if (sdrag != "")
            {
                treeList1.DoDragDrop(sdrag, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// An index of -1 shows no drag image.
        /// </summary>
        private void treeList1_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            e.ImageIndex = -1;
        }
        #endregion

        #region 其它
        //当多选的时候，选择了已经被选择的结点，此时选择集为空，如果焦点没有改变，OnFocusChanged不调用。此时不合理
        //先取消缺省的MultiSelect处理，自己处理之
        private void treeList1_SelectionChanged(object sender, EventArgs e)
        {
            // Records an emptied selection after a focus change in noSelection, which MouseUp
            // reads. It also deselects every node whose parent differs from the focused node's
            // parent, so a multi-selection never spans parents. The handler is detached while
            // deselecting so those changes do not re-enter it.
            if (treeList1.Selection != null)
            {
                if (treeList1.Selection.Count == 0 && fireFocused)
                {
                    noSelection = true;//并不改变当前结点
                }
                List<TreeListNode> cancel = new List<TreeListNode>();//用于暂时存放父节点不满足选择的结点
                foreach (TreeListNode selected in treeList1.Selection)
                {
                    if (selected.ParentNode != treeList1.FocusedNode.ParentNode)
                        cancel.Add(selected);
                }
                if (cancel.Count > 0)
                {
                    treeList1.SelectionChanged -= new EventHandler(treeList1_SelectionChanged);
                    foreach (TreeListNode select in cancel)
                        select.Selected = false;
                    treeList1.SelectionChanged += new EventHandler(treeList1_SelectionChanged);
                }
            }
        }
        #endregion

        #region 列宽自动确定
        private void treeList1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Resizes the name column after any cell edit so the new text fits.
            CalcAndSetColumnBestWidth(treeListColumn_Name);
        }

        private void treeList1_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            // Skipped while bIniting is set, so filling the tree does not remeasure the column for
            // each node.
            if (!bIniting)
            {
                CalcAndSetColumnBestWidth(treeListColumn_Name);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer closes the quick-click window that MouseUp checks through
            // timer1.Enabled.
            timer1.Stop();
        }

        /// <summary>
        /// Chooses the width in this order: the current width for a fixed column, then the editor's
        /// BestFitWidth when it is above -1, then a measurement of every node. The measurement
        /// needs graphics from ViewInfo, which are released in finally even if it throws. An empty
        /// tree gives 0. Width and MinWidth are both set, so the column cannot be dragged narrower
        /// than its content.
        /// </summary>
        private void CalcAndSetColumnBestWidth(TreeListColumn column)
        {
            int width = -1;
            if (column.OptionsColumn.FixedWidth)
            {
                width = column.Width;
            }
            else if (column.ColumnEdit != null && column.ColumnEdit.BestFitWidth > -1)
            {
                width = column.ColumnEdit.BestFitWidth;
            }
            else
            {
                DevExpress.XtraTreeList.Nodes.Operations.TreeListOperationColumnBestWidth OpColBestWidth = new DevExpress.XtraTreeList.Nodes.Operations.TreeListOperationColumnBestWidth(treeList1, column);
                treeList1.ViewInfo.GInfo.AddGraphics(null);
                try
                {
                    treeList1.NodesIterator.DoOperation(OpColBestWidth);
                }
                finally
                {
                    treeList1.ViewInfo.GInfo.ReleaseGraphics();
                }
                width = OpColBestWidth.BestWidth;
            }
            if (treeList1.Nodes.Count == 0)
            {
                width = 0;
            }
            column.MinWidth = width;
            column.Width = width;
        }
        #endregion

        #region 清除当前选择集
        //编辑时，非左键情况下，如果编辑结束以后，其他结点被选中则变色，并出现黑色覆盖,清除当前选择

        /// <summary>
        /// 在MultiSelect为True的情况下如何清除多余的Selection
        /// </summary>
        /// <param name="preservedFocus">是否保留当前结点的焦点</param>
        private void ClearSelection(bool preservedFocus)
        {
            // Without preserving focus, every node is deselected.
            if (!preservedFocus)
            {
                treeList1.Selection.Clear();
                return;
            }
            TreeListNode node = treeList1.FocusedNode;

            // No focused node means nothing to keep, so all are deselected.
            if (node == null)
            {//若当前结点为null，则清除当前Selection中的所有结点
                treeList1.Selection.Clear();
                return;
            }
            TreeListMultiSelection ss = treeList1.Selection;
            int i = ss.IndexOf(node);
            // Removes the other nodes one at a time until only the focused one is left. For [A, F,
            // B] with F focused: A goes first, giving [F, B]; then ss[0] is F, so B goes, giving
            // [F].
            if (i >= 0)//单独去掉非焦点结点处的黑色，保留焦点处，及去黑色方法
            {
                while (ss.Count > 1)
                {
                    //选择结点list中的第一个即为当前选中结点，那么选择另外一个结点将该黑色结点变回为白色
                    if (ss[0] == node)
                    {
                        ss.Remove(ss[1]);
                    }
                    else
                        ss.Remove(ss[0]);
                }
                return;
            }
            //没有找到则清除所有的结点选择
            treeList1.Selection.Clear();
        }
        #endregion
    }
}
