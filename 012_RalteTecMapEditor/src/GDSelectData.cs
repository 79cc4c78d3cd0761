/*
 * Implements an interactive selection tool on a map control. Clicks, rubber-band drags and
 * Ctrl/Shift clicks query the point, line, region and annotation layers of the active map's
 * graphics data into a SelectSet, and a left drag then either moves the selection or resizes one
 * object through eight handles. All feedback is drawn in XOR, so every frame, handle and rubber
 * band is erased by drawing it again with the same arguments; the Node buffer records which
 * handles are shared, which are red for the focused object and which are on screen. Edits go
 * through DataEditOper inside EditHistory Start/End pairs, followed by layer range recalculation
 * and a map refresh. After every selection change the font and colour state of the selected
 * objects is pushed to the toolbar editors.
 */
namespace RalteTec.MapEditor
{
    #region 引用命名空间

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using RalteTec.GeoDataBase;
    using RalteTec.GeoMap;
    using RalteTec.GeoMap.EditUtility;
    using RalteTec.GeoObjects;
    using RalteTec.GeoObjects.Att;
    using RalteTec.GeoObjects.Geometry;
    using RalteTec.GeoObjects.Info;
    using RalteTec.GeoObjects.SpatialRef;
    using RalteTec.GISControl;
    using RalteTec.MapEditor.Plugin;
    using Color = System.Drawing.Color;

    #endregion

    /// <summary>
    /// @class GDSelectData <br>
    /// 数据选择工具 <br>
    /// </summary>
    public class GDSelectData : GISBasTool
    {
        #region 对象属性

        /// <summary>
        /// 左键选择数据集
        /// </summary>
        private SelectSet selSet;

        /// <summary>
        /// 左键选择对象信息
        /// </summary>
        private SelectSetItem focusedSelectSetItem;

        /// <summary>
        /// 三级菜单条
        /// </summary>
        private BarManager barManager;

        /// <summary>
        /// 地图控件
        /// </summary>
        private MapControl mapCtrl;

        /// <summary>
        /// 转换类对象
        /// </summary>
        private Transformation trans;

        /// <summary>
        /// 自定义绘图标志
        /// </summary>
        private bool bCustomDraw;

        /// <summary>
        /// 是否已捕获
        /// </summary>
        private bool bCapture;

        /// <summary>
        /// 左中键按下坐标点
        /// </summary>
        private RalteTec.GeoObjects.Geometry.Dot dtDown;

        /// <summary>
        /// 左中键移动坐标点
        /// </summary>
        private RalteTec.GeoObjects.Geometry.Dot dtMoving;

        /// <summary>
        /// Window-pixel location of the last Ctrl- or Shift-click, copied from the mouse event in
        /// those two branches of OnMouseDown.
        /// </summary>
        private Point pnt = new Point(0, 0);

        /// <summary>
        /// 当前状态标识<br>
        /// 0 - 默认<br>
        /// 1 - 拖动节点<br>
        /// 2 - 拖动左侧节点 - 调整宽度<br>
        /// 3 - 拖动上方节点 - 调整高度<br>
        /// 4 - 拖动右侧节点 - 调整宽度<br>
        /// 5 - 拖动下方节点 - 调整高度<br>
        /// 6 - 拖动左下角节点 - 调整宽度和高度<br>
        /// 7 - 拖动左上角节点 - 调整宽度和高度<br>
        /// 8 - 拖动右上角节点 - 调整宽度和高度<br>
        /// 9 - 拖动右下角节点 - 调整宽度和高度
        /// </summary>
        private int curState;

        /// <summary>
        /// 编辑边框线色
        /// </summary>
        private int edgeLinClr = 1;

        /// <summary>
        /// 编辑点状符色
        /// </summary>
        private int edgePntLinClr = 1;

        /// <summary>
        /// 编辑点状符色
        /// </summary>
        private int edgePntRegClr = 1;

        /// <summary>
        /// 编辑点状符色
        /// </summary>
        private int edgePntRegClr1 = 1;

        /// <summary>
        /// One resize or move handle drawn at a corner or edge midpoint of a selected object's
        /// rectangle. Handles of different objects that fall on the same device pixel share a
        /// single Node, so a shared corner is drawn once instead of twice, which in XOR would
        /// cancel out.
        /// </summary>
        private class Node
        {
            /// <summary>
            /// Handle centre in map coordinates. AppendNode clones it from the dot it is given, and
            /// DrawNode draws its square around this point.
            /// </summary>
            public Dot Anchor;
            /// <summary>
            /// Device-pixel position used as the node's identity: AppendNode and FindNode treat two
            /// dots as the same handle only when their truncated device pixels are exactly equal.
            /// </summary>
            public Point DpAnchor;
            /// <summary>
            /// Number of rectangle handles merged into this node. ReduceNode removes the node from
            /// the buffer once this drops to zero or below, and the erase and focus routines treat
            /// a count above one as a handle still needed by another object.
            /// </summary>
            public int Counter;
            /// <summary>
            /// When true, DrawNode fills the square with edgePntRegClr1 instead of edgePntRegClr.
            /// AppendNode and SetRedNode set it for handles of the focused object.
            /// </summary>
            public bool IsRed;
            /// <summary>
            /// Flipped on every DrawNode call. Because drawing is XOR, it tracks whether the handle
            /// is currently on screen, provided every draw of the node goes through DrawNode.
            /// </summary>
            public bool Visible;

            public Node()
            {
                Anchor = null;
                DpAnchor = new Point();
                Counter = 0;
                IsRed = false;
                Visible = false;
            }
        }

        /// <summary>
        /// Handle buffer shared by all drawing routines. The parameterless DrawSelectSet rebuilds
        /// it, Ctrl/Shift clicks add to it or reduce it, and it is cleared each time the selection
        /// is cleared so that stale handles are not matched later.
        /// </summary>
        private List<Node> nodeBuffers = new List<Node>();
        #endregion

        #region 构造 析构 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public GDSelectData(MapControl mapCtrl)
        {
            // The BarManager bound to the map control owns the popup items built in OnContextMenu;
            // its item list is emptied and refilled on each right-click.
            barManager = new BarManager();
            barManager.Form = mapCtrl;
            this.mapCtrl = mapCtrl;
            // The transformation reference kept here is used for most coordinate conversions.
            // GetLPDistance, GetMPDistance and GetDPPoint read mapCtrl.Transformation again
            // instead.
            trans = mapCtrl.Transformation;

            // The Active, Unactive and Finish handlers are empty. Cancel clears the selection, and
            // the two refresh events XOR-draw the selection overlay unless bCustomDraw is set.
            Active += new ToolEventHandler(ZoomInMap_Active);
            Unactive += new ToolEventHandler(ZoomInMap_Unactive);
            Cancel += new ToolEventHandler(ZoomInMap_Cancel);
            Finish += new ToolEventHandler(ZoomInMap_Finish);
            PreRefresh += new ToolEventHandler(ZoomInMap_PreRefresh);
            PostRefresh += new ToolEventHandler(ZoomInMap_PostRefresh);

            // Screen colours are mapped to the nearest colour numbers of the system library with
            // Guid.Empty. The drawing routines switch the display to that same library before
            // using these numbers. The four colours are cyan-like for frames and handle fill,
            // black for handle outlines, and red for handles of the focused object.
            edgeLinClr = Color2RalteTec(Color.FromArgb(255, 0, 200, 200));
            edgePntLinClr = Color2RalteTec(Color.FromArgb(255, 0, 0, 0));
            edgePntRegClr = Color2RalteTec(Color.FromArgb(255, 0, 200, 200));
            edgePntRegClr1 = Color2RalteTec(Color.FromArgb(255, 255, 0, 0));
        }

        #endregion

        #region 数据访问

        /// <summary>
        /// 选择数据集查询
        /// </summary>
        /// <returns>返回选择数据集</returns>
        public SelectSet GetSelectSet()
        {
            // Returns the live set. It is null before the first selection and after CancelSelect,
            // and empty after a deletion.
            return selSet;
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// Post-refresh draw of the selection overlay. It pairs with the pre-refresh draw, so
        /// across a refresh the overlay receives one XOR draw before and one after.
        /// </summary>
        private void ZoomInMap_PostRefresh(object sender, ToolEventArgs e)
        {
            // MoveSelectSet and BeginUpdate set bCustomDraw while they manage the overlay
            // themselves, so refreshes during those spans leave it alone.
            if (!bCustomDraw)
            {
                DrawSelectSet();
            }
        }

        /// <summary>
        /// Pre-refresh XOR draw. Because every draw toggles the overlay, removing one of these two
        /// calls would leave the frames showing or missing after every refresh.
        /// </summary>
        private void ZoomInMap_PreRefresh(object sender, ToolEventArgs e)
        {
            if (!bCustomDraw)
            {
                DrawSelectSet();
            }
        }

        private void ZoomInMap_Finish(object sender, ToolEventArgs e)
        {
        }

        private void ZoomInMap_Cancel(object sender, ToolEventArgs e)
        {
            // A cancel from the tool framework erases frames, handles and any drag preview, then
            // drops the selection.
            CancelSelect();
        }

        private void ZoomInMap_Unactive(object sender, ToolEventArgs e)
        {
        }

        private void ZoomInMap_Active(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 响应右键下菜单事件
        /// </summary>
        /// <param name="X">屏幕坐标横向位置</param>
        /// <param name="Y">屏幕坐标纵向位置</param>
        /// <returns>如有右键菜单则返回值为1</returns>
        public override int OnContextMenu(int X, int Y)
        {
            // The menu content depends on how many objects are selected. More than one gives
            // delete, the four alignments and properties. Exactly one gives delete and properties.
            // None returns 0, so this tool shows no menu.
            int selCount = CommMethods.GetSelectCount(selSet);
            if (selCount > 1)
            {
                PopupMenu popCtrl = new PopupMenu();

                // Buttons from the previous popup are removed before new ones are added, so the
                // shared manager does not pile up items over repeated right-clicks.
                barManager.Items.Clear();
                ((ISupportInitialize)(barManager)).BeginInit();
                ((ISupportInitialize)(popCtrl)).BeginInit();

                BarButtonItem delItem = new BarButtonItem();
                barManager.Items.Add(delItem);
                delItem.Caption = Plugin.Properties.Resources.String_Delete;
                delItem.Name = "delete";
                delItem.Enabled = true;
                delItem.Visibility = BarItemVisibility.Always;
                delItem.ItemClick += new ItemClickEventHandler(delItem_ItemClick);
                // A LinkPersistInfo created with true as its second argument begins a new group,
                // which DevExpress shows as a separator before that link. That form is used here
                // for the first alignment item and for the properties item.
                popCtrl.LinksPersistInfo.Add(new LinkPersistInfo(delItem));

                BarButtonItem leftAlignItem = new BarButtonItem();
                barManager.Items.Add(leftAlignItem);
                leftAlignItem.Caption = Plugin.Properties.Resources.String_LeftAlignment;
                leftAlignItem.Name = "delete";
                leftAlignItem.Enabled = true;
                leftAlignItem.Visibility = BarItemVisibility.Always;
                leftAlignItem.ItemClick += new ItemClickEventHandler(leftAlignItem_ItemClick);
                popCtrl.LinksPersistInfo.Add(new LinkPersistInfo(leftAlignItem, true));

                BarButtonItem rightAlignItem = new BarButtonItem();
                barManager.Items.Add(rightAlignItem);
                rightAlignItem.Caption = Plugin.Properties.Resources.String_RightAlignment;
                rightAlignItem.Name = "delete";
                rightAlignItem.Enabled = true;
                rightAlignItem.Visibility = BarItemVisibility.Always;
                rightAlignItem.ItemClick += new ItemClickEventHandler(rightAlignItem_ItemClick);
                popCtrl.LinksPersistInfo.Add(new LinkPersistInfo(rightAlignItem));

                BarButtonItem upAlignItem = new BarButtonItem();
                barManager.Items.Add(upAlignItem);
                upAlignItem.Caption = Plugin.Properties.Resources.String_TopAlignment;
                upAlignItem.Name = "delete";
                upAlignItem.Enabled = true;
                upAlignItem.Visibility = BarItemVisibility.Always;
                upAlignItem.ItemClick += new ItemClickEventHandler(upAlignItem_ItemClick);
                popCtrl.LinksPersistInfo.Add(new LinkPersistInfo(upAlignItem));

                BarButtonItem downAlignItem = new BarButtonItem();
                barManager.Items.Add(downAlignItem);
                downAlignItem.Caption = Plugin.Properties.Resources.String_BottomAlignment;
                downAlignItem.Name = "delete";
                downAlignItem.Enabled = true;
                downAlignItem.Visibility = BarItemVisibility.Always;
                downAlignItem.ItemClick += new ItemClickEventHandler(downAlignItem_ItemClick);
                popCtrl.LinksPersistInfo.Add(new LinkPersistInfo(downAlignItem));

                BarButtonItem attItem = new BarButtonItem();
                barManager.Items.Add(attItem);
                attItem.Caption = Plugin.Properties.Resources.String_Property;
                attItem.Name = "attribute";
                attItem.Enabled = (selCount == 1);
                attItem.Visibility = BarItemVisibility.Always;
                attItem.ItemClick += new ItemClickEventHandler(attItem_ItemClick);
                popCtrl.LinksPersistInfo.Add(new LinkPersistInfo(attItem, true));
                // The popup is attached to the same manager that owns its items before EndInit
                // finishes the batch initialisation started above.
                popCtrl.Manager = barManager;

                ((ISupportInitialize)(barManager)).EndInit();
                ((ISupportInitialize)(popCtrl)).EndInit();
                // X and Y are client coordinates of the map control. ShowPopup takes a screen
                // position, so PointToScreen converts them first.
                popCtrl.ShowPopup(mapCtrl.PointToScreen(new Point(X, Y)));
                // Returning 1 reports that this tool handled the right-click.
                return 1;
            }
            else if (selCount == 1)
            {
                PopupMenu popCtrl = new PopupMenu();

                barManager.Items.Clear();
                ((ISupportInitialize)(barManager)).BeginInit();
                ((ISupportInitialize)(popCtrl)).BeginInit();

                BarButtonItem delItem = new BarButtonItem();
                barManager.Items.Add(delItem);
                delItem.Caption = Plugin.Properties.Resources.String_Delete;
                delItem.Name = "delete";
                delItem.Enabled = true;
                delItem.Visibility = BarItemVisibility.Always;
                delItem.ItemClick += new ItemClickEventHandler(delItem_ItemClick);
                popCtrl.LinksPersistInfo.Add(new LinkPersistInfo(delItem));

                BarButtonItem attItem = new BarButtonItem();
                barManager.Items.Add(attItem);
                attItem.Caption = Plugin.Properties.Resources.String_Property;
                attItem.Name = "attribute";
                attItem.Enabled = (selCount == 1);
                attItem.Visibility = BarItemVisibility.Always;
                attItem.ItemClick += new ItemClickEventHandler(attItem_ItemClick);
                popCtrl.LinksPersistInfo.Add(new LinkPersistInfo(attItem, true));
                popCtrl.Manager = barManager;

                ((ISupportInitialize)(barManager)).EndInit();
                ((ISupportInitialize)(popCtrl)).EndInit();
                popCtrl.ShowPopup(mapCtrl.PointToScreen(new Point(X, Y)));
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Opens the property dialog for the first id of the first selection item that has a layer
        /// and at least one id, then stops; other selected objects get no dialog. OnMouseDbClick
        /// also calls it with a null event argument, which the body never reads.
        /// </summary>
        private void attItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selSet != null)
            {
                System.Collections.Generic.List<SelectSetItem> lst = selSet.Get();
                if (lst != null)
                {
                    foreach (SelectSetItem item in lst)
                    {
                        if (item != null)
                        {
                            MapLayer layer = item.Layer;
                            System.Collections.Generic.List<long> lstID = item.IDList;
                            if ((layer != null) && (lstID != null) && (lstID.Count > 0))
                            {
                                SetProperty(layer, lstID[0]);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The delete menu item removes every selected object, and only runs when the selection
        /// holds at least one object.
        /// </summary>
        private void delItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CommMethods.GetSelectCount(selSet) > 0)
            {
                DeleteSelectSet();
            }
        }

        /// <summary>
        /// Aligns every selected object except the focused one to the focused object's rectangle.
        /// Flag 1 is left, 2 right, 3 top and 4 bottom; any other flag moves nothing but still
        /// opens and closes a history entry. The method does nothing when there is no focused item
        /// or its layer or id list is null.
        /// </summary>
        private void MoveItem(int flag = 0)
        {
            if (focusedSelectSetItem != null)
            {
                MapLayer layer = focusedSelectSetItem.Layer;
                if (layer != null && focusedSelectSetItem.IDList != null)
                {
                    // The focused item is built by SetFocusSelSetItem with exactly one id, so
                    // index 0 is the reference object.
                    long oid = focusedSelectSetItem.IDList[0];
                    SRefData refData = GetMapRefData();
                    EditHistory eh = mapCtrl.EditHistory;
                    // All the moves below share this history entry, which is closed only after
                    // both loops, so the whole alignment is recorded together.
                    eh.Start(this.ToString());

                    // Reference rectangle in map coordinates. Each other object is shifted so that
                    // its chosen edge matches the same edge of this rectangle.
                    Rect rect = GetRect(layer, oid, trans, refData, eh);
                    if (rect != null && selSet != null && selSet.GetCount() > 0)
                    {
                        System.Collections.Generic.List<SelectSetItem> lst = selSet.Get();
                        foreach (SelectSetItem item in lst)
                        {
                            if (item.IDList != null && item.IDList.Count > 0)
                            {
                                // 当前图层数据源
                                IVectorCls vcls = item.Layer.GetData() as IVectorCls;
                                foreach (long id in item.IDList)
                                {
                                    // Skips only the reference object itself, identified by layer
                                    // URL plus id; an object with the same id on another layer is
                                    // still aligned.
                                    if ((!item.Layer.URL.Equals(focusedSelectSetItem.Layer.URL)) || (id != focusedSelectSetItem.IDList[0]))
                                    {
                                        // Objects whose geometry the layer's vector class cannot
                                        // return are skipped without a move.
                                        IGeometry geometry = vcls.GetGeometry(id);
                                        if (geometry != null)
                                        {
                                            Rect curRect = GetRect(item.Layer, id, trans, refData, eh);
                                            if (curRect != null)
                                            {
                                                // Each object is moved alone through a one-object
                                                // SelectSet, so each gets its own offset computed
                                                // from its own rectangle.
                                                SelectSet curSelSet = new SelectSet();
                                                curSelSet.Append(item.Layer, new System.Collections.Generic.List<long> { id });
                                                DataEditOper editOper = new DataEditOper(curSelSet, eh);
                                                if (flag == 1)
                                                {
                                                    // 左对齐
                                                    double x = rect.XMin; double y = curRect.YMin;
                                                    // Left alignment example: reference XMin 10, object
                                                    // XMin 25 and YMin 5 give the offset (10 - 25, 5 -
                                                    // 5) = (-15, 0), a purely horizontal move.
                                                    editOper.Move(new Dot(x - curRect.XMin, y - curRect.YMin), true, trans);
                                                }
                                                else if (flag == 2)
                                                {
                                                    // 右对齐
                                                    double x = rect.XMax; double y = curRect.YMax;
                                                    // Right alignment matches XMax. Y is taken from the
                                                    // object itself, so the vertical offset is zero; for
                                                    // example, reference XMax 40 and object XMax 30 give
                                                    // (10, 0).
                                                    editOper.Move(new Dot(x - curRect.XMax, y - curRect.YMax), true, trans);
                                                }
                                                else if (flag == 3)
                                                {
                                                    // 上对齐
                                                    double x = curRect.XMax; double y = rect.YMax;
                                                    // Top alignment matches YMax with a zero horizontal
                                                    // offset; for example, reference YMax 50 and object
                                                    // YMax 44 give (0, 6).
                                                    editOper.Move(new Dot(x - curRect.XMax, y - curRect.YMax), true, trans);
                                                }
                                                else if (flag == 4)
                                                {
                                                    // 下对齐
                                                    double x = curRect.XMin; double y = rect.YMin;
                                                    // Bottom alignment matches YMin; for example,
                                                    // reference YMin 5 and object YMin 12 give (0, -7).
                                                    editOper.Move(new Dot(x - curRect.XMin, y - curRect.YMin), true, trans);
                                                }
                                                editOper.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // 刷新GraphicData
                    eh.End();
                    // The history entry is closed and the map refreshed once, after all
                    // selection items are moved.
                    mapCtrl.TryRefresh();
                }
            }
        }

        /// <summary>
        /// The four alignment menu items map to MoveItem flags 1 to 4: left, right, top and bottom.
        /// </summary>
        private void leftAlignItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveItem(1);
        }

        private void rightAlignItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveItem(2);
        }

        private void upAlignItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveItem(3);
        }

        private void downAlignItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveItem(4);
        }

        /// <summary>
        /// 响应键盘按下事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">按键事件</param>
        /// <returns>成功响应返回值为1</returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Keys are matched against the map control's configured cancel and delete hotkeys, not
            // fixed keys. The method returns 0 in every case, whether or not it acted.
            HotKeyHelp hotKeyHelp = new HotKeyHelp(mapCtrl.HotKeyManage);
            if (hotKeyHelp.IsHotKey(hotKeyHelp.UniversalEditGroup.Cancel, e))
            {
                CancelSelect();
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.UniversalEditGroup.Delete, e))
            {
                // Deletion is skipped on an empty selection, so no history entry is opened for
                // nothing.
                if (CommMethods.GetSelectCount(selSet) > 0)
                {
                    DeleteSelectSet();
                }
            }
            return 0;
        }

        /// <summary>
        /// 响应键盘弹起事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">按键事件</param>
        /// <returns>成功响应返回值为1</returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            int res = 0;
            // The key code part of KeyData is compared with Keys.Delete, and modifier bits are ignored.
            // The call runs even when the selection is empty, because DeleteSelectSet only checks
            // for null.
            if ((e.KeyData & Keys.KeyCode) == Keys.Delete)
            {
                DeleteSelectSet();
                res = 1;
            }
            return res;
        }
        
        /// <summary>
        /// 响应鼠标左键双击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标事件</param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A double-click opens the property dialog only when exactly one object is selected.
            if (CommMethods.GetSelectCount(selSet) == 1)
            {
                attItem_ItemClick(this, null);
            }
            return 0;
        }

        /// <summary>
        /// 响应鼠标左键按下事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标事件</param>
        /// <returns>成功响应返回值为1</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The cursor and curState are recomputed from the press position first. This tells the
            // branches below whether the press landed on a handle (states 2 to 9), inside a
            // selected rectangle (state 1) or elsewhere (state 0).
            UpdateCursor(e.Location);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                SRefData refData = GetMapRefData();

                // 如果按下ctrl组合键并且选择一个元素
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // A Ctrl-click adds the object under the cursor to the selection, or only
                    // moves the focus to it if it is already selected. It never starts a drag.
                    pnt = e.Location; 
                    mapCtrl.Cursor = MyCursors.Arrow;
                    dtMoving = null;
                    // dtDown is set here but cleared again at the end of this branch, so a later
                    // move or release does not treat the Ctrl-click as a drag.
                    dtDown = CoordinateTran.Wp2Mp(trans, refData, e.Location);
                    bool bFind = false;
                    System.Collections.Generic.List<SelectSetItem> slst = new System.Collections.Generic.List<SelectSetItem>();
                    if (selSet != null)
                    {
                        slst = selSet.Get();
                    }
                    // A point query with a 5-pixel tolerance around the click. Only the first hit
                    // of the first result item is used.
                    SelectSet curSet = SelectData(e.Location, Keys.Control);
                    System.Collections.Generic.List<SelectSetItem> curLst = curSet.Get();
                    SelectSetItem curItem = null;
                    if (curLst != null && curLst.Count > 0)
                    {
                        SelectSetItem item = curLst[0];
                        long curID = item.IDList[0];
                        bFind = false;
                        // Membership is tested by layer URL and id across all current selection
                        // items; the search stops at the first match.
                        foreach (SelectSetItem ssi in slst)
                        {
                            if (item.Layer.URL.Equals(ssi.Layer.URL) && (ssi.IDList != null && ssi.IDList.Count > 0))
                            {
                                foreach (long id in ssi.IDList)
                                {
                                    if (curID == id)
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }
                                if (bFind)
                                {
                                    break;
                                }
                            }
                        }
                        // The hit item is trimmed to that single id before use, so a click that
                        // hits several overlapping objects adds only one of them.
                        item.IDList = new System.Collections.Generic.List<long> { curID };
                        if (!bFind)
                        {
                            slst.Add(item);
                        }
                        curItem = item;
                    }
                    // selSet is rebuilt from the edited list. SetSelectSet skips items with a null
                    // layer or an empty id list.
                    SetSelectSet(slst);
                    if (curItem != null)
                    {
                        // The old focus is captured before any change, because SetFocusSelSetItem
                        // replaces focusedSelectSetItem with a new object.
                        SelectSetItem oldFocusedItem = focusedSelectSetItem;

                        // Newly added object: its handles enter the buffer, the old focus drawing
                        // is erased, and focus moves to the new object only if the selection now
                        // holds more than one object. The old item is then redrawn unfocused and
                        // the new one focused. Each XOR step depends on the Node flags left by the
                        // previous one, so the order matters.
                        if (!bFind)
                        {
                            AppendNode(curItem);
                            AbraseSelectSetItem(oldFocusedItem);
                            SetFocusSelSetItem((CalcItemCount(slst) > 1) ? curItem : null);
                            ResumeSelectSetItem(oldFocusedItem);
                            FocusSelectSetItem(curItem);
                        }
                        else
                        {
                            // Already selected: nothing changes if it already has focus. Otherwise
                            // both drawings are erased, focus is moved, and the old and new items
                            // are redrawn in their new roles.
                            if (!IsFocusSelSetItem(curItem))
                            {
                                AbraseSelectSetItem(oldFocusedItem);
                                AbraseSelectSetItem(curItem);
                                SetFocusSelSetItem(curItem);
                                ResumeSelectSetItem(oldFocusedItem);
                                FocusSelectSetItem(curItem);
                            }
                        }
                    }
                    // Toolbar font and colour state are refreshed to match the changed selection.
                    RefreshUIInfo();
                    dtDown = null;
                    dtMoving = null;
                }
                else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    // A Shift-click toggles the object under the cursor: a selected object is
                    // removed and an unselected one is added, using the same point query as
                    // Ctrl-click.
                    pnt = e.Location; 
                    mapCtrl.Cursor = MyCursors.Arrow;
                    dtMoving = null;
                    dtDown = CoordinateTran.Wp2Mp(trans, refData, e.Location);
                    bool bFind = false;
                    System.Collections.Generic.List<SelectSetItem> slst = new System.Collections.Generic.List<SelectSetItem>();
                    if (selSet != null)
                    {
                        slst = selSet.Get();
                    }
                    SelectSet curSet = SelectData(e.Location, Keys.Control);
                    System.Collections.Generic.List<SelectSetItem> curLst = curSet.Get();
                    SelectSetItem curItem = null;
                    if (curLst != null && curLst.Count > 0)
                    {
                        SelectSetItem item = curLst[0];
                        long curID = item.IDList[0];
                        bFind = false;
                        foreach (SelectSetItem ssi in slst)
                        {
                            if (item.Layer.URL.Equals(ssi.Layer.URL) && (ssi.IDList != null && ssi.IDList.Count > 0))
                            {
                                foreach (long id in ssi.IDList)
                                {
                                    if (curID == id)
                                    {
                                        bFind = true;
                                        // The removal inside the foreach is followed at once by
                                        // break. Continuing to enumerate a List<T> after modifying
                                        // it throws InvalidOperationException.
                                        ssi.IDList.Remove(id);
                                        break;
                                    }
                                }
                                if (bFind)
                                {
                                    // An item left with no ids after the removal is dropped from
                                    // the list as well.
                                    if (ssi.IDList.Count == 0)
                                    {
                                        slst.Remove(ssi);
                                    }
                                    break;
                                }
                            }
                        }
                        // As with Ctrl-click, the hit item is trimmed to one id. A removed object
                        // is not added back, but curItem still refers to it so that its drawing
                        // can be erased below.
                        item.IDList = new System.Collections.Generic.List<long> { curID };
                        if (!bFind)
                        {
                            slst.Add(item);
                        }
                        curItem = item;
                    }
                    SetSelectSet(slst);
                    if (curItem != null)
                    {
                        SelectSetItem oldFocusedItem = focusedSelectSetItem;
                        // The added-object path matches Ctrl-click, except that the old focus
                        // drawing is erased before the new handles enter the buffer.
                        if (!bFind)
                        {
                            AbraseSelectSetItem(oldFocusedItem);
                            AppendNode(curItem);
                            SetFocusSelSetItem((CalcItemCount(slst) > 1) ? curItem : null);
                            ResumeSelectSetItem(oldFocusedItem);
                            FocusSelectSetItem(curItem);
                        }
                        else
                        {
                            // Removed-object path: its frames and handles are erased, and its
                            // handle counts are released from the buffer before focus is
                            // recomputed.
                            AbraseSelectSetItem(curItem);
                            ReduceNode(curItem);
                            if (!IsFocusSelSetItem(curItem))
                            {
                                // The removed object was not focused and one object remains. That
                                // object loses focus, because a single-object selection carries no
                                // focused item, and it is redrawn with normal handles.
                                if (CalcItemCount(slst) == 1)
                                {
                                    SelectSetItem itemRes = slst[0];
                                    AbraseSelectSetItem(itemRes);
                                    SetFocusSelSetItem(null);
                                    ResumeSelectSetItem(itemRes);
                                }
                                else
                                {
                                    // With two or more objects left, the existing focus is
                                    // reapplied so that SetRedNode marks its handles again after
                                    // the buffer changed.
                                    SetFocusSelSetItem(focusedSelectSetItem);
                                }
                            }
                            else
                            {
                                if (slst != null && slst.Count > 0)
                                {
                                    // The removed object had focus. With two or more left, focus
                                    // passes to the first id of the first remaining item through a
                                    // temporary one-id item built on a cloned layer; with one
                                    // left, focus is cleared.
                                    if (CalcItemCount(slst) >= 2)
                                    {
                                        SelectSetItem itemTemp = new SelectSetItem();
                                        itemTemp.Layer = slst[0].Layer.Clone();
                                        itemTemp.IDList = new System.Collections.Generic.List<long>();
                                        itemTemp.IDList.Add(slst[0].IDList[0]);
                                        AbraseSelectSetItem(itemTemp);
                                        SetFocusSelSetItem(itemTemp);
                                        FocusSelectSetItem(itemTemp);
                                    }
                                    else
                                    {
                                        SetFocusSelSetItem(null);
                                    }
                                }
                            }
                        }
                    }
                    RefreshUIInfo();
                    dtDown = null;
                    dtMoving = null;
                }
                else if (curState == 0)
                {
                    // A plain press outside any handle or selected rectangle erases the overlay,
                    // empties the selection and the handle buffer, and starts a rubber-band
                    // selection from this point.
                    mapCtrl.Cursor = MyCursors.Arrow;
                    dtMoving = null;
                    dtDown = CoordinateTran.Wp2Mp(trans, refData, e.Location);
                    if (selSet != null)
                    {
                        // The overlay must be drawn again while the selection still exists, since
                        // XOR erasure needs the same rectangles; after Clear there would be
                        // nothing left to draw them from.
                        DrawSelectSet();
                        nodeBuffers.Clear();
                        selSet.Clear();
                        RefreshUIInfo();
                    }
                    focusedSelectSetItem = null;
                    // Capturing the view window keeps mouse messages arriving while the drag
                    // leaves the control. bCapture lets OnMouseUp release the capture exactly
                    // once.
                    InterAPI.SetCapture(new System.Runtime.InteropServices.HandleRef(this, mapCtrl.ViewHandle));
                    bCapture = true;
                }
                else
                {
                    // A press on a handle or inside a selected rectangle keeps the selection and
                    // only records the drag start, so OnMouseMove previews a move or resize from
                    // here.
                    dtMoving = null;
                    dtDown = CoordinateTran.Wp2Mp(trans, refData, e.Location);
                    InterAPI.SetCapture(new System.Runtime.InteropServices.HandleRef(this, mapCtrl.ViewHandle));
                    bCapture = true;
                }
            }
            else
            {
                // Other buttons clear the selection only when the press is not on a handle or
                // selected rectangle. Clearing dtDown in that case means no drag begins, although
                // the mouse is still captured.
                if (curState == 0)
                {
                    dtDown = null;
                    dtMoving = null;
                    if (selSet != null)
                    {
                        DrawSelectSet();
                        nodeBuffers.Clear();
                        selSet.Clear();
                        RefreshUIInfo();
                    }
                    focusedSelectSetItem = null;
                    mapCtrl.Cursor = Cursors.Default;
                    curState = 0;
                }
                InterAPI.SetCapture(new System.Runtime.InteropServices.HandleRef(this, mapCtrl.ViewHandle));
                bCapture = true;
            }

            return 0;
        }

        /// <summary>
        /// 响应鼠标移动事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标事件</param>
        /// <returns>成功响应返回值为1</returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            SRefData refData = GetMapRefData();
            // Without a pending press only the cursor shape is updated. With one, the move either
            // stretches the rubber band or updates the move/resize preview.
            if (dtDown != null)
            {
                if (curState == 0)
                {
                    // Rubber band: the previous rectangle, from dtDown to the old dtMoving, is
                    // drawn again to erase it, then the new one is drawn. The first move after a
                    // press has no previous rectangle, so only the draw happens.
                    EditXORDraw draw = new EditXORDraw(mapCtrl.Display);
                    Rect rtSel = new Rect();
                    if (dtMoving != null)
                    {
                        // The corners are normalised. For example, a press at (10, 40) and a
                        // current point at (30, 20) give XMin 10, YMin 20, XMax 30 and YMax 40.
                        rtSel.XMin = (dtDown.X < dtMoving.X) ? dtDown.X : dtMoving.X;
                        rtSel.YMin = (dtDown.Y < dtMoving.Y) ? dtDown.Y : dtMoving.Y;
                        rtSel.XMax = (dtDown.X > dtMoving.X) ? dtDown.X : dtMoving.X;
                        rtSel.YMax = (dtDown.Y > dtMoving.Y) ? dtDown.Y : dtMoving.Y;
                        draw.Begin();
                        // The display's system library is switched to Guid.Empty while the XOR
                        // colour is set and the rectangle drawn, then restored. Color2RalteTec
                        // resolves the colour numbers from that same library.
                        Guid oldGuid = mapCtrl.Display.SystemLib;
                        mapCtrl.Display.SystemLib = Guid.Empty;
                        CommMethods.SetXorColor(mapCtrl);
                        draw.DrawRect(rtSel, false);
                        draw.EndNoBlt();
                        mapCtrl.Display.SystemLib = oldGuid;
                    }
                    dtMoving = CoordinateTran.Wp2Mp(trans, refData, e.Location);
                    rtSel.XMin = (dtDown.X < dtMoving.X) ? dtDown.X : dtMoving.X;
                    rtSel.YMin = (dtDown.Y < dtMoving.Y) ? dtDown.Y : dtMoving.Y;
                    rtSel.XMax = (dtDown.X > dtMoving.X) ? dtDown.X : dtMoving.X;
                    rtSel.YMax = (dtDown.Y > dtMoving.Y) ? dtDown.Y : dtMoving.Y;
                    draw.Begin();
                    Guid curGuid = mapCtrl.Display.SystemLib;
                    mapCtrl.Display.SystemLib = Guid.Empty;
                    CommMethods.SetXorColor(mapCtrl);
                    draw.DrawRect(rtSel, false);
                    draw.EndNoBlt();
                    mapCtrl.Display.SystemLib = curGuid;
                }
                else
                {
                    // Move/resize preview: the preview at the old offset is erased by drawing it
                    // again, then it is drawn at the new offset dtMoving - dtDown in map units.
                    if (dtMoving != null)
                    {
                        DrawSelectSet(dtMoving.X - dtDown.X, dtMoving.Y - dtDown.Y);
                    }
                    dtMoving = CoordinateTran.Wp2Mp(trans, refData, e.Location);
                    DrawSelectSet(dtMoving.X - dtDown.X, dtMoving.Y - dtDown.Y);
                }
            }
            else
            {
                UpdateCursor(e.Location);
            }
            return 0;
        }

        /// <summary>
        /// 响应鼠标左键松开事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标事件</param>
        /// <returns>成功响应返回值为1</returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Capture is released for any button before the button is checked.
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }

            // A bitwise test, so a release that reports several buttons still counts as a left
            // release.
            if ((e.Button & MouseButtons.Left) != 0)
            {
                if (dtDown != null)
                {
                    SRefData refData = GetMapRefData();
                    if (curState == 0)
                    {
                        // The last rubber band is erased before the query so it does not remain on
                        // screen.
                        EditXORDraw draw = new EditXORDraw(mapCtrl.Display);
                        Rect rtSel = new Rect();
                        if (dtMoving != null)
                        {
                            rtSel.XMin = (dtDown.X < dtMoving.X) ? dtDown.X : dtMoving.X;
                            rtSel.YMin = (dtDown.Y < dtMoving.Y) ? dtDown.Y : dtMoving.Y;
                            rtSel.XMax = (dtDown.X > dtMoving.X) ? dtDown.X : dtMoving.X;
                            rtSel.YMax = (dtDown.Y > dtMoving.Y) ? dtDown.Y : dtMoving.Y;
                            draw.Begin();
                            Guid oldGuid = mapCtrl.Display.SystemLib;
                            mapCtrl.Display.SystemLib = Guid.Empty;
                            CommMethods.SetXorColor(mapCtrl);
                            draw.DrawRect(rtSel, false);
                            draw.EndNoBlt();
                            mapCtrl.Display.SystemLib = oldGuid;
                        }
                        // The query uses dtDown and the release point. A release within 5 pixels
                        // of the press behaves as a click, and anything larger becomes a box
                        // selection.
                        SelectData(e.Location);
                        if (selSet != null && selSet.Get() != null)
                        {
                            // Objects are counted across all items. With more than one, the first
                            // item receives focus and red handles; otherwise there is no focused
                            // object.
                            int allCounter = 0;
                            foreach (SelectSetItem item in selSet.Get())
                            {
                                if (item.IDList != null)
                                {
                                    allCounter += item.IDList.Count;
                                }
                            }
                            if (allCounter > 1)
                            {
                                SetFocusSelSetItem(selSet.Get()[0]);
                            }
                            else
                            {
                                focusedSelectSetItem = null;
                            }
                        }
                        // Draws the frames and handles of the new selection, which also rebuilds
                        // the handle buffer.
                        DrawSelectSet();
                        RefreshUIInfo();
                    }
                    else
                    {
                        if (dtMoving != null)
                        {
                            // The order is fixed: erase the preview at the drag offset, erase the
                            // frames at the old position, apply the edit, then draw the frames at
                            // the new position. A press and release without movement leaves
                            // dtMoving null and edits nothing.
                            DrawSelectSet(dtMoving.X - dtDown.X, dtMoving.Y - dtDown.Y);
                            DrawSelectSet();
                            MoveSelectSet(dtMoving.X - dtDown.X, dtMoving.Y - dtDown.Y);
                            DrawSelectSet();
                            RefreshUIInfo();
                        }
                    }
                }
                // Clearing both drag points ends the gesture, so OnMouseMove falls back to cursor
                // updates.
                dtDown = null;
                dtMoving = null;
            }
            return 0;
        }

        /// <summary>
        /// 响应鼠标滚轮滚动事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标事件</param>
        /// <returns>成功响应返回值为1</returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel events are passed on without any action by this tool.
            return 0;
        }

        #endregion

        #region 方用方法

        /// <summary>
        /// Shows the property form for one object modally; a null layer shows nothing.
        /// </summary>
        private void SetProperty(MapLayer layer, long oid)
        {
            if (layer != null)
            {
                SetPropertyForm setProperty = new SetPropertyForm(layer, oid, mapCtrl);
                setProperty.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds selSet from scratch using the press point dtDown and the release point pt.
        /// selSet is null on return when the control, active map or graphics data is missing.
        /// </summary>
        private void SelectData(System.Drawing.Point pt)
        {
            bool sel = false;
            selSet = null;

            SRefData refData = GetMapRefData();
            QueryDef queryDef = new QueryDef();
            // dtDown is stored in map coordinates, so it is converted back to window pixels to
            // compare with the release point.
            Dot dtWp = CoordinateTran.Mp2Wp(trans, refData, dtDown);
            // Five window pixels converted to logical units give the click tolerance in each axis.
            double deltaX = GetLPDistance(5, false);
            double deltaY = GetLPDistance(5, true);
            // Click versus box, for example: a press at window (100, 100) and a release at (103,
            // 98) differ by less than 5 pixels in both axes, so a near query is used. A release at
            // (110, 98) instead produces a box query over the logical rectangle spanned by the two
            // points.
            if (((int)dtWp.X == pt.X && (int)dtWp.Y == pt.Y) || ((Math.Abs(dtWp.X - pt.X) < 5) && (Math.Abs(dtWp.Y - pt.Y) < 5)))
            {
                sel = true;
                queryDef.SetNear(CoordinateTran.Mp2Lp(trans, refData, dtDown), deltaX, deltaY);
            }
            else
            {
                Dot rMin = CoordinateTran.Mp2Lp(trans, refData, dtDown);
                Dot rMax = CoordinateTran.Wp2Lp(trans, refData, pt);
                Rect rect = new Rect();
                rect.XMin = (rMin.X < rMax.X) ? rMin.X : rMax.X;
                rect.YMin = (rMin.Y < rMax.Y) ? rMin.Y : rMax.Y;
                rect.XMax = (rMin.X > rMax.X) ? rMin.X : rMax.X;
                rect.YMax = (rMin.Y > rMax.Y) ? rMin.Y : rMax.Y;
                queryDef.SetRect(rect, SpaQueryMode.SpaQueryPosRange);
            }

            if (mapCtrl != null)
            {
                Map map = mapCtrl.ActiveMap;
                if (map != null)
                {
                    GraphicsData graphData = map.GraphicsData;
                    if (graphData != null)
                    {
                        selSet = new SelectSet();
                        // These options are shared by the four layer queries: all data types, all
                        // modes, editable layers only, and the first union mode. Hits are merged
                        // into selSet in point, line, region, annotation order.
                        SelectOption selOption = new SelectOption();
                        selOption.DataType = SelectDataType.SelDataAll;
                        selOption.SelMode = SelectMode.SelModeAll;
                        selOption.LayerCtrl = SelectLayerControl.SelEditable;
                        selOption.UnMode = UnionMode.UnionFirst;
                        MapLayer tempLayer = null;

                        tempLayer = graphData.PntLayer;
                        if (tempLayer != null)
                        {
                            AppendSelSet(selSet, tempLayer.Select(queryDef, true, trans, selOption));
                        }
                        tempLayer = graphData.LinLayer;
                        if (tempLayer != null)
                        {
                            AppendSelSet(selSet, tempLayer.Select(queryDef, true, trans, selOption));
                        }
                        tempLayer = graphData.RegLayer;
                        if (tempLayer != null)
                        {
                            AppendSelSet(selSet, tempLayer.Select(queryDef, true, trans, selOption));
                        }
                        tempLayer = graphData.AnnLayer;
                        if (tempLayer != null)
                        {
                            AppendSelSet(selSet, tempLayer.Select(queryDef, true, trans, selOption));
                        }

                        // 查询数量
                        if (sel && CommMethods.GetSelectCount(selSet) > 1)
                        {
                            // A click that hit more than one object is handed to
                            // CommMethods.SingleSelect together with the map control; a box drag
                            // keeps every hit.
                            long selID = -1;
                            CommMethods.SingleSelect(selSet, this.mapCtrl, true, out tempLayer, out selID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Point query for Ctrl and Shift clicks with a 5-pixel tolerance. It returns a new set,
        /// empty rather than null when nothing is hit or the map is missing, and never touches
        /// selSet.
        /// </summary>
        private SelectSet SelectData(System.Drawing.Point pt, Keys key)
        {
            SRefData refData = GetMapRefData();
            QueryDef queryDef = new QueryDef();
            SelectSet curSet = new SelectSet();
            double deltaX = GetLPDistance(5, false);
            double deltaY = GetLPDistance(5, true);
            queryDef.SetNear(CoordinateTran.Wp2Lp(trans, refData, pt), deltaX, deltaY);

            if (mapCtrl != null)
            {
                Map map = mapCtrl.ActiveMap;
                if (map != null)
                {
                    GraphicsData graphData = map.GraphicsData;
                    if (graphData != null)
                    {
                        SelectOption selOption = new SelectOption();
                        selOption.DataType = SelectDataType.SelDataAll;
                        selOption.SelMode = SelectMode.SelModeAll;
                        selOption.LayerCtrl = SelectLayerControl.SelEditable;
                        selOption.UnMode = UnionMode.UnionFirst;
                        MapLayer tempLayer = null;

                        tempLayer = graphData.PntLayer;
                        if (tempLayer != null)
                        {
                            AppendSelSet(curSet, tempLayer.Select(queryDef, true, trans, selOption));
                        }
                        tempLayer = graphData.LinLayer;
                        if (tempLayer != null)
                        {
                            AppendSelSet(curSet, tempLayer.Select(queryDef, true, trans, selOption));
                        }
                        tempLayer = graphData.RegLayer;
                        if (tempLayer != null)
                        {
                            AppendSelSet(curSet, tempLayer.Select(queryDef, true, trans, selOption));
                        }
                        tempLayer = graphData.AnnLayer;
                        if (tempLayer != null)
                        {
                            AppendSelSet(curSet, tempLayer.Select(queryDef, true, trans, selOption));
                        }
                    }
                }
            }
            return curSet;
        }

        /// <summary>
        /// Replaces the contents of selSet with the given items, creating the set if needed. Items
        /// with a null layer or an empty id list are skipped, and a null list leaves selSet
        /// untouched.
        /// </summary>
        private void SetSelectSet(System.Collections.Generic.List<SelectSetItem> ssiLst)
        {
            if (ssiLst != null)
            {
                if (selSet == null)
                {
                    selSet = new SelectSet();
                }
                selSet.Clear();
                foreach (SelectSetItem item in ssiLst)
                {
                    if (item != null)
                    {
                        System.Collections.Generic.List<long> lstID = item.IDList;
                        MapLayer layer = item.Layer;
                        if ((layer != null) && (lstID != null) && (lstID.Count > 0))
                        {
                            selSet.Append(layer, lstID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies each item of the second set that has a layer and ids into the first set, so data
        /// flows from tgtSet into srcSet. Either set being null makes this a no-op.
        /// </summary>
        private void AppendSelSet(SelectSet srcSet, SelectSet tgtSet)
        {
            if (srcSet != null && tgtSet != null)
            {
                System.Collections.Generic.List<SelectSetItem> lst = tgtSet.Get();
                if (lst != null && lst.Count > 0)
                {
                    foreach (SelectSetItem item in lst)
                    {
                        if (item != null)
                        {
                            System.Collections.Generic.List<long> lstID = item.IDList;
                            MapLayer layer = item.Layer;
                            if ((layer != null) && (lstID != null) && (lstID.Count > 0))
                            {
                                srcSet.Append(layer, lstID);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts object ids rather than items; for example, two items with 3 and 2 ids give 5. A
        /// null or empty list gives 0.
        /// </summary>
        private int CalcItemCount(System.Collections.Generic.List<SelectSetItem> ssiLst)
        {
            int res = 0;
            if (ssiLst != null && ssiLst.Count > 0)
            {
                foreach (SelectSetItem item in ssiLst)
                {
                    if (item.IDList != null)
                    {
                        res += item.IDList.Count;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// 更新鼠标点显示方式
        /// </summary>
        /// <param name="pt">当前点坐标</param>
        private void UpdateCursor(System.Drawing.Point pt)
        {
            // curState is reset and derived again on every call, so a handle state survives only
            // until the next cursor update.
            curState = 0;

            if (CommMethods.GetSelectCount(selSet) > 0)
            {
                // The map rectangles are kept for the inside test that runs when no handle was
                // hit.
                IList<Rect> rectList = new List<Rect>();
                SRefData refData = GetMapRefData();
                System.Collections.Generic.List<SelectSetItem> lstItems = selSet.Get();
                EditHistory eh = mapCtrl.EditHistory;
                foreach (SelectSetItem item in lstItems)
                {
                    if (item != null && item.IDList != null && item.Layer != null)
                    {
                        System.Collections.Generic.List<long> lstID = item.IDList;
                        int len = lstID.Count;
                        Rect selRect;
                        for (int i = 0; i < len; i++)
                        {
                            selRect = GetRect(item.Layer, lstID[i], trans, refData, eh);
                            if (selRect != null)
                            {
                                rectList.Add(selRect);
                                // Handle positions in window pixels: dp0 is the (XMin, YMin) map
                                // corner and dp1 the (XMax, YMax) corner. Which of them is
                                // visually left or top depends on the transformation.
                                Dot dp0 = CoordinateTran.Mp2Wp(trans, refData, new Dot(selRect.XMin, selRect.YMin));
                                Dot dp1 = CoordinateTran.Mp2Wp(trans, refData, new Dot(selRect.XMax, selRect.YMax));
                                double dLX = dp0.X;
                                double dLY = dp0.Y;
                                double dRX = dp1.X;
                                double dRY = dp1.Y;
                                // Each handle is a ±4-pixel box around its point, with a strict
                                // lower Y bound. Later tests and later rectangles overwrite
                                // earlier matches. Example: with dp0 at (100, 200) and dp1 at
                                // (300, 50), a cursor at (102, 198) lies within 4 pixels of (dLX,
                                // dLY) and sets state 7.
                                if (pt.X >= (dLX - 4) && (pt.Y > (dLY - 4)) && pt.X <= (dLX + 4) && pt.Y <= (dLY + 4))
                                {
                                    curState = 7;
                                }
                                if (pt.X >= (dLX - 4) && (pt.Y > (dRY - 4)) && pt.X <= (dLX + 4) && pt.Y <= (dRY + 4))
                                {
                                    curState = 8;
                                }
                                if (pt.X >= dRX - 4 && pt.Y > dLY - 4 && pt.X <= dRX + 4 && pt.Y <= dLY + 4)
                                {
                                    curState = 6;
                                }
                                if (pt.X >= dRX - 4 && pt.Y > dRY - 4 && pt.X <= dRX + 4 && pt.Y <= dRY + 4)
                                {
                                    curState = 9;
                                }
                                // Edge-midpoint handles, using the same corners as above: (100,
                                // 125) matches the (dLX, middle Y) test and sets 4, while (200,
                                // 52) matches (middle X, dRY) and sets 5.
                                if (pt.X >= dLX - 4 && pt.Y > (dLY + dRY) / 2 - 4 && pt.X <= dLX + 4 && pt.Y <= (dLY + dRY) / 2 + 4)
                                {
                                    curState = 4;
                                }
                                if (pt.X >= dRX - 4 && pt.Y > (dLY + dRY) / 2 - 4 && pt.X <= dRX + 4 && pt.Y <= (dLY + dRY) / 2 + 4)
                                {
                                    curState = 2;
                                }
                                if (pt.X >= (dLX + dRX) / 2 - 4 && pt.Y > dLY - 4 && pt.X <= (dLX + dRX) / 2 + 4 && pt.Y <= dLY + 4)
                                {
                                    curState = 3;
                                }
                                if (pt.X >= (dLX + dRX) / 2 - 4 && pt.Y > (dRY) - 4 && pt.X <= (dLX + dRX) / 2 + 4 && pt.Y <= (dRY) + 4)
                                {
                                    curState = 5;
                                }
                            }
                        }
                    }
                }
                // A handle hit while more than one object is selected becomes a plain move. Resize
                // states therefore reach MoveSelectSet only for a one-object selection.
                if (curState != 0)
                {
                    if (CommMethods.GetSelectCount(selSet) > 1)
                    {
                        curState = 1;
                    }
                }
                else
                {
                    // If no handle was hit, a cursor inside any selected rectangle means move. The
                    // bounds are inclusive and truncated to whole pixels, and Min/Max make the
                    // test independent of axis direction.
                    foreach (Rect r in rectList)
                    {
                        Dot dpLT = CoordinateTran.Mp2Wp(trans, refData, new Dot(r.XMin, r.YMin));
                        Dot dpRB = CoordinateTran.Mp2Wp(trans, refData, new Dot(r.XMax, r.YMax));
                        int nMinX = (int)(Math.Min(dpLT.X, dpRB.X));
                        int nMaxX = (int)(Math.Max(dpLT.X, dpRB.X));
                        int nMinY = (int)(Math.Min(dpLT.Y, dpRB.Y));
                        int nMaxY = (int)(Math.Max(dpLT.Y, dpRB.Y));
                        dpLT.Dispose();
                        dpRB.Dispose();
                        if (pt.X >= nMinX && pt.Y >= nMinY && pt.X <= nMaxX && pt.Y <= nMaxY)
                        {
                            curState = 1;
                            break;
                        }
                    }
                }
            }
            // States 2 to 9 choose the resize cursor that matches the handle direction; state 1 is
            // the move cursor and state 0 the default arrow.
            switch (curState)
            {
                case 0: mapCtrl.Cursor = Cursors.Default; break; //鼠标样式为箭头
                case 1: mapCtrl.Cursor = Cursors.SizeAll; break; //鼠标样式为移动
                case 2: mapCtrl.Cursor = Cursors.SizeWE; break; //鼠标样式为横向调整
                case 3: mapCtrl.Cursor = Cursors.SizeNS; break; //鼠标样式为纵向调整
                case 4: mapCtrl.Cursor = Cursors.SizeWE; break; //鼠标样式为横向调整
                case 5: mapCtrl.Cursor = Cursors.SizeNS; break; //鼠标样式为纵向调整
                case 6: mapCtrl.Cursor = Cursors.SizeNWSE; break; //鼠标样式为斜向调整
                case 7: mapCtrl.Cursor = Cursors.SizeNESW; break; //鼠标样式为斜向调整
                case 8: mapCtrl.Cursor = Cursors.SizeNWSE; break; //鼠标样式为斜向调整
                case 9: mapCtrl.Cursor = Cursors.SizeNESW; break; //鼠标样式为斜向调整
            }
        }

        /// <summary>
        /// 色彩转换为色号
        /// </summary>
        /// <param name="clr">色彩</param>
        /// <returns>色号</returns>
        private int Color2RalteTec(Color clr)
        {
            // Colour number 1 is returned when the library collection, the system library with
            // Guid.Empty, or its colour library is missing.
            int res = 1;
            SystemLibrarys sls = SystemLibrarys.GetSystemLibrarys();
            if (sls != null)
            {
                SystemLibrary sl = sls.GetSystemLibrary(Guid.Empty);
                if (sl != null)
                {
                    ColorLibrary cls = sl.GetColorLibrary();
                    if (cls != null)
                    {
                        // The nearest colour number by red, green and blue only; the alpha channel
                        // plays no part.
                        res = cls.FindNearColorNoByRgb(clr.R, clr.G, clr.B);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 屏幕距离到逻辑距离转换
        /// </summary>
        /// <param name="wp">屏幕坐标偏移值</param>
        /// <param name="bVertical">垂直方向标识 如果为true则为垂直方向 否则为水平方向</param>
        /// <returns></returns>
        private double GetLPDistance(double wp, bool bVertical)
        {
            // Scales a window-pixel distance by the logical size of one pixel, measured between
            // the logical images of window points (0, 0) and (1, 1). Example: if those map to x 0
            // and 0.25, GetLPDistance(5, false) returns 1.25. Without a map control the pixel
            // value is returned unchanged.
            double result = wp;
            if (mapCtrl != null)
            {
                Dot dtLP0 = CoordinateTran.Wp2Lp(mapCtrl.Transformation, (MapLayer)null, 0, 0);
                if (dtLP0 == null)
                {
                    dtLP0 = new Dot(0.0, 0.0);
                }
                Dot dtLP1 = CoordinateTran.Wp2Lp(mapCtrl.Transformation, (MapLayer)null, 1, 1);
                if (dtLP1 == null)
                {
                    dtLP1 = new Dot(0.0, 0.0);
                }
                if (bVertical)
                {
                    // Math.Abs removes the sign on axes where window and logical coordinates run
                    // in opposite directions, so the result is always a length.
                    result = Math.Abs(wp * (dtLP1.Y - dtLP0.Y));
                }
                else
                {
                    result = Math.Abs(wp * (dtLP1.X - dtLP0.X));
                }
            }
            return result;
        }

        private double GetMPDistance(double mp, bool bVertical)
        {
            // Same scaling for a map-coordinate distance, using the logical images of map points
            // (0, 0) and (1, 1); a failed conversion is replaced by the origin.
            double result = mp;
            if (mapCtrl != null)
            {
                Dot dtLP0 = CoordinateTran.Mp2Lp(mapCtrl.Transformation, (MapLayer)null, new Dot(0, 0));
                if (dtLP0 == null)
                {
                    dtLP0 = new Dot(0.0, 0.0);
                }
                Dot dtLP1 = CoordinateTran.Mp2Lp(mapCtrl.Transformation, (MapLayer)null, new Dot(1, 1));
                if (dtLP1 == null)
                {
                    dtLP1 = new Dot(0.0, 0.0);
                }
                if (bVertical)
                {
                    result = Math.Abs(mp * (dtLP1.Y - dtLP0.Y));
                }
                else
                {
                    result = Math.Abs(mp * (dtLP1.X - dtLP0.X));
                }
            }
            return result;
        }

        /// <summary>
        /// Applies a finished drag as an edit. State 1 moves the whole selection by (dx, dy) in map
        /// units; states 2 to 9 zoom the object about the corner or edge opposite the dragged
        /// handle. Nothing happens on an empty selection.
        /// </summary>
        private void MoveSelectSet(double dx, double dy)
        {
            if (CommMethods.GetSelectCount(selSet) > 0)
            {
                System.Collections.Generic.List<SelectSetItem> lst = selSet.Get();
                if (lst != null)
                {
                    SRefData refData = GetMapRefData();
                    EditHistory eh = mapCtrl.EditHistory;
                    // bCustomDraw stays set until after TryRefresh, so the refresh events do not
                    // XOR-draw the overlay while OnMouseUp manages it.
                    bCustomDraw = true;
                    mapCtrl.EditHistory.Start(this.ToString());
                    if (curState == 1)  // 移动数据集
                    {
                        DataEditOper editOper = new DataEditOper(selSet, mapCtrl.EditHistory);
                        editOper.Move(new Dot(dx, dy), true, trans);
                        editOper.Dispose();
                    }
                    else    // 缩放数据集
                    {
                        // Only the first id of each item is processed, because the inner loop
                        // always breaks after one pass.
                        foreach (SelectSetItem item in lst)
                        {
                            if (item != null)
                            {
                                MapLayer layer = item.Layer;
                                System.Collections.Generic.List<long> lstID = item.IDList;
                                if (layer != null && lstID != null)
                                {
                                    foreach (long id in lstID)
                                    {
                                        Rect PerRect = GetRect(layer, id, trans, refData, eh);
                                        // A missing rectangle ends the inner loop for this item
                                        // without any zoom.
                                        if (PerRect == null)
                                            break;

                                        // dWorH is the width and dHorW the height of the object in
                                        // map units.
                                        double dWorH = PerRect.XMax - PerRect.XMin;
                                        double dHorW = PerRect.YMax - PerRect.YMin;
                                        double scaleX = 1.0;
                                        double scaleY = 1.0;
                                        Dot pt = null;
                                        switch (curState)
                                        {
                                            // Each scale factor is the new size divided by the old
                                            // size, about the opposite fixed side. For state 2, a
                                            // width of 10 dragged by dx 5 gives (5 + 10) / 10 =
                                            // 1.5 about (XMin, YMin). State 4 with the same drag
                                            // gives (10 - 5) / 10 = 0.5 about (XMax, YMin). A drag
                                            // across the fixed side gives a negative factor.
                                            case 2: scaleX = (dx + dWorH) / dWorH; scaleY = 1.0; pt = new Dot(PerRect.XMin, PerRect.YMin); break;
                                            case 3: scaleX = 1.0; scaleY = (dHorW - dy) / dHorW; pt = new Dot(PerRect.XMin, PerRect.YMax); break;
                                            case 4: scaleX = (dWorH - dx) / dWorH; scaleY = 1.0; pt = new Dot(PerRect.XMax, PerRect.YMin); break;
                                            case 5: scaleX = 1.0; scaleY = (dy + dHorW) / dHorW; pt = new Dot(PerRect.XMin, PerRect.YMin); break;
                                            case 6: scaleX = (dx + dWorH) / dWorH; scaleY = (dHorW - dy) / dHorW; pt = new Dot(PerRect.XMin, PerRect.YMax); break;
                                            case 7: scaleX = (dWorH - dx) / dWorH; scaleY = (dHorW - dy) / dHorW; pt = new Dot(PerRect.XMax, PerRect.YMax); break;
                                            case 8: scaleX = (dWorH - dx) / dWorH; scaleY = (dy + dHorW) / dHorW; pt = new Dot(PerRect.XMax, PerRect.YMin); break;
                                            case 9: scaleX = (dx + dWorH) / dWorH; scaleY = (dy + dHorW) / dHorW; pt = new Dot(PerRect.XMin, PerRect.YMin); break;
                                        }
                                        // A zero width or height with a nonzero drag makes a
                                        // factor infinite, and the loop then ends without an edit.
                                        // A state outside 2 to 9 leaves pt null and is handled the
                                        // same way.
                                        if (pt == null || Double.IsInfinity(scaleX) || Double.IsInfinity(scaleY))
                                        {
                                            break;
                                        }
                                        // The operation is built on the whole selSet, and the zoom
                                        // below is applied through it.
                                        DataEditOper editOper = new DataEditOper(selSet, mapCtrl.EditHistory);
                                        // 如果当前为图像注记则按等比例缩放
                                        if (IsImageAnno(layer, id))
                                        {
                                            // Image annotations keep their aspect ratio by using
                                            // the smaller factor on both axes; for example, 1.5
                                            // and 0.8 become 0.8 and 0.8.
                                            editOper.Zoom(pt, Math.Min(scaleX, scaleY), Math.Min(scaleX, scaleY), true, trans);
                                        }
                                        else
                                        {
                                            editOper.Zoom(pt, scaleX, scaleY, true, trans);
                                        }
                                        editOper.Dispose();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Layer ranges are recalculated after the geometry change and before the
                    // history entry is closed.
                    ReCalcRange();
                    mapCtrl.EditHistory.End();
                    mapCtrl.TryRefresh();
                    bCustomDraw = false;
                }
            }
        }
        /// <summary>
        /// 绘制数据集
        /// </summary>
        /// <param name="dx">x方向偏移（地理距离）</param>
        /// <param name="dy">y方向偏移（地理距离）</param>
        private void DrawSelectSet(double dx, double dy)
        {
            // Draws the XOR preview of the dragged rectangles, with no handles. It is called once
            // to draw and again with the same offset to erase, so curState, dtDown and dtMoving
            // must not change between the two calls.
            if (CommMethods.GetSelectCount(selSet) > 0)
            {
                System.Collections.Generic.List<SelectSetItem> lst = selSet.Get();
                if (lst != null)
                {
                    EditXORDraw draw = new EditXORDraw(mapCtrl.Display);
                    draw.SetUnitMode(UnitMode.UnitMapDevice);
                    draw.Begin();
                    Guid oldGuid = mapCtrl.Display.SystemLib;
                    mapCtrl.Display.SystemLib = Guid.Empty;
                    // A thin pen in the handle-outline colour, set after switching the display to
                    // the library that colour number came from.
                    draw.SetPen(0.05, edgePntLinClr);
                    SRefData refData = GetMapRefData();
                    EditHistory eh = mapCtrl.EditHistory;
                    // The drawing area is the display rectangle enlarged by 10% on each side, and
                    // every preview rectangle is clipped to it.
                    Rect drawRect = GetDrawMaxRect();
                    foreach (SelectSetItem item in lst)
                    {
                        if (item != null)
                        {
                            MapLayer layer = item.Layer;
                            System.Collections.Generic.List<long> lstID = item.IDList;
                            if ((layer != null) && (lstID != null))
                            {
                                foreach (long id in lstID)
                                {
                                    Rect rectWalk = GetRect(layer, id, trans, refData, eh);
                                    if (rectWalk != null)
                                    {
                                        double leftX = rectWalk.XMin;
                                        double rightX = rectWalk.XMax;
                                        double topY = rectWalk.YMin;
                                        double bottomY = rectWalk.YMax;
                                        // Case 1 shifts the whole rectangle by (dx, dy). Cases 2
                                        // to 9 move only the dragged side or sides by dtMoving -
                                        // dtDown and re-sort, so a drag past the opposite side
                                        // flips the rectangle. Example: state 2 with XMin 0, XMax
                                        // 10 and a drag of -15 gives XMin -5 and XMax 0. These
                                        // cases read dtMoving directly.
                                        switch (curState)
                                        {
                                            case 1: rectWalk.XMin += dx; rectWalk.XMax += dx; rectWalk.YMin += dy; rectWalk.YMax += dy; break;
                                            case 2: rightX = rightX + dtMoving.X - dtDown.X; rectWalk.XMin = (leftX < rightX) ? leftX : rightX; rectWalk.XMax = (leftX < rightX) ? rightX : leftX; break;
                                            case 3: topY = topY + dtMoving.Y - dtDown.Y; rectWalk.YMin = (topY < bottomY) ? topY : bottomY; rectWalk.YMax = (topY < bottomY) ? bottomY : topY; break;
                                            case 4: leftX = leftX + dtMoving.X - dtDown.X; rectWalk.XMin = (leftX < rightX) ? leftX : rightX; rectWalk.XMax = (leftX < rightX) ? rightX : leftX; break;
                                            case 5: bottomY = bottomY + dtMoving.Y - dtDown.Y; rectWalk.YMin = (topY < bottomY) ? topY : bottomY; rectWalk.YMax = (topY < bottomY) ? bottomY : topY; break;
                                            case 6: rightX = rightX + dtMoving.X - dtDown.X; topY = topY + dtMoving.Y - dtDown.Y; rectWalk.XMin = (leftX < rightX) ? leftX : rightX; rectWalk.XMax = (leftX < rightX) ? rightX : leftX; rectWalk.YMin = (topY < bottomY) ? topY : bottomY; rectWalk.YMax = (topY < bottomY) ? bottomY : topY; break;
                                            case 7: leftX = leftX + dtMoving.X - dtDown.X; topY = topY + dtMoving.Y - dtDown.Y; rectWalk.XMin = (leftX < rightX) ? leftX : rightX; rectWalk.XMax = (leftX < rightX) ? rightX : leftX; rectWalk.YMin = (topY < bottomY) ? topY : bottomY; rectWalk.YMax = (topY < bottomY) ? bottomY : topY; break;
                                            case 8: leftX = leftX + dtMoving.X - dtDown.X; bottomY = bottomY + dtMoving.Y - dtDown.Y; rectWalk.XMin = (leftX < rightX) ? leftX : rightX; rectWalk.XMax = (leftX < rightX) ? rightX : leftX; rectWalk.YMin = (topY < bottomY) ? topY : bottomY; rectWalk.YMax = (topY < bottomY) ? bottomY : topY; break;
                                            case 9: rightX = rightX + dtMoving.X - dtDown.X; bottomY = bottomY + dtMoving.Y - dtDown.Y; rectWalk.XMin = (leftX < rightX) ? leftX : rightX; rectWalk.XMax = (leftX < rightX) ? rightX : leftX; rectWalk.YMin = (topY < bottomY) ? topY : bottomY; rectWalk.YMax = (topY < bottomY) ? bottomY : topY; break;
                                        }

                                        // A clipped rectangle that collapses to zero width or
                                        // height is drawn as a single line instead of a rectangle.
                                        Rect edgeRect = RectIntersect(rectWalk, drawRect);
                                        if (edgeRect != null)
                                        {
                                            if (edgeRect.XMin == edgeRect.XMax)
                                            {
                                                Dot start = new Dot(edgeRect.XMin, edgeRect.YMin);
                                                Dot end = new Dot(edgeRect.XMin, edgeRect.YMax);
                                                draw.DrawLine(start, end, false);
                                                start.Dispose();
                                                end.Dispose();
                                            }
                                            else if (edgeRect.YMin == edgeRect.YMax)
                                            {
                                                Dot start = new Dot(edgeRect.XMin, edgeRect.YMin);
                                                Dot end = new Dot(edgeRect.XMax, edgeRect.YMin);
                                                draw.DrawLine(start, end, false);
                                                start.Dispose();
                                                end.Dispose();
                                            }
                                            else
                                            {
                                                draw.DrawRect(edgeRect, false);
                                            }
                                            edgeRect.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    draw.EndNoBlt();
                    mapCtrl.Display.SystemLib = oldGuid;
                }
            }
        }

        /// <summary>
        /// 绘制数据集
        /// </summary>
        private void DrawSelectSet()
        {
            // Full XOR draw of the selection: the handle buffer is rebuilt from every selected
            // object, each dashed frame is drawn, then every handle is drawn once. A second
            // identical call with no changes in between removes what the first call drew.
            if (CommMethods.GetSelectCount(selSet) > 0)
            {
                EditXORDraw draw = new EditXORDraw(mapCtrl.Display);
                draw.SetUnitMode(UnitMode.UnitMapDevice);
                draw.Begin();
                Guid oldGuid = mapCtrl.Display.SystemLib;
                mapCtrl.Display.SystemLib = Guid.Empty;

                EditHistory eh = mapCtrl.EditHistory;

                // The buffer is rebuilt on every call, so node counts and red flags reflect the
                // current selection and focus.
                nodeBuffers.Clear();
                // Pixel sizes converted to logical units: a 2-pixel dash step, a 3-pixel handle
                // half-size, and a 4-pixel clearance that DrawEdgeFrame keeps around each handle.
                double delta = Math.Abs(GetLPDistance(2, false));
                double nodeRadius = Math.Abs(GetLPDistance(3, false));
                double linWidth = Math.Abs(GetLPDistance(4, false));

                System.Collections.Generic.List<SelectSetItem> lst = selSet.Get();
                if (lst != null)
                {
                    SRefData refData = GetMapRefData();
                    foreach (SelectSetItem item in lst)
                    {
                        if (item != null)
                        {
                            MapLayer layer = item.Layer;
                            System.Collections.Generic.List<long> lstID = item.IDList;
                            if ((layer != null) && (lstID != null))
                            {
                                foreach (long id in lstID)
                                {
                                    Rect rectWalk = GetRect(layer, id, trans, refData, eh);
                                    if (rectWalk != null)
                                    {
                                        // A one-id item is built for each object so that
                                        // IsFocusSelSetItem can compare it with the focused
                                        // object; a match gives that object's handles the red
                                        // fill.
                                        SelectSetItem selItem = new SelectSetItem();
                                        selItem.Layer = item.Layer;
                                        selItem.IDList = new System.Collections.Generic.List<long>();
                                        selItem.IDList.Add(id);
                                        AppendNode(rectWalk, IsFocusSelSetItem(selItem));
                                        // 绘制外边框
                                        DrawEdgeFrame(draw, rectWalk, delta, linWidth);
                                        // 释放rectWalk
                                        rectWalk.Dispose();
                                    }
                                }
                            }
                        }
                    }
                    // Handles are drawn after all frames, once per node, so a corner shared by two
                    // objects is drawn once rather than twice, which would cancel out in XOR.
                    DrawNodes(draw, nodeRadius, linWidth);
                }
                draw.EndNoBlt();
                mapCtrl.Display.SystemLib = oldGuid;
            }
        }

        /// <summary>
        /// 抹除SelectSetItem的绘制
        /// </summary>
        /// <param name="ssi">SelectSetItem</param>
        private void AbraseSelectSetItem(SelectSetItem ssi)
        {
            // Erases one item's frames by drawing them again in XOR, and removes the handles only
            // it owns (Counter 1). Red flags on all of the item's nodes are cleared on the way
            // out.
            if (ssi != null)
            {
                EditXORDraw draw = new EditXORDraw(mapCtrl.Display);
                draw.SetUnitMode(UnitMode.UnitMapDevice);
                draw.Begin();
                Guid oldGuid = mapCtrl.Display.SystemLib;
                mapCtrl.Display.SystemLib = Guid.Empty;

                EditHistory eh = mapCtrl.EditHistory;

                double delta = Math.Abs(GetLPDistance(2, false));
                double nodeRadius = Math.Abs(GetLPDistance(3, false));
                double linWidth = Math.Abs(GetLPDistance(4, false));

                SRefData refData = GetMapRefData();
                MapLayer layer = ssi.Layer;
                System.Collections.Generic.List<long> lstID = ssi.IDList;

                if ((layer != null) && (lstID != null))
                {
                    Rect rectWalk;
                    foreach (long id in lstID)
                    {
                        rectWalk = GetRect(layer, id, trans, refData, eh);
                        if (rectWalk != null)
                        {
                            // 绘制外边框
                            DrawEdgeFrame(draw, rectWalk, delta, linWidth);
                            // 释放rectWalk
                            rectWalk.Dispose();
                        }
                    }
                    System.Collections.Generic.List<Node> lstNode = QueryNode(ssi);
                    bool bIsFocusSelSetItem = IsFocusSelSetItem(ssi);
                    foreach (Node node in lstNode)
                    {
                        if (node.Counter == 1)
                        {
                            DrawNode(draw, node, nodeRadius, linWidth);
                        }
                        else if (node.Counter > 1 && node.IsRed)
                        {
                            // A shared handle that is red because this item has focus stays on
                            // screen but changes colour: one draw removes the red square and a
                            // second draw with IsRed false puts back the normal one.
                            if (bIsFocusSelSetItem && node.Visible)
                            {
                                DrawNode(draw, node, nodeRadius, linWidth);
                                node.IsRed = false;
                                DrawNode(draw, node, nodeRadius, linWidth);
                            }
                        }
                        // The flag is cleared for every node of the item, including those that
                        // were left untouched.
                        node.IsRed = false;
                    }
                }
                draw.EndNoBlt();
                mapCtrl.Display.SystemLib = oldGuid;
            }
        }

        /// <summary>
        /// 高亮显示SelectSetItem的绘制
        /// </summary>
        /// <param name="ssi">SelectSetItem</param>
        private void FocusSelectSetItem(SelectSetItem ssi)
        {
            // Redraws one item's frames and handles after an erase, using red fill for nodes that
            // SetRedNode marked. A null item draws nothing.
            if (ssi != null)
            {
                EditXORDraw draw = new EditXORDraw(mapCtrl.Display);
                draw.SetUnitMode(UnitMode.UnitMapDevice);
                draw.Begin();
                Guid oldGuid = mapCtrl.Display.SystemLib;
                mapCtrl.Display.SystemLib = Guid.Empty;

                EditHistory eh = mapCtrl.EditHistory;

                double delta = Math.Abs(GetLPDistance(2, false));
                double nodeRadius = Math.Abs(GetLPDistance(3, false));
                double linWidth = Math.Abs(GetLPDistance(4, false));

                SRefData refData = GetMapRefData();
                MapLayer layer = ssi.Layer;
                System.Collections.Generic.List<long> lstID = ssi.IDList;

                if ((layer != null) && (lstID != null))
                {
                    Rect rectWalk;
                    foreach (long id in lstID)
                    {
                        rectWalk = GetRect(layer, id, trans, refData, eh);
                        if (rectWalk != null)
                        {
                            // 绘制外边框
                            DrawEdgeFrame(draw, rectWalk, delta, linWidth);
                            // 释放rectWalk
                            rectWalk.Dispose();
                        }
                    }
                    System.Collections.Generic.List<Node> lstNode = QueryNode(ssi);
                    foreach (Node node in lstNode)
                    {
                        // Handles owned only by this item, or shared ones currently off screen,
                        // are drawn directly.
                        if (node.Counter == 1 || !node.Visible)
                        {
                            DrawNode(draw, node, nodeRadius, linWidth);
                        }
                        else
                        {
                            // A shared red handle that is already on screen in the normal colour
                            // is swapped: one draw with IsRed false removes it, and a second with
                            // IsRed true draws it red.
                            if (node.Counter > 1 && node.IsRed)
                            {
                                node.IsRed = false;
                                DrawNode(draw, node, nodeRadius, linWidth);
                                node.IsRed = true;
                                DrawNode(draw, node, nodeRadius, linWidth);
                            }
                        }
                    }
                }
                draw.EndNoBlt();
                mapCtrl.Display.SystemLib = oldGuid;
            }
        }

        /// <summary>
        /// 恢复SelectSetItem的绘制
        /// </summary>
        /// <param name="ssi">SelectSetItem</param>
        private void ResumeSelectSetItem(SelectSetItem ssi)
        {
            // Redraws a previously focused item's frames and puts back only those handles that are
            // off screen and not red. It runs after AbraseSelectSetItem once the focus has moved
            // elsewhere.
            if (ssi != null)
            {
                EditXORDraw draw = new EditXORDraw(mapCtrl.Display);
                draw.SetUnitMode(UnitMode.UnitMapDevice);
                draw.Begin();
                Guid oldGuid = mapCtrl.Display.SystemLib;
                mapCtrl.Display.SystemLib = Guid.Empty;

                EditHistory eh = mapCtrl.EditHistory;

                double delta = Math.Abs(GetLPDistance(2, false));
                double nodeRadius = Math.Abs(GetLPDistance(3, false));
                double linWidth = Math.Abs(GetLPDistance(4, false));

                SRefData refData = GetMapRefData();
                MapLayer layer = ssi.Layer;
                System.Collections.Generic.List<long> lstID = ssi.IDList;

                if ((layer != null) && (lstID != null))
                {
                    Rect rectWalk;
                    foreach (long id in lstID)
                    {
                        rectWalk = GetRect(layer, id, trans, refData, eh);
                        if (rectWalk != null)
                        {
                            // 绘制外边框
                            DrawEdgeFrame(draw, rectWalk, delta, linWidth);
                            // 释放rectWalk
                            rectWalk.Dispose();
                        }
                    }
                    System.Collections.Generic.List<Node> lstNode = QueryNode(ssi);
                    foreach (Node node in lstNode)
                    {
                        // Red or visible nodes are skipped, so handles that another step has
                        // already drawn are not toggled off again.
                        if (!node.Visible && !node.IsRed)
                        {
                            DrawNode(draw, node, nodeRadius, linWidth);
                        }
                    }
                }
                draw.EndNoBlt();
                mapCtrl.Display.SystemLib = oldGuid;
            }
        }

        /// <summary>
        /// 判断带查询ssi是否为当前焦点对象
        /// </summary>
        /// <param name="ssi">待查询的选择对象</param>
        /// <returns>判断结果</returns>
        private bool IsFocusSelSetItem(SelectSetItem ssi)
        {
            // Two items count as the same focus if they are the same reference, including both
            // being null, or if they have equal layer URLs and equal first ids.
            bool b = ReferenceEquals(this.focusedSelectSetItem, ssi);
            if (!b)
            {
                if (this.focusedSelectSetItem != null && ssi != null)
                {
                    if ((this.focusedSelectSetItem.Layer.URL == ssi.Layer.URL) && (this.focusedSelectSetItem.IDList[0] == ssi.IDList[0]))
                        b = true;
                }
            }
            return b;
        }

        /// <summary>
        /// 设置选择对象的焦点属性
        /// </summary>
        /// <param name="ssi">选择对象</param>
        private void SetFocusSelSetItem(SelectSetItem ssi)
        {
            //先设置道节点为红色的节点
            this.SetRedNode(ssi);
            // Focus is cleared and then rebuilt as a new one-id item holding ssi's first id, so
            // later edits to ssi's list do not move the focus. A null ssi, a missing active map or
            // an empty selection leaves no focus, and SetRedNode(null) has already cleared all red
            // flags.
            this.focusedSelectSetItem = null;
            Map map = this.mapCtrl.ActiveMap;
            if (map != null && ssi != null)
            {
                SelectSet selSet = this.selSet;
                if (selSet != null && selSet.GetCount() > 0 && selSet.Get()[0].IDList.Count > 0)
                {
                    this.focusedSelectSetItem = new SelectSetItem();
                    this.focusedSelectSetItem.Layer = ssi.Layer;
                    this.focusedSelectSetItem.IDList = new System.Collections.Generic.List<long>();
                    this.focusedSelectSetItem.IDList.Add(ssi.IDList[0]);
                }
            }
        }
        /// <summary>
        /// 删除选择集数据
        /// </summary>
        private void DeleteSelectSet()
        {
            // Deletes every selected object in one history entry. The set object is kept but
            // emptied, and the focus, drag points, cursor state and layer ranges are reset before
            // the refresh. A null selSet does nothing.
            if (selSet != null)
            {
                // The overlay is erased first, while the objects still exist for GetRect to
                // measure.
                DrawSelectSet();
                mapCtrl.EditHistory.Start(this.ToString());
                DataEditOper editOper = new DataEditOper(selSet, mapCtrl.EditHistory);
                editOper.Delete();
                editOper.Dispose();
                nodeBuffers.Clear();
                selSet.Clear();
                focusedSelectSetItem = null;
                ReCalcRange();
                curState = 0;
                mapCtrl.Cursor = Cursors.Default;
                dtDown = null;
                dtMoving = null;
                mapCtrl.EditHistory.End();
                mapCtrl.TryRefresh();
            }
        }

        /// <summary>
        /// 获取地图坐标参照数据
        /// </summary>
        /// <returns>地图坐标参照数据</returns>
        private SRefData GetMapRefData()
        {
            // Returns the map's spatial reference data, or its projection transform when
            // IsProjTrans is set, and null without a control or active map. Every
            // map/window/logical conversion in this class takes this value.
            SRefData result = null;
            if (this.mapCtrl != null)
            {
                Map map = this.mapCtrl.ActiveMap;
                if (map != null)
                {
                    result = map.SRSInfo;
                    if (map.IsProjTrans)
                    {
                        result = map.GetProjTrans();
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 获取图元的范围
        /// </summary>
        /// <param name="layer">地图图层</param>
        /// <param name="oid">图元标识</param>
        /// <param name="trans">坐标转换</param>
        /// <param name="refData">坐标参照数据</param>
        /// <param name="eh">历史操作</param>
        /// <returns>图元范围</returns>
        private Rect GetRect(MapLayer layer, long oid, Transformation trans, SRefData refData, EditHistory eh)
        {
            // Returns the object's bounding rectangle in map coordinates, or null. Points and
            // annotations are measured by GisMath.GetPntOrAnnRange. Other geometries use a
            // one-object DataEditOper.
            Rect r = null;
            if (layer.GeometryType == GeomType.GeomAnno || layer.GeometryType == GeomType.GeomPnt)
            {
                r = new Rect();
                GeoPolygon geoReg = new GeoPolygon();
                GisMath.GetPntOrAnnRange(layer, oid, this.trans, ref r, ref geoReg);
            }
            else
            {
                SelectSet selSet = new SelectSet();
                selSet.Append(layer, new System.Collections.Generic.List<long> { oid });
                DataEditOper editOper = new DataEditOper(selSet, eh);
                // This rectangle is in logical coordinates. It is converted corner by corner and
                // then re-sorted, because the conversion can flip an axis.
                r = editOper.GetRect();
                if (r != null)
                {
                    Dot leftTop = CoordinateTran.Lp2Mp(this.trans, refData, new Dot(r.XMin, r.YMin));
                    Dot rightBottom = CoordinateTran.Lp2Mp(this.trans, refData, new Dot(r.XMax, r.YMax));
                    r.XMin = Math.Min(leftTop.X, rightBottom.X);
                    r.YMin = Math.Min(leftTop.Y, rightBottom.Y);
                    r.XMax = Math.Max(leftTop.X, rightBottom.X);
                    r.YMax = Math.Max(leftTop.Y, rightBottom.Y);
                }
                editOper.Dispose();
            }
            return r;
        }

        /// <summary>
        /// Draws a dashed frame in XOR: every third step-long segment along each side. The further
        /// loops redraw the same dashes around the corners and mid-edge handles, so XOR clears the
        /// frame under each handle (±edgeRadius). The frame is clipped to the drawable area first.
        /// A rectangle wholly outside it draws nothing.
        /// </summary>
        private void DrawEdgeFrame(EditXORDraw draw, Rect rt, double step, double edgeRadius)
        {
            if (rt != null)
            {
                draw.SetPen(0.05, edgeLinClr);
                Rect rtC = GetDrawMaxRect();
                // A rectangle wholly outside the enlarged display area returns before anything is
                // drawn.
                if (rtC != null && (rt.XMax < rtC.XMin || rt.XMin > rtC.XMax || rt.YMax < rtC.YMin || rt.YMin > rtC.YMax))
                {
                    return;
                }
                Rect rtD = RectIntersect(rt, rtC);
                // Example: a clipped width of 10 step units gives loop 10, and indices 0, 3, 6 and
                // 9 draw dashes over [0,1], [3,4], [6,7] and [9,10] step units along both
                // horizontal sides.
                int loop = (int)((rtD.XMax - rtD.XMin) / step);
                for (int i = 0; i < loop; i++)
                {
                    if (i % 3 == 0)
                    {
                        draw.DrawLine(new Dot(rtD.XMin + i * step, rtD.YMax), new Dot(rtD.XMin + (i + 1) * step, rtD.YMax), false);
                        draw.DrawLine(new Dot(rtD.XMin + i * step, rtD.YMin), new Dot(rtD.XMin + (i + 1) * step, rtD.YMin), false);
                    }
                }
                // The vertical sides use the same pattern over the clipped height, so every third
                // step-long segment is drawn on each side.
                loop = (int)((rtD.YMax - rtD.YMin) / step);
                for (int i = 0; i < loop; i++)
                {
                    if (i % 3 == 0)
                    {
                        draw.DrawLine(new Dot(rtD.XMin, rtD.YMin + i * step), new Dot(rtD.XMin, rtD.YMin + (i + 1) * step), false);
                        draw.DrawLine(new Dot(rtD.XMax, rtD.YMin + i * step), new Dot(rtD.XMax, rtD.YMin + (i + 1) * step), false);
                    }
                }
                // Corner at XMin: for a rectangle inside the area, iLeft is 0 and iRightOut is
                // ceil(edgeRadius / step). With a 4-pixel clearance and a 2-pixel step that is 2,
                // so index 0 is drawn again and its dash vanishes beside the corner handle.
                int iLeft = (int)((rt.XMin - rtD.XMin) / step);
                int iRightOut = (int)Math.Ceiling((rt.XMin + edgeRadius - rtD.XMin) / step);
                for (int i = iLeft; i < iRightOut; i++)
                {
                    if (i % 3 == 0)
                    {
                        draw.DrawLine(new Dot(rtD.XMin + i * step, rtD.YMin), new Dot(rtD.XMin + (i + 1) * step, rtD.YMin), false);
                        draw.DrawLine(new Dot(rtD.XMin + i * step, rtD.YMax), new Dot(rtD.XMin + (i + 1) * step, rtD.YMax), false);
                    }
                }

                iLeft = (int)((rt.YMin - rtD.YMin) / step);
                iRightOut = (int)Math.Ceiling((rt.YMin + edgeRadius - rtD.YMin) / step);
                for (int i = iLeft; i < iRightOut; i++)
                {
                    if (i % 3 == 0)
                    {
                        draw.DrawLine(new Dot(rtD.XMin, rtD.YMin + i * step), new Dot(rtD.XMin, rtD.YMin + (i + 1) * step), false);
                        draw.DrawLine(new Dot(rtD.XMax, rtD.YMin + i * step), new Dot(rtD.XMax, rtD.YMin + (i + 1) * step), false);
                    }
                }

                // Corner at XMax: the range runs from XMax minus the clearance up to XMax, using
                // truncation for both bounds instead of a ceiling on the upper one.
                iLeft = (int)((rt.XMax - rtD.XMin - edgeRadius) / step);
                iRightOut = (int)((rt.XMax - rtD.XMin) / step);
                for (int i = iLeft; i < iRightOut; i++)
                {
                    if (i % 3 == 0)
                    {
                        draw.DrawLine(new Dot(rtD.XMin + i * step, rtD.YMin), new Dot(rtD.XMin + (i + 1) * step, rtD.YMin), false);
                        draw.DrawLine(new Dot(rtD.XMin + i * step, rtD.YMax), new Dot(rtD.XMin + (i + 1) * step, rtD.YMax), false);
                    }
                }

                iLeft = (int)((rt.YMax - rtD.YMin - edgeRadius) / step);
                iRightOut = (int)((rt.YMax - rtD.YMin) / step);
                for (int i = iLeft; i < iRightOut; i++)
                {
                    if (i % 3 == 0)
                    {
                        draw.DrawLine(new Dot(rtD.XMin, rtD.YMin + i * step), new Dot(rtD.XMin, rtD.YMin + (i + 1) * step), false);
                        draw.DrawLine(new Dot(rtD.XMax, rtD.YMin + i * step), new Dot(rtD.XMax, rtD.YMin + (i + 1) * step), false);
                    }
                }

                // Mid-edge handles: the range is centred on the midpoint. For example, a midpoint
                // at 15 steps with a clearance of 2 steps covers indices 13 to 16, of which only
                // 15 is a dash index and gets redrawn.
                iLeft = (int)(((rt.XMax + rt.XMin) / 2 - edgeRadius - rtD.XMin) / step);
                iRightOut = (int)Math.Ceiling(((rt.XMax + rt.XMin) / 2 + edgeRadius - rtD.XMin) / step);
                for (int i = iLeft; i < iRightOut; i++)
                {
                    if (i % 3 == 0)
                    {
                        draw.DrawLine(new Dot(rtD.XMin + i * step, rtD.YMax), new Dot(rtD.XMin + (i + 1) * step, rtD.YMax), false);
                        draw.DrawLine(new Dot(rtD.XMin + i * step, rtD.YMin), new Dot(rtD.XMin + (i + 1) * step, rtD.YMin), false);
                    }
                }

                iLeft = (int)(((rt.YMax + rt.YMin) / 2 - edgeRadius - rtD.YMin) / step);
                iRightOut = (int)Math.Ceiling(((rt.YMax + rt.YMin) / 2 + edgeRadius - rtD.YMin) / step);
                for (int i = iLeft; i < iRightOut; i++)
                {
                    if (i % 3 == 0)
                    {
                        draw.DrawLine(new Dot(rtD.XMin, rtD.YMin + i * step), new Dot(rtD.XMin, rtD.YMin + (i + 1) * step), false);
                        draw.DrawLine(new Dot(rtD.XMax, rtD.YMin + i * step), new Dot(rtD.XMax, rtD.YMin + (i + 1) * step), false);
                    }
                }
            }
        }

        private Rect GetDrawMaxRect()
        {
            // The display rectangle enlarged by 10% of its size on every side; for example, an x
            // range of 0 to 100 becomes -10 to 110. Null when the control returns no display
            // rectangle.
            Rect rt = new Rect();
            rt = mapCtrl.DispRect;
            if (rt != null)
            {
                double xS = rt.XMax - rt.XMin;
                double yS = rt.YMax - rt.YMin;
                rt.XMin = rt.XMin - xS * 0.1;
                rt.XMax = rt.XMax + xS * 0.1;
                rt.YMin = rt.YMin - yS * 0.1;
                rt.YMax = rt.YMax + yS * 0.1;
            }
            return rt;
        }

        private Rect RectIntersect(Rect rtA, Rect rtB)
        {
            // Overlap of two rectangles. If one is null the other is returned, and a disjoint pair
            // yields a freshly constructed Rect. Example: (0,0)-(10,10) with (5,-5)-(20,8) gives
            // (5,0)-(10,8).
            Rect result = new Rect();
            if (rtA == null)
            {
                result = rtB;
            }
            if (rtB == null)
            {
                result = rtA;
            }
            if (rtA != null && rtB != null)
            {
                result.XMin = (rtA.XMin > rtB.XMin) ? rtA.XMin : rtB.XMin;
                result.XMax = (rtA.XMax < rtB.XMax) ? rtA.XMax : rtB.XMax;
                result.YMin = (rtA.YMin > rtB.YMin) ? rtA.YMin : rtB.YMin;
                result.YMax = (rtA.YMax < rtB.YMax) ? rtA.YMax : rtB.YMax;
                if (result.YMax < result.YMin || result.XMax < result.XMin)
                {
                    result = new Rect();
                }
            }
            return result;
        }

        /// <summary>
        /// 取消选择
        /// </summary>
        private void CancelSelect()
        {
            // Erases the drag preview if a drag is in progress, erases frames and handles, then
            // drops the selection entirely by setting selSet to null. With nothing selected the
            // method changes nothing at all.
            if (CommMethods.GetSelectCount(selSet) > 0)
            {
                if (dtMoving != null && dtDown != null)
                {
                    DrawSelectSet(dtMoving.X - dtDown.X, dtMoving.Y - dtDown.Y);
                }
                DrawSelectSet();
                nodeBuffers.Clear();
                selSet.Clear();
                selSet = null;
                curState = 0;
                mapCtrl.Cursor = Cursors.Default;
                dtDown = null;
                dtMoving = null;
                bCustomDraw = false;
            }
        }

        private void ReCalcRange()
        {
            // Calls CalRange on the vector class of each of the four graphics layers after an
            // edit, so each layer's extent follows the changed geometry.
            Map map = mapCtrl.ActiveMap;
            if (map != null)
            {
                GraphicsData graphData = map.GraphicsData;
                if (graphData != null)
                {
                    MapLayer tempLayer = graphData.PntLayer;
                    if (tempLayer != null)
                    {
                        IVectorCls IVector = tempLayer.GetData() as IVectorCls;
                        if (IVector != null)
                            IVector.CalRange();
                    }
                    tempLayer = graphData.LinLayer;
                    if (tempLayer != null)
                    {
                        IVectorCls IVector = tempLayer.GetData() as IVectorCls;
                        if (IVector != null)
                            IVector.CalRange();
                    }
                    tempLayer = graphData.RegLayer;
                    if (tempLayer != null)
                    {
                        IVectorCls IVector = tempLayer.GetData() as IVectorCls;
                        if (IVector != null)
                            IVector.CalRange();
                    }
                    tempLayer = graphData.AnnLayer;
                    if (tempLayer != null)
                    {
                        IVectorCls IVector = tempLayer.GetData() as IVectorCls;
                        if (IVector != null)
                            IVector.CalRange();
                    }
                }
            }
        }

        private bool IsImageAnno(MapLayer layer, long oid)
        {
            bool b = false;
            // True only for a positive id in a VectorLayer whose data is an AnnotationCls and
            // whose geometry is an ImageAnno.
            if ((layer is VectorLayer) && (oid > 0))
            {
                VectorLayer vectorLayer = layer as VectorLayer;
                AnnotationCls cls = vectorLayer.GetData() as AnnotationCls;
                if (cls != null)
                {
                    IGeometry geometry = cls.GetGeometry(oid);
                    if (geometry is ImageAnno)
                    {
                        b = true;
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// 刷新UI信息
        /// </summary>
        internal void RefreshUIInfo()
        {
            // The font state, font bar and colour bar are refreshed in turn, each reading the
            // current selSet.
            RefreshFontState();
            RefreshFontBar();
            RefreshColorBar();
        }

        /// <summary>
        /// 刷新字体状态
        /// </summary>
        private void RefreshFontState()
        {
            // The flags start from the environment's default text annotation settings.
            TextAnnInfo annInfo = new TextAnnInfo();
            Record record = new Record();
            mapCtrl.GisEnvironment.GetDefGeomInfo(annInfo, record);
            bool isBold = annInfo.Bold;
            // An Ifnx value of 2 is treated as italic, both for the defaults and for the selected
            // annotation.
            bool isItalic = (annInfo.Ifnx == 2);
            bool isUnderLine = annInfo.UnderLine;

            if (selSet != null)
            {
                System.Collections.Generic.List<SelectSetItem> lst = selSet.Get();
                if (lst != null)
                {
                    foreach (SelectSetItem item in lst)
                    {
                        if (item != null)
                        {
                            MapLayer layer = item.Layer;
                            System.Collections.Generic.List<long> lstID = item.IDList;
                            if ((layer != null) && (lstID != null) && (layer.GeometryType == GeomType.GeomAnno))
                            {
                                AnnotationCls AnnCls = layer.GetData() as AnnotationCls;//give a annotation class
                                if (AnnCls != null)
                                {
                                    bool hasFind = false;
                                    foreach (long id in lstID)
                                    {
                                        // The first text annotation found can only turn flags off,
                                        // and the search stops there. For example, a bold default
                                        // with a non-bold first annotation reports not bold, and
                                        // any later annotations have no effect.
                                        if ((annInfo = AnnCls.GetInfo(id) as TextAnnInfo) != null)
                                        {
                                            if (!annInfo.Bold)
                                            {
                                                isBold = false;
                                            }
                                            if (annInfo.Ifnx != 2)
                                            {
                                                isItalic = false;
                                            }
                                            if (!annInfo.UnderLine)
                                            {
                                                isUnderLine = false;
                                            }
                                            hasFind = true;
                                            break;
                                        }
                                    }
                                    if (hasFind)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            GDBoldFont.RefreshInfo(isBold);
            GDItalicFont.RefreshInfo(isItalic);
            GDUnderlineFont.RefreshInfo(isUnderLine);
        }

        /// <summary>
        /// 刷新字体反馈条
        /// </summary>
        private void RefreshFontBar()
        {
            // Font number and height come from the first text annotation in the selection, or from
            // the environment defaults when none is selected.
            TextAnnInfo annInfo = new TextAnnInfo();
            Record record = new Record();
            mapCtrl.GisEnvironment.GetDefGeomInfo(annInfo, record);
            int font = annInfo.Ifnt;
            float fontSize = annInfo.Height;

            if (selSet != null)
            {
                System.Collections.Generic.List<SelectSetItem> lst = selSet.Get();
                if (lst != null)
                {
                    foreach (SelectSetItem item in lst)
                    {
                        if (item != null)
                        {
                            MapLayer layer = item.Layer;
                            System.Collections.Generic.List<long> lstID = item.IDList;
                            if ((layer != null) && (lstID != null) && (layer.GeometryType == GeomType.GeomAnno))
                            {
                                AnnotationCls AnnCls = layer.GetData() as AnnotationCls;//give a annotation class
                                if (AnnCls != null)
                                {
                                    bool hasFind = false;
                                    foreach (long id in lstID)
                                    {
                                        if ((annInfo = AnnCls.GetInfo(id) as TextAnnInfo) != null)
                                        {
                                            font = annInfo.Ifnt;
                                            fontSize = annInfo.Height;
                                            hasFind = true;
                                            break;
                                        }
                                    }
                                    if (hasFind)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The font number is turned into a name by DataEditManager.GetFontName before the font
            // bar shows it.
            GDFontBar.SetFont(DataEditManager.GetFontName(font));
            RalteTec.MapEditor.Plugin.GDFontSizeBar.SetFontSize(fontSize);
        }

        /// <summary>
        /// 刷新颜色反馈条
        /// </summary>
        private void RefreshColorBar()
        {
            // Each geometry type is handled separately. The first selected object of that type
            // supplies its colour number: the first outline colour for points and lines, the fill
            // colour for regions and the text colour for annotations. Types with no selected
            // object keep the defaults.
            GisEnvironment gisEnv = mapCtrl.GisEnvironment;
            PntInfo pntInfo = new PntInfo();
            LinInfo linInfo = new LinInfo();
            RegInfo regInfo = new RegInfo();
            TextAnnInfo annInfo = new TextAnnInfo();
            Record record0 = new Record();
            Record record1 = new Record();
            Record record2 = new Record();
            Record record3 = new Record();
            gisEnv.GetDefGeomInfo(pntInfo, record0);
            gisEnv.GetDefGeomInfo(linInfo, record1);
            gisEnv.GetDefGeomInfo(regInfo, record2);
            gisEnv.GetDefGeomInfo(annInfo, record3);
            int pntBorderClrNo = pntInfo.OutClr[0];
            int linBorderClrNo = linInfo.OutClr[0];
            int regFillClrNo = regInfo.FillClr;
            int annFontClrNo = annInfo.Color;
            if (selSet != null)
            {
                System.Collections.Generic.List<SelectSetItem> lst = selSet.Get();
                if (lst != null)
                {
                    bool bFindPnt = false;
                    bool bFindLin = false;
                    bool bFindReg = false;
                    bool bFindText = false;
                    foreach (SelectSetItem item in lst)
                    {
                        if (item != null)
                        {
                            MapLayer layer = item.Layer;
                            System.Collections.Generic.List<long> lstID = item.IDList;
                            if ((layer != null) && (lstID != null))
                            {
                                IVectorCls cls = layer.GetData() as IVectorCls;
                                if (cls != null)
                                {
                                    if (layer.GeometryType == GeomType.GeomPnt)
                                    {
                                        if (!bFindPnt)
                                        {
                                            foreach (long id in lstID)
                                            {
                                                if ((pntInfo = cls.GetInfo(id) as PntInfo) != null)
                                                {
                                                    pntBorderClrNo = pntInfo.OutClr[0];
                                                    bFindPnt = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else if (layer.GeometryType == GeomType.GeomLin)
                                    {
                                        if (!bFindLin)
                                        {
                                            foreach (long id in lstID)
                                            {
                                                if ((linInfo = cls.GetInfo(id) as LinInfo) != null)
                                                {
                                                    linBorderClrNo = linInfo.OutClr[0];
                                                    bFindLin = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else if (layer.GeometryType == GeomType.GeomReg)
                                    {
                                        if (!bFindReg)
                                        {
                                            foreach (long id in lstID)
                                            {
                                                if ((regInfo = cls.GetInfo(id) as RegInfo) != null)
                                                {
                                                    regFillClrNo = regInfo.FillClr;
                                                    bFindReg = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else if (layer.GeometryType == GeomType.GeomAnno)
                                    {
                                        if (!bFindText)
                                        {
                                            foreach (long id in lstID)
                                            {
                                                if ((annInfo = cls.GetInfo(id) as TextAnnInfo) != null)
                                                {
                                                    annFontClrNo = annInfo.Color;
                                                    bFindText = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The scan stops early once all four geometry types have supplied a
                        // colour.
                        if (bFindPnt && bFindLin && bFindReg && bFindText)
                        {
                            break;
                        }
                    }
                }
            }
            GDPntEditor.RefreshInfo(pntBorderClrNo);
            GDLinEditor.RefreshInfo(linBorderClrNo);
            GDRegEditor.RefreshInfo(regFillClrNo);
            GDTextEditor.RefreshInfo(annFontClrNo);
        }
        // 编辑时屏蔽编辑选择的屏幕外框
        internal void BeginUpdate()
        {
            // Erases the overlay and blocks refresh-event redraws until EndUpdate. EndUpdate must
            // follow with the selection unchanged, so that its draw puts back exactly what this
            // call removed.
            bCustomDraw = true;
            this.DrawSelectSet();
        }

        internal void EndUpdate()
        {
            // Re-enables refresh redraws and draws the overlay again.
            bCustomDraw = false;
            this.DrawSelectSet();
        }

        private Point GetDPPoint(double lx, double ly)
        {
            // Converts logical coordinates to device pixels, truncating toward zero; for example,
            // (12.7, 30.2) becomes (12, 30). Returns (0, 0) when there is no control or the
            // conversion fails.
            Point pt = new Point();
            if (mapCtrl != null)
            {
                Dot dp = new Dot(lx, ly);
                Dot dpRes = CoordinateTran.Lp2Dp(mapCtrl.Transformation, (MapLayer)null, dp);
                if (dpRes != null)
                {
                    pt.X = (int)dpRes.X;
                    pt.Y = (int)dpRes.Y;
                    dpRes.Dispose();
                }
                dp.Dispose();
            }
            return pt;
        }

        private Node AppendNode(Dot dot, bool isRed)
        {
            // Dots that land on the same device pixel merge into one node whose Counter counts
            // them. A red request marks the node red, but a non-red request never clears an
            // existing red flag.
            Node node = null;
            if (nodeBuffers != null && dot != null)
            {
                Point dp = GetDPPoint(dot.X, dot.Y);
                bool bFind = false;
                foreach (Node item in nodeBuffers)
                {
                    if (item.DpAnchor.X == dp.X && item.DpAnchor.Y == dp.Y)
                    {
                        bFind = true;
                        node = item;
                        break;
                    }
                }
                if (!bFind)
                {
                    node = new Node();
                    // The clone keeps the anchor independent of the dot, which the callers dispose
                    // right after this call.
                    node.Anchor = dot.Clone();
                    node.DpAnchor = dp;
                    node.Counter++;
                    node.IsRed = isRed;
                    nodeBuffers.Add(node);
                }
                else
                {
                    if (isRed)
                    {
                        node.IsRed = isRed;
                    }
                    node.Counter++;
                }
            }
            return node;
        }

        private void AppendNode(Rect rt, bool isRed)
        {
            // A normal rectangle gets eight handles: four corners and four edge midpoints. A
            // rectangle with zero width or height gets three handles along the line. A zero-size
            // rectangle takes the first branch with three equal points, so one node ends with
            // Counter 3.
            if (rt != null)
            {
                Dot dot;
                if (rt.XMin == rt.XMax)
                {
                    dot = new Dot(rt.XMin, rt.YMin);
                    AppendNode(dot, isRed);
                    dot.Dispose();
                    dot = new Dot(rt.XMin, (rt.YMin + rt.YMax) / 2);
                    AppendNode(dot, isRed);
                    dot.Dispose();
                    dot = new Dot(rt.XMin, rt.YMax);
                    AppendNode(dot, isRed);
                    dot.Dispose();
                }
                else
                {
                    if (rt.YMin == rt.YMax)
                    {
                        dot = new Dot(rt.XMin, rt.YMin);
                        AppendNode(dot, isRed);
                        dot.Dispose();
                        dot = new Dot((rt.XMin + rt.XMax) / 2, rt.YMin);
                        AppendNode(dot, isRed);
                        dot.Dispose();
                        dot = new Dot(rt.XMax, rt.YMin);
                        AppendNode(dot, isRed);
                        dot.Dispose();
                    }
                    else
                    {
                        dot = new Dot(rt.XMin, rt.YMin);
                        AppendNode(dot, isRed);
                        dot.Dispose();
                        dot = new Dot(rt.XMin, rt.YMax);
                        AppendNode(dot, isRed);
                        dot.Dispose();
                        dot = new Dot(rt.XMax, rt.YMin);
                        AppendNode(dot, isRed);
                        dot.Dispose();
                        dot = new Dot(rt.XMax, rt.YMax);
                        AppendNode(dot, isRed);
                        dot.Dispose();
                        dot = new Dot(rt.XMin, (rt.YMin + rt.YMax) / 2);
                        AppendNode(dot, isRed);
                        dot.Dispose();
                        dot = new Dot(rt.XMax, (rt.YMin + rt.YMax) / 2);
                        AppendNode(dot, isRed);
                        dot.Dispose();
                        dot = new Dot((rt.XMin + rt.XMax) / 2, rt.YMin);
                        AppendNode(dot, isRed);
                        dot.Dispose();
                        dot = new Dot((rt.XMin + rt.XMax) / 2, rt.YMax);
                        AppendNode(dot, isRed);
                        dot.Dispose();
                    }
                }
            }
        }

        private void AppendNode(SelectSetItem item)
        {
            if (item != null)
            {
                // The handles are red when the item is the focused object.
                bool isRed = IsFocusSelSetItem(item);
                EditHistory eh = mapCtrl.EditHistory;
                SRefData refData = GetMapRefData();
                MapLayer layer = item.Layer;
                System.Collections.Generic.List<long> lstID = item.IDList;

                if ((layer != null) && (lstID != null))
                {
                    Rect selRect;
                    foreach (long id in lstID)
                    {
                        selRect = GetRect(layer, id, trans, refData, eh);
                        if (selRect != null)
                        {
                            AppendNode(selRect, isRed);
                            selRect.Dispose();
                        }
                    }
                }
            }
        }

        private Node FindNode(Dot dot)
        {
            // Lookup by device pixel; the first node with a matching pixel is returned, and null
            // if there is none.
            Node result = null;
            if (nodeBuffers != null && dot != null)
            {
                Point dp = GetDPPoint(dot.X, dot.Y);
                foreach (Node item in nodeBuffers)
                {
                    if (item.DpAnchor.X == dp.X && item.DpAnchor.Y == dp.Y)
                    {
                        result = item;
                        break;
                    }
                }
            }
            return result;
        }

        private void SetRedNode(SelectSetItem item)
        {
            // Clears every red flag, then marks the nodes at the item's handle positions. Nodes
            // that are not already in the buffer are not created.
            foreach (Node node in nodeBuffers)
            {
                node.IsRed = false;
            }

            if (item != null)
            {
                EditHistory eh = mapCtrl.EditHistory;
                SRefData refData = GetMapRefData();
                MapLayer layer = item.Layer;
                System.Collections.Generic.List<long> lstID = item.IDList;

                if ((layer != null) && (lstID != null))
                {
                    foreach (long id in lstID)
                    {
                        Rect selRect = GetRect(layer, id, trans, refData, eh);
                        if (selRect != null)
                        {
                            System.Collections.Generic.List<Node> nodes = QueryNode(selRect);
                            foreach(Node node in nodes)
                            {
                                node.IsRed = true;
                            }
                            selRect.Dispose();
                        }
                    }
                }
            }
        }

        private System.Collections.Generic.List<Node> QueryNode(SelectSetItem item)
        {
            // Collects the nodes for all of the item's ids. A node can appear more than once, for
            // example three times for a zero-size rectangle, and callers act on it once per
            // occurrence.
            System.Collections.Generic.List<Node> list = new System.Collections.Generic.List<Node>();
            if (item != null)
            {
                EditHistory eh = mapCtrl.EditHistory;
                SRefData refData = GetMapRefData();
                MapLayer layer = item.Layer;
                System.Collections.Generic.List<long> lstID = item.IDList;

                if ((layer != null) && (lstID != null))
                {
                    Rect selRect;
                    foreach (long id in lstID)
                    {
                        selRect = GetRect(layer, id, trans, refData, eh);
                        if (selRect != null)
                        {
                            list.AddRange(QueryNode(selRect));
                            selRect.Dispose();
                        }
                    }
                }
            }
            return list;
        }

        private System.Collections.Generic.List<Node> QueryNode(Rect rt)
        {
            // This must produce the same handle points as AppendNode(Rect) so that lookups find
            // the nodes it created.
            System.Collections.Generic.List<Node> list = new System.Collections.Generic.List<Node>();
            if (rt != null)
            {
                System.Collections.Generic.List<Dot> lst = new System.Collections.Generic.List<Dot>();
                if (rt.XMin == rt.XMax)
                {
                    lst.Add(new Dot(rt.XMin, rt.YMin));
                    lst.Add(new Dot(rt.XMin, (rt.YMin + rt.YMax) / 2));
                    lst.Add(new Dot(rt.XMin, rt.YMax));
                }
                else if (rt.YMin == rt.YMax)
                {
                    lst.Add(new Dot(rt.XMin, rt.YMin));
                    lst.Add(new Dot((rt.XMin + rt.XMax) / 2, rt.YMin));
                    lst.Add(new Dot(rt.XMax, rt.YMin));
                }
                else
                {
                    lst.Add(new Dot(rt.XMin, rt.YMin));
                    lst.Add(new Dot(rt.XMin, rt.YMax));
                    lst.Add(new Dot(rt.XMax, rt.YMin));
                    lst.Add(new Dot(rt.XMax, rt.YMax));
                    lst.Add(new Dot(rt.XMin, (rt.YMin + rt.YMax) / 2));
                    lst.Add(new Dot(rt.XMax, (rt.YMin + rt.YMax) / 2));
                    lst.Add(new Dot((rt.XMin + rt.XMax) / 2, rt.YMin));
                    lst.Add(new Dot((rt.XMin + rt.XMax) / 2, rt.YMax));
                }
                Node node;
                foreach (Dot dot in lst)
                {
                    node = FindNode(dot);
                    if (node != null)
                    {
                        list.Add(node);
                    }
                    dot.Dispose();
                }
            }
            return list;
        }

        private void ReduceNode(Rect rt)
        {
            if (rt != null)
            {
                // Decrements each handle's counter and removes nodes that drop to zero. Repeated
                // entries from QueryNode decrement the same node repeatedly, which matches how
                // AppendNode counted them.
                System.Collections.Generic.List<Node> curList = QueryNode(rt);
                foreach (Node node in curList)
                {
                    node.Counter--;
                    if (node.Counter <= 0)
                    {
                        nodeBuffers.Remove(node);
                    }
                }
            }
        }

        private void ReduceNode(SelectSetItem item)
        {
            // Releases the handle counts of every object in the item.
            if (item != null)
            {
                EditHistory eh = mapCtrl.EditHistory;
                SRefData refData = GetMapRefData();
                MapLayer layer = item.Layer;
                System.Collections.Generic.List<long> lstID = item.IDList;

                if ((layer != null) && (lstID != null))
                {
                    Rect selRect;
                    foreach (long id in lstID)
                    {
                        selRect = GetRect(layer, id, trans, refData, eh);
                        if (selRect != null)
                        {
                            ReduceNode(selRect);
                            selRect.Dispose();
                        }
                    }
                }
            }
        }

        private void DrawNode(EditXORDraw draw, Node node, double regRadius, double edgeRadius)
        {
            // Draws a filled square of half-size regRadius around the anchor in logical units,
            // then its outline; for example, an anchor at (50, 50) with radius 3 covers
            // (47,47)-(53,53).
            Dots dots = new Dots();
            GeoLines geoLines = new GeoLines();
            GeoPolygon geoPolygon = new GeoPolygon();
            dots.Append(new Dot(node.Anchor.X - regRadius, node.Anchor.Y - regRadius));
            dots.Append(new Dot(node.Anchor.X - regRadius, node.Anchor.Y + regRadius));
            dots.Append(new Dot(node.Anchor.X + regRadius, node.Anchor.Y + regRadius));
            dots.Append(new Dot(node.Anchor.X + regRadius, node.Anchor.Y - regRadius));
            dots.Append(new Dot(node.Anchor.X - regRadius, node.Anchor.Y - regRadius));
            geoLines.Append(new GeoVarLine(dots));
            geoPolygon.Append(geoLines);
            draw.SetPen(0.05, edgeLinClr);
            // The fill colour is chosen by IsRed, red for the focused object's handles.
            draw.DrawReg(geoPolygon, (RegInfo)null, (node.IsRed) ? edgePntRegClr1 : edgePntRegClr, false);
            dots.Dispose();
            geoLines.Dispose();
            geoPolygon.Dispose();
            Rect rt = new Rect(node.Anchor.X - regRadius, node.Anchor.Y - regRadius, node.Anchor.X + regRadius, node.Anchor.Y + regRadius);
            draw.SetPen(0.05, edgePntLinClr);
            draw.DrawRect(rt, false);
            rt.Dispose();
            // Every call toggles Visible, matching the on/off effect of the XOR draw.
            node.Visible = !node.Visible;
        }

        private void DrawNodes(EditXORDraw draw, double regRadius, double edgeRadius)
        {
            // Each buffered node is drawn exactly once, so shared handles appear a single time.
            foreach (Node node in nodeBuffers)
            {
                DrawNode(draw, node, regRadius, edgeRadius);
            }
        }
        #endregion
    }
}
