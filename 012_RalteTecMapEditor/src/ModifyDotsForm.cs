/*
 * Lets the user view and hand-edit the coordinate lists of one feature, given by a layer and an
 * object id, as plain text, and write the edits back to the map. InitInfo loads the feature's
 * sketch nodes, splits each node into its coordinate lists, and gives each list a tree row, a
 * DotsSegment and its own text box, all tied together by a NodeData in the row's Tag. Only the
 * focused row's text box is visible; ShowDots switches between them, and bUpdating keeps it quiet
 * while rows are being added. On Update, every text box is parsed and grouped by sketch node, then
 * written back inside an edit-history block with erase-and-redraw around it. The two delete menu
 * items remove rows, and for single-list nodes they remove the whole sketch node.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace RalteTec.MapEditor
{
    internal class ModifyDotsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Used on Update for flashing, XOR erase and redraw, edit history and focus.
        /// </summary>
        private RalteTec.GISControl.MapControl mapCtrl;
        /// <summary>
        /// Together with oid, names the one feature whose coordinates are edited; used for loading,
        /// the title and history records.
        /// </summary>
        private RalteTec.GeoMap.MapLayer layer;
        private long oid;

        /// <summary>
        /// Working copy of the feature's sketch nodes. LoadFrom fills it, the delete handlers
        /// remove nodes from it, and UpdateTo writes it back. It is cleared after Update and again
        /// when the form closes.
        /// </summary>
        private RalteTec.GeoMap.GisSketchList sketchList;

        //建立NODE
        private struct NodeData
        {
            public DotsSegment segment;
            /// <summary>
            /// A class reference, so the copy of NodeData unboxed from a row's Tag still toggles
            /// the same text box.
            /// </summary>
            public DevExpress.XtraEditors.MemoEdit edit;
            /// <summary>
            /// Precomputed caption for labelControl2, holding this list's point count at load time.
            /// </summary>
            public string label;
        };

        /// <summary>
        /// True while InitInfo appends rows. Appending can move focus, and this flag makes
        /// treeList1_FocusedNodeChanged skip ShowDots until every row and text box exists.
        /// </summary>
        private bool bUpdating;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Coordinate;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Update;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Segment;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Delete;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_DeleteOthers;

        /// <summary>
        /// InitializeComponent must run first, because CreateEdit copies the layout of
        /// memoEdit_Coordinate. That designer box is then hidden, so the per-segment boxes can take
        /// its place.
        /// </summary>
        public ModifyDotsForm(RalteTec.GISControl.MapControl mapCtrl, RalteTec.GeoMap.MapLayer layer, long oid)
        {
            InitializeComponent();

            this.mapCtrl = mapCtrl;
            this.layer = layer;
            this.oid = oid;
            sketchList = new RalteTec.GeoMap.GisSketchList();

            memoEdit_Coordinate.Visible = false;

            InitInfo();
        }

        #region 数据处理

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitInfo()
        {
            bUpdating = true;

            string lyrName;
            string geomtype;

            if (layer != null)
            {
                lyrName = layer.Name;
                // Caption is resource text, layer name and oid, with the geometry type name added
                // when GetFeatureType returns one.
                this.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyCoordinateDots + "-" + lyrName + "-" + oid;
                geomtype = GetFeatureType(layer, oid);
                if (!string.IsNullOrEmpty(geomtype))
                {
                    this.Text += "-" + geomtype;
                }
            }

            List<RalteTec.GeoMap.SketchNode> listNodes = new List<RalteTec.GeoMap.SketchNode>();
            // Fills sketchList and returns the loaded nodes through listNodes.
            sketchList.LoadFrom(layer, oid, ref listNodes);

            // index numbers rows 1-based across all nodes, while j restarts at 0 for each node.
            // Example: node A with 2 lists and node B with 1 give rows 1, 2, 3, with segment Index
            // 0, 1, 0.
            int index = 0;
            int j, k;

            #region 从节点得到对应的点

            foreach (RalteTec.GeoMap.SketchNode node in listNodes)
            {
                List<RalteTec.GeoObjects.Geometry.Dots> listDots = new List<RalteTec.GeoObjects.Geometry.Dots>();
                RalteTec.GeoMap.NodeType node_type = RalteTec.GeoMap.NodeType.UNDEFINE;
                node.GetDots(out listDots, out node_type);

                if (listDots != null && listDots.Count > 0)
                {
                    k = listDots.Count;
                    for (j = 0; j < k; j++)
                    {
                        index++;

                        // Single is true only when the node holds exactly one list. The delete
                        // handlers use it to decide between deleting the whole sketch node and
                        // clearing just this segment.
                        bool single = (k == 1);
                        DotsSegment segment = new DotsSegment(listDots[j], single, index.ToString());
                        segment.SKNode = node;
                        segment.Index = j;

                        NodeData nodeData = new NodeData();
                        nodeData.segment = segment;
                        // CreateEdit reads segment.Dots here, before listDots[j] is disposed
                        // below.
                        nodeData.edit = CreateEdit(segment);
                        nodeData.label = RalteTec.MapEditor.Plugin.Properties.Resources.String_CoordinateDotsList + listDots[j].Count + RalteTec.MapEditor.Plugin.Properties.Resources.String_Dots;

                        // Adds a root row (parent -1) captioned with the running number. The boxed
                        // NodeData goes in its Tag, and every other handler finds the segment and
                        // text box through it.
                        treeList1.AppendNode(new object[] { RalteTec.MapEditor.Plugin.Properties.Resources.String_The + index + RalteTec.MapEditor.Plugin.Properties.Resources.String_Segment }, -1, nodeData);

                        listDots[j].Dispose();
                    }
                }
            }

            #endregion

            // Total segment count; it stays at the loaded value after later deletions.
            this.labelControl1.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_Segments + index;

            bUpdating = false;

            // Called after bUpdating is cleared so the focused row's box is shown once everything
            // exists.
            ShowDots();
        }

        /// <summary>
        /// 展示点列数据
        /// </summary>
        private void ShowDots()
        {
            // Default caption shown when no row is focused; it is replaced below when one is.
            labelControl2.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_CoordinateDotsList + "0" + RalteTec.MapEditor.Plugin.Properties.Resources.String_Dots;

            DevExpress.XtraTreeList.Nodes.TreeListNode focusedNode = this.treeList1.FocusedNode;
            if (focusedNode != null && focusedNode.Tag is NodeData)
            {
                NodeData nodeData = (NodeData)(focusedNode.Tag);
                labelControl2.Text = nodeData.label;

                // All boxes sit at the same place, so the focused one is made visible and every
                // other row's box is hidden. This leaves one visible box at a time.
                nodeData.edit.Visible = true;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList1.Nodes)
                {
                    if (node.Tag is NodeData && node != focusedNode)
                    {
                        NodeData nd = (NodeData)(node.Tag);
                        nd.edit.Visible = false;
                    }
                }
            }
        }

        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (!bUpdating)
            {
                ShowDots();
            }
        }

        //关闭窗口
        private void ModifyDotsForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Runs on every close, including after Update, which has already cleared sketchList
            // itself. GC.Collect forces a full garbage collection.
            sketchList.Clear();
            treeList1.Nodes.Clear();
            GC.Collect();
        }

        /// <summary>
        /// Works in two passes. First it parses every row, and any parse failure cancels all
        /// writing. Then, if nothing failed, it writes back with history and redraw. Cleanup and
        /// closing happen in either case, with OK or Cancel as the result.
        /// </summary>
        private void simpleButton_Update_Click(object sender, EventArgs e)
        {
            bool error = false;

            //确定节点次序，准备更新后的点列
            Dictionary<RalteTec.GeoMap.SketchNode, List<RalteTec.GeoObjects.Geometry.Dots>> listUpdateds = new Dictionary<RalteTec.GeoMap.SketchNode, List<RalteTec.GeoObjects.Geometry.Dots>>();
            // Rows are walked in display order and appended per SketchNode, so each node's new
            // list keeps its rows' order. Example: rows 1 and 2 from node A give A → [dots1,
            // dots2].
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList1.Nodes)
            {
                if (node.Tag is NodeData)
                {
                    NodeData nodeData = (NodeData)(node.Tag);

                    RalteTec.GeoObjects.Geometry.Dots dts = null;
                    if (Text2Dots(nodeData.edit.Text, out dts))
                    {
                        List<RalteTec.GeoObjects.Geometry.Dots> listUpdated = null;

                        // The list for a node already met gets the new list appended; the first
                        // list seen for a node starts a new entry.
                        if (listUpdateds.ContainsKey(nodeData.segment.SKNode))
                        {
                            listUpdateds.TryGetValue(nodeData.segment.SKNode, out listUpdated);
                            if (listUpdated == null)
                            {
                                listUpdated = new List<RalteTec.GeoObjects.Geometry.Dots>();
                            }

                            listUpdated.Add(dts);

                            listUpdateds[nodeData.segment.SKNode] = listUpdated;
                        }
                        else
                        {
                            listUpdated = new List<RalteTec.GeoObjects.Geometry.Dots>();
                            listUpdated.Add(dts);

                            listUpdateds.Add(nodeData.segment.SKNode, listUpdated);
                        }
                    }
                    else
                    {
                        // Text2Dots always creates dts, so a failed parse disposes it here. The
                        // loop keeps going, but error blocks all writing below.
                        if (dts != null)
                        {
                            dts.Dispose();
                        }

                        error = true;
                    }

                }
            }

            //执行节点次序的重新调整
            if (!error)
            {
                foreach (KeyValuePair<RalteTec.GeoMap.SketchNode, List<RalteTec.GeoObjects.Geometry.Dots>> kvp in listUpdateds)
                {
                    // Gives each node its full replacement set of lists in row order.
                    DotsSegment.UpdateDots(kvp.Key, kvp.Value);
                }

                // Stops flashing and XOR-erases the feature's current drawing before its geometry
                // changes. The matching DrawMode call below draws the new shape.
                mapCtrl.EndFlash();
                RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(mapCtrl.Display, layer, oid, RalteTec.GeoMap.EditUtility.EditDrawMode.EraseMode, true);

                //记录历史+更新图形
                RalteTec.GeoMap.EditHistory hisOper = mapCtrl.EditHistory;
                // Start/Append/End bracket one undoable operation. The Modify atom is recorded
                // before UpdateTo writes the geometry back.
                hisOper.Start(this.ToString());

                RalteTec.GeoMap.VectorAtomOperData atomOper = new RalteTec.GeoMap.VectorAtomOperData();
                atomOper.OperType = RalteTec.GeoMap.OperationType.Modify;
                atomOper.OperDataType = GetDataType(layer, oid);
                atomOper.SetOperData(layer, oid, true);
                hisOper.Append(atomOper);

                // A failed write also turns the result into Cancel. It drops the history's
                // recorded data, but the block is still ended and the redraw still runs.
                error = !sketchList.UpdateTo();
                if (error)
                {
                    hisOper.RemovePreData();
                }

                hisOper.End();


                RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(mapCtrl.Display, layer, oid, RalteTec.GeoMap.EditUtility.EditDrawMode.DrawMode, true);
                // Re-focuses and restarts flashing on the same feature after the redraw.
                mapCtrl.PushFocusData(layer, oid);               
                mapCtrl.StartFlash();

            }

            //清理各类数据
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList1.Nodes)
            {
                if (node.Tag is NodeData)
                {
                    NodeData nodeData = (NodeData)(node.Tag);
                    nodeData.segment.Dispose();
                }
            }
            sketchList.Clear();

            // Tells the caller whether the write happened: OK only when parsing and UpdateTo both
            // succeeded.
            if (error)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            this.Close();
        }

        #endregion

        #region 单个节点的处理

        /// <summary>
        /// 创建单个点列控件
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private DevExpress.XtraEditors.MemoEdit CreateEdit(DotsSegment ds)
        {
            // Returns null for a null segment. Otherwise the box is already added to the form
            // before any text is filled in.
            DevExpress.XtraEditors.MemoEdit edit = null;
            if (ds != null)
            {
                edit = new DevExpress.XtraEditors.MemoEdit();

                // Copies the hidden template's location, size and anchor, so every segment box
                // overlaps exactly and resizes the same way.
                edit.Location = memoEdit_Coordinate.Location;
                edit.Size = memoEdit_Coordinate.Size;
                edit.Anchor = memoEdit_Coordinate.Anchor;

                this.Controls.Add(edit);

                StringBuilder sb = new StringBuilder();
                // Points are written in chunks. Once the buffer reaches 1,048,576 characters it is
                // appended to edit.Text and a new buffer starts, and the last partial chunk is
                // appended below.
                sb.Capacity = 1048576;  //1M

                RalteTec.GeoObjects.Geometry.Dots dt = ds.Dots;
                if (dt != null)
                {
                    RalteTec.GeoObjects.Geometry.Dot tmp;
                    int cnt = dt.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        tmp = dt.GetItem(i);
                        // One point per line: X, four spaces, Y, CRLF, using default double
                        // formatting in the current culture. Example: (12.5, 3) gives "12.5
                        // 3\r\n", which Text2Dots reads back.
                        sb.Append(tmp.X + "    " + tmp.Y + "\r\n");

                        if (sb.Length >= 1048576)
                        {
                            edit.Text += sb.ToString();
                            sb = new StringBuilder();
                            sb.Capacity = 1048576;
                        }

                        // Each item from GetItem is disposed once its values are written.
                        tmp.Dispose();
                    }
                }

                edit.Text += sb.ToString();
            }

            return edit;
        }

        /// <summary>
        /// 从编辑控件解析出点列对象
        /// </summary>
        /// <param name="text"></param>
        /// <param name="dts"></param>
        /// <returns></returns>
        private bool Text2Dots(string text, out RalteTec.GeoObjects.Geometry.Dots dts)
        {
            // Returns true with all parsed points, or false at the first bad line; dts is non-null
            // in both cases. Text that is empty or all blank gives true and zero points. Splitting
            // on '\n' leaves a trailing '\r', which Trim removes.
            bool res = true;
            dts = new RalteTec.GeoObjects.Geometry.Dots();
            string[] arr = text.Split(new char[] { '\n' });
            if (arr != null && arr.Length > 0)
            {
                string strTmp;
                int find;
                string strX, strY;
                double x, y;
                RalteTec.GeoObjects.Geometry.Dot addDot;

                foreach (string str in arr)
                {
                    if (str.Trim().Length > 0)
                    {
                        strTmp = str;
                        // Brackets are removed, and commas and tabs become spaces. Example:
                        // "[12.5,\t3]" becomes "12.5  3", giving X "12.5" and Y "3".
                        strTmp = strTmp.Replace("[", "");
                        strTmp = strTmp.Replace("]", "");
                        strTmp = strTmp.Replace(",", " ");
                        strTmp = strTmp.Replace("\t", " ");
                        strTmp = strTmp.Trim();
                        find = strTmp.IndexOf(" ");
                        // A non-blank line with no space after cleanup ends parsing, and res is
                        // set to false.
                        if (find <= 0)
                        {
                            res = false;
                            break;
                        }

                        strX = strTmp.Substring(0, find);
                        // Everything after the first space, trimmed, is Y. So "1 2 3" gives Y "2
                        // 3", which fails to convert and makes the result false.
                        strY = strTmp.Substring(find).Trim();

                        x = 0;
                        y = 0;
                        try
                        {
                            x = Convert.ToDouble(strX);
                            y = Convert.ToDouble(strY);
                        }
                        catch
                        {
                            res = false;
                        }

                        // Points parsed before the failing line stay in dts. The caller disposes
                        // dts on false.
                        if (!res)
                        {
                            break;
                        }

                        addDot = new RalteTec.GeoObjects.Geometry.Dot(x, y);
                        // Each Dot is disposed right after being appended.
                        dts.Append(addDot);
                        addDot.Dispose();
                    }
                }
            }

            return res;
        }

        #endregion

        #region 杂项处理
        /// <summary>
        /// 几何要素类型转换
        /// </summary>
        /// <param name="geomType"></param>
        /// <returns></returns>
        private RalteTec.GeoMap.OperationDataType GetOperDataType(RalteTec.GeoObjects.GeometryType geomType)
        {
            // Maps a geometry type to the history data type that GetDataType stores in the Modify
            // record.
            RalteTec.GeoMap.OperationDataType type = RalteTec.GeoMap.OperationDataType.Vector_Error;

            switch (geomType)
            {
                // GeoLine, GeoArc and GeoParamCurve count as line data. GeoDimension and any
                // unlisted type keep Vector_Error.
                case RalteTec.GeoObjects.GeometryType.GeoLine:
                case RalteTec.GeoObjects.GeometryType.GeoArc:
                case RalteTec.GeoObjects.GeometryType.GeoParamCurve:
                    type = RalteTec.GeoMap.OperationDataType.Vector_Line;
                    break;
                case RalteTec.GeoObjects.GeometryType.GeoRegion:
                    type = RalteTec.GeoMap.OperationDataType.Vector_Region;
                    break;
                case RalteTec.GeoObjects.GeometryType.GeoText:
                    type = RalteTec.GeoMap.OperationDataType.Vector_Text;
                    break;
                case RalteTec.GeoObjects.GeometryType.GeoLinkedText:
                    type = RalteTec.GeoMap.OperationDataType.Vector_LinkedText;
                    break;
                case RalteTec.GeoObjects.GeometryType.GeoAnnotation:
                    type = RalteTec.GeoMap.OperationDataType.Vector_Annotation;
                    break;
                case RalteTec.GeoObjects.GeometryType.GeoDimension:
                    break;
                case RalteTec.GeoObjects.GeometryType.GeoPoint:
                    type = RalteTec.GeoMap.OperationDataType.Vector_Point;
                    break;
                default:
                    break;
            }

            return type;
        }

        /// <summary>
        /// 向量获取几何要素数据类型（默认点线面、注记、文本、线文本、标注）
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        private RalteTec.GeoMap.OperationDataType GetDataType(RalteTec.GeoMap.MapLayer layer, long oid)
        {
            // Returns Vector_Error if the layer is null, its data is not an IVectorCls, or no
            // geometry exists for oid.
            RalteTec.GeoMap.OperationDataType datatype = RalteTec.GeoMap.OperationDataType.Vector_Error;

            if (layer != null)
            {
                RalteTec.GeoDataBase.IVectorCls vector = layer.GetData() as RalteTec.GeoDataBase.IVectorCls;
                if (vector != null)
                {
                    RalteTec.GeoObjects.Geometry.IGeometry geom = vector.GetGeometry(oid);
                    if (geom != null)
                    {
                        datatype = this.GetOperDataType(geom.Type);
                    }
                }
            }

            return datatype;
        }

        /// <summary>
        /// Builds the optional title suffix. It returns an empty string when the layer is null, oid
        /// ≤ 0, the data is not an SFeatureCls, or the type is GeoArc. Otherwise it returns the
        /// enum name, e.g. "GeoRegion".
        /// </summary>
        private string GetFeatureType(RalteTec.GeoMap.MapLayer layer, long oid)
        {
            string res = "";
            if (layer != null && oid > 0)
            {
                RalteTec.GeoDataBase.SFeatureCls sfeatureCls = layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
                if (sfeatureCls != null)
                {
                    RalteTec.GeoObjects.GeometryType gType = sfeatureCls.GetGeometryType(oid);
                    if (gType != RalteTec.GeoObjects.GeometryType.GeoArc)
                    {
                        res = gType.ToString();
                    }
                }
            }

            return res;
        }

        #endregion

        #region 右键菜单处理
        /// <summary>
        /// Focuses the row under the cursor for any button. A right-click therefore selects the row
        /// before the popup opens, and the delete handlers act on the focused row.
        /// </summary>
        private void treeList1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.CalcHitInfo(e.Location).Node;
            if (node != null)
            {
                treeList1.FocusedNode = node;
            }
        }

        /// <summary>
        /// The popup opens only when the right button is released over a row.
        /// </summary>
        private void treeList1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.CalcHitInfo(e.Location).Node;
                if (node != null)
                {
                    popupMenu1.ShowPopup(treeList1.PointToScreen(e.Location));
                }
            }
        }

        private void popupMenu1_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FocusedNode;
            if (node != null)
            {
                // Both items are enabled only when more than one row is left, so the last segment
                // can never be deleted. Example: with 1 row, both are disabled.
                barButtonItem_DeleteOthers.Enabled = barButtonItem_Delete.Enabled = (treeList1.Nodes.Count > 1);
            }
            else
            {
                barButtonItem_Delete.Enabled = false;
                barButtonItem_DeleteOthers.Enabled = false;
            }
        }

        //删除选中的点列
        private void barButtonItem_Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FocusedNode;
            if (node != null && node.Tag is NodeData)
            {
                NodeData nodeData = (NodeData)(node.Tag);
                // A single-list segment takes its whole sketch node with it, and the row goes only
                // if DeleteNode succeeds. A segment from a multi-list node is cleared and disposed
                // without touching sketchList. Either way the box is hidden, but it stays in the
                // form's Controls.
                if (nodeData.segment.SingleDots)
                {
                    if (sketchList.DeleteNode(nodeData.segment.SKNode))
                    {
                        nodeData.edit.Visible = false;
                        treeList1.Nodes.Remove(node);

                        nodeData.segment.Dispose();
                    }
                }
                else
                {
                    nodeData.segment.ClearDots();
                    nodeData.segment.Dispose();

                    nodeData.edit.Visible = false;
                    treeList1.Nodes.Remove(node);
                }
            }
        }

        //删除其他点列
        private void barButtonItem_DeleteOthers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Rows to remove are collected first, so the Nodes collection is not changed while it
            // is being enumerated. BeginUpdate/EndUpdate batch the repaint.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FocusedNode;
            if (node != null)
            {
                treeList1.BeginUpdate();

                List<DevExpress.XtraTreeList.Nodes.TreeListNode> removeNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in treeList1.Nodes)
                {
                    if (item != node)
                    {
                        removeNodes.Add(item);
                    }
                }

                NodeData nodeData;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in removeNodes)
                {
                    if (item.Tag is NodeData)
                    {
                        nodeData = (NodeData)(item.Tag);
                        // Same per-row rule as barButtonItem_Delete_ItemClick. A single-list row
                        // whose DeleteNode fails stays in the tree.
                        if (nodeData.segment.SingleDots)
                        {
                            if (sketchList.DeleteNode(nodeData.segment.SKNode))
                            {
                                treeList1.Nodes.Remove(item);
                                nodeData.segment.Dispose();
                            }
                        }
                        else
                        {
                            nodeData.segment.ClearDots();
                            nodeData.segment.Dispose();

                            treeList1.Nodes.Remove(item);
                        }
                    }
                }

                treeList1.EndUpdate();
            }
        }

        #endregion

        #region 窗体设计

        /// <summary>
        /// Only components is disposed here. Segments and the sketch list are released by the
        /// Update and close handlers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tree is read-only with no column headers. The popup links only the
        /// two delete items. Enter triggers Update, Esc triggers Cancel, and FormClosed is hooked
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyDotsForm));
            this.memoEdit_Coordinate = new DevExpress.XtraEditors.MemoEdit();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_Segment = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Delete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DeleteOthers = new DevExpress.XtraBars.BarButtonItem();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Update = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Coordinate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // memoEdit_Coordinate
            // 
            resources.ApplyResources(this.memoEdit_Coordinate, "memoEdit_Coordinate");
            this.memoEdit_Coordinate.Name = "memoEdit_Coordinate";
            // 
            // treeList1
            // 
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Segment});
            this.treeList1.MenuManager = this.barManager1;
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowButtons = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowRoot = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDown);
            this.treeList1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseUp);
            // 
            // treeListColumn_Segment
            // 
            resources.ApplyResources(this.treeListColumn_Segment, "treeListColumn_Segment");
            this.treeListColumn_Segment.FieldName = "Segment";
            this.treeListColumn_Segment.Name = "treeListColumn_Segment";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.CloseButtonAffectAllTabs = false;
            this.barManager1.DockingEnabled = false;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem_Delete,
            this.barButtonItem_DeleteOthers});
            this.barManager1.MaxItemId = 3;
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem_Delete
            // 
            resources.ApplyResources(this.barButtonItem_Delete, "barButtonItem_Delete");
            this.barButtonItem_Delete.Id = 1;
            this.barButtonItem_Delete.Name = "barButtonItem_Delete";
            this.barButtonItem_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Delete_ItemClick);
            // 
            // barButtonItem_DeleteOthers
            // 
            resources.ApplyResources(this.barButtonItem_DeleteOthers, "barButtonItem_DeleteOthers");
            this.barButtonItem_DeleteOthers.Id = 2;
            this.barButtonItem_DeleteOthers.Name = "barButtonItem_DeleteOthers";
            this.barButtonItem_DeleteOthers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DeleteOthers_ItemClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // simpleButton_Update
            // 
            resources.ApplyResources(this.simpleButton_Update, "simpleButton_Update");
            this.simpleButton_Update.Name = "simpleButton_Update";
            this.simpleButton_Update.Click += new System.EventHandler(this.simpleButton_Update_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Delete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_DeleteOthers)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // ModifyDotsForm
            // 
            this.AcceptButton = this.simpleButton_Update;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.memoEdit_Coordinate);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.simpleButton_Update);
            this.Controls.Add(this.labelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyDotsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ModifyDotsForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Coordinate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
