/*
 * Lets the user drag a rectangle on the map and saves that rectangle as a bookmark through
 * BookMarkCtr. Each mouse event is recorded and also forwarded to an internal rectangle
 * SelectTool. The press and release points are converted to map coordinates and kept in x1/y1 and
 * x2/y2. When the select tool raises Selected, the active map's select set is emptied and the
 * rectangle spanned by the two points goes to AddBookMark. The tool's Active, Unactive, Cancel and
 * PostRefresh events are passed on to the select tool, so it starts, pauses, cancels and redraws
 * together with this tool.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 交互操作创建书签工具
    /// </summary>
    public class BookMarkCreateByInteractive : GISBasTool
    {
        #region 字段
        /// <summary>
        /// Supplies the active map, the cursor and the Transformation used to convert mouse
        /// positions. The select tool is given the same control.
        /// </summary>
        private MapControl mapCtrl;//地图控件对象
        /// <summary>
        /// Handles the rubber-band rectangle. This class forwards mouse down, move and up to it and
        /// reacts to its Selected event.
        /// </summary>
        private SelectTool selTool;//选择工具对象
        /// <summary>
        /// Receives each finished rectangle. This class only calls AddBookMark on it.
        /// </summary>
        private BookMarkCtr bookMarkCtr;//书签控制类对象
        /// <summary>
        /// OnMouseDown writes x1 and y1, and OnMouseUp writes x2 and y2, each after converting
        /// through Wp2Lp and then Lp2Mp. A failed conversion leaves 0 in them.
        /// </summary>
        private double x1 = 0;//鼠标按下处的高程x坐标
        private double y1 = 0;//鼠标按下处的高程y坐标
        /// <summary>
        /// Overwritten on each release and read by selTool_Selected, so it must be set before the
        /// release reaches the select tool.
        /// </summary>
        private double x2 = 0;//鼠标松开处的高程x坐标
        private double y2 = 0;//鼠标松开处的高程y坐标
        /// <summary>
        /// Stays SelectNone and is only copied into the select option, so the select tool is set up
        /// with no data type. The select set it fills is cleared again in selTool_Selected.
        /// </summary>
        private SelectDataType dataType = SelectDataType.SelectNone;//选择数据类型
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param Name="control">地图控件对象</param>
        /// <param Name="trans">坐标转换参数对象</param>
        /// <param Name="bmCtr">书签控制类对象</param>
        public BookMarkCreateByInteractive(MapControl control, Transformation trans, BookMarkCtr bmCtr)
        {
            this.mapCtrl = control;
            this.bookMarkCtr = bmCtr;
            //定义选择选页
            SelectOption option = new SelectOption();
            option.DataType = this.dataType;
            option.SelMode = SelectMode.SelectSet;
            option.LayerCtrl = SelectLayerControl.VisibleLayer;
            option.UnMode = UnionMode.Sub;
            //初始化选择工具
            selTool = new SelectTool(control, SelectType.SelectByRect, option, SpaQueryMode.SpaQuery_Rect, trans);
            // Selected means a rectangle is complete, and its handler turns the stored corners
            // into a bookmark.
            this.selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);

            // The base tool events are routed to the handlers below, which pass them on to selTool
            // so both tools share one lifecycle.
            this.Active += new ToolEventHandler(this.SelectData_Active);
            this.Unactive += new ToolEventHandler(this.SelectData_Unactive);
            this.Cancel += new ToolEventHandler(this.SelectData_Cancel);
            this.PreRefresh += new ToolEventHandler(this.SelectData_PreRefresh);
            this.PostRefresh += new ToolEventHandler(this.SelectData_PostRefresh);
        }
        #endregion

        #region 事件处理函数
        /// <summary>
        /// 激活事件处理函数
        /// </summary>
        /// <param Name="sender">激活事件触发对象</param>
        /// <param Name="e">基类工具事件参数</param>
        private void SelectData_Active(object sender, ToolEventArgs e)
        {
            // Any running flash is stopped before the select tool starts. FlashSelectSet is called
            // again only once Start has run.
            mapCtrl.EndFlash();

            mapCtrl.Cursor = MyCursors.Arrow;
            selTool.Start();

            mapCtrl.FlashSelectSet();
        }

        /// <summary>
        /// 非激活事件处理函数
        /// </summary>
        /// <param Name="sender">非激活事件触发对象</param>
        /// <param Name="e">基类工具事件参数</param>
        private void SelectData_Unactive(object sender, ToolEventArgs e)
        {
            // The select tool is paused, not cancelled, and Start is called on it again at the
            // next activation.
            mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;
            selTool.Pause();
        }

        /// <summary>
        /// 选择工具取消事件
        /// </summary>
        /// <param Name="sender">选择工具取消事件触发对象</param>
        /// <param Name="e">基类工具事件参数</param>
        private void SelectData_Cancel(object sender, ToolEventArgs e)
        {
            // Cancelling this tool only cancels the select tool. The stored corners are not reset
            // and are overwritten by the next press and release.
            selTool.Cancel();
        }

        /// <summary>
        /// 选择工具刷新请求事件
        /// </summary>
        /// <param Name="sender">选择工具刷新请求事件触发对象</param>
        /// <param Name="e">基类工具事件参数</param>
        private void SelectData_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 选择工具刷新完成事件
        /// </summary>
        /// <param Name="sender">选择工具刷新完成事件触发对象</param>
        /// <param Name="e">基类工具事件参数</param>
        private void SelectData_PostRefresh(object sender, ToolEventArgs e)
        {
            // Hands the post-refresh step to the select tool. The pre-refresh handler above does
            // nothing.
            selTool.PostRefresh();
        }

        /// <summary>
        /// 选择工具事件
        /// </summary>
        /// <param Name="sender">选择工具事件触发对象</param>
        /// <param Name="e">基类工具事件参数</param>
        private void selTool_Selected(object sender, SelectEventArgs e)
        {
            Map thisMap;
            SelectSet selSet;

            // The select set is cleared before the bookmark is added, so the drag leaves no
            // selection behind. With no active map or no select set this step is skipped, and the
            // bookmark is still added.
            thisMap = mapCtrl.ActiveMap;
            if (thisMap != null)
            {
                selSet = thisMap.GetSelectSet();
                if (selSet != null)
                {
                    selSet.Clear();
                }
            }

            // Corners are ordered with Min and Max because the drag can go in any direction. For
            // example, a press at (10, 50) and a release at (4, 20) give XMin 4, XMax 10, YMin 20,
            // YMax 50. A click without dragging gives a rectangle of zero width and height.
            Rect rect1 = new Rect(0, 0, 0, 0);
            rect1.XMin = System.Math.Min(x1, x2);
            rect1.XMax = System.Math.Max(x1, x2);
            rect1.YMin = System.Math.Min(y1, y2);
            rect1.YMax = System.Math.Max(y1, y2);
            bookMarkCtr.AddBookMark(rect1);
        }

        /// <summary>
        /// 鼠标按下事件处理函数
        /// </summary>
        /// <param Name="sender">搜寻工具事件触发对象</param>
        /// <param Name="e">鼠标按下事件参数</param>
        /// <returns>保留返回值</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The window position is converted in two steps, Wp2Lp and then Lp2Mp, with no layer.
            // A null result at either step becomes (0, 0), so the stored corner is never null, and
            // that point then becomes a corner of the bookmark rectangle.
            Dot Ldot = CoordinateTran.Wp2Lp(this.mapCtrl.Transformation, (MapLayer)null, e.X, e.Y);
            if (Ldot == null)
            {
                Ldot = new Dot(0, 0);
            }
            Dot Mdot = CoordinateTran.Lp2Mp(this.mapCtrl.Transformation, (MapLayer)null, Ldot);
            if (Mdot == null)
            {
                Mdot = new Dot(0, 0);
            }
            x1 = Mdot.X;
            y1 = Mdot.Y;
            // Forwarded after x1 and y1 are recorded, so the select tool handles the same press on
            // its own.
            selTool.OnMouseDown(sender, e);

            // The arrow cursor is set again after the select tool has handled the press, for
            // left-button presses only.
            if (e.Button == MouseButtons.Left)
            {
                mapCtrl.Cursor = MyCursors.Arrow;
            }

            return 0;
        }

        /// <summary>
        /// 鼠标移动事件处理函数
        /// </summary>
        /// <param Name="sender">搜寻工具事件触发对象</param>
        /// <param Name="e">鼠标移动事件参数</param>
        /// <returns>保留返回值</returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Moves are only forwarded. The stored corners change only on press and release.
            selTool.OnMouseMove(sender, e);
            return 0;
        }

        /// <summary>
        /// 鼠标弹起事件处理函数
        /// </summary>
        /// <param Name="sender">搜寻工具事件触发对象</param>
        /// <param Name="e">鼠标弹起事件参数</param>
        /// <returns>保留返回值</returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Same two-step conversion as OnMouseDown, with (0, 0) replacing a null result.
            Dot Ldot = CoordinateTran.Wp2Lp(this.mapCtrl.Transformation, (MapLayer)null, e.X, e.Y);
            if (Ldot == null)
            {
                Ldot = new Dot(0, 0);
            }
            Dot Mdot = CoordinateTran.Lp2Mp(this.mapCtrl.Transformation, (MapLayer)null, Ldot);
            if (Mdot == null)
            {
                Mdot = new Dot(0, 0);
            }
            // x2 and y2 are set before the release is forwarded. If the select tool raises
            // Selected during this call, selTool_Selected already sees the release point.
            x2 = Mdot.X;
            y2 = Mdot.Y;
            selTool.OnMouseUp(sender, e);
            return 0;
        }

        /// <summary>
        /// 鼠标双击事件处理函数
        /// </summary>
        /// <param Name="sender">搜寻工具事件触发对象</param>
        /// <param Name="e">鼠标双击事件参数</param>
        /// <returns>保留返回值</returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // Double-click, wheel, context-menu and key events are neither handled nor passed to
            // the select tool, and each returns 0.
            return 0;
        }

        /// <summary>
        /// 鼠标滚轮事件处理函数
        /// </summary>
        /// <param Name="sender">搜寻工具事件触发对象</param>
        /// <param Name="e">鼠标滚轮事件参数</param>
        /// <returns>保留返回值</returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 菜单弹出事件处理函数
        /// </summary>
        /// <param Name="X">鼠标x坐标</param>
        /// <param Name="Y">鼠标y坐标</param>
        /// <returns>保留返回值</returns>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        /// <summary>
        /// 键盘按下事件处理函数
        /// </summary>
        /// <param Name="sender">搜寻工具事件触发对象</param>
        /// <param Name="e">键盘按下事件参数</param>
        /// <returns>保留返回值</returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 键盘弹起事件处理函数
        /// </summary>
        /// <param Name="sender">搜寻工具事件触发对象</param>
        /// <param Name="e">键盘弹起事件参数</param>
        /// <returns>保留返回值</returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }
        #endregion
    }
}
