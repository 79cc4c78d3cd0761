/*
 * Reverses the direction of line objects on the map. While no sketch is loaded, left-button mouse
 * events go to an embedded click select tool. Its Selected event loads each picked object into a
 * sketch list and draws it with direction arrows. Each later left click reverses every loaded
 * sketch and redraws it. Pending sketches are written back through the edit history by Save, which
 * runs on deactivate, cancel or context menu, and the refresh events redraw the arrow overlay
 * while sketches are pending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl.IATool;
using RalteTec.GISControl;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 倒置线
    /// </summary>
    public class InvertedLine : GISBasTool
    {
        /// <summary>
        /// Host control that supplies the display, cursor, active map, transformation and edit
        /// history used by every drawing and save step.
        /// </summary>
        private MapControl m_control = null;

        /// <summary>
        /// Embedded click selector; mouse events reach it only while the sketch list is empty, so
        /// selecting and reversing never happen on the same click.
        /// </summary>
        private SelectTool m_SelectTool = null;
        /// <summary>
        /// Operation tip shown at construction, after each successful selection and on right-button
        /// release after a selection.
        /// </summary>
        private MapEditor.Plugin.LineOperTipMessage operLineTipMessage = null;

        /// <summary>
        /// 候选Sketch图元列表
        /// </summary>
        private GisSketchList m_GisSketchList = null;

        /// <summary>
        /// Set when a selection has loaded sketches; only then does a right-button release go to
        /// the tip message, and that release clears it again.
        /// </summary>
        private bool isSelected = false;

        public InvertedLine(MapControl control, Transformation trans)
        {
            m_control = control;

            // Picks only lines, the one at minimum distance from the click, from the active map
            // and its reference layers.
            SelectOption option = new SelectOption();
            option.DataType = SelectDataType.SelLine;
            option.LayerCtrl = SelectLayerControl.SelActiveMapAndReferLayers;
            option.SelMode = SelectMode.SelectModeMinDis;
            option.UnMode = UnionMode.FromSelAndPara;

            m_SelectTool = new SelectTool(control, SelectType.Click, option, SpaQueryMode.MCoverC, null);
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PreRefresh += new ToolEventHandler(tool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);

            operLineTipMessage = new RalteTec.MapEditor.Plugin.LineOperTipMessage(OperateType.InvertedLine, control);
            operLineTipMessage.Process();
        }

        #region 私有成员

        /// <summary>
        /// Stops any current flashing before starting the selector, then flashes the existing
        /// selection set.
        /// </summary>
        private void tool_Active(object sender, GISEventArgs e)
        {
            m_control.EndFlash();
            m_control.Cursor = Cursors.Cross;

            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        /// <summary>
        /// Pending reversals are saved rather than dropped when the tool is switched away.
        /// </summary>
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            if (this.GetGisSketchList().Count > 0)
                Save();

            m_SelectTool.Pause();
        }

        /// <summary>
        /// Cancel also saves pending sketches before cancelling the selector and restoring the
        /// default cursor.
        /// </summary>
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            if (this.GetGisSketchList().Count > 0)
                Save();

            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 刷新前需要重绘SketchNode的显示
        /// 也需要相应的事件前操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_PreRefresh(object sender, GISEventArgs e)
        {
            // With nothing pending there is no overlay to draw.
            if (this.GetGisSketchList().Count == 0)
                return;

            DrawLine();
        }

        /// <summary>
        /// 刷新后清理SketchNode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            // A refresh repaints the map and removes the arrow overlay, so pending sketches are
            // drawn again before the selector does its own post-refresh step.
            if (this.GetGisSketchList().Count != 0)
                DrawLine();

            m_SelectTool.PostRefresh();
        }

        #endregion

        /// <summary>
        /// 鼠标按下响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;

            if (e.Button == MouseButtons.Left)
            {
                //没有选择时先选择
                if (this.GetGisSketchList().Count == 0)
                {
                    // The selector's post-refresh step runs before the click is forwarded to it.
                    m_SelectTool.PostRefresh();
                    m_SelectTool.OnMouseDown(sender, e);
                }
                else
                {
                    // The sketches are drawn before and after reversing so that the arrows on
                    // screen follow the new point order; two clicks return a line to its first
                    // direction.
                    DrawLine();
                    for (int i = 0; i < this.GetGisSketchList().Count; i++)
                    {
                        SketchNode sn = this.GetGisSketchList()[i];
                        if (sn != null)
                        {
                            sn.Reverse();
                            sn.Dispose();
                        }
                    }
                    DrawLine();
                }
            }

            return 0;
        }

        /// <summary>
        /// 鼠标铆起响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Mirrors OnMouseDown: a release is forwarded only while no sketch is loaded.
            if (e.Button == MouseButtons.Left)
            {
                if (this.GetGisSketchList().Count == 0)
                    m_SelectTool.OnMouseUp(sender, e);

            }
            // Only the first right-button release after a selection reaches the tip message.
            if (isSelected)
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (operLineTipMessage != null)
                    {
                        operLineTipMessage.Process(e.Button);
                    }
                    isSelected = false;
                }
            }


            return 0;
        }

        /// <summary>
        /// 鼠标移动响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Drag moves are forwarded only with the left button held and nothing loaded.
            if (e.Button == MouseButtons.Left)
            {
                if (this.GetGisSketchList().Count == 0)
                    m_SelectTool.OnMouseMove(sender, e);
            }

            return 0;
        }

        /// <summary>
        /// 鼠标双击响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 鼠标滚轮响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 键盘按下响应
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 键盘弹起相应
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 右键相应
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            // Returns 1 only when pending sketches were saved; otherwise it returns 0.
            if (this.GetGisSketchList().Count > 0)
            {
                Save();
                return 1;
            }

            return 0;
        }

        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // A selection that arrives while sketches are still pending is ignored; it must be
            // saved first.
            if (e.IsSuccess && this.GetGisSketchList().Count == 0 && e.SelSet != null)
            {
                List<SelectSetItem> selItems = e.SelSet.Get();
                GisSketchList sketchList = new GisSketchList();
                // The history is attached so that UpdateTo in Save can record the change.
                sketchList.AttachHistory(m_control.EditHistory);

                // Every id of every selected layer is loaded into the same new list.
                foreach (SelectSetItem selItem in selItems)
                {
                    List<long> oids = selItem.IDList;
                    if (oids != null)
                    {
                        foreach (long oid in oids)
                        {
                            List<SketchNode> parts = new List<SketchNode>();
                            sketchList.LoadFrom(selItem.Layer, oid, ref parts);
                        }
                    }
                }

                //当选择集中有多个对象时,提示是否全部倒置
                if (1 < sketchList.Count && DialogResult.Yes == XMessageBox.QuestionEx(RalteTec.MapEditor.Plugin.Properties.Resources.String_ChangeAllLineDirection))
                {
                    for (int i = 0; i < sketchList.Count; i++)
                    {
                        SketchNode sn = sketchList[i];
                        if (sn != null)
                        {
                            List<Dots> DotBufferList = GetDots(sn);
                            if (DotBufferList.Count > 0)
                            {
                                // Only the first part of each node is compared: first X = 10 and
                                // last X = 3 gives a reversal, so that part then runs from 3 to
                                // 10.
                                Dots DotBuffer = DotBufferList[0];
                                Dot first = DotBuffer.GetItem(0);
                                Dot end = DotBuffer.GetItem(DotBuffer.Count - 1);

                                if (first.X > end.X)
                                    sn.Reverse();
                            }
                            sn.Dispose();
                        }
                    }
                }

                //清除原线
                if (m_GisSketchList != null)
                    m_GisSketchList.Dispose();

                //记录候选线
                m_GisSketchList = sketchList;

                //显示候选线
                this.DrawLine();

                if (operLineTipMessage != null)
                    operLineTipMessage.Process();

                isSelected = true;

                // Clearing the selection set leaves the selector empty for the next pick.
                e.SelSet.Clear();
            }
        }

        /// <summary>
        /// Creates the list on first use, so callers never get null and see a count of 0 when
        /// nothing is loaded.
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
        /// Returns the coordinate parts of a node; the node type output is not used here.
        /// </summary>
        private List<Dots> GetDots(SketchNode sn)
        {
            List<Dots> DotBufferList = new List<Dots>();
            NodeType nodeType = NodeType.GeoLine;
            sn.GetDots(out DotBufferList, out nodeType);
            return DotBufferList;
        }

        /// <summary>
        /// Each part is drawn as a 5-pixel polyline with an arrow between every consecutive pair of
        /// dots, so a part of 4 dots gets 3 arrows, each pointing from the earlier dot to the later
        /// one.
        /// </summary>
        private void DrawLineDots(EditXORDraw exord, List<Dots> pDotBuffers)
        {
            for (int i = 0; i < pDotBuffers.Count; i++)
            {
                Dots pDotBuffer = pDotBuffers[i];

                exord.SetUnitMode(UnitMode.Pixels);
                exord.SetPen(0, 5);
                exord.DrawPolyPolyLine(pDotBuffer, false);

                for (int j = 0; j < pDotBuffer.Count - 1; j++)
                {
                    exord.DrawArrorwOnLine(pDotBuffer.GetItem(j), pDotBuffer.GetItem(j + 1), 10d);
                }
            }
        }

        #region 线的绘制

        /// <summary>
        /// 线的绘制
        /// </summary>
        private void DrawLine()
        {
            DrawLine(null, null);
        }

        /// <summary>
        /// 线的绘制
        /// </summary>
        /// <param name="layers">与SketchNode对应的MapLayer集合</param>
        /// <param name="oids">与SketchNode对应的对象id集合</param>
        private void DrawLine(List<MapLayer> layers, List<long> oids)
        {
            for (int i = 0; i < this.GetGisSketchList().Count; i++)
            {
                SketchNode sn = this.GetGisSketchList()[i];
                if (sn != null)
                {
                    MapLayer layer = sn.Layer;
                    long oid = sn.OID;

                    if (layer != null)
                    {
                        if (layers != null)
                            layers.Add(layer);

                        if (oids != null)
                            oids.Add(oid);

                        //临时设置source,绘图后再恢复
                        TransParam previous = OperTransformation.SetSourceSRef(m_control.Transformation, layer);


                        //先重绘原图
                        EditXORDraw.DrawElem(m_control.Display, layer, oid, EditDrawMode.Restore, true);

                        EditXORDraw exord = new EditXORDraw(m_control.Display);
                        // Begin and EndNoBlt bracket the XOR drawing of this node.
                        exord.Begin(IntPtr.Zero);

                        List<Dots> pDotBuffers = GetDots(sn);

                        DrawLineDots(exord, pDotBuffers);

                        exord.EndNoBlt();

                        OperTransformation.ResumeSourceSRef(previous);
                    }

                    sn.Dispose();
                }
            }
        }

        /// <summary>
        /// 编辑对象
        /// </summary>
        private void Save()
        {
            // With nothing pending, Save does nothing.
            if (this.GetGisSketchList().Count > 0)
            {
                List<MapLayer> layers = new List<MapLayer>();
                List<long> oids = new List<long>();

                // Layers and ids are collected before the list is cleared, because the manual
                // redraw below needs them.
                DrawLine(layers, oids);

                //编辑实体
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv((m_control.ActiveMap as DocumentItem).Handle);

                // Writes the reversed sketches back through the attached history.
                this.GetGisSketchList().UpdateTo();

                m_control.EditHistory.End();
                // Clearing after End makes the next left click select anew.
                this.GetGisSketchList().Clear();

                // If TryRefresh returns 0 or less, each saved object is redrawn in Draw mode from
                // the recorded layer and id, again under that layer's source reference.
                if (0 >= m_control.TryRefresh())
                    for (int i = 0; i < layers.Count; i++)
                    {
                        //恢复绘制
                        //先临时设置坐标
                        TransParam previous = OperTransformation.SetSourceSRef(m_control.Transformation, layers[i]);

                        EditXORDraw.DrawElem(m_control.Display, layers[i], oids[i], EditDrawMode.Draw, true);

                        OperTransformation.ResumeSourceSRef(previous);
                    }

                // Lets the selector do its post-refresh step once the save is finished.
                m_SelectTool.PostRefresh();
            }
        }

        #endregion
    }
}
