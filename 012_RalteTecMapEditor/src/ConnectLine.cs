/*
 * Joins two line features into one: the first line picked is kept, and the nearest part of a
 * second picked line is spliced onto it end to end. A SelectTool limited to lines in the current
 * edit layer turns left clicks into SelectTool_Selected calls. The first usable pick is stored in
 * m_FirstMapLayer and m_FirstOid and loaded into the shared sketch list. Later picks of other line
 * features are merged into it: GetAddIndex finds the closest pair of end points, and the merged
 * coordinates are written back between Start and End of the edit history. The second feature is
 * then deleted or loses the merged part, and the first line stays selected so further picks keep
 * extending it until OnContextMenu clears it.
 */
using System;
using System.Collections.Generic;


using RalteTec.GISControl;

using RalteTec.GeoMap;

using System.Windows.Forms;

using RalteTec.GISControl.IATool;

using RalteTec.GeoDataBase;


using RalteTec.GeoObjects;

using RalteTec.GeoObjects.Att;

using RalteTec.GeoObjects.Geometry;

using RalteTec.GeoMap.EditUtility;

using RalteTec.MapEditor.Plugin;

using RalteTec.PlugUtility;
using Properties = RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    //连线，不跨图层连线（首节点无端点）
    public class ConnectLine : GISBasTool
    {
        /// <summary>
        /// Map control whose cursor, flashing, edit history, display and refresh this tool drives.
        /// </summary>
        MapControl m_control = null;

        //定义的选择工具
        SelectTool m_SelectTool = null;

        //定义状态变量
        bool selected = false;

        //定义图层
        MapLayer m_FirstMapLayer = null;

        /// <summary>
        /// Sentinel for no feature chosen; while m_FirstOid equals it the next pick starts a new
        /// first line, and OnContextMenu acts only when m_FirstOid differs from it.
        /// </summary>
        private const long UNDEFINEDOBJECT = -1;

        /// <summary>
        /// Shows the operation hint; Process() is called without arguments after each pick or join,
        /// and with the mouse button on a right click while a line is selected.
        /// </summary>
        private LineOperTipMessage operLineTipMessage = null;

        //一条线段
        private long m_FirstOid = UNDEFINEDOBJECT;
        /// <summary>
        /// m_FirstOid is the feature that survives a join; m_SecondOid names the feature that is
        /// deleted or loses a part.
        /// </summary>
        private long m_SecondOid = UNDEFINEDOBJECT;

        //辅助定义线段
        GisSketchList m_GisSketchList = null;

        /// <summary>
        /// Raised once after each join has been issued to the edit history, before the map is
        /// redrawn.
        /// </summary>
        public event DataChangedHandler DataChanged;

        /// <summary>
        /// Configures the select tool to pick only lines in the current edit layer and add them to
        /// the set, hooks the tool lifecycle events to it, and shows the first hint.
        /// </summary>
        public ConnectLine(MapControl control, Transformation trans)
            : base()
        {
            m_control = control;
            //定义选择参数
            SelectOption selOption = new SelectOption();

            //只能选择线
            selOption.DataType = SelectDataType.enumSELECTLine;
            //在可编辑图层进行选择
            selOption.LayerCtrl = SelectLayerControl.enumCurrentEditLayer;
            //采用类似单选的选择方式
            selOption.SelMode = SelectMode.enumSelRect;
            //工具参数为叠加方式
            selOption.UnMode = UnionMode.enumADD;

            // Its Selected event is the only subscription to SelectTool_Selected, so every pick
            // reaches the join logic through this tool.
            m_SelectTool = new SelectTool(control, SelectType.enumCurrent, selOption);


            //事件绑定
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);
            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);
            this.operLineTipMessage = new LineOperTipMessage(9, this.m_control);
            operLineTipMessage.Process();

        }

        #region RalteTec.GISControl.GISBasTool 成员

        /// <summary>
        /// Activation stops any earlier flashing, restarts the select tool and flashes the current
        /// selection so an existing first line is highlighted again.
        /// </summary>
        void tool_Active(object sender, GISEventArgs e)
        {
            m_control.EndFlash();
            m_control.Cursor = Cursors.Cross;
            m_SelectTool.Start();
            m_control.FlashSelectSet();

        }

        /// <summary>
        /// Deactivation only pauses the select tool; the first line and the sketch list are kept,
        /// and tool_Active starts the select tool again.
        /// </summary>
        void tool_Unactive(object sender, GISEventArgs e)
        {

            m_SelectTool.Pause();

        }

        /// <summary>
        /// Cancel stops the select tool and restores the default cursor but leaves m_FirstOid as it
        /// is; only OnContextMenu drops the first line.
        /// </summary>
        void tool_Cancel(object sender, GISEventArgs e)
        {
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }
        void tool_PostRefresh(object sender, GISEventArgs e)
        {
            m_SelectTool.PostRefresh();
        }

        /// <summary>
        /// A left press is handed to the select tool as both a down and an up, so the selection
        /// completes on the press itself and OnMouseUp has nothing to do.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;
            if (e.Button == MouseButtons.Left)
            {
                m_SelectTool.PostRefresh();
                m_SelectTool.OnMouseDown(sender, e);
                m_SelectTool.OnMouseUp(sender, e);
            }

            // A right click only updates the hint and clears the flag; the first line and the
            // selection stay until OnContextMenu runs.
            if (e.Button == MouseButtons.Right && selected == true)
            {
                if (this.operLineTipMessage != null)
                {
                    this.operLineTipMessage.Process(e.Button);
                }
                // Cleared so further right clicks skip the hint until another pick or join sets
                // the flag again.
                selected = false;
            }

            // Returns 0 whichever button was pressed.
            return 0;
        }


        /// <summary>
        /// The remaining input handlers ignore their events and return 0; all picking is driven
        /// from OnMouseDown.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {

            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {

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

        /// <summary>
        /// Right-click menu handler: when a first line is pending, it stops the flashing, forgets
        /// both ids and the layer, empties the shared sketch list and returns 1; with nothing
        /// pending it returns 0 and changes nothing.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (m_FirstOid != UNDEFINEDOBJECT)
            {
                m_control.EndFlash();
                m_FirstOid = UNDEFINEDOBJECT;
                m_SecondOid = UNDEFINEDOBJECT;
                m_FirstMapLayer = null;
                // Emptying the shared list drops the loaded coordinates of the old first line
                // along with its ids.
                this.GetGisSketchList().Clear();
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
        #endregion

        /// <summary>
        /// 确认第一个元素的正确性
        /// </summary>
        /// <returns></returns>
        private bool ConfirmFirstOidIsValid()
        {
            // Returns true only when a layer and an id are set and the layer's feature class still
            // returns a non-null attribute record for that id; otherwise the next pick is treated
            // as a new first line.
            bool bis = false;
            if (this.m_FirstMapLayer != null && this.m_FirstOid != UNDEFINEDOBJECT)
            {
                Record rd = (m_FirstMapLayer.GetData() as SFeatureCls).GetAtt(m_FirstOid);
                bis = (rd == null) ? false : true;
            }
            return bis;
        }

        /// <summary>
        /// 选择了一个线后的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // Only the first item of the selection set and the first id in it are used; a failed
            // or empty selection, or a feature flagged by CommMethods.IsAnalysisGeom, ends the
            // handler after at most a message.
            if (e.IsSuccess && e.SelSet != null)
            {
                List<SelectSetItem> selSet = e.SelSet.Get();
                if (selSet.Count > 0)
                {
                    SelectSetItem item = selSet[0];
                    if (item.IDList.Count > 0)
                    {
                        if (CommMethods.IsAnalysisGeom(item.Layer, item.IDList[0]))
                        {
                            XMessageBox.Information(Properties.Resources.String_NonsupportAnalysisSymbolItem);
                            return;
                        }

                        //是否可以接着画，：由于选择工具设置的容限较大，会造成选择不需要的几何对象的可能性
                        if (this.m_FirstMapLayer == null || this.m_FirstOid == UNDEFINEDOBJECT || ConfirmFirstOidIsValid() == false)
                        {
                            // No usable first line is held yet, so this pick becomes the first
                            // line and is loaded into the shared sketch list, replacing whatever
                            // was there.
                            this.m_FirstMapLayer = item.Layer;
                            this.m_FirstOid = item.IDList[0];

                            GisSketchList sl = this.GetGisSketchList();
                            sl.Clear();

                            //存入SketchNode
                            List<SketchNode> listSketchNode = new List<SketchNode>();
                            sl.LoadFrom(item.Layer, m_FirstOid, ref listSketchNode);
                            // The feature is accepted only if it loads as exactly one sketch node;
                            // otherwise the list and the id are reset, so the next pick is again
                            // taken as a first line.
                            if (listSketchNode.Count != 1)
                            {
                                sl.Clear();
                                this.m_FirstOid = UNDEFINEDOBJECT;
                                XMessageBox.Information(Properties.Resources.String_SelectCorrLin);
                                return;
                            }
                            List<Dots> listDots = null;
                            NodeType ntype;
                            listSketchNode[0].GetDots(out listDots, out ntype);
                            // The node must also be a line node; any other node type is rejected
                            // in the same way.
                            if (ntype != NodeType.enumNODELine)
                            {
                                sl.Clear();
                                this.m_FirstOid = UNDEFINEDOBJECT;
                                XMessageBox.Information(Properties.Resources.String_NonsupportAnalysisSymbolItem);
                                return;
                            }

                            // The selection set is cut down to just the first line so that only it
                            // flashes, even though the select tool adds to the set.
                            e.SelSet.Clear();
                            List<long> ids = new List<long>();
                            ids.Add(m_FirstOid);
                            e.SelSet.Append(item.Layer, ids);
                            m_control.FlashSelectSet();

                            if (this.operLineTipMessage != null)
                            {
                                this.operLineTipMessage.Process();
                            }

                            // Marks that a first line is held, which enables the right-click
                            // handling in OnMouseDown.
                            selected = true;
                        }
                        else
                        //判断第二个是否正确
                        {
                            //选择相同图层的不同要素
                            if (((item.Layer.Handle == m_FirstMapLayer.Handle) && (m_FirstOid != item.IDList[0]))
                                || item.Layer.Handle != m_FirstMapLayer.Handle)
                            {
                                // Any feature in another layer, or another feature in the same
                                // layer, is taken as the second line; picking the first line again
                                // falls through and does nothing.
                                if (CommMethods.IsAnalysisGeom(item.Layer, item.IDList[0]))
                                {
                                    XMessageBox.Information(Properties.Resources.String_NonsupportAnalysisSymbolItem);
                                    return;
                                }

                                m_SecondOid = item.IDList[0];
                                MapLayer layer = item.Layer;

                                //存入SketchNode

                                GisSketchList sl = new RalteTec.GeoMap.GisSketchList();
                                // The second line gets its own sketch list tied to the edit
                                // history, leaving the shared list free for the first line.
                                sl.AttachHistory(m_control.EditHistory);

                                List<SketchNode> listSketchNode = new List<SketchNode>();
                                sl.LoadFrom(layer, m_SecondOid, ref listSketchNode);
                                // A second feature that does not load as one node is ignored
                                // without a message, and the first line stays selected.
                                if (listSketchNode.Count != 1)
                                {
                                    return;
                                }

                                SketchNode childNode = listSketchNode[0];
                                List<Dots3D> list2 = null;
                                NodeType ntype;
                                childNode.GetDots(out list2, out ntype);
                                // A non-line second node resets m_SecondOid and shows the same
                                // message as for an unsupported item.
                                if (ntype != NodeType.enumNODELine)
                                {
                                    sl.Clear();
                                    m_SecondOid = UNDEFINEDOBJECT;
                                    XMessageBox.Information(Properties.Resources.String_NonsupportAnalysisSymbolItem);
                                    return;
                                }

                                ///存储第一个元素节点
                                this.GetGisSketchList().Clear();
                                // The first line is reloaded from its layer into the emptied
                                // shared list, so the join starts from its currently stored
                                // coordinates.
                                List<SketchNode> listSketchNode1 = new List<SketchNode>();
                                this.GetGisSketchList().LoadFrom(m_FirstMapLayer, m_FirstOid, ref listSketchNode1);


                                //选择的第一个几何对象
                                SketchNode sli = this.GetGisSketchList()[0];

                                // list1 and list2 hold one coordinate sequence per part of the
                                // first and second line, and the join works on one part from each.
                                List<Dots3D> list1 = null;
                                sli.GetDots(out list1, out ntype);

                                //获取最近的索引
                                int firstIndex = 0;
                                // These defaults of part 0 and start-to-start stay in place only
                                // if GetAddIndex compares no pair, that is, when either line has
                                // no parts.
                                int secondIndex = 0;
                                bool firstIsStart = true;
                                bool secondIsStart = true;
                                GetAddIndex(list1, list2, ref firstIndex, ref secondIndex, ref firstIsStart, ref secondIsStart);


                                ///两个线段的合并和更新操作
                                if (firstIsStart == true)
                                {
                                    ///将第二个线段的起点放入第一个元素
                                    if (secondIsStart == true)
                                    {
                                        ////将第二个参数的元素反转送入第一个线段的坐标体系
                                        Dots3D revertTempDots = new Dots3D();
                                        // Start meets start: the second part is reversed and
                                        // placed before the first, so its start lands next to the
                                        // first part's start; e.g. first (0,0)->(10,0) and second
                                        // (-2,0)->(-8,0) give (-8,0),(-2,0),(0,0),(10,0).
                                        for (int j = list2[secondIndex].Count - 1; j >= 0; j--)
                                        {
                                            revertTempDots.Append(list2[secondIndex].GetItem(j));
                                        }
                                        for (int j = 0; j < list1[firstIndex].Count; j++)
                                        {
                                            revertTempDots.Append(list1[firstIndex].GetItem(j));
                                        }
                                        list1[firstIndex] = revertTempDots;
                                    }
                                    else
                                    ///将第二个线段的终点放入第一个元素
                                    {
                                        // Start meets end: the second part is copied unchanged
                                        // ahead of the first, so its end point is followed by the
                                        // first part's start.
                                        Dots3D tempDots = new Dots3D();
                                        for (int j = 0; j < list2[secondIndex].Count; j++)
                                        {
                                            tempDots.Append(list2[secondIndex].GetItem(j));
                                        }
                                        for (int j = 0; j < list1[firstIndex].Count; j++)
                                        {
                                            tempDots.Append(list1[firstIndex].GetItem(j));
                                        }

                                        list1[firstIndex] = tempDots;
                                    }
                                }
                                else
                                {
                                    ///将第二个线段的起点放入第一个元素
                                    if (secondIsStart == true)
                                    {
                                        // End meets start: the first part is followed by the
                                        // second part unchanged.
                                        Dots3D tempDots = new Dots3D();
                                        for (int j = 0; j < list1[firstIndex].Count; j++)
                                        {
                                            tempDots.Append(list1[firstIndex].GetItem(j));
                                        }
                                        for (int j = 0; j < list2[secondIndex].Count; j++)
                                        {
                                            tempDots.Append(list2[secondIndex].GetItem(j));
                                        }
                                        list1[firstIndex] = tempDots;
                                    }
                                    else ///将第二个线段的终点放入第一个元素
                                    {
                                        ////将第二个参数的元素反转送入第一个线段的坐标体系
                                        Dots3D revertTempDots = new Dots3D();
                                        // End meets end: the first part is followed by the
                                        // reversed second part, so the two end points become
                                        // neighbours.
                                        for (int j = 0; j < list1[firstIndex].Count; j++)
                                        {
                                            revertTempDots.Append(list1[firstIndex].GetItem(j));
                                        }

                                        for (int j = list2[secondIndex].Count - 1; j >= 0; j--)
                                        {
                                            revertTempDots.Append(list2[secondIndex].GetItem(j));
                                        }
                                        list1[firstIndex] = revertTempDots;
                                    }
                                }
                                // The merged sequence replaces part firstIndex of the first line
                                // and its other parts stay as they were; both touching end points
                                // are kept, so the gap between them becomes a new segment rather
                                // than being snapped together.
                                sli.ClearDots();
                                sli.SetNodeInfo(list1);
                                sli.Dispose();

                                ///保存到编辑环境中
                                m_control.EditHistory.Start(this.ToString());
                                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);

                                //将第一个几何对象的修改添加到编辑环境中
                                this.GetGisSketchList().UpdateTo();

                                //如果第二个几何对象还有其他线段，则 不删除 只更新 否则 删除第二个几何对象
                                if (list2.Count <= 1)
                                {
                                    //删除第二个几何对象
                                    SelectSet selSet2 = new SelectSet();
                                    // A second line that had only the merged part is deleted as a
                                    // whole through DataEditOper, using a one-item selection set.
                                    List<long> objIds = new List<long>();
                                    objIds.Add(this.m_SecondOid);
                                    selSet2.Append(layer, objIds);
                                    DataEditOper editOps2 = new DataEditOper(selSet2, m_control.EditHistory);
                                    editOps2.Delete();

                                    childNode.Dispose();
                                }
                                else
                                {
                                    // A multi-part second line keeps its other parts: only the
                                    // merged part is removed and the rest is written back through
                                    // its own sketch list.
                                    list2.RemoveAt(secondIndex);
                                    childNode.ClearDots();
                                    childNode.SetNodeInfo(list2);
                                    childNode.Dispose();
                                    sl.UpdateTo(); //更新到数据
                                }

                                m_control.EditHistory.End(); //添加到编辑环境，并在改变了活动图层的图形时设置为修改对象

                                if (DataChanged != null)
                                {
                                    DataChanged(this, EventArgs.Empty);
                                }

                                ///绘制
                                if (m_control.TryRefresh() <= 0)
                                {
                                    // If the control did not refresh, the joined first line is
                                    // drawn directly; the transformation is switched to the
                                    // layer's source reference for that drawing and restored right
                                    // after.
                                    TransParam trans = OperTransformation.SetSourceSRef(m_control.Transformation, m_FirstMapLayer);

                                    RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(m_control.Display,
                                         m_FirstMapLayer, m_FirstOid, RalteTec.GeoMap.EditUtility.EditDrawMode.enumCaption, true);
                                    OperTransformation.ResumeSourceSRef(trans);
                                    m_SelectTool.PostRefresh();
                                }

                                // The first line is selected and flashed again and the flag is
                                // set, so the next pick joins another line onto the result.
                                e.SelSet.Clear();
                                List<long> ids = new List<long>();
                                ids.Add(m_FirstOid);
                                e.SelSet.Append(m_FirstMapLayer, ids);
                                m_control.FlashSelectSet();

                                if (this.operLineTipMessage != null)
                                {
                                    this.operLineTipMessage.Process();
                                }

                                selected = true;

                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Compares every part of the first line with every part of the second, trying four
        /// end-point pairs in the order start-start, start-end, end-start, end-end and keeping the
        /// one with the smallest planar X/Y distance, ignoring Z. The strict comparison keeps the
        /// earliest candidate on a tie, and each part needs at least one point. E.g. first
        /// (0,0)-&gt;(10,0) and second (12,0)-&gt;(20,0) give distances 12, 20, 2 and 10, so
        /// end-start wins: firstIsStart is false and secondIsStart is true.
        /// </summary>
        private void GetAddIndex(List<Dots3D> firstListDots, List<Dots3D> secondListDots, ref int firstIndex, ref int secondIndex, ref bool firstIsStart, ref bool secondIsStart)
        {
            // Starting at MaxValue makes the first pair compared always win, so all four outputs
            // are set whenever both lists are non-empty.
            double distance = Double.MaxValue;
            for (int i = 0; i < firstListDots.Count; i++)
            {
                Dots3D firstDots = firstListDots[i];
                Dot3D firstStart = firstDots.GetItem(0);
                Dot3D firstEnd = firstDots.GetItem(firstDots.Count - 1);
                for (int j = 0; j < secondListDots.Count; j++)
                {
                    Dots3D SecondDots = secondListDots[j];
                    Dot3D SecondStart = SecondDots.GetItem(0);
                    Dot3D secondEnd = SecondDots.GetItem(SecondDots.Count - 1);
                    double distanceTmp = GisMath.DistanceOf2Pnt(firstStart.X, firstStart.Y, SecondStart.X, SecondStart.Y);
                    if (distanceTmp < distance)
                    {
                        distance = distanceTmp;
                        firstIndex = i;
                        secondIndex = j;
                        firstIsStart = true;
                        secondIsStart = true;
                    }

                    distanceTmp = GisMath.DistanceOf2Pnt(firstStart.X, firstStart.Y, secondEnd.X, secondEnd.Y);
                    if (distanceTmp < distance)
                    {
                        distance = distanceTmp;
                        firstIndex = i;
                        secondIndex = j;
                        firstIsStart = true;
                        secondIsStart = false;
                    }

                    distanceTmp = GisMath.DistanceOf2Pnt(firstEnd.X, firstEnd.Y, SecondStart.X, SecondStart.Y);
                    if (distanceTmp < distance)
                    {
                        distance = distanceTmp;
                        firstIndex = i;
                        secondIndex = j;
                        firstIsStart = false;
                        secondIsStart = true;
                    }

                    distanceTmp = GisMath.DistanceOf2Pnt(firstEnd.X, firstEnd.Y, secondEnd.X, secondEnd.Y);
                    if (distanceTmp < distance)
                    {
                        distance = distanceTmp;
                        firstIndex = i;
                        secondIndex = j;
                        firstIsStart = false;
                        secondIsStart = false;
                    }
                }
            }

        }
        /// <summary>
        /// 获取差值点的对象
        /// </summary>
        /// <returns></returns>
        private GisSketchList GetGisSketchList()
        {
            // Creates the shared sketch list on first use and attaches the edit history once; the
            // same instance then holds the first line across picks and is cleared rather than
            // replaced when a new first line starts.
            if (this.m_GisSketchList == null)
            {
                this.m_GisSketchList = new GisSketchList();
                m_GisSketchList.AttachHistory(m_control.EditHistory);
            }
            return this.m_GisSketchList;
        }
    }
}
