/*
 * Splits one selected line feature into two at a point chosen by the current cut settings, working
 * as a map-editing tool. A left mouse-down is passed to an inner select tool as a complete click,
 * and that tool's Selected callback does all the editing. The callback loads the feature as sketch
 * nodes and finds the cut distance from the center, a ratio or a fixed value. It then locates the
 * cut point along the vertices and rewrites the feature inside one edit-history transaction. The
 * original feature keeps the first part, and a new feature gets the second part with the
 * original's line info and attributes. The cut settings live in m_CutLineInfo, and a dialog opened
 * by a hotkey can replace them at any time.
 */
using System;
using System.Collections.Generic;
using RalteTec.GISControl;

using RalteTec.GeoMap;
using RalteTec.GISControl.IATool;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
namespace RalteTec.MapEditor
{
    /// <summary>
    /// 按参数裁线
    /// </summary>
    public class CutLineByForm:GISBasTool
    {
        /// <summary>
        /// 地图控件
        /// </summary>
        private MapControl m_control = null;
        /// <summary>
        /// 选择工具
        /// </summary>
        private SelectTool m_SelectTool = null;
        /// <summary>
        /// 启动状态
        /// </summary>
        private bool m_Start = false;
        /// <summary>
        /// 裁线
        /// </summary>
        private CutLineInfo m_CutLineInfo = null;
        /// <summary>
        /// 数据修改事件
        /// </summary>
        public event DataChangedHandler DataChanged;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control"></param>
        /// <param name="trans">投影转换参数</param>
        /// <param name="info">裁线条件和裁线结果</param>
        public CutLineByForm(MapControl control, Transformation trans, CutLineInfo info)
        {
            m_CutLineInfo = info;
            m_control = control;
            // A null info falls back to default cut settings, so m_CutLineInfo is never null when
            // the selection callback reads CutType.
            if(m_CutLineInfo == null)
            {
                m_CutLineInfo = new CutLineInfo();
            }
            // Selection is limited to one geo feature per click from the fixed selected layer,
            // matched by geometric intersection; the callback still rejects any result that is not
            // exactly one layer item.
            SelectOption selectOption = new SelectOption();                         
            selectOption.DataType = SelectDataType.enumDataGeoFeature;
            selectOption.LayerCtrl =SelectLayerControl.FixSelected;
            selectOption.SelMode = SelectMode.SingleSelect;
            selectOption.UnMode = UnionMode.No;
            m_SelectTool = new SelectTool(control, SelectType.Select, selectOption,
                SpaQueryMode.IntersectGeo);
            // All cutting happens in this callback; the tool itself only forwards clicks and keys.
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            // Lifecycle events drive the inner select tool: activation starts it, deactivation
            // pauses it, cancel cancels it and restores the default cursor, and post-refresh is
            // relayed to it.
            Active += new ToolEventHandler(tool_Active);
            Unactive += new ToolEventHandler(tool_Unactive);
            Cancel += new ToolEventHandler(tool_Cancel);
            PostRefresh += new ToolEventHandler(tool_PostRefresh);
        }

     
        /// <summary>
        /// 工具激活事件
        /// </summary>
        /// <param name="sender">Tool</param>
        /// <param name="e">参数</param>
        private void tool_Active(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            // Stops flashing left from a previous tool before selection starts, then flashes the
            // current selection set again.
            m_control.EndFlash();
            m_control.Cursor = Cursors.Cross;
            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }
        /// <summary>
        /// 工具失效事件
        /// </summary>
        /// <param name="sender">Tool</param>
        /// <param name="e">参数</param>
        private void tool_Unactive(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            m_SelectTool.Pause();
        }
        /// <summary>
        /// 工具取消事件
        /// </summary>
        /// <param name="sender">Tool</param>
        /// <param name="e">参数</param>
        private void tool_Cancel(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 工具，后台刷新事件
        /// </summary>
        /// <param name="sender">Tool</param>
        /// <param name="e">参数</param>
        private void tool_PostRefresh(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            m_SelectTool.PostRefresh();
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender">Tool</param>
        /// <param name="e">参数</param>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;
            // Down and up are sent together so the select tool sees a whole click at once; the
            // real mouse-up, move and double-click handlers do nothing, so a click never becomes a
            // drag.
            if (MouseButtons.Left == e.Button)
            {
                m_SelectTool.PostRefresh();
                m_SelectTool.OnMouseDown(sender, e);
                m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }
        /// <summary>
        /// 鼠标释放事件
        /// </summary>
        /// <param name="sender">Tool</param>
        /// <param name="e">参数</param>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The click was already completed in OnMouseDown, so the real mouse-up is ignored.
            return 0;
        }
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender">Tool</param>
        /// <param name="e">参数</param>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标双击事件
        /// </summary>
        /// <param name="sender">Tool</param>
        /// <param name="e">参数</param>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标滚轮事件
        /// </summary>
        /// <param name="sender">Tool</param>
        /// <param name="e">参数</param>
        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 热键按下事件
        /// </summary>
        /// <param name="sender">Tool</param>
        /// <param name="e">参数</param>
        /// <returns>大于0表示处理消息</returns>
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            HotKeyHelp hkHelp = new HotKeyHelp(m_control.HotKeyManage);
            // Only the AlterParam hotkey of the input-edit group is handled. The dialog starts
            // from the current settings, and they are replaced only on OK, so a cancelled dialog
            // keeps the previous cut type and values.
            if (hkHelp.IsHotKey(hkHelp.InputEditGroup.AlterParam, e))
            {
                CutLineForm frm = new CutLineForm(m_CutLineInfo);
                if (DialogResult.OK == frm.ShowDialog())
                {
                    m_CutLineInfo = frm.GetCutLineInfo();
                }
                frm.Dispose();
            }
            // 0 is returned even after the dialog was shown, so by the contract above the key is
            // not reported as handled.
            return 0;
        }
        /// <summary>
        /// 热键弹起事件
        /// </summary>
        /// <param name="sender">Tool</param>
        /// <param name="e">参数</param>
        /// <returns>大于0表示处理消息</returns>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 右键菜单弹出事件
        /// </summary>
        /// <param name="X">客户区坐标X</param>
        /// <param name="Y">客户区坐标Y</param>
        /// <returns>大于0表示处理消息</returns>
        public override int OnContextMenu(int X, int Y)
        {
            // m_Start, set when a feature is picked, is cleared by a right-click; either way the
            // menu is not reported as handled.
            if (m_Start)
            {
                m_Start = false;
                return 0;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 工具的子类型
        /// </summary>
        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        #region SelectTool事件处理
        /// <summary>
        /// SelectTool回调函数 局部更新地图及选择集
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">事件参数</param>
        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // Nothing happens unless the selection succeeded and holds at least one item; a result
            // spanning more than one layer item returns without clearing the selection.
            if (e.IsSuccess && e.SelSet != null && e.SelSet.GetCount() > 0)
            {
                List<SelectSetItem> selsetlist = e.SelSet.Get();
                if (selsetlist == null || selsetlist.Count != 1)
                {
                    return;
                }
                SelectSetItem item = selsetlist[0];
                //对选择集中的每一个对象 
                long fid = item.IDList[0];    //往往只有一个          
                //得到修改的图层      
                MapLayer layer = item.Layer;
                m_Start = true;
                //从数据源中把图形转化到FreshNode的集合中
                GisSketchList sketchList = new GisSketchList();
                // The sketch list shares the control's edit history, which Start and End below
                // bracket around the write-back and the new feature.
                sketchList.AttachHistory(m_control.EditHistory);
                List<SketchNode> nodelist = new List<SketchNode>();
                sketchList.LoadFrom(layer, fid, ref nodelist);
                List<Dots> listDots = null;
                NodeType nodeType;
                // Only the first sketch node is examined; its dot lists and node type decide
                // whether the feature can be cut.
                nodelist[0].GetDots(out listDots, out nodeType);
                // Non-line features are rejected and the loaded sketch is discarded.
                if (nodeType != NodeType.enumNodeLINE)
                {
                    sketchList.Clear();
                    XMessageBox.Information(Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                    return;
                }
                // A line made of more than one dot list cannot be cut; the selection is cleared so
                // the next click starts afresh.
                if (listDots == null || listDots.Count != 1)
                {
                    XMessageBox.Information(Plugin.Properties.Resources.String_MultiLineSupport);
                    e.SelSet.Clear();
                    return;
                }
                double dis = 0;
                bool isOK = true;
                switch (m_CutLineInfo.CutType)
                {
                    case CutEnum.Center:
                        isOK = GetDisByRate(listDots[0], 1, 1, out dis);
                        break;
                    case CutEnum.Rate:
                        isOK = GetDisByRate(listDots[0], m_CutLineInfo.FenChild, m_CutLineInfo.FenMother, out dis);
                        break;
                    case CutEnum.Distance:
                        dis = m_CutLineInfo.Distance;
                        break;
                }
                if (isOK)
                {
                    Dot dot = null;
                    int index = 0;
                    bool isLinePoint = false;
                    // Returns false and leaves the feature untouched when dis is zero, negative or
                    // longer than the line.
                    if (GetDotByDistance(listDots[0], dis, out dot, out index, out isLinePoint))
                    {
                        // The control's transformation is switched to the layer's source spatial
                        // reference for the edit and restored by ResumeSourceSRef after the
                        // feedback drawing.
                        TransParam tranParam = OperTransformation.SetSourceSRef(m_control.Transformation, layer);
                        //以下编辑点图素操作开始
                        m_control.EditHistory.Start(this.ToString());
                        m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);

                        //---------------------擦除被选中的要素（空间对象和属性）---------------------
                        EditXORDraw.DrawElem(m_control.Display, layer, fid, EditDrawMode.EditNodeXOR, true);
                        // When the cut falls inside a segment, the new point goes in after the
                        // segment's start vertex; in both cases the cut vertex then sits at index
                        // + 1.
                        if (!isLinePoint)
                        {
                            nodelist[0].InsertDot(index + 1, new Dot3D(dot.X, dot.Y, 0));
                        }
                        List<Dots> listDot = null;
                        NodeType nt;
                        // Dots are read again after the insert so the indices below include the
                        // cut vertex.
                        nodelist[0].GetDots(out listDot, out nt);
                        Dots tmpDotsNew = new Dots();
                        Dots tmpDots = new Dots();
                        // Both parts share the cut vertex: the first takes vertices 0..index+1,
                        // the second index+1..end. Example: vertices (0,0),(3,0),(3,4) with dis
                        // 3.5 give index 1 and an offset of 0.5 into the second segment. After P
                        // is inserted at 2, the first part is (0,0),(3,0),P and the second is
                        // P,(3,4).
                        for (int i = 0; i <= index + 1; i++)
                        {
                            Dot dotp = listDot[0].GetItem(i);
                            tmpDots.Append(new Dot(dotp.X, dotp.Y));
                        }
                        for (int i = index + 1; i < listDot[0].Count; i++)
                        {
                            Dot dotp = listDot[0].GetItem(i);
                            tmpDotsNew.Append(new Dot(dotp.X, dotp.Y));
                        }
                        // Deletion starts just after the cut vertex and runs to the last index, so
                        // the original node keeps only the first part when UpdateTo writes it back
                        // to its feature.
                        nodelist[0].DeleteDot(index + 1 + 1, listDot[0].Count - 1);
                        sketchList.UpdateTo();
                        // Clearing the sketch list leaves it holding only the new node when SaveTo
                        // runs.
                        sketchList.Clear();
                        //新增一条LIN
                        SketchNode addSketch = sketchList.CreateNode(nt);
                        for (int i = 0; i < tmpDotsNew.Count; i++)
                        {
                            Dot dotp = tmpDotsNew.GetItem(i);
                            addSketch.AppendDot(new Dot3D(dotp.X, dotp.Y, 0));
                        }
                        // Line info and the attribute record are read from the original feature
                        // id, so the new feature is saved with the same line info and attributes.
                        SFeatureCls fecls = item.Layer.GetData() as SFeatureCls;
                        LinInfo pLinInfo = fecls.GetInfo(fid) as LinInfo;
                        GeoObjects.Att.Record record = fecls.GetAtt(fid);
                        long[] rfid = null;
                        sketchList.SaveTo(layer, pLinInfo, record, out rfid);
                        m_control.EditHistory.End();
                        // DataChanged is raised only after the history transaction has ended.
                        if (DataChanged != null)
                        {
                            DataChanged(this, new EventArgs());
                        }
                        // Both parts and the cut point are drawn as feedback, with the two parts
                        // in different pen colours.
                        List<Dots> dotslist = new List<Dots>();
                        dotslist.Add(tmpDots);
                        dotslist.Add(tmpDotsNew);
                        DrawLine(dotslist, dot);
                        OperTransformation.ResumeSourceSRef(tranParam);
         
                    }
                }

                // The selection is cleared after every pick that gets past the checks above,
                // whether or not the cut succeeded, so the next click selects afresh.
                e.SelSet.Clear();
            }
        }
        #endregion

        #region 裁线相关方法
        /// <summary>
        /// 通过距离，查找线上的点
        /// </summary>
        /// <param name="dots">线</param>
        /// <param name="dis">距离</param>
        /// <param name="dot">获取距离dis的点</param>
        /// <param name="index">在线dots中最近的前一个点的索引</param>
        /// <param name="isLinePoint">是否点在线上</param>
        /// <returns>是否成功</returns>
        private bool GetDotByDistance(Dots dots, double dis, out Dot dot, out int index, out bool isLinePoint)
        {
            dot = null;
            index = -1;
            double totalDis = 0;
            isLinePoint = false;
            // Walks the segments adding up their lengths: totalDis1 is the length up to the
            // segment start and totalDis the length up to its end. With fewer than two vertices
            // the loop never runs and false is returned.
            for (int i = 0; i < dots.Count - 1; i++)
            {
                double x_first = 0.0;
                double y_first = 0.0;
                double x_second = 0.0;
                double y_second = 0.0;
                x_first = dots.GetItem(i).X;
                y_first = dots.GetItem(i).Y;
                x_second = dots.GetItem(i + 1).X;
                y_second = dots.GetItem(i + 1).Y;
                double totalDis1 = totalDis;
                totalDis = totalDis + GisMath.DistanceOf2Pnt(x_first, y_first, x_second, y_second);
                // The segment-end test runs first, so a distance landing on an interior vertex
                // reuses that vertex with isLinePoint true instead of inserting a duplicate; a
                // distance equal to the full length matches the last vertex.
                if (Math.Abs(totalDis - dis) < 0.0000001)
                {
                    index = i;
                    dot = new Dot(x_second, y_second);
                    isLinePoint = true;
                    return true;
                }
                else if (dis < totalDis && dis > totalDis1)
                {
                    index = i;
                    double x = 0.0;
                    double y = 0.0;
                    // Passes the offset from the segment start, e.g. dis 3.5 in a segment starting
                    // at an accumulated 3 gives 0.5.
                    GisMath.GetDotByDistance(x_first, y_first, x_second, y_second, dis - totalDis1, ref x, ref y);
                    dot = new Dot(x, y);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取比率为fenChild/fenMother的点相关信息
        /// </summary>
        /// <param name="dots">线</param>
        /// <param name="fenChild">分子</param>
        /// <param name="fenMother">分母</param>
        /// <param name="dis">比率为fenChild/fenMother点距离线起点距离</param>
        /// <returns>是否成功</returns>
        private bool GetDisByRate(Dots dots, double fenChild, double fenMother, out double dis)
        {
            dis = 0;
            double totalLen = 0;
            // Adds up all segment lengths to get the total length of the line.
            for (int i = 0; i < dots.Count - 1; i++)
            {
                double x_first = 0.0;
                double y_first = 0.0;
                double x_second = 0.0;
                double y_second = 0.0;
                x_first = dots.GetItem(i).X;
                y_first = dots.GetItem(i).Y;
                x_second = dots.GetItem(i + 1).X;
                y_second = dots.GetItem(i + 1).Y;
                totalLen = totalLen + GisMath.DistanceOf2Pnt(x_first, y_first, x_second, y_second);
            }
            // Both ratio terms must exceed 0.0001 in magnitude, or false is returned and no cut is
            // made. The result is fenChild/(fenChild+fenMother) of the total, so fenMother is the
            // share of the remaining part, not the denominator of the whole.
            if (Math.Abs(fenChild) > 0.0001 && Math.Abs(fenMother) > 0.0001)
            {
                dis = fenChild / (fenMother + fenChild) * totalLen;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 绘制线
        /// </summary>
        /// <param name="dotsList">线</param>
        /// <param name="dot">中间点</param>
        private void DrawLine(List<Dots> dotsList, Dot dot)
        {
            // Draws in XOR mode straight onto the display and ends without a blit. Pen colour
            // index 5 is used for the first part and 6 for the second, and the cut point is marked
            // with a filled circle of size 4.
            EditXORDraw draw = new EditXORDraw(m_control.Display);
            draw.Begin(IntPtr.Zero);
            draw.SetUnitMode(UnitMode.Symbol);
            int color = 5;
            foreach(Dots dots in dotsList)
            {
                draw.SetPen(0, color);
                for (int i = 0; i < dots.Count - 1;i++ )
                {
                    draw.DrawLine(dots.GetItem(i), dots.GetItem(i + 1), false);
                }
                color++;
            }
            draw.SetBrush(4, 0, 0, 0, 0);
            draw.DrawCircleFill(dot, 4, false);
            draw.EndNoBlt();
        }
        #endregion
    }
}
