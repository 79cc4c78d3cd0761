/*
 * Implements an interactive map-editing tool that moves the selected features of one data kind
 * (dots, text, lines, regions or all geometry) by mouse drag, arrow-key steps or a typed offset.
 * While nothing is selected, mouse input is passed to an internal SelectTool, whose Selected event
 * fills selectSet. Once a selection exists, the same mouse and key input drives a pending move
 * instead. A pending move is held as an anchor (beforeMoveX/Y) and a current point (movingX/Y),
 * and the selection is previewed as an XOR ghost drawn at their difference, so each update erases
 * by redrawing at the old offset before drawing at the new one. Releasing the mouse or an arrow
 * key, or confirming the offset dialog, commits the offset through MoveSeleceSet inside one
 * edit-history transaction and then resets the move state. The activation, deactivation, cancel
 * and refresh handlers keep the selection, flashing highlight, cursor and the lazily cached
 * spatial reference in step with the map.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GISControl.IATool;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoDataBase;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Summary description for MoveItemTool.
    /// </summary>
    public class MoveItemTool : GISBasTool
    {
        /// <summary>
        /// Reports the data kind the tool was built for, as the integer value of its enum.
        /// </summary>
        public override int SubType
        {
            get { return (int)selectDataType; }
        }

        #region 构造函数
        /// <summary>
        /// Wires up the helper tools for one data kind. The selection tool and the tip message are
        /// created only when a control is given, while the snap tool and the five tool-event
        /// handlers are always set up.
        /// </summary>
        public MoveItemTool(RalteTec.GISControl.MapControl control, SelectDataType dataType)
        {
            selectDataType = dataType;
            mapControl = control;

            // The snap tool supplies snapped points while dragging and also receives key, refresh
            // and reset calls from the other handlers.
            snapTool = new SnapTool(mapControl, null);

            if (control != null)
            {
                SelectOption selectOption = new SelectOption();
                selectOption.DataType = dataType;
                // Text mode selects with the Geo data kind; selectTool_Selected then removes every
                // picked layer that is neither a dot nor a text layer.
                if (dataType == SelectDataType.Text)
                {
                    selectOption.DataType = SelectDataType.Geo;
                }
                // The selection covers all editable layers and uses intersection as its spatial
                // test.
                selectOption.LayerCtrl = SelectLayerControl.AllEditLayer;
                selectOption.SelMode = SelectMode.Add;
                selectOption.UnMode = UnionMode.And;

                selectTool = new SelectTool(mapControl, SelectType.Normal, selectOption, SpaQueryMode.Intersect, mapControl.Transformation);
                selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);

                // At most one tip message is created, matching the data kind, and Dot and Text
                // share the point tip. The other fields stay null, and later handlers rely on
                // those null checks.
                if (dataType == SelectDataType.Dot ||
                    dataType == SelectDataType.Text)
                {
                    operPntTipMessage = new PntOperTipMessage(3, control);
                    operPntTipMessage.Process();
                }
                else if (dataType == SelectDataType.Line)
                {
                    operLineTipMessage = new LineOperTipMessage(4, control);
                    operLineTipMessage.Process();
                }
                else if (dataType == SelectDataType.Region)
                {
                    operRegTipMessage = new RegOperTipMessage(3, control);
                    operRegTipMessage.Process();
                }
                else if (dataType == SelectDataType.Geo)
                {
                    operComTipMessage = new ComOperTipMessage(6, control);
                    operComTipMessage.Process();
                }
            }

            // Active loads the current selection, Unactive and Cancel drop it, and the refresh
            // pair keeps the XOR preview consistent across map repaints.
            this.Active += new ToolEventHandler(this.MoveItemTool_Active);
            this.Unactive += new ToolEventHandler(this.MoveItemTool_Unactive);
            this.Cancel += new ToolEventHandler(this.MoveItemTool_Cancel);
            this.PreRefresh += new ToolEventHandler(this.MoveItemTool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(this.MoveItemTool_PostRefresh);
        }

        /// <summary>
        /// Null means the reference must be read again; Active, Unactive, Cancel and MoveSeleceSet
        /// reset it so a changed map or projection is picked up.
        /// </summary>
        private SRefData refData = null;  // 当前地图的坐标系，在GetRefData函数中初始化
        #endregion

        #region 功能函数

        #region SelectTool相应函数
        private SnapTool snapTool = null;
        /// <summary>
        /// Features to move. It is set by selectTool_Selected or taken from the map in Active, and
        /// set to null on deactivation or cancel. Every handler treats null and an empty set alike
        /// as nothing selected.
        /// </summary>
        private SelectSet selectSet = null;
        private MapControl mapControl = null;
        private SelectTool selectTool = null;
        /// <summary>
        /// True only while OnKeyDown runs its hot-key branches, so the synthetic right-click it
        /// sends to OnMouseDown does not also process tip messages there.
        /// </summary>
        private bool outUse = false;
        #endregion
        #region 拖动相关变量
        /// <summary>
        /// Set on the first arrow-key step of a sequence and cleared when an arrow key is released,
        /// on cancel, or when the selection empties during a move.
        /// </summary>
        private bool isMovingByKey = false;
        /// <summary>
        /// While true, arrow-key steps are ignored, so keys and mouse never step the same ghost at
        /// once.
        /// </summary>
        private bool isMovingByMouse = false;
        private SelectDataType selectDataType = SelectDataType.None;
        /// <summary>
        /// Current point of a pending move, in map units. The ghost and the committed offset are
        /// movingX - beforeMoveX and movingY - beforeMoveY. Arrow keys step it away from the
        /// anchor, which is zero after any reset.
        /// </summary>
        private double movingX = 0;
        private double movingY = 0;
        private double beforeMoveX = 0;  // 记录选中图元原来的位置
        private double beforeMoveY = 0;  // 记录选中图元原来的位置
        /// <summary>
        /// True until the first arrow-key step of a sequence; that step ends the flash and puts up
        /// the first ghost. It is set back to true when the sequence ends.
        /// </summary>
        private bool isKeyJustDown = true;
        #endregion
        /// <summary>
        /// Only the tip that matches the data kind is non-null; it is re-run after selections,
        /// moves and cancels.
        /// </summary>
        private PntOperTipMessage operPntTipMessage = null;
        private RegOperTipMessage operRegTipMessage = null;
        private ComOperTipMessage operComTipMessage = null;
        private LineOperTipMessage operLineTipMessage = null;
        /// <summary>
        /// Hot keys act only while something is selected. In every case the key is then passed on
        /// to the snap tool, and 0 is returned.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            if (selectSet != null && CommMethods.GetSelectCount(selectSet) > 0)
            {
                this.outUse = true;
                // Keys are matched through the control's hot-key table rather than fixed key
                // codes.
                HotKeyHelp hotKeyHelp = new HotKeyHelp(mapControl.HotKeyManage);
                if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AccurateInput, e))
                {
                    // Exact-offset input is offered only when neither a drag nor a key move is
                    // pending.
                    if (!isMovingByMouse && !isMovingByKey)
                    {
                        DataEditOper dataEditOper = new DataEditOper(this.selectSet, this.mapControl.EditHistory);
                        // Bounding rectangle of the selection in the map's coordinates; its centre
                        // goes to the dialog. For example, a rect from (10, 20) to (30, 60) gives
                        // the dot (20, 40). A null rect skips the dialog.
                        Rect rect = dataEditOper.GetRect(this.mapControl.ActiveMap.IsProjTrans, GetRefData());
                        if (rect != null)
                        {
                            Dot dot = new Dot((rect.XMax + rect.XMin) / 2, (rect.YMax + rect.YMin) / 2);
                            using (MoveItem dlg = new MoveItem(dot))
                            {
                                if (DialogResult.OK == dlg.ShowDialog())
                                {
                                    // The dialog's offsets are applied directly, without touching
                                    // the ghost state.
                                    MoveSeleceSet(dlg.OffsetX, dlg.OffsetY);
                                }
                            }
                            if (operPntTipMessage != null)
                            {
                                operPntTipMessage.Process();
                            }
                            if (operLineTipMessage != null)
                            {
                                operLineTipMessage.Process();
                            }
                            if (operRegTipMessage != null)
                            {
                                operRegTipMessage.Process();
                            }
                            if (operComTipMessage != null)
                            {
                                operComTipMessage.Process();
                            }
                        }
                    }
                }
                else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Cancel, e))
                {
                    // With a pending move, one more XOR draw at the current offset erases the
                    // ghost. The anchor and flags are then reset, so no offset survives the
                    // cancel.
                    if (isMovingByKey || isMovingByMouse)
                    {
                        EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                        xorDrawer.Begin(IntPtr.Zero);
                        DrawSelectSet(xorDrawer);
                        xorDrawer.EndNoBlt();

                        beforeMoveX = 0.0;
                        beforeMoveY = 0.0;
                        movingX = 0.0;
                        movingY = 0.0;
                        isMovingByMouse = false;
                        isMovingByKey = false;
                    }
                    // A synthetic right-button press reuses OnMouseDown's reset path (end the
                    // flash, cross cursor, refresh the select and snap tools). Because outUse is
                    // true here, that path skips its tip processing.
                    OnMouseDown(sender, new MouseEventArgs(
                        System.Windows.Forms.MouseButtons.Right, 1, 0, 0, 120));

                    // Emptying the selection makes the next left click select again instead of
                    // dragging.
                    if (selectSet != null)
                    {
                        this.selectSet.Clear();
                    }

                    if (operPntTipMessage != null)
                    {
                        operPntTipMessage.Process(MouseButtons.Right);
                    }
                    if (operLineTipMessage != null)
                    {
                        operLineTipMessage.Process(MouseButtons.Right);
                    }
                    if (operRegTipMessage != null)
                    {
                        operRegTipMessage.Process(MouseButtons.Right);
                    }
                    if (operComTipMessage != null)
                    {
                        operComTipMessage.Process(MouseButtons.Right);
                    }
                }
                else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Exit, e))
                {
                    // Exit performs the same reset as Cancel, then restores the default cursor and
                    // removes this tool from the control.
                    if (isMovingByKey || isMovingByMouse)
                    {
                        EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                        xorDrawer.Begin(IntPtr.Zero);
                        DrawSelectSet(xorDrawer);
                        xorDrawer.EndNoBlt();

                        beforeMoveX = 0.0;
                        beforeMoveY = 0.0;
                        movingX = 0.0;
                        movingY = 0.0;
                        isMovingByMouse = false;
                        isMovingByKey = false;
                    }
                    OnMouseDown(sender, new MouseEventArgs(
                        System.Windows.Forms.MouseButtons.Right, 1, 0, 0, 120));
                    mapControl.Cursor = System.Windows.Forms.Cursors.Default;

                    if (selectSet != null)
                    {
                        this.selectSet.Clear();
                    }
                    this.mapControl.SetBasTool(null);
                }
                else if (hotKeyHelp.IsHotKey(hotKeyHelp.MoveEditGroup.StepMoveU, e)) // 方向键上
                {
                    // Arrow steps are ignored during a mouse drag. Each step erases the ghost,
                    // changes movingY by one display unit converted to map units for the first
                    // selected layer, and draws the ghost at the new offset.
                    if (!isMovingByMouse)
                    {
                        EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                        xorDrawer.Begin(IntPtr.Zero);

                        // On the first step no ghost is on screen yet, so this extra draw puts one
                        // up. The draw that follows erases it again, keeping the erase-update-draw
                        // pair below balanced.
                        if (isKeyJustDown)
                        {
                            this.isMovingByKey = true;
                            FlashSelectSet.EndFlash(mapControl);

                            DrawSelectSet(xorDrawer);
                            isKeyJustDown = false;
                        }

                        DrawSelectSet(xorDrawer);
                        // Up adds to Y. If one display unit is 0.25 map units, three presses give
                        // movingY = 0.75 and an offset of (0, 0.75) from a zero anchor.
                        this.movingY += CoordinateTran.DpToMp(
                            mapControl.Transformation,
                            this.selectSet.Get()[0].Layer,
                            1.0);
                        DrawSelectSet(xorDrawer);

                        xorDrawer.EndNoBlt();
                    }

                    if (operPntTipMessage != null)
                    {
                        operPntTipMessage.Process();
                    }
                    if (operLineTipMessage != null)
                    {
                        operLineTipMessage.Process();
                    }
                    if (operRegTipMessage != null)
                    {
                        operRegTipMessage.Process();
                    }
                    if (operComTipMessage != null)
                    {
                        operComTipMessage.Process();
                    }
                }
                else if (hotKeyHelp.IsHotKey(hotKeyHelp.MoveEditGroup.StepMoveD, e))  // 方向键下
                {
                    // Same step as the Up branch, but it subtracts the converted unit from
                    // movingY.
                    if (!isMovingByMouse)
                    {
                        EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                        xorDrawer.Begin(IntPtr.Zero);

                        if (isKeyJustDown)
                        {
                            this.isMovingByKey = true;
                            FlashSelectSet.EndFlash(mapControl);

                            DrawSelectSet(xorDrawer);
                            isKeyJustDown = false;
                        }

                        DrawSelectSet(xorDrawer);
                        this.movingY -= CoordinateTran.DpToMp(
                            mapControl.Transformation,
                            this.selectSet.Get()[0].Layer,
                            1.0);
                        DrawSelectSet(xorDrawer);

                        xorDrawer.EndNoBlt();
                    }

                    if (operPntTipMessage != null)
                    {
                        operPntTipMessage.Process();
                    }
                    if (operLineTipMessage != null)
                    {
                        operLineTipMessage.Process();
                    }
                    if (operRegTipMessage != null)
                    {
                        operRegTipMessage.Process();
                    }
                    if (operComTipMessage != null)
                    {
                        operComTipMessage.Process();
                    }
                }
                else if (hotKeyHelp.IsHotKey(hotKeyHelp.MoveEditGroup.StepMoveL, e))  // 方向键左
                {
                    // Same step pattern; Left subtracts the converted unit from movingX.
                    if (!isMovingByMouse)
                    {
                        EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                        xorDrawer.Begin(IntPtr.Zero);

                        if (isKeyJustDown)
                        {
                            this.isMovingByKey = true;
                            FlashSelectSet.EndFlash(mapControl);

                            DrawSelectSet(xorDrawer);
                            isKeyJustDown = false;
                        }

                        DrawSelectSet(xorDrawer);
                        this.movingX -= CoordinateTran.DpToMp(
                            mapControl.Transformation,
                            this.selectSet.Get()[0].Layer,
                            1.0);
                        DrawSelectSet(xorDrawer);

                        xorDrawer.EndNoBlt();
                    }

                    if (operPntTipMessage != null)
                    {
                        operPntTipMessage.Process();
                    }
                    if (operLineTipMessage != null)
                    {
                        operLineTipMessage.Process();
                    }
                    if (operRegTipMessage != null)
                    {
                        operRegTipMessage.Process();
                    }
                    if (operComTipMessage != null)
                    {
                        operComTipMessage.Process();
                    }
                }
                else if (hotKeyHelp.IsHotKey(hotKeyHelp.MoveEditGroup.StepMoveR, e))  // 方向键右
                {
                    // Same step pattern; Right adds the converted unit to movingX.
                    if (!isMovingByMouse)
                    {
                        EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                        xorDrawer.Begin(IntPtr.Zero);

                        if (isKeyJustDown)
                        {
                            this.isMovingByKey = true;
                            FlashSelectSet.EndFlash(mapControl);

                            DrawSelectSet(xorDrawer);
                            isKeyJustDown = false;
                        }

                        DrawSelectSet(xorDrawer);
                        this.movingX += CoordinateTran.DpToMp(
                            mapControl.Transformation,
                            this.selectSet.Get()[0].Layer,
                            1.0);
                        DrawSelectSet(xorDrawer);

                        xorDrawer.EndNoBlt();
                    }

                    if (operPntTipMessage != null)
                    {
                        operPntTipMessage.Process();
                    }
                    if (operLineTipMessage != null)
                    {
                        operLineTipMessage.Process();
                    }
                    if (operRegTipMessage != null)
                    {
                        operRegTipMessage.Process();
                    }
                    if (operComTipMessage != null)
                    {
                        operComTipMessage.Process();
                    }
                }

                // Cleared only here, so outUse is false for real mouse events.
                this.outUse = false;
            }
            snapTool.OnKeyDown(sender, e);
            return 0;
        }

        /// <summary>
        /// Commits a key move when an arrow key is released, using the accumulated offset, and
        /// re-arms isKeyJustDown for the next sequence. It checks the raw arrow key codes, not the
        /// hot-key table. The key is always forwarded to the snap tool, and 1 is returned.
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (isMovingByKey && !isMovingByMouse)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Left ||
                    e.KeyCode == System.Windows.Forms.Keys.Up ||
                    e.KeyCode == System.Windows.Forms.Keys.Right ||
                    e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    isKeyJustDown = true;
                    // The flag is cleared before the commit, so any refresh handler that runs
                    // during MoveSeleceSet finds no move pending.
                    isMovingByKey = false;
                    MoveSeleceSet(movingX - beforeMoveX, movingY - beforeMoveY);
                    FlashSelectSet.StartFlash(mapControl, selectSet);
                }
            }
            snapTool.OnKeyUp(sender, e);
            return 1;
        }

        /// <summary>
        /// The right button cancels any pending move. The left button either starts a selection or,
        /// when a selection exists, starts a drag. Always returns 0.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)// 在空白处按右键，选中其它实体
            {
                if (isMovingByKey || isMovingByMouse)
                {
                    // One XOR draw at the current offset erases the ghost before the state is
                    // zeroed.
                    EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                    xorDrawer.Begin(IntPtr.Zero);
                    DrawSelectSet(xorDrawer);
                    xorDrawer.EndNoBlt();

                    beforeMoveX = 0.0;
                    beforeMoveY = 0.0;
                    movingX = 0.0;
                    movingY = 0.0;
                    isMovingByMouse = false;
                    isMovingByKey = false;
                }

                FlashSelectSet.EndFlash(mapControl);
                mapControl.Cursor = MyCursors.Cross;

                selectTool.PostRefresh();
                snapTool.TurnRefresh();

                // Skipped for the synthetic right-click from OnKeyDown, because outUse is true
                // then. Only the tip matching selectDataType is processed. The selection itself is
                // kept; OnContextMenu or the key handlers clear it.
                if (!this.outUse && this.selectSet != null && CommMethods.GetSelectCount(this.selectSet) > 0)
                {
                    if (operPntTipMessage != null &&
                        (selectDataType == SelectDataType.Text ||
                         selectDataType == SelectDataType.Dot))
                    {
                        operPntTipMessage.Process(e.Button);
                    }
                    else if (operLineTipMessage != null && selectDataType == SelectDataType.Line)
                    {
                        operLineTipMessage.Process(e.Button);
                    }
                    else if (operRegTipMessage != null && selectDataType == SelectDataType.Region)
                    {
                        operRegTipMessage.Process(e.Button);
                    }
                    else if (operComTipMessage != null && selectDataType == SelectDataType.Geo)
                    {
                        operComTipMessage.Process(e.Button);
                    }
                }
            }
            else if (MouseButtons.Left == e.Button)// 在空白处按左键，选中实体
            {
                // With nothing selected, the press goes to the selection tool.
                if (this.selectSet == null || CommMethods.GetSelectCount(this.selectSet) <= 0)
                {
                    selectTool.OnMouseDown(sender, e);
                }
                else if (!isMovingByMouse)
                {
                    // Starts a drag; a second left press during a drag falls through the check
                    // above. The map's spatial reference is set as the conversion source while the
                    // anchor is computed, and it is restored at the end.
                    isMovingByMouse = true;
                    FlashSelectSet.EndFlash(mapControl);

                    SRefData pRef = GetRefData();
                    TransParam pSourceParam = OperTransformation.SetSourceSRef(
                        mapControl.Transformation, pRef);

                    EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                    xorDrawer.Begin(IntPtr.Zero);
                    // If arrow steps were pending, this draw erases their ghost. The anchor below
                    // overwrites movingX/Y, so that uncommitted key offset is dropped.
                    if (isMovingByKey)
                    {
                        this.DrawSelectSet(xorDrawer);
                    }
                    // A snapped point wins over the raw cursor position. The anchor and the
                    // current point get the same value, so the drag starts at offset zero and the
                    // draw below shows the ghost in place.
                    Dot dot = snapTool.OnMouseDown(sender, e);
                    if (dot != null)
                    {
                        beforeMoveX = dot.X;
                        beforeMoveY = dot.Y;
                        movingX = dot.X;
                        movingY = dot.Y;
                    }
                    else
                    {
                        CoordinateTran.WpToMp(mapControl.Transformation, pRef,
                                              e.X, e.Y, ref beforeMoveX, ref beforeMoveY);
                        CoordinateTran.WpToMp(mapControl.Transformation, pRef,
                                              e.X, e.Y, ref movingX, ref movingY);
                    }
                    this.DrawSelectSet(xorDrawer);
                    xorDrawer.EndNoBlt();

                    OperTransformation.ResumeSourceSRef(pSourceParam);

                }
            }
            return 0;
        }

        /// <summary>
        /// Without a selection, moves feed the selection tool. With one, they feed snapping and,
        /// during a drag, move the ghost. Returns 0.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (this.selectSet == null || CommMethods.GetSelectCount(this.selectSet) <= 0)
            {
                selectTool.OnMouseMove(sender, e);
            }
            else
            {
                snapTool.OnMouseMove(sender, e);
                if (isMovingByMouse)
                {
                    SRefData pRef = GetRefData();
                    TransParam pSourceParam = OperTransformation.SetSourceSRef(
                        mapControl.Transformation, pRef);
                    // The snap tool's press handler is used here to get the snapped point under
                    // the cursor. Null means nothing snapped, so the window position is converted
                    // instead.
                    Dot dot = snapTool.OnMouseDown(sender, e);
                    double xx = 0, yy = 0;
                    if (dot != null)
                    {
                        xx = dot.X;
                        yy = dot.Y;
                    }
                    else
                    {
                        CoordinateTran.WpToMp(mapControl.Transformation, pRef,
                                              e.X, e.Y, ref xx, ref yy);
                    }
                    OperTransformation.ResumeSourceSRef(pSourceParam);

                    // Control keeps Y at the anchor for horizontal-only movement, and Shift keeps
                    // X for vertical-only movement; Control wins if both are held. Example: anchor
                    // (100, 50) and cursor (130, 58) with Control give the point (130, 50) and an
                    // offset of (30, 0).
                    bool bMove = true;
                    if (System.Windows.Forms.Control.ModifierKeys > 0)
                    {
                        Keys pControlKey = System.Windows.Forms.Control.ModifierKeys;
                        if ((pControlKey & Keys.Control) == Keys.Control)
                        {
                            yy = beforeMoveY;
                            // Nothing is redrawn when a locked move leaves the free coordinate
                            // unchanged. Without a modifier, the ghost is redrawn on every move,
                            // even when it has not moved.
                            if (xx == movingX)
                            {
                                bMove = false;
                            }
                        }
                        else if ((pControlKey & Keys.Shift) == Keys.Shift)
                        {
                            xx = beforeMoveX;
                            if (yy == movingY)
                            {
                                bMove = false;
                            }
                        }
                    }

                    if (bMove)
                    {
                        TransParam paSourceParam = OperTransformation.SetSourceSRef(
                            mapControl.Transformation, pRef);
                        EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                        xorDrawer.Begin(IntPtr.Zero);

                        // Erase at the old offset, update, then draw at the new offset; leaving
                        // out either draw would leave a stale XOR trail.
                        DrawSelectSet(xorDrawer);
                        movingX = xx;
                        movingY = yy;
                        DrawSelectSet(xorDrawer);

                        xorDrawer.EndNoBlt();

                        OperTransformation.ResumeSourceSRef(paSourceParam);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Snapping is reset on every release. A left release either finishes a selection or
        /// commits a drag; other buttons do nothing more. Returns 0.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            snapTool.ResetState();
            if (MouseButtons.Left == e.Button)
            {
                if (this.selectSet == null || CommMethods.GetSelectCount(this.selectSet) <= 0)
                {
                    // The selection tool may raise Selected here, which fills selectSet. The count
                    // is checked again afterwards to see whether that happened.
                    selectTool.OnMouseUp(sender, e);
                    if (selectSet != null && CommMethods.GetSelectCount(this.selectSet) > 0)
                    {
                        snapTool.ResetState();
                        if (!this.outUse)
                        {
                            if (selectDataType == SelectDataType.Dot ||
                            selectDataType == SelectDataType.Text)
                            {
                                if (operPntTipMessage != null)
                                {
                                    operPntTipMessage.Process();
                                }
                            }
                            else if (selectDataType == SelectDataType.Line)
                            {
                                if (operLineTipMessage != null)
                                {
                                    operLineTipMessage.Process();
                                }
                            }
                            else if (selectDataType == SelectDataType.Region)
                            {
                                if (operRegTipMessage != null)
                                {
                                    operRegTipMessage.Process();
                                }
                            }
                            else if (selectDataType == SelectDataType.Geo)
                            {
                                if (operComTipMessage != null)
                                {
                                    operComTipMessage.Process();
                                }
                            }
                        }
                    }
                }
                else if (isMovingByMouse)
                {
                    // The drag flag is cleared before the commit. The offset is the current point
                    // minus the anchor: for example, anchor (100, 50) and current (130, 50) move
                    // the features by (30, 0).
                    isMovingByMouse = false;

                    if (isMovingByKey)
                    {
                        // If arrow steps had begun before the drag, the next arrow step starts a
                        // fresh sequence.
                        isKeyJustDown = true;
                    }
                    MoveSeleceSet(movingX - beforeMoveX, movingY - beforeMoveY);

                    FlashSelectSet.StartFlash(mapControl, selectSet);

                    if (!this.outUse)
                    {
                        if (selectDataType == SelectDataType.Dot ||
                            selectDataType == SelectDataType.Text)
                        {
                            if (operPntTipMessage != null)
                            {
                                operPntTipMessage.Process();
                            }
                        }
                        else if (selectDataType == SelectDataType.Line)
                        {
                            if (operLineTipMessage != null)
                            {
                                operLineTipMessage.Process();
                            }
                        }
                        else if (selectDataType == SelectDataType.Region)
                        {
                            if (operRegTipMessage != null)
                            {
                                operRegTipMessage.Process();
                            }
                        }
                        else if (selectDataType == SelectDataType.Geo)
                        {
                            if (operComTipMessage != null)
                            {
                                operComTipMessage.Process();
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Empties a non-empty selection and returns 1; returns 0 when nothing was selected.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (selectSet != null && CommMethods.GetSelectCount(this.selectSet) > 0)
            {
                selectSet.Clear();
                return 1;
            }
            return 0;
        }
        #endregion

        #region 事件操作
        /// <summary>
        /// Takes over the set the selection tool produced and narrows it to the tool's data kind,
        /// and to one feature on a point click. It then starts flashing the set. Failed selections
        /// are ignored.
        /// </summary>
        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess)
            {
                selectSet = e.SelSet;
                if (this.selectDataType == SelectDataType.Text)
                {
                    // Text mode selected with the Geo kind, so layers whose geometry is neither
                    // dot nor text are removed from the set here.
                    List<SelectSetItem> items = e.SelSet.Get();
                    foreach (SelectSetItem item in items)
                    {
                        if (item.Layer.GeometryType != GeoObjects.GeomType.Dot &&
                            item.Layer.GeometryType != GeoObjects.GeomType.Text)
                        {
                            selectSet.Remove(item.Layer, item.IDList);
                        }
                    }
                }
                // A point click can hit several features. SingleSelect settles on one (layer, fid)
                // pair, and the set is rebuilt to hold just that record.
                if (e.IsPoint)
                {
                    long fid = -1;
                    MapLayer layer;
                    if (CommMethods.SingleSelect(selectSet, mapControl, true, out layer, out fid))
                    {
                        List<long> recs = new List<long>();
                        recs.Add(fid);
                        selectSet.Clear();
                        selectSet.Append(layer, recs);
                    }
                }
                FlashSelectSet.StartFlash(mapControl, selectSet);

                if (this.selectSet != null && CommMethods.GetSelectCount(this.selectSet) > 0)
                {
                    // The move cursor shows that the next left press will drag.
                    mapControl.Cursor = MyCursors.MoveItem;
                }
            }
        }
        /// <summary>
        /// Runs when the tool becomes active and needs at least one editable layer of the tool's
        /// kind; without one, it shows a message and removes itself. An existing map selection is
        /// adopted and filtered so that only layers of the matching geometry remain, except in Geo
        /// mode, which keeps everything.
        /// </summary>
        private void MoveItemTool_Active(object sender, GeoMap.GISEventArgs e)
        {
            bool hasLayer = false;
            refData = null;
            if (mapControl != null)
            {
                Map pUsrMap = mapControl.ActiveMap;
                if (pUsrMap != null)
                {
                    List<MapLayer> layers = pUsrMap.GetEditLayer(CommMethods.GetEditLayerType(selectDataType, true), SelectLayerControl.AllEditLayer);
                    if (layers != null && layers.Count > 0)
                    {
                        hasLayer = true;
                        SelectSet pSelSet = pUsrMap.GetSelectSet();
                        if (pSelSet != null && pSelSet.Get() != null)
                        {
                            // The map's set object itself is adopted, so later Remove, Clear and
                            // Move calls act on that same object.
                            this.selectSet = pSelSet;
                            if (selectDataType != RalteTec.GeoMap.SelectDataType.Geo)
                            {
                                List<SelectSetItem> items = pSelSet.Get();
                                foreach (SelectSetItem item in items)
                                {
                                    // Dot and Text keep dot and text layers, while Line and Region
                                    // keep only their own geometry. Other kinds have no case and
                                    // remove nothing.
                                    switch (selectDataType)
                                    {
                                        case RalteTec.GeoMap.SelectDataType.Dot:
                                        case RalteTec.GeoMap.SelectDataType.Text:
                                            if (item.Layer.GeometryType != RalteTec.GeoObjects.GeomType.Dot &&
                                                item.Layer.GeometryType != RalteTec.GeoObjects.GeomType.Text)
                                            {
                                                selectSet.Remove(item.Layer, item.IDList);
                                            }
                                            break;
                                        case RalteTec.GeoMap.SelectDataType.Line:
                                            if (item.Layer.GeometryType != GeoObjects.GeomType.Line)
                                            {
                                                selectSet.Remove(item.Layer, item.IDList);
                                            }
                                            break;
                                        case RalteTec.GeoMap.SelectDataType.Region:
                                            if (item.Layer.GeometryType != GeoObjects.GeomType.Region)
                                            {
                                                selectSet.Remove(item.Layer, item.IDList);
                                            }
                                            break;
                                    }
                                }
                                // The flash is restarted on the filtered set. In Geo mode, the
                                // flash is left as it was.
                                FlashSelectSet.EndFlash(mapControl);
                                FlashSelectSet.StartFlash(mapControl, pSelSet);
                            }
                        }

                        if (this.selectSet != null && CommMethods.GetSelectCount(this.selectSet) > 0)
                        {
                            mapControl.Cursor = MyCursors.MoveItem;
                        }
                        else
                        {
                            mapControl.Cursor = MyCursors.Cross;
                        }

                        // The selection tool is started whether or not a selection was adopted.
                        selectTool.Start();
                    }
                }
            }
            if (!hasLayer)
            {
                PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NoEditableLayerC);
                mapControl.SetBasTool(null);
            }
        }

        /// <summary>
        /// Drops the selection, the cached reference and the flash, pauses the selection tool and
        /// restores the default cursor. The set object is cleared before the field is nulled, so an
        /// adopted map selection is emptied too.
        /// </summary>
        private void MoveItemTool_Unactive(object sender, GeoMap.ToolEventArgs e)
        {
            if (this.selectSet != null)
            {
                this.selectSet.Clear();
                this.selectSet = null;
            }
            refData = null;
            FlashSelectSet.EndFlash(mapControl);
            selectTool.Pause();
            mapControl.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Performs the same cleanup as deactivation, but cancels the selection tool instead of
        /// pausing it and leaves the cursor as it is.
        /// </summary>
        private void MoveItemTool_Cancel(object sender, GeoMap.ToolEventArgs e)
        {
            if (this.selectSet != null)
            {
                this.selectSet.Clear();
                this.selectSet = null;
            }
            refData = null;
            FlashSelectSet.EndFlash(mapControl);
            selectTool.Cancel();
        }

        /// <summary>
        /// Before a repaint, a pending move's ghost is XOR-drawn once more, which removes it;
        /// PostRefresh draws it again afterwards. If the selection vanished mid-move, the move
        /// state is reset and the cross cursor restored instead.
        /// </summary>
        private void MoveItemTool_PreRefresh(object sender, GeoMap.ToolEventArgs e)
        {
            snapTool.TurnRefresh();
            if (isMovingByMouse || isMovingByKey)
            {
                if (this.selectSet != null && CommMethods.GetSelectCount(this.selectSet) > 0)
                {
                    // Here the conversion source is the first selected item's layer rather than
                    // GetRefData.
                    TransParam pSourceParam = OperTransformation.SetSourceSRef(mapControl.Transformation, selectSet.Get()[0].Layer);
                    EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                    xorDrawer.Begin(IntPtr.Zero);
                    DrawSelectSet(xorDrawer);
                    xorDrawer.EndNoBlt();

                    OperTransformation.ResumeSourceSRef(pSourceParam);
                }
                else
                {
                    beforeMoveX = 0.0;
                    beforeMoveY = 0.0;
                    movingX = 0.0;
                    movingY = 0.0;
                    isMovingByMouse = false;
                    isMovingByKey = false;
                    mapControl.Cursor = MyCursors.Cross;
                }
            }
        }

        /// <summary>
        /// Mirrors PreRefresh after the repaint. It refreshes the selection and snap tools and
        /// redraws the pending ghost at its current offset, or resets the move state if the
        /// selection is now empty.
        /// </summary>
        private void MoveItemTool_PostRefresh(object sender, GeoMap.ToolEventArgs e)
        {
            selectTool.PostRefresh();
            snapTool.TurnRefresh();
            if (isMovingByMouse || isMovingByKey)
            {
                if (this.selectSet != null && CommMethods.GetSelectCount(this.selectSet) > 0)
                {
                    TransParam pSourceParam = OperTransformation.SetSourceSRef(mapControl.Transformation, selectSet.Get()[0].Layer);
                    EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                    xorDrawer.Begin(IntPtr.Zero);
                    DrawSelectSet(xorDrawer);
                    xorDrawer.EndNoBlt();

                    OperTransformation.ResumeSourceSRef(pSourceParam);
                }
                else
                {
                    beforeMoveX = 0.0;
                    beforeMoveY = 0.0;
                    movingX = 0.0;
                    movingY = 0.0;
                    isMovingByMouse = false;
                    isMovingByKey = false;
                    mapControl.Cursor = MyCursors.Cross;
                }
            }
        }
        #endregion

        #region 辅助函数
        /// <summary>
        /// 若参数editXORDraw不为Null，则在editXORDraw上绘制selectSet.
        /// 若selectSet的投影状态与活动地图一致，则加上movingX-beforeMoveX 和 movingY-beforeMoveY，否则，转成地图坐标再加上movingX-beforeMoveX 和 movingY-beforeMoveY
        /// </summary>
        /// <param name="editXORDraw"></param>
        private void DrawSelectSet(EditXORDraw editXORDraw)
        {
            if (editXORDraw != null)
            {
                // Callers rely on a second call at the same offset undoing the first; every
                // erase-update-draw sequence in this class depends on that.
                editXORDraw.DrawSelectSet(movingX - beforeMoveX, movingY - beforeMoveY,
                                          selectSet, mapControl.ActiveMap.IsProjTrans, GetRefData(), true);
            }
        }

        /// <summary>
        /// Commits an offset to the selected features as one edit-history transaction, resets the
        /// anchor and current point to zero, repaints and raises DataChanged. Callers clear their
        /// move flag before calling.
        /// </summary>
        private void MoveSeleceSet(double offsetX, double offsetY)
        {
            // The tool's string form labels the transaction, and End below closes it.
            mapControl.EditHistory.Start(this.ToString());
            // 标记撤销库的脏状态
            mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

            DataEditOper dataEditOper = new DataEditOper(this.selectSet, this.mapControl.EditHistory);
            SRefData pRef = GetRefData();
            TransParam pSourceParam = OperTransformation.SetSourceSRef(mapControl.Transformation, pRef);

            // Before the data changes, the selection is drawn once in XOR mode, with the map's
            // reference as the conversion source.
            EditXORDraw.DrawSelectSet(this.mapControl.Display, this.selectSet, EditDrawMode.DrawXOR, true);

            OperTransformation.ResumeSourceSRef(pSourceParam);
            // The move runs after the source reference is restored; the offset is passed as a Dot
            // in map units.
            dataEditOper.Move(new Dot(offsetX, offsetY), true, mapControl.Transformation);
            // After this zeroing, any later DrawSelectSet uses a zero offset and draws the
            // features where they now are.
            beforeMoveX = 0.0;
            beforeMoveY = 0.0;
            movingX = 0.0;
            movingY = 0.0;

            // When the control reports no refresh (zero or less), the display is updated by hand
            // with an XOR draw at zero offset and a draw in DrawEidt mode.
            if (mapControl.TryRefresh() <= 0)// 刷新地图
            {
                pSourceParam = OperTransformation.SetSourceSRef(mapControl.Transformation, pRef);
                EditXORDraw xorDrawer = new EditXORDraw(mapControl.Display);
                xorDrawer.Begin(IntPtr.Zero);
                DrawSelectSet(xorDrawer);
                xorDrawer.EndNoBlt();
                EditXORDraw.DrawSelectSet(this.mapControl.Display, this.selectSet, EditDrawMode.DrawEidt, true);
                OperTransformation.ResumeSourceSRef(pSourceParam);
            }
            // Closing the transaction before raising DataChanged means listeners see the finished
            // edit.
            this.mapControl.EditHistory.End();
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }

            // The cache is dropped so the next GetRefData reads the map again.
            refData = null;
            selectTool.PostRefresh();
            snapTool.TurnRefresh();
            ViewItemAttr.RefreshDots();
        }

        /// <summary>
        /// Raised once per committed move, after the edit-history transaction is closed; it is null
        /// when nobody has subscribed.
        /// </summary>
        public event DataChangedHandler DataChanged;
        #endregion

        /// <summary>
        /// Returns the cached spatial reference, filling it on first use from the active map: the
        /// projection transform when IsProjTrans is set, otherwise SRSInfo. It returns null when
        /// there is no control or no active map, and then tries again on the next call.
        /// </summary>
        private SRefData GetRefData()
        {
            if (this.refData == null && mapControl != null)
            {
                RalteTec.GeoMap.Map pUsrMap = this.mapControl.ActiveMap;
                if (pUsrMap != null)
                {
                    this.refData = pUsrMap.IsProjTrans ? pUsrMap.GetProjTrans() : pUsrMap.SRSInfo;
                }
            }
            return this.refData;
        }
    }
}
