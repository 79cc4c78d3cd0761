/*
 * An interactive map tool that lets the user choose a clip area and then hands it, as a polygon,
 * to a modal ClipForm. When ClipByPolygon.PolygonStyle is 3, mouse events go to an IAPolygon
 * sketch tool and clipping starts from its Finish event; any other style uses a fixed-size
 * rectangle that follows the cursor and clips on a left click. Every outline is drawn in XOR mode,
 * so drawing the same shape twice erases it. The Active handler must run first, because it sets
 * the rectangle size that mouse moves and refreshes use.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 多边形裁剪地物的交互工具
    /// </summary>
    internal class ClipByPolygonIA : GISBasTool
    {
        /// <summary>
        /// Outline points of the freehand clip polygon, used only for XOR redraws; null means no
        /// freehand outline is drawn.
        /// </summary>
        private Dots dots = null;
        private int subType;      //工具子类型
        private double clipWidth;  //裁剪框宽
        private double clipHeight; //裁剪框高
        /// <summary>
        /// movingX and movingY are the cursor's map coordinates and form the XMax/YMin corner of
        /// the rectangle; both zero means no rectangle has been drawn yet.
        /// </summary>
        private double movingX = 0;   //移动的x坐标
        private double movingY = 0;   //移动的y坐标
        private MapControl mapControl;
        private IAPolygon polygonTool;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control"></param>
        /// <param name="subtype"></param>
        public ClipByPolygonIA(MapControl control, int subtype)
        {
            this.subType = subtype;
            this.mapControl = control;
            // The sketch tool's Finish event is what starts a freehand clip.
            polygonTool = new IAPolygon(this.mapControl, (SketchNode)null, false, false, this.mapControl.Transformation, (GisSketchList)null, true);
            polygonTool.Finish += new ToolEventHandler(polygonTool_Finish);
            this.Active += new ToolEventHandler(ClipByPolygonTool_Active);
            this.Unactive += new ToolEventHandler(ClipByPolygonTool_Unactive);
            this.Cancel += new ToolEventHandler(ClipByPolygonTool_Cancel);
            this.PreRefresh += new ToolEventHandler(ClipByPolygonTool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(ClipByPolygonTool_PostRefresh); 
        }

        /// <summary>
        /// 得到工具子类型
        /// </summary>
        public override int SubType
        {
            get { return this.subType; }
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // A right click in rectangle mode drops this tool and XOR-draws the current rectangle
            // once more, which erases the outline left by OnMouseMove.
            if (MouseButtons.Right == e.Button)
            {
                if (ClipByPolygon.PolygonStyle != 3)
                {
                    this.mapControl.SetBasTool(null);
                    EditXORDraw XORDraw = new EditXORDraw(this.mapControl.Display);
                    XORDraw.Begin(IntPtr.Zero);
                    XORDraw.DrawRect(new Rect(movingX - this.clipWidth, movingY, movingX, movingY + this.clipHeight), true);
                    XORDraw.EndAndBlt();
                }
            }
            else if (MouseButtons.Left == e.Button)
            {
                GeoPolygon polygon = null;
                // In freehand mode a left click only adds to the sketch; clipping waits for
                // polygonTool_Finish.
                if (ClipByPolygon.PolygonStyle == 3) //不规则范围
                {
                    this.polygonTool.OnMouseDown(sender, e);
                }
                else
                {
                    // This local list hides the field. It builds a closed ring of five points, the
                    // last repeating the first, matching the rectangle drawn by DrawRect.
                    Dots dots = new Dots();
                    dots.Append(new Dot(movingX - this.clipWidth, movingY));
                    dots.Append(new Dot(movingX, movingY));
                    dots.Append(new Dot(movingX, movingY + this.clipHeight));
                    dots.Append(new Dot(movingX - this.clipWidth, movingY + this.clipHeight));
                    dots.Append(new Dot(movingX - this.clipWidth, movingY));
                    GeoLines lines = new GeoLines();
                    lines.Append(new GeoVarLine(dots));
                    polygon = new GeoPolygon();
                    polygon.Append(lines);
                    this.Clip(polygon);
                }
            }
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (ClipByPolygon.PolygonStyle == 3)//不规则范围
            {
                this.polygonTool.OnMouseMove(sender, e);
            }
            else
            {
                EditXORDraw XORDraw = new EditXORDraw(this.mapControl.Display);
                XORDraw.Begin(IntPtr.Zero);
                // The old rectangle is XOR-drawn again to erase it before the cursor moves. On the
                // first move both coordinates are still zero, so there is nothing to erase.
                if (movingX != 0 || movingY != 0)
                {
                    XORDraw.DrawRect(new Rect(movingX - this.clipWidth, movingY, movingX, movingY + this.clipHeight), true);
                }
                // Converts the window pixel position into map coordinates, written straight into
                // the fields that the next rectangle uses.
                CoordinateTran.WpToMp(this.mapControl.Transformation, (MapLayer)null, e.X, e.Y, ref movingX, ref movingY);
                XORDraw.DrawRect(new Rect(movingX - this.clipWidth, movingY, movingX, movingY + this.clipHeight), true);
                XORDraw.EndAndBlt();
            }
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Forwarded in both modes, not only in freehand mode.
            this.polygonTool.OnMouseUp(sender, e);
            return 0;
        }

        //结束当前多边形工具事件(只在裁剪点击不规则范围时触发)
        void polygonTool_Finish(object sender, ToolEventArgs e)
        {
            // Collects the points of every line in every ring into one list, so DrawClipPolygon
            // can show the outline while the dialog is open.
            GeoPolygon polygon = e.Geom as GeoPolygon;
            if (polygon != null)
            {
                dots = new Dots();
                for (int i = 0; i < polygon.CircleNum; i++)
                {
                    GeoLines lines = polygon.Get(i);
                    if (lines != null)
                    {
                        for (int j = 0; j < lines.Count; j++)
                        {
                            IGeoLine line = lines[j];
                            if (line != null)
                            {
                                dots.Append(line.Get2Dots());
                            }
                        }
                    }
                }
                DrawClipPolygon();
                Clip(polygon);
            }

            // Restarts the sketch tool after every finish, even when the geometry was not a
            // polygon, so another area can be drawn.
            this.polygonTool.Start();
        }

        //激活裁剪工具
        private void ClipByPolygonTool_Active(object sender, ToolEventArgs e)
        {
            // With no map control or no active map, the tool neither starts the sketch nor sizes
            // the rectangle.
            if (this.mapControl != null && this.mapControl.ActiveMap != null)
            {
                if (ClipByPolygon.PolygonStyle == 3)//不规则范围
                {
                    this.mapControl.Cursor = MyCursors.Cross;
                    this.polygonTool.Start();
                }
                else
                {
                    // Size before scaling, e.g. VerDis 10 and HspDis 10 give height 277, and width
                    // 400 for style 1 or 190 for other styles.
                    this.clipHeight = 297 - 2 * ClipByPolygon.VerDis;
                    if (ClipByPolygon.PolygonStyle == 1)
                    {
                        this.clipWidth = 420 - 2 * ClipByPolygon.HspDis;
                    }
                    else
                    {
                        this.clipWidth = 210 - 2 * ClipByPolygon.HspDis;
                    }
                    Map activeMap = mapControl.ActiveMap;
                    if (activeMap != null)
                    {
                        // Only the first vector layer that is not invisible scales the size, e.g.
                        // SymbolScale 2 turns 400 by 277 into 800 by 554. With no such layer the
                        // size stays unscaled.
                        for (int i = 0; i < activeMap.LayerCount; ++i)
                        {
                            MapLayer layer = activeMap.get_Layer(i);
                            if (layer is VectorLayer)
                            {
                                if (layer.State != LayerState.Invisible)
                                {
                                    double de = (layer as VectorLayer).SymbolScale;
                                    this.clipWidth *= de;
                                    this.clipHeight *= de;
                                    break;
                                }
                            }
                        }
                    }
                    Rect dispRect = this.mapControl.DispRect;
                    // If the rectangle is at least as wide or as tall as the view, zoom out around
                    // the view centre until it fills 80% of the tighter side. E.g. view 500 by 300
                    // and rectangle 400 by 554: scaleVal = min(1.25, 0.5415) * 0.8 ≈ 0.4332, so
                    // the new view is about 1154 by 692.5, and 554 is 80% of 692.5.
                    if (this.clipWidth >= dispRect.XMax - dispRect.XMin || this.clipHeight >= dispRect.YMax - dispRect.YMin)
                    {
                        double width = dispRect.XMax - dispRect.XMin;
                        double height = dispRect.YMax - dispRect.YMin;
                        double centerX = 0.5 * width + dispRect.XMin;
                        double centerY = 0.5 * height + dispRect.YMin;
                        double scaleVal = Math.Min(width / this.clipWidth, height / this.clipHeight) * 0.8;//缩小到原来的0.8倍
                        width *= 0.5 / scaleVal;
                        height *= 0.5 / scaleVal;
                        Rect newDispRect = new Rect(centerX - width, centerY - height, centerX + width, centerY + height);
                        this.mapControl.DispRect = newDispRect;
                        this.mapControl.TryRefresh();
                    }
                }
            }
        }

        //去激活裁剪工具
        private void ClipByPolygonTool_Unactive(object sender, ToolEventArgs e)
        {
            // Pauses the sketch and restores the cursor, but does not erase any outline on screen.
            this.polygonTool.Pause();
            this.mapControl.Cursor = Cursors.Default;
        }

        private void ClipByPolygonTool_Cancel(object sender, ToolEventArgs e)
        {
            this.polygonTool.Cancel();
        }

        /// <summary>
        /// Drawing the XOR outline before a refresh toggles it off.
        /// </summary>
        private void ClipByPolygonTool_PreRefresh(object sender, ToolEventArgs e)
        {
            DrawClipPolygon();
        }

        /// <summary>
        /// After a refresh the sketch tool redraws its own state, and then the clip outline is
        /// toggled back on.
        /// </summary>
        private void ClipByPolygonTool_PostRefresh(object sender, ToolEventArgs e)
        {
            this.polygonTool.PostRefresh();
            DrawClipPolygon();
        }

        /// <summary>
        /// Opens the modal clip dialog. A null polygon does nothing.
        /// </summary>
        private void Clip(GeoPolygon polygon)
        {
            if (polygon != null)
            {
                using (ClipForm form = new ClipForm(this.mapControl, polygon))
                {
                    form.ShowDialog();
                    // In freehand mode the dots returned by the form are XOR-drawn once. The field
                    // is then cleared, so later refreshes draw no freehand outline until the next
                    // finish.
                    this.dots = form.GetDots();
                    if (ClipByPolygon.PolygonStyle == 3)//裁剪不规则区域
                    {
                        this.DrawClipPolygon();
                    }
                }
                this.dots = null;
            }
        }

        //绘制切割多边形
        private void DrawClipPolygon()
        {
            // Freehand mode draws only while dots is set. Rectangle mode always draws, using the
            // current cursor position and size.
            if (ClipByPolygon.PolygonStyle == 3)//不规则范围绘制
            {
                if (this.dots != null)
                {
                    EditXORDraw XORDraw = new EditXORDraw(this.mapControl.Display);
                    XORDraw.Begin(IntPtr.Zero);
                    XORDraw.DrawPolyPolyLine(this.dots, true);
                    XORDraw.EndAndBlt();
                }
            }
            else
            {
                EditXORDraw XORDraw = new EditXORDraw(this.mapControl.Display);
                XORDraw.Begin(IntPtr.Zero);
                XORDraw.DrawRect(new Rect(movingX - this.clipWidth, movingY, movingX, movingY + this.clipHeight), true);
                XORDraw.EndAndBlt();
            }
        }
    }
}
