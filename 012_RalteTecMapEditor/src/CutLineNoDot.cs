/*
 * A map-editing tool that cuts one line feature by removing the segment nearest a click, without
 * joining the two pieces that remain. A first click goes to an internal SelectTool limited to the
 * active layer. When that tool reports a selection, the first picked line is loaded into a sketch
 * list, which makes m_CurSketchNodeIndex non-empty. The same click point is then replayed into
 * OnMouseDown. OnMouseDown finds the nearest segment, trims the loaded line to the part before it,
 * saves the part after it as a new feature with the old attributes, and clears the sketch so the
 * next click selects again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoMap;
using RalteTec.GISControl.IATool;
using RalteTec.GISControl;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin;
using static RalteTec.MapEditor.Plugin.LineOperTipMessage;


namespace RalteTec.MapEditor
{
    /// <summary>
    /// 单线只切除不打结
    /// </summary>
    public class CutLineNoDot:GISBasTool
        
    {
        /// <summary>
        /// Supplies the transformation, cursor, edit history, display and flashing used by every
        /// handler.
        /// </summary>
        private RalteTec.GISControl.MapControl m_control;
        private RalteTec.GISControl.IATool.SelectTool m_SelectTool;
        /// <summary>
        /// m_MapLayer and m_Oid identify the loaded line; null and -1 mean nothing is loaded, and
        /// every reset path restores both together.
        /// </summary>
        private MapLayer m_MapLayer = null;
        private GisSketchList m_GisSketchList = null;
        /// <summary>
        /// Indices in the sketch list of the nodes loaded from the selected line; empty means the
        /// tool is selecting, non-empty means a line is waiting to be cut.
        /// </summary>
        private List<int> m_CurSketchNodeIndex = new List<int>();
        /// <summary>
        /// Position of the last mouse release; SelectTool_Selected replays it as a click so the
        /// selecting click also performs the cut.
        /// </summary>
        private Point m_LastPoint = new Point();

        private long m_Oid = -1;

        /// <summary>
        /// Raised only after a cut has been saved and its edit history step closed.
        /// </summary>
        public event DataChangedHandler DataChanged;

        public CutLineNoDot(RalteTec.GISControl.MapControl control, RalteTec.GeoMap.Transformation trans)
        {
            m_control = control;
            // Selection picks elements on the active layer by rectangle, unioning with the
            // existing set.
            SelectOption selOpt = new SelectOption();
            selOpt.DataType = SelectDataType.E_ELEM;
            selOpt.LayerCtrl = SelectLayerControl.E_ACTIVE_LAYER;
            selOpt.SelMode = SelectMode.E_RECT;
            selOpt.UnMode = UnionMode.E_Union;
            m_SelectTool = new SelectTool(control, SelectType.E_NORMAL, selOpt);
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);
            this.Active += new RalteTec.GeoMap.ToolEventHandler(tool_Active);
            this.Unactive +=new RalteTec.GeoMap.ToolEventHandler(tool_Unactive);
            this.Cancel +=new RalteTec.GeoMap.ToolEventHandler(tool_Cancel);
            this.PostRefresh += new RalteTec.GeoMap.ToolEventHandler(tool_PostRefresh);

            // Shows the tip for the cut-line operation as soon as the tool is built.
            LineOperTipMessage tips = new LineOperTipMessage((int)LineOperType.CutLine, m_control);
            tips.Process();
        }

        void tool_Active(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            //删除可能存在的恢复高亮
            m_control.EndFlash();
            m_control.Cursor = Cursors.Cross;
            m_SelectTool.Start();

            //恢复高亮
            m_control.FlashSelectSet();          
        }

        void tool_Unactive(object sender, RalteTec.GeoMap.GISEventArgs e)
        {           
            // Only pauses the select tool; the loaded sketch, layer and oid are left as they are,
            // unlike tool_Cancel.
            m_SelectTool.Pause();
        }

        void tool_Cancel(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            m_SelectTool.Cancel();
            // Clears the sketch and the index list together so the tool returns to selection mode
            // with no line loaded.
            GetGisSketchList().Clear();
            m_CurSketchNodeIndex.Clear();
            m_MapLayer = null;
            m_Oid = -1;
            m_control.Cursor = Cursors.Default;
        }

        void tool_PostRefresh(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            m_SelectTool.PostRefresh();
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;
            if (e.Button == MouseButtons.Left)
            {                                          
                // An empty index list means no line is loaded, so the click is forwarded to the
                // select tool; otherwise the click is treated as the cut position.
                if (m_CurSketchNodeIndex.Count == 0)
                {
                    //选择。
                    m_SelectTool.PostRefresh();
                    m_SelectTool.OnMouseDown(sender, e);                   
                }
                else
                {
                    //鼠标屏幕点转内存点
                    TransParam param = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                    // The mouse position goes through WpToLp then LpToDp, so it ends up in the
                    // same space that ConfirmPntOnLine converts the line vertices into with
                    // LpToDp.
                    double wxInPnt = 0;
                    double wyInPnt = 0;
                    double dxInPnt = 0;
                    double dyInPnt = 0;
                    m_control.Transformation.WpToLp(e.Location.X, e.Location.Y, ref wxInPnt, ref wyInPnt);
                    m_control.Transformation.LpToDp(wxInPnt, wyInPnt, ref dxInPnt, ref dyInPnt);

                    //判断是否在线上，且获取要剪断线的线顶点数组和线顶点索引
                    Dot pFindPnt = new Dot(0,0);
                    int dotIndex = -1;
                    // The vertex array of the first ring of the loaded node, read through GetDots.
                    RalteTec.GeoObjects.Geometry.Dots dotBuff = GetDots();
                    // Returns 0 when no segment lies within the snap radius; otherwise dotIndex is
                    // the end vertex index of the nearest segment.
                    int retVal = ConfirmPntOnLine(dotBuff, dxInPnt, dyInPnt, CommMethods.GetSnapRadius(m_control), m_control.Transformation, ref pFindPnt, ref dotIndex);               
                    if (retVal == 0)
                    {
                        // Every exit after SetSourceSRef calls ResumeSourceSRef, here and at the
                        // end of the branch.
                        OperTransformation.ResumeSourceSRef(param);
                        return 0;
                    }

                    //要剪断的线切除所在线段后，前后两段各自至少保留两个顶点。
                    int indexBeginEndPnt = dotIndex - 1;                  
                    // Example: with 5 vertices (0..4), a click on segment 2–3 gives dotIndex 3.
                    // Since 2 > 0 and 3 < 4, the front keeps vertices 0..2, the back keeps 3..4,
                    // and segment 2–3 disappears. A click on segment 0–1 gives 0, which is not >
                    // 0, so the message is shown instead.
                    int indexOfEndBeginPnt = dotIndex;
                    if (indexBeginEndPnt > 0 && indexOfEndBeginPnt < dotBuff.Count - 1)
                    {
                        //记住切除线段后的后段线顶点。
                        Dots tempdotBuff = new Dots();
                        // The back vertices are copied before the node is trimmed, because
                        // trimming removes them from the loaded line.
                        for(int i = indexOfEndBeginPnt;i<dotBuff.Count;i++)
                        {
                            tempdotBuff.Append(dotBuff.GetItem(i));
                        }

                        //保留他前线，去除剩余线
                        m_control.EditHistory.Start(ToString());
                        m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);

                        GisSketchList sl = GetGisSketchList();
                        SketchNode node = sl[0];

                        // DeleteDot is given the first back vertex and the last index, so the
                        // loaded line is left with only the front vertices. UpdateTo then writes
                        // that trimmed line back to its feature.
                        node.DeleteDot(indexOfEndBeginPnt, dotBuff.Count - 1);
                        node.Dispose();//同时要去掉高亮的线。
                        GetGisSketchList().UpdateTo(); 
                        // The sketch list is cleared so the node created next is the only one
                        // saved by SaveTo.
                        GetGisSketchList().Clear();
                        

                        //创建线
                        SketchNode tempNode = GetGisSketchList().CreateNode(NodeType.E_LINE_NODE);
                        for (int i = 0; i < tempdotBuff.Count; i++)
                        {
                            Dot pnt = tempdotBuff.GetItem(i);
                            tempNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(pnt.X, pnt.Y, 0));
                        }
                        //保存线。
                        SFeatureCls featCls = m_MapLayer.GetData() as SFeatureCls;
                        // The new feature reuses the line info and attribute record of the
                        // original oid, so both pieces share style and attributes.
                        LinInfo linInfo = featCls.GetInfo(m_Oid) as LinInfo;
                        Record record = featCls.GetAtt(m_Oid);
                        long[] oids = null;
                        // Saves the new line node into the same layer as a new feature.
                        GetGisSketchList().SaveTo(m_MapLayer, linInfo, record, out oids);
                        

                        m_control.EditHistory.End();
                        if (DataChanged != null)
                            DataChanged(this, EventArgs.Empty);

                        //高亮
                        if (m_control.TryRefresh() <= 0)
                        {
                            //删除线框。
                            RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.E_DrawBnd, true);
                            // When TryRefresh returns zero or less, the old feature boundary is
                            // XOR-drawn through DrawElem and the select tool repaints its overlay.
                            m_SelectTool.PostRefresh();
                        }                      
                    }
                    else
                    {
                        // Reached when either remaining piece would have fewer than two vertices;
                        // nothing is edited.
                        XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_AtleastTwoDot);

                    }
                    
                    //恢复
                    GetGisSketchList().Clear();                   
                    // Whether or not a cut happened, the sketch and index list are cleared, so the
                    // next click selects again.
                    m_CurSketchNodeIndex.Clear();

                    OperTransformation.ResumeSourceSRef(param);
                }
            }

            return 0;          
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {           
            // Stored before forwarding, so the value is already set when the select tool raises
            // Selected.
            m_LastPoint = e.Location;
            if (m_CurSketchNodeIndex.Count == 0)
            {
                // Mouse-up only reaches the select tool in selection mode; while a line is loaded
                // it is ignored.
                m_SelectTool.OnMouseUp(sender, e);
            }

            return 0;
        }

        /// <summary>
        /// 鼠标移动响应。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // This handler and the ones after it do nothing and return 0.
            return 0;
        }

        /// <summary>
        /// 鼠标双击响应。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
            // The tool reports no sketch subtype.
            get { return (int)SketchType.E_NULL;}
        }
        private void SelectTool_Selected(object sender, RalteTec.GISControl.IATool.SelectEventArgs e)
        {
            // Acts only on a successful, non-empty selection made while no line is loaded.
            if (e.IsSuccess && m_CurSketchNodeIndex.Count == 0 && e.SelSet != null && e.SelSet.GetCount() > 0)
            {
                List<SelectSetItem> setList = e.SelSet.Get();
                // Only the first item and its first id are used; other selected lines are ignored.
                SelectSetItem item = setList[0];//单线只取第一次选择的一条线。
                if (item.IDList.Count > 0)
                {
                    // Analysis geometries are rejected before anything is loaded.
                    if (CommMethods.IsAnalysisGeom(item.Layer, item.IDList[0]))
                    {
                        XMessageBox.Information(Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                        return;
                    }

                    m_MapLayer = item.Layer;
                    m_Oid = item.IDList[0];
                    GisSketchList sl = GetGisSketchList();
                    foreach (int i in m_CurSketchNodeIndex)
                    {
                        sl.DeleteNode(i);
                    }                   
                    List<SketchNode> sketchNodes = new List<SketchNode>();
                    // LoadFrom returns the created nodes; their positions in the sketch list are
                    // recorded so GetDots can find the first one.
                    sl.LoadFrom(item.Layer,m_Oid, ref sketchNodes);
                    foreach (SketchNode node in sketchNodes)
                    {
                        m_CurSketchNodeIndex.Add(sl.GetNodeIndex(node));
                    }
                    // If nothing was loaded the tool stays in selection mode.
                    if (m_CurSketchNodeIndex.Count == 0)
                        return;

                    List<Dots> dots = null;
                    NodeType nodeType;
                    sketchNodes[0].GetDots(out dots, out nodeType);
                    // A feature whose node is not a line is unloaded again and the tool returns to
                    // selection mode.
                    if (nodeType != NodeType.E_LINE_NODE)
                    {
                        m_CurSketchNodeIndex.Clear();
                        sl.Clear();
                        m_MapLayer = null;
                        m_Oid = -1;
                        XMessageBox.Information(Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                        return;
                    }

                    //线只有一条。
                    if (dots == null || dots.Count > 1)
                    {
                        // Lines with no parts or more than one part are not cut; all loaded state
                        // is reset.
                        XMessageBox.Information(Plugin.Properties.Resources.String_MultiLineSupport);
                        m_MapLayer = null;
                        m_Oid = -1;
                        sl.Clear();
                        m_CurSketchNodeIndex.Clear();
                        return;
                    }

                    // Replays the release point as a left click, which now takes the cut branch
                    // because the index list is non-empty.
                    OnMouseDown(this, new MouseEventArgs(MouseButtons.Left, 1, m_LastPoint.X, m_LastPoint.Y, 1));
                    // The selection set is cleared once its line has been handled.
                    e.SelSet.Clear();
                }
             
            }
        }

        /// <summary>
        /// 确定点是否在线上，只取线的顶点构成的线段
        /// </summary>
        /// <param name="pDot3DBuff">线的顶点</param>
        /// <param name="InX">设备点x</param>
        /// <param name="InY"></param>
        /// <param name="Radius">本应用搜寻半径</param>
        /// <param name="pTrans">坐标变换</param>
        /// <param name="OutPnt">输出点到最近线段的垂足</param>
        /// <param name="DotIndex">最近线段终点的顶点索引</param>
        /// <returns></returns>
        private int ConfirmPntOnLine(RalteTec.GeoObjects.Geometry.Dots pDot3DBuff, double InX, double InY, int Radius,
                    RalteTec.GeoMap.Transformation pTrans, ref RalteTec.GeoObjects.Geometry.Dot OutPnt, ref int DotIndex)
        {
           //找到最近距离    
            double L = -1;
            Dot pl1 = new Dot(0, 0);
            Dot pl2 = new Dot(0, 0);//线的两顶点
            double curDis;
            Dot p1 = new Dot();
            Dot p2 = new Dot();
            Dot p0 = new Dot();
            Dot p = new Dot();
            short retValue = 0;
            // Each pass tests the segment from vertex i-1 to vertex i in converted coordinates.
            // Only segments whose perpendicular foot from the click falls on them and whose
            // distance is under Radius count. The closest one wins, and DotIndex gets its end
            // index i. Example: vertices 0..3, click 2 units from segment 1–2 and 4 units from
            // segment 2–3, radius 5, gives DotIndex 2.
            for (int i = 1; i < pDot3DBuff.Count; i++)
            {
                double tempx = 0;
                double tempy = 0;
                //分段
                pTrans.LpToDp(pDot3DBuff.GetItem(i - 1).X, pDot3DBuff.GetItem(i - 1).Y, ref tempx, ref tempy);
                pl1.X = tempx;
                pl1.Y = tempy;
                pTrans.LpToDp(pDot3DBuff.GetItem(i).X, pDot3DBuff.GetItem(i).Y, ref tempx, ref tempy);
                pl2.X = tempx;
                pl2.Y = tempy;



                //点是否在线段上
                if (GisMath.VerticalPtInLine(pl1.X, pl1.Y, pl2.X, pl2.Y, InX, InY))
                {
                    //点是否在偏移范围内，若在取最近距离，否则跳过
                    curDis = GisMath.DisOfPt2Line(pl1.X, pl1.Y, pl2.X, pl2.Y, InX, InY); 
                    if (curDis < Radius)
                    {
                        // A strictly smaller distance is needed to replace the best, so on ties
                        // the earlier segment is kept.
                        if (L == -1 || L > curDis)
                        {
                            DotIndex = i;
                            L = curDis;
                            p1.X = pl1.X;
                            p1.Y = pl1.Y;
                            p2.X = pl2.X;
                            p2.Y = pl2.Y;
                            p0.X = InX;
                            p0.Y = InY;
                            // The foot of the perpendicular from the click onto the best segment
                            // is returned through OutPnt.
                            GisMath.GetAVectDot(p1, p2, p0, out p); 
                            OutPnt.X = p.X;
                            OutPnt.Y = p.Y;                           
                        }
                        // Becomes 1 once any segment is within the radius, even if that segment is
                        // not the closest.
                        retValue = 1;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Returns the index of the first vertex whose converted position lies within Radius of the
        /// point, or -1 if none does.
        /// </summary>
        private int ConfirmPntOnLine(RalteTec.GeoObjects.Geometry.Dots pDot3DBuff, double InX, double InY, int Radius,
                   RalteTec.GeoMap.Transformation pTrans)
        {
            //找到第一个在半径内的顶点
            for (int i = 0; i < pDot3DBuff.Count; i++)
            {
                double tempx = 0;
                double tempy = 0;
                pTrans.LpToDp(pDot3DBuff.GetItem(i).X, pDot3DBuff.GetItem(i).Y, ref tempx, ref tempy);
                if (GisMath.DistanceOf2Pnt(tempx, tempy, InX, InY) < Radius)
                {
                   return  i;
                }
            }
          
            return -1;
        }

        /// <summary>
        /// Draws the vertex buffer as a polyline in screen units with pen 0 and width 5, then sets
        /// the brush for highlighting feature points.
        /// </summary>
        private void DrawLineAndDot(EditXORDraw exord, RalteTec.GeoObjects.Geometry.Dots pDotBuffer)
        {
            //套合线。
            exord.SetUnitMode(UnitMode.E_Screen);
            exord.SetPen(0, 5);
            exord.DrawPolyPolyLine(pDotBuffer, false);
            //高亮特征点。
            exord.SetBrush(7, 0, 0, 0, 0);
        }

        /// <summary>
        /// The sketch list is created lazily and attached to the control's edit history, so its
        /// edits are recorded together with EditHistory steps.
        /// </summary>
        private GisSketchList GetGisSketchList()
        {
            if (m_GisSketchList == null)
            {
                m_GisSketchList = new GisSketchList();
                m_GisSketchList.AttachHistory(m_control.EditHistory);
            }
            return m_GisSketchList;
        }

        /// <summary>
        /// 获取当前草图节点的第一组顶点。
        /// </summary>
        /// <returns></returns>
        private Dots GetDots()
        {
            GisSketchList sl = GetGisSketchList();
            List<Dots> dots = null;
            NodeType type =NodeType.E_NULL_NODE;
            // Reads the node at the first recorded index; callers reach this only while the index
            // list is non-empty.
            SketchNode node = sl[m_CurSketchNodeIndex[0]];
            if (node != null)
            {
                node.GetDots(out dots, out type);
                // The node handle is disposed once its vertices have been read.
                node.Dispose();

                // Returns null when the node is missing or has no vertex groups.
                if (dots != null && dots.Count > 0)
                    return dots[0];
            }

          

            return null;
        }

    }
}
