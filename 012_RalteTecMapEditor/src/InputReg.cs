/*
 * Lets the user draw closed shapes (rectangles, circles, arcs, ellipses, parallelograms, free or
 * smoothed lines, snapped link lines and perpendicular lines) and saves each one as a new item in
 * the current editable geo layer. InputReg picks a matching inner interactive tool and a
 * SketchList node from its LinType. It then passes mouse and key input to that tool, refusing
 * clicks that would repeat or cross earlier vertices. When the inner tool raises Finish, or a
 * precise-input dialog is confirmed, SaveNode closes the ring, discretizes it, converts it to
 * layer coordinates, writes it inside an edit-history step and resets the draft. The shared state
 * is the node skNode, the tool iaTool and, in LinkNode mode, the snapped points in linkDots.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using RalteTec;
using RalteTec.MapEditor;
using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoDataBase;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.WorkSpace;
using RalteTec.WorkSpaceEngine;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// A SketchTool whose SketchList (inherited) owns the sketch nodes; every node this class
    /// creates or deletes goes through that list.
    /// </summary>
    public class InputReg : SketchTool
    {
        /// <summary> map centrl Control</summary>
        MapControl mapControl;

        /// <summary> transformation</summary>
        Transformation transformation;

        /// <summary> Draw Region Left button down the first point</summary>
        bool isFirstPntFlg = true;

        /// <summary> left button down the poing</summary>
        Dot dotFirst = new Dot();

        /// <summary> current cursor position</summary>
        Point pointMove = new Point();

        /// IABasTool Tool
        IABasTool iaTool;

        /// input params
        bool isEditProperty;

        /// is angle
        bool isAngle;

        /// <summary> angle </summary>
        double angle;

        /// <summary>move net weight</summary>
        int TOLERANCE = 30;

        /// <summary>
        /// Set on every OnMouseDown; while true, IsValidity lets a point that coincides with the
        /// previous vertex pass.
        /// </summary>
        bool isRightButtonDown;

        /// <summary>
        /// Node holding the shape being drawn, created from SketchList; null after a cancel or
        /// after ClearDraft until CreateIATool runs again.
        /// </summary>
        SketchNode skNode;
        /// <summary>
        /// Chooses the inner tool, the node type and the validation rules, and is reported as
        /// SubType.
        /// </summary>
        LinType linType;

        /// <summary>
        /// Prompt helper advanced with left clicks and reset with right clicks so its text follows
        /// the drawing step.
        /// </summary>
        RegTipMessage tipMessage;

        /// <summary>
        /// True once a left click has advanced tipMessage, so a right click or finish resets it
        /// only after something was clicked.
        /// </summary>
        bool hasClicked;
        /// <summary>
        /// Set for the duration of OnKeyDown so the mouse events it simulates do not also advance
        /// tipMessage.
        /// </summary>
        bool outUse;
        /// <summary>
        /// Map-coordinate points accepted by snapping in LinkNode mode; SaveNode rebuilds the node
        /// from them, and InLinkDots stops the same point being added twice.
        /// </summary>
        Dots linkDots = new Dots();

        /// <summary>
        /// 构造函数
        /// </summary>
        public InputReg(MapControl control, Transformation transformation,LinType linType)
            : base(control)
        {
            // If no transformation is passed, the control's own transformation is used, so
            // conversions still work when a caller passes null.
            mapControl = control;
            this.transformation = transformation;
            if (this.transformation == null && mapControl != null)
            {
                this.transformation = mapControl.Transformation;
            }

            this.linType = linType;

            // These base-class events drive activation, pausing, cancelling and redraw; the inner
            // tool is not created here but on first activation.
            Active += interactiveTool_Active;
            Unactive += interactiveTool_Unactive;
            Cancel += interactiveTool_Cancel;
            PreRefresh += interactiveTool_PreRefresh;
            PostRefresh += interactiveTool_PostRefresh;

            // The prompt is keyed by the numeric value of linType.
            tipMessage = new RegTipMessage((int)this.linType,control);
            tipMessage.Process(false);
        }

        /// <summary>
        /// 输入结束后发生的事件
        /// </summary>
        public event InputFinishedEventHandler InputFinished;

        /// <summary>
        /// 绘制开始后发生的事件
        /// </summary>
        public event EventHandler InputStarted;

        /// <summary>
        /// 绘制结束后发生的事件
        /// </summary>
        public event InputEndedEventHandler InputEnded;


        #region 公共方法

        /// <summary>
        /// 设置角度
        /// </summary>
        /// <param name="isAngle"></param>
        /// <param name="angle"></param>
        public void SetAngle(bool isAngle, double angle)
        {
            // Stored as well as applied, because CreateIATool and SaveNode call SetAngle again to
            // carry the setting onto each new node.
            this.isAngle = isAngle;
            this.angle = angle;
            if (skNode != null)
            {
                skNode.SetDaoAngleState(this.isAngle);
                skNode.SetDaoAngleRadius(this.angle);
            }
        }

        /// <summary>
        /// 设置是否弹出编辑属性框
        /// </summary>
        /// <param name="editProperty"></param>
        [Obsolete("this member has been discarded.")]
        public void SetEditProperty(bool editProperty)
        {
            isEditProperty = editProperty;
        }

        /// <summary>
        /// 改变属性
        /// </summary>
        /// <param name="gInfo"></param>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            // Reads the current default RegInfo together with its attribute record, then writes
            // back the given graphic info paired with that same record, so only the graphic part
            // of the defaults changes; null input is ignored.
            if (gInfo != null)
            {
                RegInfo info = new RegInfo();
                Record att = new Record();
                GeomInfo geomInfo = info;

                mapControl.GisEnvironment.GetDefObjInfo(ref geomInfo, ref att);

                mapControl.GisEnvironment.SetDefObjInfo(gInfo, att);
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Does nothing while a node still exists, so a half-drawn shape survives reactivation;
        /// only after the node has been cleared or deleted is a new node and tool pair built.
        /// </summary>
        private void CreateIATool()
        {
            if (skNode != null)
            {
                return;
            }
                
            // The old tool is disposed before a new one is made; if linType matches no case below,
            // both skNode and iaTool stay null.
            if (iaTool != null)
            {
                iaTool.Dispose();
                iaTool = null;
            }

            NodeType nodeType = NodeType.NT_LinkNode;
            EditDefParam editParam = new EditDefParam();
            // The edit defaults supply ReduceRate, passed to the smooth-line tool and to every new
            // node.
            mapControl.GisEnvironment.GetEditParam(ref editParam);

            // Each LinType maps to a node type and a matching inner tool; Paralle, VerLine and
            // VertRectangle still use plain NT_LinkNode nodes. When SketchList is null the tool is
            // built with a null node.
            switch (linType)
            {
                case LinType.Rectangle:
                    nodeType = NodeType.NT_Rect;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                    iaTool = new IARect(mapControl, skNode, true, true, transformation, SketchList ,true);
                    break;
                case LinType.CircleCenter:
                    nodeType = NodeType.NT_Circle1;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                    iaTool = new IACircle(mapControl, skNode, true, true, transformation, SketchList ,true);
                    break;
                case LinType.Bezier:
                    nodeType = NodeType.NT_LinkNode;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                    iaTool = new IASmoothLine(mapControl, skNode, true, editParam.ReduceRate, transformation, SketchList ,true);
                    break;
                case LinType.Random:
                case LinType.LinkNode:
                    nodeType = NodeType.NT_LinkNode;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                    // Random and LinkNode share IALine; starting a fresh linkDots here keeps
                    // snapped points of an earlier shape out of the new one.
                    linkDots = new Dots();
                    iaTool = new IALine(mapControl, skNode, true, transformation, SketchList ,true);
                    break;
                case LinType.ArcCenter:
                     nodeType = NodeType.NT_Arc1;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                     iaTool = new IAArc(mapControl, skNode, true, transformation, SketchList ,true);
                     break;
                case LinType.Ellipse:
                     nodeType = NodeType.NT_Ellipse;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                     iaTool = new IAEllipse(mapControl, skNode, true, true, transformation, SketchList ,true);
                     break;
                case LinType.Paralle:
                     nodeType = NodeType.NT_LinkNode ;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                     iaTool = new IAParallelogram(mapControl, skNode, true, true, transformation, SketchList ,true);
                     break;
                case LinType.ArcThreePnt:
                     nodeType = NodeType.NT_Arc3;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                     iaTool = new IAThreeDotArc(mapControl, skNode, true, transformation, SketchList ,true);
                     break;
                case LinType.InscribedCircle:
                     nodeType = NodeType.NT_Circle3In;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                     iaTool = new IAThreeDotCircleIn(mapControl, skNode, true, true, transformation, SketchList ,true);
                     break;
                case LinType.CircumCircle:
                     nodeType = NodeType.NT_Circle3Out;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                     iaTool = new IAThreeDotCircleOut(mapControl, skNode, true, true, transformation, SketchList ,true);
                     break;
                case LinType.VerLine:
                     nodeType = NodeType.NT_LinkNode;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                     iaTool = new IAVerticalLine(mapControl, skNode, true, transformation, SketchList ,true);
                     break;
                case LinType.VertRectangle:
                     nodeType = NodeType.NT_LinkNode;
                    skNode = (SketchList == null ? null : SketchList.CreateNode(nodeType));
                     iaTool = new IAVerticIntsectRect(mapControl, skNode, true, transformation, SketchList ,true);
                     break;  
            }

            if (skNode != null)
            {
                skNode.SetReduceRate(editParam.ReduceRate);
            }

            // Flashing is stopped while the tool starts and restored afterwards; Finish is
            // subscribed on the new tool, so saving follows the tool that was just created.
            if (iaTool != null)
            {
                mapControl.EndFlash();
                iaTool.Start();
                mapControl.FlashSelectSet();
                iaTool.Finish += new ToolEventHandler(iaTool_Finish);
            }

            // Re-applies the stored angle settings to the node just created.
            SetAngle(isAngle, angle);
        }

        /// <summary>
        /// Saves the current shape. It is called from the inner tool's Finish and from every
        /// confirmed precise-input dialog, and leaves skNode empty ready for the next shape.
        /// </summary>
        private void SaveNode()
        {
            List<Dots> dotsList;
            NodeType nodeType;
            skNode.GetDots(out dotsList, out nodeType);
            if (dotsList != null && dotsList.Count > 0)
            {
                Dots dots = dotsList[0];
                if (dots.Count > 0)
                {
                    Dot startDot = dots.GetItem(0);
                    Dot endDot = dots.GetItem(dots.Count - 1);
                    // Closes an open ring by repeating the first dot. Example:
                    // (0,0),(10,0),(10,10) becomes (0,0),(10,0),(10,10),(0,0); the start also goes
                    // into linkDots so the LinkNode rebuild below is closed too.
                    if (startDot.X != endDot.X || startDot.Y != endDot.Y)
                    {
                        linkDots.Append(startDot);
                        skNode.AppendDot(new Dot3D(startDot.X, startDot.Y, 0));
                    }
                }
            }

            if (SketchList != null && mapControl != null && mapControl.EditHistory != null && mapControl.ActiveMap != null)
            {
                // The target is the first current geo edit layer; with none, the draft is
                // discarded at the else branch instead of saved.
                MapLayer playerData = GetAcitveLayer(EditLayerType.EDL_CurGeoLayer);
                if (playerData != null)
                {
                    // Everything up to End below forms one undoable step bound to the active map's
                    // handle.
                    mapControl.EditHistory.Start(this.ToString());
                    mapControl.EditHistory.AppendDevEnv(((RalteTec.GeoMap.DocumentItem)mapControl.ActiveMap).Handle);

                    SetAngle(isAngle, angle);
                    RegInfo regInfo = new RegInfo();
                    Record record = new Record();
                    GeomInfo geomInfo = regInfo;
                    // Default graphic info and attribute record for new items, fetched fresh for
                    // every save.
                    mapControl.GisEnvironment.GetDefObjInfo(ref geomInfo, ref record);
                    // In LinkNode mode the node's own dots are replaced by the snapped points, so
                    // only points accepted by the snaptor are saved.
                    if (linType == LinType.LinkNode)
                    {
                        skNode.ClearDots();
                        for (int j = 0; j < linkDots.Count; j++)
                        {
                            Dot dotLink = linkDots.GetItem(j);
                            skNode.AppendDot(new Dot3D(dotLink.X, dotLink.Y, 0));
                        }
                    }

                    // A temporary link node receives the discretized copy, so curved shapes are
                    // stored as plain dot lists; it is deleted again once the save has been tried.
                    SketchNode skNodeRet = SketchList.CreateNode(NodeType.NT_LinkNode);
                    DisperseNode(skNode, skNodeRet);

                    long[] itemIds = null;
                    dotsList = null;
                    nodeType = NodeType.NT_Point;
                    skNodeRet.GetDots(out dotsList, out nodeType);
                    // The shape is written only if every part has at least 4 dots; otherwise
                    // nothing is saved, itemIds stays null and no InputEnded is raised.
                    if (IsValidDots(dotsList, nodeType))
                    {
                        ConvertCoord(transformation, playerData, skNodeRet);
                        // skNode is emptied before SaveTo, leaving skNodeRet as the only node
                        // holding dots when the list is saved.
                        skNode.ClearDots();
                        SketchList.SaveTo(playerData, regInfo, record, out itemIds);

                        // Listeners receive the layer and the first new item id only.
                        if (InputEnded != null && itemIds != null && itemIds.Length > 0)
                        {
                            InputEnded(this,
                                       new InputEndedEventArgs(playerData, itemIds[0]));
                        }
                    }
                    SketchList.DeleteNode(skNodeRet);

                    skNode.ClearDots();
                    linkDots.Clear();

                    // If the control did not refresh and items were written, each new item is
                    // drawn once more in XOR node mode with the layer's spatial reference set
                    // temporarily, then the reference is restored.
                    int iResult = mapControl.TryRefresh();
                    if (iResult <= 0 && itemIds != null)
                    {
                        TransParam tranParam = OperTransformation.SetSourceSRef(transformation, playerData);
                        //绘制成功后要把该图块的痕迹擦掉
                        foreach (long itemId in itemIds)
                        {
                            EditXORDraw.DrawElem(mapControl.Display, playerData, itemId, EditDrawMode.EDM_Node, true);
                        }
                        OperTransformation.ResumeSourceSRef(tranParam);

                        if (iaTool != null)
                        {
                            iaTool.PostRefresh();
                        }
                    }
                        // Ends the history step started above on every path through this branch,
                        // including when nothing was saved.
                        mapControl.EditHistory.End();
                    // Opens property editing for the new items; itemIds may be null here when the
                    // shape failed the dot-count check.
                    CommMethods.EditProperty(mapControl, playerData, itemIds);

                    isFirstPntFlg = true;
                }
                else
                {
                    ClearDraft();
                }
            }
        }

        /// <summary>
        /// Returns the first layer the active map reports as editable for the given type, or null
        /// when there is no control, no map or no such layer.
        /// </summary>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            MapLayer activeLayer = null;
            Map map = null;

            if (mapControl != null)
            {
                map = mapControl.ActiveMap;
                if (map != null)
                {
                    List<MapLayer> layers = map.GetEditLayer(dataType, SelectLayerControl.SLC_AndControl);
                    if (layers != null && layers.Count > 0)
                    {
                        activeLayer = layers[0];
                    }
                }
            }

            return activeLayer;
        }

        /// <summary>
        /// Points the transformation's source spatial reference at the active edit layer, so later
        /// window-to-map conversions use that layer's reference; does nothing without a layer.
        /// </summary>
        private void PreTransInfo(EditLayerType dataType)
        {
            MapLayer activeLayer = GetAcitveLayer(dataType);
            if (activeLayer != null)
            {
                transformation.SetSourceSRef(activeLayer.GetSrefInfo());
            }
        }

        /// <summary>
        /// Exact X and Y comparison against every snapped point; null returns false.
        /// </summary>
        private bool InLinkDots(Dot dt)
        {
            bool result = false;
            if (dt != null)
            {
                for (int i = 0; i < linkDots.Count; i++)
                {
                    Dot temp = linkDots.GetItem(i);
                    if (dt.X == temp.X && dt.Y == temp.Y)
                    {
                        result = true;
                        break;
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Only NT_LinkNode results are checked; each part needs at least 4 dots, that is three
        /// corners plus the repeated first one. A closed triangle (4 dots) passes; two points
        /// closed (3 dots) fail. Empty lists and other node types pass.
        /// </summary>
        private bool IsValidDots(List<Dots> dots, NodeType type)
        {
            bool result = true;
            if (dots != null && dots.Count > 0 && type == NodeType.NT_LinkNode)
            {
                foreach (Dots dottemp in dots)
                {
                    if (dottemp.Count < 4 /*绘制的线或面特征有问题*/)
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces the node's dots with layer coordinates part by part; dots for which Mp2Lp
        /// returns null are dropped, Z is set to 0, and each part is closed off with AppendSegment.
        /// </summary>
        private void ConvertCoord(Transformation tran, MapLayer layer, SketchNode skNode)
        {
            if (tran != null && layer != null && skNode != null)
            {
                List<Dots> dotsList = null;
                NodeType nodeType = NodeType.NT_Point;
                if (skNode.GetDots(out dotsList, out nodeType) && dotsList != null)
                {
                    skNode.ClearDots();

                    foreach (Dots dots in dotsList)
                    {
                        Dots3D newDots = new Dots3D();
                        for (int i = 0; i < dots.Count; i++)
                        {
                            Dot dot = dots.GetItem(i);

                            dot = CoordinateTran.Mp2Lp(tran, layer, dot);

                            if (dot != null)
                            {
                                newDots.Append(dot.X, dot.Y, 0);
                            }
                        }

                        skNode.AppendDots(newDots);
                        skNode.AppendSegment();
                    }
                }
            }
        }

        /// <summary>
        /// Copies only the first discretized part of srsNode into tgtNode as a single dot list.
        /// </summary>
        private void DisperseNode(SketchNode srsNode, SketchNode tgtNode)
        {
            List<List<Dot3D>> toAddDotsList = new List<List<Dot3D>>();
            NodeType nodeType = NodeType.NT_LinkNode;
            List<Dot3D> addDotsTemp = new List<Dot3D>();
            List<Dots3D> dots3DList = new List<Dots3D>();
            srsNode.GetDiscretizationDots(out dots3DList, out nodeType);
            if (dots3DList != null && dots3DList.Count > 0 && dots3DList[0].Count > 0)
            {
                for (int i = 0; i < dots3DList[0].Count; i++)
                {
                    addDotsTemp.Add(dots3DList[0].GetItem(i));
                }

                // Arc shapes get their first dot appended so the region is closed along the chord;
                // the start and end then match, so the general closing step below adds nothing
                // more.
                if (linType == LinType.ArcThreePnt || linType == LinType.ArcCenter)
                {
                    addDotsTemp.Add(dots3DList[0].GetItem(0));
                }
            }
            toAddDotsList.Add(addDotsTemp);

            // Any other open result is closed by repeating its start. Example: an arc discretized
            // into 20 dots ends with 21, a closed rectangle stays as it is.
            if (addDotsTemp.Count > 0)
            {
                Dot3D startDot = addDotsTemp[0];
                Dot3D endDot = addDotsTemp[addDotsTemp.Count - 1];
                if (startDot.X != endDot.X || startDot.Y != endDot.Y)
                {
                    addDotsTemp.Add(startDot);
                }
            }

            foreach (List<Dot3D> toAddtemp in toAddDotsList)
            {
                tgtNode.AppendDots(toAddtemp);
            }
        }

        /// <summary>
        /// Drops the current node entirely, dots and object; since skNode is then null,
        /// CreateIATool builds a fresh node and tool. skNode must not be null on entry.
        /// </summary>
        private void ClearDraft()
        {
            skNode.ClearDots();
            linkDots.Clear();
            skNode.Dispose();
            skNode = null;

            CreateIATool();
        }


        #region  工具基类处理事件的重写

        /// <summary>
        /// Sets the crosshair and layer reference first, rebuilds the tool if either piece is
        /// missing, then starts it again, which also resumes a tool paused by Unactive.
        /// </summary>
        void interactiveTool_Active(object sender, ToolEventArgs e)
        {
            mapControl.EndFlash();
            mapControl.Cursor = Cursors.Cross;
            PreTransInfo(EditLayerType.EDL_CurGeoLayer);

            if (iaTool == null || skNode == null)
            {
                CreateIATool();
            }
            if (iaTool != null)
            {
                iaTool.Start();
            }

            mapControl.FlashSelectSet();
        }

        /// <summary>
        /// Pauses rather than disposes, so the partly drawn shape and tool survive switching away.
        /// </summary>
        void interactiveTool_Unactive(object sender, ToolEventArgs e)
        {
            mapControl.Cursor = Cursors.Default;
            if (iaTool != null)
            {
                iaTool.Pause();
            }
        }

        /// <summary>
        /// Deletes the node from SketchList and nulls it but keeps iaTool, which is why Active also
        /// checks skNode before reusing the tool.
        /// </summary>
        void interactiveTool_Cancel(object sender, ToolEventArgs e)
        {
            if (iaTool != null)
            {
                iaTool.Cancel();
            }

            if (skNode != null)
            {
                skNode.ClearDots();
                linkDots.Clear();
                SketchList.DeleteNode(skNode);
                skNode = null;
            }
        }

        void interactiveTool_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// Lets the inner tool redraw its rubber band after the map refreshes.
        /// </summary>
        void interactiveTool_PostRefresh(object sender, ToolEventArgs e)
        {
            if (iaTool != null)
            {
                iaTool.PostRefresh();
            }
        }

        /// <summary>
        /// Saving is driven from the inner tool, so whatever ends its drawing (a right click, a
        /// simulated click) reaches SaveNode here.
        /// </summary>
        void iaTool_Finish(object sender, ToolEventArgs e)
        {
            //绘制完成后前保存参数
            SaveNode();
        }

        #endregion

        #endregion

        #region SketchTool特殊重载继承

        /// <summary>
        /// 绘制结束响应菜单弹出事件.

        /// </summary>
        /// <param name="X">绘图机窗口的鼠标 X 坐标.</param>
        /// <param name="Y">绘图机窗口的鼠标 Y 坐标.</param>
        /// <returns>返回成功或者错误代码</returns>
        public override int OnContextMenu(int X, int Y)
        {
            // When anyone listens to InputFinished, the context menu is taken over by raising it
            // with false and returning 1; the inner tool only gets the menu when there are no
            // listeners.
            if (InputFinished != null)
            {
                InputFinished(this, new InputFinishedEventArgs(false));
                return 1;
            }
            else if (iaTool != null)
            {
                return iaTool.OnContextMenu(X, Y);
            }
            return 0;
        }

        /// <summary>
        /// 当按下一键时,触发此事件.

        /// </summary>
        /// <param name="sender">触发此事件的对象.</param>
        /// <param name="e">有关事件的数据.</param>
        /// <returns>返回成功或者错误代码.</returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // outUse stays true until the end of this method so the mouse events simulated below
            // do not drive tipMessage themselves.
            int nRes = 0;
            outUse = true;
            HotKeyHelp keyHelp = new HotKeyHelp(mapControl.HotKeyManage);
            // Precise input opens a dialog matching linType, seeded with the cursor's map
            // position; VerLine and LinkNode have no precise input.
            if (keyHelp.IsHotKey(keyHelp.InputEditGroup.AccurateInput, e))
            {
                if (linType != LinType.VerLine && linType != LinType.LinkNode)
                {
                    //添加快捷键进行精准输入
                    MapLayer player = GetAcitveLayer(EditLayerType.EDL_CurGeoLayer);

                    double scrx = 0;
                    double scry = 0;
                    CoordinateTran.WpToMp(transformation, player, pointMove.X, pointMove.Y, ref scrx, ref scry);
                    // The two typed corners are sorted into left-bottom and right-top. Example:
                    // Dot1 (5,8) and Dot2 (2,3) give left 2, bottom 3, right 5, top 8.
                    if (linType == LinType.Rectangle)
                    {
                        InputRectLocationForm locationForm = new InputRectLocationForm(scrx,scry);
                        if (DialogResult.OK == locationForm.ShowDialog())
                        {
                            if (skNode != null)
                            {
                                skNode.ClearDots();
                            }
                            if (linkDots != null)
                            {
                                linkDots.Clear();
                            }

                            GeoRect rect = new GeoRect();
                            double left = locationForm.Dot1.X > locationForm.Dot2.X ? locationForm.Dot2.X : locationForm.Dot1.X;
                            double bottom = locationForm.Dot1.Y < locationForm.Dot2.Y ? locationForm.Dot1.Y : locationForm.Dot2.Y;
                            double right = locationForm.Dot1.X > locationForm.Dot2.X ? locationForm.Dot1.X : locationForm.Dot2.X;
                            double top = locationForm.Dot1.Y < locationForm.Dot2.Y ? locationForm.Dot2.Y : locationForm.Dot1.Y;
                            rect.SetLBDot(new Dot(left, bottom));
                            rect.SetRTDot(new Dot(right, top));
                            // Each confirmed dialog follows the same sequence: set an analytic
                            // shape on the node, save it, discard the draft for a new one, reset
                            // the prompt and return 1.
                            skNode.SetAnlyarc(rect);
                            SaveNode();
                            ClearDraft();
                            if (tipMessage != null)
                            {
                                tipMessage.Process(MouseButtons.Right);
                                hasClicked = false;
                            }
                            outUse = false;

                            nRes = 1;
                        }
                        locationForm.Dispose();
                    }
                    else if (linType == LinType.ArcCenter)
                    {
                        ArcCenterForm form = new ArcCenterForm(scrx, scry);
                        if (DialogResult.OK == form.ShowDialog())
                        {
                            if (skNode != null)
                            {
                                skNode.ClearDots();
                            }

                            GeoArc arc = new GeoArc();
                            // Start and end angles and radius are taken from the form as they are;
                            // only VertRectangle below converts degrees.
                            arc.Angle0 = form.StartAngle;
                            arc.Angle1 = form.EndAngle;
                            arc.Radius = form.Radius;
                            arc.SetCenter(form.CenterDot);

                            skNode.SetAnlyarc(arc);
                            SaveNode();
                            ClearDraft();
                            if (tipMessage != null)
                            {
                                tipMessage.Process(MouseButtons.Right);
                                hasClicked = false;
                            }
                            outUse = false;

                            nRes = 1;
                        }
                        form.Dispose();
                    }
                    else if (linType == LinType.CircleCenter)
                    {
                        InputCircleCenterForm circleCenter = new InputCircleCenterForm(scrx, scry);
                        if (DialogResult.OK == circleCenter.ShowDialog())
                        {
                            if (skNode != null)
                            {
                                skNode.ClearDots();
                            }

                            GeoCir Cir = new GeoCir();
                            Cir.Radius = circleCenter.R;
                            Cir.SetCenter(new Dot(circleCenter.X , circleCenter.Y));

                            skNode.SetAnlyarc(Cir);
                            SaveNode();
                            ClearDraft();
                            if (tipMessage != null)
                            {
                                tipMessage.Process(MouseButtons.Right);
                                hasClicked = false;
                            }
                            outUse = false;

                            nRes = 1;
                        }
                        circleCenter.Dispose();
                    }
                    else if (linType == LinType.Ellipse)//输入椭圆的长半轴、短半轴、旋转角精准绘制椭圆
                    {
                        AnalyEllipForm ellipseForm = new AnalyEllipForm(scrx, scry);
                        if (DialogResult.OK == ellipseForm.ShowDialog())
                        {
                            if (skNode != null)
                            {
                                skNode.ClearDots();
                            }

                            GeoEllipse ellipse = new GeoEllipse();
                            ellipse.Angle = ellipseForm.Angle;
                            ellipse.Ra = ellipseForm.Ra;
                            ellipse.Rb = ellipseForm.Rb;
                            ellipse.SetCenter(new Dot(ellipseForm.X  ,ellipseForm.Y ));

                            skNode.SetAnlyarc(ellipse);
                            SaveNode();
                            ClearDraft();
                            if (tipMessage != null)
                            {
                                tipMessage.Process(MouseButtons.Right);
                                hasClicked = false;
                            }
                            outUse = false;

                            nRes = 1;
                        }
                        ellipseForm.Dispose();
                    }
                    else if (linType == LinType.Paralle)
                    {
                        InputParalleDotForm ParalleDotForm = new InputParalleDotForm(scrx, scry);
                        if (DialogResult.OK == ParalleDotForm.ShowDialog())
                        {
                            skNode.ClearDots();
                            // Index sets the order in which the four typed dots are joined: 0
                            // gives 1-2-3-4, 1 gives 1-2-4-3, 2 gives 1-4-2-3; in each case the
                            // ring is closed by repeating Dot1.
                            if (ParalleDotForm.Index == 0)
                            { 
	                             skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot1.X, ParalleDotForm.Dot1.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot2.X, ParalleDotForm.Dot2.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot3.X,ParalleDotForm.Dot3.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot4.X, ParalleDotForm.Dot4.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot1.X, ParalleDotForm.Dot1.Y,0.0));

                            }
                            else if(ParalleDotForm.Index == 1)
                            {                       
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot1.X, ParalleDotForm.Dot1.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot2.X, ParalleDotForm.Dot2.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot4.X, ParalleDotForm.Dot4.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot3.X,ParalleDotForm.Dot3.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot1.X, ParalleDotForm.Dot1.Y,0.0));
                            }
                            else if(ParalleDotForm.Index == 2)
                            {
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot1.X, ParalleDotForm.Dot1.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot4.X, ParalleDotForm.Dot4.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot2.X, ParalleDotForm.Dot2.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot3.X,ParalleDotForm.Dot3.Y,0.0));
                                 skNode.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(ParalleDotForm.Dot1.X, ParalleDotForm.Dot1.Y,0.0));                               
                            }

                            SaveNode();
                            skNode.ClearDots();
                            ClearDraft();
                            if (tipMessage != null)
                            {
                                tipMessage.Process(MouseButtons.Right);
                                hasClicked = false;
                            }
                            outUse = false;

                            nRes = 1;
                        }
                        ParalleDotForm.Dispose();
                    }
                    else if (linType == LinType.VertRectangle)//输入垂直相交矩形的坐标自动绘制
                    {
                        InputVertRectForm form = new InputVertRectForm(scrx, scry, 10,20);
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // This mode replaces skNode with an NT_Rect1 node. The earlier node and
                            // its drawing tool are released first.
                            if (skNode != null && SketchList != null)
                            {
                                skNode.ClearDots();
                                linkDots.Clear();
                                SketchList.DeleteNode(skNode);
                            }
                            if (iaTool != null)
                            {
                                iaTool.Dispose();
                                iaTool = null;
                            }
                            // The replacement node is not attached to any inner tool; ClearDraft
                            // after the save disposes it and CreateIATool restores the normal node
                            // and tool pair.
                            skNode = SketchList == null ? null : SketchList.CreateNode(NodeType.NT_Rect1);
                            if (skNode != null)
                            {
                                skNode.ClearDots();
                            }
                            GeoRect1 rect1 = new GeoRect1();
                            // The form's angle is in degrees and is converted to radians; for
                            // example 90 becomes about 1.5708.
                            rect1.Angle = form.VerRectAngle * Math.PI / 180;
                            rect1.Height = form.VerRectHeight;
                            rect1.Width = form.VerRectWidth;
                            rect1.SetLBDot(new Dot(form.DotX, form.DotY));
                            skNode.SetAnlyarc(rect1);
                            SaveNode();
                            ClearDraft();
                            if (tipMessage != null)
                            {
                                tipMessage.Process(MouseButtons.Right);
                                hasClicked = false;
                            }
                            outUse = false;

                            nRes = 1;
                        }
                        form.Dispose();
                    }
                    else
                    {
                        // For the remaining types a typed point is fed through the normal click
                        // path: a move, down and up are simulated at its window position, then the
                        // dot that click added is swapped for the exact typed map point, because
                        // the window position is rounded to whole pixels.
                        InputLocationForm form = new InputLocationForm(scrx, scry);
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            Dot dotTemp = CoordinateTran.Mp2Wp(transformation, player, new Dot(form.X, form.Y));
                            OnMouseMove(sender, new MouseEventArgs(MouseButtons.None, 1, (int)dotTemp.X, (int)dotTemp.Y, 120));
                            OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dotTemp.X, (int)dotTemp.Y, 120));
                            OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dotTemp.X, (int)dotTemp.Y, 120));

                            List<Dots3D> dotsList = null;
                            NodeType nodeType = NodeType.NT_LinkNode;
                            skNode.GetDots(out dotsList, out nodeType);
                            if (dotsList != null && dotsList.Count > 0)
                            {
                                // Index of the last dot of the last part; that dot, added by the
                                // simulated click, is removed before the exact one is appended.
                                int index = dotsList[dotsList.Count - 1].Count - 1;
                                skNode.DeleteDot(index, index);
                            }
                            Dot scrDot1 = new Dot(form.X, form.Y);
                            skNode.AppendDot(new Dot3D(scrDot1.X, scrDot1.Y, 0));
                            if (tipMessage != null)
                            {
                                tipMessage.Process(MouseButtons.Left);
                                hasClicked = true;
                            }
                            outUse = false;
                            nRes = 1;
                        }
                        form.Dispose();
                    }
                }
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.Cancel, e))
            {
                skNode.ClearDots();
                linkDots.Clear();
                isFirstPntFlg = true;

                if (hasClicked && tipMessage != null)
                {
                    tipMessage.Process(MouseButtons.Right);
                    hasClicked = false;
                }

                if (InputEnded != null)
                {
                    InputEnded(this, new InputEndedEventArgs(null, 0));
                }
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.Exit, e))
            {
                skNode.ClearDots();
                linkDots.Clear();
                mapControl.SetBasTool(null);
                mapControl.Cursor = Cursors.Default;

                if (InputFinished != null)
                {
                    InputFinished(this, new InputFinishedEventArgs(true));
                }
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.AlterParam, e))
            {
                EditDefGraphParam.ShowGraphParam(mapControl, GeomType.GT_Geo, true);
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.Finish, e) ||
                keyHelp.IsHotKey(keyHelp.InputEditGroup.Seal, e))
            {
                OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                if (hasClicked && tipMessage != null)
                {
                    tipMessage.Process(MouseButtons.Right);
                    hasClicked = false;
                }
                
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.FinishAndQuit, e))
            {
                OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, pointMove.X, pointMove.Y, 120));
                mapControl.SetBasTool(null);
                mapControl.Cursor = Cursors.Default;

                if (InputFinished != null)
                {
                    InputFinished(this, new InputFinishedEventArgs(true));
                }
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.RecedePnt, e))
            {
                //回退一个点

                if (linkDots.Count > 0)
                {
                    // Only linkDots loses its last point here; the key still reaches the inner
                    // tool below.
                    linkDots.Remove(linkDots.Count - 1);
                }
            }

            // Every key, handled above or not, is also passed to the inner tool, and its return
            // value replaces nRes, including the 1 set by a confirmed dialog.
            if (iaTool != null)
            {
                nRes = iaTool.OnKeyDown(sender, new KeyEventArgs(e.KeyData));
            }
            outUse = false;

            return nRes;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Restores selection flashing after any key release before forwarding it.
            mapControl.FlashSelectSet();
            if (iaTool != null)
            {
                return iaTool.OnKeyUp(sender, e);
            }
            return 0; ;
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary> 当按下一键鼠标时,触发此事件.</summary>
        /// <param name="sender">触发此事件的对象.</param>
        /// <param name="e">有关事件的数据.</param>
        /// <returns>返回成功或者错误代码.</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Left clicks add vertices after validation; right clicks attempt to close and finish
            // the shape.
            int nRes = 0;
            MapLayer player = GetAcitveLayer(EditLayerType.EDL_CurGeoLayer);

            isRightButtonDown = (e.Button == MouseButtons.Right) ? true : false;
            if(e.Button == MouseButtons.Left)
            {
                mapControl.Cursor = Cursors.Cross;

                //屏幕坐标转地图坐标
                if (!IsValidity(player,0, false, false, e.X, e.Y))
                {
                    return 0;
                }

                // The first accepted click of a shape stores its map position and raises
                // InputStarted once.
                if (isFirstPntFlg)
                {
                    dotFirst = CoordinateTran.Wp2Mp(transformation, player, e.Location);
                    isFirstPntFlg = false;
                    if (InputStarted != null)
                    {
                        InputStarted(this, new EventArgs());
                    }
                }
                Dots dotsTemp = new Dots();
                // For free, smooth, perpendicular and link lines, a click on or near the first
                // vertex is refused with a message. Example: first vertex at window (100,100),
                // click at (103,104), capture radius 5 with snapping on: distance 5 is not above
                // 5, so it is refused.
                if (linType == LinType.Random || linType == LinType.Bezier || linType == LinType.VerLine ||
                    linType == LinType.LinkNode)
                {
                    List<Dots> dotsList = null;
                    NodeType nodeType = NodeType.NT_LinkNode;
                    if (skNode != null)
                    {
                        skNode.GetDots(out dotsList, out nodeType);
                        if (dotsList != null && dotsList.Count > 0)
                        {
                            dotsTemp = dotsList[0];
                        }
                    }
                    if (dotsTemp.Count > 0)
                    {
                        dotFirst = dotsTemp.GetItem(0);//首点坐标
                        Dot firstWP = CoordinateTran.Mp2Wp(transformation, player, dotFirst);
                        double x = firstWP.X;
                        double y = firstWP.Y;

                        SnapDefParam snapDefParam = new SnapDefParam();
                        mapControl.GisEnvironment.GetSnapParam(ref snapDefParam);

                        //距离很近的一点--给提示
                        if (((Math.Sqrt((x - e.X) * (x - e.X) + (y - e.Y) * (y - e.Y))) <=
                              (snapDefParam.CaptureRadius) && (snapDefParam.EnableSnaptor)) ||
                            ((int)x == e.X && (int)y == e.Y))
                        {
                            XMessageBox.Information(Resources.String_Coincidence, Resources.String_InputPrompt);
                            return 0;
                        }
                    }
                }

                if (iaTool != null)
                {
                    // LinkNode input only accepts clicks that snap to something; the capture
                    // radius is at least 1 and several snap kinds are enabled at once.
                    if (linType == LinType.LinkNode)
                    {
                        Map map = mapControl.ActiveMap;
                        if (map != null)
                        {
                            SnapDefParam paramDef = new SnapDefParam();
                            mapControl.GisEnvironment.GetSnapParam(ref paramDef);
                            //当前点捕捉
                            Snaptor snaptor = new Snaptor(map, transformation);
                            snaptor.SnaptorRadius = paramDef.CaptureRadius < 1 ? 1 : paramDef.CaptureRadius;

                            snaptor.AppendSnapType(Snaptor.SnaptorIntersection | //点，
                                            Snaptor.SnaptorNear | //点到线
                                            Snaptor.SnaptorMiddle | //点到面

                                            Snaptor.SnaptorEnd | //端点到点
                                            Snaptor.SnaptorHead |
                                            Snaptor.SnaptorVertical | //端点到线
                                            Snaptor.SnaptorPartEdge | //端点到面

                                            Snaptor.SnaptorTail);//线到线; 

                            double scrx = 0;
                            double scry = 0;
                            CoordinateTran.WpToMp(transformation, player, e.X, e.Y, ref scrx, ref scry);

                            Dot nowDot = new Dot(scrx, scry);
                            int iSnaptor = 0;
                            List<SelectSetItem> srcItems = null;

                            snaptor.StartSnaptor();
                            Dot result = snaptor.Run(nowDot, null, true, out srcItems, out iSnaptor);
                            snaptor.EndSnaptor();

                            snaptor.Dispose();

                            // The snapped point is taken only if at least one source item comes
                            // from a line layer and the point is not already in linkDots;
                            // otherwise the click is dropped and nRes stays 0.
                            if (result != null && srcItems != null && srcItems.Count > 0)
                            {
                                bool onLine = false;
                                foreach (SelectSetItem itemtemp in srcItems)
                                {
                                    SFeatureCls feaCls = itemtemp.Layer.GetData() as SFeatureCls;
                                    if (feaCls != null && feaCls.GeomType == GeomType.GT_Line)
                                    {
                                        onLine = true;
                                        break;
                                    }
                                }

                                if (onLine && !InLinkDots(result))
                                {
                                    linkDots.Append(result);

                                    // The inner tool receives the snapped point converted back to
                                    // window pixels, not the raw click position.
                                    result = CoordinateTran.Mp2Wp(transformation, player, result);
                                    MouseEventArgs argsTemp = new MouseEventArgs(e.Button, e.Clicks, (int)result.X,
                                                                                 (int)result.Y, e.Delta);
                                    nRes = iaTool.OnMouseDown(sender, argsTemp);

                                    // LinkNode advances the prompt here because the shared prompt
                                    // update further down excludes it.
                                    if (!outUse && tipMessage != null)
                                    {
                                        tipMessage.Process(MouseButtons.Left);
                                        hasClicked = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        bool isClosedDot = false;//判断当前绘制的点是否与某一点距离很近
                        // For free and smooth lines, the snapped click position is compared with
                        // every existing vertex of the first part; a match closer than 1e-10 map
                        // units means the click is not passed to the inner tool.
                        if (linType == LinType.Random || linType == LinType.Bezier)
                        {
                            SnapTool tool = new SnapTool(mapControl, SketchList);
                            Dot sckDot = tool.OnMouseDown(sender, e);
                            List<Dots> Tempdots;
                            NodeType nodetype;
                            skNode.GetDots(out Tempdots, out nodetype);
                            if (Tempdots != null && Tempdots.Count > 0)
                            {
                                Dots dots = Tempdots[0];
                                if (dots != null)
                                {
                                    int count = dots.Count;
                                    if (count > 0)
                                    {
                                        for (int i = 0; i < count; i++)
                                        {
                                            Dot dotTemp = dots.GetItem(i);
                                            if (dotTemp != null &&
                                                GisMath.DistanceOf2Pnt(sckDot.X, sckDot.Y, dotTemp.X, dotTemp.Y) <
                                                0.0000000001)
                                            {
                                                isClosedDot = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            tool.Dispose();
                        }

                        if (!isClosedDot)
                        {
                            nRes = iaTool.OnMouseDown(sender, e);
                        }
                    }
                }
                List<Dots> dotsList2 = null;
                NodeType nodeType2 = NodeType.NT_LinkNode;
                if (skNode != null)
                {
                    skNode.GetDots(out dotsList2, out nodeType2);
                    if (dotsList2 != null && dotsList2.Count > 0)
                    {
                        dotsTemp = dotsList2[0];
                    }
                }

                // Right after the first vertex lands in the node, dotFirst is taken from the node
                // itself so it matches the stored value exactly.
                if (dotsTemp.Count == 1)
                {
                    if (linType == LinType.Random || linType == LinType.Bezier || linType == LinType.VerLine ||
                        linType == LinType.LinkNode)
                    {
                        dotFirst = dotsTemp.GetItem(0);//首点坐标
                        isFirstPntFlg = false;
                    }
                }

                if (!outUse && linType != LinType.LinkNode && tipMessage != null)
                {
                    tipMessage.Process(e.Button);
                    hasClicked = true;
                }
            }
            else if (e.Button == MouseButtons.Right)  //鼠标右键结束
            {
                if (iaTool != null)
                {
                    if (SketchList != null)
                    {
                        // Tests the closing segment from the last vertex back to dotFirst, given
                        // in map coordinates (flag 1); on a crossing the user may choose to send
                        // Escape as a key, and the click is refused either way.
                        if (!IsValidity(player,1, true, false, dotFirst.X, dotFirst.Y))
                        {
                            if (XMessageBox.Information(Resources.String_SelfIntersectRegion, Resources.String_InputPrompt, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                OnKeyDown(sender,new KeyEventArgs(Keys.Escape) );
                            }
                        
                            return 0;
                        }

                        // Only after the closing check does the right click reach the inner tool.
                        nRes = iaTool.OnMouseDown(sender, e);

                        // Bezier input is closed explicitly by appending the first vertex after
                        // the inner tool has handled the right click.
                        if (linType == LinType.Bezier)
                        {
                            List<Dots> dotsList = null;
                            NodeType nodeType1 = NodeType.NT_LinkNode;
                            skNode.GetDots(out dotsList, out nodeType1);
                            if (dotsList != null && dotsList.Count > 0)
                            {
                                skNode.AppendDot(new Dot3D(dotFirst.X, dotFirst.Y, 0));
                            }
                        }
                    }
                    if (!outUse && hasClicked && tipMessage != null)
                    {
                        tipMessage.Process(e.Button);
                        hasClicked = false;
                    }
                }
            }

            return nRes;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int nRes = 0;
            // Kept for hotkeys, which have no mouse position of their own.
            pointMove = e.Location;
            if (iaTool != null)
            {
                nRes = iaTool.OnMouseMove(sender, e);
            }

            return nRes;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (iaTool != null)
            {
                return iaTool.OnMouseUp(sender, e);
            }
            return 0; ;
        }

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

        /// <summary>
        /// Reports the drawing mode as the integer value of linType.
        /// </summary>
        public override int SubType
        {
            get
            {
                return (int)linType;
            }
        }

        // 是否合法，判断判断是否相交,首点一定要是笔的首点
        private bool IsValidity(MapLayer ly,int  flag, bool bIsLast, bool bIsKey, double X, double Y)
        {
            // Returns false when the candidate point would coincide with the previous vertex or an
            // earlier one, or make the polyline cross itself. SketchList must not be null; with no
            // active node or no skNode, everything passes.
            bool bResult = true;
            Dot preDot = new Dot();
            Dot nowDot = new Dot();
            Dot preWPDot = new Dot();
            Dot nowWPDot = new Dot();

            // Flag 0 means X and Y are window pixels to convert; any other flag means they are
            // already map coordinates.
            if (flag == 0)
            {
                Dot tempMp = CoordinateTran.Wp2Mp(transformation, ly, (int)X, (int)Y);
                nowDot.X = tempMp.X;
                nowDot.Y = tempMp.Y;
            }
            else
            {
                nowDot.X = X;
                nowDot.Y = Y;
            }

            if (SketchList.ActiveNode >= 0 && skNode != null)
            {
                List<Dots> dotsList = null;
                NodeType nodeType = NodeType.NT_Point;
                skNode.GetDots(out dotsList, out nodeType);
                if (dotsList != null && dotsList.Count > 0)
                {
                    Dots dots = dotsList[0];
                    int iPtNum = dots.Count;

                    switch (linType)
                    {
                        // VertRectangle and every type not listed are not checked.
                        case LinType.VertRectangle:
                            break;
                        case LinType.Random:
                        case LinType.Bezier:
                        case LinType.LinkNode:
                            //处理与前一点重合的问题
                            if (iPtNum >= 1)
                            {
                                preDot.X = dots.GetItem(iPtNum - 1).X;
                                preDot.Y = dots.GetItem(iPtNum - 1).Y;

                                // With bIsKey, the last two stored vertices are compared instead
                                // of the candidate; both calls in this class pass false.
                                if (bIsKey)
                                {
                                    if (iPtNum >= 2)
                                    {
                                        preDot.X = dots.GetItem(iPtNum - 2).X;
                                        preDot.Y = dots.GetItem(iPtNum - 2).Y;
                                        nowDot.X = dots.GetItem(iPtNum - 1).X;
                                        nowDot.Y = dots.GetItem(iPtNum - 1).Y;
                                    }
                                    else
                                    {
                                        bResult = true;
                                        break;
                                    }
                                }

                                preWPDot = CoordinateTran.Mp2Wp(transformation, ly, preDot);
                                if (flag == 0)
                                {
                                    nowWPDot.X = X;
                                    nowWPDot.Y = Y;
                                }
                                else
                                {
                                    nowWPDot = CoordinateTran.Mp2Wp(transformation, ly, nowDot);
                                }

                                // The test is made in window coordinates, so two map points that
                                // fall on the same pixel count as a repeat; right clicks skip it.
                                if (preWPDot.X == nowWPDot.X && preWPDot.Y == nowWPDot.Y && !isRightButtonDown)
                                {
                                    bResult = false;
                                    break;
                                }
                            }

                            //处理自相交
                            if (iPtNum < 3)
                            {
                                break;
                            }

                            Dots dotsTemp = new Dots();
                            dotsTemp.Append(dots);
                            dotsTemp.Append(new Dot());
                            CrossStruct[] crossStruct = new CrossStruct[dotsTemp.Count];
                            for (int i = 0; i < dotsTemp.Count; i++)
                            {
                                crossStruct[i] = new CrossStruct();
                            }

                            if (!bIsKey)
                            {
                                dotsTemp.SetItem(dotsTemp.Count - 1, new Dot(nowDot.X, nowDot.Y));
                            }

                            // Compares the candidate with the vertices from index 1 up to the last
                            // stored one; landing within 1e-6 of any of them is invalid. Index 0
                            // is skipped, since returning to the first vertex closes the ring.
                            for (int i = dotsTemp.Count - 1, j = 1; j < i; ++j)
                            {
                                double x1 = Math.Abs(dotsTemp.GetItem(j).X - nowDot.X);
                                double y1 = Math.Abs(dotsTemp.GetItem(j).Y - nowDot.Y);
                                double length = Math.Sqrt(x1 * x1 + y1 * y1);
                                double range = 0.000001;
                                if (length < range)
                                {
                                    bResult = false;
                                    break;
                                }
                            }

                            // The candidate P is pushed past itself along the new segment: (200P -
                            // Q)/199 equals P + (P - Q)/199. Example: Q = 0, P = 199 gives 200, so
                            // an end that only touches an earlier edge reaches across it.
                            if (!bIsLast)
                            {
                                double x = (200 * dotsTemp.GetItem(dotsTemp.Count - 1).X - dotsTemp.GetItem(dotsTemp.Count - 2).X) /
                                           199;
                                double y = (200 * dotsTemp.GetItem(dotsTemp.Count - 1).Y - dotsTemp.GetItem(dotsTemp.Count - 2).Y) /
                                           199;
                                dotsTemp.SetItem(dotsTemp.Count - 1, new Dot(x, y));
                            }
                            else
                            {
                                // When closing, the last slot becomes the first vertex, so the
                                // closing segment is what is tested.
                                dotsTemp.SetItem(dotsTemp.Count - 1,
                                                 new Dot(dotsTemp.GetItem(0).X, dotsTemp.GetItem(0).Y));
                            }
                            int result = GisMath.ArcSelfCross(dotsTemp, ref crossStruct);
                            if (result > 0)
                            {
                                bResult = false;
                            }

                            break;
                        case LinType.VerLine:
                            // VerLine candidates are first moved onto the line perpendicular to
                            // the last segment; the moved point is used only for this check and is
                            // not returned.
                            if (!bIsLast)
                            {
                                double screenx = nowDot.X;
                                double screeny = nowDot.Y;
                                AdjustDotToRequire(ref screenx, ref screeny);
                                nowDot.X = screenx;
                                nowDot.Y = screeny;
                            }

                            //处理自相交
                            if (iPtNum >= 3)
                            {
                                Dots dotsTemp2 = new Dots();
                                dotsTemp2.Append(dots);
                                dotsTemp2.Append(new Dot());
                                CrossStruct[] crossStruct2 = new CrossStruct[dotsTemp2.Count];
                                for (int i = 0; i < dotsTemp2.Count; i++)
                                {
                                    crossStruct2[i] = new CrossStruct();
                                }

                                if (!bIsKey)
                                {
                                    dotsTemp2.SetItem(dotsTemp2.Count - 1, new Dot(nowDot.X, nowDot.Y));
                                }

                                if (!bIsLast)
                                {
                                    double x = (200 * dotsTemp2.GetItem(dotsTemp2.Count - 1).X -
                                                dotsTemp2.GetItem(dotsTemp2.Count - 2).X) / 199;
                                    double y = (200 * dotsTemp2.GetItem(dotsTemp2.Count - 1).Y -
                                                dotsTemp2.GetItem(dotsTemp2.Count - 2).Y) / 199;
                                    dotsTemp2.SetItem(dotsTemp2.Count - 1, new Dot(x, y));
                                }
                                else
                                {
                                    dotsTemp2.SetItem(dotsTemp2.Count - 1, new Dot(nowDot.X, nowDot.Y));
                                }

                                int result2 = GisMath.ArcSelfCross(dotsTemp2, ref crossStruct2);
                                if (result2 > 0)
                                {
                                    bResult = false;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            return bResult;

        }

        /// <summary>
        /// Needs at least two vertices. The perpendicular line through the last vertex is built,
        /// then the candidate and that line go to GisMath.GetAVectDot, and on a positive return dx
        /// and dy are replaced with its result.
        /// </summary>
        private void AdjustDotToRequire(ref double dx, ref double dy)
        {
            if (skNode != null)
            {
                List<Dots> dotsList = null;
                NodeType nodeType = NodeType.NT_LinkNode;
                skNode.GetDots(out dotsList, out nodeType);
                if (dotsList != null && dotsList.Count > 0)
                {
                    Dots dots = dotsList[0];
                    if (dots.Count > 1)
                    {
                        Dot dot1 = new Dot();
                        if (GetVerDotAsideLine(dots.GetItem(dots.Count - 2), dots.GetItem(dots.Count - 1), out dot1) > 0)
                        {
                            Dot dot2 = new Dot();
                            Dot dot3 = new Dot();
                            Dot checkDot = new Dot();
                            dot2.X = dots.GetItem(dots.Count - 1).X;
                            dot2.Y = dots.GetItem(dots.Count - 1).Y;
                            dot3.X = dot1.X;
                            dot3.Y = dot1.Y;
                            checkDot.X = dx;
                            checkDot.Y = dy;
                            if (GisMath.GetAVectDot(dot2, dot3, checkDot, out checkDot) > 0)
                            {
                                dx = checkDot.X;
                                dy = checkDot.Y;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 for identical points, otherwise 1 with dot3 on the line through dot2 that is
        /// perpendicular to dot1-dot2. Example: dot1 (0,0), dot2 (2,2): slope 1, perpendicular
        /// slope -1, dot3 = (0,4).
        /// </summary>
        private int GetVerDotAsideLine(Dot dot1, Dot dot2, out Dot dot3)
        {
            int iResult = 0;
            dot3 = new Dot();

            if (dot1.X == dot2.X && dot1.Y == dot2.Y)
            {
                return iResult;
            }

            double k = 0; //第一条直线方程的斜率。 


            // A vertical segment gets a horizontal perpendicular at dot2's Y; a horizontal one (k
            // == 0) gets a vertical perpendicular at dot2's X.
            if (dot1.X == dot2.X)
            {
                dot3.X = dot2.Y - dot1.Y;
                dot3.Y = dot2.Y;
                iResult = 1;
            }
            else
            {
                k = (dot2.Y - dot1.Y) / (dot2.X - dot1.X);
                if (k == 0)
                {
                    dot3.X = dot2.X;
                    dot3.Y = dot2.X - dot1.X;
                    iResult = 1;
                }
                else
                {
                    double k1 = -1 / k;
                    dot3.X = dot1.X;
                    dot3.Y = k1 * (dot1.X - dot2.X) + dot2.Y;
                    iResult = 1;
                }
            }

            return iResult;
        }

        /// <summary>
        /// Returns 0 for a point well inside the client area; otherwise stores the client centre in
        /// MidPoint and returns 1. Example: width 800 and TOLERANCE 30: x = 31 is inside, while x =
        /// 750 leaves 50, not more than 50, so it counts as the edge.
        /// </summary>
        private int InputPointOnEdge(int InX, int InY, ref Point MidPoint)
        {
            Rectangle rtRect = mapControl.ClientRectangle;
            if (InX - rtRect.Left > TOLERANCE && rtRect.Right - InX > TOLERANCE + 20 &&
                InY - rtRect.Top > TOLERANCE && rtRect.Bottom - InY > TOLERANCE + 20)
            {
                return 0;
            }

            MidPoint.X = (rtRect.Left + rtRect.Right) / 2;
            MidPoint.Y = (rtRect.Top + rtRect.Bottom) / 2;

            return 1;
        }

        #endregion

    }
}
