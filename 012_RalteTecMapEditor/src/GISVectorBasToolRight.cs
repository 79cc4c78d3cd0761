/*
 * Handles mouse input and drawing on the right map control of the vector GCP check view, where the
 * theory position of a control point is picked and shown. The constructor hooks the lifecycle and
 * refresh events and creates a SnapTool on the right control. Outside the Clear state, that snap
 * tool supplies the snapped point during mouse moves. After each refresh, every GCP row is redrawn
 * as a cross with its ID, taken here from the theory columns. On a left-button release in the
 * InputGCP state, the tool lists existing GCP IDs ordered by distance from the snapped point and
 * lets the user pick which GCP gets that point as its theory coordinate. Other states do nothing
 * on release.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public class GISVectorBasToolRight : GISBasTool
    {
        #region 字段
        /// <summary>
        /// Only InputGCP gives a left-button release an effect here. Clear also stops the snap tool
        /// from being driven during mouse moves.
        /// </summary>
        private MapControlVectorState m_MapControlVectorState;//地图状态

        private IVectorCheckUC m_IGeoCheck;

        private SnapTool m_SnapTool;
        /// <summary>
        /// Changed only by the Snapted handler, so it holds the last reported snap type. OnMouseUp
        /// requires it to be above zero.
        /// </summary>
        private int m_CurSnapType;
        /// <summary>
        /// Snapped point from the latest mouse move outside the Clear state; OnMouseUp reads it.
        /// </summary>
        private Dot m_SnapDot;
        #endregion

        public GISVectorBasToolRight(IVectorCheckUC geoCheck)
        {
            m_MapControlVectorState = MapControlVectorState.Clear;
            m_IGeoCheck = geoCheck;
            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PreRefresh += new ToolEventHandler(tool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);

            // Pushes the shared snap radius and settings into the right control before the snap
            // tool is created on it.
            ViewOption.SetSnapRadius(m_IGeoCheck.MapControlRight);

            m_SnapTool = new SnapTool(geoCheck.MapControlRight, null);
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
            // The snap tool's refresh step runs before the map redraws, and again after the GCPs
            // are drawn.
            m_SnapTool.PostRefresh();
        }

        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            Display display = m_IGeoCheck.MapControlRight.Display;
            display.Begin();
            UnitMode prevMode = display.UnitMode;
            // GCP positions are converted to device pixels, so drawing switches to display units
            // and restores the previous mode before End.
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

            // Requires the left button, a reported snap and a snapped point, which was captured by
            // the last OnMouseMove.
            if (e.Button == MouseButtons.Left && m_CurSnapType > 0 && m_SnapDot != null)
            {
                switch (m_MapControlVectorState)
                {
                    case MapControlVectorState.InputGCP:
                        List<int> idList = new List<int>();
                        List<IDAndDistance> idAndDisList = new List<IDAndDistance>();
                        // Each GCP's distance is measured from the snapped point to columns 1 and
                        // 2, the coordinates the left tool draws as reality points. Each entry is
                        // inserted in order, so the list needs no sort afterwards.
                        foreach (DataRow row in m_IGeoCheck.TableGCP.Rows)
                        {
                            double x = (double)row.ItemArray[1];
                            double y = (double)row.ItemArray[2];
                            int id = (int)row.ItemArray[0];

                            double distance = GisMath.DistanceOf2Pnt(m_SnapDot.X, m_SnapDot.Y, x, y);
                            InsertIDAndDistance(idAndDisList, new IDAndDistance(id, distance));
                        }

                        // Only the IDs are passed to the dialog, nearest GCP first.
                        foreach (IDAndDistance idAndDis in idAndDisList)
                        {
                            idList.Add(idAndDis.ID);
                        }

                        // On OK, the GCP the user chose gets the snapped point as its theory
                        // coordinate and only the right control redraws. The form is disposed
                        // either way.
                        AddTheoryPntForm addTheoryPntForm = new AddTheoryPntForm(idList);
                        if (addTheoryPntForm.ShowDialog() == DialogResult.OK)
                        {
                            m_IGeoCheck.UpdateTheoryPnt(addTheoryPntForm.RealityID, m_SnapDot.X, m_SnapDot.Y);
                            m_IGeoCheck.MapControlRight.TryRefresh();
                        }
                        addTheoryPntForm.Dispose();

                        break;

                    default:
                        break;
                }
            }

            return 1;
        }

        /// <summary>
        /// Pairs a GCP ID with its distance from the snapped point while the ordered list is built.
        /// </summary>
        private struct IDAndDistance
        {
            public int ID;
            public double Distance;

            public IDAndDistance(int id, double dis)
            {
                ID = id;
                Distance = dis;
            }
        }
      
        /// <summary>
        /// Inserts one entry so the list stays sorted by ascending distance. It places the entry
        /// just after an item it is no smaller than and just before an item it is strictly
        /// smaller than. If no such place exists, it goes first when it is no farther than the
        /// first item, and last otherwise.
        /// </summary>
        private void InsertIDAndDistance(List<IDAndDistance> idAndDisList, IDAndDistance idAndDis)
        {
            int index = 0;
            if (idAndDisList.Count >= 2)
            {
                bool isIn = false;
                // The loop does not stop at a match, so with repeated distances the last matching
                // gap wins; for example, 3 into {2, 3, 3, 5} gets index 3.
                for(int i = 0; i < idAndDisList.Count - 1; i++)
                {
                    // An equal distance matches on its left side; for example, 3 into {2, 3, 5}
                    // is placed after the existing 3 and before 5.
                    if (idAndDis.Distance >= idAndDisList[i].Distance && idAndDis.Distance < idAndDisList[i + 1].Distance)
                    {
                        isIn = true;
                        index = i + 1;
                    }
                }

                // For example, 1 into {2, 5} matches no gap and goes to index 0, and 7 into {2, 5}
                // goes to index 2.
                if (!isIn)
                {
                    if (idAndDis.Distance <= idAndDisList[0].Distance)
                    {
                        index = 0;
                    }
                    else
                    {
                        index = idAndDisList.Count;
                    }
                }
            }
            else if (idAndDisList.Count == 1 && idAndDis.Distance > idAndDisList[0].Distance)
            {
                index = 1;
            }
            idAndDisList.Insert(index, idAndDis);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            SetDefaultCursor();

            // Converts window pixels to map coordinates. A null result falls back to (0, 0), so
            // the status bar then shows zeros.
            Dot mapDot = CoordinateTran.Wp2Lp(m_IGeoCheck.MapControlRight.Transformation, (MapLayer)null, e.X, e.Y);

            if (mapDot == null)
                mapDot = new Dot(0, 0);

            string status1 = Resources.String_TheoryCoord + ":X=" + mapDot.X.ToString() + ",Y=" + mapDot.Y.ToString();

            // Fills only the second status slot; the left tool uses the first.
            m_IGeoCheck.SetStatusBarCaption(null, status1);

            if (m_MapControlVectorState != MapControlVectorState.Clear)
            {
                // The snap tool's OnMouseDown result becomes the candidate point for the next
                // left-button release.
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
            foreach (DataRow row in m_IGeoCheck.TableGCP.Rows)
            {
                // Column 0 holds the GCP ID and columns 3 and 4 its theory X and Y. The casts
                // throw if the table holds other types in those columns.
                double x = (double)row.ItemArray[3];
                double y = (double)row.ItemArray[4];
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
            Dot dot = CoordinateTran.Lp2Dp(m_IGeoCheck.MapControlRight.Transformation, (MapLayer)null, dotGcp.Clone());
            if (dot == null)
                dot = new Dot(0, 0);
            screenX = dot.X;
            screenY = dot.Y;

            display.SetPen(1, ViewOption.TheoryPntColor);
            // Draws a plus sign in the theory color with arms GCPRadius pixels long each way, 40
            // pixels across with the default of 20.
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
            Dot screenDot = CoordinateTran.Lp2Dp(m_IGeoCheck.MapControlRight.Transformation, (MapLayer)null, controlDot.Clone());
            if (screenDot == null)
                screenDot = new Dot(0, 0);

            display.SetPen(1, ViewOption.GCPIDColor);
            // The ID label is offset by (+5, +3) pixels from the converted point and uses the
            // shared label style.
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
            // Resets the cursor only when needed, then gives the right view's window keyboard
            // focus through the Win32 SetFocus call.
            if (m_IGeoCheck.MapControlRight.Cursor != Cursors.Default)
            {
                m_IGeoCheck.MapControlRight.Cursor = System.Windows.Forms.Cursors.Default;
            }
            ViewOption.SetFocus(m_IGeoCheck.MapControlRight.ViewHandle);
        }

        #endregion
    }
}
