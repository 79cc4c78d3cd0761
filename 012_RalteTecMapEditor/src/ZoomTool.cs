/*
 * Scales the features in the map's selection set about a center point, either by dragging one of
 * eight handles on the selection's bounding box, by stepping with hotkeys, or by typing values
 * into a dialog. While nothing is selected, left-button input goes to an inner SelectTool; its
 * Selected event sets hasSelected, and InitData puts the center at the middle of the box and draws
 * an XOR preview. Hovering picks a MouseState through SetCursor; a left drag then turns into
 * xScale/yScale or a moved center. Releasing the button, or the synthesized right click after a
 * hotkey, commits through SaveData, which writes the zoom into the edit history, raises
 * DataChanged and resets the shared handle, scale and reference-data caches. A real right click or
 * the cancel hotkey erases the preview and clears the selection through CancelData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.MapEditor.Plugin;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoMap.EditUtility;
using System.Runtime.InteropServices;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 缩放工具
    /// </summary>
    public class ZoomTool : GISBasTool
    {
        #region 枚举

        /// <summary>
        /// Which part of the preview the pointer was over at the last hover. SetCursor sets it only
        /// while no button is held, so during a left drag the value chosen before the press stays
        /// fixed.
        /// </summary>
        private enum MouseState
        {
            /// <summary>
            /// Pointer is outside the box and away from every handle, so a drag changes nothing.
            /// </summary>
            Default,
            RightTopDot,
            RightCenterDot,
            RightBottomDot,
            LeftTopDot,
            LeftCenterDot,
            LeftBottomDot,
            CenterTopDot,
            CenterBottomDot,
            /// <summary>
            /// Dragging moves the zoom center instead of scaling.
            /// </summary>
            MoveCenterDot,
            /// <summary>
            /// Inside the box but on no handle; dragging scales both axes like a corner handle.
            /// </summary>
            InsideNotCenterEdge
        };

        #endregion

        /// <summary>
        /// 构造工具
        /// </summary>
        /// <param name="mapControl">地图控件</param>
        /// <param name="trans">显示变换</param>
        /// <param name="dataType">要素类型</param>
        public ZoomTool(MapControl mapControl, Transformation trans, SelectDataType dataType)
            : base()
        {
            this.dataType = dataType;
            this.mapControl = mapControl;
            this.trans = trans;
            // Snapping is applied to every pointer position that the drag code reads, so scaled
            // results follow snapped points.
            snapTool = new SnapTool(this.mapControl, null);
            // Falls back to the control's own transformation only when the caller passed none.
            if (this.trans == null && this.mapControl != null)
            {
                this.trans = (Transformation)this.mapControl.Transformation;
            }
            // Options for the inner select tool: it picks features of this tool's data type from
            // all layers by geometric intersection, without union.
            SelectOption sleOption = new SelectOption();
            sleOption.DataType = this.dataType;
            sleOption.LayerCtrl = SelectLayerControl.SelAllLayer;
            sleOption.SelMode = SelectMode.GeoIntersec;
            sleOption.UnMode = UnionMode.NoUnit;
            selectTool = new SelectTool(this.mapControl, SelectType.GeoSelect, sleOption);


            // A successful pick raised here is the only point where a zoom session starts from a
            // fresh selection.
            selectTool.Selected += SelectTool_Selected;

            // 当前工具被激活时发生
            this.Active += ZoomTool_Active;
            // 当前工具被丢弃时发生
            this.Unactive += ZoomTool_Unactive;
            // 工具被取消时发生
            this.Cancel += ZoomTool_Cancel;
            // 刷新前发生
            this.PreRefresh += ZoomTool_PreRefresh;
            // 刷新后发生
            this.PostRefresh += ZoomTool_PostRefresh;

            // 添加附加操作工具的提示信息
            if (this.dataType == SelectDataType.SelLine)
            {
                // Tip helpers exist only for line or region data; for any other type both stay
                // null and every later Process call is skipped by its null check.
                operLineTipMessage = new LineOperTipMessage(25, this.mapControl);
                operLineTipMessage.Process();
            }
            else if (this.dataType == SelectDataType.SelRegion)
            {
                operRegTipMessage = new RegOperTipMessage(15, this.mapControl);
                operRegTipMessage.Process();
            }
        }

        #region 公共属性

        /// <summary>
        /// 产生动态图形数据之后发生的事件
        /// </summary>
        public event DataChangedHandler DataChanged;

        #endregion

        #region 私有成员

        // 工具支持的数据类型
        private SelectDataType dataType;
        // 中心点
        private Dot dotCenter;

        // 左上角
        private Dot leftTopDot;
        // 右上角
        private Dot rightTopDot;
        // 水平方向上中间
        private Dot centerTopDot;
        // 左下角
        private Dot leftBottomDot;
        // 垂直方向上的中间
        private Dot leftCenterDot;
        // 右中
        private Dot rightCenterDot;
        // 右下角
        private Dot rightBottomDot;
        // 水平方向上中间
        private Dot centerBottomDot;

        // X方向上的缩放比例
        private double xScale = 1;
        // Y方向上的缩放比例
        private double yScale = 1;

        // 右键或左键按下时的位置
        private Point pointDown;

        // 捕捉工具
        private SnapTool snapTool;

        //坐标参考系
        private SRefData srefData;

        // 当前鼠标捕获状态
        private bool isCapture;

        // 选中对象工具
        private SelectTool selectTool;

        // 是否有选中的地物
        private bool hasSelected;

        // 地图
        private MapControl mapControl;

        /// <summary>
        /// 地图显示坐标转换
        /// </summary>
        private Transformation trans;

        // 方向键是否有按下
        private bool dirKeyHasPres = false;

        // 鼠标的初状态
        private MouseState mouseState = MouseState.Default;

        /// <summary>
        /// 添加附加操作工具的提示信息类
        /// </summary>
        private RegOperTipMessage operRegTipMessage;
        /// <summary>
        /// Counterpart of operRegTipMessage for line data; at most one of the two is created, by
        /// the constructor.
        /// </summary>
        private LineOperTipMessage operLineTipMessage;

        #endregion

        #region 私有属性

        // 属性定义
        /// <summary>
        /// 选择集
        /// </summary>
        private SelectSet SelSet
        {
            // Returns null when there is no control or no active map; otherwise it is the active
            // map's live selection set, which SaveData and CancelData clear in place.
            get
            {
                SelectSet selSet = null;
                if (this.mapControl != null)
                {
                    if (this.mapControl.ActiveMap != null)
                    {
                        selSet = this.mapControl.ActiveMap.GetSelectSet();
                    }
                }
                return selSet;
            }
        }

        #endregion

        #region 私有属性
        // 右上角
        private Dot RightTopDot
        {
            // Computed on first read from the current selection box and then cached. The cache is
            // cleared only by SaveData and CancelData, so the handles keep their places while a
            // preview is scaled or the center is moved. Stays null, and is retried on each read,
            // while GetSelectSetRect returns null.
            get
            {
                if (rightTopDot == null)
                {
                    Rect rect = GetSelectSetRect();
                    if (rect != null)
                    {
                        rightTopDot = new Dot(rect.XMax, rect.YMax);
                    }
                }
                return rightTopDot;
            }
            set
            {
                rightTopDot = value;
            }
        }
        // 右中
        private Dot RightCenterDot
        {
            // Right edge at mid height: a box with YMin 0 and YMax 10 puts it at Y 5.
            get
            {
                if (rightCenterDot == null)
                {
                    Rect rect = GetSelectSetRect();
                    if (rect != null)
                    {
                        rightCenterDot = new Dot(rect.XMax, (rect.YMax + rect.YMin) / 2);
                    }
                }
                return rightCenterDot;
            }
            set
            {
                rightCenterDot = value;
            }
        }
        // 右下角
        private Dot RightBottomDot
        {
            // Bottom-right corner of the selection box, cached like RightTopDot.
            get
            {
                if (rightBottomDot == null)
                {
                    Rect rect = GetSelectSetRect();
                    if (rect != null)
                    {
                        rightBottomDot = new Dot(rect.XMax, rect.YMin);
                    }
                }
                return rightBottomDot;
            }
            set
            {
                rightBottomDot = value;
            }
        }
        // 左上角
        private Dot LeftTopDot
        {
            // Top-left corner of the selection box, cached like RightTopDot.
            get
            {
                if (leftTopDot == null)
                {
                    Rect rect = GetSelectSetRect();
                    if (rect != null)
                    {
                        leftTopDot = new Dot(rect.XMin, rect.YMax);
                    }
                }
                return leftTopDot;
            }
            set
            {
                leftTopDot = value;
            }
        }
        // 左中
        private Dot LeftCenterDot
        {
            // Left edge at mid height, cached like RightTopDot.
            get
            {
                if (leftCenterDot == null)
                {
                    Rect rect = GetSelectSetRect();
                    if (rect != null)
                    {
                        leftCenterDot = new Dot(rect.XMin, (rect.YMax + rect.YMin) / 2);
                    }
                }
                return leftCenterDot;
            }
            set
            {
                leftCenterDot = value;
            }
        }
        // 左下角
        private Dot LeftBottomDot
        {
            // Bottom-left corner; SetCursor also uses it as the lower bound of its inside-the-box
            // test.
            get
            {
                if (leftBottomDot == null)
                {
                    Rect rect = GetSelectSetRect();
                    if (rect != null)
                    {
                        leftBottomDot = new Dot(rect.XMin, rect.YMin);
                    }
                }
                return leftBottomDot;
            }
            set
            {
                leftBottomDot = value;
            }
        }
        // 上中
        private Dot CenterTopDot
        {
            // Top edge at mid width: XMin 2 and XMax 8 give X 5.
            get
            {
                if (centerTopDot == null)
                {
                    Rect rect = GetSelectSetRect();
                    if (rect != null)
                    {
                        centerTopDot = new Dot((rect.XMin + rect.XMax) / 2, rect.YMax);
                    }
                }
                return centerTopDot;
            }
            set
            {
                centerTopDot = value;
            }
        }
        // 下中
        private Dot CenterBottomDot
        {
            // Bottom edge at mid width, cached like RightTopDot.
            get
            {
                if (centerBottomDot == null)
                {
                    Rect rect = GetSelectSetRect();
                    if (rect != null)
                    {
                        centerBottomDot = new Dot((rect.XMin + rect.XMax) / 2, rect.YMin);
                    }
                }
                return centerBottomDot;
            }
            set
            {
                centerBottomDot = value;
            }
        }

        /// <summary>
        /// Cleared by a right press that ended a session or that came from a hotkey step, so
        /// OnContextMenu swallows the menu that this click would otherwise open; every OnMouseDown
        /// sets it back to true first.
        /// </summary>
        private bool allowContextMenu = true;

        #endregion

        #region 接口方法

        /// <summary>
        /// 工具支持的数据类型
        /// </summary>
        public override int SubType
        {
            // Reports the data type passed to the constructor as an integer.
            get
            {
                return (int)this.dataType;
            }
        }

        /// <summary>
        /// 使用快捷键缩放地物
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // ret is never changed, so every path returns 0.
            int ret = 0;
            // Snapping sees every key press, even when nothing is selected.
            snapTool.OnKeyDown(sender, e);
            // Zoom hotkeys act only inside a session; without a selection only the snap tool
            // reacts.
            if (hasSelected)
            {
                GetRefData();
                HotKeyHelp hotKeyHelp = new HotKeyHelp(mapControl.HotKeyManage);
                // Up or right steps enlarge by 2 on both axes. The old preview is drawn again
                // first to erase it, and then the new one is drawn.
                if (hotKeyHelp.IsHotKey(hotKeyHelp.MoveEditGroup.StepMoveU, e) || hotKeyHelp.IsHotKey(hotKeyHelp.MoveEditGroup.StepMoveR, e))
                {
                    dirKeyHasPres = true;
                    // 先画原先的
                    DrawSelectSet(dotCenter, xScale, yScale, false);
                    xScale *= 2;
                    yScale *= 2;
                    // 画现在的
                    DrawSelectSet(dotCenter, xScale, yScale, false);
                    // A synthesized right press and release. With dirKeyHasPres set, OnMouseDown
                    // only blocks the context menu, and OnMouseUp takes its commit branch, so each
                    // key press is saved at once: scale 1 becomes 2, is written by SaveData, and
                    // is reset to 1.
                    OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0));
                    OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0));
                }
                else if (hotKeyHelp.IsHotKey(hotKeyHelp.MoveEditGroup.StepMoveD, e) || hotKeyHelp.IsHotKey(hotKeyHelp.MoveEditGroup.StepMoveL, e))
                {
                    dirKeyHasPres = true;
                    // 先画原先的
                    DrawSelectSet(dotCenter, xScale, yScale, false);
                    // Down or left steps shrink by half, 1 becoming 0.5, and are committed by the
                    // same synthesized click as the enlarge step.
                    xScale *= 0.5;
                    yScale *= 0.5;
                    // 画现在的
                    DrawSelectSet(dotCenter, xScale, yScale, false);
                    OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0));
                    OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0));
                }
                else if (e.KeyData == Keys.A)
                {
                    // The dialog is seeded with the current center; scales and center change only
                    // if it returns OK.
                    ChangeLineParamForm form = new ChangeLineParamForm(dotCenter);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // Clearing the flag keeps this path separate from the hotkey step, since
                        // SaveData is called directly below instead of through a synthesized
                        // click.
                        dirKeyHasPres = false;
                        DrawSelectSet(dotCenter, xScale, yScale, false);
                        // Dialog values are divided by 100, so a value of 200 gives a scale of 2.
                        xScale = form.ZoomScaleX / 100;
                        yScale = form.ZoomScaleY / 100;
                        dotCenter.X = form.dtCenter.X;
                        dotCenter.Y = form.dtCenter.Y;
                        DrawSelectSet(dotCenter, xScale, yScale, false);
                        SaveData(false);
                    }
                    // Disposed whether or not the user confirmed.
                    form.Dispose();
                }
                else if (hotKeyHelp.IsHotKey(hotKeyHelp.UniversalEditGroup.Cancel, e))
                {
                    // The cancel hotkey drops the session and the selection, as a real right click
                    // does.
                    dirKeyHasPres = false;
                    CancelData();
                    if (operLineTipMessage != null)
                    {
                        operLineTipMessage.Process(MouseButtons.Right);
                    }
                    if (operRegTipMessage != null)
                    {
                        operRegTipMessage.Process(MouseButtons.Right);
                    }
                }
            }
            return ret;
        }



        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Captures the pointer to the map view so the matching release arrives here even if it
            // happens outside the view; isCapture lets OnMouseUp release it once.
            InterAPI.SetCapture(new HandleRef(this, (IntPtr)mapControl.ViewHandle));
            isCapture = true;
            // Reset on every press; the right-button branch below may clear it again for this
            // click.
            allowContextMenu = true;

            // Reuses the cached reference data when present, so all conversions in this press
            // share one coordinate description.
            SRefData srefData = GetRefData();

            if (e.Button == MouseButtons.Left)
            {
                // With a session open, the left press only records where it happened; OnMouseMove
                // measures every drag from this point.
                if (hasSelected)
                {
                    // 文档坐标
                    Dot dotDoc = snapTool.OnMouseDown(sender, e);
                    // 物理坐标
                    Dot dot = CoordinateTran.Mp2Wp(trans, srefData, dotDoc);
                    // Stored as whole numbers: Convert.ToInt32 rounds to the nearest integer,
                    // halves to even, so 12.5 becomes 12 and 13.5 becomes 14.
                    pointDown.X = Convert.ToInt32(dot.X);
                    pointDown.Y = Convert.ToInt32(dot.Y);
                }
                else
                {
                    // Without a selection, the press begins a pick in the inner select tool.
                    selectTool.PostRefresh();
                    selectTool.OnMouseDown(sender, e);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Separates a real right click from the one synthesized by a hotkey step.
                if (!dirKeyHasPres)
                {
                    mapControl.Cursor = Cursors.Default;
                    if (hasSelected)
                    {
                        allowContextMenu = false;
                        // Drawing the current preview and cross again erases them before the
                        // session is dropped.
                        DrawSelectSet(dotCenter, xScale, yScale, true);
                        snapTool.TurnRefresh();
                        snapTool.ResetState();
                        if (operLineTipMessage != null)
                        {
                            operLineTipMessage.Process(MouseButtons.Right);
                        }
                        if (operRegTipMessage != null)
                        {
                            operRegTipMessage.Process(MouseButtons.Right);
                        }
                    }
                    // Runs for every real right click, with or without a session, so it also
                    // resets the cursor and clears any selection.
                    CancelData();
                }
                else
                {
                    // Synthesized click: only the context menu is blocked; OnMouseUp does the
                    // commit.
                    allowContextMenu = false;
                }
            }
            return 0;
        }

        /// <summary>
        /// 鼠标松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Pairs with the capture taken in OnMouseDown.
            if (isCapture)
            {
                InterAPI.ReleaseCapture();
                isCapture = false;
            }
            // Without a session, a left release finishes the pick, which can raise Selected and
            // start a session.
            if (!hasSelected && e.Button == MouseButtons.Left)
            {
                selectTool.OnMouseUp(sender, e);
            }
            else if ((e.Button == MouseButtons.Left && !dirKeyHasPres) || (e.Button == MouseButtons.Right && dirKeyHasPres))
            {
                snapTool.ResetState();
                // A click with no drag leaves both scales at 1, so nothing is erased, saved or
                // recorded.
                if (xScale != 1 || yScale != 1)
                {
                    DrawSelectSet(dotCenter, xScale, yScale, true);
                    SaveData(false);
                    if (operLineTipMessage != null)
                    {
                        operLineTipMessage.Process();
                    }
                    if (operRegTipMessage != null)
                    {
                        operRegTipMessage.Process();
                    }
                }
                // Only the synthesized right release clears the hotkey flag here; SaveData has
                // already cleared it when a save ran.
                if (e.Button == MouseButtons.Right)
                {
                    dirKeyHasPres = false;
                }
                // Snap state is reset once more after any save so the next drag starts with no
                // leftover snap.
                snapTool.TurnRefresh();
                snapTool.ResetState();
            }

            return 0;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Moves matter only inside a session; without one, only left drags are passed on, to
            // the select tool.
            if (hasSelected)
            {
                // Left held: turn the drag into scales or a new center. No button held: update the
                // hover state and cursor.
                if (e.Button == MouseButtons.Left)
                {
                    snapTool.OnMouseMove(sender, e);

                    SRefData srefData = GetRefData();

                    // 点下时的设备坐标转换成图上坐标
                    Dot dotDown = CoordinateTran.Wp2Mp(trans, srefData, pointDown);
                    Dot dotMove = snapTool.OnMouseDown(sender, e);

                    double xTimes = 1;
                    double yTimes = 1;

                    // Signed distances from the center to the press point; the pressed point's new
                    // distance divided by its old one is the scale.
                    double xDis = dotDown.X - dotCenter.X;
                    double yDis = dotDown.Y - dotCenter.Y;

                    switch (mouseState)
                    {
                        case MouseState.RightTopDot:
                            // Example: center X 100, press at 150 (xDis 50), pointer now at 175
                            // gives (175 - 150 + 50) / 50 = 1.5. Dragging past the center makes
                            // the ratio negative.
                            xTimes = Convert.ToDouble(dotMove.X - dotDown.X + xDis) / xDis;
                            yTimes = Convert.ToDouble(dotMove.Y - dotDown.Y + yDis) / yDis;
                            break;
                        case MouseState.RightCenterDot:
                            xTimes = Convert.ToDouble(dotMove.X - dotDown.X + xDis) / xDis;
                            // Side handles scale one axis only, and the other stays 1.
                            yTimes = 1;
                            break;
                        case MouseState.RightBottomDot:
                            xTimes = Convert.ToDouble(dotMove.X - dotDown.X + xDis) / xDis;
                            yTimes = Convert.ToDouble(dotMove.Y - dotDown.Y + yDis) / yDis;
                            break;
                        case MouseState.CenterTopDot:
                            xTimes = 1;
                            // Top and bottom handles scale Y only; the formula is the same for
                            // both because the sign of yDis already marks the side.
                            yTimes = Convert.ToDouble(dotMove.Y - dotDown.Y + yDis) / yDis;
                            break;
                        case MouseState.CenterBottomDot:
                            xTimes = 1;
                            yTimes = Convert.ToDouble(dotMove.Y - dotDown.Y + yDis) / yDis;
                            break;
                        case MouseState.LeftTopDot:
                            xTimes = Convert.ToDouble(dotMove.X - dotDown.X + xDis) / xDis;
                            yTimes = Convert.ToDouble(dotMove.Y - dotDown.Y + yDis) / yDis;
                            break;
                        case MouseState.LeftCenterDot:
                            xTimes = Convert.ToDouble(dotMove.X - dotDown.X + xDis) / xDis;
                            yTimes = 1;
                            break;
                        case MouseState.LeftBottomDot:
                        // Inside the box both axes scale from the press point, so a press near the
                        // center gives a small xDis and yDis, and small moves make large scales.
                        case MouseState.InsideNotCenterEdge:
                            xTimes = Convert.ToDouble(dotMove.X - dotDown.X + xDis) / xDis;
                            yTimes = Convert.ToDouble(dotMove.Y - dotDown.Y + yDis) / yDis;
                            break;
                    }
                    // Erases the old cross, moves the center to the snapped pointer and draws the
                    // cross there. The cached handles are not recomputed, so they stay on the
                    // original box.
                    if (mouseState == MouseState.MoveCenterDot)
                    {
                        DrawCross();
                        dotCenter = dotMove;
                        DrawCross();
                    }
                    // A Default hover state leaves both scales untouched, and so does a center
                    // move.
                    if (mouseState != MouseState.Default && mouseState != MouseState.MoveCenterDot)
                    {
                        // Rejects ratios that are zero, NaN or infinite, which come, for example,
                        // from pressing exactly on the center's X or Y, where xDis or yDis is 0.
                        // NaN and both infinities fail these comparisons. A rejected move leaves
                        // the previous preview as it was.
                        if (xTimes != 0
                            && xTimes < double.MaxValue
                            && xTimes > double.MinValue
                            && yTimes != 0
                            && yTimes < double.MaxValue
                            && yTimes > double.MinValue)
                        {
                            DrawSelectSet(dotCenter, xScale, yScale, false);
                            // The ratio replaces the scale rather than multiplying it, so each
                            // move measures from the geometry as it was when the session started.
                            xScale = xTimes;
                            yScale = yTimes;
                            DrawSelectSet(dotCenter, xScale, yScale, false);
                            // A drag overrides any pending hotkey step, so the next release is
                            // handled as a normal left release.
                            dirKeyHasPres = false;
                        }
                    }
                }
                else
                {
                    snapTool.OnMouseMove(sender, e);
                    // Hover only: SetCursor picks the state that a following left drag will use.
                    mouseState = SetCursor(e);
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                selectTool.OnMouseMove(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // Double clicks are ignored; returning 0 lets other handling go ahead as usual.
            return 0;
        }

        /// <summary>
        /// 鼠标滚轮事件处理
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel input is ignored by this tool.
            return 0;
        }

        /// <summary>
        /// 抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the snap tool reacts to key releases.
            snapTool.OnKeyUp(sender, e);
            return 0;
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public override int OnContextMenu(int X, int Y)
        {
            // Returning 1 cancels the menu for a right click that ended or committed a zoom, and 0
            // lets it open.
            if (!allowContextMenu)
            {
                allowContextMenu = false;
                return 1;
            }
            return 0;
        }

        #endregion

        #region 选择工具的选择事件
        // 选择工具的选择事件
        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // Failed picks are ignored, and the tool stays idle.
            if (e.IsSuccess)
            {
                // A point pick that hit more than one feature is narrowed to a single one, which
                // is then flashed.
                if (e.IsPoint && CommMethods.GetSelectCount(e.SelSet) > 1)
                {
                    MapLayer layer;
                    long outId = -1;
                    if (CommMethods.SingleSelect(e.SelSet, mapControl, true, out layer, out outId))
                    {
                        mapControl.StartFlash(layer, outId, 500, 6, 5);
                    }
                }

                // Reads the count from the map's selection set rather than the event's, so the
                // session follows what is actually selected after the narrowing above.
                hasSelected = CommMethods.GetSelectCount(SelSet) > 0;
                if (hasSelected)
                {
                    if (operLineTipMessage != null)
                    {
                        operLineTipMessage.Process();
                    }
                    if (operRegTipMessage != null)
                    {
                        operRegTipMessage.Process();
                    }
                }
                if (hasSelected)
                {
                    // Starts the session: center at the middle of the box, scales 1, preview
                    // drawn.
                    InitData();
                }
            }
        }
        #endregion

        #region 工具交互事件

        private void ZoomTool_Active(object sender, GISEventArgs e)
        {
            // On activation, flashing ends and picking starts again with a cross cursor.
            mapControl.EndFlash();
            mapControl.Cursor = Cursors.Cross;
            selectTool.Start();
            mapControl.FlashSelectSet();
            // A selection that already exists when the tool is activated starts a session straight
            // away, without a new pick.
            hasSelected = CommMethods.GetSelectCount(SelSet) > 0;
            if (hasSelected)
            {
                InitData();
            }
        }

        private void ZoomTool_Unactive(object sender, GISEventArgs e)
        {
            // When the tool is left, an open session is dropped, which also clears the selection
            // set.
            hasSelected = CommMethods.GetSelectCount(SelSet) > 0;
            if (hasSelected)
            {
                CancelData();
            }
            // Pauses rather than cancels the select tool, so Active can resume it with Start.
            selectTool.Pause();
        }

        private void ZoomTool_Cancel(object sender, GISEventArgs e)
        {
            // Cancelling the tool also cancels any pick in progress before the session is dropped.
            selectTool.Cancel();
            hasSelected = CommMethods.GetSelectCount(SelSet) > 0;
            if (hasSelected)
            {
                CancelData();
            }
            mapControl.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Paired with PostRefresh: the XOR preview is drawn once before a refresh and once after,
        /// so it is taken off the old image and put back on the new one.
        /// </summary>
        private void ZoomTool_PreRefresh(object sender, GISEventArgs e)
        {
            if (hasSelected)
            {
                DrawSelectSet(dotCenter, xScale, yScale, true);
            }
        }

        /// <summary>
        /// Draws the preview again after the refresh, then lets the select tool restore its own
        /// overlay.
        /// </summary>
        private void ZoomTool_PostRefresh(object sender, GISEventArgs e)
        {
            if (hasSelected)
            {
                DrawSelectSet(dotCenter, xScale, yScale, true);
            }

            // Runs even without a session, since a pick may be in progress.
            selectTool.PostRefresh();
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 获取坐标描述
        /// </summary>
        /// <returns></returns>
        private SRefData GetRefData()
        {
            // Cached in srefData until SaveData or CancelData clears it. If there is no active map
            // it stays null and is looked up again on the next call.
            if (srefData == null)
            {
                Map map = this.mapControl.ActiveMap;
                if (map != null)
                {
                    // A map that uses a projection transform supplies that transform; otherwise
                    // its own SRSInfo is used.
                    srefData = map.IsProjTrans ? map.GetProjTrans() : map.SRSInfo;
                }
            }
            return srefData;
        }

        /// <summary>
        /// 画选择集
        /// </summary>
        /// <param name="dt">缩放中心点</param>
        /// <param name="xScale">X方向上的比例</param>
        /// <param name="yScale">Y方向上的比例</param>
        /// <param name="bDrawCross">是否显示中心十字叉</param>
        private void DrawSelectSet(Dot dt, double xScale, double yScale, bool bDrawCross)
        {
            // Does nothing when there is no center, such as after CancelData.
            if (dt != null)
            {
                SRefData srefData = GetRefData();
                bool bComputePrjTran = false;
                if (mapControl.ActiveMap != null)
                {
                    bComputePrjTran = mapControl.ActiveMap.IsProjTrans;
                }

                // Every SetSourceSRef here is matched by ResumeSourceSRef at the end of the block,
                // which returns trans to its earlier state.
                TransParam transParam = OperTransformation.SetSourceSRef(trans, srefData);
                EditXORDraw xor = new EditXORDraw(this.mapControl.Display);
                xor.Begin(IntPtr.Zero);
                // Draws the selected features as they would look after zooming about dt by the
                // given scales.
                xor.ZoomSelectSet(dt.X, dt.Y, xScale, yScale, SelSet, bComputePrjTran, srefData);
                if (bDrawCross)
                {
                    xor.DrawCross(dt, 1, false);
                }
                // 画外框线
                Rect rect = GetSelectSetRect();
                if (rect != null)
                {
                    // The outline is the scaled selection box, so it grows, shrinks or flips with
                    // the preview.
                    rect = CalcRect(rect, dt, xScale, yScale);
                    double mpMinX = 0, mpMinY = 0;
                    double mpMaxX = 0, mpMaxY = 0;
                    // Both corners are converted with MpToLp and then re-sorted, because the
                    // conversion can swap which corner has the smaller coordinate.
                    trans.MpToLp(rect.XMin, rect.YMin, ref mpMinX, ref mpMinY);
                    trans.MpToLp(rect.XMax, rect.YMax, ref mpMaxX, ref mpMaxY);
                    rect = new Rect(mpMinX < mpMaxX ? mpMinX : mpMaxX, mpMinY < mpMaxY ? mpMinY : mpMaxY, mpMinX < mpMaxX ? mpMaxX : mpMinX, mpMinY < mpMaxY ? mpMaxY : mpMinY);
                    xor.SetPen(0, 3);
                    xor.DrawRect(rect, false);
                    xor.DrawZoomHandle(rect, 5);
                }
                // Drawing is finished with EndNoBlt.
                xor.EndNoBlt();
                OperTransformation.ResumeSourceSRef(transParam);
            }
        }
        /// <summary>
        /// 画十字叉
        /// </summary>
        private void DrawCross()
        {
            // Draws only the center cross in the same XOR manner, so OnMouseMove calls it twice
            // around a center change: once to erase and once to draw.
            SRefData srefData = GetRefData();
            TransParam transParam = OperTransformation.SetSourceSRef(trans, srefData);
            EditXORDraw xor = new EditXORDraw(this.mapControl.Display);
            xor.Begin(IntPtr.Zero);
            xor.DrawCross(dotCenter, 1, false);
            xor.EndNoBlt();
            OperTransformation.ResumeSourceSRef(transParam);
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData(bool bExist)
        {
            // 开始记录历史
            mapControl.EditHistory.Start(this.ToString());
            // 保存开发环境
            mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
            // 写入库中
            DataEditOper dataEditOper = new DataEditOper(SelSet, mapControl.EditHistory);
            // Runs between EditHistory.Start and End, so the zoom about dotCenter with the current
            // scales is recorded as one history step.
            dataEditOper.Zoom(dotCenter, xScale, yScale, true, trans);
            // 历史结束
            mapControl.EditHistory.End();
            //广播数据改变的消息
            if (DataChanged != null)
            {
                // Listeners are told after the history step is closed.
                DataChanged(this, EventArgs.Empty);
            }
            mapControl.EndFlash();

            // Handle points, scales and the hotkey flag are reset so the next drag measures from
            // the newly saved geometry; the next read recomputes each handle from the new box.
            this.rightTopDot = null;
            this.rightCenterDot = null;
            this.rightBottomDot = null;
            this.leftTopDot = null;
            this.leftCenterDot = null;
            this.leftBottomDot = null;
            this.centerTopDot = null;
            this.centerBottomDot = null;
            xScale = 1;
            yScale = 1;
            dirKeyHasPres = false;

            // 如果是自由缩放 需要清空选集
            if (bExist)
            {
                // Ends the session and clears the selection; every call in this class passes
                // false, which keeps the selection for further zooming.
                hasSelected = false;
                SelSet.Clear();
                dotCenter = null;
                this.mapControl.Cursor = MyCursors.Cross;
            }
            // The reference data is read again on next use, so a change to the map's projection
            // setting is picked up.
            this.srefData = null;
            this.mapControl.TryRefresh();
        }

        /// <summary>
        /// 取消操作编辑
        /// </summary>
        private void CancelData()
        {
            // The selection set is cleared, and the map refreshed, only when a session is open and
            // something is still selected.
            if (hasSelected)
            {
                if (CommMethods.GetSelectCount(SelSet) > 0)
                {
                    hasSelected = false;
                    SelSet.Clear();
                    mapControl.TryRefresh();
                }
            }

            // The reset below runs whether or not anything was cleared.
            hasSelected = false;
            this.rightTopDot = null;
            this.rightCenterDot = null;
            this.rightBottomDot = null;
            this.leftTopDot = null;
            this.leftCenterDot = null;
            this.leftBottomDot = null;
            this.centerTopDot = null;
            this.centerBottomDot = null;
            xScale = 1;
            yScale = 1;
            this.srefData = null;
            this.dotCenter = null;
            this.mapControl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns the input rectangle unchanged when either the rectangle or the center is null.
        /// </summary>
        private Rect CalcRect(Rect rect, Dot dt, double xScale, double yScale)
        {
            Rect rectTemp = rect;
            if (rect != null && dt != null)
            {
                double left = rect.XMin;
                double bottom = rect.YMin;
                double right = rect.XMax;
                double top = rect.YMax;

                // Two opposite corners are zoomed about dt.
                GisMath.ZoomDot(ref left, ref bottom, dt.X, dt.Y, xScale, yScale);
                GisMath.ZoomDot(ref right, ref top, dt.X, dt.Y, xScale, yScale);
                // The corners are re-sorted into min and max, since a negative scale can move the
                // left corner past the right one.
                rectTemp = new Rect(left < right ? left : right, bottom < top ? bottom : top, left < right ? right : left, bottom < top ? top : bottom);
            }
            return rectTemp;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Works out the selection box in map coordinates, taking the projection transform into
            // account when the map uses one.
            this.mapControl.Cursor = Cursors.Default;
            // 获取坐标描述
            SRefData srefData = GetRefData();
            bool bComputePrjTran = false;
            if (mapControl.ActiveMap != null)
            {
                bComputePrjTran = mapControl.ActiveMap.IsProjTrans;
            }

            DataEditOper dataEditOper = new DataEditOper(SelSet, mapControl.EditHistory);
            Rect rect = dataEditOper.GetRect(bComputePrjTran, srefData);
            if (rect != null)
            {
                double dCenterX = (rect.XMin + rect.XMax) / 2;
                double dCenterY = (rect.YMin + rect.YMax) / 2;

                // The center is the middle of the box: X 0..10 and Y 0..4 give (5, 2). If the box
                // is null, the center and scales are left as they were and nothing is drawn.
                dotCenter = new Dot(dCenterX, dCenterY);
                xScale = yScale = 1;
                DrawSelectSet(dotCenter, xScale, yScale, true);
            }
        }

        /// <summary>
        /// 根据鼠标当前位置设置鼠标状态
        /// </summary>
        /// <param name="e">事件</param>
        private MouseState SetCursor(MouseEventArgs e)
        {
            // 获取坐标描述
            SRefData srefData = GetRefData();

            // All tests compare positions after Wp2Dp and Mp2Dp, with a tolerance of under 3 units
            // between the pointer and each handle.
            Dot dotPiont = CoordinateTran.Wp2Dp(trans, srefData, e.Location);

            // Handles are tested in a fixed order, and the first one within range wins, so
            // overlapping handles on a tiny box go to the earlier one in this list.
            Dot rightTopPoint = CoordinateTran.Mp2Dp(trans, srefData, RightTopDot);
            Dot leftBottomPoint = CoordinateTran.Mp2Dp(trans, srefData, LeftBottomDot);
            // 在右上角
            if (GisMath.DistanceOf2Pnt(dotPiont.X, dotPiont.Y, rightTopPoint.X, rightTopPoint.Y) < 3)
            {
                mapControl.Cursor = Cursors.SizeNESW;
                return MouseState.RightTopDot;
            }
            // 在右中
            Dot rightCenterPoint = CoordinateTran.Mp2Dp(trans, srefData, RightCenterDot);
            if (GisMath.DistanceOf2Pnt(dotPiont.X, dotPiont.Y, rightCenterPoint.X, rightCenterPoint.Y) < 3)
            {
                mapControl.Cursor = Cursors.SizeWE;
                return MouseState.RightCenterDot;
            }
            // 在右下角
            Dot rightBottomPoint = CoordinateTran.Mp2Dp(trans, srefData, RightBottomDot);
            if (GisMath.DistanceOf2Pnt(dotPiont.X, dotPiont.Y, rightBottomPoint.X, rightBottomPoint.Y) < 3)
            {
                mapControl.Cursor = Cursors.SizeNWSE;
                return MouseState.RightBottomDot;
            }
            // 在左上角
            Dot leftTopPoint = CoordinateTran.Mp2Dp(trans, srefData, LeftTopDot);
            if (GisMath.DistanceOf2Pnt(dotPiont.X, dotPiont.Y, leftTopPoint.X, leftTopPoint.Y) < 3)
            {
                mapControl.Cursor = Cursors.SizeNWSE;
                return MouseState.LeftTopDot;
            }
            // 在左中
            Dot leftCenterPoint = CoordinateTran.Mp2Dp(trans, srefData, LeftCenterDot);
            if (GisMath.DistanceOf2Pnt(dotPiont.X, dotPiont.Y, leftCenterPoint.X, leftCenterPoint.Y) < 3)
            {
                mapControl.Cursor = Cursors.SizeWE;
                return MouseState.LeftCenterDot;
            }
            // 在左下角
            Dot leftbottomPoint = CoordinateTran.Mp2Dp(trans, srefData, LeftBottomDot);
            if (GisMath.DistanceOf2Pnt(dotPiont.X, dotPiont.Y, leftbottomPoint.X, leftbottomPoint.Y) < 3)
            {
                mapControl.Cursor = Cursors.SizeNESW;
                return MouseState.LeftBottomDot;
            }
            // 在上中
            Dot centerTopPoint = CoordinateTran.Mp2Dp(trans, srefData, CenterTopDot);
            if (GisMath.DistanceOf2Pnt(dotPiont.X, dotPiont.Y, centerTopPoint.X, centerTopPoint.Y) < 3)
            {
                mapControl.Cursor = Cursors.SizeNS;
                return MouseState.CenterTopDot;
            }
            // 在下中
            Dot centerbottomPoint = CoordinateTran.Mp2Dp(trans, srefData, CenterBottomDot);
            if (GisMath.DistanceOf2Pnt(dotPiont.X, dotPiont.Y, centerbottomPoint.X, centerbottomPoint.Y) < 3)
            {
                mapControl.Cursor = Cursors.SizeNS;
                return MouseState.CenterBottomDot;
            }
            // 在中心点
            Dot dotCenter = CoordinateTran.Mp2Dp(trans, srefData, this.dotCenter);
            // The center is tested after all eight handles, so a handle lying on the center takes
            // priority.
            if (GisMath.DistanceOf2Pnt(dotPiont.X, dotPiont.Y, dotCenter.X, dotCenter.Y) < 3)
            {
                mapControl.Cursor = MyCursors.MoveDot;
                return MouseState.MoveCenterDot;
            }
            // 内部非中心边界点
            if (dotPiont.X > leftBottomPoint.X
                && dotPiont.Y > leftBottomPoint.Y
                && dotPiont.X < rightTopPoint.X
                && dotPiont.Y < rightTopPoint.Y)
            {
                // Counts as inside only when the pointer's X and Y lie strictly between those of
                // the converted left-bottom and right-top corners.
                mapControl.Cursor = MyCursors.MapMove3;
                return MouseState.InsideNotCenterEdge;
            }

            // Anything else is Default, and a drag from there changes nothing.
            mapControl.Cursor = Cursors.Default;
            return MouseState.Default;
        }

        /// <summary>
        /// 获取选择集的外包矩形
        /// </summary>
        /// <returns>矩形</returns>
        private Rect GetSelectSetRect()
        {
            // 获取坐标描述
            SRefData srefData = GetRefData();
            // Not cached: every handle getter and every DrawSelectSet call works the box out again
            // from the current selection set.
            bool bComputePrjTran = false;
            if (mapControl.ActiveMap != null)
            {
                bComputePrjTran = mapControl.ActiveMap.IsProjTrans;
            }

            DataEditOper dataEditOper = new DataEditOper(SelSet, mapControl.EditHistory);
            Rect rect = dataEditOper.GetRect(bComputePrjTran, srefData);
            return rect;
        }
        #endregion
    }
}
