/*
 * Draws line features of one chosen shape type on the map and stores them in the top editable line
 * layer. Mouse and key events go to an interactive drawing tool that CreateIATool builds around
 * one draft node, or three nodes for double lines. When that tool raises Finish, SaveNode turns
 * the drafts into point strings in layer coordinates and saves them inside one edit-history step.
 * Hotkeys can type exact coordinates, seal a line back onto its start, finish, or quit. For double
 * lines, the existing lines picked at the first and last click can be cut where the new edges
 * cross them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.PluginEngine;
using IATool = RalteTec.GISControl.IATool;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 输入线
    /// </summary>
    internal class SymInputLin : SketchTool
    {
        #region 定义变量

        /// <summary>
        /// Source of the active map, environment settings, edit history, hotkey manager, cursor and
        /// display used throughout input and saving.
        /// </summary>
        private MapControl mapCtrl = null;			// 传入的控件对象
        /// <summary>
        /// Transformation between window pixels and map coordinates used by every coordinate
        /// conversion here; the constructor falls back to the control's own transformation when
        /// none is passed.
        /// </summary>
        private Transformation trans = null;			// 坐标变换
        private IABasTool iaTool = null;				//交互工具
        /// <summary>
        /// Set through SetEditProperty; when true, SaveNode opens the field value editor on the
        /// features it has just saved.
        /// </summary>
        private bool isEditProperty = false;				// 是否弹属性窗口
        /// <summary>
        /// Set through SetAngle and pushed onto each existing draft node there; SaveNode pushes
        /// both values again before saving.
        /// </summary>
        private bool isAngle = false;
        private double dAngle;
        private bool isRightButtonDown = false;			// 右键是否按下
        /// <summary>
        /// Window position of the first accepted click of the current line, moved onto the snapped
        /// point when snapping succeeds.
        /// </summary>
        private Point ptDown = new Point();
        /// <summary>
        /// Last mouse position in window pixels; hotkeys use it as the default location for
        /// coordinate dialogs and as the place of the synthesized right click for Finish and
        /// FinishAndQuit.
        /// </summary>
        private Point ptMove = new Point();
        /// <summary>
        /// True once the first point of the current line is taken. It decides whether a double-line
        /// pick goes to dbFirst or dbLast and whether first-point snapping runs, and it is reset
        /// after saving, cancelling, or when the draft has no parts left.
        /// </summary>
        private bool isFirst = false;				// 是否第一个点
        /// <summary>
        /// Main draft node, holding map coordinates while drawing: the line itself, or the center
        /// line in double mode.
        /// </summary>
        private SketchNode skNode = null;
        /// <summary>
        /// Edge draft nodes, assigned only in the Double case of CreateIATool; the accurate-input
        /// path rebuilds them as parallels at minus and plus half of midDistance.
        /// </summary>
        private SketchNode skNode1 = null;				//左边节点
        private SketchNode skNode2 = null;				//右边节点
        private bool bMidLine = false;				//造中线
        /// <summary>
        /// Spacing handed to the double-line tool. The accurate-input path offsets each edge by
        /// half of it, so the default of 4.0 puts the edges 2.0 on either side of the center line.
        /// </summary>
        private double midDistance = 4.0;				//造中线的距离
        /// <summary>
        /// Pixel margin from the control's borders used by InputPointOnEdge; the right and bottom
        /// margins add 20 more.
        /// </summary>
        private int TOLERANCE = 30;
        private LinType linType = LinType.Default;
        /// <summary>
        /// Map coordinates of the point features snapped in LinkNode mode, in click order; SaveNode
        /// rebuilds skNode from them so the saved line runs exactly through those points.
        /// </summary>
        private Dots linkDots = new Dots();				//联结线的一串点
        /// <summary>
        /// When true, SaveNode skips discretizing, coordinate conversion and double-line splitting
        /// and saves the drafts as they stand.
        /// </summary>
        private bool bAnalysis = false;				//用于分析：准备分析的线(区域)不能被捕获，分析完后该线(区域)会被捕获
        /// <summary>
        /// Coordinate dialogs are kept after first use and reused with SetXY, so their state lasts
        /// between inputs.
        /// </summary>
        private InputRectLocationForm inputRL = null;				//输入矩形左下角和右上角点坐标（图上坐标）
        private InputCircleCenterForm inputCC = null;				//输入圆心坐标和半径（图上坐标）
        private AnalyEllipForm anaEll = null;				//椭圆坐标(图上坐标)
        /// <summary>
        /// Cleared by a Ctrl+right-click seal so that the context-menu request following that click
        /// is swallowed once; OnContextMenu sets it back.
        /// </summary>
        private bool bAllowMenu = true;				//是否允许弹出菜单
        /// <summary>
        /// Reentry guard for the Ctrl+right-click seal in OnMouseDown.
        /// </summary>
        private bool bUpdating = false;
        /// <summary>
        /// Lines picked at the first and at the last click of a double line. A fresh instance has a
        /// null layer and oid -1, which every check here treats as no pick, so assigning a new
        /// instance clears the pick.
        /// </summary>
        private DBLinePointInfo dbFirst = new DBLinePointInfo();
        private DBLinePointInfo dbLast = new DBLinePointInfo();

        /// <summary>
		/// 输入或编辑图元完成事件。
		/// </summary>
		public event FinishedInputHandler FinishedInput;

        #endregion

        #region 构造函数

        /// <summary>
        /// 输入线构造函数
        /// </summary>
        public SymInputLin(MapControl control, Transformation trans, LinType linType)
            : base(control)
        {
            this.mapCtrl = control;
            this.trans = trans;
            // A null transformation is replaced by the control's, so later conversions never get a
            // null one when a control is given.
            if (trans == null && mapCtrl != null)
            {
                this.trans = mapCtrl.Transformation;
            }
            this.linType = linType;
            //绑定事件
            this.Active += new ToolEventHandler(InputLin_Active);
            // Activation creates and starts the drawing tool, deactivation pauses it, cancel
            // deletes the drafts, and post-refresh lets the tool redraw its rubber band; the tool
            // itself is not built until the first activation.
            this.Unactive += new ToolEventHandler(InputLin_Unactive);
            this.Cancel += new ToolEventHandler(InputLin_Cancel);
            this.PreRefresh += new ToolEventHandler(InputLin_PreRefresh);
            this.PostRefresh += new ToolEventHandler(InputLin_PostRefresh);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 设置近似于圆弧状态及近似于圆弧半径
        /// </summary>
        public void SetAngle(bool bAngle, double dAngle)
        {
            // Nodes that do not exist yet are skipped; SaveNode calls this again with the stored
            // values before saving, so the drafts carry the current state when written.
            this.isAngle = bAngle;
            this.dAngle = dAngle;
            if (skNode != null)
            {
                skNode.SetDaoAngleState(isAngle);
                skNode.SetDaoAngleRadius(this.dAngle);
            }
            if (skNode1 != null)
            {
                skNode1.SetDaoAngleState(isAngle);
                skNode1.SetDaoAngleRadius(this.dAngle);
            }
            if (skNode2 != null)
            {
                skNode2.SetDaoAngleState(isAngle);
                skNode2.SetDaoAngleRadius(this.dAngle);
            }
        }

        /// <summary>
        /// 设置是否弹出属性编辑窗口
        /// </summary>
        /// <param name="editProperty"></param>
        public void SetEditProperty(bool editProperty)
        {
            this.isEditProperty = editProperty;
        }

        /// <summary>
        /// 设置图形属性
        /// </summary>
        /// <param name="gInfo">图层传入的图形属性</param>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            if (gInfo != null)
            {
                // GetDefObjInfo is called only to fetch the current default attribute record; the
                // LinInfo it fills is dropped, and SetDefObjInfo then stores the passed graphic
                // info paired with that unchanged record. A null argument leaves the defaults as
                // they are.
                LinInfo geoInfo = new LinInfo();
                Record defRecord = new Record();
                GeomInfo geomInfo = geoInfo;
                mapCtrl.GisEnvironment.GetDefObjInfo(ref geomInfo, ref defRecord);
                mapCtrl.GisEnvironment.SetDefObjInfo(gInfo, defRecord);
            }
        }

        /// <summary>
        /// 设置双线相关参数
        /// </summary>
        /// <param name="distance"></param>
        /// <param name="bMidLine"></param>
        public void SetDBLineParams(double distance, bool bMidLine)
        {
            // Read by CreateIATool only when the double-line tool is built, so a change reaches
            // drawing after the tool is rebuilt by ClearDraft or after a cancel; the
            // accurate-input path reads midDistance directly on each use.
            this.midDistance = distance;		//中线距离
            this.bMidLine = bMidLine;		//是否造中线
        }

        /// <summary>
        /// 设置线是否用于分析
        /// </summary>
        /// <param name="bAnalysis"></param>
        public void SetAnalysis(bool bAnalysis)
        {
            this.bAnalysis = bAnalysis;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 创建交互工具
        /// </summary>
        private void CreateIATool()
        {
            // An existing draft keeps its tool; callers that want a fresh tool null skNode first,
            // as ClearDraft does and InputLin_Cancel does for the next activation.
            if (skNode != null) return;
            // Any earlier tool is disposed before a new one replaces it.
            if (iaTool != null)
            {
                iaTool.Dispose();
                iaTool = null;
            }

            // 编辑参数
            NodeType nodeType = NodeType.NODE_LINE;
            EditDefParam param = new EditDefParam();
            // Edit parameters are read once per build; their ReduceRate goes to the smooth-line
            // tool and to each created node.
            mapCtrl.GisEnvironment.GetEditParam(ref param);

            // Each case pairs a sketch node type with the interactive tool that fills it.
            // Rectangle, circle, arc, ellipse and the three-point shapes get dedicated node types,
            // while Bezier, Random, LinkNode, parallelogram, vertical line, vertical-intersect
            // rectangle and Double draw into plain line nodes.
            switch (this.linType)
            {
                case LinType.Rectangle:
                    nodeType = NodeType.NODE_RECT;
                    skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);	//创建矩形
                    iaTool = new IARect(mapCtrl, skNode, false, true, this.trans, this.SketchList, true);
                    break;
                case LinType.CircleCenter:
                    nodeType = NodeType.NODE_CIRCLE;
                    skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);	//创建圆
                    iaTool = new IACircle(mapCtrl, skNode, false, true, this.trans, this.SketchList, true);
                    break;
                case LinType.Bezier:
                    nodeType = NodeType.NODE_LINE;
                    skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);       //创建线
                    iaTool = new IASmoothLine(mapCtrl, skNode, true, param.ReduceRate, trans, this.SketchList, true);
                    break;
                case LinType.Random:
                case LinType.LinkNode:
                    {
                        // The link point list starts empty for each new link or random tool.
                        linkDots = new Dots();
                        nodeType = NodeType.NODE_LINE;
                        skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);       //创建线
                        iaTool = new IALine(mapCtrl, skNode, true, trans, this.SketchList, true);
                    }
                    break;
                case LinType.ArcCenter:										//圆弧
                    nodeType = NodeType.NODE_ARC;
                    skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);	//创建弧
                    iaTool = new IAArc(mapCtrl, skNode, true, trans, this.SketchList, true);
                    break;
                case LinType.Ellipse:											//椭圆
                    nodeType = NodeType.NODE_ELLIPSE;
                    skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);	//创建椭圆
                    iaTool = new IAEllipse(mapCtrl, skNode, false, true, trans, this.SketchList, true);
                    break;
                case LinType.Paralle:											//平行四边形
                    nodeType = NodeType.NODE_LINE;
                    skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);	//创建线
                    iaTool = new IAParallelogram(mapCtrl, skNode, false, true, trans, this.SketchList, true);
                    break;
                case LinType.ArcThreePnt:									//三点弧
                    nodeType = NodeType.NODE_ARC2;
                    skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);	//创建线
                    iaTool = new IAThreeDotArc(mapCtrl, skNode, true, trans, this.SketchList, true);
                    break;
                case LinType.InscribedCircle:							//三点内切圆
                    nodeType = NodeType.NODE_CIRCLE2;
                    skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);	//创建线
                    iaTool = new IAThreeDotCircleIn(mapCtrl, skNode, true, true, trans, this.SketchList, true);
                    break;
                case LinType.CircumCircle:								//三点外接圆
                    nodeType = NodeType.NODE_CIRCLE3;
                    skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);	//创建线
                    iaTool = new IAThreeDotCircleOut(mapCtrl, skNode, true, true, trans, this.SketchList, true);
                    break;
                case LinType.VerLine:										//垂直线
                    nodeType = NodeType.NODE_LINE;
                    skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);	//创建线
                    iaTool = new IAVerticalLine(mapCtrl, skNode, true, trans, this.SketchList, true);
                    break;
                case LinType.VertRectangle:								//垂直相交矩形
                    nodeType = NodeType.NODE_LINE;
                    skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);	//创建线
                    iaTool = new IAVerticIntsectRect(mapCtrl, skNode, true, trans, this.SketchList, true);
                    break;
                case LinType.Double:
                    {
                        nodeType = NodeType.NODE_LINE;
                        skNode = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);
                        // Double mode draws three nodes at once: the center line in skNode and the
                        // two edges in skNode1 and skNode2, all passed to one tool together with
                        // the spacing and the middle-line flag.
                        skNode1 = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);
                        skNode2 = this.SketchList == null ? null : this.SketchList.CreateNode(nodeType);
                        iaTool = new IADoubleLine(mapCtrl, skNode, skNode1, skNode2, midDistance, bMidLine, true, trans, this.SketchList, true);
                    }
                    break;
            }

            if (skNode != null) skNode.SetReduceRate(param.ReduceRate);
            if (skNode1 != null) skNode1.SetReduceRate(param.ReduceRate);
            if (skNode2 != null) skNode2.SetReduceRate(param.ReduceRate);

            if (iaTool != null)
            {
                // The selection flash is stopped while the tool starts and then resumed; Finish is
                // hooked up for each new tool, and it is the event that leads to SaveNode.
                mapCtrl.EndFlash();
                iaTool.Start();
                mapCtrl.FlashSelectSet();
                iaTool.Finish += new ToolEventHandler(iaTool_Finish);
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveNode()
        {
            // Without a sketch list, control, edit history or active map nothing is saved, but
            // isFirst is still reset at the end.
            if ((this.SketchList != null) && (mapCtrl != null) && (mapCtrl.EditHistory != null) && (mapCtrl.ActiveMap != null))
            {
                // When the active map has no editable line layer, the drafts are discarded and the
                // method returns before any history step is opened.
                MapLayer ptrMapLayer = GetAcitveLayer(EditLayerType.LINE);
                if (ptrMapLayer == null)
                {
                    ClearDraft();
                    this.isFirst = false;
                    return;
                }

                // 开启编辑历史
                this.mapCtrl.EditHistory.Start(this.ToString());
                // The step opened here is closed only after saving and drawing, so deletions of
                // split lines made by ProcessDBLine and the new features form one history step.
                this.mapCtrl.EditHistory.AppendDevEnv(this.mapCtrl.ActiveMap.Handle);

                // 设置近似于圆弧状态及近似于圆弧半径
                SetAngle(isAngle, dAngle);

                // 链接点(转为联结线)
                {
                    // The tool's own dots are replaced by the snapped point coordinates; for
                    // example three snapped points give a three-vertex line whose vertices sit
                    // exactly on those point features.
                    if (linType == LinType.LinkNode)
                    {
                        skNode.ClearDots();
                        Dot ptrdt;
                        for (int i = 0; i < linkDots.Count; i++)
                        {
                            ptrdt = linkDots.GetItem(i);
                            skNode.AppendDot(new Dot3D(ptrdt.X, ptrdt.Y, 0));
                        }
                    }
                }

                SketchNode skNodeL = null;				//左边线
                SketchNode skNodeR = null;				//右边线
                SketchNode skNodeEL = null;				//左边线，用在双线终点
                SketchNode skNodeER = null;				//右边线，用在双线终点
                SketchNode skNodeSL = null;				//左边线，用在双线
                SketchNode skNodeSR = null;				//右边线，用在双线
                SketchNode tmpSkNode = null;				//存原始发丝数据，用在用双线判断是否穿过
                // Curved or analytic drafts such as arcs, circles or Bezier lines are turned into
                // plain point strings in new line nodes: tmpSkNode copies the main line and
                // skNodeL and skNodeR copy the edges. The originals are emptied below, so the
                // copies are what gets saved.
                if (!bAnalysis)
                {
                    tmpSkNode = base.SketchList.CreateNode(NodeType.NODE_LINE);
                    this.DisperseNode(skNode, tmpSkNode);
                    if (skNode1 != null)
                    {
                        skNodeL = base.SketchList.CreateNode(NodeType.NODE_LINE);
                        this.DisperseNode(skNode1, skNodeL);
                    }
                    if (skNode2 != null)
                    {
                        skNodeR = base.SketchList.CreateNode(NodeType.NODE_LINE);
                        this.DisperseNode(skNode2, skNodeR);
                    }
                }

                LinInfo lInfo = new LinInfo();
                Record attrRecord = new Record();
                GeomInfo geomInfo = lInfo;
                // The default line info and attribute record fetched here are handed to SaveTo
                // together with the layer.
                this.mapCtrl.GisEnvironment.GetDefObjInfo(ref geomInfo, ref attrRecord);

                if (!bAnalysis)
                {
                    // Only the discretized copies are converted from map to layer coordinates; a
                    // null edge copy, as outside Double mode, leaves ConvertCoord doing nothing.
                    ConvertCoord(this.trans, ptrMapLayer, tmpSkNode);
                    ConvertCoord(this.trans, ptrMapLayer, skNodeL);
                    ConvertCoord(this.trans, ptrMapLayer, skNodeR);
                    // Splitting has to happen after ConvertCoord, because the crossing tests
                    // compare draft coordinates with the picked line's geometry in the same units.
                    if (linType == LinType.Double)
                    {
                        ProcessDBLine(skNodeL, skNodeR, tmpSkNode, out skNodeSL, out skNodeSR, out skNodeEL, out skNodeER);
                    }
                    // Emptying the original drafts leaves the converted copies and any split
                    // pieces from ProcessDBLine as the nodes holding dots when SaveTo runs.
                    this.skNode.ClearDots();
                    this.linkDots.Clear();
                    if (this.skNode1 != null) this.skNode1.ClearDots();
                    if (this.skNode2 != null) this.skNode2.ClearDots();
                }

                // 增加图形到SketchList
                long[] idList = null;
                // idList receives the ids of the features written to the layer; it is used for the
                // event, the direct redraw and the field editor below.
                this.SketchList.SaveTo(ptrMapLayer, lInfo, attrRecord, out idList);

                // Subscribers get the target layer and the new ids after the save and before the
                // temporary nodes are removed.
                if (this.FinishedInput != null) this.FinishedInput(ptrMapLayer, idList);

                if (!bAnalysis)
                {
                    // Temporary copies and split pieces are removed after saving; pieces are
                    // emptied before deletion, as the cancel path does for drafts.
                    base.SketchList.DeleteNode(tmpSkNode);
                    if (skNodeL != null) base.SketchList.DeleteNode(skNodeL);
                    if (skNodeR != null) base.SketchList.DeleteNode(skNodeR);
                    if (skNodeSL != null)
                    {
                        skNodeSL.ClearDots();
                        base.SketchList.DeleteNode(skNodeSL);
                    }
                    if (skNodeSR != null)
                    {
                        skNodeSR.ClearDots();
                        base.SketchList.DeleteNode(skNodeSR);
                    }
                    if (skNodeEL != null)
                    {
                        skNodeEL.ClearDots();
                        base.SketchList.DeleteNode(skNodeEL);
                    }
                    if (skNodeER != null)
                    {
                        skNodeER.ClearDots();
                        base.SketchList.DeleteNode(skNodeER);
                    }
                }
                else
                {
                    // In analysis mode no copies exist, so the drafts themselves are emptied.
                    skNode.ClearDots();
                    this.linkDots.Clear();
                    if (this.skNode1 != null) this.skNode1.ClearDots();
                    if (this.skNode2 != null) this.skNode2.ClearDots();
                }
                // 清空双线索引信息
                dbFirst = new DBLinePointInfo();
                // Clearing both picks makes the next double line start with no existing lines
                // chosen.
                dbLast = new DBLinePointInfo();

                // 清空选择集中的数据吸附用
                if (this.mapCtrl.ActiveMap != null)
                {
                    // The active selection is cleared so it no longer takes part in snapping.
                    SelectSet selSet = this.mapCtrl.ActiveMap.GetSelectSet();
                    if (selSet != null) selSet.Clear();
                }

                this.mapCtrl.EndFlash();
                // When TryRefresh returns zero or less, each new feature is drawn directly on the
                // display, with the layer's source reference set for the duration and restored
                // afterwards.
                if (this.mapCtrl.TryRefresh() <= 0)
                {
                    if (idList != null)
                    {
                        TransParam param = OperTransformation.SetSourceSRef(this.trans, ptrMapLayer);

                        for (int i = 0; i < idList.Length; i++)
                        {
                            EditXORDraw.DrawElem(this.mapCtrl.Display, ptrMapLayer, idList[i],
                                EditDrawMode.DRAW_NORMAL, true);
                        }
                        OperTransformation.ResumeSourceSRef(param);
                    }
                }
                // 关闭编辑历史
                this.mapCtrl.EditHistory.End();

                #region 调用图元属性表
                // With property editing on, all new ids go into one selection set for the field
                // editor, after the history step has been closed.
                if (isEditProperty && idList != null)
                {
                    SelectSet selSet = new SelectSet();
                    List<long> idArray = new List<long>();
                    foreach (long id in idList)
                    { idArray.Add(id); }
                    selSet.Append(ptrMapLayer, idArray);
                    ModifyFieldValueEx.ShowForm(this.mapCtrl, selSet);
                }
                #endregion
            }
            // Reached on every path through the method except the early return, which resets
            // isFirst itself.
            this.isFirst = false;
        }

        /// <summary>
        /// 通过类型获取当前编辑图层
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            // Returns the first layer of the active map's editable layers of the given type, or
            // null when there is no control, map or such layer.
            MapLayer activeLayer = null;
            Map activeMap = null;
            if (this.mapCtrl != null)
            {
                activeMap = this.mapCtrl.ActiveMap;
                if (activeMap != null)
                {
                    List<MapLayer> layers = activeMap.GetEditLayer(dataType, SelectLayerControl.TOP_EDITABLE);
                    if (layers != null)
                        if (layers.Count > 0)
                            activeLayer = layers[0];
                }
            }
            return activeLayer;
        }

        /// <summary>
        /// 坐标变换，将工作辅助草稿数据变换为图层原始数据
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="layer"></param>
        /// <param name="skNode"></param>
        private void ConvertCoord(Transformation tran, MapLayer layer, SketchNode skNode)
        {
            // Each part of the node is converted dot by dot from map to layer coordinates and
            // written back as its own part, with AppendSegment keeping part boundaries; dots whose
            // conversion returns null are dropped. A null argument or GetDots returning false
            // leaves the node untouched.
            if (tran != null && layer != null && skNode != null)
            {
                List<Dots> dots = null;
                NodeType nType = NodeType.NODE_DEFAULT;
                if (skNode.GetDots(out dots, out nType))
                {
                    if (dots != null)
                    {
                        skNode.ClearDots();
                        Dots3D dt3;
                        Dot dt;
                        foreach (Dots dts in dots)
                        {
                            dt3 = new Dots3D();
                            for (int j = 0; j < dts.Count; j++)
                            {
                                dt = dts.GetItem(j);
                                dt = CoordinateTran.Mp2Lp(tran, layer, dt);
                                if (dt != null)
                                {
                                    dt3.Append(dt.X, dt.Y, 0);
                                }
                            }
                            skNode.AppendDots(dt3);
                            skNode.AppendSegment();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 离散化工作辅助节点草稿
        /// </summary>
        /// <param name="srsNode"></param>
        /// <param name="tgtNode"></param>
        private void DisperseNode(SketchNode srsNode, SketchNode tgtNode)
        {
            // Only the first part of the discretized source is copied. If there is none, an empty
            // list is still appended, so the target exists but holds no dots.
            List<List<Dot3D>> dt3Lst = new List<List<Dot3D>>();
            NodeType nType = NodeType.NODE_LINE;
            List<Dot3D> tmpLst = new List<Dot3D>();
            List<Dots3D> tmpDtsLst = new List<Dots3D>();
            srsNode.GetDiscretizationDots(out tmpDtsLst, out nType);
            if (tmpDtsLst != null && tmpDtsLst.Count > 0 && tmpDtsLst[0].Count > 0)
            {
                for (int i = 0; i < tmpDtsLst[0].Count; i++)
                {
                    tmpLst.Add(tmpDtsLst[0].GetItem(i));
                }
            }
            dt3Lst.Add(tmpLst);
            foreach (List<Dot3D> lst in dt3Lst)
            {
                if (lst != null)
                {
                    tgtNode.AppendDots(lst);
                }
            }
        }

        /// <summary>
        /// Reports whether a dot with exactly the same X and Y is already linked; a repeat shows up
        /// only when snapping returns identical numbers, as when the same point feature is clicked
        /// twice.
        /// </summary>
        private bool InLinkDots(Dot dt)
        {
            bool b = false;
            if (dt != null)
            {
                for (int i = 0; i < linkDots.Count; i++)
                {
                    Dot ptrdt = linkDots.GetItem(i);
                    if (dt.X == ptrdt.X && dt.Y == ptrdt.Y)
                    {
                        b = true;
                        break;
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// 用于封闭交互工具
        /// </summary>
        /// <param name="sender"></param>
        private void SealTool(object sender)
        {
            // Closes the current line by synthesizing a click on its first dot and then a
            // finishing right click. Plain line types close skNode alone; Double closes all three
            // nodes and needs both edges present.
            if (skNode != null)
            {
                if (linType == LinType.Default || linType == LinType.Bezier || linType == LinType.Double || linType == LinType.LinkNode || linType == LinType.VerLine)
                {
                    MapLayer ptrMapLayer = GetAcitveLayer(EditLayerType.LINE);
                    if (linType == LinType.Default || linType == LinType.Bezier || linType == LinType.LinkNode || linType == LinType.VerLine)
                    {
                        //是否需要封闭
                        List<Dots3D> dt3Lst;
                        NodeType type;
                        skNode.GetDots(out dt3Lst, out type);
                        // Sealing needs more than two dots in the first part, since three points
                        // can already close into a triangle, and is skipped when the line is
                        // already closed.
                        if (dt3Lst.Count > 0 && dt3Lst[0].Count > 2 && !CommMethods.CloseLine(skNode))
                        {
                            Dot3D dt3 = dt3Lst[0].GetItem(0);
                            Dot dt = new Dot(dt3.X, dt3.Y);
                            // The first dot is in map coordinates and is turned into a window
                            // position so it can be fed back as a mouse event.
                            dt = CoordinateTran.Mp2Wp(trans, ptrMapLayer, dt);
                            bool bSnap = false;
                            // Snapping is turned off so the synthesized click lands on the first
                            // dot rather than on a nearby snap target; the earlier snapping state
                            // is restored after the right click.
                            CommMethods.EnableSnaptor(this.mapCtrl, false, out bSnap);
                            // The left press and release add a vertex at the start position;
                            // ReSetLastDot then makes the last dot coincide with the start, since
                            // the click went through whole-pixel window coordinates.
                            OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                            OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));

                            // 设置起点和终点重合
                            CommMethods.ReSetLastDot(skNode);

                            // The right press and release are handed on like a user's finishing
                            // click; in a Ctrl+right-click seal, bUpdating sends them straight to
                            // the drawing tool.
                            OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                            OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                            CommMethods.EnableSnaptor(this.mapCtrl, bSnap, out bSnap);
                        }
                    }
                    else
                    {
                        if (skNode1 != null && skNode2 != null)
                        {
                            List<Dots3D> dt3Lst;
                            NodeType type;
                            skNode.GetDots(out dt3Lst, out type);
                            //是否需要封闭
                            if (dt3Lst.Count > 0 && dt3Lst[0].Count > 2 && !CommMethods.CloseLine(skNode))
                            {
                                Dot3D dt3 = dt3Lst[0].GetItem(0);
                                Dot dt = new Dot(dt3.X, dt3.Y);
                                dt = CoordinateTran.Mp2Wp(trans, ptrMapLayer, dt);
                                bool bSnap = false;
                                CommMethods.EnableSnaptor(this.mapCtrl, false, out bSnap);
                                OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                                OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));

                                // 设置起点和终点重合
                                CommMethods.ReSetLastDot(skNode);
                                // Both edges are closed as well, so all three lines end on their
                                // own start points.
                                CommMethods.ReSetLastDot(skNode1);
                                CommMethods.ReSetLastDot(skNode2);

                                OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                                OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                                CommMethods.EnableSnaptor(this.mapCtrl, bSnap, out bSnap);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 取消临时线
        /// </summary>
        private void ClearDraft()
        {
            // Expects skNode to exist. After emptying drafts and picks, a live tool is cancelled,
            // redrawn, disposed together with skNode, and rebuilt; nulling skNode first lets
            // CreateIATool pass its early return.
            skNode.ClearDots();
            linkDots.Clear();
            if (skNode1 != null) skNode1.ClearDots();
            if (skNode2 != null) skNode2.ClearDots();
            dbFirst = new DBLinePointInfo();
            dbLast = new DBLinePointInfo();
            isFirst = false;

            if (iaTool != null)
            {
                iaTool.Cancel();
                iaTool.PostRefresh();
                iaTool.Dispose();
                iaTool = null;

                skNode.Dispose();
                skNode = null;
                CreateIATool();	// 重置工具状态,以免输入线控制点干扰输入线
            }
        }
        #endregion

        #region SketchTool成员的实现
        /// <summary>
        /// 工具已被激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputLin_Active(object sender, ToolEventArgs e)
        {
            // Builds the tool on first activation or after a cancel removed the drafts. Start is
            // also called here, so a tool paused by deactivation runs again.
            this.mapCtrl.EndFlash();
            this.mapCtrl.Cursor = Cursors.Cross;
            if (iaTool == null || this.skNode == null)
            {
                CreateIATool();
            }
            if (iaTool != null)
            {
                iaTool.Start();
            }
            this.mapCtrl.FlashSelectSet();
        }

        /// <summary>
        /// 工具已被交换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputLin_Unactive(object sender, ToolEventArgs e)
        {
            // The tool is only paused, so the current drafts survive a switch to another tool.
            this.mapCtrl.Cursor = Cursors.Default;
            if (iaTool != null)
            {
                iaTool.Pause();
            }
        }

        /// <summary>
        /// 取消输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputLin_Cancel(object sender, ToolEventArgs e)
        {
            //交互工具取消
            if (iaTool != null)
            {
                // The drafts are deleted and nulled, so the next activation builds new ones
                // through CreateIATool, which disposes this tool before replacing it.
                iaTool.Cancel();
            }

            //草稿线删除
            this.linkDots.Clear();
            // 注意：如果不执行skNode的ClearDots()方法而直接DeleteNode()会导致内存延迟
            if (skNode != null)
            {
                skNode.ClearDots();
                base.SketchList.DeleteNode(skNode);
                skNode = null;
            }
            if (skNode1 != null)
            {
                skNode1.ClearDots();
                base.SketchList.DeleteNode(skNode1);
                skNode1 = null;
            }
            if (skNode2 != null)
            {
                skNode2.ClearDots();
                base.SketchList.DeleteNode(skNode2);
                skNode2 = null;
            }

            // 清空双线索引信息
            dbFirst = new DBLinePointInfo();
            dbLast = new DBLinePointInfo();
            isFirst = false;
        }

        /// <summary>
        /// 绘制前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputLin_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 绘制后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputLin_PostRefresh(object sender, ToolEventArgs e)
        {
            // Lets the drawing tool repaint its rubber band after the map redraws.
            if (iaTool != null)
            {
                iaTool.PostRefresh();
            }
        }

        /// <summary>
        /// 交互工具完成事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iaTool_Finish(object sender, ToolEventArgs e)
        {
            // The drawing tool's Finish is the normal way a line gets saved.
            SaveNode();
        }

        /// <summary>
        /// 鼠标右键事件
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            // A menu request right after a Ctrl+right-click seal is swallowed once and reported as
            // handled with 1; otherwise the drawing tool decides, and 0 is returned without one.
            if (!bAllowMenu)
            {
                bAllowMenu = true;
                return 1;
            }
            if (iaTool != null)
            {
                return iaTool.OnContextMenu(X, Y);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 按键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Hotkeys are looked up through the control's hotkey manager on every press, so
            // reassigned keys take effect at once. A shape dialog that returns OK ends with return
            // 1 and does not pass the key on, as does the vertical-line case; other paths forward
            // it to the drawing tool.
            int result = 0;

            // 解决快捷键不能修改的问题
            HotKeyHelp help = new HotKeyHelp(mapCtrl.HotKeyManage);
            if (help.IsHotKey(help.InputEditGroup.AccurateInput, e))
            {
                MapLayer layer = GetAcitveLayer(EditLayerType.LINE);
                double mpX = 0;
                double mpY = 0;
                // The last mouse position is converted to map coordinates and offered as the
                // dialog's starting values.
                CoordinateTran.WpToMp(trans, layer, ptMove.X, ptMove.Y, ref mpX, ref mpY);
                if (linType == LinType.Rectangle)
                {
                    if (inputRL == null) inputRL = new InputRectLocationForm(mpX, mpY);
                    else inputRL.SetXY(mpX, mpY);
                    if (inputRL.ShowDialog() == DialogResult.OK)
                    {
                        GeoRect geoRect = new GeoRect();
                        // The two typed corners may come in any order and are sorted into min and
                        // max: Dot1 (5, 2) and Dot2 (1, 8) give lower-left (1, 2) and upper-right
                        // (5, 8).
                        double dt0X = inputRL.Dot1.X > inputRL.Dot2.X ? inputRL.Dot2.X : inputRL.Dot1.X;	//min x
                        double dt0Y = inputRL.Dot1.Y < inputRL.Dot2.Y ? inputRL.Dot1.Y : inputRL.Dot2.Y;//min y
                        double dt1X = inputRL.Dot1.X > inputRL.Dot2.X ? inputRL.Dot1.X : inputRL.Dot2.X;	//max x
                        double dt1Y = inputRL.Dot1.Y < inputRL.Dot2.Y ? inputRL.Dot2.Y : inputRL.Dot1.Y;//max y
                        geoRect.SetLBDot(new Dot(dt0X, dt0Y));									//左下角点
                        geoRect.SetRTDot(new Dot(dt1X, dt1Y));									//右上角点
                        // The analytic shape replaces the draft, is saved at once, and ClearDraft
                        // rebuilds a fresh tool for the next input.
                        skNode.SetAnlyarc(geoRect);
                        SaveNode();
                        ClearDraft();
                        return 1;
                    }
                }
                else if (linType == LinType.CircleCenter)
                {
                    if (inputCC == null) inputCC = new InputCircleCenterForm(mpX, mpY);
                    else inputCC.SetXY(mpX, mpY);
                    if (inputCC.ShowDialog() == DialogResult.OK)
                    {
                        GeoCir geoCir = new GeoCir();
                        geoCir.Radius = inputCC.R;										//原始数据是mm
                        geoCir.SetCenter(new Dot(inputCC.X, inputCC.Y));				//原始数据是图上的值
                        skNode.SetAnlyarc(geoCir);

                        SaveNode();
                        ClearDraft();
                        return 1;
                    }
                }
                else if (linType == LinType.VerLine)
                {
                    // Vertical lines have no typed input; the key is not forwarded to the drawing
                    // tool either.
                    return 0;
                }
                //垂直相交矩形
                else if (linType == LinType.VertRectangle)
                {
                    // The dialog starts at the mouse position; the draft node is swapped for a
                    // vertical-rectangle node before the shape is set.
                    InputVertRectForm vertRectForm = new InputVertRectForm(mpX, mpY, 0.3, 0.6);
                    if (vertRectForm.ShowDialog() == DialogResult.OK)
                    {
                        if (skNode != null && this.SketchList != null) this.SketchList.DeleteNode(skNode);
                        skNode = (this.SketchList == null ? null : this.SketchList.CreateNode(NodeType.NODE_VRECT));
                        if (skNode != null) skNode.ClearDots();
                        GeoRect1 geoRect = new GeoRect1();
                        // For example 30 degrees typed in the dialog becomes 30 * PI / 180, about
                        // 0.5236.
                        geoRect.Angle = vertRectForm.VerRectAngle * Math.PI / 180;//原始数据为角度，传入时乘了pi/180
                        geoRect.Height = vertRectForm.VerRectHeight;
                        geoRect.Width = vertRectForm.VerRectWidth;
                        geoRect.SetLBDot(new Dot(vertRectForm.DotX, vertRectForm.DotY));//左下角点
                        skNode.SetAnlyarc(geoRect);

                        SaveNode();
                        ClearDraft();
                        return 1;
                    }
                }
                else if (linType == LinType.Ellipse)
                {
                    // The ellipse dialog is reused like the rectangle and circle dialogs, its
                    // angle and both radii going straight into the analytic shape.
                    if (anaEll == null) anaEll = new AnalyEllipForm(mpX, mpY);
                    else anaEll.SetXY(mpX, mpY);
                    if (anaEll.ShowDialog() == DialogResult.OK)
                    {
                        GeoEllipse geoEllipse = new GeoEllipse();
                        geoEllipse.Angle = anaEll.Angle;
                        geoEllipse.Ra = anaEll.Ra;
                        geoEllipse.Rb = anaEll.Rb;
                        geoEllipse.SetCenter(new Dot(anaEll.X, anaEll.Y));
                        skNode.SetAnlyarc(geoEllipse);
                        SaveNode();
                        ClearDraft();
                        return 1;
                    }
                }
                else if (linType == LinType.Paralle)
                {
                    // The four corners from the dialog are joined in an order picked by Index and
                    // closed by repeating Dot1: Index 0 gives 1-2-3-4-1, Index 1 gives 1-2-4-3-1,
                    // Index 2 gives 1-4-2-3-1.
                    InputParalleDotForm pForm = new InputParalleDotForm(mpX, mpY);
                    if (System.Windows.Forms.DialogResult.OK == pForm.ShowDialog())
                    {
                        skNode.ClearDots();
                        if (pForm.Index == 0)
                        {
                            skNode.AppendDot(new Dot3D(pForm.Dot1.X, pForm.Dot1.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot2.X, pForm.Dot2.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot3.X, pForm.Dot3.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot4.X, pForm.Dot4.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot1.X, pForm.Dot1.Y, 0));
                        }
                        else if (pForm.Index == 1)
                        {
                            skNode.AppendDot(new Dot3D(pForm.Dot1.X, pForm.Dot1.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot2.X, pForm.Dot2.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot4.X, pForm.Dot4.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot3.X, pForm.Dot3.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot1.X, pForm.Dot1.Y, 0));
                        }
                        else if (pForm.Index == 2)
                        {
                            skNode.AppendDot(new Dot3D(pForm.Dot1.X, pForm.Dot1.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot4.X, pForm.Dot4.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot2.X, pForm.Dot2.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot3.X, pForm.Dot3.Y, 0));
                            skNode.AppendDot(new Dot3D(pForm.Dot1.X, pForm.Dot1.Y, 0));
                        }
                        pForm.Dispose();
                        SaveNode();
                        skNode.ClearDots();
                        ClearDraft();
                        return 1;
                    }
                }
                else if (linType == LinType.ArcCenter)
                {
                    // The arc comes from a center, a radius and start and end angles, set as an
                    // analytic arc on the emptied draft.
                    ArcCenterForm acForm = new ArcCenterForm(mpX, mpY);
                    if (System.Windows.Forms.DialogResult.OK == acForm.ShowDialog())
                    {
                        if (skNode != null) skNode.ClearDots();
                        GeoArc arc = new GeoArc();
                        arc.Angle0 = acForm.StartAngle;
                        arc.Angle1 = acForm.EndAngle;
                        arc.Radius = acForm.Radius;
                        arc.SetCenter(acForm.CenterDot);
                        skNode.SetAnlyarc(arc);

                        SaveNode();
                        ClearDraft();
                        return 1;
                    }
                }
                else
                {
                    // 实现精确输入点
                    InputLocationForm ilForm = new InputLocationForm(mpX, mpY);
                    if (ilForm.ShowDialog() == DialogResult.OK)
                    {
                        // For other line types the typed map point goes through the normal mouse
                        // path, so the tool treats it like a click.
                        Dot wpdt = CoordinateTran.Mp2Wp(trans, layer, new Dot(ilForm.X, ilForm.Y));
                        // 设置捕获点
                        this.OnMouseMove(sender, new MouseEventArgs(MouseButtons.None, 1, (int)wpdt.X, (int)wpdt.Y, 120));
                        // Window coordinates are cast to whole pixels here, so the vertex the tool
                        // adds can sit up to one pixel's width in map units away from the typed
                        // point.
                        this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)wpdt.X, (int)wpdt.Y, 120));
                        this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)wpdt.X, (int)wpdt.Y, 120));

                        // 解决输入Bezier线时,精确输入的点和计算输入点为同一点报错的问题
                        // 加入发丝后,删除末尾重复点,再插入精确输入点
                        {
                            System.Collections.Generic.List<Dots3D> dts = null; 
                            NodeType nt = NodeType.NODE_LINE;
                            // The vertex just added is deleted from the last part of the main line
                            // and, at the same index, from each edge, then the exact typed
                            // coordinates are appended; a typed 100.37 thus stays 100.37 instead
                            // of a pixel-rounded value.
                            this.skNode.GetDots(out dts, out nt);
                            //记录最后一个点
                            int i=-1;
                            if (dts != null && dts.Count > 0)
                            {
                                i = dts[dts.Count-1].Count - 1;
                                this.skNode.DeleteDot(i, i);
                                if (this.skNode1 != null)
                                {
                                    this.skNode1.DeleteDot(i, i);
                                }
                                if (this.skNode2 != null)
                                {
                                    this.skNode2.DeleteDot(i, i);
                                }
                            }

                            Dot editDot = new Dot(ilForm.X, ilForm.Y);
                            this.skNode.AppendDot(new Dot3D(editDot.X, editDot.Y, 0));
                            // Both edges are rebuilt as parallels of the whole center line, offset
                            // by minus and plus half of midDistance; with the default 4.0 they sit
                            // 2.0 to either side.
                            Dots srsDot = this.GetNodeDts(this.skNode);
                            if (this.skNode1 != null && srsDot != null)
                            {
                                Dots midDot;
                                RalteTec.GeoMap.EditUtility.GisMath.ParallelLine(srsDot, out midDot, -this.midDistance / 2.0, true);
                                if (midDot != null)
                                {
                                    this.SetNodeDts(this.skNode1, midDot);
                                }
                            }
                            if (this.skNode2 != null && srsDot != null)
                            {
                                Dots midDot;
                                RalteTec.GeoMap.EditUtility.GisMath.ParallelLine(srsDot, out midDot, this.midDistance / 2.0, true);
                                if (midDot != null)
                                {
                                    this.SetNodeDts(this.skNode2, midDot);
                                }
                            }
                        }
                    }
                }
            }
            else if (help.IsHotKey(help.InputEditGroup.Cancel, e))
            {
                //只有发丝没成线才清除数据
                skNode.ClearDots();
                // Cancel empties the drafts and picks but keeps the tool active for a new line.
                this.linkDots.Clear();
                if (this.skNode1 != null) this.skNode1.ClearDots();
                if (this.skNode2 != null) this.skNode2.ClearDots();

                this.dbFirst = new DBLinePointInfo();
                this.dbLast = new DBLinePointInfo();
                this.isFirst = false;
            }
            else if (help.IsHotKey(help.InputEditGroup.Exit, e))
            {

                //只有发丝没成线才清除数据,退出工具
                skNode.ClearDots();
                this.linkDots.Clear();
                if (this.skNode1 != null) this.skNode1.ClearDots();
                if (this.skNode2 != null) this.skNode2.ClearDots();

                this.dbFirst = new DBLinePointInfo();
                this.dbLast = new DBLinePointInfo();
                this.isFirst = false;

                // Exit does the same clearing and then removes this tool from the control.
                this.mapCtrl.SetBasTool(null);
                this.mapCtrl.Cursor = Cursors.Default;
            }
            else if (help.IsHotKey(help.InputEditGroup.AlterParam, e))
            {
                // Opens the default graphic parameter settings for lines.
                SymEditDefGraphParam.ShowGraphParam(this.mapCtrl, GeomType.GEOLINE, true);
            }
            else if (help.IsHotKey(help.InputEditGroup.Finish, e))
            {
                // Finish acts like a right click at the last mouse position.
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, this.ptMove.X, this.ptMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, this.ptMove.X, this.ptMove.Y, 120));
            }
            else if (help.IsHotKey(help.InputEditGroup.Seal, e))
            {
                SealTool(sender);
            }
            else if (help.IsHotKey(help.InputEditGroup.FinishAndQuit, e))
            {
                // Finish-and-quit finishes like Finish and then removes the tool from the control.
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, this.ptMove.X, this.ptMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, this.ptMove.X, this.ptMove.Y, 120));

                this.mapCtrl.SetBasTool(null);
                this.mapCtrl.Cursor = Cursors.Default;
            }

            if (iaTool != null)
            {
                // The tool receives a copy of the key data, even after one of the branches above
                // handled the key.
                result = iaTool.OnKeyDown(sender, new KeyEventArgs(e.KeyData));
            }
            if (skNode != null)
            {
                List<Dots3D> dts = new List<Dots3D>();
                NodeType type = NodeType.NODE_LINE;
                skNode.GetDots(out dts, out type);
                // With no parts left in the draft, the next click counts as the first point again.
                if (dts.Count <= 0)
                {
                    isFirst = false;
                }
            }

            return result;
        }

        /// <summary>
        /// 按键弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Key releases are passed straight to the drawing tool, or reported as 0 when there is
            // none.
            if (iaTool != null)
            {
                return iaTool.OnKeyUp(sender, e);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 鼠标左双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // Double clicks are ignored by this tool; points come only from single clicks.
            return 0;
        }

        /// <summary>
        /// 鼠标按键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The active line layer is looked up on each press for the coordinate conversions that
            // snapping needs.
            int result = 0;
            MapLayer pLayer = GetAcitveLayer(EditLayerType.LINE);

            //是否是右键按下
            isRightButtonDown = (e.Button == MouseButtons.Right);

            if (e.Button == MouseButtons.Left)
            {
                this.mapCtrl.Cursor = Cursors.Cross;
                if (iaTool != null)
                {
                    // 联结线没有捕捉
                    if (linType == LinType.LinkNode)
                    {
                        // In LinkNode mode a click counts only when snapping finds at least one
                        // feature from a point feature class and the snapped point is not linked
                        // yet; any other click is not passed to the tool at all.
                        Map map = mapCtrl.ActiveMap;
                        if (map != null)
                        {
                            // 取捕捉参数
                            SnapDefParam snapParam = new SnapDefParam();
                            mapCtrl.GisEnvironment.GetSnapParam(ref snapParam);

                            Snaptor snap = new Snaptor(map, trans);
                            // The capture radius from the snap settings is used in pixels, with a
                            // floor of 1, so a setting of 0 becomes 1.
                            snap.SnaptorRadius = snapParam.CaptureRadius < 1 ? 1 : snapParam.CaptureRadius;// 像素直接给捕捉
                            snap.AppendSnapType((long)(Snaptor.SnaptorIntersection
                                                | Snaptor.SnaptorNear
                                                | Snaptor.SnaptorMiddle
                                                | Snaptor.SnaptorEnd
                                                | Snaptor.SnaptorHead
                                                | Snaptor.SnaptorVertical
                                                | Snaptor.SnaptorPartEdge
                                                | Snaptor.SnaptorTail));

                            // 转为图上坐标
                            double xmp = 0, ymp = 0;
                            CoordinateTran.WpToMp(trans, pLayer, e.X, e.Y, ref xmp, ref ymp);
                            Dot mpDot = new Dot(xmp, ymp);

                            int type = 0;
                            List<SelectSetItem> rlst = null;
                            snap.StartSnaptor();
                            Dot snapMpDot = snap.Run(mpDot, null, true, out rlst, out type);
                            snap.EndSnaptor();
                            snap.Dispose();
                            // 捕捉成功
                            if (snapMpDot != null && rlst != null && rlst.Count > 0)
                            {
                                // 解决对在图形的端点上捕捉时报错(捕捉的重复点导致造线失败的问题)
                                // 如果捕捉到点图层,先进行判断该点在联结点中是否已经存在，如果不存在，则链接，否则不链接
                                bool bIsLinLyr = false;
                                // The click is accepted when any snapped item comes from a point
                                // feature class.
                                foreach (SelectSetItem ss in rlst)
                                {
                                    RalteTec.GeoDataBase.SFeatureCls sfc = ss.Layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
                                    if (sfc != null && sfc.GeomType == RalteTec.GeoObjects.GeomType.GEOPOINT)
                                    {
                                        bIsLinLyr = true;
                                        break;
                                    }
                                }
                                if (bIsLinLyr && !this.InLinkDots(snapMpDot))
                                {
                                    // The map point is stored for SaveNode, and the click is
                                    // forwarded at the snapped window position so the tool's
                                    // vertex also sits on the point feature.
                                    linkDots.Append(snapMpDot);
                                    // 转为屏幕坐标
                                    snapMpDot = CoordinateTran.Mp2Wp(trans, pLayer, snapMpDot);

                                    //鼠标左键
                                    MouseEventArgs arg = new MouseEventArgs(e.Button, e.Clicks, (int)snapMpDot.X, (int)snapMpDot.Y, e.Delta);
                                    result = iaTool.OnMouseDown(sender, arg);

                                    if (!isFirst)
                                    {
                                        isFirst = true;
                                        ptDown = arg.Location;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Clicks in other modes reach the tool at the raw mouse position; snapping
                        // below only moves ptDown.
                        result = iaTool.OnMouseDown(sender, e);

                        // In Double mode each left click also runs a one-shot nearest-line point
                        // selection in the top editable layer, whose result selTool_Selected
                        // stores in dbFirst or dbLast.
                        if (linType == LinType.Double)
                        {
                            SelectOption option = new SelectOption();
                            option.DataType = SelectDataType.LINE;
                            option.SelMode = SelectMode.NEAREST;
                            option.LayerCtrl = SelectLayerControl.TOP_EDITABLE;
                            option.UnMode = UnionMode.UNION_MODE_NEWSELONLY;
                            SelectTool selTool = new SelectTool
                                (mapCtrl, IATool.SelectType.IATOOL_POINTSELECT, option, SpaQueryMode.SpaQueryDefault, trans);
                            // The handler is attached only for this one selection and removed
                            // again before the select tool is disposed.
                            selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);
                            selTool.Start();
                            selTool.OnMouseDown(sender, e);
                            selTool.OnMouseUp(selTool, e);
                            selTool.Selected -= new SelectTool.SelectHandler(selTool_Selected);
                            selTool.Dispose();
                            // A valid last pick means the click landed on an existing line after
                            // the first point, so the line is finished at once: the left release,
                            // then a synthesized right click. On the first click the pick goes to
                            // dbFirst and dbLast stays empty, so nothing finishes there.
                            if (this.dbLast.Layer != null && this.dbLast.Oid > 0)
                            {
                                this.mapCtrl.EndFlash();
                                this.OnMouseUp(sender, e);
                                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, e.Clicks, e.X, e.Y, e.Delta));
                                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, e.Clicks, e.X, e.Y, e.Delta));
                                return result;
                            }
                        }

                        //检查是否是第一个点,如果是，则进行吸附
                        if (!isFirst)
                        {
                            // The first point is snapped with a wider set of snap types than
                            // LinkNode uses, including scale points, and ptDown falls back to the
                            // raw position when nothing is found.
                            isFirst = true;
                            Map map = mapCtrl.ActiveMap;
                            if (map != null)
                            {
                                // 取捕捉参数
                                SnapDefParam snapParam = new SnapDefParam();
                                mapCtrl.GisEnvironment.GetSnapParam(ref snapParam);

                                Snaptor snap = new Snaptor(map, trans);
                                snap.SnaptorRadius = snapParam.CaptureRadius < 1 ? 1 : snapParam.CaptureRadius;// 像素直接给捕捉
                                snap.AppendSnapType((long)(Snaptor.SnaptorEnd
                                    | Snaptor.SnaptorHead
                                    | Snaptor.SnaptorIntersection
                                    | Snaptor.SnaptorMiddle
                                    | Snaptor.SnaptorNear
                                    | Snaptor.SnaptorPartEdge
                                    | Snaptor.SnaptorScalePnt
                                    | Snaptor.SnaptorTail
                                    | Snaptor.SnaptorVertical));

                                // 转为图上坐标
                                double xmp = 0, ymp = 0;
                                CoordinateTran.WpToMp(trans, pLayer, e.X, e.Y, ref xmp, ref ymp);
                                Dot mpDot = new Dot(xmp, ymp);

                                int type = 0;
                                List<SelectSetItem> rlst = null;
                                snap.StartSnaptor();
                                Dot snapMpDot = snap.Run(mpDot, null, true, out rlst, out type);
                                if (snapMpDot != null && rlst != null && rlst.Count > 0)
                                {
                                    // 转为屏幕坐标
                                    snapMpDot = CoordinateTran.Mp2Wp(trans, pLayer, snapMpDot);
                                    // The snapped map point is turned back into window pixels and
                                    // rounded for ptDown.
                                    ptDown.X = Convert.ToInt32(snapMpDot.X);
                                    ptDown.Y = Convert.ToInt32(snapMpDot.Y);
                                }
                                else
                                {
                                    ptDown = e.Location;
                                }
                                snap.EndSnaptor();
                                snap.Dispose();
                            }
                            else
                            {
                                ptDown = e.Location;
                            }
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                //双线情况下，点击右键，可以提取双线 
                if (iaTool != null)
                {
                    // Ctrl+right-click seals the line. SealTool synthesizes right clicks through
                    // this method while Control may still be held, so bUpdating routes those calls
                    // to the tool instead of sealing again.
                    if ((Control.ModifierKeys == Keys.Control) && !bUpdating)
                    {
                        this.bUpdating = true;
                        // The context-menu request that follows this right click is suppressed
                        // once.
                        this.bAllowMenu = false;
                        SealTool(sender);
                        this.bUpdating = false;
                        return result;
                    }
                    else if (this.SketchList != null)
                    {
                        // Plain right clicks go to the tool only when a sketch list exists.
                        result = iaTool.OnMouseDown(sender, e);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int result = 0;

            // The position is kept for hotkeys before the move is forwarded.
            ptMove = e.Location;
            if (iaTool != null)
            {
                result = iaTool.OnMouseMove(sender, e);
            }

            return result;
        }

        /// <summary>
        /// 鼠标按键弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Releases are passed straight to the drawing tool, or reported as 0 when there is
            // none.
            if (iaTool != null)
            {
                return iaTool.OnMouseUp(sender, e);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 鼠标滚轮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel, pan, rotate and zoom do nothing in this tool and return 0 or false.
            return 0;
        }

        /// <summary>
        /// 平移
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override bool Move(int x, int y)
        {
            return false;
        }

        /// <summary>
        /// 旋转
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
        /// 缩放
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public override bool Zoom(double scale)
        {
            return false;
        }

        public override int SubType
        {
            get
            {
                // Reports the line shape type as its integer value.
                return (int)this.linType;
            }
        }

        /// <summary>
        /// 判断输入的点(像素坐标)是否在边界上,如果是，则计算出视野中心点(用于调用对话框弹出交互)
        /// </summary>
        /// <returns></returns>
        private int InputPointOnEdge(int InX, int InY, ref Point MidPoint)
        {
            // A point counts as on the edge when it is within TOLERANCE pixels of the left or top
            // border or within TOLERANCE + 20 of the right or bottom one; then MidPoint gets the
            // center and 1 is returned. For a client area 0 to 800 wide, X = 20 is on the edge and
            // MidPoint.X becomes 400.
            Rectangle rect = this.mapCtrl.ClientRectangle;

            //left
            if (InX - rect.Left > TOLERANCE && rect.Right - InX > TOLERANCE + 20 &&
                InY - rect.Top > TOLERANCE && rect.Bottom - InY > TOLERANCE + 20)
            {
                return 0;
            }

            //finding vision central point
            MidPoint.X = (rect.Left + rect.Right) / 2;
            MidPoint.Y = (rect.Top + rect.Bottom) / 2;
            return 1;
        }

        /// <summary>
        /// 求捕获半径，进行双线造线时判断重合的条件
        /// </summary>
        /// <returns></returns>
        private double GetRadius()
        {
            // Measures how far 3 pixels reach in map units by converting window points (3, 3) and
            // (0, 0) and taking the X distance; at 0.5 map units per pixel this gives 1.5. It
            // returns 0 when either conversion fails.
            double dis = 0;
            MapLayer layer = GetAcitveLayer(EditLayerType.LINE);
            Point pnt1 = new Point(3, 3);
            Point pnt2 = new Point(0, 0);
            Dot dt1 = CoordinateTran.Wp2Mp(trans, layer, pnt1);
            Dot dt2 = CoordinateTran.Wp2Mp(trans, layer, pnt2);
            if (dt1 != null && dt2 != null)
            {
                dis = Math.Abs(dt1.X - dt2.X);
            }
            return dis;
        }
        #endregion

        #region 双线处理
        /// <summary>
        /// 每次选择的图元信息
        /// </summary>
        internal class DBLinePointInfo
        {
            /// <summary>
            /// A fresh instance has no layer and oid -1, which the double-line checks treat as no
            /// pick.
            /// </summary>
            private bool shift = false;
            private MapLayer layer = null;
            private long oid = -1;
            public DBLinePointInfo()
            {
            }
            public DBLinePointInfo(MapLayer layer, long oid, bool shift)
            {
                this.layer = layer;
                this.oid = oid;
                this.shift = shift;
            }

            /// <summary>
            /// 是否按下Shift键
            /// </summary>
            public bool Shift
            {
                get { return shift; }
                set { shift = value; }
            }

            /// <summary>
            /// 图层
            /// </summary>
            public MapLayer Layer
            {
                get { return layer; }
                set { layer = value; }
            }

            /// <summary>
            /// 对象标识
            /// </summary>
            public long Oid
            {
                get { return oid; }
                set { oid = value; }
            }
        }

        /// <summary>
        /// 选择图元工具消息函数定义
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selTool_Selected(object sender, SelectEventArgs e)
        {
            //点选的情况下才有效
            if (e.SelSet != null)
            {
                // Nothing is stored when the event carries no selection set, so the previous pick
                // stays in place.
                DBLinePointInfo info = new DBLinePointInfo();
                if (linType == LinType.Double)
                {
                    if (!isFirst)
                    {
                        // The empty instance is stored before it is filled; since it is a class,
                        // the fields set below show up in dbFirst or dbLast.
                        dbFirst = info;
                    }
                    else
                    {
                        dbLast = info;
                    }
                }
                // Shift held at pick time marks the picked line to be split and deleted when the
                // double line is saved.
                info.Shift = ((Control.ModifierKeys & Keys.Shift) != 0);
                List<SelectSetItem> itemLst = e.SelSet.Get();
                if (itemLst != null && itemLst.Count > 0)
                {
                    this.mapCtrl.EndFlash();
                    int count = CommMethods.GetSelectCount(e.SelSet);
                    // When a point click hits several features, SingleSelect settles on one; a
                    // multi-feature selection that is not a point click fills nothing.
                    if (e.IsPoint && count > 1)
                    {
                        MapLayer IDLayer;
                        long selID = -1;
                        if (CommMethods.SingleSelect(e.SelSet, this.mapCtrl, true, out IDLayer, out selID))
                        {
                            info.Layer = IDLayer;
                            info.Oid = selID;
                        }
                    }
                    // With exactly one hit, its layer and first id become the pick.
                    if (count == 1)
                    {
                        List<SelectSetItem> slist = e.SelSet.Get();
                        if (slist != null && slist.Count > 0)
                        {
                            SelectSetItem item = slist[0];
                            if (item != null)
                            {
                                info.Layer = item.Layer;
                                List<long> lst = item.IDList;
                                if (lst != null && lst.Count > 0)
                                {
                                    info.Oid = lst[0];
                                }
                            }
                        }
                    }
                    // The selection flash stops while the pick is handled and is then resumed.
                    this.mapCtrl.FlashSelectSet();
                }
            }
        }

        /// <summary>
        /// 造双线处理
        /// </summary>
        private void ProcessDBLine(SketchNode skLNode, SketchNode skRNode, SketchNode skMNode,
            out SketchNode skSLNode, out SketchNode skSRNode, out SketchNode skELNode,out SketchNode skERNode)
        {
            // Works on the discretized, layer-coordinate copies from SaveNode. The start of the
            // edges is trimmed onto the first picked line and the end onto the last one, and a
            // picked line is cut only when Shift was held at its pick.
            skSLNode = null;
            skSRNode = null;
            skELNode = null;
            skERNode = null;
            // The first pick is tested against the first segment of each edge.
            if (dbFirst.Layer != null && dbFirst.Oid > 0)
            {
                Dot dt1 = null;
                Dot dt2 = null;
                int i1 = -1;
                int i2 = -1;
                //处理第一条线
                Dots ldts = GetLineDts(dbFirst.Layer, dbFirst.Oid);
                //condition: insert and shift
                if (ProcessLine(skLNode, skRNode, skMNode, ldts, true,
                    out dt1, out i1, out dt2, out i2))
                {
                    // Without Shift the edges are still trimmed onto the line, but the line stays
                    // whole.
                    if (dbFirst.Shift)
                    {
                        if (SplitLine(ldts, dt1, i1, dt2, i2, out skSLNode, out skSRNode))
                        {
                            // The original line is deleted only when the split produced a piece;
                            // the pieces are saved with the draft because they live in the same
                            // sketch list.
                            DeleteOid(dbFirst.Layer, dbFirst.Oid);
                        }
                    }
                }
            }
            // The last pick is tested against the last segment of each edge; its pieces go to the
            // end outputs.
            if (dbLast.Layer != null && dbLast.Oid > 0)
            {
                Dot dt1 = null;
                Dot dt2 = null;
                int i1 = -1;
                int i2 = -1;
                //处理第二条线
                Dots ldts = GetLineDts(dbLast.Layer, dbLast.Oid);
                //condition: insert and shift
                if (ProcessLine(skLNode, skRNode, skMNode, ldts, false,
                    out dt1, out i1, out dt2, out i2))
                {
                    if (dbLast.Shift)
                    {
                        if (SplitLine(ldts, dt1, i1, dt2, i2, out skELNode, out skERNode))
                        {
                            DeleteOid(dbLast.Layer, dbLast.Oid);
                        }
                    }
                }
            }
            //同一图元处理，针对由于捕获半径原因没断开，需再进行一次断开算法
            if (InOneLine() && skSLNode != null && skSRNode != null)
            {
                // When both picks name the same feature, the first split may have left the end
                // crossing inside one piece, so the piece that the center line's end lies on is
                // split again, provided both picks used Shift.
                Dot dt1 = null;
                Dot dt2 = null;
                int i1 = -1;
                int i2 = -1;
                SketchNode skNode;
                //断开所选图元的两条边界线
                if (HitLine(skLNode, skRNode, skMNode, skSLNode, skSRNode, out skNode))
                {
                    // The piece hit is cut with the end segments of the edges, and its pieces
                    // replace the end outputs.
                    Dots ldts = GetNodeDts(skNode);
                    if (ProcessLine(skLNode, skRNode, skMNode, ldts, false,
                        out dt1, out i1, out dt2, out i2))
                    {
                        if (dbFirst.Shift && dbLast.Shift)
                        {
                            if (SplitLine(ldts, dt1, i1, dt2, i2, out skELNode, out skERNode))
                            {
                                // The piece that was cut again is emptied so it is not saved next
                                // to its own parts.
                                skNode.ClearDots();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 双线和中线是否穿过待编辑线段中间
        /// </summary>
        /// <param name="skLNode"></param>
        /// <param name="skRNode"></param>
        /// <param name="skMNode"></param>
        /// <param name="skSLNode"></param>
        /// <param name="skSRNode"></param>
        /// <param name="skTNode"></param>
        /// <returns></returns>
        private bool HitLine(SketchNode skLNode, SketchNode skRNode, SketchNode skMNode, SketchNode skSLNode,
            SketchNode skSRNode,out SketchNode skTNode)
        {
            // Tests the end of the center line against both pieces of the split line within
            // GetRadius, left piece first, and returns the first piece hit.
            skTNode = null;
            bool bHit = false;
            if (skSLNode != null && skSRNode != null)
            {
                Dots ldts = GetNodeDts(skMNode);
                if (ldts != null)
                {
                    Dot pt = null;
                    // The last dot of the center line is used when it has at least two dots;
                    // otherwise the midpoint of the edges' last dots stands in, so ends (10, 0)
                    // and (10, 4) give (10, 2).
                    if (ldts.Count > 1)
                    {
                        pt = ldts.GetItem(ldts.Count - 1);
                    }
                    else
                    {
                        Dots ldt = GetNodeDts(skLNode);
                        Dots rdt = GetNodeDts(skRNode);
                        if (ldt != null && rdt != null && ldt.Count > 1 && rdt.Count > 1)
                        {
                            Dot lpt = ldt.GetItem(ldt.Count - 1);
                            Dot rpt = rdt.GetItem(rdt.Count - 1);
                            if (lpt != null && rpt != null)
                            {
                                pt = new Dot((lpt.X + rpt.X) / 2, (lpt.Y + rpt.Y) / 2);
                            }
                        }
                    }
                    if (pt != null)
                    {
                        // The tolerance is the map length of 3 pixels at the current view.
                        double radius = GetRadius();
                        Dots dts = GetNodeDts(skSLNode);
                        if (PntOnLine(dts, pt, radius))
                        {
                            skTNode = skSLNode;
                            bHit = true;
                        }
                        if (skTNode == null)
                        {
                            dts = GetNodeDts(skSRNode);
                            if (PntOnLine(dts, pt, radius))
                            {
                                skTNode = skSRNode;
                                bHit = true;
                            }
                        }
                    }
                }
            }
            return bHit;
        }

        /// <summary>
        /// 点是否在线上（在一定范围内）
        /// </summary>
        /// <param name="dts"></param>
        /// <param name="dt"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private bool PntOnLine(Dots dts, Dot dt,double radius)
        {
            // Returns true as soon as any consecutive pair of dots forms a segment within radius
            // of the dot; fewer than two dots, or a null argument, gives false.
            bool b = false;
            if (dts != null && dt != null && dts.Count > 1)
            {
                for (int i = 0; i < dts.Count - 1; i++)
                {
                    Dot dt0 = dts.GetItem(i);
                    Dot dt1 = dts.GetItem(i + 1);
                    if (RalteTec.GeoMap.EditUtility.GisMath.IsPntOnSegment
                            (dt, dt0, dt1, radius))
                    {
                        b = true;
                        break;
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// 将二维数据Dots转为3维Dots3D
        /// </summary>
        /// <param name="dts"></param>
        /// <returns></returns>
        private Dots3D Dt2To3(Dots dts)
        {
            // Copies the 2D dots into a new 3D list with Z = 0, dropping null dots; a null input
            // returns null.
            Dots3D dts3 = null;
            if (dts != null)
            {
                dts3 = new Dots3D();
                int count = dts.Count;
                for (int i = 0; i < count; i++)
                {
                    Dot dt = dts.GetItem(i);
                    if (dt != null)
                    {
                        dts3.Append(new Dot3D(dt.X, dt.Y, 0));
                    }
                }
            }
            return dts3;
        }

        /// <summary>
        /// 删除要素
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        private void DeleteOid(MapLayer layer, long oid)
        {
            // The deletion goes through the control's edit history, so it lands in the history
            // step SaveNode has open.
            if (layer != null && oid > 0)
            {
                SelectSet selSet = new SelectSet();
                List<long> lstOids = new List<long>();
                lstOids.Add(oid);
                selSet.Append(layer, lstOids);
                DataEditOper op = new DataEditOper(selSet, this.mapCtrl.EditHistory);
                if (op.Delete())
                {
                    selSet.Clear();
                }
            }
        }

        /// <summary>
        /// 确保选择的是同一图元
        /// </summary>
        /// <returns></returns>
        private bool InOneLine()
        {
            // True only when both picks are valid and name the same oid in layers with the same
            // handle.
            bool b = false;
            if (dbFirst.Layer != null && dbLast.Layer != null &&
                dbFirst.Layer.Handle == dbLast.Layer.Handle &&
                dbFirst.Oid == dbLast.Oid &&
                dbFirst.Oid > 0)
            {
                b = true;
            }
            return b;
        }

        /// <summary>
        /// 通过图元获取图元点串
        /// </summary>
        private Dots GetLineDts(MapLayer layer, long oid)
        {
            // Returns the feature's 2D dots, or an empty list when the layer, feature class, oid
            // or line geometry is missing, so callers never get null.
            Dots dts = new Dots();
            if (layer != null && oid > 0)
            {
                SFeatureCls fc = layer.GetData() as SFeatureCls;
                if (fc != null)
                {
                    IGeoLine geoLine = fc.GetGeometry(oid) as IGeoLine;
                    if (geoLine != null)
                    {
                        Dots ldts = geoLine.Get2Dots();
                        if (ldts != null)
                        {
                            dts = ldts;
                        }
                    }
                }
            }
            return dts;
        }

        /// <summary>
        /// 获取节点的图形位置信息
        /// </summary>
        /// <param name="skNode"></param>
        /// <returns></returns>
        private Dots GetNodeDts(SketchNode skNode)
        {
            // Returns the first part of the node's dots, or an empty list when the node is null or
            // holds nothing.
            Dots dts = new Dots();
            if (skNode != null)
            {
                List<Dots> dtsLst = new List<Dots>();
                NodeType nt = NodeType.NODE_LINE;
                if (skNode.GetDots(out dtsLst, out nt) && dtsLst != null && dtsLst.Count > 0)
                {
                    dts = dtsLst[0];
                }
            }
            return dts;
        }

        /// <summary>
        /// 保存节点的图形位置信息
        /// </summary>
        /// <param name="skNode"></param>
        /// <param name="dts"></param>
        private bool SetNodeDts(SketchNode skNode, Dots dts)
        {
            // Replaces all dots of the node with the given list as one part; a null dot becomes
            // (0, 0, 0), so the count is kept.
            bool b = false;
            if (skNode != null && dts != null)
            {
                skNode.ClearDots();
                Dots3D dts3 = new Dots3D();
                int count = dts.Count;
                for (int i = 0; i < count; i++)
                {
                    Dot dt = dts.GetItem(i);
                    Dot3D dt3 = new Dot3D();
                    dt3.X = 0;
                    dt3.Y = 0;
                    dt3.Z = 0;
                    if (dt != null)
                    {
                        dt3.X = dt.X;
                        dt3.Y = dt.Y;
                    }
                    dts3.Append(dt3);
                }
                skNode.AppendDots(dts3);
                b = true;
            }
            return b;
        }

        /// <summary>
        /// 发现交点
        /// </summary>
        private bool FindCross(Dots dbDts, Dots dts, bool bFirst,out Dot dtCross,out int dtIndex)
        {
            // Needs at least two dots in dbDts. The end segment of the draft edge is intersected
            // with the picked line, and on success the draft's outer dot is moved onto the
            // crossing in place.
            dtCross = null;
            dtIndex = -1;
            bool b = false;
            Dot dbStart;
            Dot dbEnd;
            // For the start, the segment runs from the second dot to the first, so the first dot
            // is the outer end; for the end, from the next-to-last to the last dot.
            if (bFirst)
            {
                dbEnd = dbDts.GetItem(0);
                dbStart = dbDts.GetItem(1);
            }
            else
            {
                dbEnd = dbDts.GetItem(dbDts.Count - 1);
                dbStart = dbDts.GetItem(dbDts.Count - 2);
            }
            if (GetCrossDot(dts, dbStart, dbEnd, out dtCross, out dtIndex))
            {
                if (dtCross != null)
                {
                    if (bFirst)
                    {
                        // The list passed in is changed directly, and ProcessLine writes it back
                        // to the node.
                        dbDts.SetItem(0, dtCross);
                    }
                    else
                    {
                        dbDts.SetItem(dbDts.Count - 1, dtCross);
                    }
                    b = true;
                }
            }
            return b;
        }

        /// <summary>
        /// 获取交点
        /// </summary>
        private bool GetCrossDot(Dots dts, Dot dbStart, Dot dbEnd, out Dot dtCross, out int dtIndex)
        {
            // Intersects the draft segment with every segment of the picked line and records each
            // crossing with the index of the crossed segment. With several crossings, the one on
            // the segment nearest the draft's outer end wins.
            dtCross = null;
            dtIndex = -1;
            bool b = false;
            if (dts != null && dbStart != null && dbEnd != null)
            {
                List<DotIndex> lst = new List<DotIndex>();
                Dot dt1;
                Dot dt2;
                for (int i = 0, count = dts.Count; i < count - 1; i++)
                {
                    dt1 = dts.GetItem(i);
                    dt2 = dts.GetItem(i + 1);
                    // A positive result from the intersection routine together with a non-null
                    // point counts as a crossing.
                    if (GisMath.CalTwoSegmentIntersectionFromDots2(dt1, dt2, dbStart, dbEnd, out dtCross)  > 0)
                    {
                        if (dtCross != null)
                        {
                            b = true;
                            DotIndex di = new DotIndex();
                            di.dt = dtCross;
                            di.index = i;
                            lst.Add(di);
                        }
                    }
                }
                if (lst.Count == 1)
                {
                    dtCross = lst[0].dt;
                    dtIndex = lst[0].index;
                }
                else if (lst.Count > 1)
                {
                    // For example crossings on segments 2 and 5, with the outer end 4.0 from
                    // segment 2 and 0.3 from segment 5, choose segment 5.
                    double mindis = Double.MaxValue;
                    for (int i = 0; i < lst.Count; i++)
                    {
                        dt1 = dts.GetItem(lst[i].index);
                        dt2 = dts.GetItem(lst[i].index + 1);
                        double dis = GisMath.DisOfPt2Segment(dt1.X, dt1.Y, dt2.X, dt2.Y, dbEnd.X, dbEnd.Y);
                        if (dis < mindis)
                        {
                            mindis = dis;
                            dtCross = lst[i].dt;
                            dtIndex = lst[i].index;
                        }
                    }
                }
            }
            // Success needs both a point and a segment index, so an empty crossing list returns
            // false.
            if (dtCross != null && dtIndex >= 0)
            {
                b = true;
            }
            return b;
        }

        /// <summary>
        /// Pairs a crossing point with the index of the picked-line segment it lies on, where the
        /// index is that segment's first dot.
        /// </summary>
        private struct DotIndex
        {
            public Dot dt;
            public int index;
        }
        /// <summary>
        /// 处理线
        /// </summary>
        private bool ProcessLine(SketchNode skLNode, SketchNode skRNode, SketchNode skMNode,
            Dots dts, bool bFirst,
            out Dot lDtCross, out int lIndex, out Dot rDtCross, out int rIndex)
        {
            // Trims the first or last dots of both edges onto the picked line and returns true
            // only when both cross; the crossing points and segment indexes come back for
            // SplitLine.
            bool b = false;

            Dots ldbDts = GetNodeDts(skLNode);
            Dots rdbDts = GetNodeDts(skRNode);
            Dots mdbDts = GetNodeDts(skMNode);

            lDtCross = null;
            rDtCross = null;
            lIndex = -1;
            rIndex = -1;
            // The right edge is tried only after the left edge crossed; when the left fails, the
            // right stays unchanged and the method returns false.
            if (FindCross(ldbDts, dts, bFirst,out lDtCross,out lIndex) &&
                FindCross(rdbDts, dts, bFirst,out rDtCross,out rIndex))
            {
                if (lDtCross != null && rDtCross != null && lIndex >= 0 && rIndex >= 0)
                {
                    b = true;
                }
            }
            Dot dt3 = null;
            int index = -1;
            // The middle line is moved to its crossing when it has one. Its result does not affect
            // the return value. Without a middle line input its node holds no dots.
            if (mdbDts.Count > 1)
                FindCross(mdbDts, dts, bFirst, out dt3, out index);

            // All three nodes are rewritten, each as a single part, whether or not a crossing was
            // found.
            SetNodeDts(skLNode, ldbDts);
            SetNodeDts(skRNode, rdbDts);
            SetNodeDts(skMNode, mdbDts);
            return b;
        }

        /// <summary>
        /// 线分割
        /// </summary>
        private bool SplitLine(Dots dts, Dot lDtCross, int lIndex, Dot rDtCross, int rIndex, out SketchNode skNLNode, out SketchNode skNRNode)
        {
            // Cuts the picked line at the two crossings and drops the stretch between them, which
            // is where the double line meets it. The three cases below cover the left crossing
            // after, on, or before the right one along the line.
            bool b = false;
            skNLNode = null;
            skNRNode = null;
            if (dts != null && lDtCross != null && rDtCross != null && lIndex >= 0 && rIndex >= 0)
            {
                // With the left crossing on a later segment, for dots A0 to A4, rIndex 1 and
                // lIndex 3, the right piece is A0, A1, right crossing and the left piece is left
                // crossing, A4; A2 and A3 are dropped.
                if (lIndex > rIndex)
                {
                    Dots3D dts3 = new Dots3D();
                    dts3.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                    int count1 = dts.Count;
                    for (int i1 = lIndex + 1; i1 < count1; i1++)
                    {
                        Dot dt = dts.GetItem(i1);
                        if (dt != null)
                        {
                            dts3.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }
                    if (dts3.Count > 0)
                    {
                        skNLNode = base.SketchList.CreateNode(NodeType.NODE_LINE);
                        skNLNode.AppendDots(dts3);
                    }

                    Dots3D dts4 = new Dots3D();
                    for (int i1 = 0; i1 <= rIndex; i1++)
                    {
                        Dot dt = dts.GetItem(i1);
                        if (dt != null)
                        {
                            dts4.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }
                    dts4.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                    if (dts4.Count > 0)
                    {
                        skNRNode = base.SketchList.CreateNode(NodeType.NODE_LINE);
                        skNRNode.AppendDots(dts4);
                    }
                }
                else if (lIndex == rIndex)
                {
                    // Both crossings lie on the same segment, whose start dot dtIndex decides
                    // which crossing is nearer the line start: the first piece ends at the nearer
                    // crossing and the second starts at the farther one.
                    int count1 = dts.Count;
                    Dots3D dts3 = new Dots3D();
                    Dots3D dts4 = new Dots3D();
                    Dot dtIndex = dts.GetItem(lIndex);
                    for (int i1 = 0; i1 <= lIndex; i1++)
                    {
                        Dot dt = dts.GetItem(i1);
                        if (dt != null)
                        {
                            dts3.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }
                    // Segment start (0, 0) with the left crossing at (6, 0) and the right at (4,
                    // 0): 6 >= 0 sends (4, 0) to the first piece and (6, 0) to the second.
                    if (lDtCross.X > rDtCross.X)
                    {
                        if (lDtCross.X >= dtIndex.X)
                        {
                            dts3.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            dts4.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                        }
                        else
                        {
                            dts3.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            dts4.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                        }
                    }
                    else if (lDtCross.X == rDtCross.X)
                    {
                        // With equal X the Y values are compared against the segment start in the
                        // same way.
                        if (lDtCross.Y >= rDtCross.Y)
                        {
                            if (lDtCross.Y >= dtIndex.Y)
                            {
                                dts3.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                                dts4.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            }
                            else
                            {
                                dts3.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                                dts4.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            }
                        }
                        else
                        {
                            if (rDtCross.Y >= dtIndex.Y)
                            {
                                dts3.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                                dts4.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            }
                            else
                            {
                                dts3.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                                dts4.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            }
                        }
                    }
                    else
                    {
                        // Here the left crossing has the smaller X, so the roles in the comparison
                        // swap.
                        if (rDtCross.X >= dtIndex.X)
                        {
                            dts3.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            dts4.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                        }
                        else
                        {
                            dts3.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            dts4.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                        }
                    }
                    // The second piece goes on with every dot after the shared segment.
                    for (int i1 = rIndex + 1; i1 < count1; i1++)
                    {
                        Dot dt = dts.GetItem(i1);
                        if (dt != null)
                        {
                            dts4.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }
                    if (dts3.Count > 0)
                    {
                        skNLNode = base.SketchList.CreateNode(NodeType.NODE_LINE);
                        skNLNode.AppendDots(dts3);
                    }
                    if (dts4.Count > 0)
                    {
                        skNRNode = base.SketchList.CreateNode(NodeType.NODE_LINE);
                        skNRNode.AppendDots(dts4);
                    }
                }
                else
                {
                    // With the left crossing on an earlier segment, for lIndex 0 and rIndex 2 on
                    // A0 to A3, the left piece is A0, left crossing and the right piece is right
                    // crossing, A3.
                    Dots3D dts3 = new Dots3D();
                    for (int i1 = 0; i1 <= lIndex; i1++)
                    {
                        Dot dt = dts.GetItem(i1);
                        if (dt != null)
                        {
                            dts3.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }
                    dts3.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                    if (dts3.Count > 0)
                    {
                        skNLNode = base.SketchList.CreateNode(NodeType.NODE_LINE);
                        skNLNode.AppendDots(dts3);
                    }

                    Dots3D dts4 = new Dots3D();
                    dts4.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                    int count1 = dts.Count;
                    for (int i1 = rIndex + 1; i1 < count1; i1++)
                    {
                        Dot dt = dts.GetItem(i1);
                        if (dt != null)
                        {
                            dts4.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }
                    if (dts4.Count > 0)
                    {
                        skNRNode = base.SketchList.CreateNode(NodeType.NODE_LINE);
                        skNRNode.AppendDots(dts4);
                    }
                }
            }
            // True when at least one piece was created; invalid input creates none.
            if (skNLNode != null || skNRNode != null)
            {
                b = true;
            }
            return b;
        }

        #endregion
    }
}
