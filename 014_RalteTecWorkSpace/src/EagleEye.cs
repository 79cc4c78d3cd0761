/*
 * Keeps a small companion window in step with a main MapControl, with two modes that the two
 * toolbar check items switch between. In frame mode the eagle control shows the whole map, and the
 * main control's visible extent is drawn on it as red handles. The user can drag a new frame,
 * resize it by a handle or move it, and on mouse-up the frame is converted back to map coordinates
 * and applied to the main control. In magnifier mode the main view is rendered zoomScale times
 * larger to Eagle.bmp, and each mouse move over the main control shows a circular crop of that
 * image around the cursor. SetActiveMap is the common refresh path, called from PostRefresh,
 * Paint, Move and the toolbar handlers, so SetMapControl must run before the form is first
 * painted. expMode and zoomScale are static, so every instance shares them and they outlive a
 * closed window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Color = System.Drawing.Color;
using DevExpress.XtraEditors;

using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.WorkSpaceEngine;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
namespace RalteTec.WorkSpace
{
    /// <summary>
    /// 鹰眼工具窗口类
    /// </summary>
    internal class EagleEye : DevExpress.XtraEditors.XtraForm
    {
        #region 鹰眼的工作模式
        /// <summary>
        /// Chosen by the two toolbar check items; Null means neither is checked, and then
        /// SetActiveMap only assigns the map and draws nothing.
        /// </summary>
        internal enum ExpressMode
        {
            Restore = 0,        // 鹰眼框模式
            Magnifier = 1,      // 鹰眼放大镜模式
            Null = 2            // 无
        }
        #endregion

        #region 操作方式
        /// <summary>
        /// Decided by hover in eagleMapControl_MouseMove while no drag is active, then kept
        /// unchanged from mouse-down to mouse-up.
        /// </summary>
        internal enum OperateType
        {
            Draw = 0,           // 拉框
            Zoom = 1,           // 框缩放
            Move = 2            // 框平移
        }
        #endregion

        #region 范围框与鹰眼图的交集情况
        /// <summary>
        /// Set by DrawRangeRect; TooSmall and TooLarge leave no handles, so only a Draw drag is
        /// possible.
        /// </summary>
        internal enum RectScope
        {
            TooSmall = 0,       // 范围框小于鹰眼图
            TooLarge = 1,       // 范围框大于鹰眼图
            Suit = 2            // 范围框适合于鹰眼图
        }
        #endregion

        #region 范围框的位置枚举值
        /// <summary>
        /// Keys of rectItems, one per resize handle; UnKnown means the cursor is over no handle.
        /// </summary>
        internal enum RectPosition
        {
            UnKnown = -1,       // 未知位置
            Top = 0,            // 顶部
            Right = 1,          // 右侧
            Bottom = 2,         // 底部
            Left = 3,           // 左侧
            LeftTop = 4,        // 左上部
            RightTop = 5,       // 右上部
            RightBottom = 6,    // 右下部
            LeftBottom = 7,     // 左下部
            LeftRightTopBottom = 8
        }
        #endregion

        /// <summary>
        /// Win32API：模拟鼠标捕获
        /// </summary>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern IntPtr SetCapture(System.Runtime.InteropServices.HandleRef hwnd);

        /// <summary>
        /// Win32API：释放鼠标捕获
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern bool ReleaseCapture();

        /// <summary>
        /// 设置焦点窗口
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// The main map being navigated; assigned only by SetMapControl and dereferenced by most
        /// handlers.
        /// </summary>
        private RalteTec.GISControl.MapControl mapControl; // 关联控件
        private RalteTec.GISControl.MapControl eagleMapControl; // 鹰眼地图控件
        /// <summary>
        /// True from a left-button down in frame mode until its mouse-up; switches MouseMove from
        /// hover detection to drag handling.
        /// </summary>
        private Boolean rectChanging = false;       // 是否进行范围框交互操作
        /// <summary>
        /// Cleared while code sets a check item's Checked, so the CheckedChanged handlers neither
        /// recurse nor run during construction.
        /// </summary>
        private bool checkEvent = true;             // 是否响应勾选事件
        /// <summary>
        /// Latest drag position, updated on every move and on release.
        /// </summary>
        private Point mouseUp = Point.Empty;        // 鼠标抬起时的位置
        /// <summary>
        /// Drag anchor; in Move mode it advances on every event, so each move applies only the
        /// delta since the last one.
        /// </summary>
        private Point mouseDown = Point.Empty;      // 鼠标按下时的位置
        /// <summary>
        /// Last cursor position over the main control, reused to redraw the lens after SetActiveMap
        /// re-renders the magnified image.
        /// </summary>
        private Point mouseMove = Point.Empty;      // 鼠标移动点的位置
        /// <summary>
        /// Decides whether hover can pick a handle or a Move; a non-Suit value forces Draw.
        /// </summary>
        private RectScope rectScope = RectScope.Suit; // 当前范围框与鹰眼图的交集情况
        /// <summary>
        /// The main control's visible extent in eagle-control pixels; the committed frame.
        /// </summary>
        private Rectangle rangeRect = Rectangle.Empty; // 范围框
        /// <summary>
        /// The rubber-band result during a Draw or Zoom drag, copied to rangeRect on mouse-up.
        /// </summary>
        private Rectangle changingRect = Rectangle.Empty; // 正在改变的当前范围框状态
        /// <summary>
        /// Snapshot of the eagle control right after Restore, repainted before each frame so the
        /// old frame disappears.
        /// </summary>
        private Bitmap baseMap;                     // 不随杂线的基础地图
        /// <summary>
        /// Enlarged main-view image loaded from Eagle.bmp; SetMagnifyCenter crops the lens from it.
        /// </summary>
        private Bitmap mapViewBmp;                  // 地图关联controlView控件的栅格地图
        /// <summary>
        /// Snapshot taken at mouse-down, including the red frame; DrawDottedRect clones it for
        /// every rubber-band frame.
        /// </summary>
        private Bitmap reDrawingMap;                // 重新绘制杂线的地图
        /// <summary>
        /// Handle under the cursor when the drag began; selects the anchor and axis for a Zoom
        /// drag.
        /// </summary>
        private RectPosition zoomPos = RectPosition.UnKnown; // 框缩放的位置
        private OperateType optType = OperateType.Draw; // 操作方式
        /// <summary>
        /// Hit areas of the eight handles, rebuilt by every DrawRangeRect and empty when the frame
        /// is too small or too large.
        /// </summary>
        private Dictionary<RectPosition, Rectangle> rectItems = new Dictionary<RectPosition, Rectangle>(); // 框选的小方块

        /// <summary>
        /// 鹰眼图的缩放比例
        /// </summary>
        private static int zoomScale = 3;
        /// <summary>
        /// 鹰眼的工作模式
        /// </summary>
        private static ExpressMode expMode = ExpressMode.Restore;

        /// <summary>
        /// Handle of the window whose control gets focus back when this form closes; zero until
        /// SetParentHandle is called.
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EagleEye()
        {
            // Must run first, because the lines below use imageCollection1 and the bar items that
            // it creates.
            InitializeComponent();

            // Added at indexes 0 and 1, matching the ImageIndex values of barCheckItem1 and
            // barCheckItem2.
            this.imageCollection1.Images.AddRange(new Image[]
            {
                RalteTec.Desktop.Resources.Png_EagleEyeRestore_16, 
                RalteTec.Desktop.Resources.Png_EagleEyeZoomIn_16
            });

            // Wheel zoom, context menu, ruler and scroll bars are turned off, so only the handlers
            // in this class change what the eagle control shows.
            this.eagleMapControl = new MapControl();
            this.eagleMapControl.Dock = DockStyle.Fill;
            this.eagleMapControl.BackColor = Color.White;
            this.eagleMapControl.Size = new Size(188, 188);
            this.eagleMapControl.MouseWheelZoom = false;
            this.eagleMapControl.ShowContextMenu = false;
            this.eagleMapControl.ShowRuler = false;
            this.eagleMapControl.ShowScrollBar = false;

            this.eagleMapControl.MouseDown += new MouseEventHandler(eagleMapControl_MouseDown);
            this.eagleMapControl.MouseMove += new MouseEventHandler(eagleMapControl_MouseMove);
            this.eagleMapControl.MouseUp += new MouseEventHandler(eagleMapControl_MouseUp);
            this.Controls.Add(this.eagleMapControl);

            // Setting Checked here would otherwise fire the handlers, which call SetActiveMap
            // while mapControl is still null.
            this.checkEvent = false;

            // Restores the toolbar from the static mode, so a new window opens in the last chosen
            // mode; in Null mode neither item is checked.
            if (expMode == ExpressMode.Restore)
            {
                this.barCheckItem1.Checked = true;
            }
            else if (expMode == ExpressMode.Magnifier)
            {
                this.barCheckItem2.Checked = true;
            }

            this.checkEvent = true;

            // Shows the shared zoomScale in the spin editor, replacing the designer's 3.
            this.barEditItem1.EditValue = zoomScale;
        }

        #region Controls事件

        /// <summary>
        /// 地图刷新事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">与事件相关的参数</param>
        private void mapControl_PostRefresh(object sender, EventArgs e)
        {
            // Every redraw of the main control re-renders the eagle view, so panning or zooming
            // the main map moves the frame.
            SetActiveMap(mapControl.ActiveMap);
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">与事件相关的参数</param>
        private void mapControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Only the magnifier follows the cursor; the lens is drawn before the position is
            // stored for later re-renders.
            if (expMode == ExpressMode.Magnifier)
            {
                this.SetMagnifyCenter(e.Location);
                this.mouseMove = e.Location;
            }
        }

        /// <summary>
        /// 移动事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">与事件相关的参数</param>
        private void EagleEye_Move(object sender, EventArgs e)
        {
            // Move can fire before SetMapControl has been called, hence the null check.
            if (this.mapControl != null)
            {
                SetActiveMap(mapControl.ActiveMap);
            }
        }

        /// <summary>
        /// 绘制事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">与事件相关的参数</param>
        private void EagleEye_Paint(object sender, PaintEventArgs e)
        {
            // Repainting the form rebuilds the eagle view and frame, since the frame and lens are
            // drawn straight onto the view window and a repaint erases them.
            SetActiveMap(mapControl.ActiveMap);
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">与事件相关的参数</param>
        private void EagleEye_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Undoes the subscriptions made in SetMapControl, so the main control stops calling
            // into the closed form.
            this.mapControl.PostRefresh -= new MapControl.PostRefreshEventHandle(this.mapControl_PostRefresh);
            this.mapControl.MouseMove -= new MouseEventHandler(mapControl_MouseMove);
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">与事件相关的参数</param>
        private void eagleMapControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button in frame mode starts a drag; in magnifier or Null mode the
            // eagle control ignores clicks.
            if ((e.Button == MouseButtons.Left) && (expMode == ExpressMode.Restore))
            {
                this.rectChanging = true;
                this.mouseDown = e.Location;
                this.mouseUp = e.Location;
                // A Zoom drag starts from the current frame, so releasing without moving commits
                // it unchanged; Draw starts empty, so a bare click later counts as too small.
                this.changingRect = this.optType == OperateType.Zoom ? this.rangeRect : Rectangle.Empty;
                if (optType == OperateType.Draw || optType == OperateType.Zoom)
                {
                    // Snapshots the screen with the current frame; DrawDottedRect needs
                    // reDrawingMap to be set before its first call.
                    ScreenDisplay display = this.eagleMapControl.Display as ScreenDisplay;
                    if (display != null)
                    {
                        display.BackUpMemBitmap();
                        if (display.MemBmpValid)
                        {
                            if (this.reDrawingMap != null) this.reDrawingMap.Dispose();
                            this.reDrawingMap = Bitmap.FromHbitmap(display.MemBitmap);
                        }
                    }
                    // An empty argument makes DrawDottedRect outline the current frame at once.
                    if (optType == OperateType.Zoom)
                    {
                        DrawDottedRect(Rectangle.Empty);
                    }
                }

                // Capture keeps move and up events coming when the cursor leaves the control
                // during a drag.
                this.eagleMapControl.Capture = true;
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">与事件相关的参数</param>
        private void eagleMapControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse moves are handled only in frame mode.
            if (expMode == ExpressMode.Restore)
            {
                if (!this.rectChanging)
                {
                    // With no handles and no movable frame, any press starts a new Draw.
                    if (this.rectScope == RectScope.TooLarge || this.rectScope == RectScope.TooSmall)
                    {
                        this.eagleMapControl.Cursor = Cursors.Default;
                        this.optType = OperateType.Draw;
                        return;
                    }

                    // Hit-tests the handle areas; the edge strips stop 5 pixels short of the
                    // corners, so no two areas overlap.
                    this.zoomPos = RectPosition.UnKnown;
                    foreach (KeyValuePair<RectPosition, Rectangle> item in this.rectItems)
                    {
                        if (item.Value.Contains(e.Location))
                        {
                            this.zoomPos = item.Key;
                            break;
                        }
                    }

                    // Edge handles resize along one axis and corner handles diagonally, but every
                    // Zoom keeps the frame's aspect ratio.
                    switch (this.zoomPos)
                    {
                        case RectPosition.Top:
                        case RectPosition.Bottom:
                            this.eagleMapControl.Cursor = Cursors.SizeNS;
                            this.optType = OperateType.Zoom;
                            break;
                        case RectPosition.Left:
                        case RectPosition.Right:
                            this.eagleMapControl.Cursor = Cursors.SizeWE;
                            this.optType = OperateType.Zoom;
                            break;
                        case RectPosition.LeftTop:
                        case RectPosition.RightBottom:
                            this.eagleMapControl.Cursor = Cursors.SizeNWSE;
                            this.optType = OperateType.Zoom;
                            break;
                        case RectPosition.RightTop:
                        case RectPosition.LeftBottom:
                            this.eagleMapControl.Cursor = Cursors.SizeNESW;
                            this.optType = OperateType.Zoom;
                            break;
                        default:
                            // Inside the frame but on no handle means the whole frame is dragged.
                            if (this.rangeRect.Contains(e.Location))
                            {
                                this.eagleMapControl.Cursor = Cursors.SizeAll;
                                this.optType = OperateType.Move;
                            }
                            else
                            {
                                this.eagleMapControl.Cursor = Cursors.Default;
                                this.optType = OperateType.Draw;
                            }
                            break;
                    }
                }
                else
                {
                    // During a drag, the branch taken depends on the mode fixed at hover time.
                    this.mouseUp = e.Location;

                    switch (this.optType)
                    {
                        case OperateType.Draw:
                            {
                                // Keeps the main view's aspect ratio. A DispRect 2000 wide and
                                // 1000 high gives scale 2.0; a drag of dx 100, dy 80 becomes 100
                                // by 50, because for scale ≥ 1 the width follows the mouse,
                                // otherwise the height.
                                var scale = (this.mapControl.DispRect.XMax - this.mapControl.DispRect.XMin) / ((this.mapControl.DispRect.YMax - this.mapControl.DispRect.YMin) * 1.0);
                                var width = Math.Abs(this.mouseUp.X - this.mouseDown.X);
                                var height = Math.Abs(this.mouseUp.Y - this.mouseDown.Y);
                                if (scale >= 1.0)
                                {
                                    height = (int)(width / scale);
                                }
                                else
                                {
                                    width = (int)(height *scale);
                                }

                                // The frame grows from the anchor toward the mouse; a Rectangle
                                // needs a positive size, so dragging left or up shifts its origin
                                // back by the size.
                                if (this.mouseUp.X >= this.mouseDown.X)
                                {
                                    if (this.mouseUp.Y >= this.mouseDown.Y)
                                    {
                                        changingRect = new Rectangle(this.mouseDown.X, this.mouseDown.Y, width, height);
                                    }
                                    else
                                    {
                                        this.changingRect = new Rectangle(this.mouseDown.X, this.mouseDown.Y - height, width, height);
                                    }
                                }
                                else
                                {
                                    if (this.mouseUp.Y >= this.mouseDown.Y)
                                    {
                                        this.changingRect = new Rectangle(this.mouseDown.X - width, this.mouseDown.Y, width, height);
                                    }
                                    else
                                    {
                                        this.changingRect = new Rectangle(this.mouseDown.X - width, this.mouseDown.Y - height, width, height);
                                    }
                                }
                                this.DrawDottedRect(this.changingRect);
                            }
                            break;
                        // The anchor is the opposite edge midpoint or opposite corner, and
                        // zoomRate is new extent divided by old extent along one axis. Example:
                        // frame (20,10,40,20) dragged by its Right handle to x=100 gives rate
                        // (100-20)/40=2, anchor (20,20) and result (20,0,80,40).
                        case OperateType.Zoom:
                            {
                                var point = Point.Empty;
                                var zoomRate = 0.0; // 缩放比例

                                switch (this.zoomPos)
                                {
                                    case RectPosition.Top:
                                        point = new Point(this.rangeRect.Left + this.rangeRect.Width / 2, this.rangeRect.Bottom);
                                        zoomRate = (this.rangeRect.Bottom - this.mouseUp.Y) / (this.rangeRect.Height * 1.0);
                                        break;
                                    case RectPosition.Right:
                                        point = new Point(this.rangeRect.Left, this.rangeRect.Top + this.rangeRect.Height / 2);
                                        zoomRate = (this.mouseUp.X - this.rangeRect.Left) / (this.rangeRect.Width * 1.0);
                                        break;
                                    case RectPosition.Bottom:
                                        point = new Point(this.rangeRect.Left + this.rangeRect.Width / 2, this.rangeRect.Top);
                                        zoomRate = (this.mouseUp.Y - this.rangeRect.Top) / (this.rangeRect.Height * 1.0);
                                        break;
                                    case RectPosition.Left:
                                        point = new Point(this.rangeRect.Right, this.rangeRect.Top + this.rangeRect.Height / 2);
                                        zoomRate = (this.rangeRect.Right - this.mouseUp.X) / (this.rangeRect.Width * 1.0);
                                        break;
                                    // Corner handles take the rate from the horizontal distance
                                    // only; the vertical position of the mouse is ignored.
                                    case RectPosition.LeftTop:   
                                        point = new Point(this.rangeRect.Right, this.rangeRect.Bottom);
                                        zoomRate = (this.rangeRect.Right - this.mouseUp.X) / (this.rangeRect.Width * 1.0);
                                        break;
                                    case RectPosition.RightTop:
                                        point = new Point(this.rangeRect.Left, this.rangeRect.Bottom);
                                        zoomRate = (this.mouseUp.X - this.rangeRect.Left) / (this.rangeRect.Width * 1.0);
                                        break;
                                    case RectPosition.RightBottom:
                                        point = new Point(this.rangeRect.Left, this.rangeRect.Top);
                                        zoomRate = (this.mouseUp.X - this.rangeRect.Left) / (this.rangeRect.Width * 1.0);
                                        break;
                                    case RectPosition.LeftBottom:
                                        point = new Point(this.rangeRect.Right, this.rangeRect.Top);
                                        zoomRate = (this.rangeRect.Right - this.mouseUp.X) / (this.rangeRect.Width * 1.0); 
                                        break; 
                                    // With no handle, zoomRate stays 0, the result has zero size
                                    // and the size check below rejects it.
                                    default:
                                        break;
                                }

                                Rectangle rect = Rectangle.Empty;
                                // Each corner is scaled away from the anchor by zoomRate, so the
                                // anchor edge or corner stays fixed.
                                rect.X = (int)(point.X + (this.rangeRect.Left - point.X) * zoomRate);
                                rect.Y = (int)(point.Y + (this.rangeRect.Top - point.Y) * zoomRate);
                                // 保证放大缩小比例一致
                                rect.Width = (int)(this.rangeRect.Width * zoomRate);
                                rect.Height = (int)(this.rangeRect.Height * zoomRate);
                                // Results smaller than 11 pixels, including negative sizes when
                                // the mouse crosses the anchor, are rejected, and changingRect
                                // keeps the last accepted frame.
                                if (rect.Width >= 11 && rect.Height >= 11)
                                {
                                    this.DrawDottedRect(rect);
                                    this.changingRect = rect;
                                }
                            }
                            break;
                        // Moves the committed frame live by the delta since the last event and
                        // redraws it on baseMap; mouse-up then commits rangeRect as is.
                        case OperateType.Move:
                            this.rangeRect.X += this.mouseUp.X - this.mouseDown.X;
                            this.rangeRect.Y += this.mouseUp.Y - this.mouseDown.Y;
                            this.mouseDown = this.mouseUp;
                            this.DrawRangeRect();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">与事件相关的参数</param>
        private void eagleMapControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the left button in frame mode commits the drag to the main map.
            if ((e.Button == MouseButtons.Left) && (expMode == ExpressMode.Restore))
            {
                this.rectChanging = false;
                this.mouseUp = e.Location;

                switch (this.optType)
                {
                    case OperateType.Draw:
                        // A click or a tiny drag keeps the size and centres the frame on the
                        // release point. Example: frame (10,10,40,20) has centre (30,20);
                        // releasing at (60,50) offsets it by (30,30).
                        if (this.changingRect.Width < 11 || this.changingRect.Height < 11)
                        {
                            Point center = new Point(this.rangeRect.X + this.rangeRect.Width / 2, this.rangeRect.Y + this.rangeRect.Height / 2);
                            this.rangeRect.Offset(this.mouseUp.X - center.X, this.mouseUp.Y - center.Y);
                        }
                        else
                        {
                            this.rangeRect = this.changingRect;
                        }
                        break;

                    case OperateType.Zoom:
                        this.rangeRect = this.changingRect;
                        break;
                }

                // Pixel y grows downward, so the top-left corner yields XMin and YMax and the
                // bottom-right corner yields XMax and YMin.
                double lastx = 0, lasty = 0, nextx = 0, nexty = 0;
                this.eagleMapControl.Transformation.WpToLp(this.rangeRect.Left, this.rangeRect.Top, ref lastx, ref nexty);
                this.eagleMapControl.Transformation.WpToLp(this.rangeRect.Right, this.rangeRect.Bottom, ref nextx, ref lasty);
                this.mapControl.DispRect = new Rect(lastx, lasty, nextx, nexty);

                // A Move frame was already redrawn on every mouse move.
                if (this.optType == OperateType.Draw || this.optType == OperateType.Zoom)
                {
                    this.DrawRangeRect();
                }

                // PostRefresh is detached around Refresh, so this redraw does not trigger
                // SetActiveMap, which would restore the eagle view and rebuild the frame over the
                // one just drawn.
                this.mapControl.PostRefresh -= new MapControl.PostRefreshEventHandle(mapControl_PostRefresh);
                this.mapControl.Refresh();
                this.mapControl.PostRefresh += new MapControl.PostRefreshEventHandle(mapControl_PostRefresh);

                // Ends the capture taken at mouse-down.
                this.eagleMapControl.Capture = false;
            }
        }

        /// <summary>
        /// 选择鹰眼的工作模式
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">与事件相关的参数</param>
        private void barCheckItem1_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // checkEvent is false while code toggles the other item, which skips this handler.
            if (this.checkEvent == true)
            {
                DevExpress.XtraBars.BarCheckItem item = e.Item as DevExpress.XtraBars.BarCheckItem;
                bool isDipo = item.Checked;

                // Unchecking switches to Null mode; checking unchecks the magnifier item under the
                // guard, then re-renders in frame mode.
                expMode = isDipo ? ExpressMode.Restore : ExpressMode.Null;

                if (isDipo)
                {
                    this.checkEvent = false;
                    this.barCheckItem2.Checked = false;
                    this.checkEvent = true;
                    SetActiveMap(this.mapControl.ActiveMap);
                }
            }
        }

        /// <summary>
        /// Mirrors barCheckItem1_CheckedChanged for magnifier mode: unchecking gives Null mode, and
        /// checking unchecks the frame item and re-renders.
        /// </summary>
        private void barCheckItem2_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.checkEvent == true)
            {
                DevExpress.XtraBars.BarCheckItem item = e.Item as DevExpress.XtraBars.BarCheckItem;
                bool isDipo = item.Checked;

                expMode = isDipo ? ExpressMode.Magnifier : ExpressMode.Null;

                if (isDipo)
                {
                    this.checkEvent = false;
                    this.barCheckItem1.Checked = false;
                    this.checkEvent = true;
                    SetActiveMap(this.mapControl.ActiveMap);
                }
            }
        }

        /// <summary>
        /// Cancels a keystroke edit whose value is null or not numeric. A bound is tested here only
        /// when MinValue is below zero or MaxValue above zero, so with the designer's 2 to 10 only
        /// the upper limit applies while typing.
        /// </summary>
        private void repositoryItemSpinEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            decimal value;
            if (e.NewValue == null || !decimal.TryParse(e.NewValue.ToString(), out value))
            {
                e.Cancel = true;
                return;
            }
            SpinEdit edit = sender as SpinEdit;
            if ((edit.Properties.MinValue < 0 && value < edit.Properties.MinValue) ||
                (edit.Properties.MaxValue > 0 && value > edit.Properties.MaxValue))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies both bounds of 2 to 10; an accepted value becomes the shared zoomScale and the
        /// magnified image is rebuilt at the new scale.
        /// </summary>
        private void repositoryItemSpinEdit1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SpinEdit edit = sender as SpinEdit;
            decimal value = Convert.ToDecimal(edit.EditValue);
            if (value < edit.Properties.MinValue || value > edit.Properties.MaxValue)
            {
                e.Cancel = true;
            }
            else
            {
                zoomScale = Convert.ToInt32(value);
                this.SetActiveMap(this.mapControl.ActiveMap);
            }
        }
        #endregion

        #region 公开属性或方法
        /// <summary>
        /// 设置鹰眼控件所关联地图控件
        /// </summary>
        /// <param name="control"></param>
        public void SetMapControl(MapControl control)
        {
            // Syncs the eagle view once at once, then subscribes, so later redraws and mouse moves
            // on the main control update this window.
            this.mapControl = control;

            SetActiveMap(this.mapControl.ActiveMap);

            if (this.mapControl != null)
            {
                this.mapControl.PostRefresh += new MapControl.PostRefreshEventHandle(this.mapControl_PostRefresh);
                this.mapControl.MouseMove += new MouseEventHandler(this.mapControl_MouseMove);
            }
        }

        /// <summary>
        /// 设置当前地图对象
        /// </summary>
        /// <param name="map"></param>
        private void SetActiveMap(Map map)
        {
            // The map is assigned in every mode, including Null.
            this.eagleMapControl.ActiveMap = map;

            switch (expMode)
            {
                case ExpressMode.Restore:
                {
                        // Restore shows the full extent, and the memory bitmap it leaves becomes
                        // baseMap, replacing and disposing the previous one.
                        eagleMapControl.Restore();

                        ScreenDisplay display = this.eagleMapControl.Display as ScreenDisplay;
                        if (display != null)
                        {
                            display.BackUpMemBitmap();
                            if (display.MemBmpValid)
                            {
                                //使用memBitmap生成Bitmap。
                                if (this.baseMap != null) this.baseMap.Dispose();
                                this.baseMap = Bitmap.FromHbitmap(display.MemBitmap);
                            }
                        }
                        // Projects the main view's extent into eagle pixels; XMin,YMin give
                        // left,bottom and XMax,YMax give right,top, because pixel y is inverted.
                        Rect mapRect = mapControl.DispRect;
                        int left = 0, top = 0, right = 0, bottom = 0;
                        this.eagleMapControl.Transformation.LpToWp(mapRect.XMin, mapRect.YMin, ref left, ref bottom);
                        this.eagleMapControl.Transformation.LpToWp(mapRect.XMax, mapRect.YMax, ref right, ref top);
                        this.rangeRect = new Rectangle(left, top, right - left, bottom - top);
                        this.DrawRangeRect();
                    }
                    break;
                case ExpressMode.Magnifier:
                    {
                        // The eagle transformation is set to the main device rect multiplied by
                        // zoomScale. A 400×300 main view at scale 3 gives 1200×900, so the main
                        // extent is rendered three times larger.
                        Rect mapRect = mapControl.Transformation.GetDeviceRect();
                        Rect eagleRect = new Rect(mapRect.XMin * zoomScale, mapRect.YMin * zoomScale, mapRect.XMax * zoomScale, mapRect.YMax * zoomScale);
                        eagleMapControl.Transformation.SetClientRect(eagleRect);
                        eagleMapControl.Transformation.SetDeviceRect(eagleRect);
                        eagleMapControl.DispRect = mapControl.DispRect;
                        eagleMapControl.Refresh();
                        // Eagle.bmp is written next to the executing assembly; reading it through
                        // File.ReadAllBytes into a MemoryStream keeps the file from staying locked
                        // by the Image.
                        string str = System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Eagle.bmp");
                        mapControl.ActiveMap.OutputToImageFile(str, eagleRect.XMax - eagleRect.XMin, eagleRect.YMax - eagleRect.YMin, ImgType.BMP, true, this.SwitchColor(mapControl.BackColor), true);
                        // The old image is disposed only after the new one is in place.
                        Bitmap oldViewBmp = mapViewBmp;
                        mapViewBmp = (Bitmap)Image.FromStream(new MemoryStream(File.ReadAllBytes(str))); 
                        if (oldViewBmp != null) oldViewBmp.Dispose();
                        // Redraws the lens at the last known cursor position over the new image.
                        this.SetMagnifyCenter(mouseMove); 
                    }
                    break;
            }
        }

        /// <summary>
        /// 鹰眼放大镜模式下，设置图形中心点
        /// </summary>
        /// <param name="point"></param>
        private void SetMagnifyCenter(Point point)
        {
            // The source area is centred on cursor×zoomScale in the enlarged image and is about
            // the size of the eagle client. Example: a 188×188 client, cursor (50,40) and scale 3
            // give (53,23,184,184), copied 1:1 into bmp.
            Rectangle rect = this.eagleMapControl.ClientRectangle;
            Rectangle rangeRect = new Rectangle(
                point.X * zoomScale - rect.Width / 2 - 3,
                point.Y * zoomScale - rect.Height / 2 - 3,
                rect.Width - 4,
                rect.Height - 4);
            Bitmap bmp = new Bitmap(rangeRect.Width, rangeRect.Height);
            Graphics graphics = Graphics.FromImage(bmp);
            graphics.Clear(Color.White);
            // Before any cursor position is known, the lens shows only white with the red reticle.
            if (!point.IsEmpty)
            {
                graphics.DrawImage(this.mapViewBmp,
                    new Rectangle(0, 0, rangeRect.Width, rangeRect.Height),
                    rangeRect,
                    GraphicsUnit.Pixel);
            }

            Point center = new Point(rangeRect.Width / 2, rangeRect.Height / 2);
            // The circle's radius is half the shorter side; the crosshair arms are 25 pixels long
            // with 20-pixel end ticks.
            int distance = bmp.Height >= bmp.Width ? bmp.Width / 2 : bmp.Height / 2;
            Pen pen = new Pen(Color.Red);

            Rectangle redRect = new Rectangle(center.X - distance, center.Y - distance, 2 * distance - 1, 2 * distance - 1);
            graphics.DrawArc(pen, redRect, 0.0f, 360.0f);
            graphics.DrawLine(pen, new Point(center.X - 25, center.Y), new Point(center.X + 25, center.Y));
            graphics.DrawLine(pen, new Point(center.X, center.Y - 25), new Point(center.X, center.Y + 25));
            graphics.DrawLine(pen, new Point(center.X - 25, center.Y - 10), new Point(center.X - 25, center.Y + 10));
            graphics.DrawLine(pen, new Point(center.X + 25, center.Y - 10), new Point(center.X + 25, center.Y + 10));
            graphics.DrawLine(pen, new Point(center.X - 10, center.Y - 25), new Point(center.X + 10, center.Y - 25));
            graphics.DrawLine(pen, new Point(center.X - 10, center.Y + 25), new Point(center.X + 10, center.Y + 25));
            graphics.Dispose();
            pen.Dispose();

            // Drawn straight onto the view window rather than through Paint, so any repaint of
            // that control erases it until the next call.
            Graphics graphicsMap = Graphics.FromHwnd(this.eagleMapControl.ViewHandle);
            graphicsMap.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            graphicsMap.Dispose();
            bmp.Dispose();
        }

        /// <summary>
        /// 鹰眼框模式下，绘制搜索范围框
        /// </summary>
        private void DrawRangeRect()
        {
            // Handles are cleared first, so a too-small or too-large frame leaves none for hover
            // to find.
            this.rectItems.Clear();
            if (this.baseMap != null && !this.rangeRect.IsEmpty)
            {
                Graphics graphicsMap = Graphics.FromHwnd(this.eagleMapControl.ViewHandle);
                // Repainting the clean snapshot erases the previous frame before the new one is
                // drawn.
                graphicsMap.DrawImage(this.baseMap, new Rectangle(0, 0, this.baseMap.Width, this.baseMap.Height));

                SolidBrush solidBrush = new SolidBrush(Color.Red);

                // A frame under 11 pixels on either side is shown only as a 5×5 red marker near
                // its centre.
                if (this.rangeRect.Width < 11 || this.rangeRect.Height < 11)
                {
                    int x = (this.rangeRect.Right + this.rangeRect.Left) / 2;
                    int y = (this.rangeRect.Bottom + this.rangeRect.Top) / 2;
                    graphicsMap.FillRectangle(solidBrush, x - 2, y + 2, 5, 5);
                    this.rectScope = RectScope.TooSmall;
                }
                else
                {
                    Rectangle rect = this.eagleMapControl.ClientRectangle;
                    // A frame covering the whole client is classed as TooLarge, and only the map
                    // is drawn.
                    if (this.rangeRect.Left <= rect.Left && this.rangeRect.Right >= rect.Right && this.rangeRect.Top <= rect.Top && this.rangeRect.Bottom >= rect.Bottom)
                    {
                        this.rectScope = RectScope.TooLarge;
                    }
                    else
                    {
                        // 拉伸框总共有8个中心点
                        this.rectItems.Add(RectPosition.Top, new Rectangle(this.rangeRect.Left + 5, this.rangeRect.Top - 1, this.rangeRect.Width - 9, 3));
                        this.rectItems.Add(RectPosition.Right, new Rectangle(this.rangeRect.Right - 1, this.rangeRect.Top + 5, 3, this.rangeRect.Height - 9));
                        this.rectItems.Add(RectPosition.Bottom, new Rectangle(this.rangeRect.Left + 5, this.rangeRect.Bottom - 1, this.rangeRect.Width - 9, 3));
                        this.rectItems.Add(RectPosition.Left, new Rectangle(this.rangeRect.Left - 1, this.rangeRect.Top + 5, 3, this.rangeRect.Height - 9));
                        this.rectItems.Add(RectPosition.LeftTop, new Rectangle(this.rangeRect.Left - 2, this.rangeRect.Top - 2, 5, 5));
                        this.rectItems.Add(RectPosition.RightTop, new Rectangle(this.rangeRect.Right - 2, this.rangeRect.Top - 2, 5, 5));
                        this.rectItems.Add(RectPosition.RightBottom, new Rectangle(this.rangeRect.Right - 2, this.rangeRect.Bottom - 2, 5, 5)); 
                        this.rectItems.Add(RectPosition.LeftBottom, new Rectangle(this.rangeRect.Left - 2, this.rangeRect.Bottom - 2, 5, 5));
                        // Only the eight handles are filled: 3-pixel edge strips inset 5 pixels
                        // from the corners, and 5×5 corner squares. Example: for frame
                        // (20,10,60,40) the Top strip is (25,9,51,3).
                        Rectangle[] rects = new Rectangle[8];
                        this.rectItems.Values.CopyTo(rects, 0);
                        graphicsMap.FillRectangles(solidBrush, rects);

                        this.rectScope = RectScope.Suit;
                    }
                }

                solidBrush.Dispose();
                graphicsMap.Dispose();
            }
        }

        /// <summary>
        /// 鹰眼框模式下，正在画框时绘制虚线框
        /// </summary>
        /// <param name="rc"></param>
        private void DrawDottedRect(Rectangle rc)
        {
            // An empty rectangle means the current frame, as used at the start of a Zoom drag.
            if (rc.IsEmpty)
            {
                rc = this.rangeRect;
            }

            // Four 3-pixel bands around rc, on the top, right, bottom and left edges, make up the
            // outline.
            Rectangle[] rectArray = new Rectangle[4];
            rectArray[0] = new Rectangle(rc.Left - 1, rc.Top - 1, rc.Right - rc.Left + 3, 3);
            rectArray[1] = new Rectangle(rc.Right - 1, rc.Top + 2, 3, rc.Bottom - rc.Top - 2);
            rectArray[2] = new Rectangle(rc.Left - 1, rc.Bottom - 1, rc.Right - rc.Left + 3, 3);
            rectArray[3] = new Rectangle(rc.Left - 1, rc.Top + 2, 3, rc.Bottom - rc.Top - 2);
            // Cloning the mouse-down snapshot each time keeps earlier rubber-band frames from
            // piling up.
            Bitmap bmp = reDrawingMap.Clone() as Bitmap;
            foreach (Rectangle rect in rectArray)
            {
                // Clipped to the bitmap; every pixel where i+j is odd is set black, which gives a
                // checkerboard dotted line.
                for (int i = Math.Max(rect.Left, 0); i < rect.Right && i < bmp.Width; ++i)
                {
                    for (int j = Math.Max(rect.Top, 0); j < rect.Bottom && j < bmp.Height; ++j)
                    {
                        if ((i % 2 == 0 && j % 2 == 1) || (i % 2 == 1 && j % 2 == 0))//让图形变色
                        {
                            bmp.SetPixel(i, j, Color.Black);
                        }
                    }
                }
            }
            // Drawn onto the view window, so the next repaint or frame draw replaces it.
            Graphics graphicsMap = Graphics.FromHwnd(this.eagleMapControl.ViewHandle);
            graphicsMap.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            graphicsMap.Dispose();
            bmp.Dispose();
        }

        /// <summary>
        /// 将鹰眼背景色转换为MapControl的背景色
        /// </summary>
        /// <param name="clr"></param>
        /// <returns></returns>
        private int SwitchColor(Color clr)
        {
            // Returns the colour number nearest the given RGB in the colour library; 9 is returned
            // when any lookup step yields null.
            int colorno = 9;
            SystemLibrarys colorLibs = SystemLibrarys.GetSystemLibrarys();
            if (colorLibs != null)
            {
                SystemLibrary systemLib = colorLibs.GetSystemLibrary(Guid.Empty);
                if (systemLib != null)
                {
                    ColorLibrary colorLib = systemLib.GetColorLibrary();
                    if (colorLib != null)
                    {
                        colorno = colorLib.FindNearColorNoByRgb(clr.R, clr.G, clr.B);
                    }
                }
            }
            return colorno;
        }
        #endregion


        /// <summary>
        /// Stores the handle that EagleEye_FormClosing refocuses.
        /// </summary>
        public void SetParentHandle(IntPtr handle)
        {
            _pHandle = handle;
        }

        private void EagleEye_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Control.FromHandle returns null for a handle that is not a WinForms control in this
            // process, including zero, and then nothing is focused.
            if (Control.FromHandle(_pHandle) != null) Control.FromHandle(_pHandle).Focus();
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Toggles frame mode.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        /// <summary>
        /// Toggles magnifier mode.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        /// <summary>
        /// Spin editor for zoomScale; the designer sets its Visibility to Never.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar with the two mode items and the spin editor limited to 2 through 10,
        /// and wires the check, spin, Paint, Move and closing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EagleEye));
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barCheckItem1,
            this.barCheckItem2,
            this.barEditItem1});
            this.barManager1.MaxItemId = 7;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem1)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barCheckItem1
            // 
            resources.ApplyResources(this.barCheckItem1, "barCheckItem1");
            this.barCheckItem1.Id = 2;
            this.barCheckItem1.ImageIndex = 0;
            this.barCheckItem1.Name = "barCheckItem1";
            this.barCheckItem1.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem1_CheckedChanged);
            // 
            // barCheckItem2
            // 
            resources.ApplyResources(this.barCheckItem2, "barCheckItem2");
            this.barCheckItem2.Id = 3;
            this.barCheckItem2.ImageIndex = 1;
            this.barCheckItem2.Name = "barCheckItem2";
            this.barCheckItem2.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem2_CheckedChanged);
            // 
            // barEditItem1
            // 
            resources.ApplyResources(this.barEditItem1, "barEditItem1");
            this.barEditItem1.Edit = this.repositoryItemSpinEdit1;
            this.barEditItem1.EditValue = 3F;
            this.barEditItem1.Id = 6;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemSpinEdit1
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemSpinEdit1.Appearance.GradientMode")));
            this.repositoryItemSpinEdit1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("repositoryItemSpinEdit1.Appearance.Image")));
            this.repositoryItemSpinEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemSpinEdit1.Mask.AutoComplete")));
            this.repositoryItemSpinEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.BeepOnError")));
            this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");
            this.repositoryItemSpinEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemSpinEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemSpinEdit1.Mask.MaskType")));
            this.repositoryItemSpinEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemSpinEdit1.Mask.PlaceHolder")));
            this.repositoryItemSpinEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.SaveLiteral")));
            this.repositoryItemSpinEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemSpinEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            this.repositoryItemSpinEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemSpinEdit1_EditValueChanging);
            this.repositoryItemSpinEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemSpinEdit1_Validating);
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // EagleEye
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "EagleEye";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EagleEye_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EagleEye_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EagleEye_Paint);
            this.Move += new System.EventHandler(this.EagleEye_Move);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
