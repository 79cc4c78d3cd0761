/*
 * Lets the user pick map features and place a centre point, then on a right click adds copies of
 * those features turned 180 degrees about the point, which mirrors them through it. Mouse and key
 * events go through the GISBasTool overrides to a SelectTool until something is selected. After
 * that, a left press starts the point, dragging moves it, the left release fixes it and shows an
 * XOR preview, and a right click commits the copy and turn as one undo step. The bGeningDot and
 * bHasMirrorDot flags track these stages, and each XOR overlay is erased by drawing it again
 * before a state change, then redrawn. CancelMirror resets everything when the tool is activated,
 * deactivated or cancelled.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl.IATool;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.GISControl;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 灵活镜像的命令控制对象
    /// </summary>
    public class OriginMirrorTool : GISBasTool
    {
        /// <summary>
        /// 数据改变时的处理委托
        /// </summary>
        public event DataChangedHandler DataChanged;
        /// <summary>
        /// 地图控件
        /// </summary>
        MapControl mapCtrl = null;
        /// <summary>
        /// 投影信息
        /// </summary>
        Transformation trans = null;
        /// <summary>
        /// 选择工具
        /// </summary>
        SelectTool selectTool = null;
        /// <summary>
        /// 当前选择集
        /// </summary>
        SelectSet selectSet = null;
        /// <summary>
        /// 发生镜像对称轴，true表示正显现对称轴，否则不显现
        /// </summary>
        bool bGeningDot = false;
        /// <summary>
        /// 当前状态是否拥有过对称轴
        /// </summary>
        bool bHasMirrorDot = false;
        /// <summary>
        /// 是否允许保存
        /// </summary>
        bool bAllowSave = true;
        /// <summary>
        /// 移动对称轴
        /// </summary>
        Dot movingDot = new Dot(0, 0);
        /// <summary>
        /// 选择的数据类型
        /// </summary>
        SelectDataType dataType;
        /// <summary>
        /// 当前鼠标位置
        /// </summary>
        Dot locationDot = new Dot(0, 0);
        /// <summary>
        /// 当前对称轴
        /// </summary>
        Dot orgDot = new Dot(0, 0);
        /// <summary>
        /// 当前是否鼠标捕获状态
        /// </summary>
        bool bCapture = false;
        /// <summary>
        /// 矢量窗口参数
        /// </summary>
        SRefData refData = null;
        /// <summary>
        /// 捕捉工具
        /// </summary>
        SnapTool snapTool = null;
        //右键在提示信息
        RalteTec.MapEditor.Plugin.ComOperTipMessage operComTipMessage;
        /// <summary>
        /// Set true only while OnKeyDown runs, so mouse events it simulates skip their own
        /// tip-message updates and the key handler updates the tip itself.
        /// </summary>
        bool outUse = false;
        /// <summary>
        /// Set when a right click has been used to finish or drop a selection; OnContextMenu reads
        /// it once to block the next context menu, then clears it.
        /// </summary>
        bool mark = false;
        /// <summary>
        /// 初始化一个OriginMirrorTool类的新实例
        /// </summary>
        /// <param name="control">传入地图控件引用</param>
        /// <param name="trans">传入坐标系统引用</param>
        /// <param name="dataType">选择数据类型</param>
        public OriginMirrorTool(MapControl control, Transformation trans, SelectDataType dataType)
        {
            mapCtrl = control;
            this.dataType = dataType;
            snapTool = new SnapTool(mapCtrl, null);
            // A null trans falls back to the map control's own transformation; when control is
            // also null, trans stays null.
            this.trans = trans;
            if (trans == null && mapCtrl != null)
            {
                this.trans = mapCtrl.Transformation;
            }

            if (mapCtrl != null && mapCtrl.ActiveMap != null)
            {
                // Registers the active map's handle with the edit history, which FinishMirror
                // later brackets with Start and End.
                mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);
            }

            // Selection works by single click on the topmost layer, with multiple selection and an
            // intersect spatial query.
            SelectOption opt = new SelectOption();
            opt.DataType = dataType;
            opt.LayerCtrl = SelectLayerControl.SingleTopLayer;
            opt.SelMode = SelectMode.Click;
            opt.UnMode = UnionMode.NotConsiderText;
            selectTool = new SelectTool(mapCtrl, SelectType.Multi, opt, SpaQueryMode.isect, this.trans);
            selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
            // The tool's lifecycle events go to the handlers below; Active, Unactive and Cancel
            // each begin with CancelMirror.
            this.Active += new ToolEventHandler(CopyTool_Active);
            this.Unactive += new ToolEventHandler(CopyTool_Unactive);
            this.Cancel += new ToolEventHandler(CopyTool_Cancel);
            this.PreRefresh += new ToolEventHandler(CopyTool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(CopyTool_PostRefresh);
            // The tip helper is built with a fixed message id and shown at once; later Process
            // calls at each stage update it.
            operComTipMessage = new RalteTec.MapEditor.Plugin.ComOperTipMessage(8, control);
            operComTipMessage.Process();
        }

        /// <summary>
        /// 获取选择集
        /// </summary>
        SelectSet SelSet
        {
            // Read-only; the set is assigned only by selectTool_Selected and set to null only by
            // CancelMirror.
            get
            {
                return selectSet;
            }
        }

        /// <summary>
        /// 绘制选择集要素
        /// </summary>
        private void DrawElems(List<SelectSetItem> selLst)
        {
            // A null list draws nothing, and items without a layer or an ID list are skipped.
            if (selLst != null)
            {
                foreach (SelectSetItem item in selLst)
                {
                    if (item.Layer != null && item.IDList != null)
                    {
                        // Each layer is drawn with the transformation's source spatial reference
                        // switched to that layer; ResumeSourceSRef restores the previous setting
                        // after the layer's IDs are drawn.
                        TransParam Param = OperTransformation.SetSourceSRef(this.trans, item.Layer);
                        foreach (long lid in item.IDList)
                        {
                            int id = (int)lid;
                            EditXORDraw.DrawElem(this.mapCtrl.Display, item.Layer, id, EditDrawMode.Stroke, true);
                        }
                        OperTransformation.ResumeSourceSRef(Param);
                    }
                }
            }
        }

        /// <summary>
        /// 是否已经选择了集合
        /// </summary>
        /// <returns>返回状态值，true表示已经选择</returns>
        private bool IsHasSelected()
        {
            // Returns false when no selection set exists, and otherwise whether it holds at least
            // one feature.
            bool b = false;
            if (SelSet != null)
            {
                b = CommMethods.GetSelectCount(SelSet) > 0;
            }

            return b;
        }

        /// <summary>
        /// 绘制镜像点
        /// </summary>
        private void DrawOriginDot(Dot dt, Display display, SRefData sfData)
        {
            // Draws a filled marker of radius 5, in geographic units, at dt in XOR mode, so a
            // second call with the same dot erases the marker. The source spatial reference is
            // switched to sfData only while drawing.
            TransParam Param = OperTransformation.SetSourceSRef(this.trans, sfData);

            EditXORDraw xorDraw = new EditXORDraw(display);
            xorDraw.Begin();
            xorDraw.SetUnitMode(UnitMode.Geo);
            CommMethods.SetBrushXorColor(mapCtrl);
            xorDraw.DrawCircleFill(dt, 5, false);
            xorDraw.EndNoBlt();
            OperTransformation.ResumeSourceSRef(Param);
        }

        /// <summary>
        /// 绘制镜像数据
        /// </summary>
        /// <param name="dt">镜像点</param>
        /// <param name="selSet">当前选择集</param>
        private void DrawMirrorData(Dot dt, SelectSet selSet, Display display, SRefData sfData)
        {
            // Draws the whole selection set as an XOR outline, with the drawing origin at dt after
            // Lp2Mp conversion; as with DrawOriginDot, a second identical call removes it, which
            // is how the preview is moved.
            TransParam Param = OperTransformation.SetSourceSRef(this.trans, sfData);

            EditXORDraw xorDraw = new EditXORDraw(display);
            xorDraw.Begin();
            xorDraw.SetUnitMode(UnitMode.Geo);
            xorDraw.SetPen(1, 2);
            xorDraw.SetOriginPnt(CoordinateTran.Lp2Mp(this.trans, sfData, dt));
            xorDraw.DrawSelectSet(0, 0, selSet, mapCtrl.ActiveMap.IsProjTrans, null, true);
            xorDraw.EndNoBlt();
            OperTransformation.ResumeSourceSRef(Param);
        }

        /// <summary>
        /// 镜像对称轴生成，完成镜像功能
        /// </summary>
        /// <returns>完成状态</returns>
        private bool FinishMirror()
        {
            // Returns false when saving is blocked (during CancelMirror's simulated right click),
            // when a required object is missing or when nothing was pasted; otherwise returns the
            // rotation's result.
            bool b = false;
            if (bAllowSave && SelSet != null && mapCtrl != null && mapCtrl.ActiveMap != null && mapCtrl.EditHistory != null)
            {
                //记录回滚信息
                mapCtrl.EditHistory.Start(this.ToString());

                DataEditOper edOper = new DataEditOper(SelSet, mapCtrl.EditHistory);
                //复制
                edOper.Copy();
                //粘贴
                List<SelectSetItem> selLst = edOper.Paste(null);

                //如果有复制成功的要素则镜像
                if (selLst != null && selLst.Count > 0)
                {
                    // Only the pasted features go into this new set, so the rotation below never
                    // moves the originals.
                    SelectSet selSet = new SelectSet();
                    foreach (SelectSetItem item in selLst)
                    {
                        if (item.Layer != null && item.IDList != null)
                        {
                            selSet.Append(item.Layer, item.IDList);
                        }
                    }

                    SRefData sfData = GetRefData();

                    //绕镜像点旋转180度
                    DataEditOper mirrorOper = new DataEditOper(selSet, mapCtrl.EditHistory);
                    // orgDot holds the coordinates returned by Mp2Lp, so Lp2Mp converts it back
                    // before it is used as the rotation centre.
                    Dot mpDot = CoordinateTran.Lp2Mp(trans, sfData, orgDot);
                    // A turn of Math.PI radians about centre c maps a vertex (x, y) to (2cx - x,
                    // 2cy - y): with centre (10, 20), the vertex (13, 24) goes to (7, 16), a
                    // reflection through the point.
                    b = mirrorOper.Rotate(mpDot, Math.PI, true, trans);
                }
                mapCtrl.EditHistory.End();
                
                // DataChanged fires after the edit step is closed, even when nothing was pasted.
                if (DataChanged != null) { DataChanged(this, new EventArgs()); }

                if (SelSet != null)
                {
                    // Clearing the selection ends this mirror, so the next left press goes back to
                    // selecting.
                    SelSet.Clear();
                }

                // Dropping the cached reference makes the next GetRefData read the active map
                // again.
                refData = null;

                //再重绘
                if (mapCtrl.TryRefresh() <= 0)
                {
                    DrawElems(selLst);

                    selectTool.PostRefresh();
                    snapTool.PostRefresh();
                }
            }

            // The mouse capture is released whether or not anything was saved.
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }

            return b;
        }

        /// <summary>
        /// 取消镜象运算
        /// </summary>
        private void CancelMirror()
        {
            // bAllowSave is false only for this simulated right click, so OnMouseDown erases any
            // dot and preview along its usual path while FinishMirror skips the edit; these three
            // lines must stay in this order.
            bAllowSave = false;
            OnMouseDown(mapCtrl, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));
            bAllowSave = true;

            // The rest returns the tool to its state before any point: no point, zeroed anchors,
            // no selection set and no cached reference.
            bHasMirrorDot = false;
            bGeningDot = false;
            movingDot.X = movingDot.Y = 0;
            orgDot.X = orgDot.Y = 0;
            if (SelSet != null)
            {
                SelSet.Clear();
                selectSet = null;
            }

            refData = null;
            if (mapCtrl != null)
            {
                mapCtrl.EndFlash();
            }
            mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }
        }

        /// <summary>
        /// 获取矢量窗口参数
        /// </summary>
        private SRefData GetRefData()
        {
            // The reference is cached in refData until FinishMirror or CancelMirror clears it. A
            // projected map supplies GetProjTrans, and any other map its SRSInfo; the result is
            // null when there is no active map.
            if (refData == null && mapCtrl != null)
            {
                Map map = mapCtrl.ActiveMap;
                if (map != null)
                {
                    if (map.IsProjTrans)
                    {
                        refData = map.GetProjTrans();
                    }
                    else
                    {
                        refData = map.SRSInfo;
                    }
                }
            }
            return refData;
        }

        /// <summary>
        /// 激活工具
        /// </summary>
        void CopyTool_Active(object sender, ToolEventArgs e)
        {
            // From a reset state, the tool shows the crosshair, resumes the select tool and
            // flashes whatever the map already has selected.
            CancelMirror();

            mapCtrl.Cursor = MyCursors.Cross;
            mapCtrl.EndFlash();

            selectTool.Start();
            mapCtrl.FlashSelectSet();
        }

        void CopyTool_Unactive(object sender, ToolEventArgs e)
        {
            // Deactivation drops any pending point and preview without saving, then pauses
            // selecting.
            CancelMirror();

            selectTool.Pause();

        }

        void CopyTool_Cancel(object sender, ToolEventArgs e)
        {
            // Cancel drops pending work the same way and also cancels the select tool.
            CancelMirror();

            selectTool.Cancel();
        }

        void CopyTool_PreRefresh(object sender, ToolEventArgs e)
        {
            // The dot and preview are XOR drawings, so drawing them again here takes the current
            // overlay off before the map redraws; PostRefresh draws them again afterwards. The
            // preview appears only once the point is fixed.
            if (IsHasSelected())
            {
                SRefData sfData = GetRefData();
                DrawOriginDot(orgDot, mapCtrl.Display, sfData);
                if (bHasMirrorDot)
                {
                    DrawMirrorData(orgDot, SelSet, mapCtrl.Display, sfData);
                }
            }
        }

        void CopyTool_PostRefresh(object sender, ToolEventArgs e)
        {
            // The select and snap overlays are restored first, then the dot and, if the point is
            // fixed, the preview.
            selectTool.PostRefresh();
            snapTool.PostRefresh();
            if (IsHasSelected())
            {
                SRefData sfData = GetRefData();
                DrawOriginDot(orgDot, mapCtrl.Display, sfData);
                if (bHasMirrorDot)
                {
                    DrawMirrorData(orgDot, SelSet, mapCtrl.Display, sfData);
                }
            }
        }

        /// <summary>
        /// 选择集选择后的事件处理函数
        /// </summary>
        void selectTool_Selected(object sender, SelectEventArgs e)
        {
            // A failed selection leaves the stored set unchanged.
            if (e.IsSuccess)
            {
                //判断如果只点选了一个对象，则以标识(半)闪烁方式显现出来
                if (e.IsPoint && (CommMethods.GetSelectCount(e.SelSet) > 1))
                {
                    MapLayer layer;
                    long id = -1;
                    if (CommMethods.SingleSelect(e.SelSet, mapCtrl, true, out layer, out id))
                    {
                        mapCtrl.StartFlash(layer, id, 500, 6, 5);
                    }
                }
                // The whole selection set from the event is kept, whether or not a feature was
                // flashed.
                selectSet = e.SelSet;

            }
        }

        /// <summary>
        /// 键盘按下事件处理函数
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Returns 1 when the cancel hot key is handled, the select tool's result for other
            // keys, and 0 for accurate input or when nothing is selected.
            int res = 0;
            outUse = true;
            // Keys do nothing, snapping included, until a selection exists.
            if (CommMethods.GetSelectCount(SelSet) > 0)
            {
                //组合操作热键帮助
                HotKeyHelp helper = new HotKeyHelp(mapCtrl.HotKeyManage);

                if (helper.IsHotKey(helper.UniversalEditGroup.Cancel, e))//取消
                {

                    CancelMirror();
                    if (operComTipMessage != null)
                    {
                        operComTipMessage.Process(MouseButtons.Right);

                    }
                    res = 1;
                }
                else if (helper.IsHotKey(helper.InputEditGroup.AccurateInput, e))//精确点输入
                {
                    // Before a point exists, accurate input fills the dialog with the last mouse
                    // position converted by Wp2Lp, then places the point by sending a synthetic
                    // left press and release at the entered spot, so it follows the same path as a
                    // click.
                    if (!bHasMirrorDot)
                    {
                        //设定默认值
                        double defValX = 0;
                        double defValY = 0;

                        // locationDot holds window pixels taken from OnMouseMove; a null
                        // conversion falls back to (0, 0).
                        Dot mpDot = CoordinateTran.Wp2Lp(mapCtrl.Transformation, (MapLayer)null, (int)locationDot.X, (int)locationDot.Y);
                        if (mpDot == null) { mpDot = new Dot(0, 0); }
                        defValX = mpDot.X;
                        defValY = mpDot.Y;
                        InputLocationForm dlgInput = new InputLocationForm(RalteTec.MapEditor.Plugin.Properties.Resources.String_InputDotCoordinate, defValX, defValY);
                        if (DialogResult.OK == dlgInput.ShowDialog())
                        {
                            // The entered coordinates are converted back to window pixels and
                            // truncated to int, so 120.7 becomes pixel 120.
                            Dot lpDot = CoordinateTran.Lp2Wp(mapCtrl.Transformation, (MapLayer)null, new Dot(dlgInput.X, dlgInput.Y));
                            if (lpDot == null) { lpDot = new Dot(0, 0); }

                            OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 0, (int)(lpDot.X), (int)(lpDot.Y), 0));
                            OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 0, (int)(lpDot.X), (int)(lpDot.Y), 0));
                            if (operComTipMessage != null)
                            {
                                operComTipMessage.Process();

                            }

                        }
                        dlgInput.Dispose();
                    }
                    else
                    {
                        // Once the point is fixed, the dialog edits orgDot directly: the old dot
                        // and preview are erased by drawing them again, orgDot takes the entered
                        // values unconverted, and both are drawn at the new place.
                        InputLocationForm dlgInput = new InputLocationForm(RalteTec.MapEditor.Plugin.Properties.Resources.String_InputDotCoordinate, orgDot.X, orgDot.Y);
                        if (DialogResult.OK == dlgInput.ShowDialog())
                        {
                            SRefData sfData = GetRefData();

                            DrawOriginDot(orgDot, mapCtrl.Display, sfData);
                            DrawMirrorData(orgDot, SelSet, mapCtrl.Display, sfData);

                            orgDot.X = dlgInput.X;
                            orgDot.Y = dlgInput.Y;

                            DrawOriginDot(orgDot, mapCtrl.Display, sfData);
                            DrawMirrorData(orgDot, SelSet, mapCtrl.Display, sfData);
                            if (operComTipMessage != null)
                            {
                                operComTipMessage.Process(MouseButtons.Right);

                            }
                        }
                        dlgInput.Dispose();
                    }
                }
                else
                {
                    res = selectTool.OnKeyDown(sender, e);
                }
                // The snap tool sees every key press made while a selection exists, including
                // those handled above.
                snapTool.OnKeyDown(sender, e);
            }
            // Reset on every exit, so later real mouse events update the tip again.
            outUse = false;
            return res;
        }

        /// <summary>
        /// 鼠标按下事件处理函数
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The reference is fetched first because several branches below draw with it.
            SRefData sfData = GetRefData();

            if (MouseButtons.Right == e.Button)
            {
                mapCtrl.EndFlash();
                // With nothing selected, a right click goes to the select tool.
                if (!IsHasSelected())//重新点选
                {
                    selectTool.OnMouseDown(sender, e);
                }
                else
                {
                    // A point still being dragged is only erased, while a fixed point has its dot
                    // and preview erased before FinishMirror commits the copy. In both cases the
                    // state below returns to no point and the selection is cleared.
                    if (bGeningDot)
                    {
                        DrawOriginDot(orgDot, mapCtrl.Display, sfData);
                    }
                    else if (bHasMirrorDot)
                    {
                        DrawOriginDot(orgDot, mapCtrl.Display, sfData);
                        DrawMirrorData(orgDot, SelSet, mapCtrl.Display, sfData);
                        FinishMirror();//执行镜像操作
                        if (!outUse && operComTipMessage != null)
                        {
                            operComTipMessage.Process(MouseButtons.Right);

                        }
                        //屏蔽右键菜单
                        mark = true;
                    }
                    bHasMirrorDot = false;
                    bGeningDot = false;

                    movingDot.X = movingDot.Y = 0;
                    orgDot.X = orgDot.Y = 0;

                    // A right click that clears an existing selection also blocks the context
                    // menu.
                    if (IsHasSelected())
                    {
                        mark = true;
                    }
                    if (SelSet != null)
                    {
                        SelSet.Clear();
                    }
                }
            }
            else if (MouseButtons.Left == e.Button)
            {
                // The view captures the mouse so a drag's moves and release still arrive when the
                // cursor leaves the window; OnMouseUp, FinishMirror and CancelMirror release it.
                InterAPI.SetCapture(new System.Runtime.InteropServices.HandleRef(this, mapCtrl.ViewHandle));
                bCapture = true;

                mapCtrl.Cursor = MyCursors.Cross;

                // With nothing selected, the press starts a selection instead.
                if (!IsHasSelected())
                {
                    selectTool.OnMouseDown(sender, e);
                }
                else
                {
                    // This local movingDot hides the field of the same name, which is set through
                    // this; the press position is snapped and converted with Mp2Lp first.
                    Dot movingDot = snapTool.OnMouseDown(sender, e);
                    movingDot = CoordinateTran.Mp2Lp(this.trans, sfData, movingDot);
                    double dx = movingDot.X;
                    double dy = movingDot.Y; ;

                    //初始化数据
                    this.movingDot.X = dx;
                    this.movingDot.Y = dy;
                    // The first press after selecting starts the point at the press position; a
                    // press after the point is fixed only records the drag anchor in movingDot.
                    if (!bHasMirrorDot)
                    {
                        bGeningDot = true;

                        orgDot.X = dx;
                        orgDot.Y = dy;

                        DrawOriginDot(orgDot, mapCtrl.Display, sfData);
                        if (!outUse && operComTipMessage != null)
                        {
                            operComTipMessage.Process();

                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 鼠标移动事件处理函数
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The raw window position is kept as the default for accurate input.
            if (e != null)
            {
                locationDot.X = e.X;
                locationDot.Y = e.Y;
            }
            if (!IsHasSelected())
            {
                selectTool.OnMouseMove(sender, e);
            }
            else
            {
                SRefData sfData = GetRefData();

                // With a fixed point, a left drag moves it by the cursor's change since the last
                // anchor: anchor (100, 50) and cursor (103, 48) shift orgDot by (3, -2), then the
                // cursor becomes the new anchor. The old dot and preview are erased first and
                // drawn again after.
                if (bHasMirrorDot)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        DrawOriginDot(orgDot, mapCtrl.Display, sfData);
                        DrawMirrorData(orgDot, SelSet, mapCtrl.Display, sfData);

                        Dot curPoint = snapTool.OnMouseDown(sender, e);
                        curPoint = CoordinateTran.Mp2Lp(trans, sfData, curPoint);
                        double dx = curPoint.X;
                        double dy = curPoint.Y;

                        orgDot.X += dx - movingDot.X;
                        orgDot.Y += dy - movingDot.Y;

                        //初始化数据
                        this.movingDot.X = dx;
                        this.movingDot.Y = dy;

                        DrawOriginDot(orgDot, mapCtrl.Display, sfData);
                        DrawMirrorData(orgDot, SelSet, mapCtrl.Display, sfData);
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    DrawOriginDot(orgDot, mapCtrl.Display, sfData);

                    Dot curPoint = snapTool.OnMouseDown(sender, e);
                    curPoint = CoordinateTran.Mp2Lp(trans, sfData, curPoint);
                    double dx = curPoint.X;
                    double dy = curPoint.Y;

                    //初始化数据
                    this.movingDot.X = dx;
                    this.movingDot.Y = dy;
                    orgDot.X = dx;
                    orgDot.Y = dy;
                    DrawOriginDot(orgDot, mapCtrl.Display, sfData);
                }

                // Snap feedback is updated on every move once a selection exists.
                snapTool.OnMouseMove(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// 鼠标弹起事件处理函数
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Capture taken in OnMouseDown is released on a release of any button.
            snapTool.PostRefresh();

            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }

            if (MouseButtons.Left == e.Button)
            {
                // On a left release with nothing selected, the select tool finishes its click; if
                // that gives a selection, snapping is reset and each selected feature is flashed.
                if (!IsHasSelected())//重新点选
                {
                    selectTool.OnMouseUp(sender, e);
                    if (IsHasSelected())
                    {
                        snapTool.ResetState();
                        mapCtrl.EndFlash();

                        //点选结束时，闪烁输出
                        List<SelectSetItem> item = SelSet.Get();
                        if (item != null)
                        {
                            foreach (SelectSetItem o in item)
                            {
                                foreach (long id in o.IDList)
                                {
                                    mapCtrl.StartFlash(o.Layer, id, 500, 6, 5);
                                }
                            }
                        }

                        if (!outUse && operComTipMessage != null)
                        {
                            operComTipMessage.Process();

                        }
                    }
                }
                else if (!bHasMirrorDot)
                {
                    SRefData sfData = GetRefData();

                    bGeningDot = false;
                    bHasMirrorDot = true;
                    Dot pDot = snapTool.OnMouseDown(sender, e);
                    pDot = CoordinateTran.Mp2Lp(trans, sfData, pDot);
                    double dx = pDot.X;
                    double dy = pDot.Y; ;

                    //初始化数据
                    this.movingDot.X = dx;
                    this.movingDot.Y = dy;

                    orgDot.X = dx;
                    orgDot.Y = dy;

                    DrawMirrorData(orgDot, SelSet, mapCtrl.Display, sfData);
                }
            }
            return 0;
        }

        public override int OnContextMenu(int X, int Y)
        {
            // Returns 1 once to block the menu after a right click that finished or cleared a
            // selection, then 0 until mark is set again.
            if (mark)
            {
                mark = false;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 键盘弹起事件处理函数
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Key releases go only to the snap tool.
            snapTool.OnKeyUp(sender, e);
            return 0;
        }

        /// <summary>
        /// 鼠标双击事件处理函数
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // Double clicks are ignored and report 0.
            return 0;
        }

        /// <summary>
        /// 鼠标滚轮事件处理函数
        /// </summary>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel events are likewise ignored.
            return 0;
        }

        /// <summary>
        /// 获取子类型
        /// </summary>
        public override int SubType
        {
            get
            {
                // Reports the SelectDataType passed to the constructor as an int.
                return (int)dataType;
            }
        }
    }
}
