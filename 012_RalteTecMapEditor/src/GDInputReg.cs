/*
 * Draws region (polygon) features in the map editor: CreateIATool pairs a sketch node with an
 * interaction tool chosen by the LinType given at construction, and mouse and key events are
 * checked, adjusted and forwarded to that tool. When the tool raises Finish, SaveNode closes the
 * outline and turns it into a closed ring of dots. It then converts the ring from map to layer
 * coordinates and writes it into the region edit layer inside one edit-history step. skNode,
 * iaTool, linkDots, dtFirst and m_bFirstPntFlg are state shared by all handlers: dtFirst is the
 * first vertex used for closing and for the crossing checks, and linkDots collects snapped
 * vertices in LinkNode mode. Activation builds the tool if needed, deactivation pauses it, and
 * cancel discards the sketch node so that the next activation builds a new one.
 */
using System;
using System.Collections.Generic;
using RalteTec.GISControl.IATool;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects;
using IATool = RalteTec.GISControl.IATool;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 面绘制工具
    /// </summary>
    public class GDInputReg : SketchTool
    {
        private MapControl mapCtrl = null;
        /// <summary>
        /// Transformation used by every window/map/layer conversion here; the constructor falls
        /// back to the control's transformation, and PreTransInfo points its source reference at
        /// the region edit layer on each activation.
        /// </summary>
        private RalteTec.GeoMap.Transformation trans = null;
        /// <summary>
        /// Interaction tool that does the shape-specific input handling; CreateIATool replaces it
        /// together with skNode, and its Finish event drives SaveNode.
        /// </summary>
        private IATool.IABasTool iaTool = null;
        /// <summary>
        /// When true, SaveNode opens the attribute form for the features it has just written.
        /// </summary>
        private bool bEditProperty = false;
        /// <summary>
        /// Right-angle settings are stored here as well as pushed to skNode, so that a node created
        /// later still receives them.
        /// </summary>
        private bool bAngle = false;
        private double dAngle = 0.0;
        /// <summary>
        /// Set on every mouse press; IsValidity lets a click on the same pixel as the last vertex
        /// through only while this is true.
        /// </summary>
        private bool bRightButtonDown = false;
        /// <summary>
        /// Sketch node of the shape being drawn; null before CreateIATool and after cancel, and
        /// CreateIATool only builds a new node and tool while it is null.
        /// </summary>
        private SketchNode skNode = null;
        /// <summary>
        /// Set back to true by SaveNode after each stored region, so that the next left click
        /// records a new dtFirst.
        /// </summary>
        private bool m_bFirstPntFlg = true;						// 是否是面要素绘制的绘制第一点
        /// <summary>
        /// Held in layer coordinates; SaveNode appends it to close vertex-by-vertex outlines, and
        /// the right-click check tests the closing edge toward it.
        /// </summary>
        private Dot dtFirst = new Dot();							// 进行合法判断的第一个点

        /// <summary>
        /// Last mouse position in window pixels; key handlers use it as the default position for
        /// typed coordinates and as the location of simulated right clicks.
        /// </summary>
        private Point ptMove = new Point();
        /// <summary>
        /// Pixel margin that InputPointOnEdge uses when it decides whether a position is near the
        /// client edge.
        /// </summary>
        private int TOLERANCE = 30;
        /// <summary>
        /// Selects the node/tool pair in CreateIATool and the closing and validity rules elsewhere,
        /// and is also returned as SubType.
        /// </summary>
        private LinType linType;								//绘制类型
        /// <summary>
        /// Snapped map points in LinkNode mode, in click order; SaveNode rebuilds the outline from
        /// them.
        /// </summary>
        private Dots linkDots = new Dots();
        //绘制面工具
        public GDInputReg(RalteTec.GISControl.MapControl control, RalteTec.GeoMap.Transformation trans, LinType linType) : base(control)
        {
            mapCtrl = control;
            this.trans = trans;
            // An explicit transformation takes precedence; trans stays null only when both the
            // argument and the control are missing.
            if (this.trans == null && mapCtrl != null)
            {
                this.trans = mapCtrl.Transformation;
            }
            this.linType = linType;
            // Each lifecycle handler keeps skNode and iaTool in step with the activation state of
            // this tool.
            Active += new RalteTec.GeoMap.ToolEventHandler(InputReg_Active);
            Unactive += new RalteTec.GeoMap.ToolEventHandler(InputReg_Unactive);
            Cancel += new RalteTec.GeoMap.ToolEventHandler(InputReg_Cancel);
            PreRefresh += new RalteTec.GeoMap.ToolEventHandler(InputReg_PreRefresh);
            PostRefresh += new RalteTec.GeoMap.ToolEventHandler(InputReg_PostRefresh);
        }

        // 设置直角化参数
        public void SetAngle(bool bAngle, double dAngle)
        {
            this.bAngle = bAngle;
            this.dAngle = dAngle;

            // Before CreateIATool has run there is no node; the values are kept, and CreateIATool
            // calls this method at its end to apply them.
            if (skNode != null)
            {
                skNode.SetDaoAngleState(this.bAngle);
                skNode.SetDaoAngleRadius(this.dAngle);
            }
        }

        // 设置绘制后是否编辑属性
        public void SetEditProperty(bool editProperty)
        {
            bEditProperty = editProperty;
        }

        /// <summary>
        /// 设置默认空间信息
        /// </summary>
        /// <param name="gInfo">几何信息</param>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            // A null argument leaves the defaults untouched. Otherwise the current default
            // attribute record is read first and written back together with gInfo, so only the
            // geometry info changes and the attributes are kept.
            if(gInfo !=null)
            {
                RalteTec.GeoObjects.Info.RegInfo regInfo = new RalteTec.GeoObjects.Info.RegInfo();
                RalteTec.GeoObjects.Att.Record attRcd = new RalteTec.GeoObjects.Att.Record();
                GeomInfo defInfo = regInfo;
                mapCtrl.GisEnvironment.GetDefObjInfo(ref defInfo, ref attRcd);
                mapCtrl.GisEnvironment.SetDefObjInfo(gInfo, attRcd);
            }
        }
        /// <summary>
        /// Does nothing while skNode exists, so a caller must null skNode to get a new pair; an
        /// older iaTool is disposed before it is replaced. Each case creates a node of the shape's
        /// NodeType in SketchList (null when there is no list) and hands it to the matching tool; a
        /// linType without a case leaves both unset. Afterwards the reduce rate is applied to the
        /// node, the tool is started, Finish is wired to SaveNode, and the stored angle settings
        /// are pushed to the new node.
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
            // 创建内部对象
            NodeType type = NodeType.NTLin;
            EditDefParam param = new EditDefParam();
            // The edit parameters supply the reduce rate that the smooth-line tool uses and that
            // is set on the new node below.
            mapCtrl.GisEnvironment.GetEditParam(ref param);

            switch (linType)
            {
                case LinType.Rectangle://矩形
                    {
                        type = NodeType.NTRect;
                        skNode = SketchList == null ? null : SketchList.CreateNode(type);
                        iaTool = new IATool.IARect(mapCtrl, skNode, true, true, trans, SketchList, true);
                    }
                    break;
                case LinType.CircleCenter://圆（定圆心、半径）
                    {
                        type = NodeType.NTCircle;
                        skNode = SketchList == null ? null : SketchList.CreateNode(type);
                        iaTool = new IATool.IACircle(mapCtrl, skNode, true, true, trans, SketchList, true);
                    }
                    break;
                case LinType.Bezier:																//平滑线
                    {
                        type = NodeType.NTLin;
                        skNode = SketchList == null ? null : SketchList.CreateNode(type);
                        iaTool = new IATool.IASmoothLine(mapCtrl, skNode, true, param.ReduceRate, trans, SketchList, true);
                    }
                    break;
                // Free drawing and snap linking share a plain line node; linkDots is reset here
                // because LinkNode rebuilds its outline from it in SaveNode.
                case LinType.Random:												//任意线
                case LinType.LinkNode:
                    type = NodeType.NTLin;
                    skNode = SketchList == null ? null : SketchList.CreateNode(type);
                    linkDots = new Dots();
                    iaTool = new IATool.IALine(mapCtrl, skNode, true, trans, SketchList, true);
                    break;
                case LinType.ArcCenter:
                    {
                        type = NodeType.NTArc;
                        skNode = SketchList == null ? null : SketchList.CreateNode(type);
                        iaTool = new IATool.IAArc(mapCtrl, skNode, true, trans, SketchList, true);
                    }
                    break;
                case LinType.Ellipse:
                    {
                        type = NodeType.NTEllipseArc;
                        skNode = SketchList == null ? null : SketchList.CreateNode(type);
                        iaTool = new IATool.IAEllipse(mapCtrl, skNode, true, true, trans, SketchList, true);
                    }
                    break;
                case LinType.Paralle:
                    {
                        type = NodeType.NTLin;
                        skNode = SketchList == null ? null : SketchList.CreateNode(type);
                        iaTool = new IATool.IAParallelogram(mapCtrl, skNode, true, true, trans, SketchList, true);
                    }
                    break;
                case LinType.ArcThreePnt:
                    {
                        type = NodeType.NTArcThrPnt;
                        skNode = SketchList == null ? null : SketchList.CreateNode(type);
                        iaTool = new IATool.IAThreeDotArc(mapCtrl, skNode, true, trans, SketchList, true);
                    }
                    break;
                case LinType.InscribedCircle:			//三点绘圆内切
                    {
                        type = NodeType.NTCircleFp;
                        skNode = SketchList == null ? null : SketchList.CreateNode(type);
                        iaTool = new IATool.IAThreeDotCircleIn(mapCtrl, skNode, true, true, trans, SketchList, true);
                    }
                    break;
                case LinType.CircumCircle:				//三点绘圆外接
                    {
                        type = NodeType.NTCircleOut;
                        skNode = SketchList == null ? null : SketchList.CreateNode(type);
                        iaTool = new IATool.IAThreeDotCircleOut(mapCtrl, skNode, true, true, trans, SketchList, true);
                    }
                    break;
                case LinType.VerLine:									//绘制垂直线
                    {
                        type = NodeType.NTLin;
                        skNode = SketchList == null ? null : SketchList.CreateNode(type);
                        iaTool = new IATool.IAVerticalLine(mapCtrl, skNode, true, trans, SketchList, true);
                    }
                    break;
                case LinType.VertRectangle:
                    {
                        type = NodeType.NTLin;
                        skNode = SketchList == null ? null : SketchList.CreateNode(type);
                        iaTool = new IATool.IAVerticIntsectRect(mapCtrl, skNode, true, trans, SketchList, true);
                    }
                    break;
                default:
                    break;
            }
            if (skNode != null)
            {
                skNode.SetReduceRate(param.ReduceRate);
            }
            if (iaTool != null)
            {
                // Selection flashing is stopped while the tool starts and then resumed.
                mapCtrl.EndFlash();
                iaTool.Start();
                mapCtrl.FlashSelectSet();

                // Finish of this instance drives SaveNode; a replaced instance is disposed in
                // CreateIATool or in ClearDraft before a new one subscribes.
                iaTool.Finish += new RalteTec.GeoMap.ToolEventHandler(iaTool_Finish);
            }
            // Applies angle settings that were stored before the node existed.
            SetAngle(bAngle, dAngle);
        }

        /// <summary>
        /// Turns the finished sketch into a stored region. Modes drawn vertex by vertex are first
        /// closed by appending dtFirst. If a region edit layer exists, the outline is then made
        /// into a closed ring in a temporary line node, checked for at least four dots per part,
        /// converted to layer coordinates and saved, all between EditHistory.Start and End.
        /// Afterwards the sketch and linkDots are emptied, the new features are drawn at once if
        /// the control did not refresh, and the attribute form may be shown.
        /// </summary>
        private void SaveNode()
        {
            // 处理最后闭合点
            if (linType == LinType.Random || linType == LinType.LinkNode || linType == LinType.Double || linType == LinType.VerLine)
            {
                List<Dots> dots;
                NodeType type;
                skNode.GetDots(out dots, out type);
                // Only a sketch that is not empty gets the closing point; the same point goes into
                // linkDots, so the LinkNode rebuild below also ends at the start.
                if (dots != null && dots.Count > 0)
                {
                    linkDots.Append(new Dot(dtFirst.X, dtFirst.Y));
                    skNode.AppendDot(new Dot3D(dtFirst.X, dtFirst.Y, 0));
                }
            }
            // Without a sketch list, edit history or active map nothing is saved, and the sketch
            // is left as it is.
            if (SketchList != null && mapCtrl != null && mapCtrl.EditHistory != null && mapCtrl.ActiveMap != null)
            {
                MapLayer layer = DataEditManager.GetEditLayer(mapCtrl.ActiveMap, GeomType.GT_Region);
                if (layer != null)
                {
                    // Everything up to End is recorded as one undoable step named after this tool.
                    mapCtrl.EditHistory.Start(this.ToString());
                    // 设置绘制方式
                    SetAngle(bAngle, dAngle);
                    // 设置绘制属性
                    RalteTec.GeoObjects.Info.RegInfo geomInfo = new RalteTec.GeoObjects.Info.RegInfo();
                    RalteTec.GeoObjects.Att.Record attRcd = new RalteTec.GeoObjects.Att.Record();
                    GeomInfo gInfo = geomInfo;
                    // The default region info and attribute record from the environment are what
                    // the new feature is saved with.
                    mapCtrl.GisEnvironment.GetDefObjInfo(ref gInfo, ref attRcd);
                    // 处理点状
                    if (linType == LinType.LinkNode)
                    {
                        // In LinkNode mode the outline is rebuilt only from the snapped points in
                        // linkDots, in click order, replacing what the interaction tool stored.
                        skNode.ClearDots();
                        for (int i = 0; i < linkDots.Count; i++)
                        {
                            Dot dt = linkDots.GetItem(i);
                            skNode.AppendDot(new Dot3D(dt.X, dt.Y, 0));
                        }
                    }
                    // Curves and shapes become a closed ring of dots in a separate line node, so
                    // skNode keeps its own dots until it is cleared.
                    SketchNode tempNode = SketchList.CreateNode(NodeType.NTLin);
                    this.DisperseNode(skNode, tempNode);
                    // 存入数据
                    long[] outFID = null;
                    List<Dots> Pline = null;
                    NodeType ntype = NodeType.NTNone;
                    tempNode.GetDots(out Pline, out ntype);
                    // Rings with fewer than four dots are dropped without saving: two clicks
                    // closed to three dots fail, while a triangle closed to four dots passes.
                    if (IsValidDots(Pline, ntype))
                    {
                        this.ConvertCoord(trans, layer, tempNode);
                        skNode.ClearDots();
                        // skNode is emptied before SaveTo so that only the converted copy in
                        // tempNode holds geometry in the sketch list.
                        SketchList.SaveTo(layer, geomInfo, attRcd, out outFID);
                    }
                    // The temporary node is removed whether or not it was saved.
                    SketchList.DeleteNode(tempNode);

                    skNode.ClearDots();
                    linkDots.Clear();
                    // When TryRefresh reports no refresh (zero or less), each new feature is drawn
                    // directly so it shows at once; the layer's source reference is set around the
                    // drawing and restored afterwards.
                    if (mapCtrl.TryRefresh() <= 0)
                    {
                        if (outFID != null)
                        {
                            // 设置转换参数
                            TransParam par = OperTransformation.SetSourceSRef(trans, layer);
                            foreach (long oid in outFID)
                            {
                                RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(mapCtrl.Display, layer, oid, EditDrawMode.EditDrawPath, true);
                            }
                            // 恢复转换参数
                            OperTransformation.ResumeSourceSRef(par);
                        }
                    }

                    mapCtrl.EditHistory.End();
                    // 编辑属性
                    if (bEditProperty && outFID != null)
                    {
                        SelectSet set = new SelectSet();
                        List<long> indexs = new List<long>();
                        foreach (long id in outFID)
                        {
                            indexs.Add(id);
                        }
                        set.Append(layer, indexs);
                        ModifyFieldValueEx.ShowForm(mapCtrl, set);
                    }
                    // The next left click starts a new region and records a new dtFirst.
                    m_bFirstPntFlg = true;
                }
            }
        }

        // 坐标转换预处理
        private void PreTransInfo(GeomType type)
        {
            // With no edit layer of that type, the previous source reference stays in place.
            MapLayer layer = DataEditManager.GetEditLayer(mapCtrl.ActiveMap, type);
            if (layer != null)
            {
                trans.SetSourceSRef(layer.GetSrefInfo());
            }
        }

        // 是否在垂直捕捉的点集中
        private bool InLinkDots(Dot dt)
        {
            bool bFind = false;
            if (dt != null)
            {
                // Coordinates are compared exactly, with no tolerance; this keeps LinkNode from
                // adding the same snapped vertex twice.
                for (int i = 0; i < linkDots.Count; i++)
                {
                    Dot item = linkDots.GetItem(i);
                    if (dt.X == item.X && dt.Y == item.Y)
                    {
                        bFind = true;
                        break;
                    }
                }
            }
            return bFind;
        }

        /// <summary>
        /// 是否是有效的构成面的点集
        /// </summary>
        /// <returns>是否有效的点集</returns>
        private bool IsValidDots(List<Dots> dots, NodeType type)
        {
            bool bValid = true;
            // Only line-type dot sets are checked; null, empty and other node types count as
            // valid. Every part needs at least four dots, the minimum for a closed ring such as a
            // triangle whose first point is repeated at the end.
            if (dots != null && dots.Count > 0 && type == NodeType.NTLin)
            {
                foreach (Dots item in dots)
                {
                    if (item.Count < 4)
                    {
                        bValid = false;
                        break;
                    }
                }
            }
            return bValid;
        }

        private void ConvertCoord(RalteTec.GeoMap.Transformation tran, MapLayer layer, SketchNode skNode)
        {
            // Rewrites the node's dots from map to layer coordinates in place. The dots are read
            // out and the node is cleared. Each part is then converted dot by dot with Mp2Lp and
            // appended, followed by AppendSegment, in the original part order. If GetDots fails,
            // the node is left untouched.
            if (tran != null && layer != null && skNode != null)
            {
                List<Dots> dots = null;
                NodeType type = NodeType.NTNone;
                if (skNode.GetDots(out dots, out type) && dots != null)
                {
                    skNode.ClearDots();
                    foreach (Dots item in dots)
                    {
                        Dots3D nDots = new Dots3D();
                        for (int i = 0; i < item.Count; i++)
                        {
                            Dot dt = item.GetItem(i);
                            dt = CoordinateTran.Mp2Lp(tran, layer, dt);
                            // A dot whose conversion returns null is skipped, so a part can come
                            // back shorter than it went in.
                            if (dt != null)
                            {
                                nDots.Append(dt.X, dt.Y, 0);
                            }
                        }
                        skNode.AppendDots(nDots);
                        skNode.AppendSegment();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the discretized outline of srsNode into tgtNode as one closed ring. Only the
        /// first part of the discretization is used. For example dots A,B,C become A,B,C,A, while
        /// an outline whose last dot already equals the first gains nothing.
        /// </summary>
        private void DisperseNode(SketchNode srsNode, SketchNode tgtNode)
        {
            List<List<Dot3D>> nDotsList = new List<List<Dot3D>>();
            NodeType type = NodeType.NTLin;
            List<Dot3D> nDots = new List<Dot3D>();
            List<Dots3D> dotsList = new List<Dots3D>();
            srsNode.GetDiscretizationDots(out dotsList, out type);
            if (dotsList != null && dotsList.Count > 0 && dotsList[0].Count > 0)
            {
                for (int i = 0; i < dotsList[0].Count; i++)
                {
                    nDots.Add(dotsList[0].GetItem(i));
                }
                // Arc modes get their first dot appended, which closes the arc back to its start,
                // so the closing test below adds nothing more.
                if (linType == LinType.ArcThreePnt || linType == LinType.ArcCenter)
                {
                    nDots.Add(dotsList[0].GetItem(0));
                }
            }
            // nDots is added before the closing dot, but as the same list object, so the closing
            // dot still reaches tgtNode.
            nDotsList.Add(nDots);
            if (nDots.Count > 0)
            {
                Dot3D start = nDots[0];
                Dot3D end = nDots[nDots.Count - 1];
                if (start.X != end.X || start.Y != end.Y)
                {
                    nDots.Add(start);
                }
            }
            foreach (List<Dot3D> item in nDotsList)
            {
                tgtNode.AppendDots(item);
            }
        }

        //添加激活	
        private void InputReg_Active(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            mapCtrl.EndFlash();
            mapCtrl.Cursor = Cursors.Cross;
            // Each activation re-aligns trans with the region edit layer, rebuilds the node and
            // tool if cancel removed them, and starts the tool again.
            PreTransInfo(GeomType.GT_Region);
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

        //取消激活
        private void InputReg_Unactive(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            mapCtrl.Cursor = Cursors.Default;
            if (iaTool != null)
            {
                // Pausing keeps the sketch and the tool, so drawing can go on after reactivation.
                iaTool.Pause();
            }
        }

        //取消
        private void InputReg_Cancel(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            if (iaTool != null)
            {
                iaTool.Cancel();
            }
            if (skNode != null)
            {
                skNode.ClearDots();
                linkDots.Clear();
                // Removing and nulling skNode makes the next Active call build a new node and tool
                // through CreateIATool, which also disposes the old iaTool.
                SketchList.DeleteNode(skNode);
                skNode = null;
            }
        }

        //更新前
        private void InputReg_PreRefresh(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {

        }

        //更新后
        private void InputReg_PostRefresh(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            if (iaTool != null)
            {
                // The repaint is passed on so the interaction tool can handle it after the map
                // refreshes.
                iaTool.PostRefresh();
            }
        }

        private void iaTool_Finish(object sender, ToolEventArgs e)
        {
            // Raised by the interaction tool when a shape is complete; the whole save happens in
            // SaveNode.
            SaveNode();
        }

        // 右键菜单
        public override int OnContextMenu(int X, int Y)
        {
            if (iaTool != null)
            {
                return iaTool.OnContextMenu(X, Y);
            }
            return 0;
        }

        // 键盘按下
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int ret = 0;
            // Hot keys are resolved through the control's hot-key settings; the branches below are
            // tested in order and only the first match runs.
            HotKeyHelp hotKeyHelp = new HotKeyHelp(mapCtrl.HotKeyManage);
            if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AccurateInput, e))
            {
                MapLayer layer = DataEditManager.GetEditLayer(mapCtrl.ActiveMap, RalteTec.GeoObjects.GeomType.GT_Region);
                double dx = 0.0, dy = 0.0;
                // The current mouse position, converted to map coordinates, is the default value
                // shown in the input forms.
                CoordinateTran.WpToMp(trans, layer, ptMove.X, ptMove.Y, ref dx, ref dy);
                if (linType == LinType.Random)
                {
                    InputLocationForm form = new InputLocationForm(dx, dy);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        Dot dt = CoordinateTran.Mp2Wp(trans, layer, new Dot(form.X, form.Y));
                        // Typed coordinates are replayed as a move and a left click at the
                        // matching window pixel, so the interaction tool adds the vertex through
                        // its usual path.
                        this.OnMouseMove(sender, new MouseEventArgs(MouseButtons.None, 1, (int)dt.X, (int)dt.Y, 120));
                        // Down
                        this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dt.X, (int)dt.Y, 120));
                        this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dt.X, (int)dt.Y, 120));
                        // 删除最后一个点，否则在末尾处会有两个相同的点
                        List<Dots3D> dots = null;
                        NodeType type = NodeType.NTLin;
                        skNode.GetDots(out dots, out type);
                        if (dots != null && dots.Count > 0)
                        {
                            // Index of the last dot of the last part; passing it as both start and
                            // end removes exactly one dot.
                            int count = dots[dots.Count - 1].Count - 1;
                            skNode.DeleteDot(count, count);
                        }
                        // The vertex built from the truncated pixel position is replaced by the
                        // exact typed map coordinate.
                        Dot acrDot = new Dot(form.X, form.Y);
                        skNode.AppendDot(new Dot3D(acrDot.X, acrDot.Y, 0));
                    }
                }
                else if (LinType.Rectangle == linType)
                {
                    InputRectLocationForm form = new InputRectLocationForm(dx, dy);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        GeoRect georect = new GeoRect();
                        // Corners are ordered so that left-bottom holds the smaller values and
                        // right-top the larger ones: Dot1 (5,8) and Dot2 (2,3) give LB (2,3) and
                        // RT (5,8).
                        double dMinX = form.Dot1.X > form.Dot2.X ? form.Dot2.X : form.Dot1.X;
                        double dMinY = form.Dot1.Y < form.Dot2.Y ? form.Dot1.Y : form.Dot2.Y;
                        double dMaxX = form.Dot1.X > form.Dot2.X ? form.Dot1.X : form.Dot2.X;
                        double dMaxY = form.Dot1.Y < form.Dot2.Y ? form.Dot2.Y : form.Dot1.Y;
                        georect.SetLBDot(new Dot(dMinX, dMinY));
                        georect.SetRTDot(new Dot(dMaxX, dMaxY));
                        // The shape is set directly on the node and saved at once; ClearDraft then
                        // builds a new node and tool, and returning 1 keeps the key from reaching
                        // the interaction tool.
                        skNode.SetAnlyarc(georect);
                        SaveNode();
                        ClearDraft();

                        return 1;

                    }
                }
                else if (LinType.CircleCenter == linType)
                {
                    InputCircleCenterForm form = new InputCircleCenterForm(dx, dy);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        GeoCir geocir = new GeoCir();
                        // As with the rectangle, the circle from the form is set on the node,
                        // saved, and the draft is reset.
                        geocir.Radius = form.R;
                        geocir.SetCenter(new Dot(form.X, form.Y));
                        skNode.SetAnlyarc(geocir);
                        SaveNode();

                        ClearDraft();
                        return 1;
                    }

                }
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Cancel, e))
            {
                //取消
                if (this.skNode != null) this.skNode.ClearDots();
                // Cancel drops the vertices drawn so far and the collected snap points, but keeps
                // the tool active.
                linkDots.Clear();
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Exit, e))
            {
                //退出
                if (skNode != null) skNode.ClearDots();
                linkDots.Clear();
                // Exit also detaches this tool from the control.
                mapCtrl.SetBasTool(null);
                mapCtrl.Cursor = Cursors.Default;
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AlterParam, e))
            {
                //修改绘制参数
                EditDefGraphParam.ShowGraphParamEx(mapCtrl, RalteTec.GeoObjects.GeomType.GT_Region, true);
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Finish, e) ||
                        hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Seal, e))
            {
                //完成
                this.OnMouseDown(sender, new MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                // Together with the right press just above, this forms a right click at ptMove,
                // which runs the closing check in OnMouseDown and lets the interaction tool finish
                // the shape.
                this.OnMouseUp(sender, new MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.FinishAndQuit, e))
            {
                //结束绘制并退出
                this.OnMouseDown(sender, new MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                // After the same simulated right click, the tool is detached from the control.
                mapCtrl.SetBasTool(null);
                mapCtrl.Cursor = Cursors.Default;
            }

            if (iaTool != null)
            {
                // Every key, whether matched above or not, still goes to the interaction tool,
                // unless a rectangle or circle from typed input returned early.
                ret = iaTool.OnKeyDown(sender, new KeyEventArgs(e.KeyData));
            }

            return ret;
        }

        // 键盘弹起
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (iaTool != null)
            {
                return iaTool.OnKeyUp(sender, e);
            }
            return 0;
        }

        // 鼠标双击
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        // 鼠标按下
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int ret = 0;
            // The region edit layer is looked up on each press; every window/layer conversion in
            // this method uses it.
            MapLayer layer = DataEditManager.GetEditLayer(mapCtrl.ActiveMap, RalteTec.GeoObjects.GeomType.GT_Region);

            // Recorded before any check, because IsValidity reads it while deciding about repeated
            // pixels.
            bRightButtonDown = (e.Button == MouseButtons.Right) ? true : false;

            Dots dots = new Dots();
            if (e.Button == MouseButtons.Left)
            {
                mapCtrl.Cursor = Cursors.Cross;
                #region 合法判断
                // A left click that would repeat the last vertex pixel, duplicate a vertex, or
                // make the outline cross itself is ignored.
                if (!IsValidity(layer, 0, false, false, e.X, e.Y))
                {
                    return 0;
                }
                if (m_bFirstPntFlg)
                {
                    // The first accepted click of a region sets dtFirst in layer coordinates.
                    dtFirst = CoordinateTran.Wp2Lp(trans, layer, e.Location);
                    m_bFirstPntFlg = false;
                }
                #endregion

                dots = new Dots();
                // In vertex-by-vertex modes, a click on the pixel of the sketch's first vertex is
                // refused with a message. The first vertex is converted to window pixels and
                // truncated, so a first vertex at (120.7, 45.2) blocks a click at (120, 45).
                if (linType == LinType.Random || linType == LinType.Bezier || linType == LinType.VerLine || linType == LinType.LinkNode)
                {
                    if (skNode != null)
                    {
                        List<Dots> tmpDotslist;
                        NodeType tmpType;
                        skNode.GetDots(out tmpDotslist, out tmpType);
                        if (tmpDotslist != null && tmpDotslist.Count > 0)
                        {
                            dots = tmpDotslist[0];
                        }
                    }
                    if (dots.Count > 0)
                    {
                        dtFirst = dots.GetItem(0);
                        Dot tempDot = CoordinateTran.Lp2Wp(trans, layer, dtFirst);
                        double dX = tempDot.X;
                        double dY = tempDot.Y;
                        if ((int)dX == e.X && (int)dY == e.Y)
                        {
                            XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_Coincidence);
                            return 0;
                        }
                    }
                }
                if (iaTool != null)
                {
                    if (linType == LinType.LinkNode)
                    {
                        // 处理捕捉垂直线端点问题
                        RalteTec.GeoMap.Map map = mapCtrl.ActiveMap;
                        if (map != null)
                        {
                            SnapDefParam snapParam = new SnapDefParam();
                            mapCtrl.GisEnvironment.GetSnapParam(ref snapParam);

                            Snaptor snaptor = new Snaptor(map, trans);
                            // A capture radius below 1 is raised to 1.
                            snaptor.SnaptorRadius = (double)((snapParam.CaptureRadius < 1) ? 1 : snapParam.CaptureRadius);
                            snaptor.AppendSnapType(Snaptor.SnaptorIntersection |
                                                    Snaptor.SnaptorNear |
                                                    Snaptor.SnaptorMiddle |
                                                    Snaptor.SnaptorEnd |
                                                    Snaptor.SnaptorHead |
                                                    Snaptor.SnaptorVertical |
                                                    Snaptor.SnaptorPartEdge |
                                                    Snaptor.SnaptorTail);

                            double mp_X = 0;
                            double mp_Y = 0;
                            CoordinateTran.WpToMp(trans, layer, e.X, e.Y, ref mp_X, ref mp_Y);
                            Dot src = new Dot(mp_X, mp_Y);
                            int retType = 0;
                            List<SelectSetItem> setItem = null;
                            // The snaptor is started, run once and disposed within this single
                            // click.
                            snaptor.StartSnaptor();
                            Dot p = snaptor.Run(src, null, true, out setItem, out retType);
                            snaptor.EndSnaptor();
                            snaptor.Dispose();

                            if (p != null && setItem != null && setItem.Count > 0)
                            {
                                // 删掉结点状
                                bool bFind = false;
                                foreach (SelectSetItem item in setItem)
                                {
                                    SFeatureCls cls = item.Layer.GetData() as SFeatureCls;
                                    if (cls != null && cls.GeomType == RalteTec.GeoObjects.GeomType.GT_Point)
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }
                                // A snapped point already in linkDots is not added again, and a
                                // snap without a point feature adds nothing.
                                if (bFind && !InLinkDots(p))
                                {
                                    // linkDots keeps the map coordinate, while the tool receives
                                    // the point converted back to window pixels.
                                    linkDots.Append(p);
                                    p = CoordinateTran.Mp2Wp(trans, layer, p);
                                    MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, (int)p.X, (int)p.Y, e.Delta);
                                    ret = iaTool.OnMouseDown(sender, me);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other modes pass the click to the tool unchanged.
                        ret = iaTool.OnMouseDown(sender, e);
                    }
                }
                if (skNode != null)
                {
                    List<Dots> tmpDotslist;
                    NodeType tmpType;
                    skNode.GetDots(out tmpDotslist, out tmpType);
                    if (tmpDotslist != null && tmpDotslist.Count > 0)
                    {
                        dots = tmpDotslist[0];
                    }
                }
                // Once the first vertex is in the sketch, dtFirst is taken from the stored vertex,
                // so the closing uses what the tool actually recorded.
                if ((dots.Count == 1) && (linType == LinType.Random || linType == LinType.Bezier || linType == LinType.VerLine || linType == LinType.LinkNode))
                {
                    dtFirst = dots.GetItem(0);
                    m_bFirstPntFlg = false;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (iaTool != null && SketchList != null)
                {
                    #region 合法判断
                    // The right click tests the edge from the last vertex back to dtFirst (flag 1
                    // because dtFirst is already in layer coordinates, bIsLast true). If closing
                    // would self-intersect, the user is asked, Yes sends Escape through OnKeyDown,
                    // and the click is not passed on.
                    if (!IsValidity(layer, 1, true, false, dtFirst.X, dtFirst.Y))
                    {
                        if (XMessageBox.QuestionEx(RalteTec.MapEditor.Plugin.Properties.Resources.String_SelfIntersectRegion) == DialogResult.Yes)
                        {
                            this.OnKeyDown(sender, new KeyEventArgs(Keys.Escape));
                        }
                        return 0;
                    }
                    #endregion

                    ret = iaTool.OnMouseDown(sender, e);

                    // For smooth lines the first point is appended after the tool has handled the
                    // right click, when the sketch still holds dots.
                    if (linType == LinType.Bezier)
                    {
                        List<Dots> tmpDotslist;
                        NodeType tmpType;
                        skNode.GetDots(out tmpDotslist, out tmpType);
                        if (tmpDotslist != null && tmpDotslist.Count > 0)
                        {
                            skNode.AppendDot(new Dot3D(dtFirst.X, dtFirst.Y, 0));
                        }
                    }
                }

            }
            return ret;
        }

        // 鼠标移动
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int ret = 0;

            // Stored for the key handlers, which have no mouse position of their own.
            ptMove = e.Location;
            if (iaTool != null)
            {
                ret = iaTool.OnMouseMove(sender, e);
            }

            return ret;
        }

        // 鼠标弹起
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (iaTool != null)
            {
                return iaTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        // 鼠标滚轮
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        // 移动所有按下的结点一定的偏移量
        public override bool Move(int x, int y)
        {
            // Moving, rotating and zooming pressed nodes is not supported by this tool; these
            // overrides report false.
            return false;
        }

        // 旋转所有按下的结点一定的偏移量
        public override bool Rotate(int x, int y, double angle)
        {
            return false;
        }

        // 比例所有按下的结点一定的偏移量
        public override bool Zoom(double scale)
        {
            return false;
        }


        // 子类型
        public override int SubType
        {
            get
            {
                // Exposes the drawing mode as its integer value.
                return (int)linType;
            }
        }

        // 合法判断
        // ly0-Draw，1-Modify
        private bool IsValidity(MapLayer ly, int flag, bool bIsLast, bool bIsKey, double X, double Y)
        {
            // Checks whether a candidate point keeps the outline usable. With flag 0, X and Y are
            // window pixels converted to layer coordinates; with any other flag they are already
            // layer coordinates. Only Random, Bezier, LinkNode and VerLine are checked, against
            // the first part of skNode; other modes and an empty sketch pass.
            bool bValid = true;
            Dot lastDot = new Dot();
            Dot currentDot = new Dot();
            Dot lastWpDot = new Dot();
            Dot currentWpDot = new Dot();
            if (flag == 0)
            {
                Dot dt = CoordinateTran.Wp2Lp(trans, ly, (int)X, (int)Y);
                currentDot.X = dt.X;
                currentDot.Y = dt.Y;
            }
            else
            {
                currentDot.X = X;
                currentDot.Y = Y;
            }
            //判断是否有效节点(改变节点点数在前2点时候总有交点)
            if (SketchList != null && SketchList.ActiveNode >= 0 && skNode != null)
            {
                List<Dots> dotslist;
                NodeType nodetype;
                skNode.GetDots(out dotslist, out nodetype);
                if (dotslist != null && dotslist.Count > 0)
                {
                    Dots dotstemp = dotslist[0];
                    int count = dotstemp.Count;
                    switch (linType)
                    {
                        case LinType.Random:
                        case LinType.Bezier:
                        case LinType.LinkNode:
                            {
                                // A candidate on the same window pixel as the last vertex is
                                // rejected unless the right button is down.
                                if (count >= 1)
                                {
                                    lastDot.X = dotstemp.GetItem(count - 1).X;
                                    lastDot.Y = dotstemp.GetItem(count - 1).Y;
                                    // With bIsKey the last two stored vertices are tested instead
                                    // of the candidate; with fewer than two there is nothing to
                                    // test and the point passes.
                                    if (bIsKey)
                                    {
                                        if (count >= 2)
                                        {
                                            lastDot.X = dotstemp.GetItem(count - 2).X;
                                            lastDot.Y = dotstemp.GetItem(count - 2).Y;
                                            currentDot.X = dotstemp.GetItem(count - 1).X;
                                            currentDot.Y = dotstemp.GetItem(count - 1).Y;
                                        }
                                        else
                                        {
                                            bValid = true;
                                            break;
                                        }
                                    }
                                    lastWpDot = CoordinateTran.Lp2Wp(trans, ly, lastDot);
                                    if (flag == 0)
                                    {
                                        currentWpDot.X = X;
                                        currentWpDot.Y = Y;
                                    }
                                    else
                                    {
                                        currentWpDot = CoordinateTran.Lp2Wp(trans, ly, currentDot);
                                    }
                                    if (lastWpDot.X == currentWpDot.X && lastWpDot.Y == currentWpDot.Y)
                                    {
                                        if (!bRightButtonDown)
                                        {
                                            bValid = false;
                                            break;
                                        }
                                    }
                                }
                                // From three stored vertices on, a trial polyline is built from
                                // them plus one extra slot for the candidate.
                                if (count >= 3)
                                {
                                    Dots dotsTemp = new Dots();
                                    dotsTemp.Append(dotstemp);
                                    dotsTemp.Append(new Dot());

                                    CrossStruct[] pCross = new CrossStruct[dotsTemp.Count];
                                    int i;
                                    for (i = 0; i < dotsTemp.Count; i++)
                                    {
                                        pCross[i] = new CrossStruct();
                                    }

                                    if (false == bIsKey)
                                    {
                                        dotsTemp.SetItem(dotsTemp.Count - 1, new Dot(currentDot.X, currentDot.Y));
                                    }

                                    //判断是否有相同的点
                                    double x;
                                    double y;
                                    {
                                        // Stored vertices from index 1 on are compared with the
                                        // candidate; index 0 is skipped so returning onto the
                                        // start point is allowed. A distance under 1e-6 counts as
                                        // the same point.
                                        int nCount1 = dotsTemp.Count - 1;
                                        for (i = 1; i < nCount1; i++)
                                        {
                                            x = Math.Abs(dotsTemp.GetItem(i).X - currentDot.X);
                                            y = Math.Abs(dotsTemp.GetItem(i).Y - currentDot.Y);
                                            double len = Math.Sqrt(x * x + y * y);
                                            double zero = 0.000001;
                                            if (len < zero)
                                            {
                                                bValid = false;
                                                break;
                                            }
                                        }
                                    }

                                    //最后一支纯的曲线判断可能有问题 
                                    {
                                        // For an ordinary click the trial end is pushed past the
                                        // candidate by 1/199 of the last edge, since xx = L + (L -
                                        // P)/199: a previous vertex (0,0) and candidate (10,0)
                                        // give about (10.05,0). For the closing test the slot
                                        // becomes the first vertex instead.
                                        if (bIsLast == false)
                                        {
                                            double xx = (200 * dotsTemp.GetItem(dotsTemp.Count - 1).X - dotsTemp.GetItem(dotsTemp.Count - 2).X) / 199;
                                            double yy = (200 * dotsTemp.GetItem(dotsTemp.Count - 1).Y - dotsTemp.GetItem(dotsTemp.Count - 2).Y) / 199;
                                            dotsTemp.SetItem(dotsTemp.Count - 1, new Dot(xx, yy));
                                        }
                                        else
                                        {
                                            dotsTemp.SetItem(dotsTemp.Count - 1, new Dot(dotsTemp.GetItem(0).X, dotsTemp.GetItem(0).Y));
                                        }

                                        // Any crossing reported by ArcSelfCross makes the point
                                        // invalid.
                                        int nReturn = GisMath.ArcSelfCross(dotsTemp, ref pCross);
                                        if (nReturn > 0)
                                        {
                                            bValid = false;
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                        case LinType.VerLine:
                            {
                                // For VerLine the candidate is first moved by AdjustDotToRequire,
                                // then the same crossing test runs; there is no duplicate check,
                                // and the closing test uses the candidate itself rather than the
                                // first vertex.
                                if (bIsLast == false)
                                {
                                    double xxx = currentDot.X;
                                    double yyy = currentDot.Y;
                                    AdjustDotToRequire(ref xxx, ref yyy);
                                    currentDot.X = xxx;
                                    currentDot.Y = yyy;
                                }
                                if (count >= 3)
                                {
                                    Dots dotsTemp = new Dots();
                                    dotsTemp.Append(dotstemp);
                                    dotsTemp.Append(new Dot());

                                    CrossStruct[] pCross = new CrossStruct[dotsTemp.Count];
                                    int i;
                                    for (i = 0; i < dotsTemp.Count; i++)
                                    {
                                        pCross[i] = new CrossStruct();
                                    }

                                    if (false == bIsKey)
                                    {
                                        dotsTemp.SetItem(dotsTemp.Count - 1, new Dot(currentDot.X, currentDot.Y));
                                    }

                                    //最后一支纯的曲线判断可能有问题
                                    {
                                        if (bIsLast == false)
                                        {
                                            double xx = (200 * dotsTemp.GetItem(dotsTemp.Count - 1).X - dotsTemp.GetItem(dotsTemp.Count - 2).X) / 199;
                                            double yy = (200 * dotsTemp.GetItem(dotsTemp.Count - 1).Y - dotsTemp.GetItem(dotsTemp.Count - 2).Y) / 199;
                                            dotsTemp.SetItem(dotsTemp.Count - 1, new Dot(xx, yy));
                                        }
                                        else
                                        {
                                            dotsTemp.SetItem(dotsTemp.Count - 1, new Dot(currentDot.X, currentDot.Y));
                                        }

                                        int nReturn = GisMath.ArcSelfCross(dotsTemp, ref pCross);
                                        if (nReturn > 0)
                                        {
                                            bValid = false;
                                        }
                                    }
                                }

                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            return bValid;
        }

        /// <summary>
        /// With at least two vertices, gets from GetVerDotAsideLine a point derived from the last
        /// edge, and when GisMath.GetAVectDot succeeds for the line through the last vertex and
        /// that point, replaces the candidate with its result. With fewer vertices, coincident last
        /// vertices or a failed call, the candidate is unchanged.
        /// </summary>
        private void AdjustDotToRequire(ref double dx, ref double dy)
        {
            if (skNode != null)
            {
                List<Dots> dotslist;
                NodeType nodetype;
                skNode.GetDots(out dotslist, out nodetype);
                if (dotslist != null && dotslist.Count > 0)
                {
                    Dots dots = dotslist[0];
                    if (dots.Count > 1)
                    {
                        Dot extDot = new Dot();
                        if (GetVerDotAsideLine(dots.GetItem(dots.Count - 2), dots.GetItem(dots.Count - 1), ref extDot) > 0)
                        {
                            Dot dotPass = new Dot();
                            Dot dotVector = new Dot();
                            Dot dotTemp = new Dot();
                            dotPass.X = dots.GetItem(dots.Count - 1).X;
                            dotPass.Y = dots.GetItem(dots.Count - 1).Y;
                            dotVector.X = extDot.X;
                            dotVector.Y = extDot.Y;
                            dotTemp.X = dx;
                            dotTemp.Y = dy;
                            if (GisMath.GetAVectDot(dotPass, dotVector, dotTemp, out dotTemp) > 0)
                            {
                                dx = dotTemp.X;
                                dy = dotTemp.Y;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills dot3 from the line dot1–dot2 and returns 1, or returns 0 when the two dots
        /// coincide. In the general case dot3 lies on the line through dot2 perpendicular to
        /// dot1–dot2, at x = dot1.X: for dot1 (0,0) and dot2 (2,2) the slope is 1, the
        /// perpendicular slope is -1, and dot3 is (0,4).
        /// </summary>
        private int GetVerDotAsideLine(Dot dot1, Dot dot2, ref Dot dot3)
        {
            if (dot1.X == dot2.X && dot1.Y == dot2.Y)
            {
                return 0;
            }
            double curFlag = 0.0;
            if (dot1.X == dot2.X)
            {
                dot3.X = dot2.Y - dot1.Y;
                dot3.Y = dot2.Y;
                return 1;
            }
            curFlag = (dot2.Y - dot1.Y) / (dot2.X - dot1.X);
            if (curFlag == 0.0)
            {
                dot3.X = dot2.X;
                dot3.Y = dot2.X - dot1.X;
                return 1;
            }
            else
            {
                double Ktemp = -1 / curFlag;
                dot3.X = dot1.X;
                dot3.Y = Ktemp * (dot1.X - dot2.X) + dot2.Y;
                return 1;

            }
        }

        private int InputPointOnEdge(int InX, int InY, ref Point MidPoint)
        {
            // Returns 0 for a point more than TOLERANCE pixels from the left and top edges and
            // more than TOLERANCE+20 from the right and bottom edges; otherwise it sets MidPoint
            // to the client centre and returns 1. With TOLERANCE 30 in a client area 800 pixels
            // wide starting at 0, x from 31 to 749 counts as inside.
            Rectangle rect = mapCtrl.ClientRectangle;
            if ((InX - rect.Left > TOLERANCE) && (rect.Right - InX > TOLERANCE + 20) &&
                    (InY - rect.Top > TOLERANCE) && (rect.Bottom - InY > TOLERANCE + 20))
            {
                return 0;
            }
            else
            {
                MidPoint.X = (rect.Left + rect.Right) / 2;
                MidPoint.Y = (rect.Top + rect.Bottom) / 2;
                return 1;
            }
        }

        // 清空临时参数
        private void ClearDraft()
        {
            // Resets drawing after a shape has been saved from typed input: the sketch and
            // linkDots are emptied, and when a tool exists it is cancelled, given a refresh,
            // disposed and rebuilt.
            skNode.ClearDots();
            linkDots.Clear();

            if (iaTool != null)
            {
                iaTool.Cancel();
                iaTool.PostRefresh();
                iaTool.Dispose();
                iaTool = null;
                skNode.Dispose();
                // skNode must be null here, because CreateIATool returns early while a node exists
                // and would otherwise leave the tool unset.
                skNode = null;
                CreateIATool();
            }

        }

    }

}
