/*
 * Lets the user draw a polyline on the map and turns it into region features on the first active
 * region layer. Mouse and key input is forwarded to an IALine interactive tool that edits one
 * sketch node kept in the tool's sketch list. CreateIATool creates that node and the IALine when
 * they are first needed, and Cancel discards the node. When the IALine raises Finish, SaveNode
 * turns the drawn line into points, converts them to layer coordinates, asks
 * EditOperate.MakeRegByLine for polygons and writes them to the layer inside one edit-history
 * operation. Most hotkeys are turned into synthetic left or right clicks at the last mouse
 * position, so they run through the same path as real clicks. A RegTipMessage prompt is stepped on
 * clicks, and the flags outUse and hasClicked control when that step happens.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.Desktop;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 通过三根线段从子图裁出线状区
    /// </summary>
    public class InputRegByLin : SketchTool
    {

        /// <summary>
        /// Last mouse position in control pixels, updated by OnMouseMove; hotkey branches click at
        /// this point, and accurate input converts it into the dialog's starting coordinate.
        /// </summary>
        private System.Drawing.Point pointMove = new System.Drawing.Point();
        /// <summary>
        /// Location of the first left click of the current line; it is recorded only while isFirst
        /// is false.
        /// </summary>
        private System.Drawing.Point pointDown = new System.Drawing.Point();
        /// <summary>
        /// Pixel margin used by InputPointOnEdge; the right and bottom edges use TOLERANCE + 20.
        /// </summary>
        int TOLERANCE = 30;
        /// <summary>
        /// 地图窗口控件
        /// </summary>
        private MapControl mapControl;
        /// <summary>
        /// 地图变换用到的变换参数
        /// </summary>
        private Transformation transformation;

        /// <summary>
        /// 交互式工具类型
        /// </summary>
        private IABasTool iaTool;

        /// <summary>
        /// 是否对象编辑属性
        /// </summary>
        private bool isEditProperty = false;

        /// <summary>
        /// isAngle
        /// </summary>
        private bool isAngle;

        /// <summary>
        /// angle
        /// </summary>
        private double angle;

        /// <summary>
        /// 是右键按钮按下否
        /// </summary>
        private bool isRightButtonDown = false;
        //是否已响应第一次鼠标事件
        private bool isFirst = false;


        /// <summary>
        /// 结点
        /// </summary>
        private SketchNode skNode;

        /// <summary>
        /// Prompt helper built in TopToReg mode; Process is given a mouse button to step the prompt
        /// forward (left) or back (right).
        /// </summary>
        private RalteTec.MapEditor.Plugin.RegTipMessage tipMessage;
        /// <summary>
        /// Set to true only while OnKeyDown runs, so the synthetic clicks it sends do not step the
        /// prompt inside OnMouseDown; the hotkey branches step the prompt themselves where they
        /// need to.
        /// </summary>
        private bool outUse = false;
        /// <summary>
        /// Set after a left click has stepped the prompt and cleared when a right-button step is
        /// sent, so the Cancel, Finish and Seal hotkeys send a right step only after a left step.
        /// </summary>
        private bool hasClicked = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">地图窗口控件</param>
        /// <param name="transformation">地图变换用到的变换参数</param>
        public InputRegByLin(MapControl control, Transformation transformation)
            : base(control)
        {
            this.mapControl = control;
            this.transformation = transformation;
            // With no transformation given, the control's own is used; if both are null the field
            // stays null and ConvertCoord then leaves the node untouched.
            if (this.transformation == null && mapControl != null)
            {
                this.transformation = mapControl.Transformation;
            }

            // Active creates or restarts the IALine, Unactive pauses it, Cancel discards the
            // sketch node, and PostRefresh lets the IALine redraw; PreRefresh does nothing.
            this.Active += new ToolEventHandler(InputLin_Active);
            this.Unactive += new ToolEventHandler(InputLin_Unactive);
            this.Cancel += new ToolEventHandler(InputLin_Cancel);
            this.PreRefresh += new ToolEventHandler(InputLin_PreRefresh);
            this.PostRefresh += new ToolEventHandler(InputLin_PostRefresh);


            tipMessage = new Plugin.RegTipMessage((int)Plugin.RegTipMessage.RegInputType.TopToReg, control);
            tipMessage.Process(false);

        }

        /// <summary>
        /// 设置角度参数
        /// </summary>
        /// <param name="isAngle"></param>
        /// <param name="angle"></param>
        public void SetAngle(bool isAngle, double angle)
        {
            this.isAngle = isAngle;
            this.angle = angle;

            // The values are stored even when no node exists yet; SaveNode calls SetAngle again to
            // push the stored values onto skNode.
            if (null != skNode)
            {
                skNode.SetDaoAngleState(this.isAngle);
                skNode.SetDaoAngleRadius(this.angle);
            }
        }

        /// <summary>
        /// 是否对象编辑属性
        /// </summary>
        /// <param name="editProperty">是否对象编辑属性</param>
        [Obsolete("this member has been discarded.")]
        public void SetEditProperty(bool editProperty)
        {
            this.isEditProperty = editProperty;
        }

        /// <summary>
        /// 设置地物默认参数
        /// </summary>
        /// <param name="gInfo">图形参数</param>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            // A null gInfo leaves the defaults unchanged.
            if (null != gInfo)
            {
                LinInfo lInfo = new LinInfo();
                Record rd = new Record();


                GeomInfo linDefaultInfo = lInfo;
                // The current default line info is read only to get its attribute record rd, which
                // is then stored back together with gInfo, so only the graphic defaults change.
                mapControl.GisEnvironment.GetDefObjInfo(ref linDefaultInfo, ref rd);
                mapControl.GisEnvironment.SetDefObjInfo(gInfo, rd);
            }
        }

        /// <summary>
        /// 创建交互式工具
        /// </summary>
        private void CreateIATool()
        {
            // An existing node means a line may be in progress, so the current IALine and node are
            // kept.
            if (null != skNode)
            {
                return;
            }

            // The old IALine is disposed before a new one is bound to the new node.
            if (null != iaTool)
            {
                iaTool.Dispose();
                iaTool = null;
            }

            NodeType skType = NodeType.LineOrArc;
            // With no sketch list the node stays null and the IALine is created without a node.
            skNode = (null == this.SketchList) ? null : this.SketchList.CreateNode(skType);//已有概念文档上创建编辑结点

            //创建交互式工具
            iaTool = new IALine(mapControl, skNode, true, transformation, this.SketchList, true);
            // Flashing of the selection is stopped while the tool starts and turned back on
            // afterwards, the same order InputLin_Active uses.
            this.mapControl.EndFlash();
            iaTool.Start();
            this.mapControl.FlashSelectSet();

            // Finish leads to SaveNode, which turns the finished line into region features.
            iaTool.Finish += new ToolEventHandler(iaTool_Finish); //交互式工具完成事件

        }

        /// <summary>
        /// 保存结点
        /// </summary>
        private void SaveNode()
        {
            // Control, edit history, active map and sketch list are all required; otherwise only
            // isFirst is reset and the sketch keeps its dots.
            if (null != this.SketchList && null != this.mapControl && null != this.mapControl.EditHistory && null != this.mapControl.ActiveMap)
            {
                // Without an active region layer nothing is saved and skNode keeps the drawn line.
                MapLayer activeLayer = GetAcitveLayer(EditLayerType.edtRegion);
                if (null != activeLayer)
                {
                    //开始编辑操作
                    mapControl.EditHistory.Start(this.ToString());

                    //将编辑文档编辑历史和显示地图、符号库等文档集保存到编辑操作中
                    mapControl.EditHistory.AppendDevEnv(this.mapControl.ActiveMap.Handle);

                    //赋值编辑设置的弦弓分割参数，弦弓分割状态响应ESC键
                    SetAngle(isAngle, angle);

                    //散化编辑结点
                    SketchNode destNode = base.SketchList.CreateNode(NodeType.LineOrArc);
                    // destNode receives the discretized points of the first part of skNode; skNode
                    // itself is not changed here.
                    DisperseNode(skNode, destNode);

                    //清空编辑结点
                    skNode.ClearDots();

                    //保存输入地物
                    RegInfo geomInfo = new RegInfo();
                    Record attachInfo = new Record();
                    // The ref parameter needs a variable declared as GeomInfo, so the RegInfo is
                    // passed through this variable.
                    GeomInfo geomInfoTemp = geomInfo;
                    EditDefParam edtdefaultinfo = new EditDefParam();
                    // edtdefaultinfo supplies CleanRadius for MakeRegByLine; geomInfo and
                    // attachInfo are the default graphic info and attributes given to the new
                    // regions.
                    mapControl.GisEnvironment.GetEditParam(ref edtdefaultinfo);
                    mapControl.GisEnvironment.GetDefObjInfo(ref geomInfoTemp, ref attachInfo);
                    long[] array = null;

                    //将概念文档坐标系统中的结点坐标转换为投影文档坐标系统中的结点坐标，由结点生成地物
                    ConvertCoord(transformation, activeLayer, destNode);
                    List<Dots> dots;
                    NodeType nodeType = NodeType.NullType;
                    destNode.GetDots(out dots, out nodeType);
                    // The temporary node is removed from the sketch list as soon as its dots have
                    // been read.
                    base.SketchList.DeleteNode(destNode);

                    

                    // Only the first part of the line is used; if the node has no parts, an empty
                    // Dots is passed on.
                    Dots dotsR = new Dots();
                    if (null != dots && dots.Count > 0)
                    {
                        dotsR = dots[0];
                    }
                    GeoVarLine varLine = new GeoVarLine(dotsR);

                    GeoPolygons polys = null;
                    // A null polys means no region was built, so nothing is written and array
                    // stays null.
                    EditOperate.MakeRegByLine(activeLayer, varLine, edtdefaultinfo.CleanRadius, out polys);


                    if (null != polys)
                    {
                        skNode.ClearDots();

                        SketchNode[] av = new SketchNode[0];
                        // The polygons are loaded into the sketch list as temporary nodes (av) so
                        // SaveTo can write them to the layer with the default region info; array
                        // receives the IDs of the new features.
                        base.SketchList.LoadFrom(ref polys, out av, null, 0);

                        base.SketchList.SaveTo(activeLayer, geomInfo, attachInfo, out array);
                        if (av != null)
                        {
                            foreach (SketchNode item in av)
                            {
                                // The temporary nodes are removed once their features are saved.
                                base.SketchList.DeleteNode(item);
                            }
                        }
                    }
                   

                    if (null != mapControl.ActiveMap)
                    {
                        SelectSet selSet = mapControl.ActiveMap.GetSelectSet();
                        if (null != selSet)
                        {
                            // The selection is cleared so the old selection is not flashed after
                            // the edit.
                            selSet.Clear();
                        }
                    }

                    mapControl.EndFlash();
                    //刷新工作区中显示的地图文档内容                
                    if (mapControl.TryRefresh() <= 0)
                    {
                        if (null != array)
                        {

                            TransParam param = OperTransformation.SetSourceSRef(transformation, activeLayer);
                            foreach (long fid in array)
                            {
                                //显示地物
                              EditXORDraw.DrawElem(mapControl.Display, activeLayer, fid);

                            }
                            OperTransformation.ResumeSourceSRef(param);
                        }
                    }
                    //结束编辑操作
                    mapControl.EditHistory.End();

                    //对象编辑属性
                    CommMethods.EditProperty(mapControl, activeLayer, array);
                }

            }
            // Reset in every case, so the next left click records a new pointDown.
            this.isFirst = false;
        }

        /// <summary>
        /// 获取当前激活层
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            // Returns the first layer of the requested type that the active map reports in
            // active-layer mode, or null when there is no control, map or such layer.
            MapLayer activeLayer = null;
            Map map = null;
            if (null != this.mapControl)
            {
                map = this.mapControl.ActiveMap;
                if (null != map)
                {
                    List<MapLayer> layers = map.GetEditLayer(dataType, SelectLayerControl.slcActive);
                    if (null != layers && layers.Count > 0)
                    {
                        activeLayer = layers[0];
                    }

                }


            }
            return activeLayer;
        }

        /// <summary>
        /// Replaces each dot of the node with CoordinateTran.Mp2Lp(tran, layer, dot) and sets z to
        /// 0; dots that convert to null are dropped, and each rebuilt part is followed by
        /// AppendSegment. Nothing happens if any argument is null.
        /// </summary>
        private void ConvertCoord(Transformation tran, MapLayer layer, SketchNode skNode)
        {
            if (null != tran && null != layer && null != skNode)
            {
                List<Dots> dots = null;
                NodeType nodeType = NodeType.NullType;
                if (skNode.GetDots(out dots, out nodeType) && null != dots)
                {
                    // The node is cleared only after its dots are in the local list, which is then
                    // used to rebuild it.
                    skNode.ClearDots();
                    foreach (Dots dot in dots)
                    {
                        Dots3D dots3D = new Dots3D();
                        for (int i = 0; i < dot.Count; i++)
                        {
                            Dot pot = dot.GetItem(i);
                            pot = CoordinateTran.Mp2Lp(tran, layer, pot);
                            if (null != pot)
                            {
                                dots3D.Append(pot.X, pot.Y, 0);
                            }
                        }
                        skNode.AppendDots(dots3D);
                        skNode.AppendSegment();
                    }
                }
            }
        }

        /// <summary>
        /// 散化编辑结点
        /// </summary>
        /// <param name="srsNode"></param>
        /// <param name="tgtNode"></param>
        private void DisperseNode(SketchNode srsNode, SketchNode tgtNode)
        {
            List<List<Dot3D>> todots = new List<List<Dot3D>>();
            NodeType st = NodeType.LineOrArc;

            List<Dot3D> todot = new List<Dot3D>();

            List<Dots3D> fromDots = new List<Dots3D>();

            srsNode.GetDiscretizationDots(out fromDots, out st);
            if (null != fromDots && fromDots.Count > 0 && fromDots[0].Count > 0)
            {
                for (int i = 0; i < fromDots[0].Count; i++)
                {
                    todot.Add(fromDots[0].GetItem(i));
                }
            }


            todots.Add(todot);

            foreach (List<Dot3D> dots3D in todots)
            {
                tgtNode.AppendDots(dots3D);
            }
        }

        /// <summary>
        /// 显示输入区的交互工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputLin_Active(object sender, ToolEventArgs e)
        {
            this.mapControl.EndFlash();
            this.mapControl.Cursor = System.Windows.Forms.Cursors.Cross;
            // The node is null on first activation and after Cancel, so a new node and IALine are
            // made then.
            if (null == iaTool || null == skNode)
            {
                CreateIATool();
            }

            if (null != iaTool)
            {
                // Start is called on every activation, including after Unactive has paused the
                // tool.
                iaTool.Start();
            }
            this.mapControl.FlashSelectSet();
        }

        /// <summary>
        /// 显示输入区的交互工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputLin_Unactive(object sender, ToolEventArgs e)
        {
            this.mapControl.Cursor = System.Windows.Forms.Cursors.Default;
            if (null != iaTool)
            {
                // The IALine and node are kept, so a later activation continues with the same
                // sketch.
                iaTool.Pause();
            }
        }

        /// <summary>
        /// 显示输入区的交互工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputLin_Cancel(object sender, ToolEventArgs e)
        {
            if (null != iaTool)
            {
                // After the node is cleared and removed, skNode is set to null so the next
                // activation or left click builds a new node and IALine.
                iaTool.Cancel();
            }
            if (skNode != null)
            {
                skNode.ClearDots();
                base.SketchList.DeleteNode(skNode);
                skNode = null;
            }
            isFirst = false;
        }

        /// <summary>
        /// 显示输入区的交互工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputLin_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 显示输入区的交互工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputLin_PostRefresh(object sender, ToolEventArgs e)
        {
            if (null != iaTool)
            {
                iaTool.PostRefresh();
            }
        }

        /// <summary>
        /// 完成交互事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iaTool_Finish(object sender, ToolEventArgs e)
        {
            // Called when the IALine finishes a line; SaveNode does all of the saving.
            SaveNode();
        }


        /// <summary>
        /// shortcut menu//处理上下文相关菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Without an IALine no menu is handled and 0 is returned.
            if (null != iaTool)
            {
                return iaTool.OnContextMenu(X, Y);
            }
            return 0;
        }

        /// <summary>
        /// 响应键盘按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Hotkeys are tested in order and only the first match runs; after that the key is
            // still passed to the IALine. outUse is true for the whole call, so the synthetic
            // clicks sent here do not step the prompt in OnMouseDown.
            int result = 0;
            outUse = true;
            HotKeyHelp hotKey = new HotKeyHelp(mapControl.HotKeyManage);
            if (hotKey.IsHotKey(hotKey.InputEditGroup.AccurateInput, e))
            {
                MapLayer curlayer = GetAcitveLayer(EditLayerType.edtRegion);
                //鼠标点屏幕坐标，存储到线段的坐标系统，最后转成MAP坐标系统
                double xb = 0;
                double yb = 0;
                // The last mouse position is converted from window pixels to map coordinates to
                // fill the coordinate dialog.
                CoordinateTran.WpToMp(transformation, curlayer, pointMove.X, pointMove.Y, ref xb, ref yb);

                InputLocationForm form = new InputLocationForm(xb, yb);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The typed point goes back to window pixels and a synthetic left click adds
                    // it; the int casts truncate, so the clicked dot can be up to a pixel off.
                    Dot windowPoint = CoordinateTran.Mp2Wp(transformation, curlayer, new Dot(form.X, form.Y));
                    this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)windowPoint.X, (int)windowPoint.Y, 120));
                    this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)windowPoint.X, (int)windowPoint.Y, 120));

                    // The dot added by the click is removed (last dot of the last part) and the
                    // exact typed coordinate is appended instead; for example, a typed X of 100.25
                    // that maps to pixel 412.7 is clicked at 412, and that dot is then replaced by
                    // (100.25, Y).
                    List<Dots3D> arDotsAll2 = null;
                    NodeType nd2 = NodeType.LineOrArc;
                    skNode.GetDots(out arDotsAll2, out nd2);
                    int count1;
                    if (arDotsAll2 != null && arDotsAll2.Count > 0)
                    {
                        count1 = arDotsAll2[arDotsAll2.Count - 1].Count - 1;
                        skNode.DeleteDot(count1, count1);
                    }

                    Dot dt = new Dot(form.X, form.Y);
                    skNode.AppendDot(new Dot3D(dt.X, dt.Y, 0));

                    // The prompt is stepped here because outUse stopped OnMouseDown from doing it.
                    if (tipMessage != null)
                    {
                        tipMessage.Process(System.Windows.Forms.MouseButtons.Left);
                        hasClicked = true;
                    }
                }
            }
            else if (hotKey.IsHotKey(hotKey.InputEditGroup.Cancel, e))                  //取消当前输入线段
            {
                // Cancel clears the node before sending the right click, so no points reach the
                // finish step; the prompt steps back only if a left step came first.
                if (null != skNode)
                {
                    skNode.ClearDots();
                }
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                isFirst = false;
                if (hasClicked && tipMessage != null)
                {
                    tipMessage.Process(MouseButtons.Right);
                    hasClicked = false;
                }
            }
            else if (hotKey.IsHotKey(hotKey.InputEditGroup.Exit, e))                    //退出交互操作
            {
                // Same as Cancel, then the tool is removed from the control and the cursor is
                // reset.
                if (null != skNode)
                {
                    skNode.ClearDots();
                }
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                isFirst = false;
                mapControl.SetBasTool(null);
                mapControl.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else if (hotKey.IsHotKey(hotKey.InputEditGroup.AlterParam, e))                  //赋属性
            {
                // Opens the default parameter dialog for line geometry.
                EditDefGraphParam.ShowGraphParam(mapControl, GeoObjects.GeomType.eLine);
            }
            else if (hotKey.IsHotKey(hotKey.InputEditGroup.Finish, e))                  //结束当前输入线段
            {
                // A right click at the mouse position ends the current line through the IALine,
                // which can raise Finish and so SaveNode.
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));

                if (hasClicked && tipMessage != null)
                {
                    tipMessage.Process(MouseButtons.Right);
                    hasClicked = false;
                }
            }
            else if (hotKey.IsHotKey(hotKey.InputEditGroup.Seal, e))                //自动闭合区
            {
                // When the first part has more than 2 dots and is not already closed, a left click
                // is sent at the first dot's window position, ReSetLastDot is applied, and a right
                // click ends the line; for dots A, B, C this clicks at A and then finishes.
                if (null != skNode)
                {
                    // The line layer is used here to convert the start dot to window pixels,
                    // unlike the region layer used elsewhere.
                    MapLayer activelayer = GetAcitveLayer(EditLayerType.edtLine);
                    List<Dots3D> arDotsAll = null;
                    NodeType nd = NodeType.LineOrArc;
                    skNode.GetDots(out arDotsAll, out nd);
                    if (arDotsAll.Count > 0 && arDotsAll[0].Count > 2 && !CommMethods.CloseLine(skNode))
                    {
                        Dot3D dt = arDotsAll[0].GetItem(0);
                        Dot mp = new Dot(dt.X, dt.Y);
                        mp = CoordinateTran.Mp2Wp(transformation, activelayer, mp);

                        //为了可以自动闭合，将此处的自动捕捉状态保存一下
                        bool saveSnaptorState = false;
                        // Snapping is turned off during the synthetic clicks so the click stays on
                        // the start point, and the saved state is restored afterwards.
                        CommMethods.EnableSnaptor(mapControl, false, out saveSnaptorState);

                        OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(mp.X), Convert.ToInt32(mp.Y), 120));
                        OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, Convert.ToInt32(mp.X), Convert.ToInt32(mp.Y), 120));

                        CommMethods.ReSetLastDot(skNode);
                        OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(mp.X), Convert.ToInt32(mp.Y), 120));
                        OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, Convert.ToInt32(mp.X), Convert.ToInt32(mp.Y), 120));

                        //为了可以自动闭合，将此处的自动捕捉状态重新设置
                        CommMethods.EnableSnaptor(mapControl, saveSnaptorState, out saveSnaptorState);
                    }
                    if (hasClicked && tipMessage != null)
                    {
                        tipMessage.Process(MouseButtons.Right);
                        hasClicked = false;
                    }
                }
            }
            else if (hotKey.IsHotKey(hotKey.InputEditGroup.FinishAndQuit, e))           //结束当前输入线段并退出
            {
                // Ends the line like Finish, then removes the tool from the control.
                this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                mapControl.SetBasTool(null);
                mapControl.Cursor = System.Windows.Forms.Cursors.Default;
            }


            if (null != iaTool)
            {
                // The IALine receives every key, including keys that matched a hotkey above, as a
                // new KeyEventArgs built from KeyData.
                result = iaTool.OnKeyDown(sender, new KeyEventArgs(e.KeyData));
            }

            // Cleared so later real clicks step the prompt again.
            outUse = false;
            return result;
        }

        /// <summary>
        /// 响应键盘释放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (null != iaTool)
            {
                // Without an IALine the key is ignored and 0 is returned.
                return iaTool.OnKeyUp(sender, e);
            }

            return 0;
        }

        /// <summary>
        /// OnMouseDbClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 响应鼠标点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int result = 0;

            MapLayer activelayer = GetAcitveLayer(EditLayerType.edtRegion);


            // Records whether this press was the right button.
            isRightButtonDown = (e.Button == MouseButtons.Right) ? true : false;

            //移动点或者右键
            if (e.Button == MouseButtons.Left)
            {
                this.mapControl.Cursor = System.Windows.Forms.Cursors.Cross;
                // The node and IALine are created on the first left click or after Cancel
                // discarded them.
                if (null == iaTool || null == skNode)
                {
                    CreateIATool();
                }

                if (null != iaTool)
                {
                    result = iaTool.OnMouseDown(sender, e);
                    // Only the first left click of a line records pointDown; SaveNode, Cancel and
                    // the Cancel and Exit hotkeys reset isFirst.
                    if (!isFirst)
                    {
                        isFirst = true;
                        pointDown = e.Location;
                    }
                }
                // Synthetic clicks from OnKeyDown skip this step because outUse is true.
                if (!outUse && tipMessage != null)
                {
                    tipMessage.Process(System.Windows.Forms.MouseButtons.Left);
                    hasClicked = true;
                }
            }
            else if (e.Button == MouseButtons.Right && null != iaTool && null != this.SketchList)
            {
                result = iaTool.OnMouseDown(sender, e);
                if (!outUse && tipMessage != null)
                {
                    tipMessage.Process(System.Windows.Forms.MouseButtons.Right);
                    hasClicked = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 响应鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int result = 0;
            // Stored before forwarding so hotkeys can click at the latest position.
            pointMove = e.Location;

            if (null != iaTool)
            {
                result = iaTool.OnMouseMove(sender, e);
            }
            return result;
        }

        /// <summary>
        /// 响应鼠标释放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (null != iaTool)
            {
                // Without an IALine the release is ignored and 0 is returned.
                return iaTool.OnMouseUp(sender, e);
            }

            return 0;
        }

        /// <summary>
        /// OnMouseWheel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 整体移动
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override bool Move(int x, int y)
        {
            // The whole sketch cannot be moved with this tool, so false is reported.
            return false;
        }

        /// <summary>
        /// 整体旋转
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public override bool Rotate(int x, int y, double angle)
        {
            // Rotation of the whole sketch is not supported, so false is reported.
            return false;
        }

        /// <summary>
        /// 整体缩放
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public override bool Zoom(double scale)
        {
            // Scaling of the whole sketch is not supported, so false is reported.
            return false;
        }

        /// <summary>
        /// 0：正常工具，1：高级工具（包含命令行模式）
        /// </summary>
        public override int SubType
        {
            get
            {
                return 0;
            }
        }




        /// <summary>
        /// 输入的坐标是否越界
        /// </summary>
        /// <param name="InX"></param>
        /// <param name="InY"></param>
        /// <param name="MidPoint"></param>
        /// <returns></returns>
        private int InputPointOnEdge(int InX, int InY, ref System.Drawing.Point MidPoint)
        {
            // Returns 0 when the point lies more than 30 pixels inside the left and top edges and
            // more than 50 inside the right and bottom edges; otherwise MidPoint is set to the
            // client centre and 1 is returned. For example, in an 800x600 client area, X = 780 is
            // only 20 from the right edge, so the result is 1 and MidPoint is (400, 300).
            System.Drawing.Rectangle l_Rec = mapControl.ClientRectangle;//此时鼠标位置坐标
            if (InX - l_Rec.Left > TOLERANCE && l_Rec.Right - InX > TOLERANCE + 20 && InY - l_Rec.Top > TOLERANCE && l_Rec.Bottom - InY > TOLERANCE + 20)
            {
                return 0;
            }
            else
            {
                MidPoint.X = (l_Rec.Left + l_Rec.Right) / 2;
                MidPoint.Y = (l_Rec.Top + l_Rec.Bottom) / 2;
                return 1;
            }
        }
    }
}
