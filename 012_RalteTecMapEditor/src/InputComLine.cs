/*
 * Implements an interactive tool that draws one polyline out of several sketch parts and saves it
 * as a single multi-segment line feature on the first editable line layer. Mouse, key and
 * popup-menu events go to the current interaction tool (iaTool). When a typed angle or length is
 * pending, the cursor position is first moved onto the constrained ray. Some menu items instead
 * push ready-built circle, arc or ellipse parts. Each part is kept as a Lin_Node on skNodeStack,
 * and the flags isFirstPntFlg, isPartFinished and isFinished decide whether the next left click
 * continues a part, starts a new part or starts a whole new line. Finishing merges the dots of all
 * parts into one sketch node, converts them to layer coordinates and saves them inside one
 * edit-history transaction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;

using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.PlugUtility;

using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 交互输入绘制组合线
    /// </summary>
    public class InputComLine : SketchTool
    {
        /// <summary>
        /// The interaction tool that currently receives forwarded events. CreateIATool replaces it
        /// each time a new part starts and also stores it in that part's Lin_Node, so
        /// GetCurrentNode and GetIANode can find the part's sketch node by comparing tool
        /// references.
        /// </summary>
        private IABasTool iaTool = null;                                       //可以绘制多种线类型的交互绘制工具
        private MapControl mapControl = null;                                  //控件对象
        /// <summary>
        /// Radius handed to SetDaoAngleRadius, both on the top part in SetAngle and on the merged
        /// node in SaveNode. It is only changed through SetAngle.
        /// </summary>
        private double angle = 0;                                              //倒角半径
        /// <summary>
        /// Direction in degrees used by the angle-constrained mouse path. The absolute-direction
        /// item sets it directly; the relative-direction item sets it to the last segment's
        /// direction plus the typed offset.
        /// </summary>
        private double angleInput = 0;                                         //输入的角度值
        /// <summary>
        /// Distance in map units that the length-constrained mouse path keeps between the last
        /// vertex and the next one.
        /// </summary>
        private double lengthInput = 0;                                        //输入的长度值
        /// <summary>
        /// Chamfer on/off state, applied together with angle to the top part and to the merged node
        /// on save.
        /// </summary>
        private bool isAngle = false;                                          //是否需要倒角
        private bool isCancel = false;                                         //是否撤消了输入
        /// <summary>
        /// Set when a left click or a partial finish has been reported to the tip message. It is
        /// cleared when the cancel hot key or the cancel item resets the tip message with a
        /// right-button event.
        /// </summary>
        private bool hasClicked = false;                                       //是否已经单击过鼠标
        /// <summary>
        /// At most one of this and lengthOrNot is true at a time, because every item that sets one
        /// clears the other. While either is set, OnKeyDown swallows all keys and the mouse
        /// handlers rewrite the cursor position. The next left click consumes the flag.
        /// </summary>
        private bool angleOrNot = false;                                       //是否需要输入角度
        /// <summary>
        /// Length constraint flag. It works like angleOrNot, but the mouse handlers keep the
        /// cursor's direction and fix the distance to lengthInput.
        /// </summary>
        private bool lengthOrNot = false;                                      //是否需要输入长度
        /// <summary>
        /// True once a line has been saved or cancelled. While it is true, the next CreateIATool
        /// call discards every stored part before building a new one.
        /// </summary>
        private bool isFinished = true;                                        //采集是否完成
        /// <summary>
        /// True when the next left click must build a fresh interaction tool, either at the start
        /// of a line or after a part was finished or sealed.
        /// </summary>
        private bool isFirstPntFlg = true;                                     //是否首点输入
        /// <summary>
        /// Tells OnFinishClick whether the open part must be finished before saving.
        /// </summary>
        private bool isPartFinished = true;                                    //分部采集是否完成
        /// <summary>
        /// While true, mouse events and key releases are not forwarded to the interaction tool, so
        /// clicks used on the popup do not add vertices.
        /// </summary>
        private bool isMenuOpened = false;                                     //右键菜单是否已经打开
        private bool isRightButtonDown = false;                                //输入视图的右键是否被按下
        /// <summary>
        /// Last cursor position in window pixels, recorded on every mouse move. The accurate-input
        /// hot key and the coordinate dialogs use it as their default location.
        /// </summary>
        private System.Drawing.Point pointMove;                                //鼠标记录
        /// <summary>
        /// One entry per part, pushed in drawing order, so the top is the newest part. Enumerating
        /// a Stack runs from top to bottom, so every foreach over it visits parts newest first.
        /// </summary>
        private Stack<Lin_Node> skNodeStack = new Stack<Lin_Node>();           //保存每次绘制的草图对象集合
        /// <summary>
        /// Projection used for window/map conversions. When the constructor receives null, it falls
        /// back to the map control's own transformation.
        /// </summary>
        private Transformation transformation = null;                          //投影转换
        /// <summary>
        /// Kind of part that CreateIATool builds next. It starts as Random and is switched by the
        /// random-line and smooth-line items.
        /// </summary>
        private LinType linType;                                               //需要绘制的线类型
        private LineTipMessage tipMessage = null;                              //绘制线状地物的提示消息处理类

        /// <summary>
        /// Owns every popup item. CreateMenu binds it to the map control through its Form property.
        /// </summary>
        private BarManager barManager = new BarManager();                      //菜单绘制
        /// <summary>
        /// Popup shown by OnContextMenu. Its items are the fields below, all created and linked in
        /// CreateMenu.
        /// </summary>
        private PopupMenu popupMenu = null;
        private BarButtonItem finishBItem = null;
        private BarButtonItem partFinishBItem = null;
        private BarButtonItem cancelBItem = null;
        private BarSubItem angleSItem = null;
        private BarButtonItem absAngleBItem = null;
        private BarButtonItem relAngleBItem = null;
        private BarButtonItem lengthBItem = null;
        private BarSubItem angleLengthSItem = null;
        private BarButtonItem absAngleLengthBItem = null;
        private BarButtonItem relAngleLengthBItem = null;
        private BarButtonItem analyCircleBItem = null;
        private BarButtonItem tanTraBItem = null;
        private BarButtonItem analyEllipBItem = null;
        private BarButtonItem inputAbsCooPnt = null;
        private BarButtonItem inputRelCoPnt = null;
        private BarButtonItem undoPnt = null;
        private BarButtonItem cloBroLin = null;
        private BarCheckItem radomBItem = null;
        private BarCheckItem bezierBItem = null;
        private BarButtonItem quitBItem = null;
        #region 构造函数和属性

        /// <summary>
        /// mapControl must be assigned before CreateMenu, because CreateMenu sets barManager.Form
        /// to it. No interaction tool is created here; that happens on activation or on the first
        /// left click.
        /// </summary>
        public InputComLine(MapControl control, Transformation transformation)
            : base(control)
        {
            mapControl = control;
            this.transformation = transformation;
            if (this.transformation == null && mapControl != null)
            {
                this.transformation = mapControl.Transformation;
            }

            CreateMenu();

            linType = LinType.Random;

            // The base tool's lifecycle events are routed to the handlers in the private-methods
            // region, which pause, cancel or refresh the interaction tool.
            Active += new ToolEventHandler(InputComLine_Active);
            Unactive += new ToolEventHandler(InputComLine_Unactive);
            Cancel += new ToolEventHandler(InputComLine_Cancel);
            PreRefresh += new ToolEventHandler(InputComLine_PreRefresh);
            PostRefresh += new ToolEventHandler(InputComLine_PostRefresh);

            // The tip message is created for the control and processed once with no button before
            // any click arrives.
            tipMessage = new LineTipMessage(14, control);
            tipMessage.Process();
        }

        /// <summary>
        /// 子工具类型
        /// </summary>
        public override int SubType
        {
            get
            {
                return 0;
            }

        }
        #endregion

        #region 响应右键菜单

        /// <summary>
        /// The popup opens only while a line is being drawn, that is, not finished and not
        /// cancelled. In that case the method returns 1. Otherwise nothing is shown and it returns
        /// 0. The click position is relative to the control and is converted to screen coordinates
        /// for the popup.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (isFinished == false && isCancel == false)
            {
                popupMenu.ShowPopup(barManager, mapControl.PointToScreen(new System.Drawing.Point(X, Y)));
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 键盘消息处理

        /// <summary>
        /// 键盘按键响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // While an angle or length constraint is pending, every key is ignored and is not even
            // passed on to the interaction tool.
            int res = 0;

            if (angleOrNot == true || lengthOrNot == true)
            {
                return res;
            }

            // Keys are matched against the control's hot-key table. At most one branch below runs,
            // and afterwards the key is still forwarded to the interaction tool.
            HotKeyHelp help = new HotKeyHelp(mapControl.HotKeyManage);
            if (help.IsHotKey(help.InputEditGroup.AccurateInput, e))
            {
                // Accurate input: the last cursor pixel is converted to map coordinates so the
                // location dialog opens prefilled with that position.
                RalteTec.GeoMap.MapLayer curLayer = GetAcitveLayer(EditLayerType.Line);
                double curX = 0;
                double curY = 0;
                CoordinateTran.WpToMp(transformation, curLayer, pointMove.X, pointMove.Y, ref curX, ref curY);
                InputLocationForm form = new InputLocationForm(curX, curY);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    RalteTec.GeoObjects.Geometry.Dot inputDot = new RalteTec.GeoObjects.Geometry.Dot(form.X, form.Y);
                    inputDot = CoordinateTran.Mp2Wp(transformation, curLayer, inputDot);
                    // Replays a click at the typed point, converted back to pixels. Because of the
                    // early return above, the replay always takes the plain path of OnMouseDown,
                    // which also creates a new tool if this is the first point of a part.
                    OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)inputDot.X, (int)inputDot.Y, 120));
                    OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)inputDot.X, (int)inputDot.Y, 120));

                    List<Dots3D> dots = null;
                    NodeType nodeType = NodeType.NODE_3DLINE;
                    // The replayed click stored a pixel-rounded vertex. That vertex is deleted,
                    // using the last index of the last dot list, and the exact typed map
                    // coordinates are appended in its place.
                    GetIANode(iaTool).GetDots(out dots, out nodeType);
                    if (dots != null && dots.Count > 0)
                    {
                        int index = dots[dots.Count - 1].Count - 1;
                        GetIANode(iaTool).DeleteDot(index, index);
                    }
                    RalteTec.GeoObjects.Geometry.Dot dot = new RalteTec.GeoObjects.Geometry.Dot(form.X, form.Y);
                    GetIANode(iaTool).AppendDot(new Dot3D(dot.X, dot.Y, 0));
                }
            }
            else if (help.IsHotKey(help.InputEditGroup.Cancel, e))
            {
                // Cancel hot key: discards every part. If a click had been reported, the tip
                // message is reset with a right-button event.
                OnCancelClick();
                if (hasClicked == true)
                {
                    if (tipMessage != null)
                    {
                        tipMessage.Process(MouseButtons.Right);
                        hasClicked = false;
                    }
                }
            }
            else if (help.IsHotKey(help.InputEditGroup.Exit, e))
            {
                // Exit hot key: discards every part and detaches this tool from the control.
                OnCancelClick();
                mapControl.SetBasTool(null);
                mapControl.Cursor = Cursors.Default;
            }
            else if (help.IsHotKey(help.InputEditGroup.AlterParam, e))
            {
                // Opens the default graphic-parameter editor for polylines.
                EditDefGraphParam.ShowGraphParam(mapControl, GeomType.GeomPolyline, true);
            }
            else if (help.IsHotKey(help.InputEditGroup.Seal, e) && iaTool != null)
            {
                // Seal hot key: closes the current part by replaying a click on its first vertex.
                // Only Random or Bezier parts qualify, and only when they have more than two dots
                // in their first list and are not already closed. For example, dots A, B, C
                // qualify, while A, B do not.
                RalteTec.GeoMap.MapLayer curLayer = GetAcitveLayer(EditLayerType.Line);
                if (skNodeStack != null && skNodeStack.Count > 0)
                {
                    Lin_Node node = GetCurrentNode();
                    if (node.skNode != null && (node.linType == LinType.Random || node.linType == LinType.Bezier))
                    {
                        List<Dots3D> dots = null;
                        NodeType nodeType = NodeType.NODE_3DLINE;
                        node.skNode.GetDots(out dots, out nodeType);
                        if (dots.Count > 0 && dots[0].Count > 2 && !CommMethods.CloseLine(node.skNode))
                        {
                            // The part is popped while the click is replayed and pushed back
                            // afterwards, so the stack keeps the same order.
                            node = skNodeStack.Pop();
                            Dot3D d3 = dots[0].GetItem(0);
                            RalteTec.GeoObjects.Geometry.Dot inputDot = new RalteTec.GeoObjects.Geometry.Dot(d3.X, d3.Y);
                            inputDot = CoordinateTran.Mp2Wp(transformation, curLayer, inputDot);  
                            
                            //设置闭合时不吸附
                            bool oldState = false;
                            // Snapping is switched off so the replayed click lands exactly on the
                            // first vertex's pixel instead of being pulled to a nearby feature.
                            CommMethods.EnableSnaptor(mapControl, false, out oldState);
                            
                            // A move, down and up sequence replays a complete click at the first
                            // vertex's window position.
                            iaTool.OnMouseMove(mapControl, new MouseEventArgs(MouseButtons.None, 1, Convert.ToInt32(inputDot.X), Convert.ToInt32(inputDot.Y), 120));
                            iaTool.OnMouseDown(mapControl, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(inputDot.X), Convert.ToInt32(inputDot.Y), 120));
                            iaTool.OnMouseUp(mapControl, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(inputDot.X), Convert.ToInt32(inputDot.Y), 120));
                            CommMethods.ReSetLastDot(node.skNode);

                            // Restores whatever snap state was in effect before sealing.
                            CommMethods.EnableSnaptor(mapControl, oldState, out oldState);

                            skNodeStack.Push(node);
                            // After sealing, the part counts as finished and its tool is paused,
                            // so the next left click builds a new part.
                            OnPartFinish();
                            iaTool.Pause();
                        }
                    }
                }
            }
            else if (help.IsHotKey(help.InputEditGroup.Finish, e))
            {
                OnFinishClick();
            }
            else if (help.IsHotKey(help.InputEditGroup.FinishAndQuit, e))
            {
                OnFinishClick();
                mapControl.SetBasTool(null);
                mapControl.Cursor = Cursors.Default;
            }
            // Runs after the hot-key handling, so the interaction tool also sees hot keys. Its
            // return value becomes this method's result, and the result is 0 when no tool exists.
            if (iaTool != null)
            {
                res = iaTool.OnKeyDown(sender, new KeyEventArgs(e.KeyData));
            }
            return res;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Key releases reach the tool only while the popup is closed.
            if (!isMenuOpened && iaTool != null)
            {
                return iaTool.OnKeyUp(sender, e);
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 鼠标消息处理

        /// <summary>
        /// 鼠标双击按钮响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // Double clicks are not handled and return 0.
            return 0;
        }

        /// <summary>
        /// 鼠标按下响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Every mouse down records whether the right button was pressed. Left clicks then take
            // one of three forwarding modes: plain, angle-constrained or length-constrained.
            int res = 0;
            isRightButtonDown = e.Button == MouseButtons.Right ? true : false;
            if (e.Button == MouseButtons.Left)
            {
                mapControl.Cursor = Cursors.Cross;

                // This is checked before the flags below are reset. As a result, CreateIATool
                // still sees isFinished from the previous line and discards old parts only when
                // that line was saved or cancelled.
                if (isFirstPntFlg)
                {
                    CreateIATool();
                }

                RalteTec.GeoMap.MapLayer curLayer = GetAcitveLayer(EditLayerType.Line);
                //将状态执行
                isFinished = false;
                isPartFinished = false;
                isCancel = false;
                isFirstPntFlg = false;

                if (!isMenuOpened && iaTool != null)
                {
                    if (lengthOrNot == false)
                    {
                        if (angleOrNot == false)
                        {
                            // Plain mode: the click reaches the tool unchanged, with snapping as
                            // configured.
                            res = iaTool.OnMouseDown(sender, e);
                        }
                        else
                        {
                            //设置不吸附
                            bool oldState = SetSnaptor(false);

                            // Start of the ray: the last vertex in the first dot list of the
                            // current part. The cursor pixel is converted to map coordinates, and
                            // a failed conversion falls back to the origin.
                            Dot3D beginDot = GetLastNode();
                            RalteTec.GeoObjects.Geometry.Dot inputDot = CoordinateTran.Wp2Mp(mapControl.Transformation, (MapLayer)null, e.X, e.Y);
                            if (inputDot == null)
                            {
                                inputDot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                            }
                            // The cursor keeps its X, and Y becomes y0 + (x - x0)·tan(angle).
                            // Whole angles with (a - 90) % 180 == 0, such as 90, 270 or -90, have
                            // no finite tangent, so X is pinned to the last vertex instead.
                            // Example: last vertex (10,5), angle 45, cursor x = 14 gives (14,9).
                            if ((int)angleInput == angleInput && ((int)angleInput - 90) % 180 == 0)
                            {
                                inputDot.X = beginDot.X;
                            }
                            else
                            {
                                inputDot.Y = beginDot.Y + ((inputDot.X - beginDot.X) * Math.Tan(angleInput * Math.PI / 180));
                            }
                            // The constrained map point is sent to the tool as integer pixels.
                            // ReSetLastNode then overwrites the stored vertex with the unrounded
                            // map point, so pixel truncation does not move it. The constraint
                            // applies to this one click only.
                            RalteTec.GeoObjects.Geometry.Dot dot = CoordinateTran.Mp2Wp(mapControl.Transformation, (MapLayer)null, inputDot);
                            if (dot == null)
                            {
                                dot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                            }
                            MouseEventArgs mouseEventArgs = new MouseEventArgs(MouseButtons.Left, 1, (int)dot.X, (int)dot.Y, 120);
                            res = iaTool.OnMouseDown(sender, mouseEventArgs);
                            ReSetLastNode(inputDot);
                            angleOrNot = false;

                            SetSnaptor(oldState);

                            // Both temporary dots are disposed here; the stored vertex is a
                            // separate Dot3D built in ReSetLastNode.
                            dot.Dispose();
                            inputDot.Dispose();
                        }
                    }
                    else
                    {
                        //设置不吸附
                        bool oldState = SetSnaptor(false);
                            
                        // Length mode keeps the cursor's direction from the last vertex but places
                        // the point exactly lengthInput away from it.
                        Dot3D beginDot = GetLastNode();
                        RalteTec.GeoObjects.Geometry.Dot inputDot = CoordinateTran.Wp2Mp(mapControl.Transformation, (MapLayer)null, e.X, e.Y);
                        if (inputDot == null)
                        {
                            inputDot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                        }
                        // Atan only covers -π/2 to π/2, so π is added when the cursor lies left of
                        // the last vertex, which restores the full direction. Example: last (0,0),
                        // cursor (-3,4), length 10: atan(4/-3) = -0.927, plus π gives 2.214, so
                        // the point is (-6,8).
                        if (beginDot.X != inputDot.X)
                        {
                            double angle = Math.Atan((inputDot.Y - beginDot.Y) / (inputDot.X - beginDot.X));
                            if (inputDot.X < beginDot.X)
                            {
                                angle += Math.PI;
                            }
                            inputDot.X = beginDot.X + (lengthInput * Math.Cos(angle));
                            inputDot.Y = beginDot.Y + (lengthInput * Math.Sin(angle));
                            RalteTec.GeoObjects.Geometry.Dot dot = CoordinateTran.Mp2Wp(mapControl.Transformation, (MapLayer)null, inputDot);
                            if (dot == null)
                            {
                                dot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                            }
                            MouseEventArgs mouseEventArgs = new MouseEventArgs(MouseButtons.Left, 1, (int)dot.X, (int)dot.Y, 120);
                            res = iaTool.OnMouseDown(sender, mouseEventArgs);
                            // As in the angle path, the stored vertex is replaced by the exact map
                            // point, and the constraint is consumed.
                            ReSetLastNode(inputDot);
                            lengthOrNot = false;
                            dot.Dispose();
                        }
                        else
                        {
                            // A vertical cursor offset would divide by zero, so X is pinned and Y
                            // moves lengthInput toward the cursor. When the cursor sits exactly on
                            // the last vertex, that vertex is repeated.
                            inputDot.X = beginDot.X;
                            if (beginDot.Y > inputDot.Y)
                            {
                                inputDot.Y = beginDot.Y - lengthInput;
                            }
                            else if (beginDot.Y < inputDot.Y)
                            {
                                inputDot.Y = beginDot.Y + lengthInput;
                            }
                            else
                            {
                                inputDot.Y = beginDot.Y;
                            }
                            RalteTec.GeoObjects.Geometry.Dot dot = CoordinateTran.Mp2Wp(mapControl.Transformation, (MapLayer)null, inputDot);
                            if (dot == null)
                            {
                                dot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                            }
                            MouseEventArgs mouseEventArgs = new MouseEventArgs(MouseButtons.Left, 1, (int)dot.X, (int)dot.Y, 120);
                            res = iaTool.OnMouseDown(sender, mouseEventArgs);
                            ReSetLastNode(inputDot);
                            lengthOrNot = false;
                            dot.Dispose();
                        }

                        // Snapping is restored after either branch, so the constrained click
                        // itself was never snapped.
                        SetSnaptor(oldState);
                        inputDot.Dispose();
                    }
                }

                // Every left click advances the tip message and sets hasClicked, even when the
                // popup was open or no tool existed and nothing was forwarded.
                if (tipMessage != null)
                {
                    tipMessage.Process(e.Button);
                    hasClicked = true;
                }
            }
            else if (!isMenuOpened && iaTool != null)
            {
                // Other buttons, including the right button, are forwarded unchanged whenever the
                // popup is closed.
                res = iaTool.OnMouseDown(sender, e);
            }

            return res;
        }

        /// <summary>
        /// 更新当前鼠标位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int res = 0;
            // Stored before anything else so the coordinate dialogs and the accurate-input key can
            // use the latest cursor position.
            pointMove = e.Location;

            if (!isMenuOpened && iaTool != null)
            {
                if (lengthOrNot == false)
                {
                    if (angleOrNot == false)
                    {
                        // Without a constraint, the move goes straight to the tool for its
                        // rubber-band preview.
                        res = iaTool.OnMouseMove(sender, e);
                    }
                    else
                    {
                        //设置不吸附
                        bool oldState = SetSnaptor(false);

                        Dot3D beginDot = GetLastNode();
                        RalteTec.GeoObjects.Geometry.Dot inputDot = CoordinateTran.Wp2Mp(mapControl.Transformation, (MapLayer)null, e.X, e.Y);
                        if (inputDot == null)
                        {
                            inputDot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                        }
                        // Same projection as the angle-constrained click, recomputed on every move
                        // so the preview slides along the ray. The flag stays set and no stored
                        // vertex changes.
                        if ((int)angleInput == angleInput && ((int)angleInput - 90) % 180 == 0)
                        {
                            inputDot.X = beginDot.X;
                        }
                        else
                        {
                            inputDot.Y = beginDot.Y + ((inputDot.X - beginDot.X) * Math.Tan(angleInput * Math.PI / 180));
                        }
                        RalteTec.GeoObjects.Geometry.Dot dot = CoordinateTran.Mp2Wp(mapControl.Transformation, (MapLayer)null, inputDot);
                        if (dot == null)
                        {
                            dot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                        }
                        // Synthetic move with no button, so the tool only updates its preview to
                        // the constrained point.
                        MouseEventArgs mouseEventArgs = new MouseEventArgs(MouseButtons.None, 0, (int)dot.X, (int)dot.Y, 0);
                        res = iaTool.OnMouseMove(sender, mouseEventArgs);

                        SetSnaptor(oldState);
                        dot.Dispose();
                        inputDot.Dispose();
                    }
                }
                else
                {
                    //设置不吸附
                    bool oldState = SetSnaptor(false);

                    Dot3D beginDot = GetLastNode();
                    RalteTec.GeoObjects.Geometry.Dot inputDot = CoordinateTran.Wp2Mp(mapControl.Transformation, (MapLayer)null, e.X, e.Y);
                    if (inputDot == null)
                    {
                        inputDot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                    }
                    // Same length projection as the click path, used here only for the preview, so
                    // the rubber band always has length lengthInput.
                    if (beginDot.X != inputDot.X)
                    {
                        double angle = Math.Atan((inputDot.Y - beginDot.Y) / (inputDot.X - beginDot.X));
                        if (inputDot.X < beginDot.X)
                        {
                            angle += Math.PI;
                        }
                        inputDot.X = beginDot.X + (lengthInput * Math.Cos(angle));
                        inputDot.Y = beginDot.Y + (lengthInput * Math.Sin(angle));
                        RalteTec.GeoObjects.Geometry.Dot dot = CoordinateTran.Mp2Wp(mapControl.Transformation, (MapLayer)null, inputDot);
                        if (dot == null)
                        {
                            dot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                        }
                        MouseEventArgs mouseEventArgs = new MouseEventArgs(MouseButtons.None, 0, (int)dot.X, (int)dot.Y, 0);
                        res = iaTool.OnMouseMove(sender, mouseEventArgs);
                        dot.Dispose();
                    }
                    else
                    {
                        inputDot.X = beginDot.X;
                        if (beginDot.Y > inputDot.Y)
                        {
                            inputDot.Y = beginDot.Y - lengthInput;
                        }
                        else if (beginDot.Y < inputDot.Y)
                        {
                            inputDot.Y = beginDot.Y + lengthInput;
                        }
                        else
                        {
                            inputDot.Y = beginDot.Y;
                        }
                        RalteTec.GeoObjects.Geometry.Dot dot = CoordinateTran.Mp2Wp(mapControl.Transformation, (MapLayer)null, inputDot);
                        if (dot == null)
                        {
                            dot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                        }
                        MouseEventArgs mouseEventArgs = new MouseEventArgs(MouseButtons.None, 0, (int)dot.X, (int)dot.Y, 0);
                        res = iaTool.OnMouseMove(sender, mouseEventArgs);
                        dot.Dispose();
                    }

                    SetSnaptor(oldState);
                    inputDot.Dispose();
                }
            }
            return res;
        }

        /// <summary>
        /// 鼠标弹起响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int res = 0;
            if (!isMenuOpened && iaTool != null)
            {
                // Releases are forwarded unchanged. Any constraint was already applied on the
                // press, so the tool gets the real cursor position here.
                res = iaTool.OnMouseUp(sender, e);
            }
            return res;
        }

        /// <summary>
        /// 鼠标滚轮响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel is not handled and returns 0.
            return 0;
        }

        #endregion

        #region 图形变换接口方法

        /// <summary>
        /// 移动
        /// </summary>
        /// <param name="x">水平偏移值(单位:屏幕像素)</param>
        /// <param name="y">垂直偏移值(单位:屏幕像素)</param>
        /// <returns>成功true，失败false</returns>
        public override bool Move(int x, int y)
        {
            // Moving the sketch is not implemented; the method returns false whatever the offsets.
            return false;
        }

        /// <summary>
        /// 旋转
        /// </summary>
        /// <param name="x">旋转中心屏幕坐标X</param>
        /// <param name="y">旋转中心屏幕坐标Y</param>
        /// <param name="angle">旋转角度(单位:弧度)</param>
        /// <returns>成功true，失败false</returns>
        public override bool Rotate(int x, int y, double angle)
        {
            // Rotation is not implemented; the method returns false whatever the centre or angle.
            return false;
        }

        /// <summary>
        /// 缩放
        /// </summary>
        /// <param name="scale">缩放比例</param>
        /// <returns>成功true，失败false</returns>
        public override bool Zoom(double scale)
        {
            // Zooming is not implemented; the method returns false whatever the scale.
            return false;
        }
        #endregion

        #region 更改交互绘制参数

        /// <summary>
        /// 设置绘制对象倒角相关参数
        /// </summary>
        /// <param name="isAngle"></param>
        /// <param name="angle"></param>
        public void SetAngle(bool isAngle, double angle)
        {
            // The values are stored for SaveNode and applied at once only to the top part. Lower
            // parts are not updated, but the merged node gets these values on save.
            this.isAngle = isAngle;
            this.angle = angle;
            if (skNodeStack != null && skNodeStack.Count > 0)
            {
                Lin_Node node = skNodeStack.Peek();
                if (node.skNode != null)
                {
                    node.skNode.SetDaoAngleState(this.isAngle);
                    node.skNode.SetDaoAngleRadius(this.angle);
                }
            }
        }

        /// <summary>
        /// 设置实体属性信息内容
        /// </summary>
        /// <param name="gInfo">实体属性(包括内部代码、符号ID等缺省信息)</param>
        public void SetGeoInfo(RalteTec.GeoObjects.Info.GeomInfo gInfo)
        {
            // A null argument is ignored. Otherwise the current default object info is read
            // together with its attribute record, and gInfo is stored as the new default paired
            // with that same record, so only the geometry info changes.
            if (gInfo != null)
            {
                RalteTec.GeoObjects.Info.LinInfo linInfo = new RalteTec.GeoObjects.Info.LinInfo();
                RalteTec.GeoObjects.Att.Record record = new RalteTec.GeoObjects.Att.Record();
                RalteTec.GeoObjects.Info.GeomInfo defInfo = linInfo;
                mapControl.GisEnvironment.GetDefObjInfo(ref defInfo, ref record);
                mapControl.GisEnvironment.SetDefObjInfo(gInfo, record);
            }
        }
        #endregion

        #region 私有方法
        //工具激活后的处理
        private void InputComLine_Active(object sender, ToolEventArgs e)
        {
            // A tool is built only when none exists or no part is stored. Reactivating in the
            // middle of a line therefore resumes with the existing tool and parts.
            mapControl.Cursor = Cursors.Cross;
            if (iaTool == null || skNodeStack.Count <= 0)
            {
                CreateIATool();
            }
        }

        //工具设置为为非激活后的处理
        private void InputComLine_Unactive(object sender, ToolEventArgs e)
        {
            mapControl.Cursor = Cursors.Default;

            if (iaTool != null)
            {
                // Deactivation pauses rather than cancels, so the stored parts survive until the
                // tool is active again.
                iaTool.Pause();
            }
        }

        //交互过程中取消绘制过程
        private void InputComLine_Cancel(object sender, ToolEventArgs e)
        {
            // Cancels the current tool and every stored part's tool, clears each part's dots,
            // removes its sketch node from the sketch list and empties the stack. Unlike
            // OnCancelClick, it leaves the state flags untouched.
            if (iaTool != null)
                iaTool.Cancel();
            foreach (Lin_Node node in skNodeStack)
            {
                if (node.iaTool != null)
                {
                    node.iaTool.Cancel();
                }
                if (node.skNode != null)
                {
                    node.skNode.ClearDots();
                    SketchList.DeleteNode(node.skNode);
                }
            }
            skNodeStack.Clear();
        }

        /// <summary>
        /// Nothing needs to happen before a refresh.
        /// </summary>
        private void InputComLine_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        //刷新之后对交互工具作相应的处理
        private void InputComLine_PostRefresh(object sender, ToolEventArgs e)
        {
            if (iaTool != null)
            {
                // After the map repaints, the tool redraws its temporary graphics.
                iaTool.PostRefresh();
            }
        }

        //创建交互绘制工具
        private void CreateIATool()
        {
            // When the previous line is finished or cancelled, every old part is discarded first.
            // Otherwise the new part is stacked on top of the existing ones and later saved into
            // the same line.
            if (isFinished)
            {
                foreach (Lin_Node node in skNodeStack)
                {
                    if (node.iaTool != null)
                    {
                        node.iaTool.Cancel();
                    }
                    if (node.skNode != null)
                    {
                        node.skNode.ClearDots();
                        SketchList.DeleteNode(node.skNode);
                    }
                }
                skNodeStack.Clear();
            }

            SketchNode skNode = null;
            NodeType gn = NodeType.NODE_3DLINE;
            // The edit parameters supply the reduce rate passed to the smooth-line tool and set on
            // every new sketch node.
            EditDefParam param = new EditDefParam();
            mapControl.GisEnvironment.GetEditParam(ref param);

            // Each LinType pairs a sketch node of matching node type with the matching interaction
            // tool. With no sketch list the node is null but the tool is still constructed. A
            // LinType not listed here leaves skNode null and iaTool unchanged.
            switch (linType)
            {
                case LinType.Rectangle:
                    gn = NodeType.NODE_3DPOLYGON;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IARect(mapControl, skNode, false, true, transformation, SketchList, true);
                    break;
                case LinType.CircleCenter:
                    gn = NodeType.NODE_3DCIRCLE;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IACircle(mapControl, skNode, false, true, transformation, SketchList, true);
                    break;
                case LinType.Bezier:
                    gn = NodeType.NODE_3DLINE;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IASmoothLine(mapControl, skNode, true, param.ReduceRate, transformation, SketchList, true);
                    break;
                case LinType.Random:
                    gn = NodeType.NODE_3DLINE;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IALine(mapControl, skNode, true, transformation, SketchList, true);
                    break;
                case LinType.ArcCenter:
                    gn = NodeType.NODE_3DARC;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IAArc(mapControl, skNode, true, transformation, SketchList, true);
                    break;
                case LinType.Ellipse:
                    gn = NodeType.NODE_3DELLIPSE;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IAEllipse(mapControl, skNode, false, true, transformation, SketchList, true);
                    break;
                case LinType.Paralle:
                    gn = NodeType.NODE_3DLINE;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IAParallelogram(mapControl, skNode, false, true, transformation, SketchList, true);
                    break;
                case LinType.ArcThreePnt:
                    gn = NodeType.NODE_3DTHREEDOTARC;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IAThreeDotArc(mapControl, skNode, true, transformation, SketchList, true);
                    break;
                case LinType.InscribedCircle:
                    gn = NodeType.NODE_3DINSCRIBEDCIRCLE;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IAThreeDotCircleIn(mapControl, skNode, true, true, transformation, SketchList, true);
                    break;
                case LinType.CircumCircle:
                    gn = NodeType.NODE_3DCIRCUMCIRCLE;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IAThreeDotCircleOut(mapControl, skNode, true, true, transformation, SketchList, true);
                    break;
                case LinType.VerLine:
                    gn = NodeType.NODE_3DLINE;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IAVerticalLine(mapControl, skNode, true, transformation, SketchList, true);
                    break;
                case LinType.VertRectangle:
                    gn = NodeType.NODE_3DLINE;
                    skNode = SketchList == null ? null : SketchList.CreateNode(gn);
                    iaTool = new IAVerticIntsectRect(mapControl, skNode, true, transformation, SketchList, true);
                    break;
            }

            if (skNode != null)
            {
                skNode.SetReduceRate(param.ReduceRate);
            }

            // Only parts that have a sketch node are stacked, so GetCurrentNode finds no entry for
            // a tool built without one.
            if (skNode != null)
            {
                Lin_Node node = new Lin_Node();
                node.skNode = skNode;
                node.linType = linType;
                node.iaTool = iaTool;
                skNodeStack.Push(node);
            }

            if (iaTool != null)
            {
                // Selection flashing is stopped while the tool starts and resumed afterwards.
                mapControl.EndFlash();
                iaTool.Start();
                mapControl.FlashSelectSet();
            }
        }

        //草图对象数据入库
        private void SaveNode()
        {
            // If the sketch list, control, edit history or active map is missing, or there is no
            // editable line layer, nothing is saved and every part and flag stays as it was.
            if (SketchList != null && mapControl != null && mapControl.EditHistory != null && mapControl.ActiveMap != null)
            {
                RalteTec.GeoMap.MapLayer curLayer = GetAcitveLayer(EditLayerType.Line);
                if (curLayer != null)
                {
                    List<List<Dot3D>> dotsList = new List<List<Dot3D>>();
                    // Each part's tool is restarted and sent a right-button release at (0,0). Then
                    // the part's discretized dots are read, and only its first dot list is copied.
                    // A part without dots contributes an empty list. Stack enumeration makes
                    // dotsList run newest part first.
                    foreach (Lin_Node node in skNodeStack)
                    {
                        if (node.iaTool != null)
                        {
                            node.iaTool.Start();
                            node.iaTool.OnMouseUp(mapControl, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));
                        }
                        NodeType nodetype = NodeType.NODE_3DLINE;
                        List<Dot3D> dots = new List<Dot3D>();
                        List<Dots3D> list = new List<Dots3D>();
                        node.skNode.GetDiscretizationDots(out list, out nodetype);
                        if (list != null && list.Count > 0 && list[0].Count > 0)
                        {
                            for (int i = 0; i < list[0].Count; i++)
                            {
                                dots.Add(list[0].GetItem(i));
                            }
                        }
                        dotsList.Add(dots);
                    }

                    // After the dots are copied, every part is cancelled and removed from the
                    // sketch list, so only the merged node remains.
                    foreach (Lin_Node node in skNodeStack)
                    {
                        if (node.iaTool != null)
                        {
                            node.iaTool.Cancel();
                        }
                        if (node.skNode != null)
                        {
                            node.skNode.ClearDots();
                            SketchList.DeleteNode(node.skNode);
                        }
                    }
                    skNodeStack.Clear();

                    // The parts are merged into one new line node, with a segment break between
                    // consecutive parts but none after the last. With three parts, A, B and C, the
                    // node holds A, break, B, break, C.
                    int count = 0;
                    SketchNode newNode = SketchList.CreateNode(NodeType.NODE_3DLINE);
                    foreach (List<Dot3D> dots in dotsList)
                    {
                        count++;
                        newNode.AppendDots(dots);
                        if (dotsList.Count != count)
                        {
                            newNode.AppendSegment();
                        }
                    }

                    newNode.SetDaoAngleState(isAngle);
                    newNode.SetDaoAngleRadius(angle);

                    // The edit-history transaction is named after this tool. Every change until
                    // End forms one undoable step.
                    mapControl.EditHistory.Start(this.ToString());
                    mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                    // The default line info and attribute record are used for the new feature. The
                    // merged dots are converted to layer coordinates before SaveTo, which reports
                    // the ids of the features it created.
                    RalteTec.GeoObjects.Info.LinInfo gInfo = new RalteTec.GeoObjects.Info.LinInfo();
                    RalteTec.GeoObjects.Att.Record record = new RalteTec.GeoObjects.Att.Record();
                    RalteTec.GeoObjects.Info.GeomInfo defInfo = gInfo;
                    mapControl.GisEnvironment.GetDefObjInfo(ref defInfo, ref record);
                    ConvertCoord(transformation, curLayer, newNode);
                    long[] retIds;
                    SketchList.SaveTo(curLayer, gInfo, record, out retIds);
                    // The temporary merged node is cleared and removed from the sketch list right
                    // after saving.
                    newNode.ClearDots();
                    SketchList.DeleteNode(newNode);
                    newNode = null;

                    //绘制返回的ID数组
                    if (mapControl.TryRefresh() <= 0 && retIds != null)
                    {
                        TransParam tranParam = OperTransformation.SetSourceSRef(transformation, curLayer);
                        foreach (long id in retIds)
                        {
                            EditXORDraw.DrawElem(mapControl.Display, curLayer, id, EditDrawMode.DrawSelected, true);
                        }
                        OperTransformation.ResumeSourceSRef(tranParam);
                        //绘制结束过后的清理工作
                        if (iaTool != null)
                        {
                            iaTool.PostRefresh();
                        }
                    }

                    // The transaction closes, and the flags are set so the next left click starts
                    // a new line. The property editor then opens for the returned ids.
                    mapControl.EditHistory.End();
                    isFirstPntFlg = true;
                    isPartFinished = false;
                    isFinished = true;
                    CommMethods.EditProperty(mapControl, curLayer, retIds);
                }
            }
        }

        private void OnFinishClick()
        {
            // An open part is finished before saving, so every stored part becomes part of the
            // saved line.
            if (!isPartFinished)
            {
                OnPartFinish();
                if (!isPartFinished)
                {
                    return;
                }
            }
            SaveNode();
        }

        private void OnCancelClick()
        {
            // Discards every part in the same way as the Cancel event, then resets the flags. The
            // next left click starts a new line, and isCancel keeps the popup from showing until
            // that click.
            foreach (Lin_Node node in skNodeStack)
            {
                if (node.iaTool != null)
                {
                    node.iaTool.Cancel();
                }
                if (node.skNode != null)
                {
                    node.skNode.ClearDots();
                    SketchList.DeleteNode(node.skNode);
                }
            }
            skNodeStack.Clear();
            isFirstPntFlg = true;
            isPartFinished = false;
            isFinished = true;
            isCancel = true;
            mapControl.Cursor = Cursors.Default;
        }

        private void OnPartFinish()
        {
            // Only the flags change here. Callers pause the tool themselves, and the next left
            // click builds a new part on top of the stored ones.
            isFirstPntFlg = true;
            isPartFinished = true;
        }

        //获取当前活动的数据层
        private RalteTec.GeoMap.MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            // Returns the first layer of the given type that the active map reports as editable
            // and selectable. The result is null when the control, the map or any such layer is
            // missing.
            RalteTec.GeoMap.MapLayer layer = null;
            Map map = null;
            if (mapControl != null)
            {
                map = mapControl.ActiveMap;
                if (map != null)
                {
                    List<RalteTec.GeoMap.MapLayer> layers = map.GetEditLayer(dataType, SelectLayerControl.SelectableLayer);
                    if (layers != null && layers.Count > 0)
                    {
                        layer = layers[0];
                    }
                }
            }
            return layer;
        }

        private SketchNode GetIANode(RalteTec.GISControl.IATool.IABasTool tool)
        {
            // Linear search over the stack for the part whose tool is the given tool, by
            // reference. The result is null for a null tool, an empty stack or no match.
            SketchNode iaNode = null;
            if (tool != null && skNodeStack.Count > 0)
            {
                foreach (Lin_Node node in skNodeStack)
                {
                    if (node.iaTool == tool)
                    {
                        iaNode = node.skNode;
                        break;
                    }
                }
            }
            return iaNode;
        }

        //转换草图点串屏幕坐标为工程坐标
        private void ConvertCoord(Transformation tran, RalteTec.GeoMap.MapLayer layer, SketchNode skNode)
        {
            // Rewrites the node's dots in place: they are read as 2D lists, the node is cleared,
            // and each dot is converted from map to layer coordinates with z = 0. Each list is
            // appended followed by a segment break. Dots whose conversion returns null are
            // dropped, and nothing changes when an argument is null or GetDots returns false.
            if (tran != null && layer != null && skNode != null)
            {
                List<Dots> dots = null;
                NodeType type = NodeType.NODE_INVALID;
                if (skNode.GetDots(out dots, out type) && dots != null)
                {
                    skNode.ClearDots();
                    foreach (Dots ds in dots)
                    {
                        Dots3D dsn = new Dots3D();
                        for (int j = 0; j < ds.Count; j++)
                        {
                            Dot dot = ds.GetItem(j);
                            dot = CoordinateTran.Mp2Lp(tran, layer, dot);
                            if (dot != null)
                            {
                                dsn.Append(dot.X, dot.Y, 0);
                            }
                        }
                        skNode.AppendDots(dsn);
                        skNode.AppendSegment();
                    }
                }
            }
        }

        //获取当前对象的最后一个点
        private Dot3D GetLastNode()
        {
            // Last dot of the current part's first dot list. The result is null when no part owns
            // iaTool or the list is empty.
            Dot3D dot = null;
            if (skNodeStack != null)
            {
                Lin_Node node = GetCurrentNode();
                if (node.skNode != null)
                {
                    List<Dots3D> dots = new List<Dots3D>();
                    NodeType type = NodeType.NODE_3DLINE;
                    node.skNode.GetDots(out dots, out type);
                    if (dots != null && dots.Count > 0)
                    {
                        int index = dots[0].Count - 1;
                        if (index >= 0)
                        {
                            dot = dots[0].GetItem(index);
                        }
                    }
                }
            }
            return dot;
        }

        private Dot3D GetSecondLastNode()
        {
            // Second-to-last dot of the current part's first dot list, or null when that list has
            // fewer than two dots. Together with GetLastNode it gives the direction of the last
            // segment.
            Dot3D dot = null;
            if (skNodeStack != null)
            {
                Lin_Node node = GetCurrentNode();
                if (node.skNode != null)
                {
                    List<Dots3D> dots = new List<Dots3D>();
                    NodeType type = NodeType.NODE_3DLINE;
                    node.skNode.GetDots(out dots, out type);
                    if (dots != null && dots.Count > 0)
                    {
                        int index = dots[0].Count - 2;
                        if (index >= 0)
                        {
                            dot = dots[0].GetItem(index);
                        }
                    }
                }
            }
            return dot;
        }

        //获取当前对象
        private Lin_Node GetCurrentNode()
        {
            // Lin_Node is a struct, so this returns a copy. The copy shares the sketch node and
            // tool references, but assigning its fields does not change the stack entry. When
            // iaTool is null or no entry owns it, an all-null node is returned, which is why
            // callers test skNode.
            Lin_Node node = new Lin_Node();
            if (iaTool != null)
            {
                foreach (Lin_Node nd in skNodeStack)
                {
                    if (nd.iaTool == iaTool)
                    {
                        node = nd;
                        break;
                    }
                }
            }
            return node;
        }

        //重置对象最后一个点
        private void ReSetLastNode(RalteTec.GeoObjects.Geometry.Dot dot)
        {
            // Counts the dots across all lists, disposing each list object after counting it. It
            // then deletes the dot at the last overall index and appends the given point with z =
            // 0. Example: lists of 3 and 2 dots give 5, so index 4 is replaced. A null dot or an
            // empty node changes nothing.
            if (dot != null)
            {
                Lin_Node node = GetCurrentNode();
                if (node.skNode != null)
                {
                    List<Dots> list = new List<Dots>();
                    NodeType type = NodeType.NODE_3DLINE;
                    node.skNode.GetDots(out list, out type);
                    if (list != null && list.Count > 0)
                    {
                        int count = 0;
                        foreach (Dots dots in list)
                        {
                            if (dots != null)
                            {
                                count += dots.Count;
                                dots.Dispose();
                            }
                        }
                        list.Clear();
                        if (count > 0)
                        {
                            node.skNode.DeleteDot(count - 1, count - 1);
                            Dot3D dot3 = new Dot3D(dot.X, dot.Y, 0);
                            node.skNode.AppendDot(dot3);
                            dot3.Dispose();
                        }
                    }
                }
            }
        }

        //设置吸附状态
        private bool SetSnaptor(bool snap)
        {
            // Writes the snap-enable flag and returns the previous value, which callers pass back
            // to restore it. If reading the snap parameters fails, false is returned and the flag
            // is written onto a default-constructed parameter set.
            bool oldSnapState = false;
            if (mapControl != null)
            {
                RalteTec.GeoMap.EditUtility.GisEnvironment env = mapControl.GisEnvironment;
                if (env != null)
                {
                    SnapDefParam param = new SnapDefParam();
                    if (env.GetSnapParam(ref param))
                    {
                        oldSnapState = param.EnableSnaptor;
                    }
                    param.EnableSnaptor = snap;
                    env.SetSnapParam(param);
                }
            }
            return oldSnapState;
        }
        #endregion

        #region 菜单初始化
        /// <summary>
        /// All items are registered on barManager and then linked into the popup in display order.
        /// A link created with true starts a new group. The direction and direction-length items
        /// are submenus, each holding an absolute and a relative entry, and every clickable item
        /// shares OnContextMenu_Click.
        /// </summary>
        private void CreateMenu()
        {
            //菜单对象
            popupMenu = new PopupMenu();

            //菜单项
            finishBItem = new BarButtonItem();
            partFinishBItem = new BarButtonItem();
            cancelBItem = new BarButtonItem();
            angleSItem = new BarSubItem();
            absAngleBItem = new BarButtonItem();
            relAngleBItem = new BarButtonItem();
            lengthBItem = new BarButtonItem();
            angleLengthSItem = new BarSubItem();
            absAngleLengthBItem = new BarButtonItem();
            relAngleLengthBItem = new BarButtonItem();
            analyCircleBItem = new BarButtonItem();
            tanTraBItem = new BarButtonItem();
            analyEllipBItem = new BarButtonItem();
            inputAbsCooPnt = new BarButtonItem();
            inputRelCoPnt = new BarButtonItem();
            undoPnt = new BarButtonItem();
            cloBroLin = new BarButtonItem();
            radomBItem = new BarCheckItem();
            bezierBItem = new BarCheckItem();
            quitBItem = new BarButtonItem();

            barManager.BeginInit();
            barManager.Form = mapControl;
            barManager.Items.AddRange(new BarItem[]{finishBItem,
                partFinishBItem,
                cancelBItem,
                angleSItem,
                absAngleBItem,
                relAngleBItem,
                lengthBItem,
                angleLengthSItem,
                absAngleLengthBItem,
                relAngleLengthBItem,
                analyCircleBItem,
                tanTraBItem,
                analyEllipBItem,
                inputAbsCooPnt,
                inputRelCoPnt,
                undoPnt,
                cloBroLin,
                radomBItem,
                bezierBItem,
                quitBItem});
            //将BarManager与右键菜单进行连接
            popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]{new LinkPersistInfo(finishBItem, false),
                new LinkPersistInfo(partFinishBItem, false),
                new LinkPersistInfo(cancelBItem, false),
                new LinkPersistInfo(angleSItem, true),
                new LinkPersistInfo(lengthBItem, false),
                new LinkPersistInfo(angleLengthSItem, false),
                new LinkPersistInfo(analyCircleBItem, true),
                new LinkPersistInfo(tanTraBItem, false),
                new LinkPersistInfo(analyEllipBItem, false),
                new LinkPersistInfo(inputAbsCooPnt, false),
                new LinkPersistInfo(inputRelCoPnt, false),
                new LinkPersistInfo(undoPnt, true),
                new LinkPersistInfo(cloBroLin, false),
                new LinkPersistInfo(radomBItem, true),
                new LinkPersistInfo(bezierBItem, false),
                new LinkPersistInfo(quitBItem, true)});
            popupMenu.Manager = barManager;

            popupMenu.Name = "menu";
            // These three events keep isMenuOpened in step with the popup, so clicks used on the
            // menu are not forwarded as drawing input.
            popupMenu.CloseUp += new EventHandler(popupMenu_CloseUp);       //弹出菜单的释放响应函数
            popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(popupMenu_BeforePopup);
            popupMenu.Popup += new EventHandler(popupMenu_Popup);

            finishBItem.Name = "finishMItem";
            finishBItem.Width = 22;
            // The ampersand marks F as the menu mnemonic; the same pattern is used for P, X, Z and
            // Q below.
            finishBItem.Caption = Resources.String_Finish + "(&F)";
            finishBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            partFinishBItem.Name = "partFinishMItem";
            partFinishBItem.Width = 22;
            partFinishBItem.Caption = Resources.String_PartialFinish + "(&P)";
            partFinishBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            cancelBItem.Name = "cancelMItem";
            cancelBItem.Width = 22;
            cancelBItem.Caption = Resources.String_Cancel + "(&X)";
            cancelBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            angleSItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(absAngleBItem), new LinkPersistInfo(relAngleBItem) });
            angleSItem.Name = "angleMItem";
            angleSItem.Width = 22;
            angleSItem.Caption = Resources.String_Direction;

            absAngleBItem.Name = "absAngleMItem";
            absAngleBItem.Width = 22;
            absAngleBItem.Caption = Resources.String_AbsoluteDirection;
            absAngleBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            relAngleBItem.Name = "relAngleMItem";
            relAngleBItem.Width = 22;
            relAngleBItem.Caption = Resources.String_RelativeDirection;
            relAngleBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            lengthBItem.Name = "lengthMItem";
            lengthBItem.Width = 22;
            lengthBItem.Caption = Resources.String_Length;
            lengthBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            angleLengthSItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(absAngleLengthBItem), new LinkPersistInfo(relAngleLengthBItem) });
            angleLengthSItem.Name = "angleLengthMItem";
            angleLengthSItem.Width = 22;
            angleLengthSItem.Caption = Resources.String_DirectionLength;

            absAngleLengthBItem.Name = "absAngleLengthMItem";
            absAngleLengthBItem.Width = 22;
            absAngleLengthBItem.Caption = Resources.String_AbsoluteDirectionLength;
            absAngleLengthBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            relAngleLengthBItem.Name = "relAngleLengthMItem";
            relAngleLengthBItem.Width = 22;
            relAngleLengthBItem.Caption = Resources.String_RelativeDirectionLength;
            relAngleLengthBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            analyCircleBItem.Name = "analyCircleMItem";
            analyCircleBItem.Width = 22;
            analyCircleBItem.Caption = Resources.String_AnalyticCircle;
            analyCircleBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            tanTraBItem.Name = "tanTraMItem";
            tanTraBItem.Width = 22;
            tanTraBItem.Caption = Resources.String_TangentArc;
            tanTraBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            analyEllipBItem.Name = "analyEllipMItem";
            analyEllipBItem.Width = 22;
            analyEllipBItem.Caption = Resources.String_AnalyticEllipse;
            analyEllipBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            inputAbsCooPnt.Name = "inputAbsCooPnt";
            inputAbsCooPnt.Width = 22;
            inputAbsCooPnt.Caption = Resources.String_InputAbsoluteCoordinatePoint;
            inputAbsCooPnt.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            inputRelCoPnt.Name = "inputRelCoPnt";
            inputRelCoPnt.Width = 22;
            inputRelCoPnt.Caption = Resources.String_InputRelativeCoordinatePoint;
            inputRelCoPnt.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            undoPnt.Name = "undoPnt";
            undoPnt.Width = 22;
            // The caption shows F9, the same key that the undo handler sends to the interaction
            // tool.
            undoPnt.Caption = Resources.String_RetreatPoint + "(F9)";
            undoPnt.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            cloBroLin.Name = "cloBroLin";
            cloBroLin.Width = 22;
            cloBroLin.Caption = Resources.String_CloseBrokenLine + "(&Z)";
            cloBroLin.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            // Checked at start to match the Random line type set in the constructor; the two check
            // items are toggled by hand in the click handler.
            radomBItem.Checked = true;
            radomBItem.Name = "radomMItem";
            radomBItem.Width = 22;
            radomBItem.Caption = Resources.String_RandomLin;
            radomBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            bezierBItem.Name = "bezierMItem";
            bezierBItem.Width = 22;
            bezierBItem.Caption = Resources.String_SmoothLine;
            bezierBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            quitBItem.Name = "quitMItem";
            quitBItem.Width = 22;
            quitBItem.Caption = Resources.String_Exit + "(&Q)";
            quitBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

            barManager.EndInit();
        }

        //弹出菜单的打开响应函数
        private void popupMenu_Popup(object sender, EventArgs e)
        {
            // Set on both BeforePopup and Popup, so input is blocked from the moment the menu
            // starts to open.
            isMenuOpened = true;
        }

        private void popupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            isMenuOpened = true;
        }

        private void popupMenu_CloseUp(object sender, EventArgs e)
        {
            // Closing the menu lets mouse and key events reach the tool again.
            isMenuOpened = false;
        }

        private void OnContextMenu_Click(object sender, EventArgs e)
        {
            // Dispatches on the clicked item's reference. Every branch ends with one TryRefresh
            // call, even when a dialog was cancelled.
            ItemClickEventArgs args = e as ItemClickEventArgs;
            if (args != null)
            {
                if (args.Item == finishBItem)
                {
                    // Finish: saves all parts, clears any pending constraint, resets the tip
                    // message and immediately builds a tool for the next line, so drawing can go
                    // on without reselecting the tool.
                    OnFinishClick();
                    angleOrNot = false;
                    lengthOrNot = false;

                    if (tipMessage != null)
                    {
                        tipMessage.Process(MouseButtons.Right);
                    }

                    CreateIATool();
                }
                else if (args.Item == partFinishBItem && iaTool != null)
                {
                    // Partial finish: the current tool is paused, and the next left click builds a
                    // new part that is saved with the same line.
                    OnPartFinish();
                    iaTool.Pause();
                    angleOrNot = false;
                    lengthOrNot = false;
                    if (tipMessage != null)
                    {
                        tipMessage.Process(MouseButtons.Right);
                        hasClicked = true;
                    }
                }
                else if (args.Item == cancelBItem)
                {
                    // Cancel: discards every part, then starts the current tool object again so
                    // the next click begins a fresh line.
                    OnCancelClick();
                    angleOrNot = false;
                    lengthOrNot = false;
                    if (tipMessage != null)
                    {
                        tipMessage.Process(MouseButtons.Right);
                        hasClicked = false;
                    }

                    if (iaTool != null)
                    {
                        iaTool.Start();
                    }
                }
                else if (args.Item == absAngleBItem)
                {
                    // The typed degrees apply to the next click only, as an absolute direction
                    // measured from the X axis.
                    string caption = Resources.String_AbsoluteDirectionAngle;
                    AbsAngLenForm form = new AbsAngLenForm(caption, true);
                    if (DialogResult.OK == form.ShowDialog())
                    {
                        angleOrNot = true;
                        angleInput = form.Value;
                        lengthOrNot = false;
                    }
                }
                else if (args.Item == relAngleBItem)
                {
                    // A relative direction needs a last segment, so the item does nothing while
                    // the current part's first list has fewer than two dots.
                    Lin_Node node = GetCurrentNode();
                    if (node.skNode != null)
                    {
                        List<Dots3D> dots = new List<Dots3D>();
                        NodeType type = NodeType.NODE_3DLINE;
                        node.skNode.GetDots(out dots, out type);
                        if (dots != null && dots.Count > 0 && dots[0].Count < 2)
                        {
                            return;
                        }
                    }

                    string caption = Resources.String_RelativeDirectionAngle;
                    AbsAngLenForm form = new AbsAngLenForm(caption, true);
                    if (DialogResult.OK == form.ShowDialog())
                    {
                        Dot3D dot1 = GetSecondLastNode();
                        Dot3D dot2 = GetLastNode();
                        // The base direction is the last segment's angle in degrees. Example:
                        // segment (0,0) to (10,10) with offset 30 gives 45 + 30 = 75. A vertical
                        // segment gives 90 going up and 270 going down, and coincident dots give
                        // the offset alone.
                        if (dot1.X != dot2.X)
                        {
                            angleInput = Math.Atan((dot2.Y - dot1.Y) / (dot2.X - dot1.X)) * 180 / Math.PI + form.Value;
                        }
                        else
                        {
                            if (dot2.Y > dot1.Y)
                            {
                                angleInput = 90 + form.Value;
                            }
                            else if (dot2.Y < dot1.Y)
                            {
                                angleInput = 270 + form.Value;
                            }
                            else
                            {
                                angleInput = form.Value;
                            }
                        }
                        angleOrNot = true;
                        lengthOrNot = false;
                    }
                }
                else if (args.Item == lengthBItem)
                {
                    string caption = Resources.String_InputLength;
                    AbsAngLenForm form = new AbsAngLenForm(caption);
                    if (DialogResult.OK == form.ShowDialog())
                    {
                        angleOrNot = false;
                        lengthOrNot = true;
                        // Length mode replaces any pending angle. The typed value is a map-unit
                        // distance for the next click.
                        lengthInput = form.Value;
                    }
                }
                else if (args.Item == absAngleLengthBItem)
                {
                    string caption = Resources.String_AbsoluteDirectionAngleLength;
                    AngleLengthForm form = new AngleLengthForm(caption);
                    if (DialogResult.OK == form.ShowDialog())     //如果正确输入了用户指定的角度和长度
                    {
                        angleOrNot = false;
                        lengthOrNot = false;
                        // The new vertex is computed directly from the last vertex: x0 + L·cosθ,
                        // y0 + L·sinθ. Example: last vertex (100,50), 30 degrees, length 20 gives
                        // (117.32,60). The vertex is appended to the top part without passing a
                        // click through the tool.
                        double angle = form.AngleInput * Math.PI / 180;
                        double x = GetLastNode().X;
                        double y = GetLastNode().Y;
                        x += Math.Cos(angle) * form.LengthInput;
                        y += Math.Sin(angle) * form.LengthInput;
                        RalteTec.GeoObjects.Geometry.Dot tempDot = new RalteTec.GeoObjects.Geometry.Dot(x, y);
                        if (skNodeStack != null && skNodeStack.Count > 0)
                        {
                            Lin_Node node = skNodeStack.Peek();
                            if (node.skNode != null)
                            {
                                skNodeStack.Peek().skNode.AppendDot(new Dot3D(tempDot.X, tempDot.Y, 0));
                                iaTool.PostRefresh();
                            }
                        }
                        tempDot.Dispose();
                    }
                }
                else if (args.Item == relAngleLengthBItem)
                {
                    Lin_Node node = GetCurrentNode();
                    if (node.skNode != null)
                    {
                        List<Dots3D> dots = new List<Dots3D>();
                        NodeType type = NodeType.NODE_3DLINE;
                        node.skNode.GetDots(out dots, out type);
                        if (dots != null && dots.Count > 0 && dots[0].Count < 2)
                        {
                            return;
                        }
                    }

                    string caption = Resources.String_RelativeDirectionAngleLength;
                    AngleLengthForm form = new AngleLengthForm(caption);
                    if (DialogResult.OK == form.ShowDialog())     //如果正确输入了用户指定的角度和长度
                    {
                        angleOrNot = false;
                        lengthOrNot = false;
                        Dot3D dot1 = GetSecondLastNode();
                        Dot3D dot2 = GetLastNode();
                        double angle1 = 0;
                        // A vertical reference segment gets +PI/2 going up or -PI/2 going down as its
                        // base angle, and coincident dots give 0.
                        if (dot1.X == dot2.X)
                        {
                            if (dot1.Y < dot2.Y)
                            {
                                angle1 = Math.PI / 2;
                            }
                            if (dot1.Y > dot2.Y)
                            {
                                angle1 = -Math.PI / 2;
                            }
                        }
                        else
                        {
                            // Otherwise the base angle comes from atan of the last segment's
                            // slope. The typed angle is added in radians, and the point is placed
                            // LengthInput from the last vertex. Example: segment (0,0) to (10,0),
                            // 90 degrees, length 5 gives (10,5).
                            angle1 = Math.Atan((dot2.Y - dot1.Y) / (dot2.X - dot1.X));
                        }
                        double angle = form.AngleInput * Math.PI / 180 + angle1;
                        double x = dot2.X;
                        double y = dot2.Y;
                        x += Math.Cos(angle) * form.LengthInput;
                        y += Math.Sin(angle) * form.LengthInput;
                        RalteTec.GeoObjects.Geometry.Dot tempDot = new RalteTec.GeoObjects.Geometry.Dot(x, y);
                        if (skNodeStack != null && skNodeStack.Count > 0)
                        {
                            if (skNodeStack.Peek().skNode != null)
                            {
                                // As in the absolute case, the vertex goes straight onto the top
                                // part's sketch node, and the tool only redraws.
                                skNodeStack.Peek().skNode.AppendDot(new Dot3D(tempDot.X, tempDot.Y, 0));
                                iaTool.PostRefresh();
                            }
                        }
                        tempDot.Dispose();
                    }
                }
                else if (args.Item == analyCircleBItem)
                {
                    double center_x, center_y;
                    // The circle dialog opens with the last vertex as its suggested centre.
                    Dot3D lastDot = GetLastNode();
                    center_x = lastDot.X;
                    center_y = lastDot.Y;
                    InputCircleCenterForm form = new InputCircleCenterForm(center_x, center_y);
                    if (DialogResult.OK == form.ShowDialog())
                    {
                        // The circle becomes its own part, recorded as Random, with the centre and
                        // a point one radius above it as dots, plus the exact circle geometry
                        // attached. The temporary tool only draws it once and is then disposed.
                        // The sketch node stays on the stack, so the circle is saved with the
                        // line.
                        GeoCir curCir = new GeoCir();
                        curCir.Radius = form.R;
                        curCir.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(form.X, form.Y));
                        EditDefParam defParam = new EditDefParam();
                        mapControl.GisEnvironment.GetEditParam(ref defParam);
                        SketchNode skNode1 = SketchList == null ? null : SketchList.CreateNode(NodeType.NODE_3DCIRCLE);
                        IACircle tempTool = new IACircle(mapControl, skNode1, false, true, transformation, SketchList, true);
                        Lin_Node node = new Lin_Node();
                        node.iaTool = tempTool;
                        node.skNode = skNode1;
                        node.linType = LinType.Random;
                        skNodeStack.Push(node);
                        tempTool.Start();
                        skNode1.AppendDot(new Dot3D(form.X, form.Y, 0));
                        skNode1.AppendDot(new Dot3D(form.X, form.Y + form.R, 0));
                        skNode1.SetAnlyarc(curCir);
                        List<Dots3D> dots;
                        NodeType type;
                        skNode1.GetDots(out dots, out type);
                        tempTool.PostRefresh();
                        tempTool.Pause();
                        tempTool.Cancel();
                        tempTool.Dispose();
                    }
                }
                else if (args.Item == tanTraBItem)
                {
                    TangentTrajectoryForm form = new TangentTrajectoryForm();
                    if (DialogResult.OK == form.ShowDialog())
                    {
                        GeoArc curArc = new GeoArc();
                        Dot3D dot1 = GetSecondLastNode();
                        Dot3D dot2 = GetLastNode();
                        // A tangent arc needs a last segment of two distinct dots; otherwise the
                        // item returns without drawing.
                        if (dot1 == null || dot2 == null || (dot1.X == dot2.X && dot1.Y == dot2.Y))
                            return;
                        curArc.Radius = form.Radius;
                        RalteTec.GeoObjects.Geometry.Dot tempDot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                        tempDot.X = dot2.X;
                        tempDot.Y = dot2.Y;
                        double tdsin;

                        // Horizontal last segment: the centre lies one radius straight above or
                        // below dot2. For a rightward segment, OffDir 0 and 1 put it above, with
                        // the arc ending or starting at 270 degrees. The arc spans OffAngle
                        // degrees. Example: dot2 (0,0), radius 10, OffDir 0, OffAngle 90 gives
                        // centre (0,10) and angles 180 to 270.
                        if (dot1.Y == dot2.Y)
                        {
                            if (dot1.X < dot2.X)
                            {
                                if (form.OffDir == 0)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X, dot2.Y + form.Radius));
                                    curArc.Angle0 = 270 - form.OffAngle;
                                    curArc.Angle1 = 270;
                                }
                                else if (form.OffDir == 1)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X, dot2.Y + form.Radius));
                                    curArc.Angle0 = 270;
                                    curArc.Angle1 = 270 + form.OffAngle;
                                }
                                else if (form.OffDir == 2)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X, dot2.Y - form.Radius));
                                    curArc.Angle0 = 90 - form.OffAngle;
                                    curArc.Angle1 = 90;
                                }
                                else
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X, dot2.Y - form.Radius));
                                    curArc.Angle0 = 90;
                                    curArc.Angle1 = 90 + form.OffAngle;
                                }
                            }
                            else
                            {
                                if (form.OffDir == 0)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X, dot2.Y - form.Radius));
                                    curArc.Angle0 = 90 - form.OffAngle;
                                    curArc.Angle1 = 90;
                                }
                                else if (form.OffDir == 1)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X, dot2.Y - form.Radius));
                                    curArc.Angle0 = 90;
                                    curArc.Angle1 = 90 + form.OffAngle;
                                }
                                else if (form.OffDir == 2)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X, dot2.Y + form.Radius));
                                    curArc.Angle0 = 270 - form.OffAngle;
                                    curArc.Angle1 = 270;
                                }
                                else
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X, dot2.Y + form.Radius));
                                    curArc.Angle0 = 270;
                                    curArc.Angle1 = 270 + form.OffAngle;
                                }
                            }
                        }
                        else if (dot1.Y > dot2.Y)
                        {
                            tdsin = 0;
                            if (dot1.X > dot2.X)//第一象限
                            {
                                tdsin = Math.Atan((dot1.X - dot2.X) / (dot1.Y - dot2.Y));
                                if (form.OffDir == 0)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + (form.Radius * Math.Cos(tdsin)), dot2.Y - (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 180 - ((tdsin * 180) / Math.PI) - form.OffAngle;
                                    curArc.Angle1 = 180 - ((tdsin * 180) / Math.PI);
                                }
                                else if (form.OffDir == 1)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + (form.Radius * Math.Cos(tdsin)), dot2.Y - (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 180 - ((tdsin * 180) / Math.PI);
                                    curArc.Angle1 = 180 - ((tdsin * 180) / Math.PI) + form.OffAngle;
                                }
                                else if (form.OffDir == 2)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X - (form.Radius * Math.Cos(tdsin)), dot2.Y + (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 360 - ((tdsin * 180) / Math.PI) - form.OffAngle;
                                    curArc.Angle1 = 360 - ((tdsin * 180) / Math.PI);
                                }
                                else
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + (form.Radius * Math.Cos(tdsin)), dot2.Y - (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 360 - ((tdsin * 180) / Math.PI);
                                    curArc.Angle1 = 360 - ((tdsin * 180) / Math.PI) + form.OffAngle;
                                }
                            }
                            else if (dot1.X < dot2.X)//第二象限
                            {
                                tdsin = Math.Atan((dot2.X - dot1.X) / (dot1.Y - dot2.Y));
                                if (form.OffDir == 0)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + (form.Radius * Math.Cos(tdsin)), dot2.Y + (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 180 + ((tdsin * 180) / Math.PI) - form.OffAngle;
                                    curArc.Angle1 = 180 + ((tdsin * 180) / Math.PI);
                                }
                                else if (form.OffDir == 1)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + (form.Radius * Math.Cos(tdsin)), dot2.Y + (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 180 + ((tdsin * 180) / Math.PI);
                                    curArc.Angle1 = 180 + ((tdsin * 180) / Math.PI) + form.OffAngle;
                                }
                                else if (form.OffDir == 2)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X - (form.Radius * Math.Cos(tdsin)), dot2.Y - (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = ((tdsin * 180) / Math.PI) - form.OffAngle;
                                    curArc.Angle1 = ((tdsin * 180) / Math.PI);
                                }
                                else
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X - (form.Radius * Math.Cos(tdsin)), dot2.Y - (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = (tdsin * 180) / Math.PI;
                                    curArc.Angle1 = ((tdsin * 180) / Math.PI) + form.OffAngle;
                                }

                            }
                            else
                            {
                                // Vertical descending segment: the centre is one radius to the
                                // right of dot2 for OffDir 0 and 1, or to the left otherwise, with
                                // angles around 180 or 360.
                                if (form.OffDir == 0)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + form.Radius, dot2.Y));
                                    curArc.Angle0 = 180 - form.OffAngle;
                                    curArc.Angle1 = 180;
                                }
                                else if (form.OffDir == 1)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + form.Radius, dot2.Y));
                                    curArc.Angle0 = 180;
                                    curArc.Angle1 = 180 + form.OffAngle;
                                }
                                else if (form.OffDir == 2)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X - form.Radius, dot2.Y));
                                    curArc.Angle0 = 360 - form.OffAngle;
                                    curArc.Angle1 = 360;
                                }
                                else
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X - form.Radius, dot2.Y));
                                    curArc.Angle0 = 0;
                                    curArc.Angle1 = form.OffAngle;
                                }
                            }
                        }
                        else
                        {
                            // Ascending last segment (dot1 below dot2): both ratio forms below
                            // have matching signs in numerator and denominator, so tdsin again
                            // lies between 0 and π/2.
                            tdsin = 0;
                            if (dot1.X > dot2.X)//第四象限
                            {
                                tdsin = Math.Atan((dot2.X - dot1.X) / (dot1.Y - dot2.Y));
                                if (form.OffDir == 0)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X - (form.Radius * Math.Cos(tdsin)), dot2.Y - (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = ((tdsin * 180) / Math.PI) - form.OffAngle;
                                    curArc.Angle1 = ((tdsin * 180) / Math.PI);
                                }
                                else if (form.OffDir == 1)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X - (form.Radius * Math.Cos(tdsin)), dot2.Y - (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = ((tdsin * 180) / Math.PI);
                                    curArc.Angle1 = ((tdsin * 180) / Math.PI) + form.OffAngle;
                                }
                                else if (form.OffDir == 2)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + (form.Radius * Math.Cos(tdsin)), dot2.Y + (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 180 + ((tdsin * 180) / Math.PI) - form.OffAngle;
                                    curArc.Angle1 = 180 + ((tdsin * 180) / Math.PI);
                                }
                                else
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + (form.Radius * Math.Cos(tdsin)), dot2.Y + (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 180 + ((tdsin * 180) / Math.PI);
                                    curArc.Angle1 = 180 + ((tdsin * 180) / Math.PI) + form.OffAngle;
                                }
                            }
                            else if (dot1.X < dot2.X)//第三象限
                            {
                                tdsin = Math.Atan((dot1.X - dot2.X) / (dot1.Y - dot2.Y));
                                if (form.OffDir == 0)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X - (form.Radius * Math.Cos(tdsin)), dot2.Y + (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 360 - ((tdsin * 180) / Math.PI) - form.OffAngle;
                                    curArc.Angle1 = 360 - ((tdsin * 180) / Math.PI);
                                }
                                else if (form.OffDir == 1)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X - (form.Radius * Math.Cos(tdsin)), dot2.Y + (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 360 - ((tdsin * 180) / Math.PI);
                                    curArc.Angle1 = 360 - ((tdsin * 180) / Math.PI) + form.OffAngle;
                                }
                                else if (form.OffDir == 2)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + (form.Radius * Math.Cos(tdsin)), dot2.Y - (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 180 - ((tdsin * 180) / Math.PI) - form.OffAngle;
                                    curArc.Angle1 = 180 - ((tdsin * 180) / Math.PI);
                                }
                                else
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + (form.Radius * Math.Cos(tdsin)), dot2.Y - (form.Radius * Math.Sin(tdsin))));
                                    curArc.Angle0 = 180 - ((tdsin * 180) / Math.PI);
                                    curArc.Angle1 = 180 - ((tdsin * 180) / Math.PI) + form.OffAngle;
                                }
                            }
                            else
                            {
                                // Vertical ascending segment: the centre is one radius left of
                                // dot2 for OffDir 0 and 1, or right of it otherwise.
                                if (form.OffDir == 0)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X - form.Radius, dot2.Y));
                                    curArc.Angle0 = 360 - form.OffAngle;
                                    curArc.Angle1 = 360;
                                }
                                else if (form.OffDir == 1)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X - form.Radius, dot2.Y));
                                    curArc.Angle0 = 0;
                                    curArc.Angle1 = form.OffAngle;
                                }
                                else if (form.OffDir == 2)
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + form.Radius, dot2.Y));
                                    curArc.Angle0 = 180 - form.OffAngle;
                                    curArc.Angle1 = 180;
                                }
                                else
                                {
                                    curArc.SetCenter(new RalteTec.GeoObjects.Geometry.Dot(dot2.X + form.Radius, dot2.Y));
                                    curArc.Angle0 = 180;
                                    curArc.Angle1 = 180 + form.OffAngle;
                                }
                            }
                        }
                        // The far end of the arc comes from dot2 taken relative to the centre. Its
                        // polar angle is rotated by OffAngle, adding it for OffDir 1 and 3 and
                        // subtracting it for 0 and 2, and the point one radius out on that angle,
                        // shifted back by the centre, becomes tempDot.
                        RalteTec.GeoObjects.Geometry.Dot geoCenter = curArc.GetCenter();
                        RalteTec.GeoObjects.Geometry.Dot geoPntEnd = new RalteTec.GeoObjects.Geometry.Dot(dot2.X, dot2.Y);
                        double tdcenterX = geoCenter.X;
                        double tdcenterY = geoCenter.Y;
                        geoCenter.X = 0;
                        geoCenter.Y = 0;
                        geoPntEnd.X -= tdcenterX;
                        geoPntEnd.Y -= tdcenterY;
                        double angleAll;
                        double sourceAngle;
                        double angleChange;
                        double newAngle;
                        double tdx;
                        double tdxjaydx;
                        double tdnN;
                        double tdangle0;
                        double tdangle1;

                        // When dot2 sits directly above or below the centre, atan cannot be used,
                        // so the polar angle is π/2 above and 3π/2 below. Example: centre (0,10),
                        // radius 10, dot2 (0,0) gives 3π/2. With OffDir 1 and OffAngle 90 that
                        // becomes 2π, so the end is (10,10).
                        if (geoPntEnd.X == 0)
                        {
                            angleAll = -Math.PI / 2;
                            if (geoPntEnd.Y < 0)
                            {
                                angleAll = Math.PI * 3 / 2;
                            }
                            if (geoPntEnd.Y > 0)
                            {
                                angleAll = Math.PI / 2;
                            }
                            sourceAngle = (form.OffAngle * Math.PI) / 180;
                            angleChange = 0;
                            if (form.OffDir == 1 || form.OffDir == 3)
                            {
                                angleChange = angleAll + sourceAngle;
                            }
                            else
                            {
                                angleChange = angleAll - sourceAngle;
                            }
                            newAngle = (form.Radius) * Math.Cos(angleChange);
                            tdx = (form.Radius) * Math.Sin(angleChange);
                            newAngle += tdcenterX;
                            tdx += tdcenterY;
                            tempDot.X = newAngle;
                            tempDot.Y = tdx;
                        }
                        else
                        {
                            // When the relative end lies left of the centre, π is added to move
                            // atan's result into the correct half-plane.
                            tdxjaydx = Math.Atan(geoPntEnd.Y / geoPntEnd.X);
                            if ((geoPntEnd.X < 0 && geoPntEnd.Y <= 0) || (geoPntEnd.X < 0 && geoPntEnd.Y >= 0))
                            {
                                tdxjaydx += Math.PI;
                            }
                            tdnN = (form.OffAngle * Math.PI) / 180;
                            tdangle0 = 0;
                            if (form.OffDir == 1 || form.OffDir == 3)
                            {
                                tdangle0 = tdxjaydx + tdnN;
                            }
                            else
                            {
                                tdangle0 = tdxjaydx - tdnN;
                            }
                            tdangle1 = (form.Radius) * Math.Cos(tdangle0);
                            tdx = (form.Radius) * Math.Sin(tdangle0);
                            tdangle1 += tdcenterX;
                            tdx += tdcenterY;
                            tempDot.X = tdangle1;
                            tempDot.Y = tdx;
                        }

                        EditDefParam defParam = new EditDefParam();
                        mapControl.GisEnvironment.GetEditParam(ref defParam);
                        // The arc becomes its own part with the centre, then the two ends. For
                        // OffDir 0 and 2 the order is dot2 then the far end; for 1 and 3 it is the
                        // reverse. The exact arc geometry is attached, and the temporary tool
                        // draws once and is disposed.
                        SketchNode skNode1 = SketchList.CreateNode(NodeType.NODE_3DARC);
                        IAArc tempTool = new IAArc(mapControl, skNode1, false, transformation, SketchList, true);
                        Lin_Node node = new Lin_Node();
                        node.iaTool = tempTool;
                        node.skNode = skNode1;
                        node.linType = LinType.Random;
                        skNodeStack.Push(node);
                        tempTool.Start();
                        geoPntEnd.X += tdcenterX;
                        geoPntEnd.Y += tdcenterY;
                        skNode1.AppendDot(new Dot3D(curArc.GetCenter().X, curArc.GetCenter().Y, 0));
                        if (form.OffDir == 0 || form.OffDir == 2)
                        {
                            skNode1.AppendDot(new Dot3D(geoPntEnd.X, geoPntEnd.Y, 0));
                            skNode1.AppendDot(new Dot3D(tempDot.X, tempDot.Y, 0));
                        }
                        else
                        {
                            skNode1.AppendDot(new Dot3D(tempDot.X, tempDot.Y, 0));
                            skNode1.AppendDot(new Dot3D(geoPntEnd.X, geoPntEnd.Y, 0));
                        }
                        skNode1.SetAnlyarc(curArc);
                        List<Dots3D> dots;
                        NodeType type;
                        skNode1.GetDots(out dots, out type);
                        tempTool.PostRefresh();
                        tempTool.Pause();
                        tempTool.Cancel();
                        tempTool.Dispose();

                        // The current tool is paused and a new part is started. A synthetic click
                        // at the arc's far end begins it, and its first vertex is replaced by the
                        // unrounded map point, so the line continues exactly from the arc's end.
                        iaTool.Pause();
                        CreateIATool();
                        RalteTec.GeoObjects.Geometry.Dot outDot = CoordinateTran.Mp2Wp(mapControl.Transformation, (MapLayer)null, new RalteTec.GeoObjects.Geometry.Dot(tempDot.X, tempDot.Y));
                        if (outDot == null)
                        {
                            outDot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                        }
                        MouseEventArgs arg = new MouseEventArgs(MouseButtons.Left, 0, (int)outDot.X, (int)outDot.Y, 0);
                        iaTool.OnMouseDown(sender, arg);
                        Lin_Node curNode = GetCurrentNode();
                        curNode.skNode.DeleteDot(0, 0);
                        curNode.skNode.AppendDot(new Dot3D(tempDot.X, tempDot.Y, 0));
                        outDot.Dispose();
                    }
                }
                else if (args.Item == analyEllipBItem)
                {
                    double center_x, center_y;
                    // The ellipse dialog opens with the last vertex as its suggested centre.
                    Dot3D lastDot = GetLastNode();
                    center_x = lastDot.X;
                    center_y = lastDot.Y;
                    AnalyEllipForm form = new AnalyEllipForm(center_x, center_y);
                    if (DialogResult.OK == form.ShowDialog())
                    {
                        GeoEllipse curEllip = new GeoEllipse();
                        EditDefParam defParam = new EditDefParam();
                        mapControl.GisEnvironment.GetEditParam(ref defParam);
                        SketchNode skNode1 = SketchList == null ? null : SketchList.CreateNode(NodeType.NODE_3DELLIPSE);
                        IAEllipse tempTool = new IAEllipse(mapControl, skNode1, false, true, transformation, SketchList, true);
                        Lin_Node node = new Lin_Node();
                        node.iaTool = tempTool;
                        node.skNode = skNode1;
                        node.linType = LinType.Random;
                        skNodeStack.Push(node);
                        tempTool.Start();
                        // The dots are the centre, the end of the first semi-axis along Angle, and
                        // the point Ra along that axis plus Rb across it, at distance √(Ra²+Rb²)
                        // and angle Angle + atan(Rb/Ra). Example: centre (0,0), Ra 4, Rb 3, angle
                        // 0 gives (4,0) and (4,3). Like the circle, it is stacked as its own
                        // Random part.
                        curEllip.Set(new RalteTec.GeoObjects.Geometry.Dot(form.X, form.Y), form.Ra, form.Rb, form.Angle * Math.PI / 180);
                        skNode1.AppendDot(new Dot3D(form.X, form.Y, 0));
                        skNode1.AppendDot(new Dot3D(form.X + form.Ra * Math.Cos(form.Angle * Math.PI / 180), form.Y + form.Ra * Math.Sin(form.Angle * Math.PI / 180), 0));
                        skNode1.AppendDot(new Dot3D(form.X + Math.Sqrt(form.Ra * form.Ra + form.Rb * form.Rb) * Math.Cos(form.Angle * Math.PI / 180 + Math.Atan(form.Rb / form.Ra)), form.Y + Math.Sqrt(form.Ra * form.Ra + form.Rb * form.Rb) * Math.Sin(form.Angle * Math.PI / 180 + Math.Atan(form.Rb / form.Ra)), 0));
                        skNode1.SetAnlyarc(curEllip);
                        List<Dots3D> dots;
                        NodeType type;
                        skNode1.GetDots(out dots, out type);
                        tempTool.PostRefresh();
                        tempTool.Pause();
                        tempTool.Cancel();
                        tempTool.Dispose();
                    }
                }
                else if (args.Item == inputAbsCooPnt)
                {
                    // The dialog is prefilled with the last cursor position in map coordinates.
                    // The typed map point is converted to pixels with the active line layer and
                    // sent as a left click, then ReSetLastNode stores the exact typed point. The
                    // flags are set as a real click would set them.
                    RalteTec.GeoObjects.Geometry.Dot canvasDot = CoordinateTran.Wp2Mp(mapControl.Transformation, (MapLayer)null, pointMove.X, pointMove.Y);
                    if (canvasDot == null)
                    {
                        canvasDot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                    }
                    string caption = Resources.String_InputAbsoluteCoordinatePoint;
                    InputLocationForm form = new InputLocationForm(caption, canvasDot.X, canvasDot.Y);
                    if (DialogResult.OK == form.ShowDialog())
                    {
                        angleOrNot = false;
                        lengthOrNot = false;
                        mapControl.Cursor = Cursors.Cross;
                        isFinished = false;
                        isPartFinished = false;
                        isCancel = false;
                        RalteTec.GeoObjects.Geometry.Dot tempDot = new RalteTec.GeoObjects.Geometry.Dot(form.X, form.Y);
                        RalteTec.GeoObjects.Geometry.Dot newDot = CoordinateTran.Mp2Wp(mapControl.Transformation, GetAcitveLayer(EditLayerType.Line), tempDot);
                        if (newDot == null)
                        {
                            newDot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                        }
                        if (iaTool != null)
                        {
                            // If building the event at the converted pixel position throws, an
                            // out-of-range message is shown and the click is still sent with the
                            // (0,0) event created first.
                            MouseEventArgs arg = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                            try
                            {
                                arg = new MouseEventArgs(MouseButtons.Left, 1, (int)newDot.X, (int)newDot.Y, 0);
                            }
                            catch
                            {
                                XMessageBox.Information(Resources.String_DataOutOfRangeCannotDraw);
                            }
                            iaTool.OnMouseDown(sender, arg);
                            ReSetLastNode(tempDot);
                        }
                        tempDot.Dispose();
                        newDot.Dispose();
                    }
                    canvasDot.Dispose();
                }
                else if (args.Item == inputRelCoPnt)
                {
                    // The dialog is prefilled with the cursor's offset from the last vertex. The
                    // typed offset is added back to the last vertex, so with last vertex (100,200)
                    // and offset (5,-3) the new vertex is (105,197). It is then clicked and stored
                    // exactly as in the absolute case.
                    RalteTec.GeoObjects.Geometry.Dot canvasDot = CoordinateTran.Wp2Mp(mapControl.Transformation, (MapLayer)null, pointMove.X, pointMove.Y);
                    if (canvasDot == null)
                    {
                        canvasDot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                    }
                    Dot3D lastDot = GetLastNode();
                    canvasDot.X -= lastDot.X;
                    canvasDot.Y -= lastDot.Y;
                    string caption = Resources.String_InputRelativeCoordinatePoint;
                    InputLocationForm form = new InputLocationForm(caption, canvasDot.X, canvasDot.Y);
                    if (DialogResult.OK == form.ShowDialog())
                    {
                        angleOrNot = false;
                        lengthOrNot = false;
                        mapControl.Cursor = Cursors.Cross;
                        GetAcitveLayer(EditLayerType.Line);
                        isFinished = false;
                        isPartFinished = false;
                        isCancel = false;
                        RalteTec.GeoObjects.Geometry.Dot tempDot = new RalteTec.GeoObjects.Geometry.Dot(form.X + lastDot.X, form.Y + lastDot.Y);
                        RalteTec.GeoObjects.Geometry.Dot newDot = CoordinateTran.Mp2Wp(mapControl.Transformation, (MapLayer)null, tempDot);
                        if (newDot == null)
                        {
                            newDot = new RalteTec.GeoObjects.Geometry.Dot(0, 0);
                        }
                        if (iaTool != null)
                        {
                            MouseEventArgs arg = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                            try
                            {
                                arg = new MouseEventArgs(MouseButtons.Left, 1, (int)newDot.X, (int)newDot.Y, 0);
                            }
                            catch
                            {
                                XMessageBox.Information(Resources.String_DataOutOfRangeCannotDraw);
                            }
                            iaTool.OnMouseDown(sender, arg);
                            ReSetLastNode(tempDot);
                        }
                        tempDot.Dispose();
                        newDot.Dispose();
                    }
                }
                else if (args.Item == undoPnt)
                {
                    // Sends a synthetic F9 press and release to the current tool, the key shown in
                    // the item's caption, and clears any pending constraint.
                    KeyEventArgs argDown = new KeyEventArgs(Keys.F9);
                    iaTool.OnKeyDown(sender, argDown);
                    iaTool.OnKeyUp(sender, argDown);
                    angleOrNot = false;
                    lengthOrNot = false;
                }
                else if (args.Item == cloBroLin)
                {
                    // Closes the current part in the same way as the seal hot key, replaying a
                    // click on its first vertex with snapping off, then clears any pending
                    // constraint.
                    RalteTec.GeoMap.MapLayer curLayer = GetAcitveLayer(EditLayerType.Line);
                    if (skNodeStack != null && skNodeStack.Count > 0)
                    {
                        Lin_Node node = GetCurrentNode();
                        if (node.skNode != null && (node.linType == LinType.Random || node.linType == LinType.Bezier))
                        {
                            List<Dots3D> dots = null;
                            NodeType nodeType = NodeType.NODE_3DLINE;
                            node.skNode.GetDots(out dots, out nodeType);
                            if (dots.Count > 0 && dots[0].Count > 2 && !CommMethods.CloseLine(node.skNode))
                            {
                                node = skNodeStack.Pop();
                                Dot3D d3 = dots[0].GetItem(0);
                                RalteTec.GeoObjects.Geometry.Dot inputDot = new RalteTec.GeoObjects.Geometry.Dot(d3.X, d3.Y);
                                inputDot = CoordinateTran.Mp2Wp(transformation, curLayer, inputDot);

                                //设置闭合时不吸附
                                bool oldState = false;
                                CommMethods.EnableSnaptor(mapControl, false, out oldState);

                                iaTool.OnMouseMove(mapControl, new MouseEventArgs(MouseButtons.None, 1, Convert.ToInt32(inputDot.X), Convert.ToInt32(inputDot.Y), 120));
                                iaTool.OnMouseDown(mapControl, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(inputDot.X), Convert.ToInt32(inputDot.Y), 120));
                                iaTool.OnMouseUp(mapControl, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(inputDot.X), Convert.ToInt32(inputDot.Y), 120));
                                CommMethods.ReSetLastDot(node.skNode);

                                CommMethods.EnableSnaptor(mapControl, oldState, out oldState);

                                skNodeStack.Push(node);
                                OnPartFinish();
                                iaTool.Pause();
                                angleOrNot = false;
                                lengthOrNot = false;
                            }
                        }
                    }
                }
                else if (args.Item == radomBItem)
                {
                    // Switching the line type builds a new tool at once. While a line is in
                    // progress the new part joins the stored ones; otherwise, when isFinished is
                    // true, the old parts are discarded first. The two check marks are kept
                    // exclusive here.
                    linType = LinType.Random;
                    CreateIATool();
                    radomBItem.Checked = true;
                    bezierBItem.Checked = false;
                    angleOrNot = false;
                    lengthOrNot = false;
                    if (iaTool != null)
                    {
                        iaTool.PostRefresh();
                    }
                }
                else if (args.Item == bezierBItem)
                {
                    linType = LinType.Bezier;
                    CreateIATool();
                    radomBItem.Checked = false;
                    bezierBItem.Checked = true;
                    angleOrNot = false;
                    lengthOrNot = false;
                    if (iaTool != null)
                    {
                        iaTool.PostRefresh();
                    }
                }
                else if (args.Item == quitBItem)
                {
                    // Quit: discards every part, detaches this tool from the control and clears
                    // any pending constraint.
                    OnCancelClick();
                    mapControl.SetBasTool(null);
                    mapControl.Cursor = Cursors.Default;
                    angleOrNot = false;
                    lengthOrNot = false;
                }

                // Refreshes the map after every item so new parts, cleared sketches and cursor
                // changes become visible.
                mapControl.TryRefresh();
            }
        }
        #endregion

        #region 结构体私有成员变量
        /// <summary>
        /// One drawn part: its sketch node, the LinType it was created for (the analytic circle,
        /// arc and ellipse parts record Random), and the tool that drew it. Being a struct, every
        /// copy taken from the stack shares these references but not the fields themselves.
        /// </summary>
        struct Lin_Node
        {
            public SketchNode skNode;
            public LinType linType;
            public IABasTool iaTool;
        }
        #endregion
    }
}
