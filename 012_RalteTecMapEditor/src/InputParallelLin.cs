/*
 * Turns selected line features into parallel offset copies and saves them to the first editable
 * line layer. Selection comes from one of two places: the map's existing select set when the tool
 * is activated, or the embedded SelectTool, whose mouse events this tool forwards. Both paths end
 * in ParallelLin(SelectSet), which shows the options dialog, opens one edit-history step and calls
 * ParallelLinEx for each selected feature of that layer. ParallelLinEx loads the feature into the
 * base sketch list, offsets its points with GisMath.ParallelLine and saves each offset as a new
 * feature, returning the new ids for redrawing and property editing. The control, transformation
 * and selector are set once in the constructor and shared by all handlers.
 */
using System.Collections.Generic;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.GISControl.IATool;
using System.Windows.Forms;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoMap.EditUtility;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 要素输入平行线AtomTool工具
    /// </summary>
    public class InputParallelLin : SketchTool
    {
        /// <summary>
        /// Map control that every handler works on; it also supplies the edit history and the
        /// fallback transformation.
        /// </summary>
        private MapControl mapControl;
        private SelectTool selectTool;
        /// <summary>
        /// Transformation used to draw new features directly when the map does not refresh; taken
        /// from the control when none is passed in.
        /// </summary>
        private Transformation transformation;
        private LineTipMessage tipMessage = null;
        /// <summary>
        /// Kind of data the selector picks, reported through SubType; set to lines and not changed
        /// afterwards.
        /// </summary>
        private SelectDataType dataType = SelectDataType.Line;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">MapControl控件</param>
        /// <param name="transformation">Transformation</param>
        public InputParallelLin(MapControl control, Transformation transformation)
            : base(control)
        {
            mapControl = control;
            this.transformation = transformation;
            // A null transformation argument falls back to the control's own, so ParallelLin has
            // one to draw with whenever a control was given.
            if (this.transformation == null && mapControl != null)
            {
                this.transformation = mapControl.Transformation;
            }

            dataType = SelectDataType.Line;
            // The selector picks one feature at a time, only from editable layers, and its
            // Selected event hands the result to ParallelLin.
            SelectOption option = new SelectOption();
            option.DataType = dataType;
            option.SelMode = SelectMode.ONLYSINGLE;
            option.LayerCtrl = SelectLayerControl.EDITABLELAYER;
            option.UnMode = GeoMap.UnionMode.Or;
            selectTool = new SelectTool(control, SelectType.None, option, SpaQueryMode.geometry, this.transformation);
            selectTool.Selected += new SelectTool.SelectHandler(selTool_Selected);

            //激活
            Active += new ToolEventHandler(SelectData_Active);
            //灭活
            Unactive += new ToolEventHandler(SelectData_Unactive);
            //取消
            Cancel += new ToolEventHandler(SelectData_Cancel);

            // PreRefresh does nothing; PostRefresh passes the redraw on to the selector so its
            // highlight is repainted after a map refresh.
            PreRefresh += new ToolEventHandler(SelectData_PreRefresh);
            PostRefresh += new ToolEventHandler(SelectData_PostRefresh);

            // The tip message is created and shown once here; ParallelLin calls it again with the
            // right mouse button after each run.
            tipMessage = new LineTipMessage(15, control);
            tipMessage.Process();
        }
        
        /// <summary>
        /// 执行具体的平行线操作
        /// </summary>
        /// <param name="selSet"></param>
        private void ParallelLin(SelectSet selSet)
        {
            // A null or empty selection does nothing: no dialog is shown and the tip message is
            // left as it is.
            if (selSet != null && CommMethods.GetSelectCount(selSet) > 0)
            {
                ParallelLineForm paralleLinForm = new ParallelLineForm(mapControl, false);
                // The dialog supplies the side (Place), offset distance, copy count, direction
                // flag and whether copies keep their source feature's own line info instead of the
                // default.
                if (paralleLinForm.ShowDialog() == DialogResult.OK)
                {
                    bool bDirect = paralleLinForm.Direction;
                    double distance = paralleLinForm.Distance;
                    int ParallePos = paralleLinForm.Place;
                    int linNum = paralleLinForm.LinNum;
                    bool bNeedSelfInfo = paralleLinForm.UseSelfInfo;

                    // All copies go to one target, the first editable line layer, which must hold
                    // a line feature class; otherwise the dialog result is dropped and no history
                    // step is opened.
                    if (SketchList != null && mapControl != null && mapControl.EditHistory != null && mapControl.ActiveMap != null)
                    {
                        MapLayer layer = GetAcitveLayer(EditLayerType.Line);
                        if (layer != null && layer.GetData() is SFeatureCls && ((SFeatureCls)layer.GetData()).GeomType == GeomType.Line)
                        {
                            // Everything saved below falls into this one edit-history step, so one
                            // undo covers every parallel line from this run.
                            mapControl.EditHistory.Start(ToString());
                            mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                            List<long> oidList = new List<long>();
                            LinInfo defInfo = new LinInfo();
                            Record defRcd = new Record();
                            GeomInfo info = defInfo as GeomInfo;
                            // Default line info is filled from the GIS environment and used for
                            // each copy unless the dialog asked for the source feature's own info.
                            mapControl.GisEnvironment.GetDefObjInfo(ref info, ref defRcd);

                            SFeatureCls selFeatureClass = (SFeatureCls)layer.GetData();
                            List<SelectSetItem> lstSelSetItems = selSet.Get();
                            foreach (var pair in lstSelSetItems)
                            {
                                // Only selection items from the target layer are processed;
                                // selected lines in other layers are skipped, and copies are
                                // written back into that same layer.
                                if (layer.Handle == pair.Layer.Handle)
                                {
                                    List<long> oids = pair.IDList;
                                    if (oids != null)
                                    {
                                        foreach (long oid in oids)
                                        {
                                            LinInfo inf = defInfo;
                                            if (bNeedSelfInfo)
                                            {
                                                GeomInfo tmpInfo = selFeatureClass.GetInfo(oid);
                                                inf = tmpInfo as LinInfo;
                                            }

                                            // The attribute record always comes from the source
                                            // feature, whichever line info is used.
                                            List<long> returnList = ParallelLinEx(SketchList, pair.Layer, oid, inf, selFeatureClass.GetAtt(oid), 
                                                bDirect, distance, ParallePos, linNum);

                                            oidList.AddRange(returnList);
                                        }
                                    }
                                }
                            }

                            //清空之前的选择集再次刷新
                            selSet.Clear();
                            mapControl.EndFlash();
                            // When TryRefresh returns zero or less, the new features are drawn
                            // directly in XOR mode, with the layer's source reference set to this
                            // tool's transformation only while drawing.
                            if (mapControl.TryRefresh() <= 0)
                            {
                                //临时数据坐标系变换开始
                                TransParam param = OperTransformation.SetSourceSRef(transformation, layer);

                                foreach (var oid in oidList)
                                {
                                    EditXORDraw.DrawElem(mapControl.Display, layer, oid, EditDrawMode.New, true);
                                }

                                //临时数据坐标系变换结束
                                OperTransformation.ResumeSourceSRef(param);

                                selectTool.PostRefresh();
                            }
                            // The history step closes before the property editor is opened on
                            // every id created in this run.
                            mapControl.EditHistory.End();

                            CommMethods.EditProperty(mapControl, layer, oidList);
                        }
                    }
                }
                else
                {
                    // On cancel the selection is still cleared and its flash stopped, so the next
                    // pick starts from nothing.
                    selSet.Clear();
                    mapControl.EndFlash();
                }
                // Reached after both OK and cancel, so the dialog is disposed either way.
                paralleLinForm.Dispose();
                if (tipMessage != null)
                    tipMessage.Process(MouseButtons.Right);
            }
        }

        /// <summary>
        /// Builds offset copies as sketch nodes without saving them: the nodes loaded from the
        /// feature are removed afterwards, and the new nodes are returned while still in the list.
        /// </summary>
        private List<SketchNode> ParallelLin(GisSketchList sketchList, MapLayer layer, long oid, 
            bool bDirect, double distance, int place, int num)
        {
            List<SketchNode> addSkNodeLst = new List<SketchNode>();
            List<SketchNode> skNodeList = new List<SketchNode>();
            sketchList.LoadFrom(layer, oid, ref skNodeList);
            if (skNodeList != null && skNodeList.Count > 0)
            {
                List<Dots> lstDots = new List<Dots>();
                NodeType nodeType = NodeType.LNT_UNKNOWN;
                if (skNodeList[0].GetDots(out lstDots, out nodeType) == true)
                {
                    foreach (Dots dts in lstDots)
                    {
                        for (int i = 0; i < num; i++)
                        {
                            // Place 1 offsets by positive multiples of distance and place 2 by
                            // negative multiples; any other value produces both, two nodes per
                            // step.
                            if (place == 1)
                            {
                                SketchNode newSkNode = sketchList.CreateNode(skNodeList[0].GetNodeType());
                                Dots dotsOut;
                                GisMath.ParallelLine(dts, out dotsOut, (i + 1) * distance, bDirect);
                                AppendDots(newSkNode, dotsOut);
                                addSkNodeLst.Add(newSkNode);
                                dotsOut.Dispose();
                            }
                            else if (place == 2)
                            {
                                SketchNode newSkNode = sketchList.CreateNode(skNodeList[0].GetNodeType());
                                Dots dotsOut;
                                GisMath.ParallelLine(dts, out dotsOut, -1 * (i + 1) * distance, bDirect);
                                AppendDots(newSkNode, dotsOut);
                                addSkNodeLst.Add(newSkNode);
                                dotsOut.Dispose();
                            }
                            else
                            {
                                SketchNode newSkNode = sketchList.CreateNode(skNodeList[0].GetNodeType());
                                Dots dotsOut;
                                GisMath.ParallelLine(dts, out dotsOut, -1 * (i + 1) * distance, bDirect);
                                AppendDots(newSkNode, dotsOut);
                                addSkNodeLst.Add(newSkNode);
                                dotsOut.Dispose();

                                SketchNode newSkNode1 = sketchList.CreateNode(skNodeList[0].GetNodeType());
                                Dots dotsOut1;
                                GisMath.ParallelLine(dts, out dotsOut1, (i + 1) * distance, bDirect);
                                AppendDots(newSkNode1, dotsOut1);
                                addSkNodeLst.Add(newSkNode1);
                                dotsOut1.Dispose();
                            }
                        }
                    }
                }

                // The loaded originals are removed whether or not GetDots succeeded.
                foreach (var skNode in skNodeList)
                {
                    sketchList.DeleteNode(skNode);
                }
            }

            return addSkNodeLst;
        }

        /// <summary>
        /// 批量生成平行线
        /// </summary>
        /// <param name="sketchList">GisSketchList</param>
        /// <param name="layer">MapLayer</param>
        /// <param name="oid">线要素id</param>
        /// <param name="info">GeomInfo</param>
        /// <param name="rcd">Record</param>
        /// <param name="bDirect">方向</param>
        /// <param name="distance">距离</param>
        /// <param name="place">添加位置</param>
        /// <param name="num">生成条数</param>
        /// <returns>生成的所有线要素id</returns>
        private List<long> ParallelLinEx(GisSketchList sketchList, MapLayer layer, long oid, LinInfo info, Record rcd,
            bool bDirect, double distance, int place, int num)
        {
            // Returns the ids of every feature saved; the list is empty when the feature loads no
            // nodes or its dots cannot be read.
            List<long> oids = new List<long>();
            List<SketchNode> skNodeList = new List<SketchNode>();
            sketchList.LoadFrom(layer, oid, ref skNodeList);
            if (skNodeList != null && skNodeList.Count > 0)
            {
                List<Dots> lstDots = new List<Dots>();
                NodeType nodeType = NodeType.LNT_UNKNOWN;
                // GetDots gives one point run per part plus the node type used for every copy;
                // each part is offset separately.
                if (skNodeList[0].GetDots(out lstDots, out nodeType) == true)
                {
                    //删除原始的skNode
                    foreach (var skNode in skNodeList)
                    {
                        sketchList.DeleteNode(skNode);
                    }

                    // SaveTo is not given a node, so it works on what the sketch list holds. The
                    // originals are removed first and each new node right after its save, so only
                    // one new node is in the list at each save.
                    foreach (Dots dts in lstDots)
                    {
                        // Copy i is offset by (i + 1) × distance. With distance 5 and num 3, place
                        // 1 gives 5, 10, 15 and place 2 gives -5, -10, -15. Any other place gives
                        // -5, 5, -10, 10, -15, 15, for each part.
                        for (int i = 0; i < num; i++)
                        {
                            if (place == 1)
                            {
                                SketchNode newSkNode = sketchList.CreateNode(nodeType);
                                Dots dotsOut;
                                GisMath.ParallelLine(dts, out dotsOut, (i + 1) * distance, bDirect);
                                AppendDots(newSkNode, dotsOut);
                                // The offset run is disposed as soon as its points are copied into
                                // the node.
                                dotsOut.Dispose();
                                long[] returnVal = null;
                                // Info and record are the same for all copies of this feature; a
                                // null id array adds nothing to the result.
                                sketchList.SaveTo(layer, info, rcd, out returnVal);
                                sketchList.DeleteNode(newSkNode);
                                if (returnVal != null)
                                {
                                    foreach (var val in returnVal)
                                    {
                                        oids.Add(val);
                                    }
                                }
                            }
                            else if (place == 2)
                            {
                                SketchNode newSkNode = sketchList.CreateNode(nodeType);
                                Dots dotsOut;
                                GisMath.ParallelLine(dts, out dotsOut, -1 * (i + 1) * distance, bDirect);
                                AppendDots(newSkNode, dotsOut);
                                dotsOut.Dispose();
                                long[] returnVal = null;
                                sketchList.SaveTo(layer, info, rcd, out returnVal);
                                sketchList.DeleteNode(newSkNode);
                                if (returnVal != null)
                                {
                                    foreach (var val in returnVal)
                                    {
                                        oids.Add(val);
                                    }
                                }
                            }
                            else
                            {
                                SketchNode newSkNode = sketchList.CreateNode(nodeType);
                                Dots dotsOut;
                                GisMath.ParallelLine(dts, out dotsOut, -1 * (i + 1) * distance, bDirect);
                                AppendDots(newSkNode, dotsOut);
                                dotsOut.Dispose();
                                long[] returnVal = null;
                                sketchList.SaveTo(layer, info, rcd, out returnVal);
                                sketchList.DeleteNode(newSkNode);
                                if (returnVal != null)
                                {
                                    foreach (var val in returnVal)
                                    {
                                        oids.Add(val);
                                    }
                                }


                                SketchNode newSkNode1 = sketchList.CreateNode(nodeType);
                                Dots dotsOut1;
                                GisMath.ParallelLine(dts, out dotsOut1, (i + 1) * distance, bDirect);
                                AppendDots(newSkNode1, dotsOut1);
                                dotsOut1.Dispose();
                                long[] returnVal1 = null;
                                sketchList.SaveTo(layer, info, rcd, out returnVal1);
                                sketchList.DeleteNode(newSkNode1);
                                if (returnVal1 != null)
                                {
                                    foreach (var val in returnVal1)
                                    {
                                        oids.Add(val);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When the dots cannot be read, the loaded nodes are still removed and no ids
                    // are returned.
                    foreach (var skNode in skNodeList)
                    {
                        sketchList.DeleteNode(skNode);
                    }
                }
            }

            return oids;
        }

        /// <summary>
        /// Copies each 2D point into the node as a 3D point with z = 0 and disposes both point
        /// objects at each step; a null node or null dots adds nothing.
        /// </summary>
        private void AppendDots(SketchNode skNode, Dots dts)
        {
            if (skNode != null && dts != null)
            {
                for (int i = 0; i < dts.Count; i++)
                {
                    Dot dot = dts.GetItem(i);
                    Dot3D tmpDot = new Dot3D(dot.X, dot.Y, 0);
                    skNode.AppendDot(tmpDot);
                    tmpDot.Dispose();
                    dot.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the first editable layer of the given kind in the active map, or null when there
        /// is no control, no active map or no such layer.
        /// </summary>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            MapLayer layer = null;
            Map map = null;
            if (mapControl != null)
            {
                map = mapControl.ActiveMap;
                if (map != null)
                {
                    List<MapLayer> layers = map.GetEditLayer(dataType, SelectLayerControl.EDITABLELAYER);
                    if (layers != null && layers.Count > 0)
                    {
                        layer = layers[0];
                    }
                }
            }

            return layer;
        }

        /// <summary>
        /// On activation, a selection already on the map is processed at once, before the selector
        /// is started for new picks.
        /// </summary>
        private void SelectData_Active(object sender, ToolEventArgs e)
        {
            mapControl.EndFlash();

            mapControl.Cursor = MyCursors.Arrow;

            if (mapControl != null && mapControl.ActiveMap != null)
                ParallelLin(mapControl.ActiveMap.GetSelectSet());

            selectTool.Start();

            // Flashes whatever is still selected after that run.
            mapControl.FlashSelectSet();
        }

        private void SelectData_Unactive(object sender, ToolEventArgs e)
        {
            //当前工具失去活动状态
            mapControl.Cursor = Cursors.Default;
            // Deactivation pauses the selector instead of cancelling it, after restoring the
            // default cursor.
            selectTool.Pause();
        }

        /// <summary>
        /// Cancelling the tool cancels the selector as well.
        /// </summary>
        private void SelectData_Cancel(object sender, ToolEventArgs e)
        {
            //注销当前工具后执行的操作
            selectTool.Cancel();
        }

        /// <summary>
        /// 刷新前操作一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 刷新后操作三
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_PostRefresh(object sender, ToolEventArgs e)
        {
            selectTool.PostRefresh();
        }

        /// <summary>
        /// Point picks are processed only when CommMethods.SingleSelect accepts the result; other
        /// selections go straight on. In both cases the flash is restarted on the new selection
        /// before ParallelLin runs.
        /// </summary>
        void selTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsPoint)
            {
                MapLayer layer;
                long oid;
                if (CommMethods.SingleSelect(e.SelSet, mapControl, true, out layer, out oid))
                {
                    mapControl.EndFlash();
                    mapControl.FlashSelectSet();
                    ParallelLin(e.SelSet);
                }
            }
            else
            {
                mapControl.EndFlash();
                mapControl.FlashSelectSet();
                ParallelLin(e.SelSet);
            }
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // A left press clears the map selection and its flash before the selector sees the
            // click, so each pick starts from an empty selection.
            if (mapControl != null && mapControl.ActiveMap != null && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                mapControl.ActiveMap.GetSelectSet().Clear();

                mapControl.EndFlash();
            }

            // Every button is forwarded to the selector; only a left press resets the cursor
            // afterwards.
            selectTool.OnMouseDown(sender, e);

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                mapControl.Cursor = MyCursors.Arrow;

            return 0;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Moves and releases are passed only to the selector.
            selectTool.OnMouseMove(sender, e);

            return 0;
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            selectTool.OnMouseUp(sender, e);

            return 0;
        }
        /// <summary>
        /// 快捷菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns>执行结果</returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Menus, keys, double clicks and the wheel are not handled and return 0; Move, Rotate
            // and Zoom below return false.
            return 0;
        }
        /// <summary>
        /// 键盘按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 键盘弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标滚轮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// Move
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override bool Move(int x, int y)
        {
            return false;
        }
        /// <summary>
        /// Roate
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public override bool Rotate(int x, int y, double angle)
        {
            return false;
        }
        /// <summary>
        /// Zoom
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public override bool Zoom(double scale)
        {
            return false;
        }

        /// <summary>
        /// Reports the line data type, cast to int.
        /// </summary>
        public override int SubType
        {
            get { return (int)dataType; }
        }
    }
}
