// Stands in for DevExpress.XtraTreeList.TreeList on WinForms: a TreeView of TreeListNodes; a node shows its visible columns' values,
// in the columns' cells (under a header of their captions while ShowColumns is on) where the tree's cells have editors of their
// own (ShowCells), and a click on such a cell opens its editor in place (ShowEditor).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView, ISupportInitialize
    {
        int nextId;
        TreeListNode focused;
        object stateImageList, selectImageList;
        bool dragging, moving, ctrlPress;
        Rectangle dragFrom;
        TreeListNode pressed;
        ColumnHeader header;
        bool cells;
        // The editor open in place over a cell, the cell it edits and the value it opened with.
        Control activeEditor;
        TreeListNode activeNode;
        TreeListColumn activeColumn;
        object activeValue;
        // The column of the focused cell, set at a click on a cell (the first visible column until then).
        TreeListColumn focusedColumn;
        GetCustomNodeCellEditEventHandler customNodeCellEdit;

        public TreeList()
        {
            HideSelection = false;
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListMultiSelection(this);
            OptionsView = new TreeListOptionsView(this);
            ViewInfo = new TreeListViewInfo(this);
            NodesIterator = new TreeListNodesIterator(this);
        }

        internal TreeNodeCollection RootItems { get { return base.Nodes; } }

        public new TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListMultiSelection Selection { get; }
        public TreeListNodesIterator NodesIterator { get; }
        /// <summary>Whether the tree has nodes (its children are its nodes).</summary>
        public new bool HasChildren { get { return Nodes.Count > 0; } }
        public TreeListViewInfo ViewInfo { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListOptionsView OptionsView { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public IDXMenuManager MenuManager { get; set; }
        public int IndicatorWidth { get; set; }
        public new BorderStyles BorderStyle { get; set; }

        public int RowHeight { get { return ItemHeight; } set { ItemHeight = value; } }
        public int TreeLevelWidth { get { return Indent; } set { Indent = value; } }

        public TreeListState State { get { return dragging ? TreeListState.NodeDragging : TreeListState.Regular; } }

        public new object StateImageList
        {
            get { return stateImageList; }
            set { stateImageList = value; ApplyOptions(); }
        }

        public object SelectImageList
        {
            get { return selectImageList; }
            set { selectImageList = value; ImageList = ImageCollection.ToImageList(value); }
        }

        public void BeginInit() { }
        public void EndInit() { OnColumnsChanged(); }
        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }

        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId)); }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }
        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag) { return AppendNode(nodeData, FindNodeByID(parentNodeId), tag); }
        public TreeListNode AppendNode(object nodeData, int parentNodeId, System.Windows.Forms.CheckState checkState)
        {
            TreeListNode node = AppendNode(nodeData, FindNodeByID(parentNodeId));
            node.Checked = checkState == System.Windows.Forms.CheckState.Checked;
            return node;
        }
        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
        {
            TreeListNode node = AppendNode(nodeData, FindNodeByID(parentNodeId));
            node.ImageIndex = imageIndex;
            node.SelectImageIndex = selectImageIndex;
            node.StateImageIndex = stateImageIndex;
            return node;
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNode node = new TreeListNode(this, parentNode, nextId++, nodeData) { Tag = tag };
            (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node));
            // The tree's first node takes the focus when none has it.
            if (focused == null && parentNode == null && Nodes.Count == 1) FocusedNode = node;
            return node;
        }

        public void DeleteNode(TreeListNode node)
        {
            (node.ParentNode == null ? Nodes : node.ParentNode.Nodes).Remove(node);
        }

        public void ClearNodes()
        {
            Nodes.Clear();
            Selection.Clear();
            SetFocused(null);
        }

        // The node moved keeps the focus: the view's selection follows it with no focus change.
        public void SetNodeIndex(TreeListNode node, int index)
        {
            bool shown = SelectedNode == node.Display;
            moving = true;
            (node.ParentNode == null ? Nodes : node.ParentNode.Nodes).Move(node, index);
            if (shown) SelectedNode = node.Display;
            moving = false;
        }

        // Set while nodes are moved or cleared: the view's own selection on the way focuses no node.
        internal bool Moving { get { return moving; } set { moving = value; } }

        public TreeListNode FindNodeByID(int id) { return Find(Nodes, n => n.Id == id); }

        public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue)
        {
            return Find(Nodes, n => Equals(n.GetValue(fieldName), cellValue));
        }

        static TreeListNode Find(TreeListNodes nodes, Predicate<TreeListNode> match)
        {
            foreach (TreeListNode n in nodes)
            {
                if (match(n)) return n;
                TreeListNode found = Find(n.Nodes, match);
                if (found != null) return found;
            }
            return null;
        }

        // The index of a column given as a column, an absolute index or a field name.
        internal int ColumnIndex(object columnID)
        {
            if (columnID is TreeListColumn c) return Columns.IndexOf(c);
            if (columnID is int i) return i;
            if (columnID is string s) { TreeListColumn byName = Columns[s]; return byName == null ? -1 : Columns.IndexOf(byName); }
            return -1;
        }

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set
            {
                if (value == null) { SelectedNode = null; SetFocused(null); }
                // The view may have moved its selection without a focus change (a collapse selects the parent).
                else if (SelectedNode == value.Display) SetFocused(value);
                else
                {
                    // The node's parents are opened first: the view would open them while selecting the node, and a focus
                    // change made on the way (a handler of BeforeExpand) would leave the view's selection on a parent.
                    var parents = new System.Collections.Generic.Stack<TreeListNode>();
                    for (TreeListNode p = value.ParentNode; p != null; p = p.ParentNode) parents.Push(p);
                    while (parents.Count > 0) parents.Pop().Expanded = true;
                    SelectedNode = value.Display;
                }
            }
        }

        void SetFocused(TreeListNode node)
        {
            if (focused == node) return;
            if (activeEditor != null) CloseEditor();
            TreeListNode old = focused;
            focused = node;
            // Focusing a node of a multi-selection moves the focus only (a press on it may drag the selection, a handler moves
            // the focus within it); focusing another node selects it alone, but where a Ctrl press adds it (OnMouseDown).
            if (OptionsSelection.MultiSelect && Selection.Contains(node)) ShowSelection(Nodes);
            else if (!ctrlPress) Selection.Set(node);
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeViewHitTestInfo hit = HitTest(pt);
            TreeListNode node = hit.Node?.Tag as TreeListNode;
            HitInfoType type = HitInfoType.Empty;
            if (node != null)
                switch (hit.Location)
                {
                    case TreeViewHitTestLocations.PlusMinus: type = HitInfoType.Button; break;
                    case TreeViewHitTestLocations.Image: type = HitInfoType.SelectImage; break;
                    case TreeViewHitTestLocations.StateImage: type = HitInfoType.StateImage; break;
                    case TreeViewHitTestLocations.Label: type = HitInfoType.Cell; break;
                    default: type = HitInfoType.Row; break;
                }
            // Where the tree shows its cells, a point of a row lies in a column; right of the first column it is on a cell.
            TreeListColumn column = null;
            if (cells && (type == HitInfoType.Cell || type == HitInfoType.Row))
            {
                List<TreeListColumn> shown = Columns.VisibleColumns;
                int[] x = ColumnEdges(shown);
                for (int i = 0; i < shown.Count; i++)
                    if (pt.X >= x[i] && pt.X < x[i + 1]) column = shown[i];
                if (column != null && column != shown[0]) type = HitInfoType.Cell;
            }
            return new TreeListHitInfo(pt, node, type, column);
        }

        public void ShowEditor() { LabelEdit = true; focused?.Display.BeginEdit(); }
        /// <summary>Ends the edit in progress, keeping what was typed: the cell's editor posts its value, a label edit its text.</summary>
        public void CloseEditor()
        {
            Control editor = activeEditor;
            if (editor == null) { focused?.Display.EndEdit(false); return; }
            activeEditor = null;
            object value = RepositoryItem.GetEditValue(editor);
            // The focus the editor had goes back to the tree (Mono's would stay on no control, and the tree take no more keys).
            bool hadFocus = editor.ContainsFocus;
            Controls.Remove(editor);
            if (hadFocus) Focus();
            editor.Dispose();
            if (!Equals(value, activeValue)) activeNode.SetValue(activeColumn, value);
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterCheckNode;
        public event NodeChangedEventHandler NodeChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler SelectionChanged;
        public new event BeforeExpandEventHandler BeforeExpand;
        public event NodeClickEventHandler SelectImageClick;
        // Asked for the drag image of a node dragged over the tree's nodes (OnDragOver).
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
        // Asked for the editor of each cell the tree shows in its columns (ShowCells) or that is clicked.
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit
        {
            add { customNodeCellEdit += value; OnColumnsChanged(); }
            remove { customNodeCellEdit -= value; OnColumnsChanged(); }
        }
        // Raised as DevExpress does when a click on a cell moves the focus to another column (OnMouseDown).
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // The view's own select at a mouse release is left out: the press focused the node (OnMouseDown).
            if (e.Action == TreeViewAction.ByMouse) { e.Cancel = true; return; }
            base.OnBeforeSelect(e);
            if (moving) return;
            TreeListNode node = e.Node?.Tag as TreeListNode;
            BeforeFocusNodeEventArgs args = new BeforeFocusNodeEventArgs(focused, node) { CanFocus = node != null };
            BeforeFocusNode?.Invoke(this, args);
            e.Cancel = !args.CanFocus;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (!moving) SetFocused(e.Node?.Tag as TreeListNode);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (node == null) return;
            if (e.Action != TreeViewAction.Unknown) AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node));
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (node == null) return;
            BeforeExpandEventArgs args = new BeforeExpandEventArgs(node);
            BeforeExpand?.Invoke(this, args);
            e.Cancel = !args.CanExpand;
            node.RemovePlaceholder();
        }

        protected override void OnAfterExpand(TreeViewEventArgs e) { base.OnAfterExpand(e); RaiseNodeChanged(e.Node); }
        protected override void OnAfterCollapse(TreeViewEventArgs e) { base.OnAfterCollapse(e); RaiseNodeChanged(e.Node); }

        void RaiseNodeChanged(TreeNode item)
        {
            if (item.Tag is TreeListNode node) NodeChanged?.Invoke(this, new NodeChangedEventArgs(node));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            // A label edit may start only from ShowEditor or a click on the node that already had the focus, where the options
            // let it be edited (the view begins it at the press, before the MouseDown handlers, and runs the messages waiting).
            LabelEdit = hit.Node != null && hit.Node == focused && LabelEditable;
            if (hit.Node != null && hit.HitInfoType == HitInfoType.SelectImage) SelectImageClick?.Invoke(this, new NodeClickEventArgs(hit.Node));
            base.OnMouseDown(e);
            // As DevExpress does once the MouseDown handlers have run, a left press on a node focuses and selects it (with Ctrl
            // in a multi-select tree it adds the node to the selection or takes it out, the focused one as well, once the node
            // has the focus), and the node may be dragged from there.
            bool onNode = e.Button == MouseButtons.Left && hit.Node != null && hit.HitInfoType != HitInfoType.Button;
            Size size = SystemInformation.DragSize;
            dragFrom = onNode ? new Rectangle(e.X - size.Width / 2, e.Y - size.Height / 2, size.Width, size.Height) : Rectangle.Empty;
            pressed = onNode ? hit.Node : null;
            dragging = false;
            if (!onNode) return;
            bool selected = Selection.Contains(hit.Node);
            ctrlPress = OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0;
            FocusedNode = hit.Node;
            if (ctrlPress && focused == hit.Node) { if (selected) Selection.Remove(hit.Node); else Selection.Add(hit.Node); }
            ctrlPress = false;
            if (focused != hit.Node || hit.Column == null) return;
            TreeListColumn oldColumn = focusedColumn ?? (Columns.VisibleColumns.Count > 0 ? Columns.VisibleColumns[0] : null);
            if (hit.Column != oldColumn)
            {
                focusedColumn = hit.Column;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(oldColumn, hit.Column));
            }
            if (CellEdit(hit.Node, hit.Column) is RepositoryItemCheckEdit) Tick(hit.Node, hit.Column);
            else if (hit.HitInfoType == HitInfoType.Cell) ShowEditor(hit.Node, hit.Column, e.Location);
        }

        bool CanEdit(TreeListColumn column)
        {
            return OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        // Opens the cell's editor (its column's or the one CustomNodeCellEdit gives, a text editor where it has none) over the cell,
        // as DevExpress does at a click, and hands it the click: a press on one of its buttons clicks it, one on a list that
        // takes no typing drops it down. Return (Ctrl+Return in a memo) or leaving it posts its value, Escape drops the edit.
        void ShowEditor(TreeListNode node, TreeListColumn column, Point at)
        {
            if (activeEditor != null) CloseEditor();
            if (!CanEdit(column)) return;
            Control editor = (CellEdit(node, column) ?? new RepositoryItemTextEdit()).CreateEditor();
            if (editor == null) return;
            List<TreeListColumn> shown = Columns.VisibleColumns;
            int[] x = ColumnEdges(shown);
            int i = shown.IndexOf(column), left = i == 0 ? node.Display.Bounds.X : x[i];
            Rectangle row = node.Display.Bounds;
            int height = editor is MemoEdit ? Math.Max(row.Height, ItemHeight * 4) : row.Height;
            editor.Bounds = new Rectangle(left, row.Y, x[i + 1] - left, Math.Min(height, Math.Max(row.Height, ClientSize.Height - row.Y)));
            activeEditor = editor;
            activeNode = node;
            activeColumn = column;
            RepositoryItem.SetEditValue(editor, node.GetValue(column));
            activeValue = RepositoryItem.GetEditValue(editor);
            Controls.Add(editor);
            editor.Leave += (s, e) => { if (activeEditor == editor) CloseEditor(); };
            HookKeys(editor, editor is MemoEdit);
            editor.Focus();
            Control under = editor.GetChildAtPoint(new Point(at.X - editor.Left, at.Y - editor.Top));
            if (under is Button button) BeginInvoke(new MethodInvoker(() => { if (activeEditor == editor) button.PerformClick(); }));
            else if (under is ComboBox list && list.DropDownStyle == ComboBoxStyle.DropDownList)
                BeginInvoke(new MethodInvoker(() => { if (activeEditor == editor) list.DroppedDown = true; }));
        }

        void HookKeys(Control control, bool memo)
        {
            control.PreviewKeyDown += (s, e) => { if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter && (!memo || e.Control)) e.IsInputKey = true; };
            control.KeyDown += (s, e) =>
            {
                if (activeEditor == null || e.Handled || e.Alt || !(e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter && (!memo || e.Control))) return;
                if (control is ComboBox list && list.DroppedDown) return;
                e.Handled = e.SuppressKeyPress = true;
                if (e.KeyCode == Keys.Escape) RepositoryItem.SetEditValue(activeEditor, activeValue);
                BeginInvoke(new MethodInvoker(CloseEditor));
            };
            foreach (Control c in control.Controls) HookKeys(c, memo);
        }

        // A press on a cell whose editor is a check editor toggles it as the editor does, once the row has the focus: the editor's
        // CheckedChanged is raised with a CheckEdit holding the new value (null shows unticked, so it becomes ticked), then the
        // value is the cell's.
        void Tick(TreeListNode node, TreeListColumn column)
        {
            RepositoryItemCheckEdit item = CellEdit(node, column) as RepositoryItemCheckEdit;
            if (item == null || !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return;
            using (CheckEdit edit = (CheckEdit)item.CreateEditor())
            {
                edit.Show(node.GetValue(column));
                object old = edit.EditValue;
                edit.Toggle();
                if (!Equals(edit.EditValue, old)) node.SetValue(column, edit.EditValue);
            }
        }

        // The editor of a node's cell: the column's, or the one a CustomNodeCellEdit handler gives.
        RepositoryItem CellEdit(TreeListNode node, TreeListColumn column)
        {
            GetCustomNodeCellEditEventArgs args = new GetCustomNodeCellEditEventArgs(node, column) { RepositoryItem = column.ColumnEdit };
            customNodeCellEdit?.Invoke(this, args);
            return args.RepositoryItem;
        }

        // The node pressed is dragged once the mouse leaves the drag size around the press, wherever it moves to: from the
        // next move on, once the MouseMove handlers (and a subclass's own drag, which takes its place) have had the move, the
        // tree drags the node itself, as the TreeListNode, and takes it back as a drop (DevExpress lets such a tree accept drops).
        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool begun = dragging;
            if (!dragFrom.IsEmpty && (e.Button & MouseButtons.Left) != 0 && !dragFrom.Contains(e.Location)) dragging = OptionsBehavior.DragNodes;
            base.OnMouseMove(e);
            if (!begun || !dragging || dragFrom.IsEmpty) return;
            AllowDrop = true;
            DoDragDrop(pressed, DragDropEffects.Move | DragDropEffects.Copy);
            dragging = false;
        }

        /// <summary>Starts a drag from the tree; it is the drag of the press, which then starts no node drag of its own.</summary>
        public new DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects)
        {
            dragFrom = Rectangle.Empty;
            return base.DoDragDrop(data, allowedEffects);
        }

        // Before the DragOver handlers, a node dragged over the tree gets the index of its drag image: -1 where it cannot go
        // (off the nodes, over itself or its own children), 1 before the node under the pointer (the upper half of its row),
        // 2 after it (the lower half).
        protected override void OnDragOver(DragEventArgs e)
        {
            TreeListNode dragged = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (dragged != null && OptionsBehavior.DragNodes)
            {
                Point at = PointToClient(new Point(e.X, e.Y));
                TreeListNode over = CalcHitInfo(at).Node;
                int index = over == null ? -1 : at.Y < over.Display.Bounds.Y + over.Display.Bounds.Height / 2 ? 1 : 2;
                for (TreeListNode n = over; n != null; n = n.ParentNode) if (n == dragged) index = -1;
                CalcNodeDragImageIndex?.Invoke(this, new CalcNodeDragImageIndexEventArgs(over) { ImageIndex = index });
            }
            base.OnDragOver(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragging = false;
            dragFrom = Rectangle.Empty;
            base.OnMouseUp(e);
        }

        // Editing in place is the tree's label edit: allowed when one text column shows and the options let it be edited.
        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            e.CancelEdit |= !LabelEditable;
        }

        bool LabelEditable
        {
            get
            {
                var shown = Columns.VisibleColumns;
                TreeListColumn c = shown.Count == 1 ? shown[0] : null;
                return c != null && OptionsBehavior.Editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly
                    && (c.ColumnEdit == null || c.ColumnEdit is RepositoryItemTextEdit);
            }
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            LabelEdit = false;
            if (!e.CancelEdit && e.Label != null && e.Node.Tag is TreeListNode node)
                node.SetValue(Columns.VisibleColumns[0], e.Label);
        }

        internal void OnNodeValueChanged(TreeListNode node, int column, object value)
        {
            if (cells) Invalidate();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column < Columns.Count ? Columns[column] : null, value));
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node));
        }

        internal void OnNodeRemoving(TreeListNode node)
        {
            if (activeNode == node && activeEditor != null) CloseEditor();
            Selection.Remove(node);
            foreach (TreeListNode child in node.Nodes) OnNodeRemoving(child);
            if (focused == node) SetFocused(null);
        }

        internal void OnSelectionChanged()
        {
            ShowSelection(Nodes);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        // Nodes selected besides the focused one are drawn highlighted.
        void ShowSelection(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                bool marked = n != focused && Selection.Contains(n);
                n.Display.BackColor = marked ? SystemColors.Highlight : Color.Empty;
                n.Display.ForeColor = marked ? SystemColors.HighlightText : Color.Empty;
                ShowSelection(n.Nodes);
            }
        }

        // Re-shows every node after columns were added, hidden or re-sorted.
        internal void OnColumnsChanged()
        {
            ShowCells();
            BeginUpdate();
            Refresh(Nodes);
            TreeListColumn sortBy = null;
            foreach (TreeListColumn c in Columns) if (c.SortOrder != SortOrder.None) sortBy = c;
            TreeViewNodeSorter = sortBy == null ? null : new ValueComparer(sortBy);
            EndUpdate();
        }

        static void Refresh(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes) { n.UpdateText(); Refresh(n.Nodes); }
        }

        // A tree whose cells have editors of their own (a column's editor, or those a CustomNodeCellEdit handler gives) shows its visible
        // columns as DevExpress does: a header of their captions above the nodes while ShowColumns is on, each node's first value as
        // its text and the others in the columns' cells, each shown as its editor shows it (a check editor's value as a check box,
        // mixed for null, that a click toggles; OnMouseDown). The other trees show a node's values as its text.
        void ShowCells()
        {
            List<TreeListColumn> shown = Columns.VisibleColumns;
            bool show = shown.Count > 1 && (customNodeCellEdit != null || shown.Exists(c => c.ColumnEdit != null));
            bool head = show && OptionsView.ShowColumns;
            if (show == cells && head == (header != null)) return;
            if (activeEditor != null) CloseEditor();
            cells = show;
            if (head && header == null) header = new ColumnHeader(this);
            else if (!head && header != null) { header.Dispose(); header = null; }
            DrawMode = cells ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
            PlaceHeader();
            // The frame is worked out again, with room for the header above the nodes or none (WndProc).
            if (IsHandleCreated)
            {
                System.Windows.Forms.BorderStyle frame = base.BorderStyle;
                base.BorderStyle = frame == System.Windows.Forms.BorderStyle.None ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None;
                base.BorderStyle = frame;
            }
        }

        internal bool ShowsCells { get { return cells; } }

        int HeaderHeight { get { return Font.Height + 6; } }

        // The left edges of the shown columns in the rows and the right edge of the last: a column of fixed width keeps it, the
        // others share the rest of the rows' width in proportion to their widths, as DevExpress's auto width lays them out, each
        // at least its MinWidth (a column whose share would be narrower gets its MinWidth, and the others share what is left).
        int[] ColumnEdges(List<TreeListColumn> shown)
        {
            bool[] kept = new bool[shown.Count];
            int total = 0, fixedWidth = 0;
            for (bool more = true; more; )
            {
                more = false;
                total = fixedWidth = 0;
                for (int i = 0; i < shown.Count; i++)
                    if (shown[i].OptionsColumn.FixedWidth || kept[i]) fixedWidth += kept[i] ? shown[i].MinWidth : shown[i].Width; else total += Math.Max(1, shown[i].Width);
                for (int i = 0; i < shown.Count && !more; i++)
                    if (!shown[i].OptionsColumn.FixedWidth && !kept[i] && Math.Max(0, ClientSize.Width - fixedWidth) * Math.Max(1, shown[i].Width) / total < shown[i].MinWidth)
                        kept[i] = more = true;
            }
            int rest = Math.Max(0, ClientSize.Width - fixedWidth);
            int[] x = new int[shown.Count + 1];
            for (int i = 0, sum = 0, fixedSum = 0; i < shown.Count; i++)
            {
                if (shown[i].OptionsColumn.FixedWidth || kept[i]) fixedSum += kept[i] ? shown[i].MinWidth : shown[i].Width; else sum += Math.Max(1, shown[i].Width);
                x[i + 1] = fixedSum + (total == 0 ? 0 : rest * sum / total);
            }
            return x;
        }

        // The header lies over the top of the tree, in front of it in its parent, where the tree keeps room for it above the nodes.
        void PlaceHeader()
        {
            if (header == null) return;
            if (Parent != null && header.Parent != Parent) Parent.Controls.Add(header);
            header.Bounds = new Rectangle(Left, Top, Width, (Width - ClientSize.Width) / 2 + HeaderHeight);
            header.Visible = Parent != null && Visible;
            header.BringToFront();
            header.Invalidate();
        }

        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); PlaceHeader(); }
        protected override void OnLocationChanged(EventArgs e) { base.OnLocationChanged(e); PlaceHeader(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); PlaceHeader(); if (cells) Invalidate(); }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); PlaceHeader(); }

        internal void OnCaptionChanged() { header?.Invalidate(); }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_NCCALCSIZE: where the header shows, the client area (the rectangle its parameter begins with) starts below it.
            if (m.Msg == 0x83 && header != null && m.LParam != IntPtr.Zero)
                Marshal.WriteInt32(m.LParam, 4, Marshal.ReadInt32(m.LParam, 4) + HeaderHeight);
        }

        // A node of a tree that shows its cells: its text (the first column's value) cut at the next column, then its other cells.
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (!cells || node == null) { e.DrawDefault = true; return; }
            List<TreeListColumn> shown = Columns.VisibleColumns;
            int[] x = ColumnEdges(shown);
            Rectangle label = Rectangle.Intersect(e.Bounds, new Rectangle(0, e.Bounds.Y, x[1], e.Bounds.Height));
            bool marked = (e.State & TreeNodeStates.Selected) != 0;
            using (Brush back = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(marked ? SystemBrushes.Highlight : back, label);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, Font, label, marked ? SystemColors.HighlightText : ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                for (int i = 1; i < shown.Count; i++)
                {
                    Rectangle cell = new Rectangle(x[i], e.Bounds.Y, x[i + 1] - x[i], e.Bounds.Height);
                    e.Graphics.FillRectangle(back, cell);
                    object value = node.GetValue(shown[i]);
                    RepositoryItem item = CellEdit(node, shown[i]);
                    if (item is RepositoryItemCheckEdit)
                    {
                        int side = Math.Min(13, cell.Height - 2);
                        Rectangle box = new Rectangle(cell.X + (cell.Width - side) / 2, cell.Y + (cell.Height - side) / 2, side, side);
                        if (value == null || value is DBNull) ControlPaint.DrawMixedCheckBox(e.Graphics, box, ButtonState.Checked);
                        else ControlPaint.DrawCheckBox(e.Graphics, box, Convert.ToBoolean(value) ? ButtonState.Checked : ButtonState.Normal);
                        continue;
                    }
                    // A button editor (not a list) shows its button at the cell's right; a picture its image fitted in the cell; an
                    // image combo box the description of the item holding the value; the others the value's text on one line.
                    if (item is RepositoryItemButtonEdit && !(item is RepositoryItemComboBox))
                    {
                        Rectangle button = new Rectangle(cell.Right - Math.Min(cell.Width, 22), cell.Y, Math.Min(cell.Width, 22), cell.Height);
                        ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
                        for (int d = -1; d <= 1; d++) e.Graphics.FillRectangle(SystemBrushes.ControlText, button.X + button.Width / 2 + d * 4 - 1, button.Y + button.Height / 2, 2, 2);
                        cell.Width -= button.Width;
                    }
                    if (value is Image image && cell.Width > 0 && cell.Height > 0)
                    {
                        float scale = Math.Min(1f, Math.Min((float)cell.Width / image.Width, (float)cell.Height / image.Height));
                        e.Graphics.DrawImage(image, cell.X, cell.Y, image.Width * scale, image.Height * scale);
                        continue;
                    }
                    if (item is RepositoryItemImageComboBox combo && combo.Items.GetItem(value) != null) value = combo.Items.GetItem(value).Description;
                    string text = Convert.ToString(value).Replace("\r\n", " ").Replace('\n', ' ');
                    TextRenderer.DrawText(e.Graphics, text, Font, cell, ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) header?.Dispose();
            base.Dispose(disposing);
        }

        // The captions of the shown columns, over the tree's top with its frame round them.
        sealed class ColumnHeader : Control
        {
            readonly TreeList tree;

            public ColumnHeader(TreeList tree)
            {
                this.tree = tree;
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
                TabStop = false;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                int frame = (tree.Width - tree.ClientSize.Width) / 2;
                List<TreeListColumn> shown = tree.Columns.VisibleColumns;
                int[] x = tree.ColumnEdges(shown);
                for (int i = 0; i < shown.Count; i++)
                {
                    Rectangle cell = new Rectangle(frame + x[i], frame, x[i + 1] - x[i], Height - frame);
                    ControlPaint.DrawBorder3D(e.Graphics, cell, Border3DStyle.RaisedInner);
                    cell.Inflate(-3, 0);
                    TextRenderer.DrawText(e.Graphics, shown[i].Caption, tree.Font, cell, SystemColors.ControlText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
                if (frame > 0) ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(0, 0, Width, Height + frame), Border3DStyle.Sunken);
            }
        }

        internal void ApplyOptions()
        {
            CheckBoxes = OptionsView.ShowCheckBoxes;
            // The view draws state images in place of check boxes, so a tree that shows check boxes leaves them out.
            base.StateImageList = CheckBoxes ? null : ImageCollection.ToImageList(stateImageList);
            ShowRootLines = OptionsView.ShowRoot;
            ShowPlusMinus = OptionsView.ShowButtons;
        }

        sealed class ValueComparer : IComparer
        {
            readonly TreeListColumn column;
            public ValueComparer(TreeListColumn column) { this.column = column; }

            public int Compare(object x, object y)
            {
                object a = ((x as TreeNode)?.Tag as TreeListNode)?.GetValue(column);
                object b = ((y as TreeNode)?.Tag as TreeListNode)?.GetValue(column);
                int r = a is IComparable ca && b != null && a.GetType() == b.GetType() ? ca.CompareTo(b) : string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
                return column.SortOrder == SortOrder.Descending ? -r : r;
            }
        }
    }

    public class TreeListOptionsView
    {
        readonly TreeList owner;
        bool showCheckBoxes, showRoot = true, showButtons = true, showColumns = true;

        internal TreeListOptionsView(TreeList owner) { this.owner = owner; }

        public bool ShowCheckBoxes { get { return showCheckBoxes; } set { showCheckBoxes = value; owner.ApplyOptions(); } }
        public bool ShowRoot { get { return showRoot; } set { showRoot = value; owner.ApplyOptions(); } }
        public bool ShowButtons { get { return showButtons; } set { showButtons = value; owner.ApplyOptions(); } }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumns { get { return showColumns; } set { showColumns = value; owner.OnColumnsChanged(); } }
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ExpandButtonCentered { get; set; } = true;
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool DragNodes { get; set; }
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool AllowIndeterminateCheckState { get; set; }
        public bool ImmediateEditor { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class TreeListOptionsLayout
    {
        public bool AddNewColumns { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
    }
}
