/*
 * Handles mouse input and drawing on the left map control of a vector GCP check view, where the
 * reality position of each control point is picked and shown. The constructor hooks the tool's
 * lifecycle and refresh events and creates a SnapTool on the left control. OnMouseMove shows the
 * cursor's map coordinates in the status bar and, outside the Clear state, stores the snapped
 * point; OnMouseUp then acts on that point according to MapControlVectorState. After each refresh,
 * every row of the shared GCP table is drawn as a cross labelled with its ID. A left click has an
 * effect only after MapControlVectorState has been set to something other than Clear.
 */
using System.Data;
using System.Windows.Forms;

using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public class GISVectorBasToolLeft : GISBasTool
    {
        #region 字段
        /// <summary>
        /// Chooses what a left-button release does. It starts as Clear, where the snap tool is not
        /// driven and OnMouseUp does nothing.
        /// </summary>
        private MapControlVectorState m_MapControlVectorState;//地图状态

        private IVectorCheckUC m_IGeoCheck;

        private SnapTool m_SnapTool;
        /// <summary>
        /// Last snap type reported by the snap tool's Snapted event. Only that handler changes it,
        /// so it keeps its value between moves, and OnMouseUp acts only while it is above zero.
        /// </summary>
        private int m_CurSnapType;
        /// <summary>
        /// Point returned by the snap tool on the latest mouse move outside the Clear state.
        /// OnMouseUp does nothing while it is null.
        /// </summary>
        private Dot m_SnapDot;
        #endregion

        public GISVectorBasToolLeft(IVectorCheckUC geoCheck)
        {
            m_MapControlVectorState = MapControlVectorState.Clear;
            m_IGeoCheck = geoCheck;
            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PreRefresh += new ToolEventHandler(tool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);

            // Pushes the shared snap settings, including the radius from ViewOption, into the left
            // control's environment before the snap tool is created on it.
            ViewOption.SetSnapRadius(m_IGeoCheck.MapControlLeft);

            m_SnapTool = new SnapTool(geoCheck.MapControlLeft, null);
            m_SnapTool.Snapted += new SnapEventHandler(m_SnapTool_Snapted);
        }

        private void m_SnapTool_Snapted(object sender, SnapEventArgs e)
        {
            m_CurSnapType = e.SnapType;
        }

        #region 覆盖的基类的方法
        private void tool_Active(object sender, GISEventArgs e)
        {
            //打开工具后，设置默认状态
            SetDefaultCursor();
            
        }

        private void tool_Unactive(object sender, GISEventArgs e)
        {
        }

        private void tool_Cancel(object sender, GISEventArgs e)
        {
        }

        private void tool_PreRefresh(object sender, ToolEventArgs e)
        {
            // The snap tool's refresh step runs here before the map redraws, and again in
            // tool_PostRefresh after the GCPs are drawn.
            m_SnapTool.PostRefresh();
        }
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            Display display = m_IGeoCheck.MapControlLeft.Display;
            display.Begin();
            UnitMode prevMode = display.UnitMode;
            // Lp2Dp gives GCP positions in device pixels, so drawing switches to display units.
            // The previous mode is restored before End.
            display.UnitMode = UnitMode.Display;
            
            DrawGCPs(display);

            display.UnitMode = prevMode;
            display.End();

            m_SnapTool.PostRefresh();
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            SetDefaultCursor();

            return 1;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            SetDefaultCursor();
            m_SnapTool.PostRefresh();
           
            // A release acts only for the left button, after a snap has been reported and a
            // snapped point exists. That point is the one captured by the last OnMouseMove, not
            // the release position.
            if (e.Button == MouseButtons.Left && m_CurSnapType > 0 && m_SnapDot != null)
            {
                switch (m_MapControlVectorState)
                {
                    case MapControlVectorState.InputGCP:
                        // The dialog is prefilled with the snapped point as both reality and
                        // theory coordinates. On OK the confirmed values are stored and both
                        // controls redraw.
                        AddGCPForm addGCPForm = new AddGCPForm(m_SnapDot.X, m_SnapDot.Y, m_SnapDot.X, m_SnapDot.Y);
                        if (addGCPForm.ShowDialog() == DialogResult.OK)
                        {
                            m_IGeoCheck.AddGCP(addGCPForm.RealityX, addGCPForm.RealityY, addGCPForm.TheoryX, addGCPForm.TheoryY);
                            m_IGeoCheck.MapControlLeft.TryRefresh();
                            m_IGeoCheck.MapControlRight.TryRefresh();
                        }
                        // Disposed whether or not the user confirmed the dialog.
                        addGCPForm.Dispose();
                        break;
                    case MapControlVectorState.UpdateGCP:
                        // Hands the snapped position to the check view as the new reality point;
                        // only the left control is redrawn.
                        m_IGeoCheck.UpdateRealityPnt(m_SnapDot.X, m_SnapDot.Y);
                        m_IGeoCheck.MapControlLeft.TryRefresh();
                        break;
                    case MapControlVectorState.UpdateGCPEx:
                        // Works the same as UpdateGCP, but goes through UpdateRealityPntEx.
                        m_IGeoCheck.UpdateRealityPntEx(m_SnapDot.X, m_SnapDot.Y);
                        m_IGeoCheck.MapControlLeft.TryRefresh();
                        break;
                    default:
                        break;
                }
            }

            return 1;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            SetDefaultCursor();

            double pntX = 0;
            double pntY = 0;
            // Converts window pixel coordinates to map coordinates. A null result falls back to
            // (0, 0), so the status bar then shows X=0,Y=0.
            Dot screenDot = CoordinateTran.Wp2Lp(m_IGeoCheck.MapControlLeft.Transformation, (MapLayer)null, e.X, e.Y);

            if (screenDot == null)
                screenDot = new Dot(0, 0);

            pntX = screenDot.X;
            pntY = screenDot.Y;

            string status1 = Resources.String_ActualCoord + ":X=" + pntX.ToString() + ",Y=" + pntY.ToString();
            
            // Fills only the first status slot; the right tool passes its text in the second slot.
            m_IGeoCheck.SetStatusBarCaption(status1, null);

            if (m_MapControlVectorState != MapControlVectorState.Clear)
            {
                // The snap tool's OnMouseDown result is kept as the candidate for the next button
                // release, so the pick uses the last snapped position seen during movement.
                m_SnapDot = m_SnapTool.OnMouseDown(sender, e);             
                m_SnapTool.OnMouseMove(sender, e);
            }

            return 0;
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }
       
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }
        public override int SubType
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 绘制所有GCP点
        /// </summary>
        /// <param name="display"></param>
        private void DrawGCPs(Display display)
        {
            foreach(DataRow row in m_IGeoCheck.TableGCP.Rows)
            {
                // Column 0 holds the GCP ID and columns 1 and 2 its reality X and Y. The casts
                // throw if the table stores other types in those columns.
                double x = (double)row.ItemArray[1];
                double y = (double)row.ItemArray[2];
                Dot dotGcp = new Dot(x, y);

                int id = (int)row.ItemArray[0];
                DrawGCP(display, dotGcp);
                DrawGCPText(display, dotGcp, id.ToString());
            }
        }
        /// <summary>
        /// 绘制单个GCP点
        /// </summary>
        /// <param name="display"></param>
        /// <param name="dotGcp"></param>
        private void DrawGCP(Display display, Dot dotGcp)
        {
            if (display == null || dotGcp == null)
                return;
            double screenX = 0;
            double screenY = 0;
            // Maps the logical point to device pixels. A null result draws the cross at the screen
            // origin.
            Dot dot = CoordinateTran.Lp2Dp(m_IGeoCheck.MapControlLeft.Transformation, (MapLayer)null, dotGcp.Clone());
            if (dot == null)
                dot = new Dot(0, 0);           
            screenX = dot.X;
            screenY = dot.Y;

            display.SetPen(1, ViewOption.RealityPntColor);
            // Draws a plus sign whose arms reach GCPRadius pixels each way, so with the default of
            // 20 the cross is 40 pixels wide and 40 tall.
            display.MoveTo(new Dot((int)screenX - ViewOption.GCPRadius, (int)screenY));
            display.LineTo(new Dot((int)screenX + ViewOption.GCPRadius, (int)screenY));
            display.MoveTo(new Dot((int)screenX, (int)screenY - ViewOption.GCPRadius));
            display.LineTo(new Dot((int)screenX, (int)screenY + ViewOption.GCPRadius));
        }
        /// <summary>
        /// 绘制GCP序号
        /// </summary>
        /// <param name="display"></param>
        /// <param name="controlDot"></param>
        /// <param name="text"></param>
        private void DrawGCPText(Display display, Dot controlDot, string text)
        {
            Dot screenDot = CoordinateTran.Lp2Dp(m_IGeoCheck.MapControlLeft.Transformation, (MapLayer)null, controlDot.Clone());
            if (screenDot == null)
                screenDot = new Dot(0, 0);

            display.SetPen(1, ViewOption.GCPIDColor);
            // The ID label is offset by (+5, +3) pixels from the converted point and uses the
            // shared label style from ViewOption.GetAnnInfo.
            display.DrawText(new Dot(screenDot.X + 5, screenDot.Y + 3), text,
                 ViewOption.GetAnnInfo());
        }

        #endregion

        #region 属性

        /// <summary>
        /// 地图状态
        /// </summary>
        public MapControlVectorState MapControlVectorState
        {
            get { return m_MapControlVectorState; }
            set { m_MapControlVectorState = value; }
        }
        #endregion

        #region 其它方法
         
        private void SetDefaultCursor()
        {
            // Resets the cursor only when it differs from the default, then gives the left view's
            // window keyboard focus through the Win32 SetFocus call.
            if (m_IGeoCheck.MapControlLeft.Cursor != Cursors.Default)
            {
                m_IGeoCheck.MapControlLeft.Cursor = System.Windows.Forms.Cursors.Default;
            }
            ViewOption.SetFocus(m_IGeoCheck.MapControlLeft.ViewHandle);
        }
        
        #endregion

    }
}
