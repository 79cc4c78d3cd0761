/*
 * Lets the user sketch a new line feature in one of several shapes and saves it into the active
 * map's line edit layer. The constructor hooks the tool's activation events. Activation builds,
 * through CreateIATool, one interactive sub-tool (iaTool) and its sketch nodes for the chosen
 * LinType, and mouse and key events are then passed on to that sub-tool. When the sub-tool raises
 * Finish, SaveNode turns the sketch into polylines and, for double lines, trims and may split the
 * existing lines picked at each end. It then converts coordinates, saves everything as one
 * edit-history step and resets the sketch state. The sketch nodes, the collected link dots, the
 * two end picks and the bFirst flag are shared by all these paths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoDataBase;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Date:20090612
    /// 用于引入线文件，主要用于处理引入什么线以及如何处理线
    /// </summary>
    public class GDInputLin : SketchTool
    {
        /// <summary>
        /// 双线状态时左、右侧点的情况
        /// </summary>
        internal class DBLinePointInfo
        {
            /// <summary>
            /// Dateo:20091020
            /// 是否打断
            /// </summary>
            private bool shift;
            /// <summary>
            /// Layer and oid name the existing line feature picked at one end of a double line by
            /// selTool_Selected. ProcessDBLine only uses a record whose Layer is non-null and whose
            /// Oid is greater than zero, so a freshly constructed instance means nothing was
            /// picked.
            /// </summary>
            private RalteTec.GeoMap.MapLayer layer;
            private long oid;
            /// <summary>
            /// Dateo:20091020
            /// 无参构造函数
            /// </summary>
            public DBLinePointInfo()
            {
            }
            /// <summary>
            /// Dateo:20091020
            /// 构造函数
            /// </summary>
            /// <param name="layer">图层对象</param>
            /// <param name="oid">要素ID</param>
            /// <param name="shift">是否打断</param>
            public DBLinePointInfo(RalteTec.GeoMap.MapLayer layer, long oid, bool shift)
            {
                this.layer = layer;
                this.oid = oid;
                this.shift = shift;
            }
            /// <summary>
            /// Date:20091020
            /// 是否打断
            /// </summary>
            public bool Shift
            {
                get
                {
                    return shift;
                }
                set
                {
                    shift = value;
                }
            }
            /// <summary>
            /// Date:20091020
            /// 图层对象
            /// </summary>
            public RalteTec.GeoMap.MapLayer Layer
            {
                get
                {
                    return layer;
                }
                set
                {
                    layer = value;
                }
            }
            /// <summary>
            /// Date:20091020
            /// 要素ID
            /// </summary>
            public long Oid
            {
                get
                {
                    return oid;
                }
                set
                {
                    oid = value;
                }
            }
        }
        /// <summary>
        /// The control supplies the active map, the GIS environment settings, the edit history and
        /// the cursor; most handlers use it without checking for null.
        /// </summary>
        MapControl mapCtrl;
        /// <summary>
        /// Converts between window pixels and map coordinates; handed to every sub-tool, snaptor
        /// and coordinate conversion in this class.
        /// </summary>
        RalteTec.GeoMap.Transformation trans;
        /// <summary>
        /// The interactive sub-tool built for the current line mode; mouse, key, context-menu and
        /// refresh events are passed to it, and its Finish event triggers SaveNode.
        /// </summary>
        IABasTool iaTool = null;
        /// <summary>
        /// Last mouse position in window pixels, updated on every OnMouseMove. The accurate-input
        /// dialogs are prefilled from it, and the Finish hotkeys send their simulated right click
        /// there.
        /// </summary>
        private Point ptMove = new Point();
        /// <summary>
        /// Window location of the first accepted left click of the current sketch, recorded when
        /// bFirst changes from false to true.
        /// </summary>
        private Point ptDown = new Point();
        /// <summary>
        /// When true, SaveNode opens the attribute form for the features it has just saved.
        /// </summary>
        private bool bEditProperty = false;

        //极角:绘制的极角时，要相互进行转换
        private bool bAngle = false;
        /// <summary>
        /// Together with bAngle this is pushed to every existing sketch node by SetAngle.
        /// </summary>
        private double dAngle = 0.0; //记录绘制时的角度;

        /// <summary>
        /// Set on every OnMouseDown: true for a right-button press, false for any other button.
        /// </summary>
        bool bRightButtonDown = false;

        //是否是第一次落点
        private bool bFirst = false;
        //要编辑的骨架结点
        private RalteTec.GeoMap.SketchNode skNode = null;
        //双线的左侧结点
        private RalteTec.GeoMap.SketchNode skNode1 = null;
        //双线的右侧结点
        private RalteTec.GeoMap.SketchNode skNode2 = null;
        /// <summary>
        /// Date:20091020
        /// 双线时是否加中间线
        /// </summary>
        private bool bMidLine = false;
        /// <summary>
        /// Date:20091020
        /// 双线左侧结点
        /// </summary>
        private DBLinePointInfo dbFirst = new DBLinePointInfo();
        /// <summary>
        /// Date:20091020
        /// 双线右侧结点
        /// </summary>
        private DBLinePointInfo dbLast = new DBLinePointInfo();
        /// <summary>
        /// Date:20091020
        /// 判断点在边界上的精度
        /// </summary>
        private int TOLERANCE = 30;
        /// <summary>
        /// DATE：20091019
        /// 双线的中线距离
        /// </summary>
        private double midDistance = 4.0;
        /// <summary>
        /// 线模式
        /// </summary>
        private LinType linType;
        /// <summary>
        /// Date:20091020
        /// 复制线时用于Link的节点
        /// </summary>
        GeoObjects.Geometry.Dots linkDots = new GeoObjects.Geometry.Dots();
        /// <summary>
        /// DATE:20090612
        /// 初始化IA画线工具
        /// </summary>
        /// <param name="control">mapControl</param>
        /// <param name="trans">坐标变换对象</param>
        /// <param name="linType">线模式</param>
        public GDInputLin(MapControl control, Transformation trans, LinType linType)
            : base(control)
        {
            mapCtrl = control;
            this.trans = trans;
            // A null transformation falls back to the control's own. If the control is null too,
            // trans stays null and ConvertCoord later leaves the nodes untouched.
            if (this.trans == null)
            {
                if (mapCtrl != null)
                {
                    this.trans = mapCtrl.Transformation;
                }
            }
            this.linType = linType;
            // Active builds or resumes the sub-tool, Unactive pauses it, Cancel throws the sketch
            // nodes away, and PostRefresh lets the sub-tool redraw its overlay after the map
            // repaints.
            this.Active += new ToolEventHandler(InputLin_Active);
            this.Unactive += new ToolEventHandler(InputLin_Unactive);
            this.Cancel += new ToolEventHandler(InputLin_Cancel);
            this.PreRefresh += new ToolEventHandler(InputLin_PreRefresh);
            this.PostRefresh += new ToolEventHandler(InputLin_PostRefresh);

        }
        /// <summary>
        /// Date:20090612
        /// 设置极角绘制模式
        /// </summary>
        /// <param name="bAngle">极角绘制标志</param>
        /// <param name="dAngle">极角</param>
        public void SetAngle(bool bAngle, double dAngle)
        {
            this.bAngle = bAngle;
            this.dAngle = dAngle;
            // Only nodes that already exist receive the settings. CreateIATool does not call this,
            // so nodes built later get the angle state when SaveNode calls SetAngle again.
            if (skNode != null)
            {
                skNode.SetDaoAngleState(this.bAngle);
                skNode.SetDaoAngleRadius(this.dAngle);
            }
            if (skNode1 != null)
            {
                skNode1.SetDaoAngleState(this.bAngle);
                skNode1.SetDaoAngleRadius(this.dAngle);
            }
            if (skNode2 != null)
            {
                skNode2.SetDaoAngleState(this.bAngle);
                skNode2.SetDaoAngleRadius(this.dAngle);
            }
        }
        /// <summary>
        /// Date:20091127
        /// 设置属性编辑选项
        /// </summary>
        /// <param name="editProperty">属性编辑</param>
        public void SetEditProperty(bool editProperty)
        {
            bEditProperty = editProperty;
        }
        /// <summary>
        /// Date：20090615
        /// 设置对象线层的地物类
        /// </summary>
        /// <param name="gInfo">地物类对象</param>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            if (gInfo != null)
            {
                // The current default info and record are read first. Only gInfo is then written
                // back, paired with the existing record, so the default attribute record is kept.
                // A null gInfo leaves the defaults unchanged.
                LinInfo pLinInfo = new LinInfo();
                Record pRecord = new Record();
                GeomInfo pGeomInfo = pLinInfo as GeomInfo;
                mapCtrl.GisEnvironment.GetDefObjInfo(ref pGeomInfo, ref pRecord);

                mapCtrl.GisEnvironment.SetDefObjInfo(gInfo, pRecord);
            }
        }
        /// <summary>
        /// Date:20091020
        /// 设置双线边参数
        /// </summary>
        /// <param name="distance">中线距离</param>
        /// <param name="bMidLine">增加中线标识</param>
        public void SetDBLineParams(double distance, bool bMidLine)
        {
            // Both values are copied into IADoubleLine when CreateIATool builds it, so a change
            // here reaches the running sub-tool only after it is rebuilt (ClearDraft, or Cancel
            // followed by Active). Accurate input reads midDistance directly each time.
            this.midDistance = distance;
            this.bMidLine = bMidLine;
        }
        /// <summary>
        /// Date:20090601
        /// 创建IA工具
        /// </summary>
        private void CreateIATool()
        {
            // The early return stops a second set of nodes being built over a live sketch. Cancel
            // and ClearDraft set skNode to null before a rebuild so this guard lets them through.
            if (skNode != null)
            {
                return;
            }
            // Any previous sub-tool is disposed before a new one replaces it.
            if (iaTool != null)
            {
                iaTool.Dispose();
                iaTool = null;
            }
            // The edit parameters are read once here. Their ReduceRate feeds the smooth-line
            // sub-tool and every sketch node created below.
            NodeType nodeType = NodeType.NODE_LINES;
            EditDefParam editDefParam = new EditDefParam();
            mapCtrl.GisEnvironment.GetEditParam(ref editDefParam);
            //根据类型创建相应线的骨架结点
            switch (linType)
            {
                case LinType.Rectangle:
                    //矩形
                    nodeType = NodeType.NODE_RECTANGLE;
                    // When SketchList is null the node stays null and the sub-tool receives a null
                    // node; the reduce-rate steps below then skip it.
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IARect(mapCtrl, skNode, false, true, this.trans, SketchList, true);
                    break;
                case LinType.CircleCenter:
                    //圆心圆
                    nodeType = NodeType.NODE_CIRCLE;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IACircle(mapCtrl, skNode, false, true, this.trans, SketchList, true);
                    break;
                case LinType.Bezier:
                    //平滑线
                    nodeType = NodeType.NODE_LINES;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IASmoothLine(mapCtrl, skNode, true, editDefParam.ReduceRate, this.trans, SketchList, true);
                    break;
                // Free lines and link lines share IALine. Starting either mode also gives linkDots
                // a fresh empty collection, so points snapped in an earlier sketch are dropped.
                case LinType.Random:
                case LinType.LinkNode:
                    linkDots = new RalteTec.GeoObjects.Geometry.Dots();
                    nodeType = NodeType.NODE_LINES;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IALine(mapCtrl, skNode, true, this.trans, SketchList, true);
                    break;
                case LinType.ArcCenter:
                    nodeType = NodeType.NODE_ARC;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IAArc(mapCtrl, skNode, true, this.trans, SketchList, true);
                    break;
                case LinType.Ellipse:
                    nodeType = NodeType.NODE_ELLIPSE;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IAEllipse(mapCtrl, skNode, false, true, this.trans, SketchList, true);
                    break;
                case LinType.Paralle:
                    nodeType = NodeType.NODE_LINES;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IAParallelogram(mapCtrl, skNode, false, true, this.trans, SketchList, true);
                    break;
                case LinType.ArcThreePnt:
                    nodeType = NodeType.NODE_ARC3;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IAThreeDotArc(mapCtrl, skNode, true, this.trans, SketchList, true);
                    break;
                case LinType.InscribedCircle:
                    nodeType = NodeType.NODE_CIRCLE3;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IAThreeDotCircleIn(mapCtrl, skNode, true, true, this.trans, SketchList, true);
                    break;
                case LinType.CircumCircle:
                    nodeType = NodeType.NODE_CIRCLE4;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IAThreeDotCircleOut(mapCtrl, skNode, true, true, this.trans, SketchList, true);
                    break;
                case LinType.VerLine:
                    nodeType = NodeType.NODE_LINES;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IAVerticalLine(mapCtrl, skNode, true, this.trans, SketchList, true);
                    break;
                case LinType.VertRectangle:
                    nodeType = NodeType.NODE_LINES;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IAVerticIntsectRect(mapCtrl, skNode, true, this.trans, SketchList, true);
                    break;
                // Double lines need three nodes: skNode for the centre line and skNode1 and
                // skNode2 for the two sides. All three, plus the current midDistance and bMidLine,
                // are handed to IADoubleLine.
                case LinType.Double:
                    nodeType = NodeType.NODE_LINES;
                    skNode = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    skNode1 = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    skNode2 = SketchList == null ? null : SketchList.CreateNode(nodeType);
                    //创建交互工具
                    iaTool = new IADoubleLine(mapCtrl, skNode, skNode1, skNode2, this.midDistance,
                        this.bMidLine, true, this.trans, SketchList, true);
                    break;
                // An unrecognised LinType leaves iaTool null, so the forwarded events return 0 and
                // nothing is ever saved.
                default:
                    break;
            }
            // Each node that exists gets the same reduce rate from the edit parameters.
            if (skNode != null)
            {
                //设置光滑参数
                skNode.SetReduceRate(editDefParam.ReduceRate);
            }
            if (skNode1 != null)
            {
                //设置光滑参数
                skNode1.SetReduceRate(editDefParam.ReduceRate);
            }
            if (skNode2 != null)
            {
                //设置光滑参数
                skNode2.SetReduceRate(editDefParam.ReduceRate);
            }
            // Flashing of the select set is stopped before the sub-tool starts and resumed after.
            // The Finish subscription is what ties the end of drawing to SaveNode. On first
            // activation Active calls Start again right after this method returns.
            if (iaTool != null)
            {
                //先取消为编辑状态闪烁
                mapCtrl.EndFlash();
                iaTool.Start();
                mapCtrl.FlashSelectSet();
                //防止鼠标移动等引起闪烁
                iaTool.Finish += new ToolEventHandler(iaTool_Finish);
            }
        }
        /// <summary>
        /// Date:20090601
        /// 保存结点
        /// </summary>
        private void SaveNode()
        {
            // Each early exit clears bFirst so the next click starts a new sketch, but the sketch
            // dots are left in place.
            if (SketchList == null || mapCtrl == null || mapCtrl.EditHistory == null)
            {
                bFirst = false;
                return;
            }
            Map activeMap = mapCtrl.ActiveMap;
            if (activeMap == null)
            {
                bFirst = false;
                return;
            }
            // New features always go to the map's current line edit layer; without one nothing is
            // saved.
            MapLayer editLayer = DataEditManager.GetEditLayer(activeMap, GeomType.TYPE_LIN);
            if (editLayer == null)
            {
                bFirst = false;
                return;
            }
            // Everything until EditHistory.End forms one undo step. That includes the features
            // removed by DeleteOid, which go through DataEditOper on this same history.
            mapCtrl.EditHistory.Start(this.ToString());

            //设置极角状态及参数
            SetAngle(bAngle, dAngle);

            //复制线Link数据
            if (linType == LinType.LinkNode)
            {
                // In link mode the drawn dots are replaced by the snapped point positions
                // collected in linkDots, in click order with z set to 0, so the saved line runs
                // exactly through the captured point features.
                skNode.ClearDots();
                for (int i = 0; i < linkDots.Count; i++)
                {
                    Dot dt = linkDots.GetItem(i);
                    skNode.AppendDot(new GeoObjects.Geometry.Dot3D(dt.X, dt.Y, 0));
                }
            }

            // The live nodes are not saved themselves. Each is discretised into a temporary
            // NODE_LINES node, which turns arcs, circles and smooth curves into plain polylines.
            RalteTec.GeoMap.SketchNode newSketchNode1 = SketchList.CreateNode(NodeType.NODE_LINES);
            DisperseNode(skNode, newSketchNode1);

            RalteTec.GeoMap.SketchNode newSketchNode2 = null;
            if (skNode1 != null)
            {
                newSketchNode2 = SketchList.CreateNode(NodeType.NODE_LINES);
                DisperseNode(skNode1, newSketchNode2);
            }
            RalteTec.GeoMap.SketchNode newSketchNode3 = null;
            if (skNode2 != null)
            {
                newSketchNode3 = SketchList.CreateNode(NodeType.NODE_LINES);
                DisperseNode(skNode2, newSketchNode3);
            }
            //双线左侧裁减之后的骨架结点
            RalteTec.GeoMap.SketchNode nNode1 = null;
            //双线右侧裁减之后的骨架结点
            RalteTec.GeoMap.SketchNode nNode2 = null;
            //线左侧裁减之后的骨架结点
            RalteTec.GeoMap.SketchNode nSNode = null;
            //线右侧裁减之后的骨架结点
            RalteTec.GeoMap.SketchNode nENode = null;
            //如果为双线则需要进行裁减
            if (linType == LinType.Double)
            {
                // The arguments are the left side (copy of skNode1), the right side (copy of
                // skNode2) and the centre (copy of skNode). The four outputs receive the pieces of
                // any existing lines split at the two ends.
                ProcessDBLine(newSketchNode2, newSketchNode3, newSketchNode1, out nNode1, out nNode2, out nSNode, out nENode);
            }

            // The current default line info and record are fetched on every save and become the
            // graphic and attribute values of the new features.
            LinInfo pLinInfo = new LinInfo();
            Record pRecord = new Record();
            GeomInfo pGeomInfo = pLinInfo as GeomInfo;
            mapCtrl.GisEnvironment.GetDefObjInfo(ref pGeomInfo, ref pRecord);

            //当目标图库参照系不同时对坐标进行转换
            ConvertCoord(trans, editLayer, newSketchNode1);
            // ConvertCoord does nothing for a null node, so the side copies can be passed even for
            // single-line modes.
            ConvertCoord(trans, editLayer, newSketchNode2);
            ConvertCoord(trans, editLayer, newSketchNode3);

            // The live nodes and linkDots are emptied before saving. Only the converted temporary
            // nodes, plus any split pieces ProcessDBLine created, still hold dots when
            // SketchList.SaveTo runs.
            skNode.ClearDots();
            linkDots.Clear();
            if (skNode1 != null)
            {
                skNode1.ClearDots();
            }
            if (skNode2 != null)
            {
                skNode2.ClearDots();
            }

            //保存
            Int64[] nOIDs;
            // nOIDs receives the ids of the saved features; the code below treats it as possibly
            // null.
            SketchList.SaveTo(editLayer, pLinInfo, pRecord, out nOIDs);
            // The temporary copies are removed from the sketch list once saved, so they do not
            // linger as drawable nodes.
            SketchList.DeleteNode(newSketchNode1);
            if (newSketchNode2 != null)
            {
                SketchList.DeleteNode(newSketchNode2);
            }
            if (newSketchNode3 != null)
            {
                SketchList.DeleteNode(newSketchNode3);
            }
            // Split pieces are emptied and then removed the same way.
            if (nNode1 != null)
            {
                nNode1.ClearDots();
                SketchList.DeleteNode(nNode1);
            }
            if (nNode2 != null)
            {
                nNode2.ClearDots();
                SketchList.DeleteNode(nNode2);
            }
            if (nSNode != null)
            {
                nSNode.ClearDots();
                SketchList.DeleteNode(nSNode);
            }
            if (nENode != null)
            {
                nENode.ClearDots();
                SketchList.DeleteNode(nENode);
            }
            // Fresh, empty pick records mean the next double line starts with no existing lines
            // attached at either end.
            dbFirst = new DBLinePointInfo();
            dbLast = new DBLinePointInfo();
            #region 设置可选集
            // The selection is cleared and flashing stopped so the old selection does not stay
            // highlighted after the save.
            SelectSet selSet = activeMap.GetSelectSet();
            if (selSet != null)
            {
                selSet.Clear();
            }
            mapCtrl.EndFlash();
            #endregion

            //刷新
            int returnValue = mapCtrl.TryRefresh();
            // When TryRefresh returns zero or less, the new features are drawn directly in
            // selected style instead.
            if (returnValue <= 0)
            {
                if (nOIDs != null)
                {
                    // The source reference is set from trans for the duration of the drawing and
                    // restored afterwards from the returned parameter.
                    TransParam transParam = OperTransformation.SetSourceSRef(this.trans, editLayer);
                    foreach (long oid in nOIDs)
                    {
                        EditXORDraw.DrawElem((RalteTec.GeoMap.Display)mapCtrl.Display, editLayer, oid, EditDrawMode.SELECTED_ELEM, true);
                    }
                    OperTransformation.ResumeSourceSRef(transParam);
                }
            }
            // The history step is closed before the attribute form opens, so edits made in that
            // form are not part of this step.
            mapCtrl.EditHistory.End();
            if (bEditProperty && nOIDs != null)
            {
                //如果需要属性编辑，则弹出编辑窗口，这个要放在事务后面
                SelectSet selSet1 = new SelectSet();
                // The saved ids are copied into a list because SelectSet.Append takes a List of
                // long.
                List<long> nOIDList = new List<long>();
                foreach (Int64 nOID in nOIDs)
                {
                    nOIDList.Add(nOID);
                }
                selSet1.Append(editLayer, nOIDList);
                ModifyFieldValueEx.ShowForm(mapCtrl, selSet1);
            }
            // Reset on success too, so the next left click is treated as the first point of a new
            // sketch.
            bFirst = false;
        }
        /// <summary>
        /// 当目标图库参照系与当前参照系不同时对结点进行转换
        /// </summary>
        /// <param name="tran">坐标变换</param>
        /// <param name="layer">图层对象</param>
        /// <param name="skNode">骨架结点</param>
        private void ConvertCoord(Transformation tran, MapLayer layer, SketchNode skNode)
        {
            // Nothing happens unless the transformation, layer and node all exist and GetDots
            // succeeds with a non-null list.
            if (tran != null && layer != null && skNode != null)
            {
                List<RalteTec.GeoObjects.Geometry.Dots> dtsList = null;
                NodeType nType = 0;
                if (skNode.GetDots(out dtsList, out nType))
                {
                    if (dtsList != null)
                    {
                        // The node is emptied first because every part is appended back after
                        // conversion. Each dot goes from map to layer coordinates with z set to 0,
                        // and a dot whose conversion returns null is dropped.
                        skNode.ClearDots();
                        foreach (GeoObjects.Geometry.Dots dts in dtsList)
                        {
                            GeoObjects.Geometry.Dots3D dts3d = new RalteTec.GeoObjects.Geometry.Dots3D();
                            for (int i = 0; i < dts.Count; i++)
                            {
                                GeoObjects.Geometry.Dot dt = dts.GetItem(i);
                                dt = CoordinateTran.Mp2Lp(tran, layer, dt);
                                if (dt != null)
                                {
                                    dts3d.Append(dt.X, dt.Y, 0.0);
                                }
                            }
                            skNode.AppendDots(dts3d);
                            // Closing a segment after each part keeps the original parts separate
                            // in the rebuilt node.
                            skNode.AppendSegment();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Date:20091020
        /// 将骨架结点进行线型离散化
        /// </summary>
        /// <param name="srsNode">打散前结点</param>
        /// <param name="tgtNode">打散后结点</param>
        private void DisperseNode(SketchNode srsNode, SketchNode tgtNode)
        {
            // Only the first part of the source node's discretised dots is copied.
            List<List<Dot3D>> dts1 = new List<List<Dot3D>>();
            NodeType nodeType = NodeType.NODE_LINES;
            List<Dot3D> dts2 = new List<Dot3D>();
            List<RalteTec.GeoObjects.Geometry.Dots3D> dts3D = new List<GeoObjects.Geometry.Dots3D>();
            srsNode.GetDiscretizationDots(out  dts3D, out nodeType);

            // An empty or null discretisation still appends one empty list to the target, which
            // then gets no dots.
            if (dts3D != null && dts3D.Count > 0 && dts3D[0].Count > 0)
            {
                for (int i = 0; i < dts3D[0].Count; i++)
                {
                    dts2.Add(dts3D[0].GetItem(i));
                }
            }
            dts1.Add(dts2);

            foreach (List<Dot3D> dts in dts1)
            {
                // The target receives appended dots; it is not cleared first, so callers pass a
                // freshly created node.
                tgtNode.AppendDots(dts);
            }
        }
        /// <summary>
        /// Date:20091020
        /// 判断点是否在link数组中
        /// </summary>
        /// <param name="dt">要判断的点</param>
        /// <returns>是否在link数组中标识</returns>
        private bool InLinkDots(Dot dt)
        {
            // Compares X and Y for exact equality, with no tolerance. Snapping twice to the same
            // point feature returns identical coordinates, so the second click is caught here and
            // ignored in OnMouseDown.
            bool bRt = false;
            if (dt != null)
            {
                for (int i = 0; i < linkDots.Count; i++)
                {
                    Dot dt1 = linkDots.GetItem(i);
                    if (dt.X == dt1.X && dt.Y == dt1.Y)
                    {
                        bRt = true;
                        break;
                    }
                }
            }
            return bRt;
        }
        #region 工具响应函数
        /// <summary>
        /// Date:20090612
        /// 激活状态
        /// </summary>
        /// <param name="sender">消息来源</param>
        /// <param name="e">事件对象</param>
        private void InputLin_Active(object sender, ToolEventArgs e)
        {
            // Flashing is stopped and the cross cursor shown whenever the tool becomes active.
            mapCtrl.EndFlash();
            mapCtrl.Cursor = Cursors.Cross;
            // The sub-tool is built lazily, either on first activation or after Cancel has thrown
            // the nodes away; otherwise the existing one is restarted.
            if (iaTool == null || skNode == null)
            {
                CreateIATool();
            }
            if (iaTool != null)
            {
                iaTool.Start();
            }
            mapCtrl.FlashSelectSet();
        }
        /// <summary>
        /// Date:20090612
        /// 非激活状态
        /// </summary>
        /// <param name="sender">消息来源</param>
        /// <param name="e">事件对象</param>
        private void InputLin_Unactive(object sender, ToolEventArgs e)
        {
            // Pausing keeps the sketch, so a later Active call resumes it with its dots intact.
            mapCtrl.Cursor = Cursors.Default;
            if (iaTool != null)
            {
                iaTool.Pause();
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender">消息来源</param>
        /// <param name="e">事件对象</param>
        private void InputLin_Cancel(object sender, ToolEventArgs e)
        {
            // The sub-tool is cancelled, and each sketch node is emptied, removed from the sketch
            // list and set to null. The next Active therefore passes the guard in CreateIATool and
            // builds new nodes and a new sub-tool.
            if (iaTool != null)
            {
                iaTool.Cancel();
            }
            // Points snapped so far in link mode are discarded with the sketch.
            linkDots.Clear();
            if (skNode != null)
            {
                //清空骨架结点
                skNode.ClearDots();
                //从页面栈中删除结点
                SketchList.DeleteNode(skNode);
                skNode = null;
            }
            if (skNode1 != null)
            {
                //清空骨架结点
                skNode1.ClearDots();
                //从页面栈中删除结点
                SketchList.DeleteNode(skNode1);
                skNode1 = null;
            }
            if (skNode2 != null)
            {
                //清空骨架结点
                skNode2.ClearDots();
                //从页面栈中删除结点
                SketchList.DeleteNode(skNode2);
                skNode2 = null;
            }
            dbFirst = new DBLinePointInfo();
            dbLast = new DBLinePointInfo();
            bFirst = false;
        }
        private void InputLin_PreRefresh(object sender, ToolEventArgs e)
        {
        }
        private void InputLin_PostRefresh(object sender, ToolEventArgs e)
        {
            // The sub-tool redraws its rubber-band overlay after each map refresh.
            if (iaTool != null)
            {
                iaTool.PostRefresh();
            }
        }
        //IA工具结束时强制结束工具
        private void iaTool_Finish(object sender, ToolEventArgs e)
        {
            // Whatever ends drawing inside the sub-tool (usually a right click) leads here and
            // saves the sketch.
            SaveNode();
        }
        #endregion
        /// <summary>
        /// Date:20090612
        /// 右键菜单
        /// </summary>
        /// <param name="X">X坐标</param>
        /// <param name="Y">Y坐标</param>
        /// <returns>是否成功</returns>
        override public int OnContextMenu(int X, int Y)
        {
            // The context menu belongs to the sub-tool; without one the call returns 0.
            if (iaTool != null)
                return iaTool.OnContextMenu(X, Y);

            return 0;
        }
        /// <summary>
        /// Date:20090612
        /// 按键按下事件响应
        /// </summary>
        /// <param name="sender">消息来源</param>
        /// <param name="e">事件对象</param>
        /// <returns>是否成功</returns>
        override public int OnKeyDown(object sender, KeyEventArgs e)
        {
            // At most one hotkey branch runs. Afterwards the key is still passed to the sub-tool,
            // except when a rectangle, circle or arc dialog was confirmed, because those branches
            // return 1 first.
            int ret = 0;
            HotKeyHelp hotkeyHelp = new HotKeyHelp(mapCtrl.HotKeyManage);

            if (hotkeyHelp.IsHotKey(hotkeyHelp.InputEditGroup.AccurateInput, e))
            {
                // The mouse position in ptMove is converted to map coordinates to prefill the
                // input dialogs.
                MapLayer editLayer = DataEditManager.GetEditLayer(mapCtrl.ActiveMap, RalteTec.GeoObjects.GeomType.TYPE_LIN);
                double x = 0, y = 0;
                CoordinateTran.WpToMp(trans, editLayer, this.ptMove.X, this.ptMove.Y, ref x, ref y);

                // For free lines the typed point is first fed through the normal mouse path. A
                // move, left down and left up are sent at its window position, with the
                // coordinates truncated to whole pixels. The pixel-rounded dot this adds is then
                // removed and the exact typed map point appended in its place.
                if (LinType.Random == linType)//输入点坐标的情况下
                {
                    InputLocationForm form = new InputLocationForm(x, y);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        GeoObjects.Geometry.Dot dt = CoordinateTran.Mp2Wp(trans, editLayer, new GeoObjects.Geometry.Dot(form.X, form.Y));
                        this.OnMouseMove(sender, new MouseEventArgs(MouseButtons.None, 1, (int)dt.X, (int)dt.Y, 120));
                        this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dt.X, (int)dt.Y, 120));
                        this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dt.X, (int)dt.Y, 120));
                        List<GeoObjects.Geometry.Dots3D> dtsList = null;
                        RalteTec.GeoMap.NodeType nodeType = NodeType.NODE_LINES;
                        skNode.GetDots(out dtsList, out nodeType);
                        if (dtsList != null && dtsList.Count > 0)
                        {
                            // The index is that of the last dot in the last part. The same index
                            // is removed from each side node, keeping the double-line sides in
                            // step with the centre line.
                            int index = dtsList[dtsList.Count - 1].Count - 1;
                            skNode.DeleteDot(index, index);
                            if (skNode1 != null)
                            {
                                skNode1.DeleteDot(index, index);
                            }
                            if (skNode2 != null)
                            {
                                skNode2.DeleteDot(index, index);
                            }
                        }//去掉最后一个多余的点，后面添加的点即为输入点数据
                        GeoObjects.Geometry.Dot xyDot = new GeoObjects.Geometry.Dot(form.X, form.Y);
                        // The exact map coordinates from the dialog go in, avoiding the rounding
                        // of the simulated click.
                        skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(xyDot.X, xyDot.Y, 0));
                        GeoObjects.Geometry.Dots myDots = GetNodeDts(skNode);
                        if (skNode1 != null && myDots != null )
                        {
                            RalteTec.GeoObjects.Geometry.Dots dots1;
                            // Both sides are rebuilt from the whole centre line, offset by half of
                            // midDistance in opposite directions. With the default midDistance of
                            // 4, skNode1 gets an offset of -2 and skNode2 +2.
                            GisMath.ParallelLine(myDots, out dots1, -midDistance / 2, true);
                            if (dots1 != null)
                            {
                                SetNodeDts(skNode1, dots1);
                            }
                        }
                        if (skNode2 != null && myDots != null)
                        {
                            RalteTec.GeoObjects.Geometry.Dots dots1;
                            GisMath.ParallelLine(myDots, out dots1, midDistance / 2, true);
                            if (dots1 != null)
                            {
                                SetNodeDts(skNode2, dots1);
                            }
                        }
                    }
                }
                else if (LinType.Rectangle == linType)
                {//矩形
                    InputRectLocationForm form = new InputRectLocationForm(x, y);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        GeoObjects.Geometry.GeoRect geoRect = new GeoObjects.Geometry.GeoRect();
                        // The two typed corners are normalised into minimum and maximum values.
                        // Dot1 (10,5) and Dot2 (2,8) give a left-bottom corner of (2,5) and a
                        // right-top corner of (10,8).
                        double dbMinx = form.Dot1.X > form.Dot2.X ? form.Dot2.X : form.Dot1.X;
                        double dbMiny = form.Dot1.Y < form.Dot2.Y ? form.Dot1.Y : form.Dot2.Y;
                        double dbMaxx = form.Dot1.X > form.Dot2.X ? form.Dot1.X : form.Dot2.X;
                        double dbMaxy = form.Dot1.Y < form.Dot2.Y ? form.Dot2.Y : form.Dot1.Y;
                        geoRect.SetLBDot(new Dot(dbMinx, dbMiny));
                        geoRect.SetRTDot(new Dot(dbMaxx, dbMaxy));

                        // The analytic rectangle replaces the sketch, and it is saved at once.
                        // ClearDraft then rebuilds the sub-tool, so the next rectangle starts
                        // clean.
                        skNode.SetAnlyarc(geoRect);

                        SaveNode();
                        this.ClearDraft();
                        return (1);

                    }
                }
                else if (LinType.CircleCenter == linType)
                {//圆心圆
                    InputCircleCenterForm form = new InputCircleCenterForm(x, y);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The typed centre and radius define the circle, which is saved and then
                        // cleared like the rectangle.
                        GeoObjects.Geometry.GeoCir geoRect = new GeoObjects.Geometry.GeoCir();
                        geoRect.Radius = form.R;
                        geoRect.SetCenter(new GeoObjects.Geometry.Dot(form.X, form.Y));

                        skNode.SetAnlyarc(geoRect);

                        SaveNode();
                        this.ClearDraft();
                        return (1);
                    }
                }
                else if (LinType.ArcCenter == linType)
                {//圆弧
                    ArcCenterForm form = new ArcCenterForm(x, y);
                    if (DialogResult.OK == form.ShowDialog())
                    {
                        // Any dots already drawn are cleared so only the typed arc is saved.
                        if (skNode != null)
                        {
                            skNode.ClearDots();
                        }

                        GeoObjects.Geometry.GeoArc arc = new GeoObjects.Geometry.GeoArc();
                        arc.Angle0 = form.StartAngle;
                        arc.Angle1 = form.EndAngle;
                        arc.Radius = form.Radius;
                        arc.SetCenter(form.CenterDot);


                        skNode.SetAnlyarc(arc);

                        SaveNode();
                        this.ClearDraft();
                        return (1);
                    }
                }
            }
            else if (hotkeyHelp.IsHotKey(hotkeyHelp.InputEditGroup.Cancel, e))
            {
                //ESC取消
                skNode.ClearDots();
                // This hotkey drops the current sketch and both end picks but keeps the sub-tool
                // and its nodes, so drawing can restart at once.
                linkDots.Clear();
                if (skNode1 != null)
                {
                    skNode1.ClearDots();
                }
                if (skNode2 != null)
                {
                    skNode2.ClearDots();
                }
                dbFirst = new DBLinePointInfo();
                dbLast = new DBLinePointInfo();
                bFirst = false;
            }
            else if (hotkeyHelp.IsHotKey(hotkeyHelp.InputEditGroup.Exit, e))
            {
                // This hotkey clears the sketch the same way and then removes this tool from the
                // control, which raises no save.
                skNode.ClearDots();
                linkDots.Clear();
                if (skNode1 != null)
                {
                    skNode1.ClearDots();
                }
                if (skNode2 != null)
                {
                    skNode2.ClearDots();
                }
                dbFirst = new DBLinePointInfo();
                dbLast = new DBLinePointInfo();
                bFirst = false;
                //Q键结束
                mapCtrl.SetBasTool(null);
                mapCtrl.Cursor = Cursors.Default;
            }
            else if (hotkeyHelp.IsHotKey(hotkeyHelp.InputEditGroup.AlterParam, e))
            {
                //W修改图形属性
                EditDefGraphParam.ShowGraphParamEx(mapCtrl, RalteTec.GeoObjects.GeomType.TYPE_LIN, true);
            }
            else if (hotkeyHelp.IsHotKey(hotkeyHelp.InputEditGroup.Finish, e))
            {
                //完成结束编辑 只限于关闭跑边线这个工具
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                // A simulated right button press and release at the last mouse position is how the
                // sub-tools are told to finish, which can end in SaveNode through Finish.
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
            }
            else if (hotkeyHelp.IsHotKey(hotkeyHelp.InputEditGroup.Seal, e))
            {
                //封闭
                if (skNode != null)
                {
                    // Closing applies only to free, smooth, double and link lines. It needs more
                    // than two dots in the first part, and it is skipped when
                    // CommMethods.CloseLine returns true for the centre node.
                    if (linType == LinType.Random || linType == LinType.Bezier || linType == LinType.Double || LinType.LinkNode==linType)
                    {
                        Map activeMap = mapCtrl.ActiveMap;
                        MapLayer editLayer = DataEditManager.GetEditLayer(activeMap, GeomType.TYPE_LIN);
                        if (linType == LinType.Random || linType == LinType.Bezier || LinType.LinkNode==linType)
                        {
                            List<GeoObjects.Geometry.Dots3D> dtsList = null;
                            RalteTec.GeoMap.NodeType nodeType = NodeType.NODE_LINES;
                            skNode.GetDots(out dtsList, out nodeType);
                            if (dtsList.Count > 0 && dtsList[0].Count > 2)
                            {
                                if (!CommMethods.CloseLine(skNode))
                                {
                                    Dot3D dt3d = dtsList[0].GetItem(0);
                                    Dot dt = new Dot(dt3d.X, dt3d.Y);
                                    dt = CoordinateTran.Mp2Wp(trans, editLayer, dt);
                                    bool bIsSnap = false;
                                    // The first EnableSnaptor call passes false and receives a
                                    // value in bIsSnap, which the second call passes again after
                                    // the simulated clicks. This keeps the click on the first dot
                                    // from being pulled elsewhere by snapping.
                                    CommMethods.EnableSnaptor(mapCtrl, bIsSnap, out bIsSnap);
                                    this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                                    this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                                    // A left click is sent at the first dot's window position.
                                    // ReSetLastDot is then applied to the new last dot before the
                                    // right click finishes the line.
                                    CommMethods.ReSetLastDot(skNode);
                                    this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                                    this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                                    CommMethods.EnableSnaptor(mapCtrl, bIsSnap, out bIsSnap);
                                }
                            }

                        }
                        else if (skNode1 != null && skNode2 != null)
                        {
                            List<GeoObjects.Geometry.Dots3D> dtsList = null;
                            RalteTec.GeoMap.NodeType nodeType = NodeType.NODE_LINES;
                            skNode.GetDots(out dtsList, out nodeType);
                            if (dtsList.Count > 0 && dtsList[0].Count > 2)
                            {
                                if (!CommMethods.CloseLine(skNode))
                                {
                                    Dot3D dt3d = dtsList[0].GetItem(0);
                                    Dot dt = new Dot(dt3d.X, dt3d.Y);
                                    dt = CoordinateTran.Mp2Wp(trans, editLayer, dt);
                                    bool bIsSnap = false;
                                    CommMethods.EnableSnaptor(mapCtrl, bIsSnap, out bIsSnap);
                                    this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                                    this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                                    // For double lines the last dot is reset on both side nodes as
                                    // well, so all three lines close the same way.
                                    CommMethods.ReSetLastDot(skNode);
                                    CommMethods.ReSetLastDot(skNode1);
                                    CommMethods.ReSetLastDot(skNode2);
                                    this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                                    this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dt.X), Convert.ToInt32(dt.Y), 120));
                                    CommMethods.EnableSnaptor(mapCtrl, bIsSnap, out bIsSnap);
                                }
                            }
                        }
                    }
                }
            }
            else if (hotkeyHelp.IsHotKey(hotkeyHelp.InputEditGroup.FinishAndQuit, e))
            {
                // Finishes the sketch with a simulated right click and then removes this tool from
                // the control.
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                mapCtrl.SetBasTool(null);
                mapCtrl.Cursor = Cursors.Default;
            }
            // The sub-tool sees a new KeyEventArgs built from the same key data.
            if (iaTool != null)
            {
                ret = iaTool.OnKeyDown(sender, new KeyEventArgs(e.KeyData));
            }
            return ret;
        }
        /// <summary>
        /// Date:20090612
        /// 按键弹起事件响应
        /// </summary>
        /// <param name="sender">消息来源</param>
        /// <param name="e">事件对象</param>
        /// <returns>是否成功</returns>
        override public int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Key releases go straight to the sub-tool; without one the result is 0.
            if (iaTool != null)
                return iaTool.OnKeyUp(sender, e);
            return 0;
        }
        /// <summary>
        /// Date:20090612
        /// 双击事件
        /// </summary>
        /// <param name="sender">消息来源</param>
        /// <param name="e">事件对象</param>
        /// <returns>是否成功</returns>
        override public int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // Double clicks are ignored; lines end through right clicks.
            return 0;
        }
        /// <summary>
        /// Date:20090612
        /// 按下鼠标事件
        /// </summary>
        /// <param name="sender">消息来源</param>
        /// <param name="e">事件对象</param>
        /// <returns>是否成功</returns>
        override public int OnMouseDown(object sender, MouseEventArgs e)
        {
            int ret = 0;
            // The line edit layer is needed to convert between window and map coordinates below.
            MapLayer editLayer = DataEditManager.GetEditLayer(mapCtrl.ActiveMap, RalteTec.GeoObjects.GeomType.TYPE_LIN);
            if (e.Button == MouseButtons.Right)
            {
                bRightButtonDown = true;
            }
            else
            {
                bRightButtonDown = false;
            }
            if (e.Button == MouseButtons.Left)
            {
                //当编辑点位
                mapCtrl.Cursor = Cursors.Cross;
                if (iaTool != null)
                {
                    // In link mode a left click counts only if it snaps to a feature of a point
                    // feature class. The sub-tool then receives the snapped position instead of
                    // the raw click.
                    if (linType == LinType.LinkNode)
                    {
                        //虚线适量关系线时进行特殊处理
                        RalteTec.GeoMap.Map map = mapCtrl.ActiveMap;
                        if (map != null)
                        {
                            RalteTec.GeoMap.EditUtility.SnapDefParam snapParam = new GeoMap.EditUtility.SnapDefParam();
                            mapCtrl.GisEnvironment.GetSnapParam(ref snapParam);

                            // A new snaptor is built for each click. Its capture radius comes from
                            // the snap settings and is raised to at least 1.
                            Snaptor snaptor = new Snaptor(map, trans);
                            snaptor.SnaptorRadius = snapParam.CaptureRadius < 1
                                ? 1 : snapParam.CaptureRadius;

                            //设置捕捉类型
                            snaptor.AppendSnapType(Snaptor.SnaptorIntersection | Snaptor.SnaptorNear
                                | Snaptor.SnaptorMiddle | Snaptor.SnaptorEnd | Snaptor.SnaptorHead
                                | Snaptor.SnaptorVertical | Snaptor.SnaptorPartEdge
                                | Snaptor.SnaptorTail);
                            //捕获 获得鼠标当前位置
                            double x = 0.0, y = 0.0;
                            CoordinateTran.WpToMp(trans, editLayer, e.X, e.Y, ref x, ref y);
                            GeoObjects.Geometry.Dot dot = new GeoObjects.Geometry.Dot(x, y);

                            int type = 0;
                            List<RalteTec.GeoMap.SelectSetItem> selItems = null;
                            snaptor.StartSnaptor();
                            //执行捕捉操作，开始捕捉
                            GeoObjects.Geometry.Dot snapDot = snaptor.Run(dot, null, true, out selItems, out type);
                            snaptor.EndSnaptor();
                            snaptor.Dispose();
                            // The click is accepted only when snapping returned a dot and at least
                            // one of the hit layers holds point geometry.
                            if (snapDot != null && selItems != null && selItems.Count > 0)
                            {
                                bool bFind = false;
                                foreach (SelectSetItem item in selItems)
                                {
                                    SFeatureCls gd = item.Layer.GetData() as SFeatureCls;
                                    if (gd != null && gd.GeomType == GeomType.TYPE_PNT)
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }
                                if (bFind)
                                {
                                    // A point already in linkDots is ignored. Otherwise its map
                                    // position is stored for SaveNode, and the window position
                                    // converted back (truncated to whole pixels) drives the
                                    // sub-tool.
                                    if (!InLinkDots(snapDot))
                                    {
                                        linkDots.Append(snapDot);
                                        snapDot = CoordinateTran.Mp2Wp(trans, editLayer, snapDot);
                                        MouseEventArgs argsTemp = new MouseEventArgs(e.Button, e.Clicks, (int)snapDot.X, (int)snapDot.Y, e.Delta);
                                        ret = iaTool.OnMouseDown(sender, argsTemp);

                                        if (!bFirst)
                                        {
                                            bFirst = true;
                                            ptDown = argsTemp.Location;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Outside link mode the sub-tool handles the click first.
                        ret = iaTool.OnMouseDown(sender, e);
                        // For double lines a temporary pick selection runs at the click, looking
                        // for the nearest editable line. selTool_Selected stores the hit in
                        // dbFirst while bFirst is false (the first point) and in dbLast
                        // afterwards.
                        if (linType == LinType.Double)
                        {//如果是跑边线则先进行打断操作
                            SelectOption selOption = new SelectOption();
                            selOption.DataType = SelectDataType.SEL_DATA_LINE;
                            selOption.SelMode = SelectMode.SEL_MODE_NEAR;
                            selOption.LayerCtrl = SelectLayerControl.SEL_LAYERTYPE_EDITABLE;
                            selOption.UnMode = UnionMode.UNION_MODE_NEWSELONLY;
                            SelectTool selTool = new SelectTool(mapCtrl, SelectType.PICK, selOption, SpaQueryMode.ANYINTERACT, trans);
                            selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);
                            selTool.Start();
                            selTool.OnMouseDown(sender, e);
                            selTool.OnMouseUp(selTool, e);
                            selTool.Selected -= new SelectTool.SelectHandler(selTool_Selected);
                            selTool.Dispose();
                            // When a later click lands on an existing line, the double line is
                            // finished at once. The mouse-up is forwarded and then a right click
                            // simulated, which leads through Finish to SaveNode.
                            if (dbLast.Layer != null && dbLast.Oid > 0)
                            {
                                mapCtrl.EndFlash();
                                //用户选择右侧线，右击行为为执行生成操作 
                                this.OnMouseUp(sender, e);
                                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, e.Clicks, e.X, e.Y, e.Delta));
                                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, e.Clicks, e.X, e.Y, e.Delta));
                                return ret;
                            }
                        }
                        // The first accepted left click marks the start of a sketch.
                        if (!bFirst)
                        {
                            bFirst = true;
                            ptDown = e.Location;
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right clicks are ignored until a sub-tool and sketch list exist.
                if (iaTool == null || SketchList == null)
                {
                    return (0);
                }
                ret = iaTool.OnMouseDown(sender, e);
            }
            return ret;
        }
        /// <summary>
        /// Date:20090612
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender">消息来源</param>
        /// <param name="e">事件对象</param>
        /// <returns>是否成功</returns>
        override public int OnMouseMove(object sender, MouseEventArgs e)
        {
            int ret = 0;
            // Stored so keyboard actions can act at the pointer's last position.
            ptMove = e.Location;
            if (iaTool != null)
            {
                ret = iaTool.OnMouseMove(sender, e);
            }
            return ret;
        }
        /// <summary>
        /// Date:20090612
        /// 数星鼠标弹起事件
        /// </summary>
        /// <param name="sender">消息来源</param>
        /// <param name="e">事件对象</param>
        /// <returns>是否成功</returns>
        override public int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Mouse releases go straight to the sub-tool; without one the result is 0.
            if (iaTool != null)
                return iaTool.OnMouseUp(sender, e);
            return 0;
        }
        /// <summary>
        /// Date:20090612
        /// 滚轮滑动事件
        /// </summary>
        /// <param name="sender">消息来源</param>
        /// <param name="e">事件对象</param>
        /// <returns>是否成功</returns>
        override public int OnMouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel is not handled here and returns 0.
            return 0;
        }
        /// <summary>
        /// Date:20090612
        /// 平移操作
        /// </summary>
        /// <param name="x">平移X量</param>
        /// <param name="y">平移Y量</param>
        /// <returns>成功否</returns>
        override public bool Move(int x, int y) { return false; }
        /// <summary>
        /// Date:20090612
        /// 旋转操作
        /// </summary>
        /// <param name="x">中心X坐标</param>
        /// <param name="y">中心Y坐标</param>
        /// <param name="angle">旋转角度</param>
        /// <returns>成功否</returns>
        override public bool Rotate(int x, int y, double angle) { return false; }
        /// <summary>
        /// Date:20090612
        /// 缩放操作
        /// </summary>
        /// <param name="scale">缩放比</param>
        /// <returns>成功否</returns>
        override public bool Zoom(double scale) { return false; }
        /// <summary>
        /// Date:20090612
        /// 工具类型
        /// </summary>
        override public int SubType
        {
            // Reports the line mode as its integer enum value.
            get { return ((int)linType); }
        }
        /// <summary>
        /// (20090604)
        /// 如果鼠标坐标不在地图窗口中且鼠标沿窗口四个边摆动时，窗口随之滚动
        /// </summary>
        /// <param name="InX">鼠标X坐标</param>
        /// <param name="InY">鼠标Y坐标</param>
        /// <param name="MidPoint">窗口几何中心</param>
        /// <returns></returns>
        private int InputPointOnEdge(int InX, int InY, ref Point MidPoint)
        {
            Rectangle rect = this.mapCtrl.ClientRectangle;

            // The inner area keeps a margin of TOLERANCE (30 pixels) from the left and top edges
            // and TOLERANCE plus 20 (50 pixels) from the right and bottom. On an 800-pixel-wide
            // client, x = 760 leaves 40 pixels to the right edge, which is not more than 50, so it
            // counts as on the edge.
            if (InX - rect.Left > TOLERANCE && rect.Right - InX > TOLERANCE + 20 &&
                InY - rect.Top > TOLERANCE && rect.Bottom - InY > TOLERANCE + 20)
            {
                return (0);
            }
            // For a point on the edge the client centre is written to MidPoint and 1 returned; a
            // point inside returns 0 and leaves MidPoint untouched.
            MidPoint.X = (rect.Left + rect.Right) / 2;
            MidPoint.Y = (rect.Top + rect.Bottom) / 2;
            return (1);
        }
        /// <summary>
        /// Date:20091127
        /// 清除草图
        /// </summary>
        private void ClearDraft()
        {
            // The sketch and the pick state are reset exactly as after a cancel hotkey.
            skNode.ClearDots();
            linkDots.Clear();
            if (skNode1 != null)
            {
                skNode1.ClearDots();
            }
            if (skNode2 != null)
            {
                skNode2.ClearDots();
            }
            dbFirst = new DBLinePointInfo();
            dbLast = new DBLinePointInfo();
            bFirst = false;
            #region 重新生成工具
            // The sub-tool is rebuilt only if one exists. skNode is disposed and set to null first
            // so the guard at the top of CreateIATool lets the rebuild through.
            if (iaTool != null)
            {
                iaTool.Cancel();
                iaTool.PostRefresh();
                iaTool.Dispose();
                iaTool = null;
                skNode.Dispose();
                skNode = null;
                CreateIATool();
            }
            #endregion
        }
        /// <summary>
        /// Date:20091020
        /// 获取搜索半径
        /// </summary>
        /// <returns>搜索半径</returns>
        private double GetRadius()
        {
            double radius = 0;
            MapLayer editLayer = DataEditManager.GetEditLayer(mapCtrl.ActiveMap, RalteTec.GeoObjects.GeomType.TYPE_LIN);
            // Two window points three pixels apart are converted to layer coordinates, and their X
            // difference gives a hit tolerance of three pixels at the current scale. At 0.5 map
            // units per pixel the radius is 1.5; if either conversion fails it stays 0.
            Point pt1 = new Point(3, 3);
            Point pt2 = new Point(0, 0);
            Dot dt1 = CoordinateTran.Wp2Lp(trans, editLayer, pt1);
            Dot dt2 = CoordinateTran.Wp2Lp(trans, editLayer, pt2);
            if (dt1 != null && dt2 != null)
            {
                radius = Math.Abs(dt1.X - dt2.X);
            }
            return radius;
        }
        /// <summary>
        /// Date:20091020
        /// SelectTool选择响应
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void selTool_Selected(object sender, SelectEventArgs e)
        {
            // A selection set that is null leaves both pick records unchanged.
            if (e.SelSet != null)
            {
                // The new record is stored in dbFirst or dbLast before it is filled in. Since it
                // is an object, the later assignments still reach the stored record, and a pick
                // that finds nothing leaves an empty record behind.
                DBLinePointInfo info = new DBLinePointInfo();
                if (linType == LinType.Double)
                {
                    if (!bFirst)
                    {
                        dbFirst = info;
                    }
                    else
                    {
                        dbLast = info;
                    }
                }
                // The Shift key state at pick time decides whether ProcessDBLine will split and
                // replace the picked line.
                bool shift = (Control.ModifierKeys & (Keys.Shift)) != 0;
                info.Shift = shift;
                List<SelectSetItem> items = e.SelSet.Get();
                if (items != null && items.Count > 0)
                {
                    mapCtrl.EndFlash();
                    // A point pick that hits more than one feature is narrowed to one by
                    // CommMethods.SingleSelect. If that returns false the record stays empty.
                    int count = CommMethods.GetSelectCount(e.SelSet);
                    //如果当前是点选，且有两个以上的要素，则重新选择
                    if (e.IsPoint && count > 1)
                    {
                        MapLayer layer;
                        long oid = -1;
                        if (CommMethods.SingleSelect(e.SelSet, mapCtrl, true, out layer, out oid))
                        {
                            info.Layer = layer;
                            info.Oid = oid;
                        }
                    }
                    // With exactly one feature selected, the first id of the first item is used.
                    if (count == 1)
                    {
                        List<SelectSetItem> sels = e.SelSet.Get();
                        if (sels != null && sels.Count > 0)
                        {
                            SelectSetItem item = sels[0];
                            if (item != null)
                            {
                                info.Layer = item.Layer;
                                List<long> oids = item.IDList;
                                if (oids != null && oids.Count > 0)
                                {
                                    info.Oid = oids[0];
                                }
                            }
                        }
                    }
                    // The selection is flashed again so the user can see which line was picked.
                    mapCtrl.FlashSelectSet();
                }
            }
        }
        /// <summary>
        /// Date:20090612
        /// 裁减跑边线
        /// </summary>
        /// <param name="skLNode">左侧结点</param>
        /// <param name="skRNode">右侧结点</param>
        /// <param name="skMNode">中间结点</param>
        /// <param name="skSLNode">裁减后左侧结点</param>
        /// <param name="skSRNode">裁减后右侧结点</param>
        /// <param name="skELNode">裁减后左侧结点</param>
        /// <param name="skERNode">裁减后右侧结点</param>
        private void ProcessDBLine(SketchNode skLNode, SketchNode skRNode, SketchNode skMNode,
            out SketchNode skSLNode, out SketchNode skSRNode, out SketchNode skELNode, out SketchNode skERNode)
        {
            // All outputs start null; they become non-null only when a split succeeds.
            skSLNode = null;
            skSRNode = null;
            skELNode = null;
            skERNode = null;

            // At the start pick the first segment of each side line is tested (bFirst true), at
            // the end pick the last segment. ProcessLine moves the side line end onto the
            // crossing. Only if that succeeds, Shift was held and SplitLine produced pieces is the
            // picked feature deleted, and the pieces, still holding dots in the sketch list, are
            // saved in its place.
            if (dbFirst.Layer != null && dbFirst.Oid > 0)
            {
                Dot lDtCross = null;
                Dot rDtCross = null;
                int lIndex = -1;
                int rIndex = -1;
                GeoObjects.Geometry.Dots dts = GetLineDts(dbFirst.Layer, dbFirst.Oid);
                if (ProcessLine(skLNode, skRNode, skMNode, dts, true, out lDtCross, out lIndex, out rDtCross, out rIndex)
                    && dbFirst.Shift && SplitLine(dts, lDtCross, lIndex, rDtCross, rIndex, out skSLNode, out skSRNode))
                {
                    DeleteOid(dbFirst.Layer, dbFirst.Oid);
                }
            }
            if (dbLast.Layer != null && dbLast.Oid > 0)
            {
                Dot lDtCross = null;
                Dot rDtCross = null;
                int lIndex = -1;
                int rIndex = -1;
                GeoObjects.Geometry.Dots dts = GetLineDts(dbLast.Layer, dbLast.Oid);
                if (ProcessLine(skLNode, skRNode, skMNode, dts, false, out lDtCross, out lIndex, out rDtCross, out rIndex)
                    && dbLast.Shift && SplitLine(dts, lDtCross, lIndex, rDtCross, rIndex, out skELNode, out skERNode))
                {
                    DeleteOid(dbLast.Layer, dbLast.Oid);
                }
            }

            // When both ends lie on the same existing line, the first split already produced two
            // pieces. HitLine finds the piece that contains the end of the double line, and it is
            // split again by the end crossings. If both picks had Shift held, that piece is then
            // emptied so it is not saved.
            if (InOneLine() && skSLNode != null && skSRNode != null)
            {
                Dot lDtCross = null;
                Dot rDtCross = null;
                int lIndex = -1;
                int rIndex = -1;
                SketchNode skTNode;
                if (HitLine(skLNode, skRNode, skMNode, skSLNode, skSRNode, out skTNode))
                {
                    GeoObjects.Geometry.Dots dts = GetNodeDts(skTNode);
                    if (ProcessLine(skLNode, skRNode, skMNode, dts, false, out lDtCross, out lIndex, out rDtCross, out rIndex)
                        && dbFirst.Shift && dbLast.Shift && SplitLine(dts, lDtCross, lIndex, rDtCross, rIndex, out skELNode, out skERNode))
                    {
                        skTNode.ClearDots();
                    }
                }
            }
        }
        /// <summary>
        /// Date:20091122
        /// 命中点
        /// </summary>
        /// <param name="skLNode">线结点</param>
        /// <param name="skRNode">线结点</param>
        /// <param name="skMNode">线结点</param>
        /// <param name="skSLNode">线结点</param>
        /// <param name="skSRNode">线结点</param>
        /// <param name="skTNode">命中线结点</param>
        /// <returns>命中标识</returns>
        private bool HitLine(SketchNode skLNode, SketchNode skRNode, SketchNode skMNode,
            SketchNode skSLNode, SketchNode skSRNode, out SketchNode skTNode)
        {
            // Returns false and a null node unless both pieces exist and a test point can be
            // built.
            skTNode = null;
            bool bRt = false;
            if (skSLNode != null && skSRNode != null)
            {
                GeoObjects.Geometry.Dots dts = GetNodeDts(skMNode);
                if (dts != null)
                {
                    Dot testDt = null;
                    // The test point is the last dot of the centre line when it has more than one
                    // dot. Otherwise it is the midpoint of the two side lines' last dots: left
                    // (0,0) and right (4,2) give (2,1).
                    if (dts.Count > 1)
                    {
                        testDt = dts.GetItem(dts.Count - 1);
                    }
                    else
                    {
                        GeoObjects.Geometry.Dots dts1 = GetNodeDts(skLNode);
                        GeoObjects.Geometry.Dots dts2 = GetNodeDts(skRNode);
                        if (dts1 != null && dts2 != null && dts1.Count > 1 && dts2.Count > 1)
                        {
                            Dot dt1 = dts1.GetItem(dts1.Count - 1);
                            Dot dt2 = dts2.GetItem(dts2.Count - 1);
                            if (dt1 != null && dt2 != null)
                            {
                                testDt = new Dot((dt1.X + dt2.X) / 2.0, (dt1.Y + dt2.Y) / 2.0);
                            }
                        }
                    }
                    if (testDt != null)
                    {
                        // The first piece is tested before the second, and the first one the point
                        // lies on within the radius is returned.
                        double radius = GetRadius();
                        GeoObjects.Geometry.Dots dts1 = GetNodeDts(skSLNode);
                        if (PntOnLine(dts1, testDt, radius))
                        {
                            skTNode = skSLNode;
                            bRt = true;
                        }
                        if (skTNode == null)
                        {
                            dts1 = GetNodeDts(skSRNode);
                            if (PntOnLine(dts1, testDt, radius))
                            {
                                skTNode = skSRNode;
                                bRt = true;
                            }
                        }

                    }
                }
            }
            return bRt;
        }
        /// <summary>
        /// Date:20091020
        /// 判断直线是否通过点
        /// </summary>
        /// <param name="dts">线</param>
        /// <param name="dt">点</param>
        /// <param name="radius">搜索半径</param>
        /// <returns>通过标识</returns>
        private bool PntOnLine(RalteTec.GeoObjects.Geometry.Dots dts, Dot dt, double radius)
        {
            // A line with fewer than two dots, or a null point, returns false.
            bool bRt = false;
            if (dts != null && dt != null && dts.Count > 1)
            {
                // Each consecutive pair of dots is tested as a segment with the given tolerance,
                // stopping at the first hit.
                for (int i = 0; i < dts.Count - 1; i++)
                {
                    Dot dt1 = dts.GetItem(i);
                    Dot dt2 = dts.GetItem(i + 1);
                    if (GisMath.IsPntOnSegment(dt, dt1, dt2, radius))
                    {
                        bRt = true;
                        break;
                    }
                }
            }
            return bRt;
        }
        /// <summary>
        /// Date:20091020
        /// 二维转换三维(平面上的点转换为3D点)
        /// </summary>
        /// <param name="dts">二维点</param>
        /// <returns>三维点</returns>
        private RalteTec.GeoObjects.Geometry.Dots3D Dt2To3(RalteTec.GeoObjects.Geometry.Dots dts)
        {
            // A null input returns null. Null dots are skipped and every kept dot gets z = 0.
            RalteTec.GeoObjects.Geometry.Dots3D dts3d = null;
            if (dts != null)
            {
                dts3d = new RalteTec.GeoObjects.Geometry.Dots3D();
                int cnt = dts.Count;
                for (int i = 0; i < cnt; i++)
                {
                    Dot dt = dts.GetItem(i);
                    if (dt != null)
                    {
                        dts3d.Append(new Dot3D(dt.X, dt.Y, 0));
                    }
                }
            }
            return dts3d;
        }
        /// <summary>
        /// 删除要素
        /// </summary>
        /// <param name="layer">图层</param>
        /// <param name="oid">要素ID</param>
        private void DeleteOid(RalteTec.GeoMap.MapLayer layer, long oid)
        {
            // The feature is deleted through DataEditOper on the control's edit history, so during
            // SaveNode it joins the open undo step. Ids of zero or less are ignored.
            if (layer != null && oid > 0)
            {
                #region 执行删除
                SelectSet selSet = new SelectSet();
                List<long> oids = new List<long>();
                oids.Add(oid);
                selSet.Append(layer, oids);
                DataEditOper oper = new DataEditOper(selSet, mapCtrl.EditHistory);
                if (oper.Delete())
                {
                    selSet.Clear();
                }
                oper.Dispose();
                #endregion
            }
        }
        /// <summary>
        /// 是否为同一条线
        /// </summary>
        /// <returns>是否是同一条线</returns>
        private bool InOneLine()
        {
            // Two picks name the same line when their layer handles and oids match and the oid is
            // positive.
            bool bRt = false;
            if (dbFirst.Layer != null && dbLast.Layer != null && dbFirst.Layer.Handle == dbLast.Layer.Handle
                && dbFirst.Oid == dbLast.Oid && dbFirst.Oid > 0)
            {
                bRt = true;
            }
            return bRt;
        }
        /// <summary>
        /// 获取线要素图形几何点
        /// </summary>
        /// <param name="layer">图层对象</param>
        /// <param name="oid">要素ID</param>
        /// <returns>图形几何点</returns>
        private RalteTec.GeoObjects.Geometry.Dots GetLineDts(RalteTec.GeoMap.MapLayer layer, long oid)
        {
            // Returns the 2D dots of the feature's line geometry. An empty Dots object is
            // returned, never null, when the layer, feature class or geometry is missing.
            RalteTec.GeoObjects.Geometry.Dots dts = new RalteTec.GeoObjects.Geometry.Dots();
            if (layer != null && oid > 0)
            {
                RalteTec.GeoDataBase.SFeatureCls gd = layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
                if (gd != null)
                {
                    IGeoLine linGeo = gd.GetGeometry(oid) as RalteTec.GeoObjects.Geometry.IGeoLine;
                    if (linGeo != null)
                    {
                        RalteTec.GeoObjects.Geometry.Dots tempDts = linGeo.Get2Dots();
                        if (tempDts != null)
                        {
                            dts = tempDts;
                        }
                    }
                }
            }
            return dts;
        }
        /// <summary>
        /// 获取结点数据
        /// </summary>
        /// <param name="skNode">骨架结点</param>
        /// <returns>结点中的图形数据</returns>
        private RalteTec.GeoObjects.Geometry.Dots GetNodeDts(SketchNode skNode)
        {
            // Only the first part of the node is returned. An empty Dots object is returned when
            // the node is null or has no parts.
            RalteTec.GeoObjects.Geometry.Dots dts = new RalteTec.GeoObjects.Geometry.Dots();
            if (skNode != null)
            {
                List<RalteTec.GeoObjects.Geometry.Dots> tDts = new List<RalteTec.GeoObjects.Geometry.Dots>();
                RalteTec.GeoMap.NodeType nType = NodeType.NODE_LINES;
                if (skNode.GetDots(out tDts, out nType))
                {
                    if (tDts != null && tDts.Count > 0)
                    {
                        dts = tDts[0];
                    }
                }
            }
            return dts;
        }
        /// <summary>
        /// 设置骨架结点数据
        /// </summary>
        /// <param name="skNode">骨架结点</param>
        /// <param name="dts">图形数据</param>
        /// <returns>操作结果</returns>
        private bool SetNodeDts(SketchNode skNode, GeoObjects.Geometry.Dots dts)
        {
            // The node's contents are replaced by a single part. A null dot becomes (0,0,0) so the
            // dot count is kept; a null node or null dots returns false and changes nothing.
            bool bRt = false;
            if (skNode != null && dts != null)
            {
                skNode.ClearDots();
                RalteTec.GeoObjects.Geometry.Dots3D dts3D = new RalteTec.GeoObjects.Geometry.Dots3D();
                int cnt = dts.Count;
                for (int i = 0; i < cnt; i++)
                {
                    Dot dt = dts.GetItem(i);
                    Dot3D dt3D = new RalteTec.GeoObjects.Geometry.Dot3D();
                    dt3D.X = 0; dt3D.Y = 0; dt3D.Z = 0;
                    if (dt != null)
                    {
                        dt3D.X = dt.X; dt3D.Y = dt.Y;
                    }
                    dts3D.Append(dt3D);
                }
                skNode.AppendDots(dts3D);
                bRt = true;
            }
            return bRt;
        }
        /// <summary>
        /// 寻找与某点连接的交点
        /// </summary>
        /// <param name="dbDts">某点</param>
        /// <param name="dts">图形数据</param>
        /// <param name="bFirst">左侧点还是右侧</param>
        /// <param name="dtCross">交点结果</param>
        /// <param name="dtIndex">交点索引</param>
        /// <returns>行为</returns>
        private bool FindCross(RalteTec.GeoObjects.Geometry.Dots dbDts, RalteTec.GeoObjects.Geometry.Dots dts,
            bool bFirst, out RalteTec.GeoObjects.Geometry.Dot dtCross, out int dtIndex)
        {
            // dbDts needs at least two dots. With bFirst true the first segment is used (end dot
            // 0, test dot 1), otherwise the last segment.
            dtCross = null;
            dtIndex = -1;
            bool result = false;
            RalteTec.GeoObjects.Geometry.Dot endDot;
            RalteTec.GeoObjects.Geometry.Dot TestDot;
            if (bFirst)
            {
                endDot = dbDts.GetItem(0);
                TestDot = dbDts.GetItem(1);
            }
            else
            {
                endDot = dbDts.GetItem(dbDts.Count - 1);
                TestDot = dbDts.GetItem(dbDts.Count - 2);
            }

            // On a crossing, the end dot is overwritten in place. For example, a side line from
            // (0,0) to (0,10) that crosses an existing line along y = 2 gets (0,2) as its first
            // dot.
            if ((GetCrossDot(dts, TestDot, endDot, out dtCross, out dtIndex)) && (dtCross != null))
            {
                if (bFirst)
                {
                    dbDts.SetItem(0, dtCross);
                }
                else
                {
                    dbDts.SetItem(dbDts.Count - 1, dtCross);
                }
                result = true;
            }
            return result;
        }
        /// <summary>
        /// 根据两点通过索引获取交点
        /// </summary>
        /// <param name="dts">线数据</param>
        /// <param name="startPnt">线起点</param>
        /// <param name="endPnt">线尾点</param>
        /// <param name="dtCross">交点</param>
        /// <param name="dtIndex">交点索引</param>
        /// <returns>行为</returns>
        private bool GetCrossDot(RalteTec.GeoObjects.Geometry.Dots dts, 
            RalteTec.GeoObjects.Geometry.Dot startPnt, RalteTec.GeoObjects.Geometry.Dot endPnt,
            out RalteTec.GeoObjects.Geometry.Dot dtCross, out int dtIndex)
        {
            // Every segment of dts is intersected with the segment from startPnt to endPnt, and
            // each hit is collected with the index of the segment's first dot.
            dtCross = null;
            dtIndex = -1;
            bool bRt = false;
            if (dts != null && startPnt != null && endPnt != null)
            {
                List<DotIndex> dtIdxs = new List<DotIndex>();
                int cnt = dts.Count;
                for (int i = 0; i < cnt - 1; i++)
                {
                    Dot dt = dts.GetItem(i);
                    Dot dt1 = dts.GetItem(i + 1);
                    if (GisMath.CalTwoSegmentIntersectionFromDots2(dt, dt1, startPnt, endPnt, out dtCross) > 0 && dtCross != null)
                    {
                        bRt = true;
                        DotIndex dtIdx;
                        dtIdx.dt = dtCross;
                        dtIdx.index = i;
                        dtIdxs.Add(dtIdx);
                    }
                }
                // A single hit is used as it stands.
                if (dtIdxs.Count == 1)
                {
                    dtCross = dtIdxs[0].dt;
                    dtIndex = dtIdxs[0].index;
                }
                else if (dtIdxs.Count > 1)
                {
                    // With several hits, the one whose existing segment lies closest to endPnt
                    // wins. Hits on segments 1 and 4 at distances 0.3 and 2.1 give index 1.
                    double dis = double.MaxValue;
                    for (int i = 0; i < dtIdxs.Count; i++)
                    {
                        Dot dt = dts.GetItem(dtIdxs[i].index);
                        Dot dt1 = dts.GetItem(dtIdxs[i].index + 1);
                        double dis1 = GisMath.DisOfPt2Segment(dt.X, dt.Y, dt1.X, dt1.Y, endPnt.X, endPnt.Y);
                        if (dis1 < dis)
                        {
                            dis = dis1;
                            dtCross = dtIdxs[i].dt;
                            dtIndex = dtIdxs[i].index;
                        }
                    }
                }
            }
            // The result counts as found only with a crossing point and a non-negative index.
            if (dtCross != null && dtIndex >= 0)
            {
                bRt = true;
            }
            return bRt;
        }
        /// <summary>
        /// 处理线数据
        /// </summary>
        /// <param name="skLNode">左侧骨架结点</param>
        /// <param name="skRNode">右侧骨架结点></param>
        /// <param name="skMNode">中间骨架结点</param>
        /// <param name="dts">图形数据</param>
        /// <param name="bFirst">第一条还是第二条</param>
        /// <param name="lDtCross">左侧交点</param>
        /// <param name="lIndex">左侧交点索引</param>
        /// <param name="rDtCross">右侧交点</param>
        /// <param name="rIndex">右侧交点索引</param>
        /// <returns>行为</returns>
        private bool ProcessLine(SketchNode skLNode, SketchNode skRNode, SketchNode skMNode,
             RalteTec.GeoObjects.Geometry.Dots dts, bool bFirst, out Dot lDtCross, out int lIndex, out Dot rDtCross, out int rIndex)
        {
            // Returns true only when both side lines find a crossing.
            bool bRt = false;
            GeoObjects.Geometry.Dots lDbDts = GetNodeDts(skLNode);
            GeoObjects.Geometry.Dots rDbDts = GetNodeDts(skRNode);
            GeoObjects.Geometry.Dots mDbDts = GetNodeDts(skMNode);
            lDtCross = null;
            rDtCross = null;
            lIndex = -1;
            rIndex = -1;
            if (FindCross(lDbDts, dts, bFirst, out lDtCross, out lIndex)
                && FindCross(rDbDts, dts, bFirst, out rDtCross, out rIndex)
                && lDtCross != null && rDtCross != null && lIndex >= 0 && rIndex >= 0)
            {
                bRt = true;
            }
            Dot testDt;
            int testIndex;
            // The centre line is trimmed the same way, but its result does not affect the return
            // value.
            FindCross(mDbDts, dts, bFirst, out testDt, out testIndex);
            // FindCross changed the Dots objects in place, so all three nodes are rewritten here
            // whether or not a crossing was found.
            SetNodeDts(skLNode, lDbDts);
            SetNodeDts(skRNode, rDbDts);
            SetNodeDts(skMNode, mDbDts);
            return bRt;
        }
        /// <summary>
        /// 返回破线之后的骨架结点
        /// </summary>
        /// <param name="dts">线数据</param>
        /// <param name="lDtCross">左侧交点</param>
        /// <param name="lIndex">左侧交点索引</param>
        /// <param name="rDtCross">右侧交点</param>
        /// <param name="rIndex">右侧交点索引</param>
        /// <param name="skNLNode">左侧结点</param>
        /// <param name="skNRNode">右侧结点</param>
        /// <returns>行为</returns>
        private bool SplitLine(RalteTec.GeoObjects.Geometry.Dots dts,
            Dot lDtCross, int lIndex, Dot rDtCross, int rIndex, out SketchNode skNLNode, out SketchNode skNRNode)
        {
            // Cuts dts at the two crossings and drops the stretch between them. Example with dots
            // 0 to 4, lIndex 3 and rIndex 1: one piece is lDtCross followed by dot 4, the other is
            // dots 0 and 1 followed by rDtCross. The method returns true if any piece was created.
            bool bRt = false;
            skNLNode = null;
            skNRNode = null;
            if (dts != null && lDtCross != null && rDtCross != null && lIndex >= 0 && rIndex >= 0)
            {
                if (lIndex > rIndex)//先左后右
                {
                    RalteTec.GeoObjects.Geometry.Dots3D dtsL = new GeoObjects.Geometry.Dots3D();
                    dtsL.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                    int cnt = dts.Count;
                    for (int i = lIndex + 1; i < cnt; i++)
                    {
                        Dot dt1 = dts.GetItem(i);
                        if (dt1 != null)
                        {
                            dtsL.Append(new Dot3D(dt1.X, dt1.Y, 0));
                        }
                    }
                    if (dtsL.Count > 0)
                    {
                        skNLNode = SketchList.CreateNode(NodeType.NODE_LINES);
                        skNLNode.AppendDots(dtsL);
                    }
                    RalteTec.GeoObjects.Geometry.Dots3D dtsR = new GeoObjects.Geometry.Dots3D();
                    for (int i = 0; i <= rIndex; i++)
                    {
                        Dot dt1 = dts.GetItem(i);
                        if (dt1 != null)
                        {
                            dtsR.Append(new Dot3D(dt1.X, dt1.Y, 0));
                        }
                    }
                    dtsR.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                    if (dtsR.Count > 0)
                    {
                        skNRNode = SketchList.CreateNode(NodeType.NODE_LINES);
                        skNRNode.AppendDots(dtsR);
                    }
                }
                else if (lIndex == rIndex)//在同一个线段上
                {
                    // Both crossings lie on the same segment, which starts at dt.
                    int cnt = dts.Count;
                    RalteTec.GeoObjects.Geometry.Dots3D dtsR = new GeoObjects.Geometry.Dots3D();
                    RalteTec.GeoObjects.Geometry.Dots3D dtsL = new GeoObjects.Geometry.Dots3D();
                    Dot dt = dts.GetItem(lIndex);
                    for (int i = 0; i <= lIndex; i++)
                    {
                        Dot dt1 = dts.GetItem(i);
                        if (dt1 != null)
                        {
                            dtsR.Append(new Dot3D(dt1.X, dt1.Y, 0));
                        }
                    }
                    // Their order along the segment decides which crossing closes the first piece
                    // (dot 0 through lIndex). When the segment runs toward larger X from dt, the
                    // crossing with the smaller X is the nearer one.
                    if (lDtCross.X > rDtCross.X)
                    {
                        if (lDtCross.X >= dt.X)
                        {
                            dtsR.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            dtsL.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                        }
                        else
                        {
                            dtsR.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            dtsL.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                        }
                    }
                    else if (lDtCross.X == rDtCross.X)
                    {
                        // With equal X the Y values decide the order in the same way.
                        if (lDtCross.Y >= rDtCross.Y)
                        {
                            if (lDtCross.Y >= dt.Y)
                            {
                                dtsR.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                                dtsL.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            }
                            else
                            {
                                dtsR.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                                dtsL.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            }
                        }
                        else
                        {
                            if (rDtCross.Y >= dt.Y)
                            {
                                dtsR.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                                dtsL.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            }
                            else
                            {
                                dtsR.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                                dtsL.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            }
                        }
                    }
                    else
                    {
                        if (rDtCross.X >= dt.X)
                        {
                            dtsR.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            dtsL.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                        }
                        else
                        {
                            dtsR.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            dtsL.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                        }
                    }
                    // The second piece continues from the other crossing with the dots after the
                    // shared segment. The piece from the line's start goes to skNLNode and the
                    // rest to skNRNode.
                    for (int i = rIndex + 1; i < cnt; i++)
                    {
                        Dot dt1 = dts.GetItem(i);
                        if (dt1 != null)
                        {
                            dtsL.Append(new Dot3D(dt1.X, dt1.Y, 0));
                        }
                    }
                    if (dtsR.Count > 0)
                    {
                        skNLNode = SketchList.CreateNode(NodeType.NODE_LINES);
                        skNLNode.AppendDots(dtsR);
                    }
                    if (dtsL.Count > 0)
                    {
                        skNRNode = SketchList.CreateNode(NodeType.NODE_LINES);
                        skNRNode.AppendDots(dtsL);
                    }
                }
                else//先右后左
                {
                    // Here lIndex < rIndex: one piece runs from the line's start to the left
                    // crossing, the other from the right crossing to the line's end.
                    RalteTec.GeoObjects.Geometry.Dots3D dtsL = new GeoObjects.Geometry.Dots3D();
                    for (int i = 0; i <= lIndex; i++)
                    {
                        Dot dt1 = dts.GetItem(i);
                        if (dt1 != null)
                        {
                            dtsL.Append(new Dot3D(dt1.X, dt1.Y, 0));
                        }
                    }
                    dtsL.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                    if (dtsL.Count > 0)
                    {
                        skNLNode = SketchList.CreateNode(NodeType.NODE_LINES);
                        skNLNode.AppendDots(dtsL);
                    }
                    RalteTec.GeoObjects.Geometry.Dots3D dtsR = new GeoObjects.Geometry.Dots3D();
                    dtsR.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                    int cnt = dts.Count;
                    for (int i = rIndex + 1; i < cnt; i++)
                    {
                        Dot dt1 = dts.GetItem(i);
                        if (dt1 != null)
                        {
                            dtsR.Append(new Dot3D(dt1.X, dt1.Y, 0));
                        }
                    }
                    if (dtsR.Count > 0)
                    {
                        skNRNode = SketchList.CreateNode(NodeType.NODE_LINES);
                        skNRNode.AppendDots(dtsR);
                    }
                }
            }
            // Success means at least one piece node was created.
            if (skNLNode != null || skNRNode != null)
            {
                bRt = true;
            }
            return bRt;
        }
        /// <summary>
        /// data:20101202
        /// 交点索引
        /// </summary>
        private struct DotIndex
        {
            /// <summary>
            /// Pairs a crossing point with the index of the first dot of the existing-line segment
            /// it lies on.
            /// </summary>
            public RalteTec.GeoObjects.Geometry.Dot dt;
            public int index;
        }  
    }
}
