/*
 * Rotates the selected map features about a centre point, working interactively on a map control.
 * Until a selection exists, mouse events go to an embedded rectangle select tool. Its Selected
 * callback filters the result and calls InitData, which sets the centre and draws a preview. After
 * that, dragging, step hotkeys or a parameter dialog change rotateAngle. Each change is shown by
 * calling DrawSelectSet with the old angle, changing the angle, then calling it with the new one,
 * so the first call undoes the earlier preview. SaveData writes the rotation into the edit history
 * and resets the angle, while CancelData drops the selection and resets the tool's state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.SpatialRef;
using System.Drawing;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoDataBase;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Event handlers for activation, cancel and refresh are wired in the constructor; all mouse
    /// and key overrides return 0 except OnContextMenu when it suppresses the menu.
    /// </summary>
    public class RotateTool : GISBasTool
    {
        /// <summary>
        /// Rotation centre in map coordinates; null until InitData finds a bounding rectangle, and
        /// reset to null by CancelData.
        /// </summary>
        private Dot dotCenter = null;//旋转中心
        /// <summary>
        /// Window pixel position where a rotate drag began; OnMouseMove converts it back to map
        /// coordinates to measure the starting angle.
        /// </summary>
        private Point pointDown;
        private SnapTool snapTool = null;
        /// <summary>
        /// Pending rotation in radians, relative to the features as last saved; SaveData and
        /// CancelData set it back to 0.
        /// </summary>
        private double rotateAngle = 0;//旋转角度
        private MapControl mapControl = null;
        private Transformation trans = null;
        private SelectTool selectTool = null;
        /// <summary>
        /// Kind of feature being edited; it also decides which tip message object is created and is
        /// returned as SubType.
        /// </summary>
        private SelectDataType dataType;
        /// <summary>
        /// Spatial reference cached by GetRefData; cleared after each save or cancel so the next
        /// use reads it again from the active map.
        /// </summary>
        private SRefData srefData = null;
        /// <summary>
        /// Cleared by a right click that ends a rotation so the following context menu is
        /// suppressed; every mouse down sets it true again.
        /// </summary>
        private bool allowContextMenu = true;
        /// <summary>
        /// True between SetCapture in OnMouseDown and ReleaseCapture in OnMouseUp.
        /// </summary>
        bool isCapture = false;
        /// <summary>
        /// Whether the active map holds a selection being rotated; it switches mouse handling
        /// between the select tool and rotation.
        /// </summary>
        bool hasSelected = false;
        /// <summary>
        /// True while the centre point, rather than the selection, is being dragged; hovering
        /// within 5 pixels of the centre sets it.
        /// </summary>
        bool centerSelect = false;
        /// <summary>
        /// 区操作提示信息
        /// </summary>
        private RalteTec.MapEditor.Plugin.RegOperTipMessage operRegTipMessage;
        /// <summary>
        /// 线操作提示信息
        /// </summary>
        private RalteTec.MapEditor.Plugin.LineOperTipMessage operLineTipMessage;
        /// <summary>
        /// 数据改变事件
        /// </summary>
        public event DataChangedHandler DataChanged;
        /// <summary>
        /// When trans is null, the map control's own transformation is used; this is resolved
        /// before the select tool is built because that tool receives this.trans.
        /// </summary>
        public RotateTool(MapControl mapControl, Transformation trans, SelectDataType dataType)
        {
            this.dataType = dataType;
            this.mapControl = mapControl;
            snapTool = new SnapTool(this.mapControl, null);
            this.trans = trans;
            if (trans == null && mapControl != null)
            {
                this.trans = this.mapControl.Transformation;
            }
            this.PostRefresh += new ToolEventHandler(RotateTool_PostRefresh);
            this.PreRefresh += new ToolEventHandler(RotateTool_PreRefresh);
            this.Cancel += new ToolEventHandler(RotateTool_Cancel);
            this.Unactive += new ToolEventHandler(RotateTool_Unactive);
            this.Active += new ToolEventHandler(RotateTool_Active);
            // Selection is limited to the active layer in multi-select mode, with intersect as the
            // spatial query, and is filtered to the configured data type.
            RalteTec.GeoMap.SelectOption selOp = new SelectOption();
            selOp.DataType = this.dataType;
            selOp.LayerCtrl = GeoMap.SelectLayerControl.ActiveLayer;
            selOp.SelMode = GeoMap.SelectMode.Multi;
            selOp.UnMode = GeoMap.UnionMode.SelectAll;
            selectTool = new SelectTool(this.mapControl, SelectType.Rect, selOp, GeoDataBase.SpaQueryMode.Intersect, this.trans);
            // Completion of a rectangle selection is what starts a rotation, through
            // selectTool_Selected.
            selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
            // Only Line and Reg data types get a tip message object; for other types both stay
            // null and every tip call is skipped.
            if (this.dataType == SelectDataType.Line)
            {
                operLineTipMessage = new Plugin.LineOperTipMessage(26, this.mapControl);
                operLineTipMessage.Process();
            }
            else if (this.dataType == SelectDataType.Reg)
            {
                operRegTipMessage = new Plugin.RegOperTipMessage(14, this.mapControl);
                operRegTipMessage.Process();
            }
        }
        /// <summary>
        /// 选择集合
        /// </summary>
        private SelectSet SelSet
        {
            get
            {
                // Null is returned when there is no map control or active map.
                SelectSet selSet = null;
                if (mapControl != null && mapControl.ActiveMap != null)
                {
                    selSet = mapControl.ActiveMap.GetSelectSet();
                }
                return selSet;
            }
        }
        /// <summary>
        /// 子类型
        /// </summary>
        public override int SubType
        {
            get
            {
                // The numeric value of the data type enum.
                return (int)dataType;
            }
        }
        #region 系统方法重载
        /// <summary>
        /// 按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Up or right hotkeys add π/6 (30°) and down or left subtract it. Each step is saved
            // at once and SaveData resets the angle to 0, so every press turns the stored features
            // a further 30° from where they now are.
            int nRes = 0;
            snapTool.OnKeyDown(sender, e);
            // Fills the spatial reference cache before any preview is drawn.
            GetRefData();
            if (hasSelected)
            {
                HotKeyHelp hotKey = new HotKeyHelp(mapControl.HotKeyManage);
                if (hotKey.IsHotKey(hotKey.MoveEditGroup.StepMoveU, e) || hotKey.IsHotKey(hotKey.MoveEditGroup.StepMoveR, e))
                {
                    DrawSelectSet(dotCenter, rotateAngle);
                    rotateAngle = rotateAngle + Math.PI / 6d;
                    DrawSelectSet(dotCenter, rotateAngle);
                    SaveData();
                }
                else if (hotKey.IsHotKey(hotKey.MoveEditGroup.StepMoveD, e) || hotKey.IsHotKey(hotKey.MoveEditGroup.StepMoveL, e))
                {
                    DrawSelectSet(dotCenter, rotateAngle);
                    rotateAngle = rotateAngle - Math.PI / 6d;
                    DrawSelectSet(dotCenter, rotateAngle);
                    SaveData();
                }
                else if (hotKey.IsHotKey(hotKey.InputEditGroup.AccurateInput, e))
                {
                    // The dialog starts from the current centre. On OK, its angle in degrees
                    // replaces the pending angle instead of adding to it: 90 becomes π/2 rad. The
                    // centre moves to the typed point before the new preview and the save.
                    RevolveLineParamForm deForm = new RevolveLineParamForm(dotCenter);
                    if (deForm.ShowDialog() == DialogResult.OK)
                    {
                        DrawSelectSet(dotCenter, rotateAngle);
                        rotateAngle = Math.PI / 180d * deForm.Angle;
                        dotCenter.X = deForm.Center.X;
                        dotCenter.Y = deForm.Center.Y;
                        DrawSelectSet(dotCenter, rotateAngle);
                        SaveData();
                    }
                    // The dialog is disposed whether or not OK was pressed.
                    deForm.Dispose();

                }
                else if (hotKey.IsHotKey(hotKey.UniversalEditGroup.Cancel, e))
                {
                    // The cancel hotkey drops the selection, and the tip messages are told as if
                    // the right button had been pressed.
                    CancelData();
                    if (this.operLineTipMessage != null)
                    {
                        this.operLineTipMessage.Process(MouseButtons.Right);
                    }
                    if (this.operRegTipMessage != null)
                    {
                        this.operRegTipMessage.Process(MouseButtons.Right);
                    }
                }
            }
            return nRes;
        }
        /// <summary>
        /// 鼠标按下事件处理
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">与事件相关的状态信息</param>
        /// <returns>是否成功</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Captures the mouse so a drag keeps reporting moves outside the view; OnMouseUp
            // releases it.
            InterAPI.SetCapture(new System.Runtime.InteropServices.HandleRef(this, this.mapControl.ViewHandle));
            isCapture = true;
            this.allowContextMenu = true;
            SRefData srfRef = GetRefData();
            //如果是右键取消旋转
            if (MouseButtons.Right == e.Button)
            {
                // A right click cancels whatever is in progress.
                this.mapControl.Cursor = Cursors.Default;
                //如果选择了操作符号.则一锯操作完成
                if (hasSelected)
                {
                    // When a rotation was in progress, the context menu for this click is blocked
                    // and the preview is removed before the snap tool is reset.
                    this.allowContextMenu = false;
                    DrawSelectSet(dotCenter, rotateAngle);

                    //鼠标绘制结束，恢复捕捉工具的某些张态
                    snapTool.TurnRefresh();
                    //鼠标绘制结束，恢复捕捉工具的某些张态
                    snapTool.ResetState();
                    if (this.operLineTipMessage != null)
                    {
                        this.operLineTipMessage.Process(MouseButtons.Right);
                    }
                    if (this.operRegTipMessage != null)
                    {
                        this.operRegTipMessage.Process(MouseButtons.Right);
                    }
                }
                // CancelData runs on every right click, even when nothing is selected.
                CancelData();
                
            }
            //如果是左键
            else if (MouseButtons.Left == e.Button)
            {
                // With no selection, a left press starts the rectangle selection.
                if (!hasSelected)
                {
                    this.mapControl.Cursor = MyCursors.Cross;
                    this.selectTool.OnMouseDown(sender, e);
                }
                else
                {
                    // The cursor chosen while hovering in OnMouseMove decides whether this press
                    // begins a rotation or a centre move.
                    if (this.mapControl.Cursor == MyCursors.Rotate)
                    {
                        // The snapped map point is stored in window coordinates, rounded to whole
                        // pixels by Convert.ToInt32.
                        Dot dt = snapTool.OnMouseDown(sender, e);
                        Dot dt1 = CoordinateTran.Mp2Wp(trans, srfRef, dt);
                        pointDown.X = Convert.ToInt32(dt1.X);
                        pointDown.Y = Convert.ToInt32(dt1.Y);
                    }
                    else if (this.mapControl.Cursor == MyCursors.MoveDot)
                    {
                        centerSelect = true;
                    }

                }
            }
            return 0;//返回0表示没做任何操作
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Before a selection exists, moves only feed the rectangle selection.
            if (!hasSelected)
            {
                selectTool.OnMouseMove(sender, e);
                return 0;
            }
            snapTool.OnMouseMove(sender, e);
            SRefData srfRef = GetRefData();
            if (e.Button == MouseButtons.Left)
            {
                if (centerSelect)
                {
                    // snapTool.OnMouseDown is used here to get the snapped map point under the
                    // cursor; DrawCross is called before and after moving the centre so the cross
                    // at the old place is undone and one is drawn at the new place.
                    Dot snapDot = snapTool.OnMouseDown(sender, e);
                    DrawCross();
                    this.dotCenter = snapDot;
                    DrawCross();
                }
                else
                {
                    // The start point is rebuilt from the stored whole-pixel position, so the
                    // starting angle carries that rounding.
                    Dot orgDot = CoordinateTran.Wp2Mp(trans, srfRef, pointDown);
                    Dot curDot = snapTool.OnMouseDown(sender, e);
                    //求原始点到中心的角度
                    double orgLineAngle = GeoMap.EditUtility.GisMath.Cal_2PIAngle(dotCenter, orgDot);
                    double curLineAngle = GeoMap.EditUtility.GisMath.Cal_2PIAngle(dotCenter, curDot);
                    // ModifierKeys must equal Control alone; Ctrl with Shift or Alt gives free
                    // rotation.
                    if (Control.ModifierKeys != Keys.Control)//未按控制键时为任意方向旋转
                    {
                        DrawSelectSet(dotCenter, rotateAngle);
                        rotateAngle = curLineAngle - orgLineAngle;
                        DrawSelectSet(dotCenter, rotateAngle);
                    }
                    else
                    {
                        // With Ctrl, the angle snaps to multiples of 30° only when it is within
                        // 10° above or below one. 64° gives nAng 64, 64/30*30 = 60, a difference
                        // of 4, irate 2, so π/3. At 75°, 75/30*30 = 60 and the difference is 15,
                        // so the preview keeps its previous angle. At −64°, integer division
                        // truncates toward zero to −60, so the result is −π/3.
                        double dbAngle = curLineAngle * 180d / Math.PI - orgLineAngle * 180d / Math.PI;
                        int nAng = (int)(curLineAngle * 180d / Math.PI - orgLineAngle * 180d / Math.PI);
                        if (Math.Abs(dbAngle - nAng / 30 * 30) < 10)
                        {
                            int irate = (int)(dbAngle / 30);
                            //按住Ctrl 键旋转角度约束在30度的倍数
                            DrawSelectSet(dotCenter, rotateAngle);
                            this.rotateAngle = Math.PI / 6d * irate;
                            DrawSelectSet(dotCenter, rotateAngle);
                        }
                    }
                }
            }
            else
            {
                // With no button held, the cursor shows whether the pointer is within 5 pixels of
                // the centre on screen: near it allows a centre move, elsewhere a rotation.
                Dot wp = CoordinateTran.Mp2Wp(trans, srfRef, dotCenter);
                if (wp != null)
                {
                    if (GisMath.DistanceOf2Pnt(wp.X, wp.Y, e.Location.X, e.Location.Y) <= 5)
                    {
                        this.mapControl.Cursor = MyCursors.MoveDot;
                        centerSelect = true;
                    }
                    else
                    {
                        this.mapControl.Cursor = MyCursors.Rotate;
                        centerSelect = false;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 鼠标弹起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // The centre drag ends on every button release.
            centerSelect = false;
            if (isCapture)
            {
                InterAPI.ReleaseCapture();
                isCapture = false;
            }
            GetRefData();
            if (MouseButtons.Left == e.Button)
            {
                if (!hasSelected)
                {
                    selectTool.OnMouseUp(sender, e);
                }
                else
                {
                    // On left release with a selection, a centre move only updates snapping. A
                    // rotation removes its preview and is saved, and the tips return to their
                    // left-button state.
                    snapTool.ResetState();
                    if (this.mapControl.Cursor != MyCursors.MoveDot)
                    {
                        DrawSelectSet(dotCenter, rotateAngle);
                        SaveData();
                        if (this.operLineTipMessage != null)
                        {
                            this.operLineTipMessage.Process();
                        }
                        if (this.operRegTipMessage != null)
                        {
                            this.operRegTipMessage.Process();
                        }
                    }
                    snapTool.TurnRefresh();
                    snapTool.ResetState();
                }
            }

            return 0;
        }

        /// <summary>
        /// 上下文菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Returns 1 only when a right click has just ended a rotation, and 0 otherwise.
            if (!this.allowContextMenu)
            {
                this.allowContextMenu = false;
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 按键弹起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Key releases go only to the snap tool, keeping its modifier handling in step with
            // OnKeyDown.
            snapTool.OnKeyUp(sender, e);
            return 0;
        }

        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }
        #endregion
        /// <summary>
        /// On activation the select tool starts and the current selection flashes. If features are
        /// already selected, rotation begins at once with them as they are.
        /// </summary>
        private void RotateTool_Active(object sender, ToolEventArgs e)
        {
            //激活该工具
            mapControl.EndFlash();
            mapControl.Cursor = Cursors.Default;
            //启动该工具
            selectTool.Start();
            mapControl.FlashSelectSet();
            hasSelected = CommMethods.GetSelectCount(SelSet) > 0;
            if (hasSelected)
            {
                InitData();
            }
        }

        /// <summary>
        /// On deactivation the select tool pauses, and any existing selection is dropped through
        /// CancelData.
        /// </summary>
        private void RotateTool_Unactive(object sender, ToolEventArgs e)
        {
            //停止该工具
            selectTool.Pause();
            hasSelected = CommMethods.GetSelectCount(SelSet) > 0;
            if (hasSelected)
            {
                CancelData();
            }
        }

        /// <summary>
        /// Same as deactivation, but the select tool is cancelled instead of paused and the cursor
        /// returns to default.
        /// </summary>
        private void RotateTool_Cancel(object sender, ToolEventArgs e)
        {
            //停止该工具
            selectTool.Cancel();
            hasSelected = CommMethods.GetSelectCount(SelSet) > 0;
            if (hasSelected)
            {
                CancelData();
            }
            mapControl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The preview is drawn before and again after a map refresh, keeping the paired-call
        /// pattern around the redraw.
        /// </summary>
        private void RotateTool_PreRefresh(object sender, ToolEventArgs e)
        {
            if (hasSelected)
            {
                DrawSelectSet(dotCenter, rotateAngle);
            }
        }

        private void RotateTool_PostRefresh(object sender, ToolEventArgs e)
        {
            if (hasSelected)
            {
                DrawSelectSet(dotCenter, rotateAngle);
            }
            // The select tool also gets the post-refresh notice so its own rubber band can be
            // redrawn.
            selectTool.PostRefresh();
        }

        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            // An object is removed from the selection as soon as one of its sketch nodes is
            // neither TEXT nor PMARKER. If anything was removed the user is told, and when nothing
            // remains no rotation starts.
            if (e.IsSuccess)
            {
                int nCountOld = e.SelSet.GetCount();
                List<SelectSetItem> selSetItems = e.SelSet.Get();
                GisSketchList gisSketch = new GisSketchList();
                foreach (SelectSetItem selSetItem in selSetItems)
                {
                    foreach (long OID in selSetItem.IDList)
                    {
                        List<SketchNode> listSkNodes = new List<SketchNode>();
                        gisSketch.LoadFrom(selSetItem.Layer, OID, ref listSkNodes);
                        foreach (SketchNode sketch in listSkNodes)
                        {
                            if (sketch.Type != NodeType.TEXT && sketch.Type != NodeType.PMARKER)
                            {
                                e.SelSet.Remove(selSetItem.Layer, OID);
                                break;
                            }
                        }
                    }
                }
                // The sketch list is only used for this check and is cleared and disposed before
                // the selection is used.
                gisSketch.Clear();
                gisSketch.Dispose();
                int nCount = e.SelSet.GetCount();
                if (nCount < nCountOld)
                {
                    RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                    if (nCount == 0)
                    {
                        return;
                    }
                }
                //需要对点进行特殊的选择,从出多个点中选择点
                if (e.IsPoint && CommMethods.GetSelectCount(e.SelSet) >1)
                {
                    MapLayer maplayer1;
                    long id1 = -1;
                    if (CommMethods.SingleSelect(e.SelSet, mapControl, true, out maplayer1, out id1))
                    {
                        mapControl.StartFlash(maplayer1, id1, 500, 6, 5);
                    }
                }
                // hasSelected is read from the active map's select set, not from e.SelSet.
                hasSelected = CommMethods.GetSelectCount(SelSet) > 0;
                if (hasSelected)
                {
                    //利用遥感影像专题插件的操作提示信息类设置为左键提示
                    if (this.operLineTipMessage != null)
                    {
                        this.operLineTipMessage.Process();
                    }
                    //利用遥感影像专题插件的操作提示信息类设置为左键提示
                    if (this.operRegTipMessage != null)
                    {
                        this.operRegTipMessage.Process();
                    }
                }
                //初始化
                if (hasSelected)
                {
                    // A successful selection sets the centre and draws the first preview at angle
                    // 0.
                    InitData();
                }
                
            }
        }

        #region 辅助方法
        /// <summary>
        /// 获取参考信息
        /// </summary>
        /// <returns></returns>
        private SRefData GetRefData()
        {
            // Uses the projection transform when the map has one and its SRSInfo otherwise. With
            // no active map it stays null, and the next call tries again.
            if (srefData == null)
            {
                RalteTec.GeoMap.Map map = mapControl.ActiveMap;
                if (map != null)
                {
                    srefData = map.IsProjTrans ? map.GetProjTrans() : map.SRSInfo;
                }
            }
            return srefData;
        }

        /// <summary>
        /// 绘制旋转选择集
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="angle"></param>
        void DrawSelectSet(RalteTec.GeoObjects.Geometry.Dot dt, double angle)
        {
            // A null centre draws nothing. The transformation's source spatial reference is
            // changed only between SetSourceSRef and ResumeSourceSRef, and the rotated selection
            // and the centre cross are drawn together.
            if (dt != null)
            {
                SRefData sRefData = GetRefData();
                bool isProj = false;
                if (mapControl.ActiveMap != null)
                {
                    isProj = mapControl.ActiveMap.IsProjTrans;
                }
                TransParam transParam = OperTransformation.SetSourceSRef(trans, sRefData);
                EditXORDraw editXORDraw = new RalteTec.GeoMap.EditUtility.EditXORDraw(mapControl.Display);
                editXORDraw.Begin(System.IntPtr.Zero);
                editXORDraw.RotateSelectSet(dt.X, dt.Y, angle, SelSet, isProj, sRefData);
                editXORDraw.DrawCross(dt, 1, false);
                editXORDraw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(transParam);
            }
        }
        void DrawCross()
        {
            // Draws only the centre cross, using the same spatial-reference switch as
            // DrawSelectSet.
            SRefData sRefData = GetRefData();
            TransParam transParam = OperTransformation.SetSourceSRef(trans, sRefData);
            EditXORDraw editXORDraw = new RalteTec.GeoMap.EditUtility.EditXORDraw(mapControl.Display);
            editXORDraw.Begin(System.IntPtr.Zero);
            editXORDraw.DrawCross(dotCenter, 1, false);
            editXORDraw.EndNoBlt();
            OperTransformation.ResumeSourceSRef(transParam);
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData(bool bExist = false)
        {
            //记录日志
            mapControl.EditHistory.Start(this.ToString());
            // Start and End bracket the rotation so the edit history records it as one step tied
            // to the active map.
            mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
            DataEditOper DataOper = new DataEditOper(SelSet, mapControl.EditHistory);
            // The features are rotated by the pending angle about the current centre; this runs on
            // each step key, each dialog OK and each left-button release of a drag.
            DataOper.Rotate(dotCenter, rotateAngle, true, trans);
            mapControl.EditHistory.End();
            if (DataChanged != null)
            {
                this.DataChanged(this, EventArgs.Empty);
            }
            mapControl.EndFlash();
            // The saved features now hold the rotation, so later previews and drags start again
            // from angle 0 while the centre stays put.
            rotateAngle = 0;

            // With bExist true the selection is also cleared, ending the rotation; every call
            // shown here passes no argument, so it stays false.
            if (bExist)
            {
                hasSelected = false;
                SelSet.Clear();
                dotCenter = null;
                rotateAngle = 0;
                mapControl.Cursor = MyCursors.Cross;
            }
            srefData = null;
            mapControl.TryRefresh();
        }

        /// <summary>
        /// 取消数据
        /// </summary>
        private void CancelData()
        {
            // The selection is cleared and the map refreshed only when one was active and still
            // has items; the resets after that run in every case.
            if (hasSelected)
            {
                if (CommMethods.GetSelectCount(SelSet) > 0)
                {
                    hasSelected = false;
                    SelSet.Clear();
                    mapControl.TryRefresh();
                }
            }
            hasSelected = false;
            dotCenter = null;
            rotateAngle = 0;
            mapControl.Cursor = Cursors.Default;
            srefData = null;
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // The centre is the middle of the selection's bounding rectangle: XMin 100, XMax 300,
            // YMin 50, YMax 150 gives (200, 100). When GetRect returns null the centre keeps its
            // previous value and nothing is drawn.
            mapControl.Cursor = MyCursors.Rotate;
            SRefData sRefData = GetRefData();
            bool isProj = false;
            if (mapControl.ActiveMap != null)
            {
                isProj = mapControl.ActiveMap.IsProjTrans;
            }
            DataEditOper DataOper = new DataEditOper(SelSet, mapControl.EditHistory);
            Rect rect = DataOper.GetRect(isProj, sRefData);
            if (rect != null)
            {
                double x = (rect.XMin + rect.XMax) / 2;
                double y = (rect.YMin + rect.YMax) / 2;
                dotCenter = new Dot(x, y);
                rotateAngle = 0;
                DrawSelectSet(dotCenter, rotateAngle);
            }
        }
        #endregion
    }
}
