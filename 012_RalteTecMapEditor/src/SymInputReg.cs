/*
 * Turns mouse and keyboard input on a map control into new region features on the active vector
 * edit layer. The tool owns one sketch node and one interactive helper, both chosen by the shape
 * type. CreateIATool builds the pair, the helper draws into the node, and the helper's Finish
 * event calls SaveNode. SaveNode closes and discretizes the ring, converts it to layer
 * coordinates, writes it through the sketch list inside an edit-history step and raises
 * FinishedInput. OnMouseDown screens clicks for repeated points, self-crossing rings and snapped
 * link points before they reach the helper, and the accurate-input hotkey opens a coordinate
 * dialog for each shape. After a save or a dialog entry, ClearDraft disposes the node and rebuilds
 * the pair for the next shape.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.GISControl;

using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;

using RalteTec.PlugUtility;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 备注：
    /// 图面图元编辑工具(包括画不规则线、不规则面、矩形、椭圆等) 
    /// </summary>
    public class SymInputReg : SketchTool
    {
        private MapControl mapCtrl;
        /// <summary>
        /// Transformation used for every window, map and layer coordinate conversion in this tool;
        /// the constructor falls back to the control's own transformation when none is passed.
        /// </summary>
        private Transformation trans;
        private IABasTool iaTool;
        /// <summary>
        /// Shape type fixed at construction; it selects the node type and helper class in
        /// CreateIATool and the branches taken in validation, saving and accurate input.
        /// </summary>
        private LinType linType;
        private bool bEditProperty = false;
        /// <summary>
        /// Set back to true after each successful save, so the next valid left click records a
        /// fresh dtFirst.
        /// </summary>
        private bool m_bFirstPntFlg = true;		// 是否是第一次绘制标志（鼠标按下后复位）

        /// <summary>
        /// Angle settings are kept here so SetAngle can push them again onto every newly created
        /// node.
        /// </summary>
        private bool bAngle = false;
        private double dAngle = 0.0; //度
        /// <summary>
        /// Updated on every mouse-down; while true, IsValidity lets a candidate repeat the previous
        /// vertex on screen, so a finishing right click on the last vertex is not refused.
        /// </summary>
        private bool bRightButtonDown = false;
        /// <summary>
        /// First vertex of the current ring in layer coordinates; SaveNode appends it to close
        /// line-like shapes, and the right-click path validates the closing segment against it.
        /// </summary>
        private Dot dtFirst = new Dot();
        /// <summary>
        /// Current sketch node; null means CreateIATool must build a new node and helper before
        /// drawing can continue.
        /// </summary>
        private SketchNode skNode = null;
        /// <summary>
        /// For LinkNode, the snapped points in the order clicked; SaveNode replaces the node's dots
        /// with them before saving.
        /// </summary>
        private Dots linkDots = new Dots();
        private bool bAnalysis = false;   //分析模块是否调用
        /// <summary>
        /// Last mouse position in window pixels, written by OnMouseMove; hotkeys use it as the
        /// dialog seed and as the position of synthesized right clicks.
        /// </summary>
        private System.Drawing.Point ptMove = new System.Drawing.Point();

        /// <summary>
        /// Only subscribes to the base tool's lifecycle events; no sketch node or helper exists
        /// until the tool is activated.
        /// </summary>
        public SymInputReg(MapControl control, Transformation trans, LinType linType)
            : base(control)
        {
            mapCtrl = control;
            this.trans = trans;
            // With no transformation passed in, the control's transformation is used, so later
            // conversions need the control to be present.
            if (trans == null && mapCtrl != null)
            {
                this.trans = mapCtrl.Transformation;
            }
            this.linType = linType;

            // The Active, Unactive and Cancel handlers create, pause and discard the node and
            // helper, so the tool's lifetime follows these events.
            base.Active += new ToolEventHandler(InputReg_Active);
            base.Unactive += new ToolEventHandler(InputReg_Unactive);
            base.Cancel += new ToolEventHandler(InputReg_Cancel);
            base.PreRefresh += new ToolEventHandler(InputReg_PreRefresh);
            base.PostRefresh += new ToolEventHandler(InputReg_PostRefresh);
        }

        /// <summary>
        /// Raised after a save with the target layer and the feature ids returned by
        /// SketchList.SaveTo; it is not raised when the discretized ring is rejected.
        /// </summary>
        public event RalteTec.MapEditor.FinishedInputHandler FinishedInput;

        /// <summary>
        /// 设置草图
        /// </summary>
        /// <param name="bAngle">是否点角化</param>
        /// <param name="dAngle">点角化阈值 度</param>
        public void SetAngle(bool bAngle, double dAngle)
        {
            this.bAngle = bAngle;
            this.dAngle = dAngle;
            // Without a node the values are only stored; CreateIATool calls this method again, so
            // the next node receives them.
            if (skNode != null)
            {
                skNode.SetDaoAngleState(this.bAngle);
                skNode.SetDaoAngleRadius(this.dAngle);
            }
        }

        /// <summary>
        /// Only stores the flag; SaveNode reads it to decide whether to open the attribute form for
        /// the new features.
        /// </summary>
        public void SetEditProperty(bool editProperty)
        {
            bEditProperty = editProperty;
        }

        /// <summary>
        /// Reads the current default object info to obtain its attribute record, then sets gInfo as
        /// the default info together with that same record, so the attribute record is kept and
        /// only the geometry info changes. A null gInfo leaves the defaults untouched.
        /// </summary>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            if (gInfo == null)
            {
                return;
            }
            RegInfo regInfo = new RegInfo();
            Record record = new Record();

            // The RegInfo instance serves only as the ref holder for GetDefObjInfo; what it is
            // filled with is not used here.
            GeomInfo ginfo = regInfo;
            mapCtrl.GisEnvironment.GetDefObjInfo(ref ginfo, ref record);
            mapCtrl.GisEnvironment.SetDefObjInfo(gInfo, record);
        }

        /// <summary>
        /// 设置分析状态(如果是分析调用，则不需要“化块”处理)
        /// </summary>
        /// <param name="bAnalysis">true 分析状态  false 不是</param>
        public void SetAnalysis(bool bAnalysis)
        {
            // Read only in SaveNode, where true skips discretization and coordinate conversion and
            // saves the sketch as drawn.
            this.bAnalysis = bAnalysis;
        }

        /// <summary>
        /// Builds the sketch node and helper for linType as a pair. It returns at once while a node
        /// exists, so a rebuild needs skNode set to null first, as ClearDraft and the Cancel
        /// handler do. Any earlier helper is disposed before its replacement is made.
        /// </summary>
        private void CreateIATool()
        {
            if (skNode != null)
            {
                return;
            }
            if (iaTool != null)
            {
                iaTool.Dispose();
                iaTool = null;
            }

            NodeType nodeType = NodeType.Region;

            EditDefParam editDefParam = new EditDefParam();
            // Edit parameters are read once per build; their ReduceRate goes to the Bezier helper
            // and to every new node.
            mapCtrl.GisEnvironment.GetEditParam(ref editDefParam);	// 编辑参数
            switch (linType)
            {
                case LinType.Rectangle:
                    nodeType = NodeType.Rectangle;
                    // A missing sketch list leaves skNode null, yet the helper is still
                    // constructed and handed that null node.
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    iaTool = new IARect(mapCtrl, skNode, true, true, trans, base.SketchList, true);
                    break;
                case LinType.CircleCenter:
                    nodeType = NodeType.Circle;
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    iaTool = new IACircle(mapCtrl, skNode, true, true, trans, base.SketchList, true);
                    break;
                case LinType.Bezier:
                    nodeType = NodeType.Region;
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    iaTool = new IASmoothLine(mapCtrl, skNode, true, editDefParam.ReduceRate, trans, base.SketchList, true);
                    break;
                case LinType.Random:
                // Random and LinkNode share the plain line helper; linkDots is reset here so
                // snapped points from an earlier shape cannot leak into the new one.
                case LinType.LinkNode:
                    nodeType = NodeType.Region;
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    linkDots = new Dots();
                    iaTool = new IALine(mapCtrl, skNode, true, trans, base.SketchList, true);
                    break;
                case LinType.ArcCenter:
                    nodeType = NodeType.Arc;
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    iaTool = new IAArc(mapCtrl, skNode, true, trans, base.SketchList, true);
                    break;
                case LinType.Ellipse:
                    nodeType = NodeType.Ellipse;
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    iaTool = new IAEllipse(mapCtrl, skNode, true, true, trans, base.SketchList, true);
                    break;
                case LinType.Paralle:
                    nodeType = NodeType.Region;
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    iaTool = new IAParallelogram(mapCtrl, skNode, true, true, trans, base.SketchList, true);
                    break;
                case LinType.ArcThreePnt:
                    nodeType = NodeType.ArcThreePnt;
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    iaTool = new IAThreeDotArc(mapCtrl, skNode, true, trans, base.SketchList, true);
                    break;
                case LinType.InscribedCircle:
                    nodeType = NodeType.CircleInscribedThreePnt;
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    iaTool = new IAThreeDotCircleIn(mapCtrl, skNode, true, true, trans, base.SketchList, true);
                    break;
                case LinType.CircumCircle:
                    nodeType = NodeType.CircleCircumThreePnt;
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    iaTool = new IAThreeDotCircleOut(mapCtrl, skNode, true, true, trans, base.SketchList, true);
                    break;
                case LinType.VerLine:
                    nodeType = NodeType.Region;
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    iaTool = new IAVerticalLine(mapCtrl, skNode, true, trans, base.SketchList, true);
                    break;
                case LinType.VertRectangle:
                    nodeType = NodeType.Region;
                    skNode = base.SketchList == null ? null : base.SketchList.CreateNode(nodeType);
                    iaTool = new IAVerticIntsectRect(mapCtrl, skNode, true, trans, base.SketchList, true);
                    break;
                // A type with no case here, such as Double, leaves both skNode and iaTool null,
                // because the previous helper was already disposed above.
                default:
                    break;
            }

            if (skNode != null)
            {
                skNode.SetReduceRate(editDefParam.ReduceRate);
            }

            if (iaTool != null)
            {
                // Flashing is stopped while the helper starts and the selection flashing is
                // resumed afterwards.
                mapCtrl.EndFlash();
                iaTool.Start();
                mapCtrl.FlashSelectSet();
                // This Finish handler is the path by which a finished interactive sketch reaches
                // SaveNode.
                iaTool.Finish += new ToolEventHandler(iaTool_Finish);
            }

            // Pushes the stored angle settings onto the node just created.
            this.SetAngle(bAngle, dAngle);
        }

        /// <summary>
        /// 保存点串
        /// </summary>
        private void SaveNode()
        {
            // Saves the current sketch as region features: close the ring, open an edit-history
            // step, optionally discretize and convert, save, redraw, end the step, then optionally
            // open the attribute form.
            List<Dots> dots = null;
            NodeType nodetype = NodeType.Point;
            // For these line-like types the ring is closed by appending dtFirst to both linkDots
            // and the node, but only when the node already holds dots.
            if (linType == LinType.Random || linType == LinType.LinkNode || linType == LinType.Double || linType == LinType.VerLine)
            {
                skNode.GetDots(out dots, out nodetype);
                if (dots != null && dots.Count > 0)
                {
                    linkDots.Append(new Dot(dtFirst.X, dtFirst.Y));
                    skNode.AppendDot(new Dot3D(dtFirst.X, dtFirst.Y, 0.0));
                }
            }
            // If the sketch list, control, edit history or active map is missing nothing happens
            // at all; if only the edit layer is missing, the draft is discarded instead.
            if (base.SketchList != null && mapCtrl != null && mapCtrl.EditHistory != null && mapCtrl.ActiveMap != null)
            {
                MapLayer layer = GetAcitveLayer(EditLayerType.VecLayer);
                if (layer != null)
                {
                    // The history step brackets the save and the redraw, and it is ended below
                    // even when the discretized ring is rejected and nothing is written.
                    mapCtrl.EditHistory.Start(this.ToString());
                    mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);
                    this.SetAngle(bAngle, dAngle);

                    RegInfo regInfo = new RegInfo();
                    Record record = new Record();

                    GeomInfo ginfo = regInfo;
                    mapCtrl.GisEnvironment.GetDefObjInfo(ref ginfo, ref record);

                    // For LinkNode the drawn dots are replaced by the snapped points in click
                    // order, which include the closing dtFirst appended above.
                    if (this.linType == LinType.LinkNode)
                    {
                        skNode.ClearDots();

                        Dot dt = new Dot();
                        for (int i = 0; i < linkDots.Count; i++)
                        {
                            dt = linkDots.GetItem(i);
                            skNode.AppendDot(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }

                    SketchNode tgtSkNode = null;
                    List<Dots> tgtDts = null;
                    NodeType tgtType = NodeType.Region;
                    long[] fids = null;
                    // 如果不是分析调用，则必需做“化块”处理
                    if (!bAnalysis)
                    {
                        // The sketch is flattened into a temporary region node, checked, converted
                        // to layer coordinates and saved; the temporary node is deleted afterwards
                        // whether or not it passed.
                        tgtSkNode = base.SketchList.CreateNode(NodeType.Region);
                        DisperseNode(skNode, tgtSkNode);
                        tgtSkNode.GetDots(out tgtDts, out tgtType);
                        // A ring with fewer than four dots is not saved and FinishedInput is not
                        // raised, yet the source node is still cleared and the history step still
                        // ended below.
                        if (IsValidDots(tgtDts, tgtType))
                        {
                            this.ConvertCoord(this.trans, layer, tgtSkNode);
                            // Emptying the source node before SaveTo leaves the converted copy as
                            // the sketch content that is written.
                            skNode.ClearDots();
                            base.SketchList.SaveTo(layer, regInfo, record, out fids);
                            if (FinishedInput != null)
                            {
                                FinishedInput(layer, fids);
                            }
                        }
                        base.SketchList.DeleteNode(tgtSkNode);
                    }
                    else
                    {
                        // In analysis mode the node is saved exactly as drawn, without
                        // discretization, validity check or coordinate conversion.
                        base.SketchList.SaveTo(layer, regInfo, record, out fids);
                        if (FinishedInput != null)
                        {
                            FinishedInput(layer, fids);
                        }
                    }

                    if (skNode != null)
                    {
                        skNode.ClearDots();
                    }
                    linkDots.Clear();

                    // When the control reports that it did not refresh, each new feature is drawn
                    // directly; the transformation's source reference is switched to the layer for
                    // drawing and restored afterwards.
                    if (mapCtrl.TryRefresh() <= 0 && fids != null)
                    {
                        TransParam param = OperTransformation.SetSourceSRef(trans, layer);
                        foreach (long fid in fids)
                        {
                            EditXORDraw.DrawElem(mapCtrl.Display, layer, fid, EditDrawMode.Draw, true);		// 绘制
                        }
                        OperTransformation.ResumeSourceSRef(param);
                    }
                    mapCtrl.EditHistory.End();

                    // 属性编辑窗口
                    if (bEditProperty && fids != null)
                    {
                        // The new feature ids are wrapped in a selection set on the target layer
                        // so the attribute form opens on exactly the features just saved.
                        SelectSet sel = new SelectSet();
                        List<long> arFid = new List<long>();
                        foreach (long fid in fids)
                        {
                            arFid.Add(fid);
                        }
                        sel.Append(layer, arFid);
                        ModifyFieldValueEx.ShowForm(mapCtrl, sel);
                    }
                    // Only set on the path with an edit layer, so the next left click captures a
                    // new first vertex.
                    m_bFirstPntFlg = true;
                }
                else
                {
                    // Discarding the draft needs skNode to be non-null, since ClearDraft uses it
                    // without a check.
                    ClearDraft();
                }
            }
        }

        #region  获取当前编辑图层
        /// <summary>
        /// 获取当前编辑图层
        /// </summary>
        /// <param name="dataType">数据类型</param>
        /// <returns>当前编辑图层</returns>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            // Returns the first layer GetEditLayer reports for the type, or null when the control,
            // the active map or the layer list is missing or empty.
            MapLayer mapLayer = null;
            Map map = null;

            if (mapCtrl != null)
            {
                map = mapCtrl.ActiveMap;
                if (map != null)
                {
                    List<MapLayer> layers = map.GetEditLayer(dataType, SelectLayerControl.FindLayerOnly);
                    if (layers != null && layers.Count > 0)
                    {
                        mapLayer = layers[0];
                    }
                }
            }

            return mapLayer;
        }

        /// <summary>
        /// 转换前处理
        /// </summary>
        /// <param name="dataType"></param>
        private void PreTransInfo(EditLayerType dataType)
        {
            // Points the transformation's source reference at the active layer's spatial reference
            // so later conversions are relative to that layer; without a layer the transformation
            // stays as it was.
            MapLayer layer = GetAcitveLayer(dataType);
            if (layer != null)
            {
                trans.SetSourceSRef(layer.GetSrefInfo());
            }
        }
        #endregion

        /// <summary>
        /// 判断dt是否已经在连接节点中（即点过此点了），如果点过，则返回true。
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool InLinkDots(Dot dt)
        {
            // Uses exact equality with no tolerance: (10.0, 5.0) and (10.0, 5.0000001) count as
            // different points. A null dot gives false.
            bool bResult = false;
            if (dt != null)
            {
                for (int i = 0; i < linkDots.Count; i++)
                {
                    Dot item = linkDots.GetItem(i);
                    if (dt.X == item.X && dt.Y == item.Y)
                    {
                        bResult = true;
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 判断节点数组是否有效(目前只针对不规则面)
        /// </summary>
        /// <param name="dots"></param>
        /// <param name="type"></param>
        private bool IsValidDots(List<Dots> dots, NodeType type)
        {
            // Only Region nodes are checked; every ring needs at least four dots, the smallest
            // being a closed triangle A, B, C, A. Null, empty or non-region input counts as valid.
            bool bResult = true;
            if (dots != null && dots.Count > 0 && type == NodeType.Region)
            {
                foreach (Dots item in dots)
                {
                    if (item.Count < 4)
                    {
                        bResult = false;
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 坐标转换
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="layer"></param>
        /// <param name="skNode"></param>
        private void ConvertCoord(Transformation tran, MapLayer layer, SketchNode skNode)
        {
            // Rewrites the node in place: reads its rings, clears it, converts each dot with Mp2Lp
            // and appends each ring followed by AppendSegment. Dots whose conversion returns null
            // are dropped, so a ring can come back shorter than it went in.
            if (tran != null && layer != null && skNode != null)
            {
                List<Dots> dots = null;
                NodeType type = NodeType.Point;
                // If GetDots fails or yields null, the node is left unchanged.
                if (skNode.GetDots(out dots, out type) && dots != null)
                {
                    skNode.ClearDots();
                    foreach (Dots dts in dots)
                    {
                        Dots3D dt3ds = new Dots3D();
                        for (int i = 0; i < dts.Count; i++)
                        {
                            Dot dt = dts.GetItem(i);
                            dt = CoordinateTran.Mp2Lp(tran, layer, dt);
                            if (dt != null)
                            {
                                dt3ds.Append(dt.X, dt.Y, 0);
                            }
                        }
                        skNode.AppendDots(dt3ds);
                        skNode.AppendSegment();
                    }
                }
            }
        }

        /// <summary>
        /// 离散化节点
        /// </summary>
        /// <param name="srsNode">原节点</param>
        /// <param name="tgtNode">目标节点</param>
        private void DisperseNode(SketchNode srsNode, SketchNode tgtNode)
        {
            // Copies only the first discretized ring of the source into the target node as one
            // closed ring; any later rings are not copied.
            List<List<Dot3D>> allDt = new List<List<Dot3D>>();
            NodeType typeItems = NodeType.Point;

            List<Dot3D> dt3ds = new List<Dot3D>();
            List<Dots3D> items = new List<Dots3D>();
            srsNode.GetDiscretizationDots(out items, out typeItems);
            // With no discretized dots the list stays empty, yet it is still added, so the target
            // node receives an empty ring.
            if (items != null && items.Count > 0 && items[0].Count > 0)
            {
                for (int i = 0; i < items[0].Count; i++)
                {
                    dt3ds.Add(items[0].GetItem(i));
                }
                // Arc shapes get their first point appended, so the end of the arc is joined back
                // to its start by a straight segment.
                if (linType == LinType.ArcThreePnt || linType == LinType.ArcCenter)
                {
                    dt3ds.Add(items[0].GetItem(0));
                }
            }
            allDt.Add(dt3ds);
            // Generic closing: if the first and last dots differ in X or Y the first is appended.
            // Example: A(0,0), B(4,0), C(4,3) becomes A, B, C, A; an arc already closed above ends
            // on its first point and gets nothing more.
            if (dt3ds.Count > 0)
            {
                Dot3D dtb = dt3ds[0];
                Dot3D dte = dt3ds[dt3ds.Count - 1];
                if (dtb.X != dte.X || dtb.Y != dte.Y)
                {
                    dt3ds.Add(dtb);
                }
            }
            foreach (List<Dot3D> item in allDt)
            {
                tgtNode.AppendDots(item);
            }
        }

        /// <summary>
        /// 清除草图数据
        /// </summary>
        private void ClearDraft()
        {
            // Requires skNode to be non-null; it is disposed and set to null so that CreateIATool,
            // which returns early while a node exists, builds a fresh node and helper.
            skNode.ClearDots();
            linkDots.Clear();
            skNode.Dispose();
            skNode = null;
            CreateIATool();
        }

        #region 事件响应方法
        private void InputReg_Active(object sender, ToolEventArgs e)
        {
            // The cursor is set and the transformation bound to the edit layer before any node is
            // created, so conversions during drawing use that layer's reference.
            mapCtrl.EndFlash();
            mapCtrl.Cursor = System.Windows.Forms.Cursors.Cross;

            PreTransInfo(EditLayerType.VecLayer);
            // A rebuild happens only when the helper or node is missing, for example after the
            // Cancel handler set skNode to null.
            if (iaTool == null || skNode == null)
            {
                CreateIATool();
            }
            if (iaTool != null)
            {
                // The helper is started here in every case, including right after CreateIATool has
                // started a new one.
                iaTool.Start();
            }
            mapCtrl.FlashSelectSet();
        }

        private void InputReg_Unactive(object sender, ToolEventArgs e)
        {
            // The node and its dots are left in place while the helper is paused, so activating
            // the tool again resumes the same shape.
            mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;

            // 激活其它工具时暂停编辑
            if (iaTool != null)
            {
                iaTool.Pause();
            }
        }

        private void InputReg_Cancel(object sender, ToolEventArgs e)
        {
            // Cancels the helper, then removes the node from the sketch list and nulls it so the
            // next activation builds a new pair; linkDots is cleared only when a node existed.
            if (iaTool != null)
            {
                iaTool.Cancel();
            }
            if (skNode != null)
            {
                skNode.ClearDots();
                linkDots.Clear();
                base.SketchList.DeleteNode(skNode);
                skNode = null;
            }
        }

        private void InputReg_PreRefresh(object sender, ToolEventArgs e)
        {

        }

        private void InputReg_PostRefresh(object sender, ToolEventArgs e)
        {
            // Passes the post-refresh notification on to the helper.
            if (iaTool != null)
            {
                iaTool.PostRefresh();
            }
        }

        private void iaTool_Finish(object sender, ToolEventArgs e)
        {
            // Dialog input through the hotkeys calls SaveNode directly instead of going through
            // this handler.
            SaveNode();
        }
        #endregion

        #region 实现工具方法
        // 工具种类(SketchInput中的定义)
        public override int SubType
        {
            get
            {
                // Exposes the shape type as its integer value.
                return (int)linType;
            }
        }

        /// <summary>
        /// 加入数据判断
        /// </summary>
        /// <param name="ly">当前编辑图层</param>
        /// <param name="flag">会话模式</param>
        /// <param name="bIsLast">是否是最后点</param>
        /// <param name="bIsKey">是否为键盘操作下判断</param>
        /// <param name="X">当前屏幕坐标值X</param>
        /// <param name="Y">当前屏幕坐标值Y</param>
        private bool IsValidity(MapLayer ly, int flag, bool bIsLast, bool bIsKey, double X, double Y)
        {
            // Returns false when the candidate point would repeat the previous vertex or make the
            // ring cross itself; only Random, Bezier, LinkNode and VerLine are checked, all other
            // types pass. Flag 0 means X and Y are window pixels from a click, any other flag
            // means layer coordinates. bIsLast tests the segment back to the first vertex, and
            // bIsKey takes the candidate from the last two dots already in the node.
            bool result = true;
            Dot dtPre = new Dot();
            Dot dtNow = new Dot();
            Dot dtScr_Pre = new Dot();
            Dot dtScr_Now = new Dot();

            if (flag == 0)
            {
                Dot wpNow = CoordinateTran.Wp2Lp(trans, ly, (int)X, (int)Y);
                dtNow.X = wpNow.X;
                dtNow.Y = wpNow.Y;
            }
            else
            {
                dtNow.X = X;
                dtNow.Y = Y;
            }
            // With no active node in the sketch list or no skNode, nothing is checked and the
            // point is accepted.
            if (base.SketchList.ActiveNode >= 0 && skNode != null)
            {
                List<Dots> sketchNodes;
                NodeType type;
                skNode.GetDots(out sketchNodes, out type);

                if (sketchNodes != null && sketchNodes.Count > 0)
                {
                    // Only the first ring of the node is examined.
                    Dots drawDots = sketchNodes[0];
                    int count = drawDots.Count;

                    #region 线 增加的点与前面一点比较不能重叠,大于等于3个点时不能自相交
                    if (linType == LinType.Random || linType == LinType.Bezier || linType == LinType.LinkNode)
                    {
                        if (count >= 1)
                        {
                            dtPre.X = drawDots.GetItem(count - 1).X;
                            dtPre.Y = drawDots.GetItem(count - 1).Y;
                            // In key mode the pair compared is the last two dots already stored;
                            // with fewer than two there is nothing to compare, so the point
                            // passes.
                            if (bIsKey)
                            {
                                if (count < 2)
                                {
                                    return true;
                                }
                                dtPre.X = drawDots.GetItem(count - 2).X;
                                dtPre.Y = drawDots.GetItem(count - 2).Y;
                                dtNow.X = drawDots.GetItem(count - 1).X;
                                dtNow.Y = drawDots.GetItem(count - 1).Y;
                            }

                            // Repeats are judged in window coordinates: the previous vertex is
                            // converted, a mouse candidate is used as clicked and a keyboard
                            // candidate is converted as well, then both are compared for exact
                            // equality.
                            dtScr_Pre = CoordinateTran.Lp2Wp(trans, ly, dtPre);
                            if (flag == 0)//来自鼠标左击
                            {
                                dtScr_Now.X = X;
                                dtScr_Now.Y = Y;
                            }
                            else//来自键盘输入
                            {
                                dtScr_Now = CoordinateTran.Lp2Wp(trans, ly, dtNow);
                            }
                            // A right click may land on the previous vertex, because finishing
                            // there is expected.
                            if (dtScr_Pre.X == dtScr_Now.X && dtScr_Pre.Y == dtScr_Now.Y && !bRightButtonDown)
                            {
                                return false;
                            }
                        }

                        // Three stored dots plus the candidate give at least three segments, the
                        // fewest in which two can cross.
                        if (count >= 3)
                        {
                            // 检查增加点是否和已经绘制的线重叠、交叉
                            Dots mapDotsCheck = new Dots();
                            mapDotsCheck.Append(drawDots);
                            // The extra slot holds the candidate; it is overwritten below either
                            // by the extended candidate or by the first vertex before the crossing
                            // test.
                            mapDotsCheck.Append(new Dot());

                            // One CrossStruct per dot is prepared as the output buffer for
                            // ArcSelfCross.
                            RalteTec.GeoMap.EditUtility.CrossStruct[] pStru = new RalteTec.GeoMap.EditUtility.CrossStruct[mapDotsCheck.Count];
                            for (int i = 0; i < mapDotsCheck.Count; i++)
                            {
                                pStru[i] = new RalteTec.GeoMap.EditUtility.CrossStruct();
                            }

                            if (!bIsKey)
                            {
                                mapDotsCheck.SetItem(mapDotsCheck.Count - 1, new Dot(dtNow.X, dtNow.Y));
                            }

                            // Example: with dots D0 to D3 and the candidate in slot 4, s is 4 and
                            // the candidate is compared with D1, D2 and D3; D0 is skipped so
                            // returning to the first vertex stays allowed. Any distance under 1e-6
                            // refuses the point.
                            for (int s = mapDotsCheck.Count - 1, i = 1; i < s; i++)
                            {
                                double dx = Math.Abs(mapDotsCheck.GetItem(i).X - dtNow.X);
                                double dy = Math.Abs(mapDotsCheck.GetItem(i).Y - dtNow.Y);
                                double dst = Math.Sqrt(dx * dx + dy * dy);
                                if (dst < 1e-6)
                                {
                                    return false;
                                }
                            }

                            if (!bIsLast)//还要检查当前位置点与第一点是否还在图幅内
                            {
                                // The value is last + (last - prev) / 199: with prev 0 and last 10
                                // it is (2000 - 0) / 199, about 10.05, so the candidate is pushed
                                // slightly past itself along the new segment before the crossing
                                // test.
                                double x1 = (200 * mapDotsCheck.GetItem(mapDotsCheck.Count - 1).X - mapDotsCheck.GetItem(mapDotsCheck.Count - 2).X) / 199;
                                double y1 = (200 * mapDotsCheck.GetItem(mapDotsCheck.Count - 1).Y - mapDotsCheck.GetItem(mapDotsCheck.Count - 2).Y) / 199;
                                mapDotsCheck.SetItem(mapDotsCheck.Count - 1, new Dot(x1, y1));
                            }
                            else//还要检查当前位置点是否与第一点重叠
                            {
                                // When finishing, the last slot becomes the first vertex, so the
                                // closing segment is included in the crossing test.
                                mapDotsCheck.SetItem(mapDotsCheck.Count - 1, new Dot(mapDotsCheck.GetItem(0).X, mapDotsCheck.GetItem(0).Y));
                            }

                            // A positive result from ArcSelfCross is treated as a crossing and
                            // refuses the point.
                            int nCross = RalteTec.GeoMap.EditUtility.GisMath.ArcSelfCross(mapDotsCheck, ref pStru);
                            if (nCross > 0)
                            {
                                result = false;
                            }
                        }
                    }
                    #endregion

                    #region 竖线 处理竖线角度，大于等于３个点时不能自相交
                    else if (linType == LinType.VerLine)//竖线
                    {
                        // Unless finishing, the candidate is moved onto the perpendicular through
                        // the last vertex; the moved point is used only for the checks here and is
                        // not handed back to the caller.
                        if (!bIsLast)
                        {
                            //处理竖线角度问题;
                            double dDAveX = dtNow.X;
                            double dDAveY = dtNow.Y;
                            AdjustDotToRequire(ref dDAveX, ref dDAveY);
                            dtNow.X = dDAveX;
                            dtNow.Y = dDAveY;
                        }

                        if (count >= 3)
                        {
                            Dots mapDotsCheck = new Dots();
                            mapDotsCheck.Append(drawDots);
                            mapDotsCheck.Append(new Dot());

                            RalteTec.GeoMap.EditUtility.CrossStruct[] pStru = new RalteTec.GeoMap.EditUtility.CrossStruct[mapDotsCheck.Count];
                            for (int i = 0; i < mapDotsCheck.Count; i++)
                            {
                                pStru[i] = new RalteTec.GeoMap.EditUtility.CrossStruct();
                            }

                            if (!bIsKey)
                            {
                                mapDotsCheck.SetItem(mapDotsCheck.Count - 1, new Dot(dtNow.X, dtNow.Y));
                            }

                            if (!bIsLast)//还要检查当前位置点与第一点是否还在图幅内
                            {
                                double x1 = (200 * mapDotsCheck.GetItem(mapDotsCheck.Count - 1).X - mapDotsCheck.GetItem(mapDotsCheck.Count - 2).X) / 199;
                                double y1 = (200 * mapDotsCheck.GetItem(mapDotsCheck.Count - 1).Y - mapDotsCheck.GetItem(mapDotsCheck.Count - 2).Y) / 199;
                                mapDotsCheck.SetItem(mapDotsCheck.Count - 1, new Dot(x1, y1));
                            }
                            else
                            {
                                // Unlike the line branch, finishing places the candidate itself in
                                // the last slot; from a right click that candidate is dtFirst.
                                mapDotsCheck.SetItem(mapDotsCheck.Count - 1, new Dot(dtNow.X, dtNow.Y));
                            }

                            int nCross = RalteTec.GeoMap.EditUtility.GisMath.ArcSelfCross(mapDotsCheck, ref pStru);
                            if (nCross > 0)
                            {
                                result = false;
                            }
                        }
                    }
                    #endregion
                }
            }
            return result;
        }

        /// <summary>
        /// 绘制竖线时，将当前点校正到过最后一个点的垂线方向上。
        /// </summary>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        private void AdjustDotToRequire(ref double dx, ref double dy)
        {
            //处理竖线角度问题;
            //当前是绘制竖线，添加第N>1个节点， 操作状态为：按下了确认键
            if (skNode != null)
            {
                // Needs at least two stored dots; a point on the perpendicular through the last
                // vertex is built from the last two vertices, then the candidate is passed with
                // that line to GisMath.GetAVectDot, and its output replaces dx and dy only on a
                // positive return; otherwise they stay unchanged.
                List<Dots> sketchNodes;
                NodeType type;
                skNode.GetDots(out sketchNodes, out type);

                if (sketchNodes != null && sketchNodes.Count > 0)
                {
                    Dots dotss = sketchNodes[0];
                    if (dotss.Count > 1)//根据竖线的定义，竖线个数与坐标值同步增加，否则会出现角度计算错误
                    {
                        Dot dotChk = new Dot();
                        if (0 < GetVerDotAsideLine(dotss.GetItem(dotss.Count - 2), dotss.GetItem(dotss.Count - 1), ref dotChk))
                        {
                            Dot dot_0 = new Dot();
                            Dot dot_1 = new Dot();
                            Dot dot_2 = new Dot();

                            dot_0.X = dotss.GetItem(dotss.Count - 1).X;
                            dot_0.Y = dotss.GetItem(dotss.Count - 1).Y;
                            dot_1.X = dotChk.X;
                            dot_1.Y = dotChk.Y;

                            dot_2.X = dx;
                            dot_2.Y = dy;
                            if (GisMath.GetAVectDot(dot_0, dot_1, dot_2, out dot_2) > 0)
                            {
                                dx = dot_2.X;
                                dy = dot_2.Y;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 求过线串最后一个点、垂直于最后两点连线的直线上的一个点
        /// </summary>
        /// <param name="dot1"></param>
        /// <param name="dot2"></param>
        /// <param name="dot3"></param>
        /// <returns></returns>
        private int GetVerDotAsideLine(Dot dot1, Dot dot2, ref Dot dot3)//不考虑参数为空，因为调用该函数前已经做了相关判断
        {
            // Returns 0 and leaves dot3 untouched for identical points; every other case sets dot3
            // and returns 1.
            if (dot1.X == dot2.X && dot1.Y == dot2.Y)//参数错误
            {
                return 0;
            }

            double k = 0.0;
            if (dot1.X == dot2.X)//坐标xy互换,直线方程y=kx+b转换为x=k1*y+b1
            {
                dot3.X = dot2.Y - dot1.Y;
                dot3.Y = dot2.Y;
                return 1;
            }

            // Reached only when X differs, so this division is defined; the horizontal case is
            // split off next because -1/k would then divide by zero.
            k = (dot2.Y - dot1.Y) / (dot2.X - dot1.X);
            if (k == 0)//水平线，直接取得垂直线，不考虑点的问题
            {
                dot3.X = dot2.X;
                dot3.Y = dot2.X - dot1.X;
                return 1;
            }

            // Example: dot1 (0,0) and dot2 (2,2) give k 1 and newk -1, so dot3 is (0, -1 × (0 - 2)
            // + 2) = (0, 4), which lies on the line of slope -1 through (2,2).
            double newk = -1 / k;
            dot3.X = dot1.X;
            dot3.Y = newk * (dot1.X - dot2.X) + dot2.Y;
            return 1;
        }


        /// <summary>
        /// 热键处理：精确输入、取消、退出、结束等
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Dispatches the hotkeys; after an accurate-input dialog ends with OK it returns 1
            // without forwarding the key, while every other branch, including a cancelled dialog,
            // falls through and forwards the key to the helper.
            int iRes = 0;
            HotKeyHelp keyHelp = new HotKeyHelp(mapCtrl.HotKeyManage);
            if (keyHelp.IsHotKey(keyHelp.InputEditGroup.AccurateInput, e))
            {
                if (linType == LinType.VerLine || linType == LinType.LinkNode)
                {
                    //“精确定位”热键状态屏蔽竖线、连接节点
                    return 0;
                }
                //精确定位（连接节点除外）
                MapLayer layer = GetAcitveLayer(EditLayerType.VecLayer);
                // The last mouse position is converted to map coordinates and shown as the
                // dialog's initial values.
                double dx = 0.0;
                double dy = 0.0;
                CoordinateTran.WpToMp(trans, layer, ptMove.X, ptMove.Y, ref dx, ref dy);

                //将取得的地图坐标值展示为初值，并输入
                if (linType == LinType.Rectangle)
                {
                    // Each shape dialog below builds geometry on the node from the entered values,
                    // saves it through SaveNode and rebuilds the pair through ClearDraft.
                    using (InputRectLocationForm form = new InputRectLocationForm(dx, dy))
                    if (System.Windows.Forms.DialogResult.OK == form.ShowDialog())
                    {
                        if (skNode != null)
                        {
                            skNode.ClearDots();
                        }

                        if (linkDots != null)
                        {
                            linkDots.Clear();
                        }

                        GeoRect geoRect = new GeoRect();
                        // The corners are normalized whatever order they were entered in: Dot1
                        // (5,1) and Dot2 (2,4) give LB (2,1) and RT (5,4).
                        double lbdx = form.Dot1.X > form.Dot2.X ? form.Dot2.X : form.Dot1.X;
                        double lbdy = form.Dot1.Y < form.Dot2.Y ? form.Dot1.Y : form.Dot2.Y;
                        double rtdx = form.Dot1.X > form.Dot2.X ? form.Dot1.X : form.Dot2.X;
                        double rtdy = form.Dot1.Y < form.Dot2.Y ? form.Dot2.Y : form.Dot1.Y;
                        geoRect.SetLBDot(new Dot(lbdx, lbdy));
                        geoRect.SetRTDot(new Dot(rtdx, rtdy));
                        skNode.SetAnlyarc(geoRect);

                        this.SaveNode();
                        //清草图
                        this.ClearDraft();
                        return 1;
                    }
                }
                else if (linType == LinType.ArcCenter)
                {
                    using (ArcCenterForm form = new ArcCenterForm(dx, dy))
                    if (System.Windows.Forms.DialogResult.OK == form.ShowDialog())
                    {
                        if (skNode != null)
                        {
                            skNode.ClearDots();
                        }
                        // The arc is described by its start angle, end angle, radius and center
                        // from the dialog rather than by drawn dots.
                        GeoArc geoArc = new GeoArc();
                        geoArc.Angle0 = form.StartAngle;
                        geoArc.Angle1 = form.EndAngle;
                        geoArc.Radius = form.Radius;
                        geoArc.SetCenter(form.CenterDot);
                        skNode.SetAnlyarc(geoArc);
                        this.SaveNode();
                        this.ClearDraft();
                        return 1;
                    }
                }
                else if (linType == LinType.CircleCenter)
                {
                    using (InputCircleCenterForm form = new InputCircleCenterForm(dx, dy))
                    if (System.Windows.Forms.DialogResult.OK == form.ShowDialog())
                    {
                        if (skNode != null)
                        {
                            skNode.ClearDots();
                        }
                        // 圆
                        GeoCir geoCir = new GeoCir();
                        geoCir.Radius = form.R;
                        geoCir.SetCenter(new Dot(form.X, form.Y));
                        skNode.SetAnlyarc(geoCir);
                        this.SaveNode();
                        this.ClearDraft();
                        return 1;
                    }
                }
                else if (linType == LinType.Ellipse)
                {
                    using (AnalyEllipForm form = new AnalyEllipForm(dx, dy))
                    if (System.Windows.Forms.DialogResult.OK == form.ShowDialog())
                    {
                        if (skNode != null)
                        {
                            skNode.ClearDots();
                        }
                        // The ellipse is stored from the entered angle, both radii and the center.
                        GeoEllipse geoEllipse = new GeoEllipse();
                        geoEllipse.Angle = form.Angle;
                        geoEllipse.Ra = form.Ra;
                        geoEllipse.Rb = form.Rb;
                        geoEllipse.SetCenter(new Dot(form.X, form.Y));
                        skNode.SetAnlyarc(geoEllipse);
                        this.SaveNode();
                        this.ClearDraft();
                        return 1;
                    }
                }
                else if (linType == LinType.Paralle)
                {
                    // This dialog is not in a using block; it is disposed only on the OK path.
                    InputParalleDotForm form = new InputParalleDotForm(dx, dy);
                    if (System.Windows.Forms.DialogResult.OK == form.ShowDialog())
                    {
                        skNode.ClearDots();
                        // Index sets the vertex order: 0 gives 1, 2, 3, 4; 1 gives 1, 2, 4, 3; 2
                        // gives 1, 4, 2, 3; each ring is closed by repeating Dot1. Any other Index
                        // leaves the node empty before SaveNode.
                        if (form.Index == 0)
                        {
                            skNode.AppendDot(new Dot3D(form.Dot1.X, form.Dot1.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot2.X, form.Dot2.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot3.X, form.Dot3.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot4.X, form.Dot4.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot1.X, form.Dot1.Y, 0));
                        }
                        else if (form.Index == 1)
                        {
                            skNode.AppendDot(new Dot3D(form.Dot1.X, form.Dot1.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot2.X, form.Dot2.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot4.X, form.Dot4.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot3.X, form.Dot3.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot1.X, form.Dot1.Y, 0));
                        }
                        else if (form.Index == 2)
                        {
                            skNode.AppendDot(new Dot3D(form.Dot1.X, form.Dot1.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot4.X, form.Dot4.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot2.X, form.Dot2.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot3.X, form.Dot3.Y, 0));
                            skNode.AppendDot(new Dot3D(form.Dot1.X, form.Dot1.Y, 0));
                        }
                        form.Dispose();
                        this.SaveNode();
                        skNode.ClearDots();
                        this.ClearDraft();
                        return 1;
                    }
                }
                else if (linType == LinType.VertRectangle)
                {
                    // The Region node CreateIATool made is replaced by a Rectangle1 node, because
                    // this rectangle is stored by angle, width, height and lower-left corner.
                    using (InputVertRectForm form = new InputVertRectForm(dx, dy, 0.3, 0.6))
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        if (skNode != null && base.SketchList != null)
                        {
                            base.SketchList.DeleteNode(skNode);
                        }
                        skNode = base.SketchList == null ? null : base.SketchList.CreateNode(NodeType.Rectangle1);
                        if (skNode != null)
                        {
                            skNode.ClearDots();
                        }
                        GeoRect1 geoRect = new GeoRect1();
                        geoRect.Angle = form.VerRectAngle;
                        geoRect.Height = form.VerRectHeight;
                        geoRect.Width = form.VerRectWidth;
                        geoRect.SetLBDot(new Dot(form.DotX, form.DotY));
                        skNode.SetAnlyarc(geoRect);
                        this.SaveNode();
                        this.ClearDraft();
                        return 1;
                    }
                }
                else
                {
                    // Generic point input: the typed map coordinate is fed through a synthesized
                    // click so validation, snapping and the helper run as for the mouse, then the
                    // stored dot is corrected to the exact value.
                    using (InputLocationForm form = new InputLocationForm(dx, dy))
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // 转换为图面坐标
                        Dot wp = CoordinateTran.Mp2Wp(trans, layer, new Dot(form.X, form.Y));
                        List<Dots3D> oldNodes;
                        NodeType oldType;
                        skNode.GetDots(out oldNodes, out oldType);
                        // Dot count of the last ring before the synthesized click, so a newly
                        // added dot can be detected afterwards.
                        int iOldCount = (oldNodes != null && oldNodes.Count > 0) ? oldNodes[oldNodes.Count - 1].Count : 0;
                        // The casts to int round the point to a whole pixel, which is why the
                        // added dot is replaced below.
                        OnMouseMove(sender, new MouseEventArgs(MouseButtons.None, 1, (int)wp.X, (int)wp.Y, 120));
                        OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)wp.X, (int)wp.Y, 120));
                        OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)wp.X, (int)wp.Y, 120));
                        List<Dots3D> sketchNodes;
                        NodeType type;
                        skNode.GetDots(out sketchNodes, out type);
                        // If no dot was added, because validation or snapping refused the click,
                        // the method returns 1 with the node unchanged.
                        if (sketchNodes == null || sketchNodes.Count == 0 || sketchNodes[sketchNodes.Count - 1].Count <= iOldCount)
                        {
                            return 1;
                        }
                        if (sketchNodes != null && sketchNodes.Count > 0)
                        {
                            // The dot added from the pixel is removed and the typed coordinate
                            // appended in its place, so the vertex keeps the exact value entered.
                            int iCountDots = sketchNodes[sketchNodes.Count - 1].Count - 1;
                            skNode.DeleteDot(iCountDots, iCountDots);
                        }

                        Dot dt = new Dot(form.X, form.Y);
                        skNode.AppendDot(new Dot3D(dt.X, dt.Y, 0));
                        return 1;
                    }
                }
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.Cancel, e))
            {
                // The Cancel hotkey empties the current shape but keeps the node and helper; the
                // key is still forwarded to the helper below.
                skNode.ClearDots();
                linkDots.Clear();
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.Exit, e))
            {
                skNode.ClearDots();
                linkDots.Clear();
                // After clearing the shape, the control is given no basic tool and the default
                // cursor is restored.
                mapCtrl.SetBasTool(null);
                mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.AlterParam, e))
            {
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.Finish, e) || keyHelp.IsHotKey(keyHelp.InputEditGroup.Seal, e))
            {
                // Finish and Seal synthesize a right click at the last mouse position, reusing the
                // closing validation and the helper's finish path.
                OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.FinishAndQuit, e))
            {
                OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                // Same as Finish, followed by removing the tool from the control.
                mapCtrl.SetBasTool(null);
                mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;
            }

            if (iaTool != null)
            {
                // The helper receives a new KeyEventArgs built from the same key data.
                iRes = iaTool.OnKeyDown(sender, new KeyEventArgs(e.KeyData));
            }
            return iRes;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            int iRes = 0;
            if (iaTool != null)
            {
                iRes = iaTool.OnKeyUp(sender, e);
            }
            return iRes;
        }

        /// <summary>
        /// 鼠标双击事件不做处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int iRes = 0;
            // The active layer is looked up again on every click, so a change of edit layer
            // applies at once.
            MapLayer mapLayer = GetAcitveLayer(EditLayerType.VecLayer);
            // Recorded before any check so IsValidity sees which button triggered it.
            bRightButtonDown = (e.Button == MouseButtons.Right);

            // 瞬时捕捉定位更改鼠标形状
            if (e.Button == MouseButtons.Left)
            {
                mapCtrl.Cursor = System.Windows.Forms.Cursors.Cross;
                #region 加入数据判断
                // Flag 0 means the coordinates are the click's window pixels.
                if (!this.IsValidity(mapLayer, 0, false, false, e.X, e.Y))
                {
                    return 0;
                }
                #endregion
                // On the first valid click of a shape the point is stored in layer coordinates as
                // dtFirst.
                if (m_bFirstPntFlg == true)
                {
                    dtFirst = CoordinateTran.Wp2Lp(trans, mapLayer, e.Location);
                    m_bFirstPntFlg = false;
                }
                Dots drawDots = new Dots();
                // For line-like shapes a click on the same pixel as the first vertex is refused
                // with a message; the ring is closed through a right click and SaveNode instead.
                if (linType == LinType.Random || linType == LinType.Bezier || linType == LinType.VerLine || linType == LinType.LinkNode)
                {
                    // 获取已绘制的第一个点，与当前点比较是否重合
                    if (skNode != null)
                    {
                        List<Dots> sketchNodes;
                        NodeType type;
                        skNode.GetDots(out sketchNodes, out type);
                        if (sketchNodes != null && sketchNodes.Count > 0)
                        {
                            drawDots = sketchNodes[0];
                        }
                    }
                    if (drawDots.Count > 0)
                    {
                        dtFirst = drawDots.GetItem(0);
                        Dot t = CoordinateTran.Lp2Wp(trans, mapLayer, dtFirst);
                        double tX = t.X;
                        double tY = t.Y;
                        // The converted first vertex is truncated to whole pixels: a vertex at
                        // window (120.7, 55.2) matches a click at (120, 55).
                        if ((int)tX == e.X && (int)tY == e.Y)
                        {
                            XMessageBox.Information(Resources.String_Coincidence);
                            return 0;
                        }
                    }
                }

                if (iaTool != null)
                {
                    // For LinkNode a click counts only when snapping finds a point; otherwise it
                    // is dropped and the method returns 0.
                    if (linType == LinType.LinkNode)
                    {
                        Map map = mapCtrl.ActiveMap;
                        if (map != null)
                        {
                            RalteTec.GeoMap.EditUtility.SnapDefParam snapDef = new RalteTec.GeoMap.EditUtility.SnapDefParam();//捕获类型参数
                            mapCtrl.GisEnvironment.GetSnapParam(ref snapDef);   // 更新捕获类型参数
                            Snaptor shortcutSnaptor = new Snaptor(map, trans);
                            // A capture radius below 1 is raised to 1.
                            shortcutSnaptor.SnaptorRadius = snapDef.CaptureRadius < 1 ? 1 : snapDef.CaptureRadius;
                            shortcutSnaptor.AppendSnapType(Snaptor.SnaptorIntersection | Snaptor.SnaptorNear | Snaptor.SnaptorMiddle
                                | Snaptor.SnaptorEnd | Snaptor.SnaptorHead | Snaptor.SnaptorVertical | Snaptor.SnaptorPartEdge | Snaptor.SnaptorTail);
                            double wpx = 0, wpy = 0;
                            // The click is converted to map coordinates for the snaptor; a snapped
                            // point is stored in linkDots in map coordinates and converted back to
                            // window pixels for the helper.
                            CoordinateTran.WpToMp(trans, mapLayer, e.X, e.Y, ref wpx, ref wpy);
                            Dot dt = new Dot(wpx, wpy);
                            int apCount = 0;
                            List<SelectSetItem> arSelItem = null;
                            shortcutSnaptor.StartSnaptor();
                            Dot dotPnt = shortcutSnaptor.Run(dt, null, true, out arSelItem, out apCount);
                            shortcutSnaptor.EndSnaptor();
                            shortcutSnaptor.Dispose();
                            if (dotPnt != null && arSelItem != null && arSelItem.Count > 0)
                            {
                                bool bLinLayer = false;
                                foreach (SelectSetItem selItem in arSelItem)
                                {
                                    SFeatureCls spCls = selItem.Layer.GetData() as SFeatureCls;
                                    if (spCls != null && spCls.GeomType == GeomType.GeoLine)
                                    {
                                        bLinLayer = true;
                                        break;
                                    }
                                }
                                // 只捕捉线层上的点，且同一点不能重复捕捉
                                if (bLinLayer && !InLinkDots(dotPnt))
                                {
                                    // Only points snapped from a line layer and not yet collected
                                    // are accepted, so each link point appears once.
                                    linkDots.Append(dotPnt);
                                    dotPnt = CoordinateTran.Mp2Wp(trans, mapLayer, dotPnt);
                                    MouseEventArgs mouseEvent = new MouseEventArgs(e.Button, e.Clicks, (int)dotPnt.X, (int)dotPnt.Y, e.Delta);
                                    iRes = iaTool.OnMouseDown(sender, mouseEvent);
                                }
                            }
                        }
                    }
                    else
                    {
                        iRes = iaTool.OnMouseDown(sender, e);
                    }
                }

                if (skNode != null)
                {
                    List<Dots> dotss;
                    NodeType type;
                    skNode.GetDots(out dotss, out type);
                    if (dotss != null && dotss.Count > 0)
                    {
                        drawDots = dotss[0];
                    }
                }
                // After the helper has handled the click, a node holding exactly one dot makes
                // that stored dot dtFirst, replacing the value captured from the raw click.
                if (drawDots.Count == 1 && (linType == LinType.Random || linType == LinType.Bezier || linType == LinType.VerLine || linType == LinType.LinkNode))
                {
                    dtFirst = drawDots.GetItem(0);
                    m_bFirstPntFlg = false;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click first tests the ring closed back to dtFirst; on a crossing the
                // user is asked, a Yes answer sends Escape through OnKeyDown, and in both cases 0
                // is returned so the helper does not finish.
                if (iaTool != null && base.SketchList != null)
                {
                    if (!this.IsValidity(mapLayer, 1, true, false, dtFirst.X, dtFirst.Y))
                    {
                        if (DialogResult.Yes == XMessageBox.QuestionEx(Resources.String_SelfIntersectRegion))
                        {
                            //图形编辑在右击结束编辑时，如果交叉就按ESC继续编辑
                            this.OnKeyDown(sender, new KeyEventArgs(Keys.Escape));
                        }
                        return 0;
                    }
                    iRes = iaTool.OnMouseDown(sender, e);
                    // For Bezier the ring is closed by appending dtFirst after the helper has
                    // handled the right click.
                    if (linType == LinType.Bezier)
                    {
                        List<Dots> dotss;
                        NodeType type;
                        skNode.GetDots(out dotss, out type);
                        if (dotss != null && dotss.Count > 0)
                        {
                            skNode.AppendDot(new Dot3D(dtFirst.X, dtFirst.Y, 0));
                        }
                    }
                }
            }
            return iRes;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int iRes = 0;
            // The position is kept for the hotkeys before the move reaches the helper.
            ptMove = e.Location;
            if (iaTool != null)
            {
                iRes = iaTool.OnMouseMove(sender, e);
            }
            return iRes;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int iRes = 0;
            if (iaTool != null)
            {
                // Mouse-up is handled only by the helper, including the ones synthesized by
                // OnKeyDown.
                iRes = iaTool.OnMouseUp(sender, e);
            }
            return iRes;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel, move, rotate and zoom requests are all declined by returning 0 or false.
            return 0;
        }

        public override bool Move(int x, int y)
        {
            return false;
        }

        public override bool Rotate(int x, int y, double angle)
        {
            return false;
        }

        public override bool Zoom(double scale)
        {
            return false;
        }

        public override int OnContextMenu(int X, int Y)
        {
            if (iaTool != null)
            {
                // The context menu is left to the helper; without one, 0 is returned.
                return iaTool.OnContextMenu(X, Y);
            }
            return 0;
        }
        #endregion
    }
}
