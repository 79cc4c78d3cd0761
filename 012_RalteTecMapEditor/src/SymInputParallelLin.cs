/*
 * Turns line features picked on the map into new parallel-line features in the active editable
 * line layer, using direction, spacing, side and count taken from a dialog. Mouse input is
 * forwarded to an inner SelectTool, whose Selected event hands a select set to ParallelLin;
 * activating the tool also processes whatever is already selected. ParallelLin drops features
 * whose nodes are not plain or analysis lines and runs the dialog. For each remaining feature on
 * the edit layer, it then builds offset nodes in the inherited SketchList, saves them with chosen
 * line info and the source attributes, and reports the new ids through FinishedInput. All saving
 * sits inside one EditHistory Start/End pair.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ES = RalteTec.WorkSpaceEngine;
using PE = RalteTec.PluginEngine;
using GM = RalteTec.GeoMap;
using GDO = RalteTec.GeoObjects;
using UR = RalteTec.GeoMap.EditUtility;
using GMD = RalteTec.GeoDataBase;
using RalteTec.UI.Controls;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.PlugUtility;
using RalteTec.G3DAnalysis;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号化输出接口：符号化平行线工具
    /// </summary>
    class SymInputParallelLin : GISControl.SketchTool
    {
        #region 变量
        private MapControl mapCtrl;
        private GeoMap.Transformation trans;
        private SelectTool selTool;
        /// <summary>
        /// Backing delegate for FinishedInput, invoked once per saved source feature with the
        /// target layer and the ids created for it.
        /// </summary>
        private FinishedInputHandler finishedInputHandler = null;
        /// <summary>
        /// Reported back through SubType.
        /// </summary>
        private GeoMap.SelectDataType dataType = GeoMap.SelectDataType.Line;
        #endregion

        #region 公用属性

        public event FinishedInputHandler FinishedInput
        {
            add 
            {
                // The accessors combine and remove delegates by hand through the static Delegate
                // methods reached via EventHandler, casting the result back to
                // FinishedInputHandler.
                finishedInputHandler = (FinishedInputHandler)EventHandler.Combine(finishedInputHandler, value);
            }
            remove
            {
                finishedInputHandler = (FinishedInputHandler)EventHandler.Remove(finishedInputHandler, value);
            }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">MapControl</param>
        /// <param name="trans">转换</param>
        public SymInputParallelLin(MapControl control, GeoMap.Transformation trans)
            : base(control)
        {
            mapCtrl = control;
            this.trans = trans;
            // A null transformation falls back to the map control's own; the SelectTool below is
            // given the constructor argument as passed, not this fallback.
            if (trans == null)
            {
                if (mapCtrl != null)
                    this.trans = mapCtrl.Transformation;
            }

            dataType = GeoMap.SelectDataType.Line;
            // Picks are limited to line data on editable layers, one feature per point pick, added
            // to the existing set.
            GeoMap.SelectOption option = new GeoMap.SelectOption();
            option.DataType = dataType;
            option.SelMode = GeoMap.SelectMode.SingleSelect;
            option.LayerCtrl = GeoMap.SelectLayerControl.OnlyEditableLayer;
            option.UnMode = GeoMap.UnionMode.ADD;
            // Box picks use a quad shape with an intersect spatial query.
            selTool = new SelectTool(control, SelectType.E_QUAD, option,GMD.SpaQueryMode.SpaQuery_Inter,trans);
            selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);
            // Tool lifecycle events drive the inner SelectTool: start on activation, pause on
            // deactivation, cancel and post-refresh passed through.
            this.Active += new GeoMap.ToolEventHandler(SelectData_Active);
            this.Unactive += new GeoMap.ToolEventHandler(SelectData_Unactive);
            this.Cancel += new GeoMap.ToolEventHandler(SelectData_Cancel);
            this.PreRefresh += new GeoMap.ToolEventHandler(SelectData_PreRefresh);
            this.PostRefresh += new GeoMap.ToolEventHandler(SelectData_PostRefresh);
        }
        #endregion

        #region 符号化平行线方法

        //符号化平行线
        private void ParallelLin(GeoMap.SelectSet selSet)
        {
            if (selSet == null) return;
            if (CommMethods.GetSelectCount(selSet) <= 0) return;

            // The count before filtering is compared with cEnd to tell whether any feature was
            // dropped.
            int cStart = selSet.GetCount();
            List<GeoMap.SelectSetItem> layers = selSet.Get();
            GeoMap.GisSketchList sketchList = new GeoMap.GisSketchList();
            foreach (GeoMap.SelectSetItem item in layers)
            {
                foreach (long id in item.IDList)
                {
                    List<GM.SketchNode> nodes = new List<GM.SketchNode>();
                    // Nodes are loaded into a temporary sketch list only to inspect their types;
                    // the offsets are later built in base.SketchList.
                    sketchList.LoadFrom(item.Layer, id, ref nodes);
                    foreach (GM.SketchNode n in nodes)
                    {
                        // A single node that is neither a normal nor an analysis line removes the
                        // whole feature from the set; break skips its remaining nodes.
                        if (n.Type != GM.NodeType.NORMALLINE && n.Type != GM.NodeType.ANALYCISLINE)
                        {
                            selSet.Remove(item.Layer, id);
                            break;
                        }
                    }
                }
            }
            sketchList.Clear();
            sketchList.Dispose();

            int cEnd = selSet.GetCount();
            // If some features were dropped a message is shown and the rest still go on; for
            // example 3 picked with 1 rejected shows the message and processes 2, while 0 left
            // returns.
            if (cEnd < cStart)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                if (cEnd == 0) return;
            }

            ParallelLineForm frm = new ParallelLineForm(mapCtrl,true);
            // Cancelling the dialog clears the whole selection and stops the flashing, so nothing
            // is written.
            if (frm.ShowDialog() != DialogResult.OK)
            {
                frm.Dispose();
                selSet.Clear();
                mapCtrl.EndFlash();
                return;
            }
            // Dialog values are read before Dispose, since the form is not used afterwards.
            bool bDirect = frm.Direction;
            double distance = frm.Distance;
            int place = frm.Place;
            int num = frm.LinNum;
            bool isSelected = frm.UseSelfInfo;
            frm.Dispose();
            // These checks run after the dialog and return quietly, leaving the select set as it
            // is.
            if (base.SketchList == null) return;
            if (mapCtrl == null || mapCtrl.EditHistory == null || mapCtrl.ActiveMap == null)
                return;

            // The target is the first editable line layer, and its data must be a feature class
            // with line geometry.
            GeoMap.MapLayer lyr = GetAcitveLayer(GeoMap.EditLayerType.EDIT_LINELAYER);
            if (lyr == null) return;
            GMD.SFeatureCls cls = lyr.GetData() as GMD.SFeatureCls;
            if (cls == null) return;
            if (cls.GeomType != GDO.GeomType.Geom_Line)
                return;

            // History opens only after every check has passed; no return follows, so the End call
            // at the bottom closes it.
            mapCtrl.EditHistory.Start(this.ToString());
            mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);

            List<long> res = new List<long>();

            // Default line info from the environment, used for new lines unless the dialog asks to
            // reuse each source feature's own info.
            GDO.Info.LinInfo info = new GDO.Info.LinInfo();
            GDO.Att.Record record = new GDO.Att.Record();
            GDO.Info.GeomInfo geomInfo = info as GDO.Info.GeomInfo;
            mapCtrl.GisEnvironment.GetDefObjInfo(ref geomInfo, ref record);

            List<GM.SketchNode> skNodes;

        
            List<GM.SelectSetItem> layers1 = selSet.Get();
            foreach (GM.SelectSetItem item in layers1)
            {
                //找到原始实体所在的Layer（这是关键问题，一定要保证所有作业环境一致）
                if ((IntPtr)lyr.Handle != (IntPtr)item.Layer.Handle)
                {
                    // Features on any layer other than the edit layer are skipped.
                    continue;
                }
                List<long> idList = item.IDList;

                if (idList != null)
                {
                    foreach (long id in idList)
                    {
                        // An analysis geometry shows a message and stops the remaining ids of this
                        // layer item, because break is used rather than continue.
                        if (CommMethods.IsAnalysisGeom(lyr, id))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                            break;
                        }

                        skNodes = ParallelLin(base.SketchList, item.Layer, id, bDirect, distance, place, num);
                        if (skNodes != null)
                        {
                            GDO.Info.LinInfo iff = info;
                            // With UseSelfInfo the source feature's line info is copied;
                            // attributes always come from the source through cls.GetAtt.
                            if (isSelected)
                            {
                                iff = cls.GetInfo(id) as GDO.Info.LinInfo;
                            }
                            long[] newIds;
                            // item.Layer is the same layer as lyr here; newIds receives the ids of
                            // the created features.
                            base.SketchList.SaveTo(item.Layer, iff, cls.GetAtt(id), out newIds);

                            if (finishedInputHandler != null)
                            {
                                finishedInputHandler(item.Layer, newIds);
                            }

                            // The offset nodes are deleted after saving so they do not remain in
                            // the shared sketch list while the next feature is processed.
                            foreach (GM.SketchNode skNode in skNodes)
                            {
                                base.SketchList.DeleteNode(skNode);
                            }
                            skNodes.Clear();

                            if (newIds != null)
                            {
                                foreach (long resId in newIds)
                                {
                                    // Collected so the new features can be drawn directly if the
                                    // map does not refresh.
                                    res.Add(resId);
                                }
                            }
                        }
                    }
                }
            }
            // Once all features are handled the selection is cleared and flashing ends.
            selSet.Clear();
            mapCtrl.EndFlash();

            // When TryRefresh returns zero or less, each new feature is drawn directly, with the
            // layer's source reference set from trans for the drawing and then restored.
            if (mapCtrl.TryRefresh() <= 0)
            {
                //根据转换对象更新源图层转换

                TransParam sref = OperTransformation.SetSourceSRef(trans, lyr);
                foreach (long id in res)
                    UR.EditXORDraw.DrawElem(mapCtrl.Display, lyr, id, UR.EditDrawMode.EMO_None, true);
                OperTransformation.ResumeSourceSRef(sref);
            }
            mapCtrl.EditHistory.End();
        }

        private List<GM.SketchNode> ParallelLin(GeoMap.GisSketchList sketchList, GeoMap.MapLayer layer, long oid, bool bDirect, double distance, int place, int num)
        {
            List<GM.SketchNode> skNodes = new List<GM.SketchNode>();
            List<GM.SketchNode> OldskNodes = new List<GM.SketchNode>();
            // Source nodes are loaded into the shared list only to read their dots; they are
            // deleted before returning, so only the offsets remain.
            sketchList.LoadFrom(layer, oid, ref OldskNodes);
            if (OldskNodes != null && OldskNodes.Count > 0)
            {
                List<GDO.Geometry.Dots> dtsList = new List<GDO.Geometry.Dots>();
                var geomType = RalteTec.GeoMap.NodeType.UNKNOWN;
                // Only the first node's dots are read, but every dot sequence it yields is offset.
                if (OldskNodes[0].GetDots(out dtsList, out geomType))
                {
                    foreach (GDO.Geometry.Dots dts in dtsList)
                    {
                        // Offsets step by distance per copy. With distance 2 and num 3, place 1
                        // gives 2, 4, 6, place 2 gives -2, -4, -6, and any other place gives both
                        // signs, 2*num lines per sequence.
                        for (int i = 0; i < num; i++)
                        {
                            if (place == 1)
                            {
                                // Each new node takes the node type of the source feature's first
                                // node.
                                GM.SketchNode skNode = sketchList.CreateNode(OldskNodes[0].GetNodeType());
                                GDO.Geometry.Dots newdts = null;
                                UR.GisMath.ParallelLine(dts, out newdts, (i + 1) * distance, bDirect);
                                AppendDots(skNode, newdts);
                                skNodes.Add(skNode);
                            }
                            else if (place == 2)
                            {
                                GM.SketchNode skNode = sketchList.CreateNode(OldskNodes[0].GetNodeType());
                                GDO.Geometry.Dots newdts = null;
                                UR.GisMath.ParallelLine(dts, out newdts, -1 * (i + 1) * distance, bDirect);
                                AppendDots(skNode, newdts);
                                skNodes.Add(skNode);
                            }
                            else
                            {
                                GM.SketchNode skNode = sketchList.CreateNode(OldskNodes[0].GetNodeType());
                                GDO.Geometry.Dots newdts = null;
                                UR.GisMath.ParallelLine(dts, out newdts, -1 * (i + 1) * distance, bDirect);
                                AppendDots(skNode, newdts);
                                skNodes.Add(skNode);

                                skNode = sketchList.CreateNode(OldskNodes[0].GetNodeType());
                                newdts = null;
                                UR.GisMath.ParallelLine(dts, out newdts, (i + 1) * distance, bDirect);
                                AppendDots(skNode, newdts);
                                skNodes.Add(skNode);
                            }
                        }
                    }
                }

                // Old nodes are deleted even when GetDots fails, in which case an empty list is
                // returned rather than null.
                foreach (GM.SketchNode skNode in OldskNodes)
                {
                    sketchList.DeleteNode(skNode);
                }

            }
            return skNodes;
        }

        private void AppendDots(GM.SketchNode skNode, GDO.Geometry.Dots dts)
        {
            // A null node or null dots add nothing; each point is copied with Z set to 0.
            if (skNode != null && dts != null)
            {
                for (int i = 0; i < dts.Count; i++)
                {
                    GDO.Geometry.Dot dt = dts.GetItem(i);
                    skNode.AppendDot(new GDO.Geometry.Dot3D(dt.X, dt.Y, 0));
                }
            }
        }

        #endregion

        #region 相关方法

        private GM.MapLayer GetAcitveLayer(GM.EditLayerType dataType)
        {
            GM.MapLayer editLayer = null;
            GM.Map map = null;
            if (mapCtrl != null)
            {
                map = mapCtrl.ActiveMap;
                if (map != null)
                {
                    // Returns the first editable layer of the requested type, or null when there
                    // is no control, no active map or no such layer.
                    List<GM.MapLayer> listEditLayer = map.GetEditLayer(dataType, GM.SelectLayerControl.OnlyEditableLayer);
                    if (listEditLayer != null && listEditLayer.Count > 0)
                    {
                        editLayer = listEditLayer[0];
                    }
                }
            }
            return editLayer;
        }

        #endregion

        #region 选择工具事件响应方法
        //选择工具事件响应

        private void SelectData_Active(object sender, GeoMap.ToolEventArgs e)
        {
            mapCtrl.Cursor = MyCursors.Arrow;

            //在激活时处理当前已选择的图元
            if (mapCtrl != null && mapCtrl.ActiveMap != null)
            {
                // Lines already selected when the tool is activated are processed at once, so the
                // dialog appears straight away.
                ParallelLin(mapCtrl.ActiveMap.GetSelectSet());
            }
            mapCtrl.EndFlash();
            selTool.Start();
            mapCtrl.FlashSelectSet(); //使选择集闪烁显示
        }

        private void SelectData_Unactive(object sender, GeoMap.ToolEventArgs e)
        {
            mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;
            // Pausing rather than cancelling the inner tool leaves it ready to resume on the next
            // activation.
            selTool.Pause();
        }

        private void SelectData_Cancel(object sender, GeoMap.ToolEventArgs e)
        {
            selTool.Cancel();
        }

        private void SelectData_PreRefresh(object sender, GeoMap.ToolEventArgs e)
        {
        }

        private void SelectData_PostRefresh(object sender, GeoMap.ToolEventArgs e)
        {
            selTool.PostRefresh();
        }

        private void selTool_Selected(object sender, SelectEventArgs e)
        {
            // Point picks must pass CommMethods.SingleSelect before processing, while box picks go
            // straight to ParallelLin.
            if (e.IsPoint)
            {
                GM.MapLayer lyr = null;
                long fid = -1;
                if (CommMethods.SingleSelect(e.SelSet, mapCtrl, true, out lyr, out fid))
                {
                    mapCtrl.EndFlash();
                    mapCtrl.FlashSelectSet(); //使选择集闪烁显示
                    ParallelLin(e.SelSet);
                }
            }
            else
            {
                mapCtrl.EndFlash();
                mapCtrl.FlashSelectSet(); //使选择集闪烁显示
                ParallelLin(e.SelSet);
            }
        }

        #endregion

        #region 工具响应函数族

        ////工具响应函数

        //鼠标按下
        /// <returns>返回值为-1表示使用系统的响应</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (mapCtrl != null && mapCtrl.ActiveMap != null)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // A left press clears the map selection first; with UnionMode.ADD each pick
                    // would otherwise add to the previous set.
                    mapCtrl.ActiveMap.GetSelectSet().Clear();
                    mapCtrl.EndFlash();
                }
            }

            selTool.OnMouseDown(sender, e);

            if (e.Button == MouseButtons.Left)
            {
                mapCtrl.Cursor = MyCursors.Arrow;
            }
            // Returning 0 rather than -1 keeps the system response from being used.
            return 0;
        }
        /// <returns>返回值为-1表示使用系统的响应</returns>
        //鼠标移动
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            selTool.OnMouseMove(sender, e);
            return 0;
        }

        //鼠标抬起
        /// <returns>返回值为-1表示使用系统的响应</returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            selTool.OnMouseUp(sender, e);
            return 0;
        }

        //不支持
        public override bool Move(int x, int y)
        {
            return false;
        }

        //不支持
        public override bool Rotate(int x, int y, double angle)
        {
            return false;
        }

        //不支持
        public override bool Zoom(double scale)
        {
            return false;
        }

        //工具类型
        public override int SubType
        {
            // Always the line data type set in the constructor.
            get { return (int)dataType; }
        }

        #endregion
    }
}
