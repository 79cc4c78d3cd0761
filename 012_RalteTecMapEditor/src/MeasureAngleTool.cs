/*
 * Interactive tool that measures the angle between two rays that share a start point. The first
 * left click fixes the vertex, and the second fixes the end of the first ray. Mouse moves then
 * rubber-band a second ray, held at the first ray's length, with an arc between the two rays.
 * Everything is drawn in XOR mode, so drawing a shape a second time erases it. A right click
 * reports the smaller angle and its 360-degree complement, erases the drawing and resets the
 * state. The three Dot fields carry this state between mouse events and refresh handlers, and each
 * drawing pass switches the transformation to the map's spatial reference and restores it
 * afterwards.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GISControl.IATool;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public class MeasureAngleTool:GISBasTool           //测夹角工具
    {
        private MapControl m_control;
        private Dot m_FirstDot = null;      //爬线第一点
        private Dot m_SecondDot = null;     //爬线第二点

        /// <summary>
        /// Last position drawn for the moving ray. The next move or refresh draws it again, which
        /// erases it under XOR. It is null when no moving ray is on screen.
        /// </summary>
        private Dot m_MouseMoveLocation = null; //鼠标移动点

        /// <summary>
        /// Supplies snapped map positions for clicks and moves; this tool forwards its mouse and
        /// refresh events to it.
        /// </summary>
        private SnapTool m_SnapTool = null;
        private ComOperTipMessage operComTipMessage = null;  //可中断的工具提示

        public MeasureAngleTool(MapControl control, Transformation trans = null)
        {
            m_control = control;
            m_SnapTool = new SnapTool(m_control, null);

            this.Active += new RalteTec.GeoMap.ToolEventHandler(tool_Active);
            this.Unactive += new RalteTec.GeoMap.ToolEventHandler(tool_Unactive);
            this.Cancel += new RalteTec.GeoMap.ToolEventHandler(tool_Cancel);
            this.PreRefresh += new RalteTec.GeoMap.ToolEventHandler(tool_PostRefresh);
            this.PostRefresh += new RalteTec.GeoMap.ToolEventHandler(tool_PostRefresh);

            // The tip helper is advanced once here, again on each left click, and once more with
            // the right button when a result is reported.
            operComTipMessage = new ComOperTipMessage(15, control);
            operComTipMessage.Process();
        }

        private void tool_Active(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;
        }

        private void tool_Unactive(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
        }

        private void tool_Cancel(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            m_control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Draws whatever is in progress onto the refreshed map. While the first ray is unfinished,
        /// only the moving ray is drawn; once both fixed points exist, the first ray, the moving
        /// ray and the arc between them are drawn. Before the first click nothing is drawn, but the
        /// snap tool is still refreshed.
        /// </summary>
        private void tool_PostRefresh(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            if (m_FirstDot != null)       //开始绘制
            {
                // Switches the transformation to the active map's spatial reference so world
                // coordinates draw in place. The returned parameters must be handed back to
                // ResumeSourceSRef at the end.
                TransParam transoldpar = OperTransformation.SetSourceSRef(m_control.Transformation, m_control.ActiveMap.SRSInfo);

                if (m_SecondDot == null)                 //无终止点位
                {
                    EditXORDraw xordraw = new EditXORDraw(m_control.Display);
                    xordraw.Begin();
                    xordraw.SetUnitMode(UnitMode.umWorld);
                    CommMethods.SetXorColor(m_control);

                    if (m_MouseMoveLocation != null)
                    {
                        xordraw.DrawLine(m_FirstDot, m_MouseMoveLocation, false);
                    }

                    xordraw.EndNoBlt();
                }
                else                                     //存在终止点位
                {
                    EditXORDraw xordraw = new EditXORDraw(m_control.Display);
                    xordraw.Begin();
                    xordraw.SetUnitMode(UnitMode.umWorld);
                    CommMethods.SetXorColor(m_control);

                    double dStartAngle = 0;         //起始角度
                    double dSweepAngle = 0;         //旋转角度

                    xordraw.DrawLine(m_FirstDot, m_SecondDot, false);

                    if (m_MouseMoveLocation != null)
                    {
                        xordraw.DrawLine(m_FirstDot, m_MouseMoveLocation, false);
                        dStartAngle = CalcAngle(m_FirstDot, m_SecondDot);
                        dSweepAngle = CalcAngle(m_FirstDot, m_MouseMoveLocation);

                        double dDistance = 0;
                        // The arc radius is the length of the first ray, so the arc passes through
                        // that ray's end point.
                        dDistance = GisMath.DistanceOf2Pnt(m_FirstDot.X, m_FirstDot.Y, m_SecondDot.X, m_SecondDot.Y);
                        xordraw.DrawArc(m_FirstDot, dDistance, dStartAngle, dSweepAngle, false);
                    }

                    xordraw.EndNoBlt();
                }

                OperTransformation.ResumeSourceSRef(transoldpar);
            }
            m_SnapTool.PostRefresh();
        }

        //鼠标按下
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;

            if (e.Button == MouseButtons.Left)//左键
            {
                // The snapped position, not the raw mouse position, becomes the clicked point.
                // Clicks after both points are set only advance the tip.
                Dot dot = m_SnapTool.OnMouseDown(sender, e);

                if (m_FirstDot == null)
                    m_FirstDot = dot;
                else if (m_SecondDot == null)
                {
                    // Dropping the tracked move point means the first move after this click draws
                    // the new ray and arc without erasing anything first.
                    m_SecondDot = dot;

                    //将起点到移动点的可擦写线清除
                    m_MouseMoveLocation = null;
                }

                //可中断的工具提示
                if (operComTipMessage != null)
                {
                    operComTipMessage.Process();
                }
            }

            return 0;
        }

        //鼠标抬起
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            m_SnapTool.OnMouseUp(sender, e);
            return 0;
        }

        //鼠标移动
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The snap tool sees every move first, so its snapping feedback stays current even
            // before the first click.
            m_SnapTool.OnMouseMove(sender, e);

            if (m_FirstDot != null)       //开始绘制
            {
                TransParam transoldpar = OperTransformation.SetSourceSRef(m_control.Transformation, m_control.ActiveMap.SRSInfo);

                // The snapped position for this move is read through the snap tool's OnMouseDown.
                RalteTec.GeoObjects.Geometry.Dot dot = m_SnapTool.OnMouseDown(sender, e);
                if (m_SecondDot == null)                 //无终止点位
                {
                    EditXORDraw xordraw = new EditXORDraw(m_control.Display);
                    xordraw.Begin();
                    xordraw.SetUnitMode(UnitMode.umWorld);
                    CommMethods.SetXorColor(m_control);

                    Dot pntForAngle = dot;

                    if (m_MouseMoveLocation != null)
                    {
                        // Drawing the previous moving ray again removes it under XOR, before the
                        // new ray is drawn at the snapped position.
                        xordraw.DrawLine(m_FirstDot, m_MouseMoveLocation, false);
                    }


                    xordraw.DrawLine(m_FirstDot, pntForAngle, false);
                    m_MouseMoveLocation = pntForAngle;

                    xordraw.EndNoBlt();
                }
                else                                     //存在终止点位
                {
                    //为了保持角度，需计算起点到终止点的距离，然后用夹角和这一距离构造移动点，再开始绘线/弧线
                    double dDistance = GisMath.DistanceOf2Pnt(m_FirstDot.X, m_FirstDot.Y, m_SecondDot.X, m_SecondDot.Y);
                    double dForDotX = 0;
                    double dForDotY = 0;

                    // Keeps the mouse direction but fixes the length. E.g. with the vertex at
                    // (0,0), the first ray ending at (6,8) (radius 10) and the mouse at (3,4), the
                    // result is (6,8) on the same circle.
                    Dot dotForDistance = Formate(dot, dDistance);
                    dForDotX = dotForDistance.X;
                    dForDotY = dotForDistance.Y;



                    EditXORDraw xordraw = new EditXORDraw(m_control.Display);
                    xordraw.Begin();
                    xordraw.SetUnitMode(UnitMode.umWorld);
                    CommMethods.SetXorColor(m_control);

                    Dot forDotAngle = new Dot(dForDotX, dForDotY);

                    double dStartAngle = 0;         //起始角度
                    double dSweepAngle = 0;         //旋转角度

                    if (m_MouseMoveLocation != null)
                    {
                        // Erases the previous moving ray and its arc by drawing them again with
                        // the same angles. The new ray and arc are drawn right after.
                        xordraw.DrawLine(m_FirstDot, m_MouseMoveLocation, false);

                        dStartAngle = CalcAngle(m_FirstDot, m_SecondDot);
                        dSweepAngle = CalcAngle(m_FirstDot, m_MouseMoveLocation);

                        xordraw.DrawArc(m_FirstDot, dDistance, dStartAngle, dSweepAngle, false);
                    }

                    xordraw.DrawLine(m_FirstDot, forDotAngle, false);
                    dStartAngle = CalcAngle(m_FirstDot, m_SecondDot);
                    dSweepAngle = CalcAngle(m_FirstDot, forDotAngle);
                    xordraw.DrawArc(m_FirstDot, dDistance, dStartAngle, dSweepAngle, false);

                    // Stored so the next move or refresh can erase exactly what was just drawn.
                    m_MouseMoveLocation = forDotAngle;

                    xordraw.EndNoBlt();
                }

                OperTransformation.ResumeSourceSRef(transoldpar);
            }

            return 0;
        }

        //鼠标双击
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        //鼠标滚轮
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        //键盘按下
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }
        //键盘抬起
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        //右键菜单
        public override int OnContextMenu(int X, int Y)
        {
            // On a right click with both fixed points and a moving ray, it reports the angles and
            // clears the measurement. With only the vertex set, it erases the moving ray and
            // starts over. It returns 1 whenever a vertex was set and 0 otherwise. With both fixed
            // points but no tracked move point, nothing is shown or reset.
            if (m_FirstDot != null)     //绘制中途右键
            {
                if (m_SecondDot != null && m_MouseMoveLocation != null)
                {
                    double AngleFirst = 0;
                    double AngleSecond = 0;

                    AngleFirst = CalcAngle(m_FirstDot, m_SecondDot);
                    AngleSecond = CalcAngle(m_FirstDot, m_MouseMoveLocation);

                    // Normalises the difference between the two ray directions into 0–360. E.g. a
                    // first ray at 300° and a moving ray at 30° give -270, then 90, so the smaller
                    // angle is 90 and the arc angle 270. A first ray at 30° and a moving ray at
                    // 300° give 270 directly, and the same 90/270 pair.
                    double dAngle = AngleSecond - AngleFirst;

                    if (dAngle < 0)dAngle = 360 + dAngle;

                    double dAngle1 = dAngle > 180 ? (360 - dAngle) : dAngle;            //小的夹角
                    double dAngle2 = 360 - dAngle1;                                     //弧线夹角

                    XMessageBox.Information(Resources.String_AngleBetween2Lin + dAngle1.ToString("F2") + Resources.String_Degree + "," + Resources.String_ArcAngle + dAngle2.ToString("F2") + Resources.String_Degree + ".");

                    //可中断的工具提示
                    if (operComTipMessage != null)
                    {
                        operComTipMessage.Process(MouseButtons.Right);
                    }

                    //恢复界面绘制
                    //调整投影
                    TransParam transoldpar = OperTransformation.SetSourceSRef(m_control.Transformation, m_control.ActiveMap.SRSInfo);
                    //用正色将姜键的角度绘制上去
                    EditXORDraw xordraw = new EditXORDraw(m_control.Display);
                    xordraw.Begin();
                    xordraw.SetUnitMode(UnitMode.umWorld);

                    CommMethods.SetXorColor(m_control);

                    // Drawing both rays and the arc again in XOR mode removes them from the screen
                    // before the state is reset.
                    xordraw.DrawLine(m_FirstDot, m_SecondDot, false);
                    xordraw.DrawLine(m_FirstDot, m_MouseMoveLocation, false);

                    double dDistance = GisMath.DistanceOf2Pnt(m_FirstDot.X, m_FirstDot.Y, m_SecondDot.X, m_SecondDot.Y);
                    xordraw.DrawArc(m_FirstDot, dDistance, AngleFirst, AngleSecond, false);
                    xordraw.EndNoBlt();

                    OperTransformation.ResumeSourceSRef(transoldpar);

                    // Clearing all three points returns the tool to waiting for a new vertex.
                    m_FirstDot = null;
                    m_SecondDot = null;
                    m_MouseMoveLocation = null;
                    return 1;
                }
                if (m_SecondDot == null)
                {
                    if (m_MouseMoveLocation != null)
                    {
                        TransParam transoldpar = OperTransformation.SetSourceSRef(m_control.Transformation, m_control.ActiveMap.SRSInfo);
                        EditXORDraw xordraw = new EditXORDraw(m_control.Display);
                        xordraw.Begin();
                        xordraw.SetUnitMode(UnitMode.umWorld);
                        CommMethods.SetXorColor(m_control);
                        xordraw.DrawLine(m_FirstDot, m_MouseMoveLocation, false);
                        xordraw.EndNoBlt();
                        OperTransformation.ResumeSourceSRef(transoldpar);
                    }
                    // The second point is already null here, so clearing these two leaves the tool
                    // waiting for a new vertex.
                    m_FirstDot = null;
                    m_MouseMoveLocation = null;
                }
                return 1;
            }
            return 0;
        }

        //返回插件子类型
        public override int SubType
        {
            get 
            {
                return 0; 
            }
        }

        //计算角度
        private double CalcAngle(Dot dt, Dot dt1)
        {
            // Returns the direction from dt to dt1 in degrees, counterclockwise from the positive
            // X axis, in the range 0 up to 360. Equal Y values are handled first. This also covers
            // identical points (which return 0) and avoids dividing by a zero distance below.
            if (dt.Y == dt1.Y && dt.X <= dt1.X)
                return 0;
            if (dt.Y == dt1.Y && dt.X > dt1.X)
                return 180;

            double dAngle = 0;
            double distance = Math.Sqrt((dt1.X - dt.X) * (dt1.X - dt.X) + (dt1.Y - dt.Y) * (dt1.Y - dt.Y));
            double xd = dt1.X - dt.X;
            double yd = dt1.Y - dt.Y;
            // Acos gives 0 to 180 degrees, so targets below the start are mirrored. E.g. from
            // (0,0) to (0,-2), acos(0) is 90, and yd < 0 turns it into 270.
            double angle = Math.Acos(xd/distance);

            angle = 180 * angle / Math.PI;
            if (yd < 0)
                angle = 360 - angle;

            dAngle = angle;

            return dAngle;
        }

        //格式化
        private Dot Formate(Dot dtMovePoint, double dRadius)
        {
            // Builds the point at distance dRadius from m_FirstDot in the direction of
            // dtMovePoint, so m_FirstDot must already be set.
            double dOriX = m_FirstDot.X;
            double dOriY = m_FirstDot.Y;

            Dot ConstructDot = dtMovePoint;
            Dot Temp = new Dot();

            double XC = ConstructDot.X - dOriX;
            double YC = ConstructDot.Y - dOriY;
            double angle;

            // A vertical direction is handled separately because Atan(YC/XC) would divide by zero.
            // A mouse point exactly on the vertex also lands here and gives the downward
            // direction.
            bool IsXEAT0 = (XC == 0);

            if (IsXEAT0 == true)
            {
                if (ConstructDot.Y > dOriY)
                {
                    angle = Math.PI / 2;
                }
                else
                {
                    angle = 3 * Math.PI / 2;
                }
            }
            else
            {
                // Atan only covers -90 to 90 degrees, so points left of the vertex get half a turn
                // added. E.g. the mouse at (-3,4) from (0,0) gives Atan(-4/3) plus π, about
                // 126.9°, and radius 10 yields (-6,8).
                angle = Math.Atan(YC / XC);

                if (ConstructDot.X < dOriX)
                    angle = angle + Math.PI;
            }

            Temp.X = dRadius * Math.Cos(angle) + dOriX;
            Temp.Y = dRadius * Math.Sin(angle) + dOriY;

            return Temp;
        }
    }
}
