/*
 * Lets the user mirror selected map features across a drawn axis, leaving the originals in place
 * and adding mirrored copies. While nothing is selected, mouse and key input goes to the embedded
 * select tool. Once a selection exists, the first left press fixes the axis head and mouse moves
 * stretch its end, with Ctrl snapping it to multiples of 45°. The release after the second press
 * fixes the axis and shows a mirrored preview, which later left drags move as a whole. A right
 * click commits the edit in one edit-history transaction. Axis points are held in logic
 * coordinates and converted to map coordinates only at commit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 对称镜像工具
    /// 对地图控件MapControl上的图形数据进行对称镜像编辑
    /// </summary>
    public class SymmetryMirrorTool : GISBasTool
    {
        /// <summary>
        /// Map control that supplies the display, active map, edit history and cursor used
        /// throughout the tool.
        /// </summary>
        private MapControl mapCtrl = null;//控件
        /// <summary>
        /// Coordinate transformation. It falls back to the control's own transformation when the
        /// constructor receives null.
        /// </summary>
        private Transformation trans = null;//坐标变换

        /// <summary>
        /// Embedded select tool that receives input while the active map has no selection.
        /// </summary>
        private SelectTool selectTool = null;
        /// <summary>
        /// Last set reported by the select tool's Selected event; the mirror logic itself reads the
        /// map's selection through SelSet.
        /// </summary>
        private SelectSet selectSet = null;
        /// <summary>
        /// True once the axis is fixed, either by the second left release or by the accurate-input
        /// dialog. From then on, moves drag the axis instead of stretching it.
        /// </summary>
        private bool bHasMirrorLin = false;
        /// <summary>
        /// 要素选取类型
        /// </summary>
        private SelectDataType dataType;
        /// <summary>
        /// Whether mouse capture was taken on a left press; every release path checks it so capture
        /// is released only once.
        /// </summary>
        private bool bCapture = false;

        /// <summary>
        /// Gate for FinishMirror; CancelMirror clears it briefly so a simulated right click erases
        /// drawings without saving.
        /// </summary>
        private bool bAllowSave = true;//允许保存

        /// <summary>
        /// Snap helper; mouse positions during axis editing are taken from it rather than from the
        /// raw event.
        /// </summary>
        private SnapTool snapTool = null;

        /// <summary>
        /// Cached spatial reference from GetRefData, reset to null after finish or cancel so it is
        /// re-read from the current map.
        /// </summary>
        private SRefData refData = null;

        /// <summary>
        /// 移动锚点
        /// </summary>
        private Dot movingDot = new Dot(0, 0);
        /// <summary>
        /// 镜像轴线起点
        /// </summary>
        private Dot linHead = new Dot(0, 0);
        /// <summary>
        /// 镜像轴线终点
        /// </summary>
        private Dot linEnd = new Dot(0, 0);
        /// <summary>
        /// 当前位置点
        /// </summary>
        private Dot locationNow = new Dot(0, 0);

        /// <summary>
        /// Operation-tip helper, advanced at each stage of the interaction.
        /// </summary>
        private ComOperTipMessage operComTipMessage;

        /// <summary>
        /// Set only while OnKeyDown runs, so the mouse handler it triggers through CancelMirror
        /// does not advance the tip a second time.
        /// </summary>
        private bool outUse = false;
        /// <summary>
        /// Set by a right click that acted on a selection; the next OnContextMenu call consumes it
        /// and returns 1 once.
        /// </summary>
        private bool mark = false;

        /// <summary>
        /// Counts left presses since the last right click; 1 places the axis head, 2 fixes the axis
        /// on release, and higher values only start drags.
        /// </summary>
        private int pressed = 0;

        /// <summary>
        /// 数据产生修改的回调
        /// </summary>
        public event DataChangedHandler DataChanged;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">地图控件</param>
        /// <param name="trans">坐标变换</param>
        /// <param name="dataType">要素类型</param>
        public SymmetryMirrorTool(MapControl control, Transformation trans, SelectDataType dataType)
        {
            // When trans is null and control is also null, this.trans stays null.
            mapCtrl = control;
            this.dataType = dataType;
            snapTool = new SnapTool(mapCtrl);
            this.trans = trans;
            if (null == trans)
            {
                if (null != mapCtrl)
                {
                    this.trans = mapCtrl.Transformation;
                }
            }
            if (null != mapCtrl)
            {
                if (null != mapCtrl.ActiveMap)
                {
                    // Registers the active map's handle with the edit history so FinishMirror can
                    // record its edits there.
                    mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);
                }
            }
            //初始化选择工具
            SelectOption selOption = new SelectOption();
            selOption.DataType = dataType;
            // Selection works on user-controlled layers, replacing any earlier selection rather
            // than adding to it.
            selOption.LayerCtrl = SelectLayerControl.SelLayerUser;
            selOption.SelMode = SelectMode.UnReversal;
            selOption.UnMode = UnionMode.ReplaceSelect;

            // Shares the resolved this.trans with the select tool so both use the same coordinate
            // conversion.
            selectTool = new SelectTool(mapCtrl, SelectType.Onekey_Adapt, selOption, SpaQueryMode.Intersect, this.trans);
            selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);

            // Every tool-state event is routed to handlers that reset or redraw this tool.
            this.Active += new ToolEventHandler(CopyTool_Active);
            this.Unactive += new ToolEventHandler(CopyTool_Unactive);
            this.Cancel += new ToolEventHandler(CopyTool_Cancel);
            this.PreRefresh += new ToolEventHandler(CopyTool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(CopyTool_PostRefresh);

            operComTipMessage = new ComOperTipMessage(9, control);
            operComTipMessage.Process();
        }

        /// <summary>
        /// 获取直线倾斜角度
        /// </summary>
        private double LineAngle(double beginX, double beginY, double endX, double endY)
        {
            // Returns the direction from begin to end in [0, 2π), with 0 for coincident points.
            // Atan alone only covers (-π/2, π/2), so leftward vectors get +π and downward
            // rightward ones get +2π. For example, (0,0)→(-1,-1) gives atan(1)+π = 5π/4, and
            // (0,0)→(1,-1) gives -π/4+2π = 7π/4.
            if (beginX == endX && beginY == endY)
            {
                return 0;
            }
            // Vertical lines are handled separately to avoid dividing by zero in the Atan
            // argument.
            if (beginX == endX) //垂线
            {
                if (beginY < endY)
                {
                    return Math.PI / 2;
                }
                else
                {
                    return (Math.PI * 3) / 2;
                }
            }
            double tempAngle = Math.Atan((endY - beginY) / (endX - beginX));
            if (endX < beginX)
            {
                tempAngle += Math.PI;
            }
            else if (endY < beginY)
            {
                tempAngle += Math.PI * 2;
            }
            return tempAngle;
        }

        /// <summary>
        /// 选择集属性
        /// </summary>
        private SelectSet SelSet
        {
            get
            {
                // Re-read on every access, so it always reflects the active map's current
                // selection and is null without a control or map.
                SelectSet selSet = null;
                if (null != mapCtrl)
                {
                    if (null != mapCtrl.ActiveMap)
                    {
                        selSet = mapCtrl.ActiveMap.GetSelectSet();
                    }
                }
                return selSet;
            }
        }

        /// <summary>
        /// 绘制选择集中的要素
        /// 由于镜像之后，无法通过变换矩阵得到老的临时图元，因此，需要重绘老的临时图元
        /// </summary>
        /// <param name="selLst">选择集</param>
        private void DrawElems(List<SelectSetItem> selLst)
        {
            // Redraws the given features one by one. Each layer's spatial reference is set as the
            // source before its features are drawn and restored afterwards.
            if (null != selLst)
            {
                TransParam tranParam;
                foreach (SelectSetItem item in selLst)
                {
                    if (null != item.Layer && null != item.IDList)
                    {
                        tranParam = OperTransformation.SetSourceSRef(trans, item.Layer);
                        foreach (long idL in item.IDList)
                        {
                            int ID = (int)idL;
                            // Called by FinishMirror when the control could not refresh, so the
                            // pasted features show up without a full repaint.
                            EditXORDraw.DrawElem(mapCtrl.Display, item.Layer, ID, EditDrawMode.Both, true);
                        }
                        OperTransformation.ResumeSourceSRef(tranParam);
                    }
                }
            }
        }

        /// <summary>
        /// 判断是否有选择的要素
        /// </summary>
        /// <returns></returns>
        private bool IsHasSelected()
        {
            // Most handlers branch on this, choosing between selection mode (forward to the select
            // tool) and axis-editing mode.
            bool hasSel = false;
            if (null != SelSet)
            {
                hasSel = CommMethods.GetSelectCount(SelSet)  > 0;
            }
            return hasSel;
        }

        /// <summary>
        /// 绘制对称镜像直线
        /// </summary>
        private void DrawSymmetryLin(Dot dtHead, Dot dtEnd, Display display, SRefData sfData)
        {
            // Draws the axis in XOR mode, so calling it twice with the same points removes the
            // line. The handlers rely on this to erase the old axis before moving it.
            TransParam tranParam = OperTransformation.SetSourceSRef(trans, sfData);

            // Logic units match the coordinates stored in linHead and linEnd.
            EditXORDraw editXORDraw = new EditXORDraw(display);
            editXORDraw.Begin();
            editXORDraw.SetUnitMode(UnitMode.Logic);
            CommMethods.SetXorColor(mapCtrl);
            editXORDraw.DrawLine(dtHead, dtEnd, false);
            editXORDraw.EndNoBlt();

            OperTransformation.ResumeSourceSRef(tranParam);
        }

        /// <summary>
        /// 绘制镜像之后的要素
        /// </summary>
        private void DrawMirrorData(Dot dtHead, Dot dtEnd, SelectSet selSet, Display display, SRefData sfData)
        {
            // Previews the selection reflected across the given axis, also in XOR mode, so a
            // second identical call erases the preview.
            TransParam tranParam = OperTransformation.SetSourceSRef(trans, sfData);

            EditXORDraw editXORDraw = new EditXORDraw(display);
            editXORDraw.Begin();
            editXORDraw.SetUnitMode(UnitMode.Logic);

            editXORDraw.SetPen(1, 2);
            editXORDraw.SetSymmetryLine(dtHead, dtEnd);
            // A zero offset is passed because the preview is only reflected, never shifted.
            editXORDraw.DrawSelectSet(0d, 0d, selSet, mapCtrl.ActiveMap.IsProjTrans, null, true);

            editXORDraw.EndNoBlt();

            OperTransformation.ResumeSourceSRef(tranParam);
        }

        /// <summary>
        /// 完成镜像操作
        /// </summary>
        /// <returns></returns>
        private bool FinishMirror()
        {
            // Commits the mirror. The selection is copied and pasted, the pasted features are
            // gathered into a new set, and that set is mirrored across the axis after converting
            // it to map coordinates. The original features stay where they are. Returns true only
            // when the mirror call reports more than zero changes. Capture is released even when
            // saving is disabled.
            bool bSuccess = false;
            if (bAllowSave)
            {
                if (null != SelSet && null != mapCtrl && null != mapCtrl.ActiveMap && null != mapCtrl.EditHistory)
                {
                    // Start and End bracket the copy, paste and mirror so the edit history records
                    // them as one operation.
                    mapCtrl.EditHistory.Start(this.ToString());//开始
                    DataEditOper operDataEdit = new DataEditOper(SelSet, mapCtrl.EditHistory);
                    operDataEdit.Copy();//拷贝
                    List<SelectSetItem> pLst = operDataEdit.Paste();//粘贴
                    if (null != pLst && pLst.Count > 0)
                    {
                        SelectSet pSelSet = new SelectSet();
                        foreach (SelectSetItem item in pLst)
                        {
                            if (null != item.Layer && null != item.IDList)
                            {
                                pSelSet.Append(item.Layer, item.IDList);
                            }
                        }
                        DataEditOper operPasteSelSet = new DataEditOper(pSelSet, mapCtrl.EditHistory);                        
                        // The axis is stored in logic coordinates, but the mirror operation takes
                        // map coordinates through the map's projection.
                        Dot dtHead = CoordinateTran.Lp2Mp(trans, mapCtrl.ActiveMap.GetProjTrans(), linHead);
                        Dot dtEnd = CoordinateTran.Lp2Mp(trans, mapCtrl.ActiveMap.GetProjTrans(), linEnd);
                        bSuccess = (operPasteSelSet.MirrorSetlin(dtHead, dtEnd, true, trans) > 0);
                    }
                    mapCtrl.EditHistory.End();
                    // DataChanged is raised whenever the save branch runs, even if nothing was
                    // pasted.
                    if (null != DataChanged)
                    {
                        DataChanged(this, new EventArgs());
                    }
                    refData = null;
                    SelSet.Clear();
                    // A result of zero or less from TryRefresh means no repaint happened, so the
                    // new features and helper overlays are drawn directly.
                    if (0 >= mapCtrl.TryRefresh())
                    {					
						DrawElems(pLst);
                        selectTool.PostRefresh();
                        snapTool.PostRefresh();
                    }
                }
            }
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// 取消当前编辑
        /// </summary>
        private void CancelMirror()
        {
            // Reuses the right-click path of OnMouseDown to erase the XOR axis and preview.
            // bAllowSave is false during that call so FinishMirror saves nothing, and it is
            // restored at once.
            bAllowSave = false;
            OnMouseDown(mapCtrl, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, 0, 0, 120));
            bAllowSave = true;
            // Resetting mark afterwards stops the simulated right click from consuming the next
            // context menu.
            mark = false;

            bHasMirrorLin = false;
            movingDot.X = movingDot.Y = 0;
            linHead.X = linHead.Y = 0;
            linEnd.X = linEnd.Y = 0;
            if (null != SelSet)
            {
                SelSet.Clear();
                // The map's selection is cleared, so later input returns to the select tool.
                selectSet = null;
            }
            if (null != mapCtrl)
            {
                mapCtrl.EndFlash();
            }

            refData = null;
            mapCtrl.Cursor = Cursors.Default;
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }
        }

        /// <summary>
        /// 获得坐标参考 
        /// </summary>
        /// <returns></returns>
        private SRefData GetRefData()
        {
            // Returns the projection reference when the map uses projection transformation,
            // otherwise its own SRS info. The value is cached until finish or cancel resets
            // refData.
            if (null == refData && null != mapCtrl)
            {
                Map map = mapCtrl.ActiveMap;
                if (null != map)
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

        #region 状态

        /// <summary>
        /// Activation starts from a clean state: pending edits are dropped, flashing stops, and any
        /// existing selection is flashed again.
        /// </summary>
        private void CopyTool_Active(object sender, ToolEventArgs e)
        {
            CancelMirror();
            mapCtrl.EndFlash();
            mapCtrl.Cursor = MyCursors.Cross;
            selectTool.Start();
            mapCtrl.FlashSelectSet();
        }

        private void CopyTool_Unactive(object sender, ToolEventArgs e)
        {
            CancelMirror();
            selectTool.Pause();
        }

        private void CopyTool_Cancel(object sender, ToolEventArgs e)
        {
            CancelMirror();
            selectTool.Cancel();
        }

        /// <summary>
        /// PreRefresh and PostRefresh draw the same XOR figures. Drawing them before the repaint
        /// removes them, and drawing them after restores them on the new image.
        /// </summary>
        private void CopyTool_PreRefresh(object sender, ToolEventArgs e)
        {
            if (IsHasSelected())
            {
                DrawSymmetryLin(linHead, linEnd, mapCtrl.Display, GetRefData());
                // The preview is drawn only once the axis is fixed, which matches what the mouse
                // handlers have left on screen.
                if (bHasMirrorLin)
                {
                    DrawMirrorData(linHead, linEnd, SelSet, mapCtrl.Display, GetRefData());
                }
            }
        }

        private void CopyTool_PostRefresh(object sender, ToolEventArgs e)
        {
            // Helper overlays are restored first, then this tool's axis and preview.
            selectTool.PostRefresh();
            snapTool.PostRefresh();
            if (IsHasSelected())
            {
                DrawSymmetryLin(linHead, linEnd, mapCtrl.Display, GetRefData());
                if (bHasMirrorLin)
                {
                    DrawMirrorData(linHead, linEnd, SelSet, mapCtrl.Display, GetRefData());
                }
            }
        }
        #endregion

        #region 选择工具
        /// <summary>
        /// After a successful point pick that hit more than one feature, SingleSelect reduces it to
        /// one and that feature flashes.
        /// </summary>
        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess)
            {
                if (e.IsPoint)
                {
                    if (CommMethods.GetSelectCount(e.SelSet) > 1)
                    {
                        MapLayer layer;
                        long elemID = -1;
                        if (CommMethods.SingleSelect(e.SelSet, mapCtrl, true, out layer, out elemID))
                        {
                            mapCtrl.StartFlash(layer, elemID, 500, 6, 5);
                        }
                    }
                }
                selectSet = e.SelSet;
            }
        }
        #endregion

        /// <summary>
        /// Keys act only while a selection exists. Esc cancels, the accurate-input hotkey enters
        /// the axis by coordinates, and other keys go to the select tool. The snap tool receives
        /// every key regardless. Returns 1 only after a cancel, else whatever the select tool
        /// returned.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int bRefresh = 0;
            outUse = true;
            if (CommMethods.GetSelectCount(SelSet) > 0)//若有选中要素才能开始移动操作
            {
                HotKeyHelp helper = new HotKeyHelp(mapCtrl.HotKeyManage);
                if (helper.IsHotKey(helper.UniversalEditGroup.Cancel, e))//esc
                {
                    CancelMirror();
                    if (null != operComTipMessage)
                    {
                        // outUse suppressed the tip call inside the simulated right click, so the
                        // tip is advanced here once.
                        operComTipMessage.Process(MouseButtons.Right);
                    }
                    bRefresh = 1;
                }
                else if (helper.IsHotKey(helper.InputEditGroup.AccurateInput, e))//精确输入
                {
                    //计算坐标
                    if (!bHasMirrorLin)//尚未绘制镜像轴线时
                    {
                        double X = 0, Y = 0;
                        Dot dotFrom = CoordinateTran.Wp2Lp(mapCtrl.Transformation, (MapLayer)null, (int)locationNow.X, (int)locationNow.Y);
                        if (null == dotFrom)
                        {
                            dotFrom = new Dot(0, 0);
                        }
                        Dot dotMid = CoordinateTran.Lp2Mp(mapCtrl.Transformation, (MapLayer)null, dotFrom);
                        if (null == dotMid)
                        {
                            dotMid = new Dot(0, 0);
                        }
                        // The dialog starts with a head of (0,0) and an end of (0,-10) in map
                        // units.
                        InputHeadEndPntForm headEndPntForm = new InputHeadEndPntForm(X, Y, X, (Y - 10));
                        if (DialogResult.OK == headEndPntForm.ShowDialog())
                        {
                            double dTempX1 = 0, dTempY1 = 0, dTempX3 = 0, dTempY3 = 0;
                            //转为平面坐标（标准）                            
                            Dot dtTemp1 = CoordinateTran.Mp2Lp(mapCtrl.Transformation, (MapLayer)null, new Dot(headEndPntForm.HeadX, headEndPntForm.HeadY));
                            // Points that cannot be converted fall back to (0,0) instead of
                            // leaving a null.
                            if (null == dtTemp1)
                            {
                                dtTemp1 = new Dot(0, 0);
                            }
                            dTempX1 = dtTemp1.X;
                            dTempY1 = dtTemp1.Y;

                            Dot dtTemp3 = CoordinateTran.Mp2Lp(mapCtrl.Transformation, (MapLayer)null, new Dot(headEndPntForm.EndX, headEndPntForm.EndY));
                            if (null == dtTemp3)
                            {
                                dtTemp3 = new Dot(0, 0);
                            }
                            dTempX3 = dtTemp3.X;
                            dTempY3 = dtTemp3.Y;

                            // After at least one press, a rubber-band axis is still on screen and
                            // must be erased with a matching XOR draw before it is replaced.
                            if (pressed > 0)
                            {
                                DrawSymmetryLin(linHead, linEnd, mapCtrl.Display, GetRefData());
                            }
                            linHead.X = dTempX1;
                            linHead.Y = dTempY1;
                            linEnd.X = dTempX3;
                            linEnd.Y = dTempY3;
                            bHasMirrorLin = true;

                            DrawSymmetryLin(linHead, linEnd, mapCtrl.Display, GetRefData());
                            DrawMirrorData(linHead, linEnd, SelSet, mapCtrl.Display, GetRefData());
                            if (null != operComTipMessage)
                            {
                                operComTipMessage.Process();
                            }
                        }
                        headEndPntForm.Dispose();
                    }
                }
                else
                {
                    // Other keys reach the select tool only while a selection exists.
                    bRefresh = selectTool.OnKeyDown(sender, e);
                }
            }
            outUse = false;
            snapTool.OnKeyDown(sender, e);
            return bRefresh;
        }

        /// <summary>
        /// A right click with no selection goes to the select tool. Otherwise it erases the axis,
        /// commits through FinishMirror if the axis was fixed, and resets the axis and press count.
        /// It also sets mark and clears the selection. A left press takes mouse capture and, once a
        /// selection exists, records the press in logic coordinates. Always returns 0.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            SRefData refData = GetRefData();
            if (MouseButtons.Right == e.Button)
            {
                pressed = 0;
                mapCtrl.EndFlash();
                if (!IsHasSelected())
                {
                    selectTool.OnMouseDown(sender, e);
                }
                else
                {
                    // Erases the axis drawn so far; the preview is erased next only if it was ever
                    // drawn.
                    DrawSymmetryLin(linHead, linEnd, mapCtrl.Display, refData);

                    if (bHasMirrorLin)
                    {
                        DrawMirrorData(linHead, linEnd, SelSet, mapCtrl.Display, refData);
                        FinishMirror();

                        if (!outUse && null != operComTipMessage)
                        {
                            operComTipMessage.Process(MouseButtons.Right);
                        }
                        mark = true;
                    }
                    bHasMirrorLin = false;
                    movingDot.X = movingDot.Y = 0;
                    linHead.X = linHead.Y = 0;
                    linEnd.X = linEnd.Y = 0;

                    // With no fixed axis, the selection is still present here, so mark is set in
                    // that case as well.
                    if (IsHasSelected())
                    {
                        mark = true;
                    }
                    if (null != SelSet)
                    {
                        SelSet.Clear();                        
                    }
                }
            }
            else if (MouseButtons.Left == e.Button)
            {
                InterAPI.SetCapture(new HandleRef(this, mapCtrl.ViewHandle));
                bCapture = true;
                mapCtrl.Cursor = MyCursors.Cross;

                // Without a selection, the press belongs to the select tool, which may start a box
                // or point pick.
                if (!IsHasSelected())
                {
                    selectTool.OnMouseDown(sender, e);
                }
                else
                {
                    pressed++;

                    // movingDot is the anchor that later drags measure their offset from.
                    Dot dtNow = CoordinateTran.Wp2Lp(trans, refData, e.Location);//获得当前点
                    double xNow = dtNow.X;
                    double yNow = dtNow.Y;
                    movingDot.X = xNow;
                    movingDot.Y = yNow;

                    if (!bHasMirrorLin)
                    {
                        // Only the first press places the axis; head and end coincide, so the
                        // drawn line starts with zero length.
                        if (1 == pressed)
                        {
                            linHead.X = xNow;
                            linHead.Y = yNow;
                            linEnd.X = xNow;
                            linEnd.Y = yNow;

                            DrawSymmetryLin(linHead, linEnd, mapCtrl.Display, refData);
                        }
                        if (!outUse && null != operComTipMessage)
                        {
                            operComTipMessage.Process();
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Keeps the raw window position for the accurate-input hotkey. With a selection, a left
        /// drag after the axis is fixed moves the axis by the pointer offset. Before that, any move
        /// after the first press stretches the axis end.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (null != e)
            {
                locationNow.X = e.X;
                locationNow.Y = e.Y;
            }

            if (!IsHasSelected())
            {
                selectTool.OnMouseMove(sender, e);
            }
            else
            {
                SRefData refData = GetRefData();

                // The whole axis moves only while the left button is held; a plain move after
                // fixing it changes nothing.
                if (bHasMirrorLin)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        //绘制上一次的对称轴
                        DrawSymmetryLin(linHead, linEnd, mapCtrl.Display, refData);
                        DrawMirrorData(linHead, linEnd, SelSet, mapCtrl.Display, refData);

                        // The snap tool returns a map point, which is converted back to logic
                        // coordinates before comparing with movingDot.
                        Dot dt = snapTool.OnMouseDown(sender, e);
                        dt = CoordinateTran.Mp2Lp(trans, refData, dt);
                        double xNow = dt.X;
                        double yNow = dt.Y;

                        // Head and end shift by the same offset, so the axis keeps its length and
                        // direction.
                        linHead.X += xNow - movingDot.X;
                        linHead.Y += yNow - movingDot.Y;
                        linEnd.X += xNow - movingDot.X;
                        linEnd.Y += yNow - movingDot.Y;
                        movingDot.X = xNow;
                        movingDot.Y = yNow;
                        
                        DrawSymmetryLin(linHead, linEnd, mapCtrl.Display, refData);
                        DrawMirrorData(linHead, linEnd, SelSet, mapCtrl.Display, refData);
                    }
                }
                else
                {
                    // pressed is 0 before the first left press, so plain hovering draws no axis.
                    if (pressed > 0)//还没有确定镜像轴线前的移动
                    {
                        //绘制上一次的对称轴
                        DrawSymmetryLin(linHead, linEnd, mapCtrl.Display, refData);

                        Dot dt = snapTool.OnMouseDown(sender, e);
                        dt = CoordinateTran.Mp2Lp(trans, refData, dt);
                        double xNow = dt.X;
                        double yNow = dt.Y;
                        movingDot.X = xNow;
                        movingDot.Y = yNow;

                        // With Ctrl held, the end snaps to the nearest of eight directions in π/4
                        // steps, each covering ±π/8. Diagonal ends are projected onto the
                        // diagonal. For example, head (0,0) and pointer (3,4): the angle is about
                        // 0.927 rad, which falls in [π/8, 3π/8). Then r = 5·cos(0.927−π/4) ≈ 4.95,
                        // and the end becomes (3.5, 3.5).
                        if (Control.ModifierKeys == Keys.Control)
                        {
                            double angle = this.LineAngle(linHead.X, linHead.Y, xNow, yNow);//两点直线倾斜角度
                            double r = Math.Sqrt((linHead.X - xNow) * (linHead.X - xNow) + (linHead.Y - yNow) * (linHead.Y - yNow));
                            // This is the horizontal band, near 0 (wrapping past 2π) or near π;
                            // the end keeps the head's Y.
                            if ((angle < Math.PI / 8) || (angle >= (2 * Math.PI) - Math.PI / 8) || ((angle >= Math.PI - Math.PI / 8) && (angle < Math.PI + Math.PI / 8)))
                            {
                                linEnd.X = xNow;
                                linEnd.Y = linHead.Y;
                            }
                            else if ((angle >= Math.PI / 2 - Math.PI / 8 && angle < Math.PI / 2 + Math.PI / 8) || (angle >= Math.PI * 3 / 2 - Math.PI / 8 && angle < Math.PI * 3 / 2 + Math.PI / 8))
                            {
                                linEnd.X = linHead.X;
                                linEnd.Y = yNow;
                            }
                            else if ((angle >= Math.PI / 8) && (angle < Math.PI / 8 + Math.PI / 4))
                            {
                                r = r * Math.Cos(angle - Math.PI / 4);
                                linEnd.X = linHead.X + r * Math.Cos(Math.PI / 4);
                                linEnd.Y = linHead.Y + r * Math.Sin(Math.PI / 4);
                            }
                            else if ((angle >= Math.PI / 2 + Math.PI / 8) && (angle < Math.PI - Math.PI / 8))
                            {
                                r = r * Math.Cos(angle - Math.PI * 3 / 4);
                                linEnd.X = linHead.X + r * Math.Cos(Math.PI * 3 / 4);
                                linEnd.Y = linHead.Y + r * Math.Sin(Math.PI * 3 / 4);
                            }
                            else if ((angle >= Math.PI + Math.PI / 8) && (angle < Math.PI + Math.PI * 3 / 8))
                            {
                                r = r * Math.Cos(angle - Math.PI * 5 / 4);
                                linEnd.X = linHead.X + r * Math.Cos(Math.PI * 5 / 4);
                                linEnd.Y = linHead.Y + r * Math.Sin(Math.PI * 5 / 4);
                            }
                            else if ((angle >= Math.PI * 3 / 2 + Math.PI / 8) && (angle < 2 * Math.PI - Math.PI / 8))
                            {
                                r = r * Math.Cos(angle - Math.PI * 7 / 4);
                                linEnd.X = linHead.X + r * Math.Cos(Math.PI * 7 / 4);
                                linEnd.Y = linHead.Y + r * Math.Sin(Math.PI * 7 / 4);
                            }
                        }
                        else
                        {
                            // Without Ctrl, the end follows the snapped pointer exactly.
                            linEnd.X = xNow;
                            linEnd.Y = yNow;
                        }

                        DrawSymmetryLin(linHead, linEnd, mapCtrl.Display, refData);
                    }
                }
                // The snap tool sees moves only in axis mode; with no selection, they go to the
                // select tool.
                snapTool.OnMouseMove(sender, e);
            }
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Capture is released on any button release, not only the left one.
            snapTool.PostRefresh();
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }
            if (MouseButtons.Left == e.Button)
            {
                // When the release completes a selection, snapping is reset and every selected
                // feature flashes to confirm the pick.
                if (!IsHasSelected())
                {
                    selectTool.OnMouseUp(sender, e);
                    if (IsHasSelected())
                    {
                        snapTool.ResetState();
                        mapCtrl.EndFlash();
                        List<SelectSetItem> selLst = SelSet.Get();
                        if (null != selLst)
                        {
                            foreach (SelectSetItem item in selLst)
                            {
                                foreach (long ID in item.IDList)
                                {
                                    mapCtrl.StartFlash(item.Layer, ID, 500, 6, 5);
                                }
                            }
                        }

                        if (!outUse && null != operComTipMessage)
                        {
                            operComTipMessage.Process();
                        }
                    }
                }
                else
                {
                    // The release after the second press fixes the axis and draws the first
                    // preview. A release after the first press changes nothing, so the user can
                    // still stretch the end.
                    if (2 == pressed && !bHasMirrorLin)
                    {
                        SRefData refData = GetRefData();

                        bHasMirrorLin = true;

                        // movingDot is reset to the release point so the next drag measures its
                        // offset from here.
                        Dot dt = snapTool.OnMouseDown(sender, e);
                        dt = CoordinateTran.Mp2Lp(trans, refData, dt);
                        double xNow = dt.X;
                        double yNow = dt.Y;
                        movingDot.X = xNow;
                        movingDot.Y = yNow;

                        DrawMirrorData(linHead, linEnd, SelSet, mapCtrl.Display, refData);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns 1 once after a right click that acted on a selection, then clears the flag;
        /// otherwise returns 0.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (mark)
            {
                mark = false;
                return 1;
            }
            return 0;
        }
        
        /// <summary>
        /// Key releases go only to the snap tool.
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            snapTool.OnKeyUp(sender, e);
            return 0;
        }

        /// <summary>
        /// Double clicks are ignored.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Wheel events are ignored.
        /// </summary>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Reports the feature data type given to the constructor, as an integer.
        /// </summary>
        public override int SubType
        {
            get
            {
                return (int)dataType;
            }
        }
    }
}
