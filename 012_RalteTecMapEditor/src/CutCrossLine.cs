/*
 * Splits line features at the points where two selected polylines cross, working as a map tool
 * that the user drives with two left clicks on one layer. The first click loads that line into a
 * shared sketch list and highlights it. The second click reads both lines as vertex lists and
 * marks or inserts their crossing points. Inside one edit-history step it then shortens each line
 * to its first piece and saves every later piece as a new feature with the old graphic info and
 * attributes; the first line is cut only when the mother-line flag is set. Afterwards the results
 * are redrawn in XOR with a distinct pen each, and all selection state is reset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap.EditUtility;
using RalteTec.MapEditor.Plugin;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    public class CutCrossLine : GISBasTool
    {
        /// <summary>
        /// Control the tool works on; it supplies the display, the transformation, the active map's
        /// select set and the edit history used throughout.
        /// </summary>
        MapControl m_control;
        /// <summary>
        /// Inner selection tool; this tool forwards clicks to it and does all of its work in the
        /// Selected callback.
        /// </summary>
        SelectTool m_SelectTool;
        /// <summary>
        /// Layer of the first picked line; a second pick counts only if its handle matches this
        /// one, and the field stays set until the result drawing has used it.
        /// </summary>
        MapLayer m_MapLayer;
        /// <summary>
        /// Step prompt shown to the user; its id depends on the cut mode and it is advanced after
        /// each pick.
        /// </summary>
        LineOperTipMessage operLineTipMessage;

        /// <summary>
        /// Holds the first line's sketch node between the two picks; created lazily by
        /// GetGisSketchList and shared with GetDots and CutLine.
        /// </summary>
        GisSketchList m_GisSketchList;
        /// <summary>
        /// 裁剪标识
        /// </summary>
        bool m_CutMatherLine = true;

        /// <summary>
        /// Object id of the first picked line, or -1 when no first line is held; OnContextMenu and
        /// SelectTool_Selected both test it against -1.
        /// </summary>
        long m_FirstOid = -1;
        /// <summary>
        /// Object id of the second picked line, or -1; it is set only while the second pick is
        /// being processed.
        /// </summary>
        long m_SecondOid = -1;
        /// <summary>
        /// Raised once after a cut that found at least one crossing and was written inside the
        /// edit-history step.
        /// </summary>
        public event DataChangedHandler DataChanged;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control"></param>
        /// <param name="trans"></param>
        public CutCrossLine(MapControl control, Transformation trans, bool cutMatherLine)
        {
            m_control = control;
            m_CutMatherLine = cutMatherLine;
            // Each pick selects a single line from the operable layers with a window query; the
            // result arrives in SelectTool_Selected.
            SelectOption selOption = new SelectOption();
            selOption.DataType = SelectDataType.SELECT_LINE;
            selOption.LayerCtrl = SelectLayerControl.SELECT_OPERONLY;
            selOption.SelMode = SelectMode.SELECT_SINGLE;
            selOption.UnMode = UnionMode.UNION_AND;
            m_SelectTool = new SelectTool(control, SelectType.Window, selOption, SpaQueryMode.SpaQryIn, null);
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            Active += new ToolEventHandler(tool_Active);
            Unactive += new ToolEventHandler(tool_Unactive);
            Cancel += new ToolEventHandler(tool_Cancel);
            PostRefresh += new ToolEventHandler(tool_PostRefresh);
            // The prompt id is chosen by the cut mode, and the prompt is processed once at
            // construction to show its first step.
            if (!cutMatherLine)
            {
                operLineTipMessage = new LineOperTipMessage(23, control);
                operLineTipMessage.Process();
            }
            else
            {
                operLineTipMessage = new LineOperTipMessage(22, control);
                operLineTipMessage.Process();
            }
        }

        /// <summary>
        /// 激活事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_Active(object sender, GISEventArgs e)
        {
            // Stops any earlier flashing before the tool's own selection set is flashed again
            // below.
            m_control.EndFlash();

            m_control.Cursor = Cursors.Cross;
            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        /// <summary>
        /// 非激活事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            m_SelectTool.Pause();
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            // Cancels the inner selection and restores the default cursor; the stored ids and
            // layer are not reset here, which OnContextMenu does.
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 刷新事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            m_SelectTool.PostRefresh();
        }

        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;
            // Feeds both down and up to the select tool on a single press, so one left click
            // completes a selection and OnMouseUp has nothing left to do.
            if (e.Button == MouseButtons.Left) 
            {
                m_SelectTool.PostRefresh();
                m_SelectTool.OnMouseDown(sender, e);
                m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// The release is already passed on inside OnMouseDown, so it is ignored here.
        /// </summary>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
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
            // With a first line pending, a right click drops it, clears the sketch list and
            // returns 1; otherwise it returns 0 and leaves the event to the caller.
            if (m_FirstOid != -1)
            {
                m_control.EndFlash();
                m_FirstOid = -1;
                m_SecondOid = -1;
                m_MapLayer = null;
                GetGisSketchList().Clear();
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Reports 1 in the mode that cuts both lines and 0 in the mode that cuts only the second
        /// line.
        /// </summary>
        public override int SubType
        {
            get
            {
                if (!this.m_CutMatherLine)
                    return 0;
                return 1;
            }
        }
        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // A pick is handled only when it succeeded and yielded at least one id; only the first
            // layer item and its first id are used.
            if (e.IsSuccess && e.SelSet != null)
            {
                List<SelectSetItem> setList = e.SelSet.Get();
                if (setList.Count > 0)
                {
                    SelectSetItem item = setList[0];
                    if (item.IDList.Count > 0)
                    {
                        // Counts as a first pick when nothing is held yet or the new line lies on
                        // another layer; a click on another layer therefore restarts the choice
                        // instead of being rejected.
                        if (m_MapLayer == null || m_FirstOid == -1 || m_MapLayer.Handle != item.Layer.Handle)
                        {
                            m_MapLayer = item.Layer;
                            m_FirstOid = item.IDList[0];

                            GisSketchList gisSketchList = GetGisSketchList();
                            gisSketchList.Clear();
                            List<SketchNode> list = new List<SketchNode>();
                            gisSketchList.LoadFrom(item.Layer, m_FirstOid, ref list);
                            // The feature must load as exactly one sketch node, otherwise the held
                            // state is dropped silently.
                            if (gisSketchList.Count == 0 || list == null || list.Count != 1)
                            {
                                m_MapLayer = null;
                                m_FirstOid = -1;
                                return;
                            }
                            List<Dots> dotsList = null;
                            NodeType type;
                            // The node is disposed right after its dots are read; the loaded
                            // feature stays in the shared list for GetDots and CutLine.
                            list[0].GetDots(out dotsList, out type);
                            list[0].Dispose();

                            if (type != NodeType.NODE_POLYLINE)
                            {
                                m_MapLayer = null;
                                m_FirstOid = -1;
                                gisSketchList.Clear();
                                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                                return;
                            }
                            // Only single-part polylines are accepted; a missing parts list or
                            // more than one part is rejected with a message.
                            if (dotsList == null || dotsList.Count > 1) 
                            {
                                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_MultiLineSupport);
                                m_MapLayer = null;
                                m_FirstOid = -1;
                                gisSketchList.Clear();
                                return;
                            }

                            // Replaces the map's selection with just this line so that it alone
                            // flashes while the user picks the second line.
                            SelectSet s = m_control.ActiveMap.GetSelectSet();
                            s.Clear();
                            List<long> list1 = new List<long>();
                            list1.Add(m_FirstOid);
                            s.Append(item.Layer, list1);
                            m_control.FlashSelectSet();

                            if (operLineTipMessage != null)
                            {
                               
                                operLineTipMessage.Process();
                            }
                        }
                        else if (m_MapLayer.Handle == item.Layer.Handle && m_FirstOid != item.IDList[0])
                        {
                            // Second pick: same layer as the first line but a different id;
                            // clicking the first line again matches neither branch and does
                            // nothing.
                            m_SecondOid = item.IDList[0];
                            List<long> rtnOids = new List<long>();
                            // A separate sketch list holds the second line and is attached to the
                            // edit history so that its update and save are recorded.
                            GisSketchList sl = new GisSketchList();
                            sl.AttachHistory(m_control.EditHistory);

                            List<SketchNode> list = new List<SketchNode>();
                            sl.LoadFrom(item.Layer, item.IDList[0], ref list);
                            if (list.Count != 1)
                            {
                                sl.Clear();
                                sl.Dispose();
                                return;
                            }
                            List<Dots> dotsList = null;
                            NodeType nodeType;
                            list[0].GetDots(out dotsList, out nodeType);
                            list[0].Dispose();

                            if (nodeType != NodeType.NODE_POLYLINE)
                            {
                                m_SecondOid = -1;
                                sl.Clear();
                                sl.Dispose();
                                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                                return;
                            }

                            // Unlike the first pick, any part count other than one is refused
                            // here.
                            if (dotsList.Count != 1)
                            {
                                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_MultiLineSupport);
                                m_SecondOid = -1;
                                sl.Clear();
                                sl.Dispose();
                                return;
                            }

                            // Both lines are copied into CrossSS vertex lists so that CalCrossDot
                            // can flag existing vertices and insert new crossing points in place.
                            Dots dots1 = GetDots();
                            Dots dots2 = dotsList[0];
                            List<CrossSS> fClineList = GetListCrossSS(dots1);
                            List<CrossSS> sClineList = GetListCrossSS(dots2);

                            bool isCross = false;
                            //求得交点集合
                            CalCrossDot(fClineList, sClineList, out isCross);
                            // With no crossing, nothing is written and the code below only clears
                            // the state.
                            if (isCross)
                            {
                                // Both cuts sit between Start and End, so the whole operation
                                // forms one step in the edit history.
                                m_control.EditHistory.Start(this.ToString());
                                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);
                                // Both lines come from m_MapLayer, so one feature class serves
                                // both attribute and info lookups.
                                RalteTec.GeoDataBase.SFeatureCls featureCls = m_MapLayer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
                                if (m_CutMatherLine)
                                {
                                    //裁剪第一条线
                                    LinInfo linInfo = featureCls.GetInfo(m_FirstOid) as LinInfo;
                                    Record rcd = featureCls.GetAtt(m_FirstOid);
                                    CutLine(GetGisSketchList(), fClineList, linInfo, rcd, rtnOids);
                                    // The first line's own id is added after its new pieces,
                                    // because the shortened original remains a result.
                                    rtnOids.Add(m_FirstOid);
                                }
                                //裁剪第二条线
                                LinInfo linInfos = featureCls.GetInfo(m_SecondOid) as LinInfo;
                                Record rcds = featureCls.GetAtt(m_SecondOid);

                                // Cuts the second line from its own sketch list, using the vertex
                                // list CalCrossDot updated.
                                CutLine(sl, sClineList, linInfos, rcds, rtnOids);
                                m_control.EditHistory.End();
                                if (DataChanged != null)
                                {
                                    DataChanged(this, EventArgs.Empty);
                                }
                            }
                            sl.Clear();
                            sl.Dispose();

                            // Selection, flash, ids and the shared sketch list are reset whether
                            // or not a cut happened, so the next click starts a new first pick.
                            m_control.ActiveMap.GetSelectSet().Clear();
                            m_control.EndFlash();
                            // The second line's id is always added, so rtnOids holds at least one
                            // entry even when nothing was cut.
                            rtnOids.Add(m_SecondOid);
                            m_FirstOid = -1;
                            m_SecondOid = -1;
                            GetGisSketchList().Clear();

                            // The threshold counts the two original ids: for example, one crossing
                            // in the both-lines mode gives 1 new piece plus the first id plus 1
                            // new piece plus the second id, 4 > 3; in the second-line mode it
                            // gives 1 + 1 = 2 > 1. Without a crossing the list holds only the
                            // second id.
                            bool flag = m_CutMatherLine ? (rtnOids.Count > 3) : (rtnOids.Count > 1);
                            if (flag)
                            {
                                //显示裁剪线
                                TransParam info = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);


                                // Every resulting feature is first drawn in delete mode before the
                                // colored outlines are drawn over it.
                                foreach (long id in rtnOids)
                                {
                                    RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(m_control.Display,
                                        m_MapLayer, id, EditDrawMode.DRAW_DELETE, true);
                                }

                                GisSketchList tempSl;
                                List<SketchNode> snList;
                                List<Dots> dList;
                                NodeType ntype;
                                // The XOR drawer works in device units on the control's display;
                                // EndNoBlt closes it after the loop.
                                EditXORDraw m_lp_draw = new EditXORDraw(m_control.Display);
                                m_lp_draw.Begin(IntPtr.Zero);
                                m_lp_draw.SetUnitMode(UnitMode.UNIT_DEVICE);
                                // Pens start at color 1 and step up per feature; color 9 is
                                // skipped, so the ids get 1 to 8, then 10, 11 and so on.
                                int color = 1;
                                foreach (long id in rtnOids)
                                {
                                    if (color == 9)
                                    {
                                        color++;
                                    }
                                    m_lp_draw.SetPen(0, color++);
                                    tempSl = new GisSketchList();
                                    snList = new List<SketchNode>();
                                    // Each id is reloaded from the layer into a throwaway sketch
                                    // list; only the first part of the first node is drawn.
                                    tempSl.LoadFrom(m_MapLayer, id, ref snList);
                                    if (snList.Count > 0)
                                    {
                                        dList = null;
                                        snList[0].GetDots(out dList, out ntype);
                                        if (dList != null && dList.Count > 0)
                                        {
                                            m_lp_draw.DrawPolyPolyLine(dList[0], false);
                                        }

                                        foreach (SketchNode tempNode in snList)
                                        {
                                            tempNode.Dispose();
                                        }
                                    }
                                    tempSl.Dispose();
                                }
                                m_lp_draw.EndNoBlt();

                                // Restores the spatial reference set before drawing, so the
                                // display transformation is left as it was found.
                                OperTransformation.ResumeSourceSRef(info);
                                if (operLineTipMessage != null)
                                {
                                  
                                    operLineTipMessage.Process(MouseButtons.Right);
                                }
                            }
                            // Cleared only at the end because the drawing above still needs the
                            // layer.
                            m_MapLayer = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 裁剪线集合
        /// </summary>
        /// <param name="lineCross"></param>
        /// <param name="rtnOidsList"></param>
        /// <returns></returns>
        private void CutLine(GisSketchList gsl, List<CrossSS> lineCross, LinInfo linInfo, Record rcd, List<long> rtnOidsList)
        {
            // gsl[0] is the sketch node loaded for the original feature; its dots are rewritten so
            // that the original keeps only its first piece.
            RalteTec.GeoMap.SketchNode tempSkNode = gsl[0];
            tempSkNode.ClearDots();
            //创建起始点
            foreach (CrossSS cs in lineCross)
            {
                tempSkNode.AppendDot(new Dot3D(cs.X, cs.Y, 0));
                // Copies vertices from the start up to and including the first flagged crossing;
                // for A, X*, B, C the original becomes A, X*.
                if (cs.m_Flag == true)
                {
                    break;
                }
            }
            // Writes the shortened geometry back to the existing feature before the list is
            // emptied for the new pieces.
            gsl.UpdateTo();
            tempSkNode.ClearDots();
            tempSkNode.Dispose();
            //删除原有要素
            gsl.Clear();

            // Current piece being built; null until the first flagged point, so vertices before
            // it, already kept by the original, are skipped.
            SketchNode newSkNode = null;

            //加载到标准专题层中
            foreach (CrossSS cs in lineCross)
            {
                // A flagged point ends the current piece on that point and starts a new polyline
                // from the same point, so neighbouring pieces share the crossing vertex.
                if (cs.m_Flag == true)
                {
                    if (newSkNode != null)
                    {
                        newSkNode.AppendDot(new Dot3D(cs.X, cs.Y, 0));
                        newSkNode.Dispose();//结束该节点创建
                        newSkNode = null;
                    }
                    newSkNode = gsl.CreateNode(NodeType.NODE_POLYLINE);
                    if (newSkNode != null)
                        newSkNode.AppendDot(new Dot3D(cs.X, cs.Y, 0));
                }
                else
                {
                    // Unflagged vertices extend the open piece; for A, X*, B, C the loop builds
                    // the single piece X*, B, C.
                    if (newSkNode != null)
                        newSkNode.AppendDot(new Dot3D(cs.X, cs.Y, 0));
                }
            }

            // The last piece runs from the last crossing to the line's end and is closed here.
            if (newSkNode != null)
            {
                newSkNode.Dispose();//结束该节点创建
                newSkNode = null;
            }

            // SaveTo stores each new piece with the original's graphic info and attribute record
            // and returns their new ids, which are appended to the caller's list.
            long[] rtnOids = null;
            ///保存
            gsl.SaveTo(m_MapLayer, linInfo, rcd,out rtnOids);
            gsl.Clear();
            if (rtnOids != null)
            {
                for (int i = 0; i < rtnOids.Length; i++)
                {
                    rtnOidsList.Add(rtnOids[i]);
                }
            }

        }

        private GisSketchList GetGisSketchList()
        {
            // Created once and reused; attaching the edit history on creation makes the update of
            // the first line undoable together with the rest of the cut.
            if (m_GisSketchList == null)
            {
                m_GisSketchList = new GisSketchList();
                m_GisSketchList.AttachHistory(m_control.EditHistory);
            }
            return m_GisSketchList;
        }



        /// <summary>
        /// 获取Dots
        /// </summary>
        /// <returns></returns>
        private Dots GetDots()
        {
            // Expects the shared list to still hold the first line loaded by the first pick; only
            // its first part is returned, or null when there are no parts.
            GisSketchList gsl = GetGisSketchList();
            List<Dots> dotsList = null;
            NodeType type = NodeType.NODE_NULL;
            SketchNode skNode = gsl[0];
            skNode.GetDots(out dotsList, out type);
            skNode.Dispose();

            if (dotsList != null && dotsList.Count > 0)
            {
                return dotsList[0];
            }
            return null;
        }

        /// <summary>
        /// 获取转换后的坐标
        /// </summary>
        /// <param name="dots"></param>
        /// <returns></returns>
        private List<CrossSS> GetListCrossSS(Dots dots)
        {
            List<CrossSS> l = new List<CrossSS>();
            // Copies X and Y of each vertex with the flag cleared; Z is not kept, and the points
            // written in CutLine use Z = 0.
            for (int i = 0; i < dots.Count; i++)
            {
                Dot dot = dots.GetItem(i);
                l.Add(new CrossSS(dot.X, dot.Y, false));
                // Each Dot from GetItem is disposed once its coordinates are copied.
                dot.Dispose();
            }

            return l;
        }

        /// <summary>
        /// 逻辑坐标转换为设备坐标
        /// </summary>
        /// <param name="lx"></param>
        /// <param name="ly"></param>
        /// <returns></returns>
        private Dot TransDotLp2Mp(double lx, double ly)
        {
            // Converts one point with LpToMp under the layer's source spatial reference and then
            // restores the previous reference.
            TransParam info = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
            Transformation trans = m_control.Display.GetTransformation();

            double mdx = 0, mdy = 0;

            //转换
            trans.LpToMp(lx, ly, ref mdx, ref mdy);
            OperTransformation.ResumeSourceSRef(info);
            return new Dot(mdx, mdy);
        }

        /// <summary>
        /// 设备坐标转换为逻辑坐标
        /// </summary>
        /// <param name="mx"></param>
        /// <param name="my"></param>
        /// <returns></returns>
        private Dot TransDotMp2Lp(double mx, double my)
        {

            // Inverse of TransDotLp2Mp: converts with MpToLp under the layer's spatial reference
            // and then restores it.
            TransParam info = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
            Transformation trans = m_control.Display.GetTransformation();

            double ldx = 0, ldy = 0;

            //转换
            trans.MpToLp(mx, my, ref ldx, ref ldy);
            OperTransformation.ResumeSourceSRef(info);
            return new Dot(ldx, ldy);
        }

        /// <summary>
        /// 计算交点
        /// </summary>
        /// <param name="motherLine">拉伸线1</param>
        /// <param name="childLine">拉伸线2</param>
        /// <param name="hasCross">有交点或者相交的标识</param>
        /// <returns></returns>
        private void CalCrossDot(List<CrossSS> motherLine, List<CrossSS> childLine, out bool hasCross)
        {
            double jx = 0;
            double jy = 0;
            hasCross = false;

            double x1 = 0, y1 = 0, x2 = 0, y2 = 0, x3 = 0, y3 = 0, x4 = 0, y4 = 0;

            // The layer's spatial reference is set for the whole loop and restored at the end, so
            // every conversion inside uses the same settings.
            TransParam info = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
            Transformation trans = m_control.Display.GetTransformation();
            // With a projected transformation, segments are intersected after LpToMp and the
            // crossing is mapped back with MpToLp, so it can be compared with the stored vertices
            // in their own coordinates.
            bool isPro = trans.IsProjTrans;

            // Each segment of the first list is tested against each segment of the second; the
            // bounds are re-read on each pass, so inserted points add segments to test.
            for (int i = 0; i < motherLine.Count - 1; i++)
            {
                for (int j = 0; j < childLine.Count - 1; j++)
                {
                    if (isPro)
                    {
                        //投影，转换
                        trans.LpToMp(motherLine[i].X, motherLine[i].Y, ref x1, ref y1);
                        trans.LpToMp(motherLine[i + 1].X, motherLine[i + 1].Y, ref x2, ref y2);
                        trans.LpToMp(childLine[j].X, childLine[j].Y, ref x3, ref y3);
                        trans.LpToMp(childLine[j + 1].X, childLine[j + 1].Y, ref x4, ref y4);
                    }
                    else
                    {
                        x1 = motherLine[i].X;
                        y1 = motherLine[i].Y;
                        x2 = motherLine[i + 1].X;
                        y2 = motherLine[i + 1].Y;
                        x3 = childLine[j].X;
                        y3 = childLine[j].Y;
                        x4 = childLine[j + 1].X;
                        y4 = childLine[j + 1].Y;
                    }

                    //使用快速排除实验先排除
                    if (Math.Min(x1, x2) > Math.Max(x3, x4)
                        || Math.Max(x1, x2) < Math.Min(x3, x4)
                        || Math.Min(y1, y2) > Math.Max(y3, y4)
                        || Math.Max(y1, y2) < Math.Min(y3, y4))
                    {
                        //矩形不相交 不再计算交点
                        continue;
                    }

                    //计算交点
                    bool flag = GisMath.LineCrossCom(x1, y1, x2, y2, x3, y3, x4, y4, ref jx, ref jy);

                    // Maps the crossing back before the tolerance checks below, which compare it
                    // with the list coordinates.
                    if (isPro)
                    {
                        trans.MpToLp(jx, jy, ref jx, ref jy);
                    }
                    //判断交点在线段上
                    if (flag)
                    {
                        // In the second-line-only mode the first line's list is never changed, so
                        // CutLine would not see any cut point in it.
                        if (m_CutMatherLine)
                        {
                            // A crossing within 0.000001 of an existing vertex flags that vertex
                            // rather than inserting a near-duplicate point.
                            if (Math.Abs(motherLine[i].X - jx) < 0.000001 && Math.Abs(motherLine[i].Y - jy) < 0.000001)
                            {
                                motherLine[i].m_Flag = true;
                            }
                            else if (Math.Abs(motherLine[i + 1].X - jx) < 0.000001 && Math.Abs(motherLine[i + 1].Y - jy) < 0.000001)
                            {
                                motherLine[i + 1].m_Flag = true;
                            }
                            else
                            {
                                CrossSS currentDot = new CrossSS(jx, jy, true);
                                // Inserting at i + 1 shortens the current segment to end at the
                                // crossing; if a later pair meets the same point again, the
                                // tolerance check only flags it once more.
                                motherLine.Insert(i + 1, currentDot);
                            }

                        }
                        // The second list is handled in every mode by the same rule: flag a
                        // matching endpoint, otherwise insert a flagged point after j.
                        if (Math.Abs(childLine[j].X - jx) < 0.000001 && Math.Abs(childLine[j].Y - jy) < 0.000001)
                        {
                            childLine[j].m_Flag = true;
                        }
                        else if (Math.Abs(childLine[j + 1].X - jx) < 0.000001 && Math.Abs(childLine[j + 1].Y - jy) < 0.000001)
                        {
                            childLine[j + 1].m_Flag = true;
                        }
                        else
                        {
                            CrossSS currentDot = new CrossSS(jx, jy, true);
                            childLine.Insert(j + 1, currentDot);
                        }
                        // Set whenever any pair crosses, even if the crossing only flagged
                        // vertices that already existed.
                        hasCross = true;
                    }
                }
            }
            OperTransformation.ResumeSourceSRef(info);
        }



        /// <summary>
        /// One vertex of a line being cut: its X and Y in the layer's coordinates plus a flag
        /// marking it as a cut point.
        /// </summary>
        private class CrossSS
        {
            public double X = 0;
            public double Y = 0;

            /// <summary>
            /// True for the cut points CutLine splits at: either an existing vertex matched by a
            /// crossing or a point inserted by CalCrossDot.
            /// </summary>
            public bool m_Flag = false;

            public CrossSS(double x, double y, bool flag)
            {
                X = x;
                Y = y;
                m_Flag = flag;
            }
        }
    }
}
