/*
 * Sketch tool for drawing line features of one chosen shape kind (rectangle, circles, arcs,
 * ellipse, Bezier, free line, point-linked line, double line and others) and saving them into the
 * first editable line layer. Mouse and key events are passed to an inner interactive tool built by
 * CreateIATool, which fills one or three sketch nodes; that tool's Finish event calls SaveNode.
 * SaveNode flattens the nodes and trims or splits lines touched by a double line. It then converts
 * to layer coordinates, writes the features and applies the vertex insertions queued by F12
 * snapping, all inside one edit-history step. Dialog hotkeys feed exact coordinates in through
 * synthetic mouse events.
 */
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.MapEditor.Plugin;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Signature of InputFinished. The tool raises it with true when the user exits, or finishes
    /// and quits, by hotkey, and with false when a context-menu request is turned into a finish.
    /// </summary>
    public delegate void InputFinishedEventHandler(object sender, InputFinishedEventArgs e);

    /// <summary>
    /// 输入类型的草图工具
    /// </summary>
    public class InputLin : SketchTool
    {

        #region IATool定义
        /// <summary>
        /// Inner interactive tool that actually receives the mouse and key events. CreateIATool
        /// rebuilds it, and ClearDraft and InputLin_Cancel dispose it; its Finish event is wired to
        /// SaveNode.
        /// </summary>
        private IABasTool iaTool = null;                     //分析操作接口工具
        /// <summary>
        /// Centre-line node. While it is non-null, CreateIATool treats the inner tool as already
        /// running and returns at once, so code that wants a fresh tool must null it first.
        /// </summary>
        private SketchNode skNode = null;                    //草图链表1，采用中心线
        /// <summary>
        /// Only the Double type creates skNode1 and skNode2. ProcessDBLine treats the flattened
        /// copy of skNode1 as the left rail and the copy of skNode2 as the right rail.
        /// </summary>
        private SketchNode skNode1 = null;                   //草图链表1，采用双线
        private SketchNode skNode2 = null;					 //草图链表2，采用双线
        private MapControl mapControl = null;

        /// <summary>
        /// Constraint angle given to the sketch nodes by SetAngle. Together with isAngle it is
        /// pushed again to every node at the start of SaveNode.
        /// </summary>
        private double angle = 0;
        //增加控制状态变量，指示当前是否为角度，分为角度和距离两种状态
        private bool outUse = false;                         //内部控制ToolTip使用
        private bool isAngle = false;                        //控制是否增加角度约束的调整参数
        /// <summary>
        /// True once the first vertex of the current shape is placed. It decides whether a
        /// double-line hit is stored in dbLineFirst or dbLineLast, and SaveNode, ClearDraft, Cancel
        /// and Exit reset it.
        /// </summary>
        private bool isFirst = false;                        //第一个点
        /// <summary>
        /// Double-line option passed to the IADoubleLine constructor together with midDistance.
        /// </summary>
        private bool isMidLine = false;
        /// <summary>
        /// OnMouseDown sets this around its call to SealTool. SealTool sends its own right clicks
        /// while Ctrl is still held, and this flag routes them to the inner tool instead of calling
        /// SealTool again.
        /// </summary>
        private bool isUpdating = false;                     //控制闭合线不重复调用
        /// <summary>
        /// True after a left click has moved the tip message on. The next right click, seal, cancel
        /// or finish resets the tip and clears this flag, so each shape resets the tip only once.
        /// </summary>
        private bool hasClicked = false;
        /// <summary>
        /// Written only by the obsolete SetEditProperty.
        /// </summary>
        private bool isEditProperty = false;
        /// <summary>
        /// A Ctrl+right-click seal clears this flag so that OnContextMenu swallows the one menu
        /// request that follows; OnContextMenu then sets it back to true.
        /// </summary>
        private bool isAllowMenu = true;
        /// <summary>
        /// Records whether the latest OnMouseDown was a right-button press.
        /// </summary>
        private bool isRightButtonDown = false;
        /// <summary>
        /// Full spacing between the two rails of a double line. Accurate input offsets each rail by
        /// half of it, so the default 4 places the rails 2 units on either side of the centre line.
        /// </summary>
        private double midDistance = 4;
        /// <summary>
        /// Fixed at construction. It picks the inner tool, node type, accurate-input dialog and
        /// snapping rules used everywhere in this class.
        /// </summary>
        private LinType linType = LinType.Rectangle;         //当前需要捕捉点类型
        /// <summary>
        /// Map-coordinate points gathered by snapping, in LinkNode mode and in Shift+click
        /// Rectangle mode. For LinkNode, SaveNode rebuilds the centre line from these points alone.
        /// </summary>
        private GeoObjects.Geometry.Dots linkDots = new Dots();

        /// <summary>
        /// Last mouse position in window pixels, recorded by OnMouseMove. Keyboard commands use it
        /// as the default dialog position and as the spot for their synthetic right clicks.
        /// </summary>
        private Point pointMove = new Point();
        /// <summary>
        /// Window position of the shape's first vertex. It is snapped when a snap result exists,
        /// otherwise it is the raw click position.
        /// </summary>
        private Point pointDown = new Point();

        /// <summary>
        /// Step hint for the user. Process(Left) moves it on after a point is placed, and
        /// Process(Right) resets it after a shape ends.
        /// </summary>
        private LineTipMessage tipMessage = null;
        private Transformation transformation = null;       // 坐标转换参数
        #endregion

        /// <summary>
        /// A fresh object with a null Layer and Oid 0 means no line was hit. SaveNode, ClearDraft,
        /// Cancel and Exit replace both fields with fresh objects after each shape.
        /// </summary>
        private DBLinePointInfo dbLineFirst = new DBLinePointInfo();//双线第一条线即为捕捉点所在线，第二条线具有方向性
        private DBLinePointInfo dbLineLast = new DBLinePointInfo(); //双线第二条线

        /// <summary>
        /// One pending vertex insertion into an existing line feature. F12 snapping queues it, and
        /// InsertDot applies it once the new line has been saved.
        /// </summary>
        internal class NewDotAdd
        {
            public long oid;//新点添加的图层当所在对象
            public MapLayer mapLayer;//新点添加的图层
            /// <summary>
            /// InitialNode sets this to the vertex count of the sketch's first part before the
            /// snapped point is added, which is the index the new vertex takes; F9 compares it with
            /// the last index.
            /// </summary>
            public int indexOnNewLine;//新点添加到图层当前对象的位置，参照插入对象顺序号为前
            /// <summary>
            /// Receives indexInsert from the Cal methods, which is one past the start vertex of the
            /// segment that was hit. A hit on the segment from vertex 0 to vertex 1 gives 1.
            /// </summary>
            public int indexOnSnapLine;//新点添加到图层当前对象的位置，参照捕捉对象顺序号为前
            public Dot dot;
        }

        /// <summary>
        /// F9 pops the latest entry when it belongs to the newest vertex. SaveNode drains the stack
        /// and clears it.
        /// </summary>
        private Stack<NewDotAdd> newDotStack = new Stack<NewDotAdd>();// 如果在生成第一个点之前捕捉点，则将该捕捉点暂时用Stack存放

        #region ORIGINAL
        /// <summary>
        /// When no transformation is given, the map control's own is used. The handlers wired here
        /// drive the tool's lifecycle: activation builds and starts the inner tool, and Cancel
        /// tears it down. The tip message is built from the integer value of the shape type.
        /// </summary>
        public InputLin(MapControl control, Transformation transformation
            , LinType linType)
            : base(control)
        {
            mapControl = control;
            this.transformation = transformation;
            this.linType = linType;

            if (this.transformation == null && mapControl != null)
            {
                this.transformation = mapControl.Transformation;
            }
            Active += new ToolEventHandler(InputLin_Active);
            Unactive += new ToolEventHandler(InputLin_Unactive);
            Cancel += new ToolEventHandler(InputLin_Cancel);
            PreRefresh += new ToolEventHandler(InputLin_PreRefresh);
            PostRefresh += new ToolEventHandler(InputLin_PostRefresh);

            tipMessage = new LineTipMessage((int)this.linType, control);
            tipMessage.Process();
        }
        #endregion

        #region 输入结束后，给SketchTool发生消息，调用下一操作

        /// <summary>
        /// 输入结束后，给SketchTool发生消息，调用下一操作
        /// </summary>
        public event InputFinishedEventHandler InputFinished;
        #endregion

        #region 输入开始后，给SketchTool发生消息，调用下一操作
        /// <summary>
        /// 输入开始后，给SketchTool发生消息，调用下一操作
        /// </summary>
        public event EventHandler InputStarted;
        #endregion

        #region 输入点后，给SketchTool发生消息，调用下一操作
        /// <summary>
        /// 输入点后，给SketchTool发生消息，调用下一操作
        /// </summary>
        public event InputEndedEventHandler InputEnded;
        #endregion

        #region SetAngle
        /// <summary>
        /// 设置当前的约束
        /// </summary>
        /// <param name="isAngle"></param>
        /// <param name="angle"></param>
        public void SetAngle(bool isAngle, double angle)
        {
            // Stores the constraint and pushes it to each sketch node that exists now.
            // CreateIATool does not apply it to nodes it builds later; they receive it when
            // SaveNode calls this method again.
            this.isAngle = isAngle;
            this.angle = angle;

            if (null != skNode)
            {
                skNode.SetDaoAngleState(this.isAngle);
                skNode.SetDaoAngleRadius(this.angle);
            }
            if (null != skNode1)
            {
                skNode1.SetDaoAngleState(this.isAngle);
                skNode1.SetDaoAngleRadius(this.angle);
            }
            if (null != skNode2)
            {
                skNode2.SetDaoAngleState(this.isAngle);
                skNode2.SetDaoAngleRadius(this.angle);
            }

        }
        #endregion

        #region SetEditProperty
        /// <summary>
        /// 设置当前输入对象是否采用编辑属性
        /// </summary>
        /// <param name="editProperty"></param>
        [Obsolete("this member has been discarded.")]
        public void SetEditProperty(bool editProperty)
        {
            isEditProperty = editProperty;
        }
        #endregion

        #region SetGeoInfo
        /// <summary>
        /// 设置当前输入对象的独立属性信息
        /// </summary>
        /// <param name="gInfo"></param>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            // A null argument changes nothing. Otherwise the current default line info and its
            // attribute record are read first, so the record is kept while the default geometry
            // info is replaced by gInfo.
            if (null != gInfo)
            {
                LinInfo gobj = new LinInfo();
                Record newGeoRec = new Record();
                GeomInfo gTmpInfo = gobj;
                mapControl.GisEnvironment.GetDefObjInfo(ref gTmpInfo, ref newGeoRec);
                mapControl.GisEnvironment.SetDefObjInfo(gInfo, newGeoRec);
            }
        }
        #endregion

        #region SetDBLineParams
        /// <summary>
        /// 设置当前输入双线的参数
        /// </summary>
        /// <param name="distance"></param>
        /// <param name="isMidLine"></param>
        public void SetDBLineParams(double distance, bool isMidLine)
        {
            // Only stores the values. They take effect when CreateIATool next builds the
            // double-line tool, and when accurate input rebuilds the rails from the centre line.
            midDistance = distance;
            this.isMidLine = isMidLine;


        }
        #endregion

        #region 静态方法
        #region ReSetAngle
        /// <summary>
        /// 设置角度
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static double ReSetAngle(double angle)
        {
            // Takes the angle modulo 360, keeping the input's sign as C# % does. A negative
            // remainder is then moved up by 360 and any other remainder down by 360. So -90 gives
            // 270, 450 gives 90 and then -270, and 30 gives -330. ArcCenter accurate input passes
            // both dialog angles through this method.
            angle = angle % 360;
            if (angle < 0)
            {
                angle = angle + 360;
            }
            else
            {
                angle = angle - 360;
            }

            return angle;
        }
        #endregion
        #endregion

        #region 变量设置区
        /// <summary>
        /// 创建IATool
        /// </summary>
        private void CreateIATool()
        {
            //当当前skNode不为空时，证明第一个点已经应用，仅仅是ESC后，不应该再重新创建IATool
            if (null != skNode)
            {
                return;
            }
            // Any old inner tool is disposed before the switch below builds its replacement.
            if (null != iaTool)
            {
                iaTool.Dispose();
                iaTool = null;
            }

            // The default edit parameters supply the reduce rate, which the Bezier tool and every
            // node created below use.
            NodeType eType = NodeType.NormalNode;
            EditDefParam defParam = new EditDefParam();
            mapControl.GisEnvironment.GetEditParam(ref defParam);
            // Each shape type picks a node type and a matching inner tool. When SketchList is
            // null, the node is null but the tool is still built with it. A type not listed here
            // leaves both skNode and iaTool null, so no tool starts.
            switch (linType)
            {
                case LinType.Rectangle:
                    {
                        eType = NodeType.RectNode;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IARect(mapControl, skNode, false, true, transformation, SketchList, true);
                    }
                    break;
                case LinType.CircleCenter:
                    {
                        eType = NodeType.CircleNode;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IACircle(mapControl, skNode, false, true, transformation, SketchList, true);
                    }
                    break;
                case LinType.Bezier:
                    {
                        eType = NodeType.NormalNode;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IASmoothLine(mapControl, skNode, true, defParam.ReduceRate, transformation, SketchList, true);
                    }
                    break;
                // Random and LinkNode share the plain line tool. Both start a fresh linkDots list,
                // which SaveNode uses only for LinkNode.
                case LinType.Random:
                case LinType.LinkNode:
                    {
                        linkDots = new Dots();
                        eType = NodeType.NormalNode;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IALine(mapControl, skNode, true, transformation, SketchList, true);
                    }
                    break;
                case LinType.ArcCenter:
                    {
                        eType = NodeType.ArcNode;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IAArc(mapControl, skNode, true, transformation, SketchList, true);
                    }
                    break;
                case LinType.Ellipse:
                    {
                        eType = NodeType.EllipseNode;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IAEllipse(mapControl, skNode, false, true, transformation, SketchList, true);
                    }
                    break;
                case LinType.Paralle:
                    {
                        eType = NodeType.NormalNode;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IAParallelogram(mapControl, skNode, false, true, transformation, SketchList, true);
                    }
                    break;
                case LinType.ArcThreePnt:
                    {
                        eType = NodeType.Arc3DotNode;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IAThreeDotArc(mapControl, skNode, true, transformation, SketchList, true);
                    }
                    break;
                case LinType.InscribedCircle:
                    {
                        eType = NodeType.Circle3DotNodeIn;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IAThreeDotCircleIn(mapControl, skNode, true, true, transformation, SketchList, true);
                    }
                    break;
                case LinType.CircumCircle:
                    {
                        eType = NodeType.Circle3DotNodeOut;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IAThreeDotCircleOut(mapControl, skNode, true, true, transformation, SketchList, true);
                    }
                    break;
                case LinType.VerLine:
                    {
                        eType = NodeType.NormalNode;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IAVerticalLine(mapControl, skNode, true, transformation, SketchList, true);
                    }
                    break;
                case LinType.VertRectangle:
                    {
                        eType = NodeType.NormalNode;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IAVerticIntsectRect(mapControl, skNode, true, transformation, SketchList, true);
                    }
                    break;
                // Only the double line needs three nodes: the centre line and two rails. They are
                // built with the spacing and mid-line option held at this moment.
                case LinType.Double:
                    {
                        eType = NodeType.NormalNode;
                        skNode = SketchList == null ? null : SketchList.CreateNode(eType);
                        skNode1 = SketchList == null ? null : SketchList.CreateNode(eType);
                        skNode2 = SketchList == null ? null : SketchList.CreateNode(eType);
                        iaTool = new IADoubleLine(mapControl, skNode, skNode1, skNode2, midDistance, isMidLine, true, transformation, SketchList, true);
                    }
                    break;

            }
            // The reduce rate is applied to whichever nodes were actually created.
            if (skNode != null)
            {
                skNode.SetReduceRate(defParam.ReduceRate);
            }
            if (skNode1 != null)
            {
                skNode1.SetReduceRate(defParam.ReduceRate);
            }
            if (skNode2 != null)
            {
                skNode2.SetReduceRate(defParam.ReduceRate);
            }
            // Selection flashing is stopped while the tool starts and resumed afterwards. The
            // Finish subscription is what later calls SaveNode when the tool completes a shape.
            if (null != iaTool)
            {
                mapControl.EndFlash();
                iaTool.Start();//skNode 就会执行Start()
                mapControl.FlashSelectSet();
                iaTool.Finish += new ToolEventHandler(iaTool_Finish);
            }
        }
        #endregion

        /// <summary>
        /// Saves the finished sketch as new features in the first editable line layer, then resets
        /// the sketch. It needs SketchList, the map control, its edit history and the active map;
        /// without them nothing is saved, but isFirst is still cleared. Without an editable line
        /// layer, the draft is discarded through ClearDraft.
        /// </summary>
        private void SaveNode()
        {
            if (SketchList != null && mapControl != null && mapControl.EditHistory != null && mapControl.ActiveMap != null)
            {
                //获取当前编辑图层中线对象图层
                MapLayer layer = GetAcitveLayer(EditLayerType.LayerModifiableLineMask);
                if (layer != null)
                {
                    // One edit-history step, named after this tool, covers everything from here to
                    // End. That includes the new features, lines deleted by a double-line split,
                    // and vertices inserted by InsertDot.
                    mapControl.EditHistory.Start(this.ToString());
                    DevEnvInfo devEnv = mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                    // Reapplies the current angle constraint to every node before the geometry is
                    // read.
                    SetAngle(isAngle, angle);

                    // For LinkNode, the centre line is rebuilt from the snapped points in
                    // linkDots, with Z set to 0, replacing whatever the inner tool drew.
                    if (linType == LinType.LinkNode)
                    {
                        skNode.ClearDots();
                        for (int i = 0; i < linkDots.Count; i++)
                        {
                            Dot tmpDot = linkDots.GetItem(i);
                            skNode.AppendDot(new Dot3D(tmpDot.X, tmpDot.Y, 0));
                        }
                    }

                    // Each node is flattened into a new NormalNode working copy, so arcs, circles
                    // and curves become plain vertex lists. The drawing nodes stay unchanged until
                    // they are emptied further down.
                    SketchNode clearNode = SketchList.CreateNode(NodeType.NormalNode);
                    DisperseNode(skNode, clearNode);

                    SketchNode clearNode1 = null;
                    if (null != skNode1)
                    {
                        clearNode1 = SketchList.CreateNode(NodeType.NormalNode);
                        DisperseNode(skNode1, clearNode1);
                    }
                    SketchNode clearNode2 = null;
                    if (null != skNode2)
                    {
                        clearNode2 = SketchList.CreateNode(NodeType.NormalNode);
                        DisperseNode(skNode2, clearNode2);
                    }

                    SketchNode endSkNodeL = null;
                    SketchNode endSkNodeR = null;
                    SketchNode beginSkNodeL = null;
                    SketchNode beginSkNodeR = null;
                    // Only the double line trims its rails against the lines hit by its first and
                    // last clicks. The four out nodes receive the pieces of any line that was
                    // split.
                    if (linType == LinType.Double)
                    {
                        ProcessDBLine(clearNode1, clearNode2, clearNode, out beginSkNodeL, out beginSkNodeR, out endSkNodeL, out endSkNodeR);
                    }

                    // Default line info and attribute record are fetched into fresh objects and
                    // passed to SaveTo as the attributes of the new features.
                    LinInfo assgGeomInfo = new LinInfo();
                    Record newGeoRec = new Record();
                    GeomInfo gTmpInfo = assgGeomInfo;
                    mapControl.GisEnvironment.GetDefObjInfo(ref gTmpInfo, ref newGeoRec);

                    // Conversion to layer coordinates runs after the double-line processing and
                    // before saving. ConvertCoord returns at once for a null node, so clearNode1
                    // and clearNode2 may be null here.
                    ConvertCoord(transformation, layer, clearNode);
                    ConvertCoord(transformation, layer, clearNode1);
                    ConvertCoord(transformation, layer, clearNode2);

                    // The drawing nodes and linkDots are emptied before SaveTo runs. At that point
                    // the drawing nodes hold no vertices, while the converted copies and any split
                    // pieces still do.
                    skNode.ClearDots();
                    linkDots.Clear();
                    if (null != skNode1)
                    {
                        skNode1.ClearDots();
                    }
                    if (null != skNode2)
                    {
                        skNode2.ClearDots();
                    }

                    long[] OIDs = null;
                    // SaveTo writes into the layer and hands back the new object IDs. InputEnded
                    // reports only the first ID, and it is not raised when no IDs came back.
                    SketchList.SaveTo(layer, assgGeomInfo, newGeoRec, out OIDs);
                    if (InputEnded != null)
                    {
                        if (OIDs != null && OIDs.Length > 0)
                        {
                            InputEnded(this, new InputEndedEventArgs(layer, OIDs[0]));
                        }
                    }

                    // The temporary copies and any split pieces are removed from the sketch list
                    // once they have been saved.
                    SketchList.DeleteNode(clearNode);

                    if (null != clearNode1)
                    {
                        SketchList.DeleteNode(clearNode1);
                    }
                    if (null != clearNode2)
                    {
                        SketchList.DeleteNode(clearNode2);
                    }

                    if (null != beginSkNodeL)
                    {
                        beginSkNodeL.ClearDots();
                        SketchList.DeleteNode(beginSkNodeL);
                    }
                    if (null != beginSkNodeR)
                    {
                        beginSkNodeR.ClearDots();
                        SketchList.DeleteNode(beginSkNodeR);
                    }
                    if (null != endSkNodeL)
                    {
                        endSkNodeL.ClearDots();
                        SketchList.DeleteNode(endSkNodeL);
                    }
                    if (null != endSkNodeR)
                    {
                        endSkNodeR.ClearDots();
                        SketchList.DeleteNode(endSkNodeR);
                    }

                    dbLineFirst = new DBLinePointInfo();
                    dbLineLast = new DBLinePointInfo();

                    // When TryRefresh returns zero or less, the new features are drawn directly.
                    // The source spatial reference is set for the layer, each new object is
                    // redrawn, the earlier reference is restored, and then the inner tool repaints
                    // its overlay.
                    if (mapControl.TryRefresh() <= 0)
                    {
                        if (null != OIDs)
                        {
                            TransParam iRefCoord = OperTransformation.SetSourceSRef(transformation, layer);
                            foreach (var tmp in OIDs)
                            {
                                EditXORDraw.DrawElem(mapControl.Display, layer, tmp, EditDrawMode.RedrawElem, true);
                            }
                            OperTransformation.ResumeSourceSRef(iRefCoord);
                            if (null != iaTool)
                            {
                                iaTool.PostRefresh();
                            }
                        }
                    }
                    //取出newDotAdd，按照图层分类，按照Oid分类，按照OnSkNode上的位置分类，最后依次插点
                    if (newDotStack != null && newDotStack.Count > 0)
                    {
                        // Queued entries are grouped by layer, each group is ordered by object ID,
                        // and runs on the same segment are ordered by distance. A null result at
                        // any stage skips insertion, but the queue is still cleared.
                        List<List<NewDotAdd>> lstOfLstByMapLayer = SortByMapLayer();
                        if (lstOfLstByMapLayer != null && lstOfLstByMapLayer.Count > 0)
                        {
                            List<List<NewDotAdd>> lstOfLstByMapLayerAndOid = SortByMapLayerAndOid(lstOfLstByMapLayer);
                            if (lstOfLstByMapLayerAndOid != null)
                            {
                                List<List<NewDotAdd>> finallyLstLst = SortByDistance(lstOfLstByMapLayerAndOid);
                                if (finallyLstLst != null)
                                {
                                    InsertDot(finallyLstLst);
                                }
                            }

                        }
                        newDotStack.Clear();
                    }
                    // The edit-history step closes before the property editor opens for the new
                    // object IDs.
                    mapControl.EditHistory.End();

                    CommMethods.EditProperty(this.mapControl, layer, OIDs);
                }
                else
                {
                    ClearDraft();
                }
            }
            // Cleared on every path, so the next left click starts a new shape.
            isFirst = false;
        }

        /// <summary>
        /// 获取当前可编辑的图层
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            // Returns the first editable layer that the active map lists for the mask, or null
            // when there is no control, no active map or no such layer. Every save and coordinate
            // conversion in this tool uses this one layer.
            MapLayer layer = null;
            Map map = null;
            if (null != mapControl)
            {
                map = mapControl.ActiveMap;
                if (null != map)
                {
                    List<MapLayer> lstLayers = map.GetEditLayer(dataType, SelectLayerControl.SelectEditableLayer);
                    if (lstLayers != null && lstLayers.Count > 0)
                    {
                        layer = lstLayers[0];
                    }
                }
            }
            return layer;
        }

        /// <summary>
        /// 将草图节点的坐标转换到图层坐标
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="layer"></param>
        /// <param name="skNode"></param>
        private void ConvertCoord(Transformation tran, MapLayer layer, SketchNode skNode)
        {
            // Replaces the node's content in place with layer coordinates, and does nothing when
            // any argument is null or GetDots fails. Each part is rebuilt as its own segment
            // through AppendSegment, vertices whose conversion returns null are dropped, and Z is
            // set to 0.
            if (null != tran && null != layer && null != skNode)
            {
                List<Dots> lstDots = null;
                NodeType nodeType;
                if (skNode.GetDots(out lstDots, out nodeType) && lstDots != null)
                {
                    skNode.ClearDots();
                    foreach (Dots dts in lstDots)
                    {
                        Dots3D dts3d = new Dots3D();
                        for (int i = 0; i < dts.Count; i++)
                        {
                            Dot dt = dts.GetItem(i);
                            dt = CoordinateTran.Mp2Lp(tran, layer, dt);
                            if (null != dt)
                            {
                                dts3d.Append(dt.X, dt.Y, 0);
                            }
                        }
                        skNode.AppendDots(dts3d);
                        skNode.AppendSegment();
                    }
                }
            }
        }

        /// <summary>
        /// 将源草图节点离散后添加到目标节点
        /// </summary>
        /// <param name="srcSkNode"></param>
        /// <param name="trgSkNode"></param>
        private void DisperseNode(SketchNode srcSkNode, SketchNode trgSkNode)
        {
            // Copies only the first discretized part of the source into the target. When the
            // source yields nothing, an empty list is still appended, so the target ends up with
            // no vertices.
            List<List<Dot3D>> lstLstDots = new List<List<Dot3D>>();
            NodeType nodeType = NodeType.NormalNode;
            List<Dot3D> lstDots = new List<Dot3D>();
            List<Dots3D> lstDots3D = new List<Dots3D>();
            srcSkNode.GetDiscretizationDots(out lstDots3D, out nodeType);
            if (lstDots3D != null && lstDots3D.Count > 0 && lstDots3D[0].Count > 0)
            {
                for (int i = 0; i < lstDots3D[0].Count; i++)
                {
                    lstDots.Add(lstDots3D[0].GetItem(i));
                }
            }
            lstLstDots.Add(lstDots);
            foreach (List<Dot3D> tmpDots in lstLstDots)
            {
                trgSkNode.AppendDots(tmpDots);
            }
        }

        /// <summary>
        /// 判断点是否已在连接点中
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool InLinkDots(Dot dt)
        {
            // Uses exact coordinate equality with no tolerance, and treats a null dot as absent.
            // LinkNode clicks call it so the same snapped point cannot be added twice.
            bool ret = false;
            if (null != dt)
            {
                for (int i = 0; i < linkDots.Count; i++)
                {
                    Dot tmpDot = linkDots.GetItem(i);
                    if (dt.X == tmpDot.X && dt.Y == tmpDot.Y)
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 控制ctrl+鼠标右键做出的矫正
        /// </summary>
        private void SealTool(object sender)
        {
            // Closes the shape back to its first vertex. Only Rectangle, Bezier, Double, LinkNode
            // and VerLine are handled, and only when the first part has more than two vertices and
            // CommMethods.CloseLine reports it is not closed yet.
            if (null != skNode)
            {
                if (LinType.Rectangle == linType || LinType.Bezier == linType || LinType.Double == linType || LinType.LinkNode == linType || LinType.VerLine == linType)
                {
                    MapLayer layer = GetAcitveLayer(EditLayerType.LayerModifiableLineMask);

                    if (LinType.Rectangle == linType || LinType.Bezier == linType || LinType.LinkNode == linType || LinType.VerLine == linType)
                    {
                        List<Dots3D> lstDots = null;
                        NodeType eNodeType;
                        skNode.GetDots(out lstDots, out eNodeType);
                        // The first vertex is converted to window pixels (Convert.ToInt32 rounds
                        // to the nearest integer) and snapping is switched off. A synthetic left
                        // click is sent there, CommMethods.ReSetLastDot runs, and a synthetic
                        // right click ends the shape. The value returned by the first
                        // EnableSnaptor call is passed into the second.
                        if (lstDots.Count > 0 && lstDots[0].Count > 2 && !CommMethods.CloseLine(skNode))
                        {
                            Dot3D dt3d = lstDots[0].GetItem(0);
                            Dot dtL = new Dot(dt3d.X, dt3d.Y);
                            dtL = CoordinateTran.Mp2Wp(transformation, layer, dtL);

                            bool isHit = false;
                            CommMethods.EnableSnaptor(mapControl, isHit, out isHit);
                            OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dtL.X), Convert.ToInt32(dtL.Y), 120));
                            OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dtL.X), Convert.ToInt32(dtL.Y), 120));

                            CommMethods.ReSetLastDot(skNode);
                            OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dtL.X), Convert.ToInt32(dtL.Y), 120));
                            OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dtL.X), Convert.ToInt32(dtL.Y), 120));

                            CommMethods.EnableSnaptor(mapControl, isHit, out isHit);
                        }

                    }
                    else if (linType == LinType.Double && null != skNode1 && null != skNode2)
                    {
                        List<Dots3D> lstDots = null;
                        NodeType eNodeType;
                        skNode.GetDots(out lstDots, out eNodeType);
                        if (lstDots.Count > 0 && lstDots[0].Count > 2 && !CommMethods.CloseLine(skNode))
                        {
                            Dot3D dt3d = lstDots[0].GetItem(0);
                            Dot dtL = new Dot(dt3d.X, dt3d.Y);
                            dtL = CoordinateTran.Mp2Wp(transformation, layer, dtL);


                            bool isHit = false;
                            CommMethods.EnableSnaptor(mapControl, isHit, out isHit);
                            OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dtL.X), Convert.ToInt32(dtL.Y), 120));
                            OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(dtL.X), Convert.ToInt32(dtL.Y), 120));

                            // For the double line, ReSetLastDot runs on the centre line and on
                            // both rails before the finishing right click.
                            CommMethods.ReSetLastDot(skNode);
                            CommMethods.ReSetLastDot(skNode1);
                            CommMethods.ReSetLastDot(skNode2);
                            OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dtL.X), Convert.ToInt32(dtL.Y), 120));
                            OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(dtL.X), Convert.ToInt32(dtL.Y), 120));
                            CommMethods.EnableSnaptor(mapControl, isHit, out isHit);
                        }
                    }
                }

                // The tip is reset whenever a click had moved it on, even if no closing took
                // place.
                if (hasClicked)
                {
                    tipMessage.Process(MouseButtons.Right);
                    hasClicked = false;
                }
            }
        }

        #region Analy methods

        /// <summary>
        /// 获取需要参考的GeoVarline
        /// </summary>
        /// <param name="mapLayer"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        private GeoVarLine GetGeoVarLine(MapLayer mapLayer, long oid)
        {
            GeoVarLine result = null;
            if (null != mapLayer)
            {
                // Returns null for a null layer, for a layer whose data is not a simple feature
                // class, or for an ID whose geometry is not a line.
                SFeatureCls featCls = mapLayer.GetData() as SFeatureCls;
                //防止参考对象为undo/delete后没有当前操作对象
                if (null != featCls && GeometryType.geoLine == featCls.GetGeometryType(oid))
                {
                    result = featCls.GetGeometry(oid) as GeoVarLine;
                }
            }
            return result;
        }

        /// <summary>
        /// 垂直捕捉
        /// </summary>
        /// <param name="geoVarLine"></param>
        /// <param name="lastDot"></param>
        /// <param name="dotMrk"></param>
        /// <param name="indexInsert"></param>
        /// <returns></returns>
        private Dot CalVerPnt(GeoVarLine geoVarLine, Dot lastDot, Dot dotMrk, out int indexInsert)
        {
            // Takes the first segment that passes within 1E-6 of the snapped point dotMrk and onto
            // whose line lastDot projects, and returns the foot of the perpendicular from lastDot.
            // indexInsert is that segment's start index plus 1. With no such segment, or a null
            // lastDot, the result is null and the index is -1.
            Dot retDot = null;
            indexInsert = -1;
            if (null != lastDot)
            {
                Dots dts = geoVarLine.Get2Dots();
                if (null != dts && dts.Count > 1)
                {
                    for (int i = 0; i < dts.Count - 1; i++)
                    {
                        Dot dot1 = dts.GetItem(i);
                        Dot dot2 = dts.GetItem(i + 1);
                        if (GisMath.DisOfPt2Segment(dot1.X, dot1.Y, dot2.X, dot2.Y, dotMrk.X, dotMrk.Y) < 1E-6
                            && GisMath.VerticalPtInLine(dot1.X, dot1.Y, dot2.X, dot2.Y, lastDot.X, lastDot.Y))
                        {
                            GisMath.GetAVectDot(dot1, dot2, lastDot, out retDot);
                            indexInsert = i + 1;
                            break;
                        }
                    }
                }
            }
            return retDot;
        }

        /// <summary>
        /// 中点捕捉
        /// </summary>
        /// <param name="geoVarLine"></param>
        /// <param name="dotMrk"></param>
        /// <param name="indexInsert"></param>
        /// <returns></returns>
        private Dot CalMidPnt(GeoVarLine geoVarLine, Dot dotMrk, out int indexInsert)
        {
            // Returns the midpoint of the first segment within 1E-6 of dotMrk. For the segment
            // (0,0)-(4,2) starting at vertex 3, the result is (2,1) with indexInsert 4.
            Dot retDot = null;
            indexInsert = -1;
            Dots dts = geoVarLine.Get2Dots();
            for (int i = 0; i < dts.Count - 1; i++)
            {
                Dot dot1 = dts.GetItem(i);
                Dot dot2 = dts.GetItem(i + 1);
                if (GisMath.DisOfPt2Segment(dot1.X, dot1.Y, dot2.X, dot2.Y, dotMrk.X, dotMrk.Y) < 1E-6)
                {
                    retDot = new Dot((dot1.X + dot2.X) / 2, (dot1.Y + dot2.Y) / 2);
                    indexInsert = i + 1;
                    break;
                }
            }
            return retDot;
        }

        /// <summary>
        /// 线上捕捉
        /// </summary>
        /// <param name="geoVarLine"></param>
        /// <param name="dotMrk"></param>
        /// <param name="indexInsert"></param>
        /// <returns></returns>
        private Dot CalOnLinePnt(GeoVarLine geoVarLine, Dot dotMrk, out int indexInsert)
        {
            // Returns dotMrk itself once it lies within 1E-6 of some segment; only the insert
            // index is worked out. A line with fewer than two vertices gives null and -1.
            indexInsert = -1;
            Dot retDot = null;
            Dots dts = geoVarLine.Get2Dots();
            if (null != dts && dts.Count > 1)
            {
                for (int i = 0; i < dts.Count - 1; i++)
                {
                    Dot dot1 = dts.GetItem(i);
                    Dot dot2 = dts.GetItem(i + 1);
                    if (GisMath.DisOfPt2Segment(dot1.X, dot1.Y, dot2.X, dot2.Y, dotMrk.X, dotMrk.Y) < 1E-6)
                    {
                        retDot = dotMrk;
                        indexInsert = i + 1;
                        break;
                    }
                }
            }
            return retDot;
        }

        /// <summary>
        /// 距离捕捉
        /// </summary>
        /// <param name="geoVarLine"></param>
        /// <param name="length"></param>
        /// <param name="indexInsert"></param>
        /// <returns></returns>
        private Dot CalDisPnt(GeoVarLine geoVarLine, double length, out int indexInsert)
        {
            // Walks from the first vertex, subtracting whole segment lengths until the remaining
            // length fits inside the current segment, then places the point that far into it.
            // Returns null when the length is not positive or exceeds the line's total length.
            Dot retDot = null;
            indexInsert = -1;
            double longAll = geoVarLine.CalLength();
            Dots dts = geoVarLine.Get2Dots();
            if (longAll >= length && length > 0)
            {
                double distance = 0;
                Dot startDot = dts.GetItem(0);
                Dot endDot = dts.GetItem(1);
                double sumLength = length;
                int index = 1;
                double x = 0;
                double y = 0;
                distance = GisMath.DistanceOf2Pnt(startDot.X, startDot.Y, endDot.X, endDot.Y);
                // Example: vertices (0,0), (3,0), (3,4) and length 5. The first segment is 3 long,
                // so the loop drops (0,0) and moves to (3,0)-(3,4) with index 2 and 2 remaining,
                // and the point lands 2 along that segment. For length exactly 3, the 1E-10 test
                // stops the loop at once, leaving the point at the end of the first segment with
                // index 1.
                while (sumLength > distance && (Math.Abs(sumLength - distance) > 1E-10))
                {
                    // Consumed vertices are removed from the list returned by Get2Dots, so the
                    // current segment is always items 0 and 1. index counts the segments passed,
                    // plus one.
                    dts.Remove(0);
                    startDot = endDot;
                    if (dts.Count <= 1)
                    {
                        break;
                    }
                    endDot = dts.GetItem(1);
                    index++;
                    sumLength = sumLength - distance;
                    distance = GisMath.DistanceOf2Pnt(startDot.X, startDot.Y, endDot.X, endDot.Y);
                }

                // The found point also overwrites item 0 of that list before it is returned.
                if (dts.Count > 1)
                {
                    if (GisMath.GetDotByDistance(startDot.X, startDot.Y, endDot.X, endDot.Y, sumLength, ref x, ref y))
                    {
                        startDot = new Dot(x, y);
                        dts.SetItem(0, startDot);
                        indexInsert = index;
                        retDot = startDot;
                    }
                }
            }
            return retDot;
        }

        /// <summary>
        /// 线上比例捕捉
        /// </summary>
        /// <param name="geoVarLine"></param>
        /// <param name="scale"></param>
        /// <param name="indexInsert"></param>
        /// <returns></returns>
        private Dot CalScalPnt(GeoVarLine geoVarLine, double scale, out int indexInsert)
        {
            Dot retDot = null;

            double longAll = geoVarLine.CalLength();
            double length = longAll * scale;
            retDot = CalDisPnt(geoVarLine, length, out indexInsert);
            return retDot;
        }

        /// <summary>
        /// 获取最新的一个节点
        /// </summary>
        /// <returns></returns>
        private Dot GetLastNode()
        {
            // Returns the last vertex of the centre line's first part as a 2-D dot. It returns
            // null when there is no node or no part, and a new default Dot when the part has no
            // vertices. CalVerPnt drops its perpendicular from this point.
            Dot retDot = null;
            SketchNode skNode = this.skNode;
            if (null != skNode)
            {
                List<Dots3D> dotLst = new List<Dots3D>();
                NodeType nodeType = NodeType.NormalNode;
                skNode.GetDots(out dotLst, out nodeType);
                if (null != dotLst && dotLst.Count > 0)
                {
                    retDot = new Dot();
                    int i = dotLst[0].Count - 1;
                    if (i >= 0)
                    {
                        Dot3D dt = dotLst[0].GetItem(i);
                        if (null != dt)
                        {
                            retDot.X = dt.X;
                            retDot.Y = dt.Y;
                        }
                    }
                }
            }
            return retDot;
        }

        /// <summary>
        /// 重置最新的点
        /// </summary>
        /// <param name="skNode"></param>
        /// <param name="dot"></param>
        private void ReSetLastNode(SketchNode skNode, Dot dot)
        {
            // Counts the vertices of all parts to find the global index of the last one, deletes
            // that vertex and appends the given dot with Z 0. F12 snapping uses this to replace
            // the pixel-rounded vertex from the synthetic click with the exact coordinate. An
            // empty node is left unchanged.
            if (null != skNode && null != dot)
            {
                List<Dots> lstDts = new System.Collections.Generic.List<Dots>();
                NodeType eNodeType = NodeType.NormalNode;
                skNode.GetDots(out lstDts, out eNodeType);
                if (null != lstDts && lstDts.Count > 0)
                {
                    int nIndex = 0;
                    foreach (var l in lstDts)
                    {
                        if (null != l)
                        {
                            nIndex += l.Count;
                            l.Dispose();
                        }
                    }
                    lstDts.Clear();

                    if (nIndex > 0)
                    {
                        skNode.DeleteDot(nIndex - 1, nIndex - 1);
                        Dot3D dot3d = new Dot3D(dot.X, dot.Y, 0);
                        skNode.AppendDot(dot3d);
                        dot3d.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 从最后一个开始插点
        /// </summary>
        /// <param name="newDotAddLstLst"></param>
        private void InsertDot(List<List<NewDotAdd>> newDotAddLstLst)
        {
            // Applies the sorted pending insertions one at a time through a separate
            // GisSketchList. Because that list is attached to the edit history, each feature
            // update joins the step SaveNode has open.
            if (null != newDotAddLstLst
                && newDotAddLstLst.Count > 0)
            {
                List<SketchNode> lstNodes = new List<SketchNode>();
                GisSketchList sketchLst = new GisSketchList();
                sketchLst.AttachHistory(mapControl.EditHistory);
                for (int count = 0; count < newDotAddLstLst.Count; count++)
                {
                    List<NewDotAdd> newDotAddLst = newDotAddLstLst[count];
                    if (null != newDotAddLst && newDotAddLst.Count > 0)
                    {
                        for (int size = 0; size < newDotAddLst.Count; size++)
                        {
                            if (null != newDotAddLst[size])
                            {
                                // Each entry reloads its feature, inserts at indexOnSnapLine and
                                // writes back at once, so entries for the same feature apply one
                                // after another in list order. Dots on the same segment share an
                                // insert index, so the distance sort fixes their order.
                                // The insert index is moved on by the vertices already added on
                                // earlier segments of the same feature.
                                int shift = 0;
                                // Example: two entries for object 7, with snap indexes 2 and 5, in
                                // that order. The first is inserted at 2. For the second, one
                                // earlier entry has a smaller index, so shift is 1 and it goes in
                                // at 6, keeping its place between the original vertices 4 and 5.
                                for (int prev = 0; prev < size; prev++)
                                {
                                    if (null != newDotAddLst[prev] && newDotAddLst[prev].oid == newDotAddLst[size].oid
                                        && newDotAddLst[prev].indexOnSnapLine < newDotAddLst[size].indexOnSnapLine)
                                    {
                                        shift++;
                                    }
                                }
                                sketchLst.LoadFrom(newDotAddLst[size].mapLayer, newDotAddLst[size].oid, ref lstNodes);
                                if (null != sketchLst && sketchLst.Count > 0)
                                {
                                    // The last node in sketchLst after loading is the one edited,
                                    // and UpdateTo writes it back to the layer right away.
                                    SketchNode skTmpNode = sketchLst[sketchLst.Count - 1];
                                    Dot dtTmp = newDotAddLst[size].dot;
                                    skTmpNode.InsertDot(newDotAddLst[size].indexOnSnapLine + shift, new Dot3D(dtTmp.X, dtTmp.Y, 0));
                                }
                                sketchLst.UpdateTo();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 按图层给新加点分类，较粗粒度分类
        /// </summary>
        /// <returns></returns>
        private List<List<NewDotAdd>> SortByMapLayer()
        {
            // Groups the queued entries by layer handle, with groups in order of first appearance.
            // Copying a Stack into a List enumerates it from the top, so each group starts with
            // the most recently queued entry. Returns null when the queue is empty.
            List<List<NewDotAdd>> newDotAddLstLst = null;
            if (null != newDotStack && newDotStack.Count > 0)
            {
                newDotAddLstLst = new List<List<NewDotAdd>>();
                List<long> setHandle = new List<long>();
                List<NewDotAdd> tmpNewDotAddLst = new List<NewDotAdd>(newDotStack);
                for (int size = 0; size < tmpNewDotAddLst.Count; size++)
                {
                    long handle = tmpNewDotAddLst[size].mapLayer.Handle.ToInt64();//IntPtr转换为long添加到List

                    if (setHandle.Contains(handle))
                    {
                        int tmp = setHandle.IndexOf(handle);
                        newDotAddLstLst[tmp].Add(tmpNewDotAddLst[size]);
                    }
                    else
                    {
                        List<NewDotAdd> newDotAddLst = new List<NewDotAdd>();
                        newDotAddLst.Add(tmpNewDotAddLst[size]);
                        newDotAddLstLst.Add(newDotAddLst);
                        setHandle.Add(handle);
                    }
                }
            }
            return newDotAddLstLst;
        }

        /// <summary>
        /// 已经按MapLayer分类的列表的物体，按照OID再次细化分类
        /// </summary>
        /// <param name="originalLstLst"></param>
        /// <returns></returns>
        private List<List<NewDotAdd>> SortByMapLayerAndOid(List<List<NewDotAdd>> originalLstLst)
        {
            // Sorts each layer group in place by object ID and returns the same outer list, not a
            // copy. List.Sort is not stable, so entries with the same ID may change their relative
            // order; SortByDistance then sets the order within each segment.
            List<List<NewDotAdd>> realyLst = null;
            if (null != originalLstLst && originalLstLst.Count > 0)
            {
                realyLst = originalLstLst;
                List<long> mapLayerLstTmp = new List<long>();
                for (int count = 0; count < realyLst.Count; count++)
                {
                    realyLst[count].Sort(delegate(NewDotAdd a, NewDotAdd b)
                            {
                                // Returns only the sign of the difference, because the long
                                // difference itself would not fit in the int that the comparison
                                // must return.
                                long tmpLong = a.oid - b.oid;
                                if (tmpLong > 0)
                                {
                                    return 1;
                                }
                                else if (tmpLong < 0)
                                {
                                    return -1;
                                }
                                else
                                {
                                    return 0;
                                }
                            });
                }
            }
            return realyLst;
        }

        /// <summary>
        /// 再次按Oid细分并在同一段线段中按照距离排序
        /// </summary>
        /// <param name="newDotAddLstLst"></param>
        /// <returns></returns>
        private List<List<NewDotAdd>> SortByDistance(List<List<NewDotAdd>> newDotAddLstLst)
        {
            // In each group, finds runs of consecutive entries that share a snap index and
            // reorders each run of two or more through the single-list overload. The trailing run
            // is handled after the loop. Runs are found by snap index alone, so neighbouring
            // entries of different objects with the same index form one run. The lists are changed
            // in place and returned.
            if (null != newDotAddLstLst && newDotAddLstLst.Count > 0)
            {
                for (int count = 0; count < newDotAddLstLst.Count; count++)
                {
                    List<NewDotAdd> newDotAddLst = newDotAddLstLst[count];
                    if (null != newDotAddLst && newDotAddLst.Count > 0)
                    {
                        int startIndex = 0;
                        int size = 1;
                        for (; size < newDotAddLst.Count; size++)
                        {
                            // Example: snap indexes [2,2,5,5,5,7] give the runs 0-1 and 2-4. The
                            // single 7 at the end forms a run of one and is left as it is.
                            if (newDotAddLst[startIndex].indexOnSnapLine == newDotAddLst[size].indexOnSnapLine)
                            {
                                continue;
                            }
                            else
                            {
                                if (size - startIndex > 1)
                                {
                                    List<NewDotAdd> newDotAddLsTmp = new List<NewDotAdd>();
                                    List<NewDotAdd> newDotAddLsTmp1 = new List<NewDotAdd>();
                                    newDotAddLsTmp = newDotAddLst.GetRange(startIndex, size - startIndex);
                                    if (null != newDotAddLsTmp && newDotAddLsTmp.Count > 1)
                                    {
                                        newDotAddLsTmp1 = SortByDistance(newDotAddLsTmp);
                                    }
                                    // A null result, or one with a single entry (for example when
                                    // the line can no longer be read), leaves the run in its
                                    // previous order.
                                    if (null != newDotAddLsTmp1 && newDotAddLsTmp1.Count > 1)
                                    {
                                        for (int countTmp = 0; countTmp < newDotAddLsTmp1.Count; countTmp++)
                                        {
                                            newDotAddLst[countTmp + startIndex] = newDotAddLsTmp1[countTmp];
                                        }
                                    }
                                }

                                startIndex = size;
                            }
                        }
                        if (size - startIndex > 1)
                        {
                            List<NewDotAdd> newDotAddLsTmp = new List<NewDotAdd>();
                            List<NewDotAdd> newDotAddLsTmp1 = new List<NewDotAdd>();
                            newDotAddLsTmp = newDotAddLst.GetRange(startIndex, size - startIndex);
                            if (null != newDotAddLsTmp && newDotAddLsTmp.Count > 1)
                            {
                                newDotAddLsTmp1 = SortByDistance(newDotAddLsTmp);
                            }
                            if (null != newDotAddLsTmp1 && newDotAddLsTmp1.Count > 1)
                            {
                                for (int countTmp = 0; countTmp < newDotAddLsTmp1.Count; countTmp++)
                                {
                                    newDotAddLst[countTmp + startIndex] = newDotAddLsTmp1[countTmp];
                                }
                            }
                        }

                    }
                    newDotAddLstLst[count] = newDotAddLst;
                }
            }
            return newDotAddLstLst;
        }

        /// <summary>
        /// 按照距离进行排序
        /// </summary>
        /// <param name="newDotAddLst"></param>
        /// <returns></returns>
        private List<NewDotAdd> SortByDistance(List<NewDotAdd> newDotAddLst)
        {
            // Orders entries by straight-line distance from one reference vertex of the snapped
            // line, namely the vertex whose index equals the first entry's indexOnNewLine. If the
            // line cannot be read the result is null. If the line has too few vertices for that
            // index, the list comes back unsorted. Sorting is in place.
            List<NewDotAdd> finallyNewDotAddLst = null;
            if (null != newDotAddLst && newDotAddLst.Count > 0)
            {
                MapLayer mapLayer = newDotAddLst[0].mapLayer;
                long oid = newDotAddLst[0].oid;
                GeoVarLine geoVarLine = GetGeoVarLine(mapLayer, oid);
                if (null != geoVarLine)
                {
                    Dots dotGeneratrix = geoVarLine.Get2Dots();
                    finallyNewDotAddLst = newDotAddLst;
                    if (dotGeneratrix != null && dotGeneratrix.Count > finallyNewDotAddLst[0].indexOnNewLine)
                    {
                        Dot dotIndex = dotGeneratrix.GetItem(finallyNewDotAddLst[0].indexOnNewLine);
                        finallyNewDotAddLst.Sort(delegate(NewDotAdd a, NewDotAdd b)
                            {
                                Dot dotA = a.dot;
                                Dot dotB = b.dot;
                                // Example: with reference vertex (0,0) and dots (3,4) and (1,1),
                                // the distances are 5 and about 1.41, so (1,1) comes first.
                                double DIS = Math.Sqrt((dotA.X - dotIndex.X) * (dotA.X - dotIndex.X) + (dotA.Y - dotIndex.Y) * (dotA.Y - dotIndex.Y));
                                double DIS1 = Math.Sqrt((dotB.X - dotIndex.X) * (dotB.X - dotIndex.X) + (dotB.Y - dotIndex.Y) * (dotB.Y - dotIndex.Y));
                                if (DIS > DIS1)
                                {
                                    return 1;
                                }
                                else if (DIS < DIS1)
                                {
                                    return -1;
                                }
                                else
                                {
                                    return 0;
                                }
                            });
                    }
                }
            }
            return finallyNewDotAddLst;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="mapLayer"></param>
        /// <param name="oid"></param>
        /// <param name="dot"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private NewDotAdd InitialNode(MapLayer mapLayer, long oid, Dot dot, int position)
        {
            // Built for an F12 capture before the synthetic click adds the point, so
            // indexOnNewLine (the first part's current count) equals the index the new vertex will
            // take. skNode must be non-null. Returns null for a null layer or dot, or when the
            // node has no parts.
            NewDotAdd newDotAdd = null;
            if (null != mapLayer && null != dot)
            {
                List<Dots> dtsLst;
                NodeType nodeType;
                skNode.GetDots(out dtsLst, out nodeType);
                if (null != dtsLst && dtsLst.Count > 0)
                {
                    int num = dtsLst[0].Count;
                    newDotAdd = new NewDotAdd();
                    newDotAdd.indexOnNewLine = num;
                    newDotAdd.indexOnSnapLine = position;
                    newDotAdd.dot = dot;
                    newDotAdd.mapLayer = mapLayer;
                    newDotAdd.oid = oid;
                }
            }
            return newDotAdd;
        }

        /// <summary>
        /// 清除当前sketchNode内容，并将此次操作撤销
        /// </summary>
        private void ClearDraft()
        {
            // Discards the current draft: every node and linkDots are emptied and the double-line
            // hits are forgotten. skNode must be non-null on entry. If an inner tool exists, it is
            // cancelled and disposed along with skNode and then rebuilt by CreateIATool, which
            // only goes ahead because skNode was set to null first.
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

            dbLineFirst = new DBLinePointInfo();
            dbLineLast = new DBLinePointInfo();

            isFirst = false;
            if (null != iaTool)
            {
                iaTool.Cancel();
                iaTool.PostRefresh();
                iaTool.Dispose();
                iaTool = null;
                skNode.Dispose();
                skNode = null;


                CreateIATool();
            }
        }
        #endregion

        #region 工具重载实现区
        private void InputLin_Active(object sender, ToolEventArgs e)
        {
            // Builds the inner tool when it or the centre node is missing, then starts it. On a
            // fresh build, Start also runs inside CreateIATool.
            mapControl.EndFlash();
            mapControl.Cursor = Cursors.Cross;
            if (null == iaTool || null == skNode)
            {
                CreateIATool();//skNode==null
            }

            if (null != iaTool)
            {
                iaTool.Start();
            }
            mapControl.FlashSelectSet();
        }

        private void InputLin_Unactive(object sender, ToolEventArgs e)
        {
            // Pausing keeps the inner tool and the draft, so reactivation continues the same
            // shape.
            mapControl.Cursor = Cursors.Default;
            if (null != iaTool)
            {
                iaTool.Pause();
            }
        }

        private void InputLin_Cancel(object sender, ToolEventArgs e)
        {
            // Full teardown. The Finish handler is removed before disposal and the nodes are
            // deleted from the sketch list, so the next activation builds a fresh tool through
            // CreateIATool.
            if (null != iaTool)
            {
                iaTool.Cancel();
                iaTool.Finish -= new ToolEventHandler(iaTool_Finish);
                iaTool.Dispose();
                iaTool = null;
            }

            linkDots.Clear();
            if (null != skNode)
            {
                skNode.ClearDots();
                SketchList.DeleteNode(skNode);
                skNode = null;
            }
            if (null != skNode1)
            {
                skNode1.ClearDots();
                SketchList.DeleteNode(skNode1);
                skNode1 = null;
            }
            if (null != skNode2)
            {
                skNode2.ClearDots();
                SketchList.DeleteNode(skNode2);
                skNode2 = null;
            }

            iaTool = null;

            dbLineFirst = new DBLinePointInfo();
            dbLineLast = new DBLinePointInfo();

            isFirst = false;
        }

        private void InputLin_PreRefresh(object sender, ToolEventArgs e)
        {

        }

        private void InputLin_PostRefresh(object sender, ToolEventArgs e)
        {
            // After a map redraw, the inner tool repaints its sketch overlay.
            if (null != iaTool)
            {
                iaTool.PostRefresh();
            }
        }

        private void iaTool_Finish(object sender, ToolEventArgs e)
        {
            // The inner tool reports a finished shape; the mouse handlers do not save, this
            // handler does.
            SaveNode();
        }
        #endregion

        #region GIS工具，可以映射到单选按钮上
        /// <summary>
        /// 右键快捷菜单函数处理函数
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            // Swallows one menu request straight after a Ctrl+right-click seal. Otherwise, when
            // InputFinished has subscribers, the request becomes InputFinished(false) and is
            // consumed; only without subscribers does the inner tool handle it. Returns 1 when the
            // request was handled.
            if (!isAllowMenu)
            {
                isAllowMenu = true;
                return 1;
            }

            if (null != InputFinished)
            {
                InputFinished(this, new InputFinishedEventArgs(false));
                return 1;
            }
            else if (null != iaTool)
            {
                return iaTool.OnContextMenu(X, Y);
            }
            return 0;
        }

        /// <summary>
        /// 键盘按下事件处理函数
        /// 针对结束快捷键进行了响应，针对OnKeyUp等快捷键也都进行了处理
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int ret = 0;

            // Marks the synthetic mouse events below as coming from the keyboard, so OnMouseDown
            // leaves the tip alone; the branches below move the tip themselves.
            outUse = true;

            HotKeyHelp help = new HotKeyHelp(mapControl.HotKeyManage);// 精确数字
            // Accurate input: a dialog pre-filled with the map position under the cursor lets the
            // user type exact values for the current shape type.
            if (help.IsHotKey(help.InputEditGroup.AccurateInput, e))
            {
                MapLayer layer = GetAcitveLayer(EditLayerType.LayerModifiableLineMask);
                double x = 0;
                double y = 0;
                CoordinateTran.WpToMp(transformation, layer, (double)pointMove.X, (double)pointMove.Y, ref x, ref y);
                if (linType == LinType.Rectangle)
                {
                    InputRectLocationForm dlg = new InputRectLocationForm(x, y);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        GeoRect rc = new GeoRect();
                        // The two corners are normalised. Dot1 (5,1) and Dot2 (2,4) give a
                        // lower-left corner of (2,1) and an upper-right corner of (5,4).
                        double min_x = dlg.Dot1.X > dlg.Dot2.X ? dlg.Dot2.X : dlg.Dot1.X;
                        double min_y = dlg.Dot1.Y < dlg.Dot2.Y ? dlg.Dot1.Y : dlg.Dot2.Y;
                        double max_x = dlg.Dot1.X > dlg.Dot2.X ? dlg.Dot1.X : dlg.Dot2.X;
                        double max_y = dlg.Dot1.Y < dlg.Dot2.Y ? dlg.Dot2.Y : dlg.Dot1.Y;
                        rc.SetLBDot(new Dot(min_x, min_y));
                        rc.SetRTDot(new Dot(max_x, max_y));
                        // The exact shape is set on the centre node and saved as a feature. The
                        // draft is then cleared, which also rebuilds the inner tool for the next
                        // shape.
                        skNode.SetAnlyarc(rc);
                        SaveNode();

                        //清楚skNode中内容
                        ClearDraft();
                        if (tipMessage != null)
                        {
                            tipMessage.Process(MouseButtons.Right);
                            hasClicked = false;
                        }


                        outUse = false;
                        ret = 1;
                    }
                }
                else if (linType == LinType.CircleCenter)
                {
                    InputCircleCenterForm dlg = new InputCircleCenterForm(x, y);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        GeoCir cir = new GeoCir();
                        cir.Radius = dlg.R;
                        cir.SetCenter(new Dot(dlg.X, dlg.Y));
                        skNode.SetAnlyarc(cir);
                        SaveNode();
                        ClearDraft();
                        if (tipMessage != null)
                        {
                            tipMessage.Process(MouseButtons.Right);
                            hasClicked = false;
                        }


                        outUse = false;
                        ret = 1;
                    }
                }
                else if (linType == LinType.VerLine)
                {
                    // VerLine has no dialog. ret stays 0, so the key is passed on to the inner
                    // tool.
                    outUse = false;
                }
                else if (linType == LinType.VertRectangle)
                {
                    InputVertRectForm dlg = new InputVertRectForm(x, y, 10, 20);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // skNode is replaced with a new polygon node before the rectangle is set
                        // on it.
                        skNode = SketchList == null ? null : SketchList.CreateNode(NodeType.PolygonNode);
                        if (skNode != null)
                        {
                            skNode.ClearDots();
                        }
                        GeoRect1 rc = new GeoRect1();
                        // The dialog gives degrees, so 30 becomes about 0.5236 radians. The
                        // ellipse branch below converts its angle the same way.
                        rc.Angle = dlg.VerRectAngle * Math.PI / 180.0;
                        rc.Height = dlg.VerRectHeight;
                        rc.Width = dlg.VerRectWidth;
                        rc.SetLBDot(new Dot(dlg.DotX, dlg.DotY));
                        skNode.SetAnlyarc(rc);
                        SaveNode();

                        //清楚skNode中内容
                        ClearDraft();
                        if (tipMessage != null)
                        {
                            tipMessage.Process(MouseButtons.Right);
                            hasClicked = false;
                        }

                        outUse = false;
                        ret = 1;
                    }
                }
                else if (linType == LinType.Ellipse)
                {
                    AnalyEllipForm dlg = new AnalyEllipForm(x, y);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        GeoEllipse ellipse = new GeoEllipse();
                        ellipse.Angle = dlg.Angle * Math.PI / 180;
                        ellipse.Ra = dlg.Ra;
                        ellipse.Rb = dlg.Rb;
                        ellipse.SetCenter(new Dot(dlg.X, dlg.Y));
                        skNode.SetAnlyarc(ellipse);
                        SaveNode();
                        ClearDraft();
                        if (tipMessage != null)
                        {
                            tipMessage.Process(MouseButtons.Right);
                            hasClicked = false;
                        }

                        outUse = false;
                        ret = 1;
                    }
                }
                else if (linType == LinType.Paralle)
                {
                    InputParalleDotForm iDlg = new InputParalleDotForm(x, y);
                    if (DialogResult.OK == iDlg.ShowDialog())
                    {
                        skNode.ClearDots();

                        // Index sets the order in which the four dialog points are joined, closing
                        // back to Dot1: 0 gives 1-2-3-4-1, 1 gives 1-2-4-3-1, and 2 gives
                        // 1-4-2-3-1. Any other value leaves the node empty before saving.
                        if (iDlg.Index == 0)
                        {
                            skNode.AppendDot(new Dot3D(iDlg.Dot1.X, iDlg.Dot1.Y, 0));
                            skNode.AppendDot(new Dot3D(iDlg.Dot2.X, iDlg.Dot2.Y, 0));

                            skNode.AppendDot(new Dot3D(iDlg.Dot3.X, iDlg.Dot3.Y, 0));

                            skNode.AppendDot(new Dot3D(iDlg.Dot4.X, iDlg.Dot4.Y, 0));

                            skNode.AppendDot(new Dot3D(iDlg.Dot1.X, iDlg.Dot1.Y, 0));
                        }
                        else if (iDlg.Index == 1)
                        {
                            skNode.AppendDot(new Dot3D(iDlg.Dot1.X, iDlg.Dot1.Y, 0));
                            skNode.AppendDot(new Dot3D(iDlg.Dot2.X, iDlg.Dot2.Y, 0));

                            skNode.AppendDot(new Dot3D(iDlg.Dot4.X, iDlg.Dot4.Y, 0));

                            skNode.AppendDot(new Dot3D(iDlg.Dot3.X, iDlg.Dot3.Y, 0));

                            skNode.AppendDot(new Dot3D(iDlg.Dot1.X, iDlg.Dot1.Y, 0));
                        }
                        else if (iDlg.Index == 2)
                        {
                            skNode.AppendDot(new Dot3D(iDlg.Dot1.X, iDlg.Dot1.Y, 0));
                            skNode.AppendDot(new Dot3D(iDlg.Dot4.X, iDlg.Dot4.Y, 0));

                            skNode.AppendDot(new Dot3D(iDlg.Dot2.X, iDlg.Dot2.Y, 0));

                            skNode.AppendDot(new Dot3D(iDlg.Dot3.X, iDlg.Dot3.Y, 0));

                            skNode.AppendDot(new Dot3D(iDlg.Dot1.X, iDlg.Dot1.Y, 0));
                        }


                        iDlg.Dispose();

                        SaveNode();

                        //清楚skNode中内容
                        skNode.ClearDots();
                        ClearDraft();
                        if (tipMessage != null)
                        {
                            tipMessage.Process(MouseButtons.Right);
                            hasClicked = false;
                        }

                        outUse = false;
                        ret = 1;
                    }
                }
                else if (linType == LinType.ArcCenter)
                {
                    ArcCenterForm iDlg = new ArcCenterForm(x, y);
                    if (DialogResult.OK == iDlg.ShowDialog())
                    {
                        if (null != skNode)
                        {
                            skNode.ClearDots();
                        }
                        GeoArc arc = new GeoArc();
                        // Both angles go through ReSetAngle, so a start of -90 becomes 270.
                        arc.Angle0 = ReSetAngle(iDlg.StartAngle);
                        arc.Angle1 = ReSetAngle(iDlg.EndAngle);
                        arc.Radius = iDlg.Radius;
                        arc.SetCenter(iDlg.CenterDot);
                        skNode.SetAnlyarc(arc);
                        SaveNode();

                        ClearDraft();
                        if (tipMessage != null)
                        {
                            tipMessage.Process(MouseButtons.Right);
                            hasClicked = false;
                        }

                        outUse = false;
                        ret = 1;
                    }
                }
                else
                {
                    // Line and other types: the typed point is sent as a synthetic move, press and
                    // release at its window position, so the inner tool does its usual work. The
                    // vertex it added is then replaced with the exact typed coordinate.
                    InputLocationForm dlg = new InputLocationForm(x, y);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Dot dt = CoordinateTran.Mp2Wp(transformation, layer, new Dot(dlg.X, dlg.Y));
                        //先用mousemove进行值替换，然后异常清空
                        OnMouseMove(sender, new MouseEventArgs(MouseButtons.None, 1, (int)dt.X, (int)dt.Y, 120));
                        OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dt.X, (int)dt.Y, 120));
                        OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dt.X, (int)dt.Y, 120));
                        List<Dots3D> dts = null;
                        NodeType eNodeType = NodeType.NormalNode;
                        skNode.GetDots(out dts, out eNodeType);

                        if (dts != null && dts.Count > 0)
                        {
                            // The index is the last vertex of the last part, and the same index is
                            // also removed from the rails.
                            int nIndex1 = dts[dts.Count - 1].Count - 1;
                            skNode.DeleteDot(nIndex1, nIndex1);
                            if (skNode1 != null)
                            {
                                skNode1.DeleteDot(nIndex1, nIndex1);
                            }
                            if (skNode2 != null)
                            {
                                skNode2.DeleteDot(nIndex1, nIndex1);
                            }
                        }



                        // The centre line receives the unrounded dialog coordinate, because the
                        // synthetic click could only carry whole pixels.
                        Dot dot = new Dot(dlg.X, dlg.Y);
                        skNode.AppendDot(new Dot3D(dot.X, dot.Y, 0));

                        Dots skNodeDts = GetNodeDts(skNode);
                        if (null != skNode1 && null != skNodeDts)
                        {
                            Dots dtsParrallel;
                            // Rails are rebuilt from the centre line at half the spacing on each
                            // side. With midDistance 4, skNode1 is offset by -2 and skNode2 by +2.
                            GisMath.ParallelLine(skNodeDts, out dtsParrallel, -midDistance / 2, true);
                            if (null != dtsParrallel)
                            {
                                SetNodeDts(skNode1, dtsParrallel);
                            }
                        }
                        if (null != skNode2 && null != skNodeDts)
                        {
                            Dots dtsParrallel;
                            GisMath.ParallelLine(skNodeDts, out dtsParrallel, midDistance / 2, true);
                            if (null != dtsParrallel)
                            {
                                SetNodeDts(skNode2, dtsParrallel);
                            }
                        }

                        if (tipMessage != null)
                        {
                            tipMessage.Process(MouseButtons.Left);
                            hasClicked = true;
                        }


                    }
                    // ret is 1 even when the dialog is cancelled, so on this path the key is never
                    // passed to the inner tool.
                    ret = 1;
                    outUse = false;
                }
            }
            else if (help.IsHotKey(help.InputEditGroup.Cancel, e))//取消当前输入
            {
                // Cancel keeps the inner tool but empties the draft and reports InputEnded with no
                // layer and ID 0. ret stays 0, so the inner tool also receives the key.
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

                dbLineFirst = new DBLinePointInfo();
                dbLineLast = new DBLinePointInfo();

                isFirst = false;
                if (hasClicked && tipMessage != null)
                {
                    tipMessage.Process(MouseButtons.Right);
                    hasClicked = false;
                }


                if (null != InputEnded)
                {
                    InputEnded(this, new InputEndedEventArgs(null, 0));
                }
            }
            else if (help.IsHotKey(help.InputEditGroup.Exit, e))// 完成操作
            {
                // Exit drops the draft, removes this tool from the map control, restores the
                // cursor and raises InputFinished(true).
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

                dbLineFirst = new DBLinePointInfo();
                dbLineLast = new DBLinePointInfo();

                isFirst = false;
                mapControl.SetBasTool(null);
                mapControl.Cursor = Cursors.Default;
                if (null != InputFinished)
                {
                    InputFinished(this, new InputFinishedEventArgs(true));
                }
            }
            else if (help.IsHotKey(help.InputEditGroup.AlterParam, e))// 修改参数
            {
                // Opens the default line graphic parameter dialog.
                EditDefGraphParam.ShowGraphParam(mapControl, GeomType.Line, true);
            }
            else if (help.IsHotKey(help.InputEditGroup.Finish, e))//右键 
            {
                // Finish acts as a right click at the last mouse position, so the shape ends along
                // the same path as a mouse right click, and then the tip is reset.
                OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                if (hasClicked && tipMessage != null)
                {
                    tipMessage.Process(MouseButtons.Right);
                    hasClicked = false;
                }

            }
            else if (help.IsHotKey(help.InputEditGroup.Seal, e))
            {
                // Seal closes the shape as Ctrl+right-click does, but leaves isAllowMenu
                // unchanged.
                SealTool(sender);
            }
            else if (help.IsHotKey(help.InputEditGroup.FinishAndQuit, e))//右键  当前操作完成后退出
            {
                // The same right click as Finish, after which the tool removes itself from the map
                // control and raises InputFinished(true).
                OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));

                mapControl.SetBasTool(null);
                mapControl.Cursor = Cursors.Default;
                if (null != InputFinished)
                {
                    InputFinished(this, new InputFinishedEventArgs(true));
                }
            }
            else if (Keys.F12 == e.KeyData)//捕捉功能，获取F12所识别的值
            {
                // F12 capture: the line under the cursor is found with end snapping over the
                // sketch list, and then a dialog chooses how a point on that line is derived.
                MapLayer layer = GetAcitveLayer(EditLayerType.LayerModifiableLineMask);
                SnapDefParam snapParam = new SnapDefParam();
                mapControl.GisEnvironment.GetSnapParam(ref snapParam);
                Map map = mapControl.ActiveMap;
                Snaptor snaptor = new Snaptor(map, transformation);
                snaptor.SnaptorRadius = snapParam.CaptureRadius < 1 ? 1 : snapParam.CaptureRadius; ;
                snaptor.AppendSnapType(Snaptor.SnaptorEnd);
                snaptor.SetSnaptorData(SketchList);
                double x = 0;
                double y = 0;
                CoordinateTran.WpToMp(transformation, layer, (double)pointMove.X, (double)pointMove.Y, ref x, ref y);
                Dot dtTmp = new Dot(x, y);
                int iType = 0;
                List<SelectSetItem> lstSelSetItem = null;
                snaptor.StartSnaptor();
                Dot dot = snaptor.Run(dtTmp, null, true, out lstSelSetItem, out iType);
                // The snapped point is moved into layer coordinates, where the Cal methods compare
                // it with the stored line geometry.
                dot = CoordinateTran.Mp2Lp(transformation, layer, dot);

                // A line must have been hit and reported with at least one object ID; the first ID
                // of the first item is used.
                if (iType != Snaptor.SnaptorNone && lstSelSetItem.Count > 0 && lstSelSetItem[0].IDList != null && lstSelSetItem[0].IDList.Count > 0)
                {
                    CapPntForm dlg = new CapPntForm();
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        long oid = lstSelSetItem[0].IDList[0];
                        GeoVarLine geoVarLine = GetGeoVarLine(layer, oid);
                        if (null != geoVarLine)
                        {
                            Dot dtEnd = null;
                            int indexInsert = -1;
                            // SnapMethod 1 gives the perpendicular foot from the last sketch
                            // vertex, 2 the segment midpoint, 3 the snapped point itself, and 4 a
                            // distance along the line. Any other value is treated as a ratio.
                            if (dlg.SnapMethod == 1)//垂直交汇点
                            {
                                Dot lastDot = GetLastNode();
                                dtEnd = CalVerPnt(geoVarLine, lastDot, dot, out indexInsert);

                            }
                            else if (dlg.SnapMethod == 2)//中点
                            {
                                dtEnd = CalMidPnt(geoVarLine, dot, out indexInsert);
                            }
                            else if (dlg.SnapMethod == 3)//线上点
                            {
                                dtEnd = CalOnLinePnt(geoVarLine, dot, out indexInsert);
                            }
                            else if (dlg.SnapMethod == 4)//距离
                            {
                                dtEnd = CalDisPnt(geoVarLine, dlg.Distance, out indexInsert);
                            }
                            else
                            {
                                dtEnd = CalScalPnt(geoVarLine, dlg.Ratio, out indexInsert);
                            }
                            if (null != dtEnd)
                            {
                                // When AddPntOnGeneratrix is set, the same point is also queued
                                // for insertion into the hit line once the new line is saved.
                                NewDotAdd newDotAdd = InitialNode(layer, oid, dtEnd, indexInsert);
                                if (null != newDotStack && null != newDotAdd && dlg.AddPntOnGeneratrix)
                                {
                                    newDotStack.Push(newDotAdd);
                                }

                                // The point is clicked in through synthetic events at its window
                                // position. ReSetLastNode then replaces the pixel-rounded vertex
                                // with the exact map coordinate.
                                Dot realDot = CoordinateTran.Lp2Wp(transformation, layer, new Dot(dtEnd.X, dtEnd.Y));
                                OnMouseMove(sender, new MouseEventArgs(MouseButtons.None, 1, (int)realDot.X, (int)realDot.Y, 120));
                                OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)realDot.X, (int)realDot.Y, 120));
                                OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)realDot.X, (int)realDot.Y, 120));
                                Dot mrkDot = CoordinateTran.Lp2Mp(transformation, layer, new Dot(dtEnd.X, dtEnd.Y));
                                ReSetLastNode(skNode, mrkDot);
                                mrkDot.Dispose();
                                realDot.Dispose();
                            }
                        }
                    }
                }
                // The snaptor is released on every path through the F12 branch.
                snaptor.EndSnaptor();
                snaptor.Dispose();
            }
            else if (Keys.F9 == e.KeyData)//20131031 F9不是返回上一个控制点的功能，返回最近一次捕捉的线
            {
                // F9 withdraws the latest queued insertion, but only when it belongs to the newest
                // vertex of the centre line, that is, when its indexOnNewLine equals the last
                // index. ret stays 0, so the key also reaches the inner tool.
                List<Dots> lstDots = null;
                NodeType nodeType = NodeType.NormalNode;
                skNode.GetDots(out lstDots, out nodeType);
                if (null != lstDots && lstDots.Count > 0)
                {
                    Dots DotsTmp = lstDots[0];
                    if (null != DotsTmp && DotsTmp.Count > 0
                        && null != newDotStack && newDotStack.Count > 0)
                    {
                        NewDotAdd tmp = newDotStack.Peek();
                        if (null != tmp && tmp.indexOnNewLine == DotsTmp.Count - 1)
                        {
                            newDotStack.Pop();
                        }
                    }
                }
            }

            //为了同时适用与热键用快捷键才能删除点线
            if (ret <= 0)
            {
                // Keys not fully handled above go to the inner tool. If the centre line then has
                // no parts, isFirst is cleared so the next click starts a new shape.
                if (null != iaTool)
                {
                    ret = iaTool.OnKeyDown(sender, new KeyEventArgs(e.KeyData));
                }
                if (null != skNode)
                {
                    List<Dots3D> lstDots = new List<Dots3D>();
                    NodeType nodeType = NodeType.NormalNode;
                    skNode.GetDots(out lstDots, out nodeType);
                    if (lstDots.Count <= 0)
                    {
                        isFirst = false;
                    }
                }
                outUse = false;
            }

            return ret;
        }

        /// <summary>
        /// 键盘弹起事件处理函数
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Selection flashing resumes on every key release, and the key is then passed on.
            mapControl.FlashSelectSet();
            if (null != iaTool)
            {
                return iaTool.OnKeyUp(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// 鼠标双击事件处理函数
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 鼠标按下事件处理函数
        /// 对单击、双击、右键快捷菜单进行了处理
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int ret = 0;
            // The active line layer is looked up for each click and used for every window/map
            // conversion below.
            MapLayer layer = GetAcitveLayer(EditLayerType.LayerModifiableLineMask);
            isRightButtonDown = e.Button == MouseButtons.Right;
            if (e.Button == MouseButtons.Left)
            {
                mapControl.Cursor = Cursors.Cross;
                if (null != iaTool)
                {
                    // Shift+left click in Rectangle mode snaps the corner to a nearby line's near
                    // point, head or tail. Only the result codes listed in the switch below are
                    // accepted; any other code drops the click and returns 0. The snapped point is
                    // stored in linkDots and the click is passed on at its window position.
                    if (Keys.Shift == Control.ModifierKeys && LinType.Rectangle == linType)
                    {
                        SnapDefParam defParam = new SnapDefParam();
                        mapControl.GisEnvironment.GetSnapParam(ref defParam);
                        Map map = mapControl.ActiveMap;
                        Snaptor snaptor = new Snaptor(map, transformation);
                        snaptor.SnaptorRadius = defParam.CaptureRadius < 1 ? 1 : defParam.CaptureRadius;
                        snaptor.AppendSnapType(Snaptor.SnaptorNear | Snaptor.SnaptorHead | Snaptor.SnaptorTail);
                        snaptor.SetSnaptorData(SketchList);
                        double x = 0;
                        double y = 0;
                        CoordinateTran.WpToMp(transformation, layer, (double)e.X, (double)e.Y, ref x, ref y);
                        Dot dtTmp = new Dot(x, y);
                        int iType = 0;
                        List<SelectSetItem> lstSelSetItem = null;
                        snaptor.StartSnaptor();
                        Dot dot = snaptor.Run(dtTmp, null, true, out lstSelSetItem, out iType);
                        switch (iType)
                        {
                            //在websnap结束点、线端点、节点都可以开启捕捉
                            case 1:
                            case 4:
                            case 32:
                                break;
                            default:
                                snaptor.EndSnaptor();
                                snaptor.Dispose();
                                return 0;
                        }

                        snaptor.EndSnaptor();
                        snaptor.Dispose();

                        linkDots.Append(dot);
                        dot = CoordinateTran.Mp2Wp(transformation, layer, dot);
                        MouseEventArgs outerE = new MouseEventArgs(e.Button, e.Clicks, (int)dot.X, (int)dot.Y, e.Delta);
                        ret = iaTool.OnMouseDown(sender, outerE);

                        if (!isFirst)
                        {
                            isFirst = true;
                            pointDown = outerE.Location;
                        }
                    }

                    else if (LinType.LinkNode == linType)
                    {
                        // LinkNode accepts a click only when the snapped point comes from a layer
                        // of point features and is not already in linkDots. Otherwise nothing
                        // reaches the inner tool and 0 is returned.
                        Map map = mapControl.ActiveMap;
                        if (null != map)
                        {
                            SnapDefParam defParam = new SnapDefParam();
                            mapControl.GisEnvironment.GetSnapParam(ref defParam);
                            Snaptor snaptor = new Snaptor(map, transformation);
                            snaptor.SnaptorRadius = defParam.CaptureRadius < 1 ? 1 : defParam.CaptureRadius;
                            snaptor.AppendSnapType(Snaptor.SnaptorIntersection | Snaptor.SnaptorNear | Snaptor.SnaptorMiddle
                                | Snaptor.SnaptorEnd | Snaptor.SnaptorHead | Snaptor.SnaptorVertical | Snaptor.SnaptorPartEdge | Snaptor.SnaptorTail);
                            double x = 0;
                            double y = 0;
                            CoordinateTran.WpToMp(transformation, layer, (double)e.X, (double)e.Y, ref x, ref y);
                            Dot dtTmp = new Dot(x, y);
                            int iType = 0;
                            List<SelectSetItem> lstSelSetItem = null;
                            snaptor.StartSnaptor();
                            Dot dot = snaptor.Run(dtTmp, null, true, out lstSelSetItem, out iType);
                            snaptor.EndSnaptor();
                            snaptor.Dispose();
                            if (null != dot && null != lstSelSetItem && lstSelSetItem.Count > 0)
                            {
                                bool isHit = false;
                                foreach (var tmpSelSetItem in lstSelSetItem)
                                {
                                    GeoDataBase.SFeatureCls cls = tmpSelSetItem.Layer.GetData() as GeoDataBase.SFeatureCls;
                                    if (null != cls && cls.GeomType == GeomType.Point)
                                    {
                                        isHit = true;
                                        break;
                                    }
                                }
                                if (isHit)
                                {
                                    if (!InLinkDots(dot))
                                    {
                                        linkDots.Append(dot);
                                        dot = CoordinateTran.Mp2Wp(transformation, layer, dot);
                                        MouseEventArgs outerE = new MouseEventArgs(e.Button, e.Clicks, (int)dot.X, (int)dot.Y, e.Delta);
                                        ret = iaTool.OnMouseDown(sender, outerE);

                                        if (!isFirst)
                                        {
                                            isFirst = true;
                                            pointDown = outerE.Location;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other shapes pass the click straight on. For the double line, a point
                        // selection on editable line layers then runs at the click, and
                        // selTool_Selected records the hit line as the first or last end.
                        ret = iaTool.OnMouseDown(sender, e);
                        if (linType == LinType.Double)
                        {
                            SelectOption tmpOption = new SelectOption();
                            tmpOption.DataType = SelectDataType.LineSelectMask;
                            tmpOption.SelMode = SelectMode.PointMode;
                            tmpOption.LayerCtrl = SelectLayerControl.SelectEditableLayer;
                            tmpOption.UnMode = UnionMode.NewUnion;

                            RalteTec.GISControl.IATool.SelectTool selTool = new RalteTec.GISControl.IATool.SelectTool(mapControl, SelectType.SelectTypePoint, tmpOption, GeoDataBase.SpaQueryMode.IntersectMode, transformation);
                            selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);
                            selTool.Start();
                            selTool.OnMouseDown(sender, e);
                            selTool.OnMouseUp(sender, e);
                            selTool.Selected -= new SelectTool.SelectHandler(selTool_Selected);
                            selTool.Dispose();
                            // When a line is hit after the first point, the double line ends
                            // there: the click is released and a right click is sent. The method
                            // then returns early without touching the tip.
                            if (null != dbLineLast.Layer && 0 < dbLineLast.Oid)
                            {
                                mapControl.EndFlash();
                                OnMouseUp(sender, e);
                                OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, e.Clicks, e.X, e.Y, e.Delta));
                                OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, e.Clicks, e.X, e.Y, e.Delta));
                                return ret;
                            }
                        }

                        // For the first vertex, the position is snapped only to record pointDown;
                        // the click itself has already been passed on unsnapped.
                        if (!isFirst)
                        {
                            isFirst = true;
                            SnapDefParam defParam = new SnapDefParam();
                            mapControl.GisEnvironment.GetSnapParam(ref defParam);
                            Map map = mapControl.ActiveMap;
                            Snaptor snaptor = new Snaptor(map, transformation);
                            snaptor.SnaptorRadius = defParam.CaptureRadius < 1 ? 1 : defParam.CaptureRadius;
                            snaptor.AppendSnapType(Snaptor.SnaptorEnd | Snaptor.SnaptorHead | Snaptor.SnaptorIntersection | Snaptor.SnaptorMiddle | Snaptor.SnaptorNear | Snaptor.SnaptorNone | Snaptor.SnaptorPartEdge | Snaptor.SnaptorScalePnt | Snaptor.SnaptorTail | Snaptor.SnaptorVertical);
                            snaptor.SetSnaptorData(SketchList);
                            double x = 0;
                            double y = 0;
                            CoordinateTran.WpToMp(transformation, layer, (double)e.X, (double)e.Y, ref x, ref y);
                            Dot dtTmp = new Dot(x, y);
                            int iType = 0;
                            List<SelectSetItem> lstSelSetItem = null;
                            snaptor.StartSnaptor();
                            Dot dot = snaptor.Run(dtTmp, null, true, out lstSelSetItem, out iType);
                            if (iType == Snaptor.SnaptorNone)
                            {
                                pointDown = e.Location;
                            }
                            else
                            {
                                dot = CoordinateTran.Mp2Wp(transformation, layer, dot);
                                pointDown.X = Convert.ToInt32(dot.X);
                                pointDown.Y = Convert.ToInt32(dot.Y);
                            }
                            snaptor.EndSnaptor();
                            snaptor.Dispose();
                        }
                    }


                    if (!outUse && tipMessage != null)
                    {
                        tipMessage.Process(MouseButtons.Left);
                        hasClicked = true;
                    }
                }
                // InputStarted fires on every left click once a first vertex exists, not only on
                // the first one.
                if (isFirst && null != InputStarted)
                {
                    InputStarted(this, new EventArgs());
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (null != iaTool)
                {
                    // Ctrl+right click seals the shape. SealTool sends its own right clicks back
                    // through this method while Ctrl is still held; isUpdating routes them to the
                    // inner tool, and isAllowMenu suppresses the menu that follows.
                    if (Control.ModifierKeys == Keys.Control && !isUpdating)
                    {
                        isUpdating = true;
                        isAllowMenu = false;
                        SealTool(sender);
                        isUpdating = false;
                    }
                    else if (null != SketchList)
                    {
                        // A plain right click goes to the inner tool, and the tip is reset if a
                        // click had moved it on.
                        ret = iaTool.OnMouseDown(sender, e);
                        if (!outUse && hasClicked && tipMessage != null)
                        {
                            tipMessage.Process(MouseButtons.Right);
                            hasClicked = false;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 鼠标移动事件处理函数
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int ret = 0;
            // Stored so that keyboard commands such as F12, accurate input and Finish can act at
            // the cursor position.
            pointMove = e.Location;
            if (null != iaTool)
            {
                ret = iaTool.OnMouseMove(sender, e);
            }
            return ret;
        }

        /// <summary>
        /// 鼠标弹起事件处理函数
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (null != iaTool)
            {
                return iaTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// 鼠标滚轮事件处理函数
        /// </summary>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override bool Move(int x, int y)
        {
            // Navigation requests are declined by this tool; Rotate and Zoom below do the same.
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
        public override int SubType
        {
            get
            {
                // Reports the shape type as an integer.
                return (int)linType;
            }
        }
        #endregion

        #region Util
        private double GetRadius()
        {
            // Returns the map length of 3 window pixels along X, by converting (3,3) and (0,0) and
            // taking the X difference; at 0.5 map units per pixel this gives 1.5. HitLine uses it
            // as its hit tolerance.
            double result = 0;
            MapLayer layer = GetAcitveLayer(EditLayerType.LayerModifiableLineMask);
            Point pnt = new Point(3, 3);
            Point pnt1 = new Point(0, 0);
            Dot dt = CoordinateTran.Wp2Mp(transformation, layer, pnt);
            Dot dt1 = CoordinateTran.Wp2Mp(transformation, layer, pnt1);
            if (dt != null && dt1 != null)
            {
                result = Math.Abs(dt.X - dt1.X);
            }
            return result;
        }

        private void selTool_Selected(object sender, SelectEventArgs e)
        {
            if (null != e.SelSet)
            {
                // The new info object goes into dbLineFirst before the first vertex and into
                // dbLineLast after it, before its fields are filled. Because it is a reference,
                // the later settings show through the field. A selection that matches nothing
                // still leaves an empty object there.
                DBLinePointInfo tmpInfo = new DBLinePointInfo();
                if (linType == LinType.Double)
                {
                    if (!isFirst)
                    {
                        dbLineFirst = tmpInfo;
                    }
                    else
                    {
                        dbLineLast = tmpInfo;
                    }
                }
                // Holding Shift while clicking asks ProcessDBLine to split the hit line at the
                // rails and delete the original object.
                tmpInfo.Shift = 0 != (Control.ModifierKeys & Keys.Shift);

                List<SelectSetItem> lstItem = e.SelSet.Get();
                if (lstItem != null && lstItem.Count > 0)
                {
                    mapControl.EndFlash();
                    int count = CommMethods.GetSelectCount(e.SelSet);
                    // With several hits at one point, CommMethods.SingleSelect decides which
                    // object is taken. With exactly one hit, the first ID of the first item is
                    // taken.
                    if (e.IsPoint && count > 1)
                    {
                        MapLayer tmpMaplayer;
                        long oid = -1;
                        if (CommMethods.SingleSelect(e.SelSet, mapControl, true, out tmpMaplayer, out oid))
                        {
                            tmpInfo.Layer = tmpMaplayer;
                            tmpInfo.Oid = oid;
                        }
                    }

                    if (count == 1)
                    {
                        List<SelectSetItem> selSet = e.SelSet.Get();
                        if (null != selSet && selSet.Count > 0)
                        {
                            SelectSetItem tmpItem = selSet[0];
                            if (null != tmpItem)
                            {
                                tmpInfo.Layer = tmpItem.Layer;
                                List<long> oids = tmpItem.IDList;
                                if (null != oids && oids.Count > 0)
                                {
                                    tmpInfo.Oid = oids[0];
                                }
                            }
                        }
                    }

                    mapControl.FlashSelectSet();
                }
            }
        }

        /// <summary>
        /// Line hit by one end of a double line: its layer, its object ID, and whether Shift was
        /// held. A null Layer or an Oid not above 0 means no hit, and every check in this class
        /// reads it that way.
        /// </summary>
        internal class DBLinePointInfo
        {
            public DBLinePointInfo()
            {
            }

            public DBLinePointInfo(MapLayer layer, long oid, bool shift)
            {
                this.layer = layer;
                this.oid = oid;
                this.shift = shift;
            }

            private bool shift = false;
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
            private MapLayer layer = null;
            public MapLayer Layer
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
            private long oid = 0;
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

        private void ProcessDBLine(SketchNode skLNode, SketchNode skRNode, SketchNode skMNode, out SketchNode skSLNode, out SketchNode skSRNode, out SketchNode skELNode, out SketchNode skERNode)
        {
            // Trims the flattened rails and centre line where they cross the lines hit by the
            // first and last clicks, using the rails' first segments for the start and their last
            // segments for the end. With Shift held, the hit line is cut into two pieces without
            // the stretch between the rails, and the original is deleted; the pieces come back
            // through the out nodes.
            skSLNode = null;
            skSRNode = null;
            skELNode = null;
            skERNode = null;

            if (null != dbLineFirst.Layer && 0 < dbLineFirst.Oid)
            {
                Dot dtLCross = null;
                Dot dtRCross = null;
                int lIndex = -1;
                int rIndex = -1;
                Dots dts = GetLineDts(dbLineFirst.Layer, dbLineFirst.Oid);
                if (ProcessLine(skLNode, skRNode, skMNode, dts, true, out dtLCross, out lIndex, out dtRCross, out rIndex))
                {
                    if (dbLineFirst.Shift)
                    {
                        if (SplitLine(dts, dtLCross, lIndex, dtRCross, rIndex, out skSLNode, out skSRNode))
                        {
                            DeleteOid(dbLineFirst.Layer, dbLineFirst.Oid);
                        }
                    }
                }

            }

            if (null != dbLineLast.Layer && 0 < dbLineLast.Oid)
            {
                Dot dtLCross = null;
                Dot dtRCross = null;
                int lIndex = -1;
                int rIndex = -1;
                Dots dts = GetLineDts(dbLineLast.Layer, dbLineLast.Oid);
                if (ProcessLine(skLNode, skRNode, skMNode, dts, false, out dtLCross, out lIndex, out dtRCross, out rIndex))
                {
                    if (dbLineLast.Shift)
                    {
                        if (SplitLine(dts, dtLCross, lIndex, dtRCross, rIndex, out skELNode, out skERNode))
                        {
                            DeleteOid(dbLineLast.Layer, dbLineLast.Oid);
                        }
                    }
                }

            }
            // Runs when both ends hit the same line and the start split produced pieces. The end
            // is matched to the piece it lies on and trimmed against it; if both ends had Shift,
            // that piece is split again and emptied, and its two parts replace the end outputs.
            if (InOneLine() && null != skSLNode && null != skSRNode)
            {
                Dot dtLCross = null;
                Dot dtRCross = null;
                int lIndex = -1;
                int rIndex = -1;
                SketchNode skTNode;
                if (HitLine(skLNode, skRNode, skMNode, skSLNode, skSRNode, out skTNode))
                {
                    Dots dts = GetNodeDts(skTNode);
                    if (ProcessLine(skLNode, skRNode, skMNode, dts, false, out dtLCross, out lIndex, out dtRCross, out rIndex))
                    {
                        if (dbLineFirst.Shift && dbLineLast.Shift)
                        {
                            if (SplitLine(dts, dtLCross, lIndex, dtRCross, rIndex, out skELNode, out skERNode))
                            {
                                skTNode.ClearDots();
                            }
                        }
                    }
                }
            }
        }

        private bool HitLine(SketchNode skLNode, SketchNode skRNode, SketchNode skMNode, SketchNode skSLNode, SketchNode skSRNode, out SketchNode skTNode)
        {
            // The end point is the centre line's last vertex when it has two or more vertices;
            // otherwise it is the midpoint of the rails' last vertices, so (0,2) and (0,-2) give
            // (0,0). The left piece is tested first, then the right, within GetRadius of any
            // segment.
            skTNode = null;
            bool ret = false;
            if (null != skSLNode && null != skSRNode)
            {
                Dots dtTrack = GetNodeDts(skMNode);
                if (null != dtTrack)
                {
                    Dot dtHit = null;
                    if (1 < dtTrack.Count)
                    {
                        dtHit = dtTrack.GetItem(dtTrack.Count - 1);
                    }
                    else
                    {
                        Dots dtsTmpLeft = GetNodeDts(skLNode);
                        Dots dtsTmpRight = GetNodeDts(skRNode);
                        if (null != dtsTmpLeft && null != dtsTmpRight && dtsTmpLeft.Count > 1 && dtsTmpRight.Count > 1)
                        {
                            Dot dtTmpLeft = dtsTmpLeft.GetItem(dtsTmpLeft.Count - 1);
                            Dot dtTmpRight = dtsTmpRight.GetItem(dtsTmpRight.Count - 1);

                            if (null != dtTmpLeft && null != dtTmpRight)
                            {
                                dtHit = new Dot((dtTmpLeft.X + dtTmpRight.X) / 2, (dtTmpLeft.Y + dtTmpRight.Y) / 2);
                            }
                        }
                    }

                    if (null != dtHit)
                    {
                        double radius = GetRadius();
                        Dots dts = GetNodeDts(skSLNode);
                        if (PntOnLine(dts, dtHit, radius))
                        {
                            skTNode = skSLNode;
                            ret = true;
                        }

                        if (null == skTNode)
                        {
                            dts = GetNodeDts(skSRNode);
                            if (PntOnLine(dts, dtHit, radius))
                            {
                                skTNode = skSRNode;
                                ret = true;
                            }
                        }
                    }
                }
            }
            return ret;
        }

        private bool PntOnLine(Dots dts, Dot dt, double radius)
        {
            // True when the dot lies within radius of any segment; fewer than two vertices give
            // false.
            bool ret = false;
            if (null != dts && null != dt && dts.Count > 1)
            {
                for (int i = 0; i < dts.Count - 1; i++)
                {
                    Dot dt1 = dts.GetItem(i);
                    Dot dt2 = dts.GetItem(i + 1);

                    if (GisMath.IsPntOnSegment(dt, dt1, dt2, radius))
                    {
                        ret = true;
                        break;
                    }

                }
            }
            return ret;
        }

        private void DeleteOid(MapLayer layer, long oid)
        {
            // Deletes the object through DataEditOper on the map's edit history, so the deletion
            // joins the step SaveNode has open. IDs not above 0 are ignored.
            if (null != layer && 0 < oid)
            {
                SelectSet selSet = new SelectSet();
                List<long> oids = new List<long>();
                oids.Add(oid);
                selSet.Append(layer, oids);
                DataEditOper editOper = new DataEditOper(selSet, mapControl.EditHistory);
                if (editOper.Delete())
                {
                    selSet.Clear();
                }
            }
        }

        private bool InOneLine()
        {
            // True when both ends hit the same object: the same layer handle and the same ID, with
            // that ID above 0.
            bool ret = false;
            if (null != dbLineFirst.Layer && null != dbLineLast.Layer && dbLineFirst.Layer.Handle == dbLineLast.Layer.Handle && dbLineFirst.Oid == dbLineLast.Oid && 0 < dbLineFirst.Oid)
            {
                ret = true;
            }
            return ret;
        }

        private Dots GetLineDts(MapLayer layer, long oid)
        {
            // Returns the vertices of the line object, or an empty list when the layer, ID or
            // geometry cannot be read, so callers can use Count without a null test.
            Dots retDts = new Dots();
            if (null != layer && 0 < oid)
            {
                SFeatureCls cls = layer.GetData() as SFeatureCls;
                if (null != cls)
                {
                    IGeoLine line = cls.GetGeometry(oid) as IGeoLine;
                    if (null != line)
                    {
                        Dots dts = line.Get2Dots();
                        if (null != dts)
                        {
                            retDts = dts;
                        }
                    }
                }
            }
            return retDts;
        }

        private Dots GetNodeDts(SketchNode skNode)
        {
            // Returns the first part of the node, or an empty list; any later parts are ignored.
            Dots retDots = new Dots();
            if (null != skNode)
            {
                List<Dots> dotsLst = new List<Dots>();
                NodeType nTmp = NodeType.NormalNode;
                if (skNode.GetDots(out dotsLst, out nTmp) && null != dotsLst && dotsLst.Count > 0)
                {
                    retDots = dotsLst[0];
                }
            }
            return retDots;
        }

        private bool SetNodeDts(SketchNode skNode, Dots dts)
        {
            // Replaces the node's content with one part built from dts, with Z 0; a null entry
            // becomes (0,0). Returns true whenever both arguments are non-null.
            bool ret = false;
            if (null != skNode && null != dts)
            {
                skNode.ClearDots();
                Dots3D dtsTmp = new Dots3D();

                int count = dts.Count;
                for (int i = 0; i < count; i++)
                {
                    Dot dt = dts.GetItem(i);
                    Dot3D dt3d = new Dot3D();
                    dt3d.X = 0;
                    dt3d.Y = 0;
                    dt3d.Z = 0;
                    if (null != dt)
                    {
                        dt3d.X = dt.X;
                        dt3d.Y = dt.Y;
                    }
                    dtsTmp.Append(dt3d);
                }

                skNode.AppendDots(dtsTmp);
                ret = true;
            }
            return ret;
        }

        private bool FindCross(Dots dbDts, Dots dts, bool isFirst, out Dot dtCross, out int dtIndex)
        {
            // Uses the first segment (vertex 0 to vertex 1) for the start, or the last segment for
            // the end, so dbDts needs at least two vertices. When that segment crosses the hit
            // line, the end vertex itself is moved to the crossing.
            dtCross = null;
            dtIndex = -1;
            bool ret = false;
            Dot dbDtLast;
            Dot dbDtCur;
            if (isFirst)
            {
                dbDtLast = dbDts.GetItem(0);
                dbDtCur = dbDts.GetItem(1);
            }
            else
            {
                dbDtLast = dbDts.GetItem(dbDts.Count - 1);
                dbDtCur = dbDts.GetItem(dbDts.Count - 2);
            }

            // Example: a rail start segment (0,-5)-(0,10) and a hit line along y=0 from (-3,0) to
            // (3,0). The crossing (0,0) replaces the rail's first vertex, (0,-5).
            if (GetCrossDot(dts, dbDtCur, dbDtLast, out dtCross, out dtIndex))
            {
                if (null != dtCross)
                {
                    if (isFirst)
                    {
                        dbDts.SetItem(0, dtCross);
                    }
                    else
                    {
                        dbDts.SetItem(dbDts.Count - 1, dtCross);
                    }
                    ret = true;
                }
            }

            return ret;
        }

        private bool GetCrossDot(Dots dts, Dot dbStart, Dot dbEnd, out Dot dtCross, out int dtIndex)
        {
            dtCross = null;
            dtIndex = -1;
            bool ret = false;
            if (null != dts && null != dbStart && null != dbEnd)
            {
                // Tests each segment of the hit line against the rail segment from dbStart to
                // dbEnd, and collects every crossing together with its segment index.
                List<DotIndex> lstDotIndex = new List<DotIndex>();
                int count = dts.Count;
                for (int i = 0; i < count - 1; i++)
                {
                    Dot dt1 = dts.GetItem(i);
                    Dot dt2 = dts.GetItem(i + 1);
                    int result = GisMath.CalTwoSegmentIntersectionFromDots2(dt1, dt2, dbStart, dbEnd, out dtCross);

                    if (0 < result && null != dtCross)
                    {
                        ret = true;
                        DotIndex dotIndex;
                        dotIndex.dt = dtCross;
                        dotIndex.index = i;
                        lstDotIndex.Add(dotIndex);
                    }
                }

                if (1 == lstDotIndex.Count)
                {
                    dtCross = lstDotIndex[0].dt;
                    dtIndex = lstDotIndex[0].index;
                }
                else if (1 < lstDotIndex.Count)
                {
                    // With several crossings, the one whose hit-line segment lies nearest to
                    // dbEnd, the rail's end vertex, is chosen.
                    double disLast = double.MaxValue;
                    for (int i = 0; i < lstDotIndex.Count; i++)
                    {
                        Dot dt1 = dts.GetItem(lstDotIndex[i].index);
                        Dot dt2 = dts.GetItem(lstDotIndex[i].index + 1);
                        double disCur = GisMath.DisOfPt2Segment(dt1.X, dt1.Y, dt2.X, dt2.Y, dbEnd.X, dbEnd.Y);

                        if (disCur < disLast)
                        {
                            disLast = disCur;
                            dtCross = lstDotIndex[i].dt;
                            dtIndex = lstDotIndex[i].index;
                        }
                    }
                }

            }

            // Success requires both a crossing point and a valid segment index.
            if (null != dtCross && 0 <= dtIndex)
            {
                ret = true;
            }
            return ret;
        }

        private bool ProcessLine(SketchNode skLNode, SketchNode skRNode, SketchNode skMNode, Dots dts, bool isFirst, out Dot lDtCross, out int lIndex, out Dot rDtCross, out int rIndex)
        {
            // Moves the chosen end of both rails and of the centre line onto the hit line. Returns
            // true only when both rails cross it, and their crossing points and indexes feed
            // SplitLine. The right rail is not tried when the left one fails, and the centre
            // line's result does not affect the return value.
            bool ret = false;
            Dots lDts = GetNodeDts(skLNode);
            Dots rDts = GetNodeDts(skRNode);
            Dots mDts = GetNodeDts(skMNode);

            lDtCross = null;
            rDtCross = null;
            lIndex = -1;
            rIndex = -1;

            if (FindCross(lDts, dts, isFirst, out lDtCross, out lIndex)
                && FindCross(rDts, dts, isFirst, out rDtCross, out rIndex)
                && null != lDtCross && null != rDtCross && 0 <= lIndex && 0 <= rIndex)
            {
                ret = true;
            }
            Dot migDot = null;
            int migIndex = -1;
            FindCross(mDts, dts, isFirst, out migDot, out migIndex);

            // The edited vertex lists are written back into the three nodes.
            SetNodeDts(skLNode, lDts);
            SetNodeDts(skRNode, rDts);
            SetNodeDts(skMNode, mDts);

            return ret;
        }

        private bool SplitLine(Dots dts, Dot lDtCross, int lIndex, Dot rDtCross, int rIndex, out SketchNode skNLNode, out SketchNode skNRNode)
        {
            // Cuts the hit line into two new NormalNode pieces in the sketch list, leaving out the
            // stretch between the left and right crossings. Returns true when at least one piece
            // was made; SaveNode deletes the pieces after saving.
            bool ret = false;
            skNLNode = null;
            skNRNode = null;

            if (null != dts && null != lDtCross && null != rDtCross && 0 <= lIndex && 0 <= rIndex)
            {
                // When the left crossing is on a later segment than the right, one piece runs from
                // the left crossing to the line's end and the other runs from the line's start to
                // the right crossing.
                if (lIndex > rIndex)
                {
                    Dots3D dts3d1 = new Dots3D();
                    dts3d1.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                    for (int i = lIndex + 1, size = dts.Count; i < size; i++)
                    {
                        Dot dt = dts.GetItem(i);
                        if (null != dt)
                        {
                            dts3d1.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }
                    if (0 < dts3d1.Count)
                    {
                        skNLNode = SketchList.CreateNode(NodeType.NormalNode);
                        skNLNode.AppendDots(dts3d1);
                    }

                    Dots3D dts3d = new Dots3D();
                    for (int i = 0; i <= rIndex; i++)
                    {
                        Dot dt = dts.GetItem(i);
                        if (null != dt)
                        {
                            dts3d.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }
                    dts3d.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));

                    if (0 < dts3d.Count)
                    {
                        skNRNode = SketchList.CreateNode(NodeType.NormalNode);
                        skNRNode.AppendDots(dts3d);
                    }
                }
                else if (lIndex == rIndex)
                {
                    // Both crossings lie on one segment. The X coordinates of the crossings and of
                    // the segment's start vertex (Y when the crossings share X) decide which
                    // crossing closes the first piece and which opens the second. For segment
                    // (0,0)-(10,0) with L at (6,0) and R at (4,0), the first piece ends at (4,0)
                    // and the second starts at (6,0).
                    int size = dts.Count;
                    Dots3D dts3d1 = new Dots3D();
                    Dots3D dts3d2 = new Dots3D();
                    Dot dt1 = dts.GetItem(lIndex);
                    for (int i = 0; i <= lIndex; i++)
                    {
                        Dot dt = dts.GetItem(i);
                        if (null != dt)
                        {
                            dts3d1.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }

                    if (lDtCross.X > rDtCross.X)
                    {
                        if (lDtCross.X >= dt1.X)
                        {
                            dts3d1.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            dts3d2.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                        }
                        else
                        {
                            dts3d1.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            dts3d2.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                        }
                    }
                    else if (lDtCross.X == rDtCross.X)
                    {
                        if (lDtCross.Y >= rDtCross.Y)
                        {
                            if (lDtCross.Y >= dt1.Y)
                            {
                                dts3d1.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                                dts3d2.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            }
                            else
                            {
                                dts3d1.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                                dts3d2.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            }
                        }
                        else
                        {
                            if (rDtCross.Y >= dt1.Y)
                            {
                                dts3d1.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                                dts3d2.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            }
                            else
                            {
                                dts3d1.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                                dts3d2.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            }
                        }
                    }
                    else
                    {
                        if (rDtCross.X >= dt1.X)
                        {
                            dts3d1.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                            dts3d2.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                        }
                        else
                        {
                            dts3d1.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                            dts3d2.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));
                        }
                    }

                    for (int i = rIndex + 1; i < size; i++)
                    {

                        Dot dt = dts.GetItem(i);
                        if (null != dt)
                        {
                            dts3d2.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }

                    if (0 < dts3d1.Count)
                    {
                        skNLNode = SketchList.CreateNode(NodeType.NormalNode);
                        skNLNode.AppendDots(dts3d1);
                    }

                    if (0 < dts3d2.Count)
                    {
                        skNRNode = SketchList.CreateNode(NodeType.NormalNode);
                        skNRNode.AppendDots(dts3d2);
                    }
                }
                else
                {
                    // Left crossing on an earlier segment. Example: vertices v0 to v4, with the
                    // left crossing on segment 1 and the right crossing on segment 2, give the
                    // pieces v0, v1, L and R, v3, v4.
                    Dots3D dts3d1 = new Dots3D();
                    for (int i = 0; i <= lIndex; i++)
                    {
                        Dot dt = dts.GetItem(i);
                        if (null != dt)
                        {
                            dts3d1.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }
                    dts3d1.Append(new Dot3D(lDtCross.X, lDtCross.Y, 0));


                    if (0 < dts3d1.Count)
                    {
                        skNLNode = SketchList.CreateNode(NodeType.NormalNode);
                        skNLNode.AppendDots(dts3d1);
                    }


                    Dots3D dts3d = new Dots3D();
                    dts3d.Append(new Dot3D(rDtCross.X, rDtCross.Y, 0));
                    for (int i = rIndex + 1, size = dts.Count; i < size; i++)
                    {
                        Dot dt = dts.GetItem(i);
                        if (null != dt)
                        {
                            dts3d.Append(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }
                    if (0 < dts3d.Count)
                    {
                        skNRNode = SketchList.CreateNode(NodeType.NormalNode);
                        skNRNode.AppendDots(dts3d);
                    }
                }
            }

            if (null != skNLNode || null != skNRNode)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// A crossing point together with the index of the hit-line segment it lies on.
        /// </summary>
        private struct DotIndex
        {
            public Dot dt;
            public int index;
        }
        #endregion
    }
}
