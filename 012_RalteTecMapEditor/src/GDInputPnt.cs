/*
 * Implements a map-editor sketch tool that creates point features in one of four modes: a plain
 * click, a click followed by a parameter dialog, multi-point placement, or points placed on a
 * selected line. In the click modes, a left press anchors an XOR rubber band and the release turns
 * the drag direction into the point angle. PntMulti fixes that angle once, and every later click
 * adds a point until a right click or hot key finishes. PntByLine forwards mouse and key input to
 * an embedded SelectTool, and its Selected handler opens a dialog that supplies the dots. Every
 * mode collects map-coordinate dots in the shared dts list and ends in OnFinish, which converts
 * them, saves them to the point edit layer and resets the state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap.EditUtility;
using System.Runtime.InteropServices;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 点绘制工具类。描述功能：鼠标左建落点确定点绘制工具的位置
    /// </summary>
    public class GDInputPnt : SketchTool
    {
        /// <summary>
        /// Screen-pixel distance that a drag must exceed before CalcAngle derives an angle from it;
        /// shorter drags give angle 0.
        /// </summary>
        private const int TOLE = 15;//用于确定点既是输入角度又是输入终止点的容限
        /// <summary>
        /// Host control that supplies the display, edit history, default object info, hot keys and
        /// cursor.
        /// </summary>
        private MapControl mapCtrl = null;
        /// <summary>
        /// Coordinate transformation whose source spatial reference is switched to a layer's
        /// reference around each draw or conversion, then restored.
        /// </summary>
        private Transformation trans = null;
        /// <summary>
        /// When true, OnFinish opens the field-editing form for the features it just saved.
        /// </summary>
        private bool bEditProperty = false;
        /// <summary>
        /// Gates saving in OnFinish and redrawing in the refresh handlers; a left press or accurate
        /// input sets it, and OnFinish and Cancel clear it.
        /// </summary>
        private bool isRunning = true;
        /// <summary>
        /// Map-coordinate anchor of the current left press; it is also the position stored for the
        /// point, not the release position.
        /// </summary>
        private Dot dtDown = new Dot();
        /// <summary>
        /// Latest cursor position in map coordinates; the rubber band's free end, and the seed for
        /// the accurate-input dialog.
        /// </summary>
        private Dot dtMove = new Dot();

        /// <summary>
        /// True between a left press and its release while a rubber band is on screen; the PntMulti
        /// follow-up clicks clear it at once so no band is drawn.
        /// </summary>
        private bool bLeftButtonDown = false;
        /// <summary>
        /// Chooses the node layout in OnFinish: one sketch node per dot when true, one node holding
        /// every dot when false; only the line dialog sets it.
        /// </summary>
        private bool bMultPnt = false;
        /// <summary>
        /// Tracks whether SetCapture is active, so that ReleaseCapture is called at most once per
        /// capture.
        /// </summary>
        private bool bCapture = false;
        /// <summary>
        /// Pending points in map coordinates, converted and saved by OnFinish and cleared
        /// afterwards.
        /// </summary>
        private Dots dts = new Dots();
        /// <summary>
        /// Point angle in degrees, with -1 meaning not yet chosen; OnFinish and Cancel reset it to
        /// -1, so only PntMulti keeps one angle across several points.
        /// </summary>
        private double angle = -1;

        /// <summary>
        /// Drawing mode chosen at construction; it selects the branches in every handler.
        /// </summary>
        private CrtPntType subType;
        /// <summary>
        /// Created only for PntByLine; each use is guarded by a PntByLine check, so it stays null
        /// in the other modes.
        /// </summary>
        private SelectTool selTool = null;

        /// <summary>
        /// Data type given to the embedded SelectTool's options in the constructor.
        /// </summary>
        private RalteTec.GeoMap.SelectDataType dataType = SelectDataType.Point;

        /// <summary>
        /// Falls back to the control's own transformation when none is passed, and wires the tool's
        /// lifecycle and refresh events to the handlers below.
        /// </summary>
        public GDInputPnt(MapControl control, Transformation trans, CrtPntType subType)
            : base(control)
        {
            mapCtrl = control;
            this.trans = trans;
            if (this.trans == null && mapCtrl != null)
            {
                // Later draws call SetSourceSRef on trans, so a null here would fail on the first
                // activation.
                this.trans = mapCtrl.Transformation;
            }
            // For PntByLine, builds a vector point-click selector limited to the active layer,
            // with intersect queries and a change-set union, so that clicking a line selects it.
            if (subType == CrtPntType.PntByLine)
            {
                SelectOption option = new SelectOption();
                option.DataType = dataType;
                option.SelMode = RalteTec.GeoMap.SelectMode.Point;
                option.LayerCtrl = SelectLayerControl.Active;
                option.UnMode = UnionMode.ChangeSet;
                selTool = new SelectTool(control, SelectType.Vector, option, RalteTec.GeoDataBase.SpaQueryMode.Intersect,
                                     this.trans);

                // The selection result drives the whole PntByLine workflow through
                // selTool_Selected.
                selTool.Selected += selTool_Selected;
            }

            this.subType = subType;
            Active += InputPnt_Active;
            Unactive += InputPnt_Unactive;
            Cancel += InputPnt_Cancel;
            PreRefresh += InputPnt_PreRefresh;
            PostRefresh += InputPnt_PostRefresh;
        }

        /// <summary>
        /// 第一步：该工具的入口函数
        /// </summary>
        /// <param name="gInfo">具有通用性，界面结束时需要生成</param>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            // A null gInfo leaves the environment's defaults untouched.
            if (gInfo != null)
            {
                PntInfo defPntInfo = new PntInfo();
                Record defRec = new Record();
                GeomInfo defGeoInfo = defPntInfo;
                // Reads the current default attribute record so that it can be written back
                // unchanged alongside the new geometry info.
                mapCtrl.GisEnvironment.GetDefObjInfo(ref defGeoInfo, ref defRec);

                // Replaces only the default geometry info; later draws and saves read it back
                // through GetDefObjInfo.
                mapCtrl.GisEnvironment.SetDefObjInfo(gInfo, defRec);
            }
        }

        /// <summary>
        /// 第一步补充：设置绘制完成后是否弹出属性窗口
        /// </summary>
        /// <param name="editProperty"></param>
        public void SetEditProperty(bool editProperty)
        {
            this.bEditProperty = editProperty;
        }

        /// <summary>
        /// 第四步:工具结束函数，清理现场
        /// </summary>
        private void OnFinish()
        {
            // When isRunning is false, for example after a cancel, the saving block is skipped and
            // only the reset at the end runs.
            if (isRunning)
            {
                Map activeMap = mapCtrl.ActiveMap;
                if (activeMap != null)
                {
                    // Looks up the target through DataEditManager, which differs from
                    // GetAcitveLayer used for drawing; no layer means nothing is saved.
                    MapLayer activeLayer = DataEditManager.GetEditLayer(activeMap, GeomType.Point);
                    if (activeLayer != null)
                    {
                        // Opens one undo step that covers the save; it is closed by
                        // EditHistory.End below.
                        mapCtrl.EditHistory.Start(ToString());

                        double x = 0;
                        double y = 0;
                        #region 正常输出
                        // Points the transformation at the layer's spatial reference so that
                        // MpToLp gives layer coordinates; ResumeSourceSRef restores it afterwards.
                        TransParam transParam = OperTransformation.SetSourceSRef(trans, activeLayer);
                        System.Collections.Generic.List<SketchNode> actNodes = new System.Collections.Generic.List<SketchNode>();
                        // With three dots, the multi branch produces three single nodes and so
                        // three saved features; the other branch puts all three dots in one node.
                        if (bMultPnt)
                        {
                            for (int i = 0; i < dts.Count; i++)
                            {
                                Dot t_dt = dts.GetItem(i);
                                // Each dot goes from map coordinates to layer coordinates with z
                                // set to 0.
                                trans.MpToLp(t_dt.X, t_dt.Y, ref x, ref y);
                                SketchNode actiontNode = this.SketchList.CreateNode(NodeType.Single);
                                actiontNode.AppendDot(new Dot3D(x, y, 0));
                                actNodes.Add(actiontNode);
                            }
                        }
                        else
                        {
                            // One node receives every dot; for the click modes dts holds a single
                            // dot here.
                            SketchNode actiontNode = this.SketchList.CreateNode(NodeType.Single);
                            for (int i = 0; i < dts.Count; i++)
                            {
                                Dot t_dt = dts.GetItem(i);
                                trans.MpToLp(t_dt.X, t_dt.Y, ref x, ref y);
                                actiontNode.AppendDot(new Dot3D(x, y, 0));
                            }

                            actNodes.Add(actiontNode);
                        }
                        // Must run before any return path so that the shared transformation is not
                        // left on this layer's reference.
                        OperTransformation.ResumeSourceSRef(transParam);


                        PntInfo defPntInfo = new PntInfo();
                        Record defRec = new Record();
                        GeomInfo defGeoInfo = defPntInfo;
                        // Takes the default point symbol and record, then overrides only the angle
                        // with the value chosen during input.
                        mapCtrl.GisEnvironment.GetDefObjInfo(ref defGeoInfo, ref defRec);
                        // The stored angle is the current field value, which is still -1 if no
                        // input step ever assigned one.
                        defPntInfo.Angle = (float)angle;
                        long[] ids;
                        // Writes the sketch nodes to the layer and returns the new feature ids,
                        // which are used for the fallback draw and the property form.
                        this.SketchList.SaveTo(activeLayer, defPntInfo, defRec, out ids);
                        // Removes the temporary nodes so they do not stay in the sketch list after
                        // saving.
                        foreach (SketchNode node in actNodes)
                        {
                            this.SketchList.DeleteNode(node);
                        }
                        #endregion
                        #region 绘制输出效果
                        // Cleared before the refresh so that PostRefresh does not redraw the
                        // rubber band or the pending points over the saved result.
                        isRunning = false;
                        // When no refresh takes place, the new features are XOR-drawn directly
                        // under the layer's spatial reference so that they still appear.
                        if (mapCtrl.TryRefresh() <= 0)
                        {
                            if (ids != null)
                            {
                                TransParam transOut = OperTransformation.SetSourceSRef(trans, activeLayer);
                                foreach (long id in ids)
                                {
                                    EditXORDraw.DrawElem(mapCtrl.Display, activeLayer, id, EditDrawMode.Accurate, true);
                                }
                                OperTransformation.ResumeSourceSRef(transOut);
                            }
                        }
                        #endregion

                        // Closes the undo step before any dialog opens, so the save is recorded
                        // even if the form is cancelled.
                        mapCtrl.EditHistory.End();


                        //弹出属性界面
                        if (bEditProperty && ids != null)
                        {
                            // Puts every new id under the edit layer in a selection set and hands
                            // it to the field-editing form.
                            SelectSet selSet = new SelectSet();
                            //选择集本身是按图层存放多个fid，这里就是一个图层一个fid
                            System.Collections.Generic.List<long> selIds = new System.Collections.Generic.List<long>();
                            foreach (long id in ids)
                            {
                                selIds.Add(id);
                            }
                            selSet.Append(activeLayer, selIds);
                            ModifyFieldValueEx.ShowForm(mapCtrl, selSet);
                        }
                    }
                }
            }
            // The reset runs in every case, including when nothing was saved, so the tool starts
            // from a clean state.
            isRunning = false;
            dts.Clear();
            angle = -1;
            if (bCapture)
            {
                // Releases a mouse capture left over from a press.
                InterAPI.ReleaseCapture();
                bCapture = false;
            }
        }

        /// <summary>
        /// 每次重画的时候需要重设成激活图层的坐标系
        /// </summary>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            // Returns the first active-or-edit layer of the requested type, or null when there is
            // no control, no active map or no matching layer.
            MapLayer activeLayer = null;
            Map activeMap = null;
            if (mapCtrl != null)
            {
                activeMap = mapCtrl.ActiveMap;
                if (activeMap != null)
                {
                    List<MapLayer> layers = activeMap.GetEditLayer(dataType, SelectLayerControl.ActiveOrEdit);
                    if (layers != null && layers.Count > 0)
                    {
                        activeLayer = layers[0];
                    }
                }
            }
            return activeLayer;
        }

        /// <summary>
        /// 预处理转换信息
        /// </summary>
        /// <param name="dataType"></param>
        private void PreTransInfo(EditLayerType dataType)
        {
            // With no matching layer, the transformation keeps its previous source reference.
            MapLayer activeLayer = GetAcitveLayer(dataType);
            if (activeLayer != null)
            {
                trans.SetSourceSRef(activeLayer.GetSrefInfo());
            }
        }

        /// <summary>
        /// 绘制点要素编辑效果
        /// </summary>
        /// <param name="ly"></param>
        /// <param name="display"></param>
        /// <param name="dts"></param>
        /// <param name="ptInfo"></param>
        private void DrawPnts(MapLayer ly, Display display, Dots dts, PntInfo ptInfo)
        {
            // Draws each dot with the given symbol info under the layer's reference; unlike
            // DrawPnt, it applies no symbol scaling.
            TransParam transParam = OperTransformation.SetSourceSRef(trans, ly);
            EditXORDraw drawData = new EditXORDraw(display);
            drawData.SetUnitMode(RalteTec.GeoMap.UnitMode.Map);
            // EndNoBlt finishes the XOR pass; because XOR drawing toggles pixels, calling this
            // again with the same dots and info erases them.
            drawData.Begin(IntPtr.Zero);
            for (int i = 0; i < dts.Count; i++)
            {
                drawData.DrawPoint(dts.GetItem(i), ptInfo, ptInfo.OutClr[0], false);
            }

            drawData.EndNoBlt();
            OperTransformation.ResumeSourceSRef(transParam);
        }

        /// <summary>
        /// 绘制单个点要素编辑效果
        /// </summary>
        /// <param name="ly"></param>
        /// <param name="dt"></param>
        private void DrawPnt(MapLayer ly, Dot dt)
        {
            // Draws one default point symbol at dt, scaled by the layer's SymbolScale and rotated
            // to the current angle.
            TransParam transParam = OperTransformation.SetSourceSRef(trans, ly);
            EditXORDraw drawData = new EditXORDraw(mapCtrl.Display);
            drawData.SetUnitMode(RalteTec.GeoMap.UnitMode.Map);
            drawData.Begin(IntPtr.Zero);
            
            PntInfo ptInfo = new PntInfo();
            Record ptRec = new Record();
            GeomInfo geoInfo = ptInfo;
            // The default info is read fresh on each call, so parameter changes made in
            // EditDefGraphParam show up on the next point.
            mapCtrl.GisEnvironment.GetDefObjInfo(ref geoInfo, ref ptRec);

              if (ly is VectorLayer)
            {
                // For example, SymbolScale 2 with a default height of 3 draws the point at height
                // 6.
                ptInfo.Height = (float)((ly as VectorLayer).SymbolScale*ptInfo.Height);
                ptInfo.Width = (float)((ly as VectorLayer).SymbolScale*ptInfo.Width);
            }
            ptInfo.Angle = (float)angle;
            // Replaces the first outline colour and keeps the next two; this expects OutClr to
            // hold at least three entries.
            ptInfo.OutClr = new int[] { 7, ptInfo.OutClr[1], ptInfo.OutClr[2] };
            drawData.DrawPoint(dt, ptInfo, ptInfo.OutClr[0], false);

            drawData.EndNoBlt();
            OperTransformation.ResumeSourceSRef(transParam);
        }

        /// <summary>
        /// 第二步补充：
        /// 界面激活处理函数：用于改变光标形状
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputPnt_Active(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            // Stops any flashing left by a previous tool, sets the cross cursor and aligns the
            // transformation with the point edit layer before input begins.
            mapCtrl.EndFlash();
            mapCtrl.Cursor = Cursors.Cross;

            PreTransInfo(EditLayerType.Point);
            if (subType == CrtPntType.PntByLine)
            {
                // For PntByLine, the embedded selector must be started so that it handles the
                // forwarded mouse events.
                selTool.Start();
            }

            // Flashes the current selection set after activation.
            mapCtrl.FlashSelectSet();
        }

        private void InputPnt_Unactive(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            // Pausing, not cancelling, keeps the selector's state for the next activation.
            mapCtrl.Cursor = Cursors.Default;
            if (subType == CrtPntType.PntByLine)
            {
                selTool.Pause();
            }
        }

        /// <summary>
        /// 第四步：
        /// 界面取消处理函数：清理现场
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputPnt_Cancel(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            // Drops pending dots and the chosen angle without saving, and releases any mouse
            // capture.
            mapCtrl.Cursor = Cursors.Default;

            isRunning = false;
            dts.Clear();

            angle = -1;
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }
            if (subType == CrtPntType.PntByLine)
            {
                // Also cancels the embedded selector so that a half-made selection does not
                // survive.
                selTool.Cancel();
            }
        }


        /// <summary>
        /// 第二步：画面处理函数。有两种状态：鼠标放开时的输入显示橡皮蛇，还有一种激活时的输入显示方框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputPnt_PreRefresh(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            // Runs the same XOR drawing before the map refresh that PostRefresh runs afterwards,
            // so the overlay is toggled off before the map redraws and back on once it is done.
            InputPnt_PostRefresh(sender, e);
        }

        /// <summary>
        /// 重画时的处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputPnt_PostRefresh(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            // Redraws the transient overlay for the current input state: the rubber band while the
            // left button is held, and the placed points in PntMulti.
            if (isRunning)
            {
                MapLayer activeLayer = GetAcitveLayer(EditLayerType.Point);
                #region 确定第一点或者拖动过程中显示的橡皮蛇
                if (bLeftButtonDown)
                {
                    // Redraws the band from the press point to the cursor, plus a zero-length line
                    // at the press point; the same pair is drawn in OnMouseMove, OnMouseUp and the
                    // Cancel and Exit keys so that they toggle together.
                    TransParam transParam = OperTransformation.SetSourceSRef(trans, activeLayer);
                    EditXORDraw drawData = new EditXORDraw(mapCtrl.Display);
                    drawData.Begin(IntPtr.Zero);
                    CommMethods.SetXorColor(mapCtrl);
                    drawData.DrawLine(dtDown, dtMove, false);
                    drawData.DrawLine(dtDown, dtDown, false);

                    drawData.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(transParam);
                }

                #endregion

                #region 确定其它点需要显示得
                if (subType == CrtPntType.PntMulti)
                {
                    // Uses the same default symbol, angle and first-colour override as the Cancel
                    // and Exit keys, so that the XOR passes match and cancel each other.
                    PntInfo ptInfo = new PntInfo();
                    Record ptRec = new Record();
                    GeomInfo geoInfo = ptInfo;
                    mapCtrl.GisEnvironment.GetDefObjInfo(ref geoInfo, ref ptRec);
                    ptInfo.Angle = (float)angle;
                    ptInfo.OutClr = new int[] { 7, ptInfo.OutClr[1], ptInfo.OutClr[2] };

                    DrawPnts(activeLayer, mapCtrl.Display, dts, ptInfo);
                }

                #endregion
            }

            #region 选择点
            if (subType == CrtPntType.PntByLine)
            {
                // The selector redraws its own feedback whether or not this tool is running.
                selTool.PostRefresh();
            }
            #endregion
        }


        /// <summary>
        /// Proceeds only when the point edit layer holds a simple feature class and the selection
        /// is not empty.
        /// </summary>
        private void selTool_Selected(object sender, SelectEventArgs e)
        {
            MapLayer tempLayer = GetAcitveLayer(EditLayerType.Point);
            if (tempLayer != null)
            {
                RalteTec.GeoDataBase.SFeatureCls temData = tempLayer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
                if (temData != null && mapCtrl != null && CommMethods.GetSelectCount(e.SelSet) > 0)
                {
                    // A point-click selection must resolve to exactly one object before the dialog
                    // opens; other selection kinds go straight to the dialog.
                    if (e.IsPoint)
                    {
                        //判断是否为单个对象
                        bool isSingle = false;
                        MapLayer selObjLayer;
                        long oid = -1;
                        isSingle = CommMethods.SingleSelect(e.SelSet, mapCtrl, true, out selObjLayer, out oid);
                        if (isSingle)
                        {
                            mapCtrl.EndFlash();
                            mapCtrl.FlashSelectSet();
                            // The dialog gets the selection, the control and the point layer's
                            // spatial reference, and supplies the points along the line.
                            InputPntOnLinForm dlg = new InputPntOnLinForm(e.SelSet, mapCtrl, tempLayer.GetSrefInfo());
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {                               
                                // Adopts the dialog's dots and its multi-point choice; OnFinish
                                // converts these from map coordinates and saves them only if
                                // isRunning is still true.
                                dts = dlg.Dts;
                                bMultPnt = dlg.MultiPnts;                                
                                OnFinish();
                            }
                            // The selection is cleared and flashing stopped whether the dialog was
                            // confirmed or not, ready for the next pick.
                            e.SelSet.Clear();
                            mapCtrl.EndFlash();
                        }
                    }
                    else
                    {
                        mapCtrl.EndFlash();
                        mapCtrl.FlashSelectSet();
                        // Reset before the dialog, so a cancelled dialog does not leave an earlier
                        // multi-point choice behind.
                        bMultPnt = false;
                        InputPntOnLinForm dlg = new InputPntOnLinForm(e.SelSet, mapCtrl, tempLayer.GetSrefInfo());
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            dts = dlg.Dts;
                            bMultPnt = dlg.MultiPnts;
                            OnFinish();
                        }
                        e.SelSet.Clear();
                        mapCtrl.EndFlash();
                    }
                }
            }
        }

        /// <summary>
        /// 第二步：鼠标按下处理函数。有两种状态：鼠标放开时的输入显示区域橡皮筋，还有一种激活时的输入显示方框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The selector sees every press first; the tool's own press handling below runs in all
            // modes.
            if (subType == CrtPntType.PntByLine)
            {
                selTool.OnMouseDown(sender, e);
            }

            // Set from the button here; the PntMulti follow-up branch clears it again so that no
            // rubber band appears.
            bLeftButtonDown =e.Button == MouseButtons.Left;

            if (e.Button == MouseButtons.Left)
            {
                MapLayer activeLayer = GetAcitveLayer(EditLayerType.Point);
                mapCtrl.Cursor = Cursors.Cross;
                // Converts the window position to map coordinates through the active point layer;
                // both ends of the rubber band start at this point.
                dtDown = CoordinateTran.Wp2Mp(trans, activeLayer, e.Location);//把设备坐标转化为图形坐标
                dtMove = new Dot(dtDown.X, dtDown.Y);
                isRunning = true;
                // After PntMulti has fixed its angle, each left press places a point at once and
                // draws it, with no drag or capture.
                if (subType == CrtPntType.PntMulti && angle >= 0)
                {
                    //从第二个点开始去头部
                    bLeftButtonDown = false;
                    dts.Append(new Dot(dtDown.X, dtDown.Y));
                    DrawPnt(activeLayer, dtDown);
                }
                else
                {
                    // Captures the mouse so that moves and the release still reach the tool when
                    // the pointer leaves the view during the drag.
                    InterAPI.SetCapture(new HandleRef(this, mapCtrl.ViewHandle));
                    bCapture = true;
                }
            }
            else if (e.Button == MouseButtons.Right && isRunning) //如果是右键
            {
                // A right press finishes the current input and saves the pending dots; the
                // right-click finish hot keys are synthesized through this path.
                OnFinish();
            }
            return 0;
        }

        /// <summary>
        /// 第二步：鼠标移动处理函数。有两种状态：鼠标放开时的输入显示区域橡皮筋，还有一种激活时的输入显示方框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // In PntByLine, moves go only to the selector and dtMove is not updated.
            if (subType == CrtPntType.PntByLine)
            {
                selTool.OnMouseMove(sender, e);
            }
            else
            {
                #region 点击确定第一点
                MapLayer activeLayer = GetAcitveLayer(EditLayerType.Point);
                // Keeps the previous end so that the old band can be XOR-erased before the new one
                // is drawn.
                Dot oldDotMove = new Dot(dtMove.X, dtMove.Y);
                dtMove = CoordinateTran.Wp2Mp(trans, activeLayer, e.Location); //记录当前点以便于输出使用
                if (isRunning && bLeftButtonDown)
                {
                    TransParam transParam = OperTransformation.SetSourceSRef(trans, activeLayer);
                    EditXORDraw drawData = new EditXORDraw(mapCtrl.Display);
                    drawData.Begin(IntPtr.Zero);
                    CommMethods.SetXorColor(mapCtrl);
                    // Redrawing the old line erases it under XOR, and the next line draws the band
                    // at the new position.
                    drawData.DrawLine(dtDown, oldDotMove, false);
                    drawData.DrawLine(dtDown, dtMove, false);
                    drawData.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(transParam);
                }
                #endregion
            }
            return 0;
        }

        /// <summary>
        /// 第三步： 鼠标弹起的处理函数。把输入操作的环境信息传递进去。最后处理完毕后抛出输入工具结束消息。 描述功能：提取画面输出参数并绘制对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // PntByLine lets the selector complete its pick; its Selected event may then run the
            // dialog and OnFinish.
            if (subType == CrtPntType.PntByLine)
            {
                selTool.OnMouseUp(sender, e);
                if (bCapture)
                {
                    InterAPI.ReleaseCapture();
                    bCapture = false;
                }
            }
            else
            {
                // Ends the drag and releases capture before any decision, so a failed branch does
                // not leave the mouse captured.
                bLeftButtonDown = false;
                if (bCapture)
                {
                    InterAPI.ReleaseCapture();
                    bCapture = false;
                }
                if (e.Button == MouseButtons.Left && isRunning)
                {
                    #region 点击角度图元得第一个点，不是特殊情况
                    // Runs for every release in the click modes, but in PntMulti only for the
                    // release that fixes the angle; later releases do nothing because their press
                    // already placed the point.
                    if (angle < 0 || subType != CrtPntType.PntMulti)
                    {
                        MapLayer activeLayer = GetAcitveLayer(EditLayerType.Point);
                        // Erases the rubber band by redrawing the same XOR pair with the original
                        // end point.
                        TransParam transParam = OperTransformation.SetSourceSRef(trans, activeLayer);
                        EditXORDraw drawData = new EditXORDraw(mapCtrl.Display);
                        drawData.Begin(IntPtr.Zero);
                        CommMethods.SetXorColor(mapCtrl);

                        #region 如果是角度图元且角度为负数则以画出的线的方向为它的角度，否则取默认角度
                        // Takes the drag direction in device coordinates; a zero-length drag, or
                        // an angle already set, falls back to the default symbol angle.
                        if (angle < 0 && (dtDown.X != dtMove.X || dtDown.Y != dtMove.Y))
                        {
                            // A drag from (100,100) to (100,130) gives 90; a drag of only 10
                            // pixels gives 0 rather than the default, because CalcAngle needs more
                            // than TOLE.
                            angle = CalcAngle(CoordinateTran.Mp2Dp(trans, activeLayer, dtDown),
                                              CoordinateTran.Mp2Dp(trans, activeLayer, dtMove));
                        }
                        else
                        {
                            PntInfo ptInfo = new PntInfo();
                            mapCtrl.GisEnvironment.GetDefGeomInfo(ptInfo, null);
                            angle = ptInfo.Angle;
                        }

                        drawData.DrawLine(dtDown, dtMove, false);
                        drawData.DrawLine(dtDown, dtDown, false);
                        drawData.EndNoBlt();
                        OperTransformation.ResumeSourceSRef(transParam);
                        #endregion

                        // The stored point is the press position; the release only sets the
                        // direction.
                        dts.Append(new Dot(dtDown.X, dtDown.Y));

                        switch (subType)
                        {
                            case CrtPntType.PntByLine:

                                break;
                            // Saves immediately, and OnFinish resets the angle to -1 for the next
                            // click.
                            case CrtPntType.PntDefault: //一般的绘点方式
                                OnFinish();
                                break;
                            case CrtPntType.PntParam: //可设置参数的绘点方式
                                // Lets the user adjust the default point parameters before the
                                // save, which then reads them back.
                                EditDefGraphParam.ShowGraphParamEx(mapCtrl, GeomType.Point, true);
                                OnFinish();
                                break;
                            case CrtPntType.PntMulti://选择方向后自动多点绘制
                                // Draws the first point; the fixed angle sends later presses to
                                // the OnMouseDown branch, and a right click saves them all.
                                DrawPnt(activeLayer, dtDown);
                                break;
                        }
                    }
                    #endregion
                }
            }

            return 0;
        }

        /// <summary>
        /// 点是可选角度绘制
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dt1"></param>
        private int CalcAngle(Dot dt, Dot dt1)
        {
            // Returns the direction from dt to dt1 in whole degrees, from 0 to 359, measured from
            // the positive X axis; distances of TOLE or less return 0.
            int nAngle = 0;
            double dDis = Math.Sqrt((dt1.X - dt.X) * (dt1.X - dt.X) + (dt1.Y - dt.Y) * (dt1.Y - dt.Y));
            if (dDis > TOLE)
            {
                double dCos = (float)(dt1.X - dt.X);
                double dSin = (float)(dt1.Y - dt.Y);
                // Acos gives 0 to 180 degrees; a negative Y difference mirrors it, so (0,-20)
                // gives 360 - 90 = 270.
                double dAngle = Math.Acos(dCos / dDis);
                dAngle = 180 * dAngle / Math.PI;
                if (dSin < 0)
                    dAngle = 360 - dAngle;

                // Truncates toward zero, so 45.9 becomes 45.
                nAngle = (int)dAngle;

            }

            return nAngle;
        }

        /// <summary>
        /// 立即移动到指定位置上的点
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override bool Move(int x,int y)
        {
            // Direct moves are not supported, so this always reports false.
            return false;
        }

        /// <summary>
        /// 立即把点旋转到指定角度
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public override bool Rotate(int x, int y, double angle)
        {
            // Rotation is not supported either and always returns false.
            return false;
        }

        /// <summary>
        /// 缩放
        /// </summary>
        /// <param name="scale">缩放的比例</param>
        /// <returns></returns>
        public override bool Zoom(double scale)
        {
            // Zooming is not handled by this tool and always returns false.
            return false;
        }

        /// <summary>
        /// 第二步：菜单处理 没有菜单所以为空
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Provides no context menu.
            return 0;
        }

        /// <summary>
        /// 第二步：键盘处理：特别快捷键响应，比如结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int ret = 0;
            HotKeyHelp keyHelp = new HotKeyHelp(mapCtrl.HotKeyManage);
            // Accurate input takes the coordinates typed into a dialog seeded with the cursor's
            // map position, and marks the tool as running.
            if (keyHelp.IsHotKey(keyHelp.InputEditGroup.AccurateInput, e))
            {
                InputLocationForm dlg = new InputLocationForm(dtMove.X, dtMove.Y);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    isRunning = true;
                    // In PntDefault and PntParam the point is saved at once; in other modes it is
                    // only added to dts and waits for a finish.
                    dts.Append(new Dot(dlg.X, dlg.Y));

                    switch (subType)
                    {
                        case CrtPntType.PntDefault: //一般的绘点方式
                            OnFinish();
                            break;
                        case CrtPntType.PntParam: //可设置参数的绘点方式
                            EditDefGraphParam.ShowGraphParamEx(mapCtrl, GeomType.Point, true);
                            OnFinish();
                            break;
                    }
                }
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.AlterParam, e))
            {
                // Opens the point parameter dialog without changing the pending input.
                EditDefGraphParam.ShowGraphParamEx(mapCtrl, GeomType.Point, true);
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.Finish, e))
            {
                // Finish completes a drag in progress by synthesizing a left release at the
                // cursor, then, for PntMulti, a right press and release to save the placed points.
                if (isRunning)
                {
                    #region 如果在画橡皮筋过程中则直接确定拖动过程绘制的橡皮筋
                    if (bLeftButtonDown)
                    {
                        System.Drawing.Point tmp = new System.Drawing.Point();
                        MapLayer activeLayer = GetAcitveLayer(EditLayerType.Point);
                        // If the conversion returns null, the synthetic release uses window
                        // position (0,0); OnMouseUp reads only the button from it.
                        Dot dtc = CoordinateTran.Mp2Wp(trans, activeLayer, dtMove);
                        if (dtc != null)
                        {
                            tmp.X = (int)dtc.X;
                            tmp.Y = (int)dtc.Y;
                        }
                        OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, tmp.X, tmp.Y, 120));
                    }
                    #endregion

                    if (subType == CrtPntType.PntMulti)
                    {
                        // The right press calls OnFinish while isRunning holds; the right release
                        // only releases any capture.
                        OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));
                        OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));
                    }
                }
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.FinishAndQuit, e))
            {
                // Same completion as Finish, after which the tool detaches from the control.
                if (isRunning)
                {
                    #region 如果在画橡皮筋过程中则直接确定拖动过程绘制的橡皮筋
                    if (bLeftButtonDown)
                    {
                        System.Drawing.Point tmp = new System.Drawing.Point();
                        MapLayer activeLayer = GetAcitveLayer(EditLayerType.Point);
                        Dot dtc = CoordinateTran.Mp2Wp(trans, activeLayer, dtMove);
                        if (dtc != null)
                        {
                            tmp.X = (int)dtc.X;
                            tmp.Y = (int)dtc.Y;
                        }
                        OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, tmp.X, tmp.Y, 120));
                    }
                    #endregion

                    if (subType == CrtPntType.PntMulti)
                    {
                        OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));
                        OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));
                    }
                }
                //断开鼠标
                mapCtrl.SetBasTool(null);
                mapCtrl.Cursor = Cursors.Default;
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.Cancel, e))
            {
                // Cancel XOR-erases the band and the PntMulti points, then clears isRunning so
                // that OnFinish discards the dots instead of saving them.
                MapLayer activeLayer = DataEditManager.GetEditLayer(mapCtrl.ActiveMap, GeomType.Point);
                if (isRunning)
                {
                    if (bLeftButtonDown) //有不确定的输入则要橡皮筋擦除
                    {
                        TransParam transParam = OperTransformation.SetSourceSRef(trans, activeLayer);
                        EditXORDraw drawData = new EditXORDraw(mapCtrl.Display);
                        drawData.Begin(IntPtr.Zero);
                        CommMethods.SetXorColor(mapCtrl);
                        drawData.DrawLine(dtDown, dtMove, false);
                        drawData.DrawLine(dtDown, dtDown, false);
                        drawData.EndNoBlt();
                        OperTransformation.ResumeSourceSRef(transParam);

                    }

                    if (subType == CrtPntType.PntMulti)
                    {
                        PntInfo ptInfo = new PntInfo();
                        Record ptRec = new Record();
                        GeomInfo geoInfo = ptInfo;
                        mapCtrl.GisEnvironment.GetDefObjInfo(ref geoInfo, ref ptRec);
                        ptInfo.Angle = (float)angle;
                        ptInfo.OutClr = new int[] { 7, ptInfo.OutClr[1], ptInfo.OutClr[2] };
                        // Redraws the placed points with the same info used when they were drawn,
                        // which erases them under XOR.
                        DrawPnts(activeLayer, mapCtrl.Display, dts, ptInfo);
                    }
                }

                isRunning = false;
                OnFinish();
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.Exit,e))
            {
                // Exit performs the same discard as Cancel and then detaches the tool from the
                // control.
                MapLayer activeLayer = DataEditManager.GetEditLayer(mapCtrl.ActiveMap, GeomType.Point);
                if (isRunning)
                {
                    if (bLeftButtonDown) //有不确定的输入则要橡皮筋擦除
                    {
                        TransParam transParam = OperTransformation.SetSourceSRef(trans, activeLayer);
                        EditXORDraw drawData = new EditXORDraw(mapCtrl.Display);
                        drawData.Begin(IntPtr.Zero);
                        CommMethods.SetXorColor(mapCtrl);
                        drawData.DrawLine(dtDown, dtMove, false);
                        drawData.DrawLine(dtDown, dtDown, false);
                        drawData.EndNoBlt();
                        OperTransformation.ResumeSourceSRef(transParam);
                    }

                    if (subType == CrtPntType.PntMulti)
                    {
                        PntInfo ptInfo = new PntInfo();
                        Record ptRec = new Record();
                        GeomInfo geoInfo = ptInfo;
                        mapCtrl.GisEnvironment.GetDefObjInfo(ref geoInfo, ref ptRec);
                        ptInfo.Angle = (float)angle;
                        ptInfo.OutClr = new int[] { 7, ptInfo.OutClr[1], ptInfo.OutClr[2] };
                        DrawPnts(activeLayer, mapCtrl.Display, dts, ptInfo);
                    }
                }

                isRunning = false;
                OnFinish();
                mapCtrl.SetBasTool(null);
                mapCtrl.Cursor = Cursors.Default;
            }
            // Every key also reaches the selector in PntByLine, after this tool's own hot-key
            // handling.
            if (subType == CrtPntType.PntByLine)
            {
                selTool.OnKeyDown(sender, e);
            }
            return ret;
        }

        /// <summary>
        /// Exposes the drawing mode as its integer enum value.
        /// </summary>
        public override int SubType
        {
            get
            {
                return (int)subType;
            }
        }

        /// <summary>
        /// Key releases matter only to the PntByLine selector.
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (subType == CrtPntType.PntByLine)
            {
                selTool.OnKeyUp(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// Double clicks are ignored; each click is already handled as a separate press and
        /// release.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Wheel events are ignored by this tool.
        /// </summary>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }
    }
}
