/*
 * Lets the user sketch a line on the map and passes it, together with the first editable region
 * layer, to EditOperate.MakeRegByLine, then saves the polygons that call returns as new region
 * features. The actual drawing is delegated to an IALine interactive tool bound to one line sketch
 * node (skNode), which is created lazily on activation or on the first left click. When that tool
 * raises Finish, SaveNode densifies the sketch, converts it to layer coordinates, builds and saves
 * the polygons inside one edit-history transaction, notifies FinishedInput subscribers and can
 * open the attribute form. Hotkeys are turned into synthetic mouse clicks so they follow the same
 * path as pointer input.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap.EditUtility;
using System.Collections.Generic;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 线生成面对象编辑工具
    /// </summary>
    public class SymInputRegByLin : SketchTool
    {
        /// <summary>
        /// Last mouse position in window pixels; hotkeys use it as the place for their synthetic
        /// clicks and as the default for accurate input.
        /// </summary>
        private Point ptMove = new Point();
        /// <summary>
        /// Window position of the first left click of the current sketch, written only while bFirst
        /// is false.
        /// </summary>
        private Point ptDown = new Point();
        private MapControl mapCtrl = null;

        /// <summary>
        /// Converts between window, map and layer coordinates; falls back to the control's
        /// transformation when none is given.
        /// </summary>
        private Transformation trans = null;
        /// <summary>
        /// Interactive line tool that receives the forwarded mouse and key events and draws into
        /// skNode; replaced only by CreateIATool.
        /// </summary>
        private RalteTec.GISControl.IATool.IABasTool iaTool = null;

        //编辑属性
        private bool bEditProperty = false;
        /// <summary>
        /// Angle settings pushed into skNode by SetAngle.
        /// </summary>
        private bool bAngle = false;
        private double dAngle = 0;

        private bool bRightButtonDown = false;
        /// <summary>
        /// True once the current sketch has had its first left click; reset when the sketch is
        /// saved, cancelled or cleared by hotkey.
        /// </summary>
        private bool bFirst = false;
        /// <summary>
        /// Sketch node holding the line being drawn; null means CreateIATool must build a new node
        /// and tool before the next input.
        /// </summary>
        private SketchNode skNode = null;

        private FinishedInputHandler finishedInputHandler;
        /// <summary>
        /// The accessors read the current delegate, build the combined or reduced one and swap it
        /// in with CompareExchange, retrying until no other thread changed the field in between, so
        /// no subscription is lost.
        /// </summary>
        public event FinishedInputHandler FinishedInput
        {
            add
            {
                FinishedInputHandler handler = finishedInputHandler;
                FinishedInputHandler handler1;
                do
                {
                    handler1 = handler;
                    FinishedInputHandler handler2 = (FinishedInputHandler)System.Delegate.Combine(handler1, value);
                    // CompareExchange returns the value the field held; if it is not handler1
                    // another change happened and the loop retries with that value.
                    handler = System.Threading.Interlocked.CompareExchange<FinishedInputHandler>(ref finishedInputHandler, handler2, handler1);
                } while (handler != handler1);
            }
            remove
            {
                FinishedInputHandler handler = finishedInputHandler;
                FinishedInputHandler handler1;
                do
                {
                    handler1 = handler;
                    FinishedInputHandler handler2 = (FinishedInputHandler)System.Delegate.Remove(handler1, value);
                    handler = System.Threading.Interlocked.CompareExchange<FinishedInputHandler>(ref finishedInputHandler, handler2, handler1);
                } while (handler != handler1);
            }
        }
        /// <summary>
        /// A null trans is replaced by the control's transformation; the lifecycle events are wired
        /// to the handlers below.
        /// </summary>
        public SymInputRegByLin(RalteTec.GISControl.MapControl control, Transformation trans)
            : base(control)
        {
            mapCtrl = control;
            this.trans = trans;
            if(null == trans && null != mapCtrl)
            {
                this.trans = mapCtrl.Transformation;
            }
            this.Active += new ToolEventHandler(InputLin_Active);
            this.Unactive += new ToolEventHandler(InputLin_Unactive);
            this.Cancel += new ToolEventHandler(InputLin_Cancel);
            this.PreRefresh += new ToolEventHandler(InputLin_PreRefresh);
            this.PostRefresh += new ToolEventHandler(InputLin_PostRefresh);
        }
        /// <summary>
        /// Stores the angle state and radius and applies them at once if a node exists; SaveNode
        /// calls this again so the node carries them before densifying.
        /// </summary>
        public void SetAngle(bool bAngle,double dAngle)
        {
            this.bAngle = bAngle;
            this.dAngle = dAngle;
            if (null != skNode)
            {
                skNode.SetDaoAngleState(this.bAngle);
                skNode.SetDaoAngleRadius(this.dAngle);
            }
        }
        /// <summary>
        /// 设置是否编辑属性
        /// </summary>
        public void SetEditProperty(bool editProperty)
        {
            this.bEditProperty = editProperty;
        }
        /// <summary>
        /// 设置属性
        /// </summary>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            // The current default record is read using a LinInfo placeholder and written back with
            // the given geometry info, so only the geometry defaults change and the attribute
            // record is kept; a null gInfo changes nothing.
            if (null != gInfo)
            {
                LinInfo tmpInfo = new LinInfo();
                Record tmpRd = new Record();

                GeomInfo baseInfo = tmpInfo;
                mapCtrl.GisEnvironment.GetDefObjInfo(ref baseInfo, ref tmpRd);

                mapCtrl.GisEnvironment.SetDefObjInfo(gInfo, tmpRd);
            }
        }
        /// <summary>
        /// Does nothing while a node exists; otherwise disposes any old tool, creates a line node
        /// from SketchList (null if there is no sketch list) and an IALine bound to it, starts it
        /// with flashing stopped, then resumes flashing and subscribes to Finish.
        /// </summary>
        private void CreateIATool()
        {
            if(null != skNode)
            {
                return;
            }
            if (null != iaTool)
            {
                iaTool.Dispose();
                iaTool = null;
            }
            NodeType nodeType = NodeType.NODE_LINE;
            skNode = null == SketchList ? null : SketchList.CreateNode(nodeType);
            iaTool = new RalteTec.GISControl.IATool.IALine(mapCtrl, skNode, true, trans, SketchList, true);
            mapCtrl.EndFlash();
            iaTool.Start();
            mapCtrl.FlashSelectSet();
            iaTool.Finish += new ToolEventHandler(iaTool_Finish);
        }
        /// <summary>
        /// Called when the interactive line is finished; if the control, history, map, sketch list
        /// or region layer is missing nothing is saved, but bFirst is still reset.
        /// </summary>
        private void SaveNode()
        {
            if (null != SketchList && null != mapCtrl && null != mapCtrl.EditHistory && null != mapCtrl.ActiveMap)
            {
                MapLayer pLayer = GetAcitveLayer(EditLayerType.EditRegionLayer);
                if(null != pLayer)
                {
                    // Opens the undo transaction that EditHistory.End below closes; every feature
                    // saved in between becomes one undo step.
                    mapCtrl.EditHistory.Start(this.ToString());
                    mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);

                    SetAngle(bAngle,dAngle);

                    // Temporary node that receives the densified copy of the sketch; skNode is
                    // cleared so the drawn line is no longer shown.
                    SketchNode disNode = SketchList.CreateNode(NodeType.NODE_LINE);
                    DisperseNode(skNode, disNode);
                    skNode.ClearDots();

                    RegInfo gInfo = new RegInfo();
                    Record tmpRd = new Record();

                    GeomInfo gs = gInfo;
                    EditDefParam editDefParam = new EditDefParam();
                    mapCtrl.GisEnvironment.GetEditParam(ref editDefParam);
                    // Default region info and attribute record used for every saved polygon.
                    mapCtrl.GisEnvironment.GetDefObjInfo(ref gs, ref tmpRd);

                    long[] lFids = null;//有效地几何信息列表

                    // The densified dots are converted to layer coordinates before geometry is
                    // built from them.
                    this.ConvertCoord(trans, pLayer, disNode);
                    List<Dots> dotsList = new List<Dots>();
                    NodeType nodeType = NodeType.NODE_LINE;
                    // Only the first part is used; when the node yields no parts an empty Dots is
                    // used, and the temporary node is deleted either way.
                    disNode.GetDots(out dotsList, out nodeType);
                    SketchList.DeleteNode(disNode);
                    Dots dots = new Dots();
                    if (null != dotsList && dotsList.Count > 0)
                    {
                        dots = dotsList[0];
                    }
                    GeoVarLine sl = new GeoVarLine(dots);

                    GeoPolygons polyList = null;
                    // CleanRadius from the edit parameters is passed as the tolerance; polyList
                    // stays null when no polygons are produced, which skips saving.
                    RalteTec.GeoMap.EditUtility.EditOperate.MakeRegByLine(pLayer, sl, editDefParam.CleanRadius, out polyList);
                    if (null != polyList)
                    {
                        skNode.ClearDots();

                        //加载、合并线裁剪后的区
                        RalteTec.GeoMap.SketchNode[] outNodes;
                        // The polygons are loaded into the sketch list as temporary nodes, written
                        // to the region layer (filling lFids with the new ids), and the nodes are
                        // then removed.
                        SketchList.LoadFrom(ref polyList, out outNodes, null, 0);
                        SketchList.SaveTo(pLayer, gInfo, tmpRd, out lFids);
                        if (null != outNodes)
                        {
                            foreach (SketchNode node in outNodes)
                            {
                                SketchList.DeleteNode(node);
                            }
                        }
                    }
                    {
                        //提交RESET
                        if (null != mapCtrl.ActiveMap)
                        {
                            // Clears the selection and stops flashing whether or not anything was
                            // saved.
                            SelectSet pSet = mapCtrl.ActiveMap.GetSelectSet();
                            if (null != pSet)
                            {
                                pSet.Clear();
                            }
                        }
                        mapCtrl.EndFlash();


                        // Subscribers get the layer and the new ids; lFids is null when no
                        // polygons were made.
                        if (null != finishedInputHandler)
                        {
                            finishedInputHandler(pLayer,lFids);
                        }
                        //刷新
                        if (mapCtrl.TryRefresh() <= 0 && null != lFids)
                        {
                            // When TryRefresh reports nothing refreshed (zero or less), each new
                            // feature is drawn directly, with the source spatial reference
                            // switched to the layer and restored afterwards.
                            TransParam tmpTrans = OperTransformation.SetSourceSRef(this.trans, pLayer);
                            foreach (long lFid in lFids)
                            {
                                EditXORDraw.DrawElem(mapCtrl.Display, pLayer, lFid, EditDrawMode.EditNormal, true);
                            }
                            OperTransformation.ResumeSourceSRef(tmpTrans);
                        }
                    }
                    // The transaction closes before the attribute form opens, so edits made in
                    // that form are not part of this undo step.
                    mapCtrl.EditHistory.End();
                    //编辑属性
                    if (bEditProperty && null != lFids)
                    {
                        // Builds a selection of just the new features for the attribute form.
                        SelectSet pSet = new SelectSet();
                        List<long> lstTmp = new List<long>();
                        foreach (long lFid in lFids)
                        {
                            lstTmp.Add(lFid);
                        }
                        pSet.Append(pLayer, lstTmp);
                        ModifyFieldValueEx.ShowForm(mapCtrl, pSet);
                    }
                }
            }
            // Runs on every path so the next left click starts a new sketch.
            bFirst = false;
        }

        /// <summary>
        /// 根据数据类型获取激活图层
        /// </summary>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            // Returns the first editable layer of the given type, or null when there is no
            // control, active map or such layer.
            MapLayer layer = null;
            Map map = null;
            if (null != this.mapCtrl)
            {
                map = mapCtrl.ActiveMap;
                if (null != map)
                {
                    List<MapLayer> pLayerLst = map.GetEditLayer(dataType, SelectLayerControl.SELLC_EDITLAYER);
                    if (null != pLayerLst && pLayerLst.Count > 0)
                    {
                        layer = pLayerLst[0]; 
                    }
                }
            }
            return layer;
        }

        /// <summary>
        /// 点位置坐标转换
        /// </summary>
        private void ConvertCoord(Transformation tran, MapLayer layer, SketchNode skNode)
        {
            // Replaces the node's dots in place with layer coordinates: each part is re-added as
            // its own segment, z is set to 0 and dots whose conversion returns null are dropped.
            if (null != tran && null != layer && null != skNode)
            {
                List<Dots> dotsList = null;
                NodeType iType = NodeType.NODE_UNDEF;
                if (skNode.GetDots(out dotsList, out iType) && null != dotsList)
                {
                    skNode.ClearDots();
                    foreach (Dots tmpDts in dotsList)
                    {
                        Dots3D dots3d = new Dots3D();
                        for (int i = 0; i < tmpDts.Count; i++)
                        {
                            Dot tmpDot = tmpDts.GetItem(i);
                            tmpDot = CoordinateTran.Mp2Lp(tran, layer, tmpDot);
                            if (null != tmpDot)
                            {
                                dots3d.Append(tmpDot.X, tmpDot.Y, 0);
                            }
                        }
                        skNode.AppendDots(dots3d);
                        skNode.AppendSegment();
                    }
                }
            }
        }
        /// <summary>
        /// 将NODE_LINE线节点离散化成更多点
        /// </summary>
        private void DisperseNode(SketchNode srsNode, SketchNode tgtNode)
        {
            // Copies only the first part of the source node's discretized dots into the target; if
            // the source has none, the target receives one empty list.
            List<List<Dot3D>> tmpList = new List<List<Dot3D>>();
            NodeType nodeType = NodeType.NODE_LINE;
            List<Dot3D> Dot3DList = new List<Dot3D>();
            List<Dots3D> lstDots = new List<Dots3D>();
            srsNode.GetDiscretizationDots(out lstDots, out nodeType);
            if(null != lstDots && lstDots.Count >0 && lstDots[0].Count >0)
            {
                for(int i=0;i<lstDots[0].Count;i++)
                {
                    Dot3DList.Add(lstDots[0].GetItem(i));
                }
            }
            tmpList.Add(Dot3DList);
            foreach (List<Dot3D> lstDT in tmpList)
            {
                tgtNode.AppendDots(lstDT);
            }
        }

        /// <summary>
        /// Creates the tool and node if either is missing, then starts the tool and resumes
        /// flashing the selection.
        /// </summary>
        private void InputLin_Active(object sender, ToolEventArgs e)
        {
            mapCtrl.EndFlash();
            mapCtrl.Cursor = Cursors.Cross;//编辑状态鼠标样式
            if (null == iaTool || null == skNode)
            {
                CreateIATool();
            }
            if (null != iaTool)
            {
                iaTool.Start();
            }
            mapCtrl.FlashSelectSet();
        }

        /// <summary>
        /// Pausing keeps the sketch so drawing resumes on the next activation.
        /// </summary>
        private void InputLin_Unactive(object sender, ToolEventArgs e)
        {
            mapCtrl.Cursor = Cursors.Default;
            if (null != iaTool)
            {
                iaTool.Pause();
            }
        }

        /// <summary>
        /// Discards the interactive input and deletes the node, so the next click or activation
        /// builds a fresh tool and node.
        /// </summary>
        private void InputLin_Cancel(object sender, ToolEventArgs e)
        {
            if (null != iaTool)
            {
                iaTool.Cancel();
            }
            if (null != skNode)
            {
                skNode.ClearDots();
                SketchList.DeleteNode(skNode);
                skNode = null;
            }
            bFirst = false;
        }

        private void InputLin_PreRefresh(object sender, ToolEventArgs e)
        {

        }
        /// <summary>
        /// Lets the interactive tool redraw its sketch after the map is refreshed.
        /// </summary>
        private void InputLin_PostRefresh(object sender, ToolEventArgs e)
        {
            if(null != iaTool)
            {
                iaTool.PostRefresh();
            }
        }
        /// <summary>
        /// Finishing the interactive line is what triggers saving.
        /// </summary>
        private void iaTool_Finish(object sender, ToolEventArgs e)
        {
            SaveNode();
        }
        /// <summary>
        /// Delegated to the interactive tool; 0 when none exists.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (null != iaTool)
            {
                return iaTool.OnContextMenu(X, Y);
            }
            return 0;
        }

        /// <summary>
        /// 键盘按下事件处理
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Each recognized hotkey is handled below; afterwards the key is forwarded to the
            // interactive tool in every case.
            int retVal = 0;
            HotKeyHelp hotKeyHelp = new HotKeyHelp(mapCtrl.HotKeyManage);
            if(hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AccurateInput, e))
            {
                // The last mouse position, converted to map coordinates, is the dialog's default;
                // on OK the typed point is clicked as a pixel, and that rounded dot is then
                // replaced by the exact typed coordinates.
                MapLayer pLayer = GetAcitveLayer(EditLayerType.EditRegionLayer);
                double mpx = 0, mpy = 0;
                CoordinateTran.WpToMp(trans, pLayer, (double)ptMove.X, (double)ptMove.Y, ref mpx, ref mpy);
                InputLocationForm dialog = new InputLocationForm(mpx,mpy);
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    Dot pt = CoordinateTran.Mp2Wp(trans, pLayer, new Dot(dialog.X, dialog.Y));
                    this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)pt.X, (int)pt.Y, 120));
                    this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)pt.X, (int)pt.Y, 120));

                    //删除当前橡皮筋线变量最后一个点
                    List<Dots3D> dotsListTmp = null;
                    NodeType behaviourTmp = NodeType.NODE_LINE;
                    skNode.GetDots(out dotsListTmp, out behaviourTmp);
                    if (null != dotsListTmp && dotsListTmp.Count > 0)
                    {
                        // Index of the last dot in the last part, passed as both bounds so that
                        // single dot is deleted.
                        int lastDotsIndex = dotsListTmp[dotsListTmp.Count - 1].Count - 1;
                        skNode.DeleteDot(lastDotsIndex, lastDotsIndex);
                    }

                    //加入插入点
                    Dot insertDot = new Dot(dialog.X, dialog.Y);
                    // The dialog coordinates are appended as they were typed, with z 0.
                    skNode.AppendDot(new Dot3D(insertDot.X, insertDot.Y, 0));
                }
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Cancel, e))
            {
                // Clears the sketch, then a synthetic right click ends the tool's input with an
                // empty node.
                if (null != skNode) skNode.ClearDots();
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                bFirst = false;
            }
            else if(hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Exit, e))
            {
                // Same as cancel, then detaches this tool from the control.
                if (null != skNode) skNode.ClearDots();
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                bFirst = false;
                mapCtrl.SetBasTool(null);
                mapCtrl.Cursor = Cursors.Default;
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AlterParam, e))
            {
                // Opens the graphic parameter dialog for line geometry.
                EditDefGraphParam.ShowGraphParam(mapCtrl, GeomType.geoVarLine, true);
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Finish, e))
            {
                // A right click at the cursor makes the interactive tool finish, which runs
                // SaveNode through Finish.
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Seal, e))
            {
                // Closes the line by clicking on its first dot, then finishes it; this only runs
                // when the first part has more than two dots and CloseLine reports it is not
                // already closed, so A, B, C gets a closing dot at A before finishing.
                if (null != skNode)
                {
                    MapLayer pLayer = GetAcitveLayer(EditLayerType.EditRegionLayer);
                    List<Dots3D> tmpLst;
                    NodeType tmpType;
                    skNode.GetDots(out tmpLst, out tmpType);
                    if (tmpLst.Count > 0 && tmpLst[0].Count > 2 && !CommMethods.CloseLine(skNode))
                    {
                        Dot3D dot = tmpLst[0].GetItem(0);
                        Dot Dot = new Dot(dot.X, dot.Y);
                        // The first dot is in map coordinates and is converted to window pixels
                        // for the synthetic clicks.
                        Dot = CoordinateTran.Mp2Wp(trans, pLayer, Dot);
                        bool oldSnaptor = false;
                        // Snapping is disabled so the click lands on the first dot, then restored
                        // to its previous state after the finishing right click.
                        CommMethods.EnableSnaptor(mapCtrl, false, out oldSnaptor);
                        this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(Dot.X), Convert.ToInt32(Dot.Y), 120));
                        this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(Dot.X), Convert.ToInt32(Dot.Y), 120));
                        CommMethods.ReSetLastDot(skNode);
                        this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(Dot.X), Convert.ToInt32(Dot.Y), 120));
                        this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(Dot.X), Convert.ToInt32(Dot.Y), 120));
                        CommMethods.EnableSnaptor(mapCtrl, oldSnaptor, out oldSnaptor);
                    }
                }
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.FinishAndQuit, e))
            {
                // Finishes the line like the Finish hotkey, then detaches this tool from the
                // control.
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, ptMove.X, ptMove.Y, 120));
                mapCtrl.SetBasTool(null);
                mapCtrl.Cursor = Cursors.Default;
            }

            if (null != iaTool)
            {
                retVal = iaTool.OnKeyDown(sender, new KeyEventArgs(e.KeyData));
            }
            return retVal;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (null != iaTool)
            {
                return iaTool.OnKeyUp(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// Double-clicks are ignored.
        /// </summary>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
            return 0;
        }

        /// <summary>
        /// Left clicks create the tool and node if needed, forward the event and record the first
        /// point; right clicks are forwarded only when a tool and sketch list exist; the
        /// interactive tool's flags are returned, otherwise 0.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int nFlags = 0;
            MapLayer pLayer = GetAcitveLayer(EditLayerType.EditRegionLayer);
            bRightButtonDown = (e.Button == MouseButtons.Right);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                mapCtrl.Cursor = Cursors.Cross;//编辑状态鼠标样式
                if (null == iaTool || null == skNode)
                {
                    CreateIATool();
                }
                if (null != iaTool)
                {
                    nFlags = iaTool.OnMouseDown(sender, e);
                    if (!bFirst)
                    {
                        bFirst = true;
                        ptDown = e.Location;
                    }
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (null != iaTool && null != SketchList)
                {
                    nFlags = iaTool.OnMouseDown(sender, e);
                }
            }
            return nFlags;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int nFlags = 0;
            // Recorded even without a tool so hotkeys always have a position.
            ptMove = e.Location;

            if (null != iaTool)
            {
                nFlags = iaTool.OnMouseMove(sender, e);
            }
            return nFlags;
        }

        /// <summary>
        /// Forwarded to the interactive tool; 0 when none exists.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if(null != iaTool)
            {
                return iaTool.OnMouseUp(sender, e);
            }
            return 0;
        }
        /// <summary>
        /// Wheel, move, rotate and zoom are not handled by this tool and report 0 or false.
        /// </summary>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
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
        public override int SubType
        {
            get { return 0; }
        }
    }
}
