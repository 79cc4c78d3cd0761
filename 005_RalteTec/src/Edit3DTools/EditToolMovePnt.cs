/*
 * Runs an interactive 3D scene tool that picks a line feature, snaps to one of its vertices and
 * moves that vertex, writing the new coordinates back to the feature class and refreshing the
 * scene. A pick chooses the line and opens its feature class. Snap results then choose the vertex,
 * save a copy of the vertex list and place a move gizmo there, with coordinates multiplied by the
 * layer scale. Dragging the gizmo previews the edit in DrawEditLineMode and mouse-up commits it
 * through UpdateLine. In mode 1 a right click snaps a target and welds the vertex onto it, and
 * mode 2 also shifts nearby vertices by a falloff. Shared fields such as nowDot, pntIndex, varLine
 * and editSfcls tie the handlers together, and ReSetState or Stop release them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Info;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.G3DMappingBase;
using System.Drawing;
using Color = System.Drawing.Color;
using RalteTec.G3DMapping.Com;
using RalteTec.Geologic.Map;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoMap;
using static RalteTec.GeoMap.EditHistory;
using RalteTec.Edit3D.History;
using RalteTec.Geologic.Model;

namespace RalteTec.Edit3DTools
{
    //
    //注：这个类的移点操作为右键直接移点，左键调用编辑操作进行编辑
    //
    /// 添加修改点工具
    public class EditToolMovePnt : BasTool
    {
        //3D窗口
        private SceneControl control = null;
        //当前的点
        private Dot3D nowDot = null;
        //判断节点是否需要显示相关更多的点
        private bool hasCatch = false;
        //负责动态显示的对象
        Graphics3D graphics = null;
        //编辑图层对应的节点编号
        List<uint> entIndex = null;
        //比例系数
        Dot3D scale = null;
        //MGEditMoveNodeCls 对象，用于显示对应节点
        G3DEditMoveTool movePntObj = null;
        //是否选择了点
        private bool hasDot = false;
        //标记是否选择了线
        private bool hasLine = false;
        //判断编辑操作类型 - 1 直接编辑 2 线焊接点 3 平滑移点
        //添加点编辑操作类型为0，必须在移点之前设置为0
        private int editOperType = 0;
        //决定编辑器的层管理类实例
        private G3DLayer editLayer = null;
        //决定编辑器的场景管理类实例
        private Scene editScene = null;
        //当前的编辑对象的索引信息
        private ModelInfo editmdinfo = null;
        //决定捕捉的类实例指针
        private SnapTool3D SnpatorObj = null;
        //是否需要显示辅助捕捉点
        //捕捉到的时候显示，其他时候不显示
        private bool bShowAssistDot = false;
        //移动的点
        private Dot3D moveingCatchDot = null;
        //点击鼠标获得的三维对象的索引信息
        private ModelInfo mdinfo = null;
        //当前显示的序列图形
        Graphics3D graphicsAssistLine = null;
        // 三维可视化信息
        private SurfaceInfo info = null;
        //已链接的线对象
        RalteTec.GeoObjects.Geometry.GeoVarLine varLine = null;
        //编辑的要素类
        SFeatureCls editSfcls = null;
        //当前操作的点的索引
        int pntIndex = -1;
        //左键是否按下
        bool lbtnDown = false;
        //拷贝线移动点之前的所有点的坐标信息
        Dots3D beforeMoveDots = null;
        //是否添加节点
        bool addPnt = false;
        //影响点的圆半径
        static double searchR = 300;
        //影响因子
        double affectEsp = 0.1;
        //实际效果移动影响点的索引集合    
        List<long> Changeindexs = null;
        //修改对象元素类型
        GeomType editType = GeomType.GTUnknown;
        //右键是否按下
        bool rbtndown = false;
        //线串索引中点是第一个还是 ,false 移动的是前一个 ， true 移动的是后一个，-1 代表没点
        //这里表示当前的公共端点中被移动点范围内的岔线端点的编号
        List<long> resID = null;
        /// <summary>
        /// Parallel to resID, holding the end flag GetArcID returned for each connected line.
        /// UpdateLine treats 0 as that line's first vertex and any other value as its last.
        /// </summary>
        List<int> poss = null;
        //显示xyz移动的方向线的要素信息
        LinInfo3D xLInfo = null;
        /// <summary>
        /// Styles for the Y and Z axis assist lines drawn during a drag. InitLInfo3D fills them,
        /// and xLInfo also styles the previewed edited line in DrawEditLineMode.
        /// </summary>
        LinInfo3D yLInfo = null;
        LinInfo3D zLInfo = null;
        //显示当前坐标信息
        IStatic xyzStatic = null;
        //显示当前操作信息的静态条
        IStatic operateStatic = null;
        //自定义点颜色
        uint colValue = 0;
        //捕捉点类型
        int catchType = 0;
        //捕捉半径
        double catchR = 8;
        //所选择要编辑的点数据源
        PickTool pickTool = null;
        //线不进行编辑的时候的显示  
        bool LeftBtn = false;
        /// <summary>
        /// Draws the edited line's vertices and, in mode 2, the influence circle. It is created
        /// only while canDraw is true, and it is rebuilt with the current scale and point size
        /// after undo or redo.
        /// </summary>
        G3DDrawLineCls drawObj = null;
        //点大小
        int pntSize = 8;
        //点颜色
        int pntColor = 4;
        //竖直方向的
        int MoveType = -1;           //-1表示没有进行移动  -1 x方向，-2 y方向，-3 z方向， -4 xoy， -5 xoz，-6 yoz
        /// <summary>
        /// Only read in this class. While it is true, the constructor and the pick and snap paths
        /// create drawObj when it is missing.
        /// </summary>
        bool canDraw = true;
        //应用程序
        private IApplication App = null;
        //三维标注管理
        private Label3DManager label3DMgr = null;
        //移动对象是否已初始化位置
        private bool hasInit = false;
        //是否显示公共端点相连的线
        private bool needShowMore = false;
        //事件句柄
        private MouseEventHandler dbMouseHand = null;
        /// <summary>
        /// Delegates are kept so that RemoveEvent can unsubscribe the same instances AddEvent
        /// attached to static events. Each one is nulled once it has been removed.
        /// </summary>
        private XtraEditTreeControl.ICommandUnvisiableHandle TreeHand = null;
        private XtraEditTreeControl.ICommandVisiableHandle TreeHandVisible = null;
        private XtraEditTreeControl.IDeleteLayerHandle TreeDelHand = null;
        private XtraEditTreeControl.ICommandScaleHandle TreeScaleHand = null;
        private EventContents.GMPOpenedHandle GMPOpen = null;
        private EventContents.GMPClosedHandle GMPClose = null;
        private EditHistoryHandle afterUnRedoHand = null;
        private HistorySingle.Event3DHand UndoRedoHand = null;
        private SnapTool3D.SnapDotEventHandler catchHand = null;
        private MessageClass.FireMSGEvent msgHand = null;
        //是否可见
        private bool bVisible = true;
        //当前捕捉的坐标轴
        private int CatchAxis = 0;

        //带xyz坐标设置的对话框
        private MoveParam MoveParamDlg = null;

        /// <summary>
        /// Builds the tool for one edit mode given by oper. If app or the scene control is missing
        /// it returns early, leaving most fields null. Order matters here: the snap tool must exist
        /// before InitOper sets its mask. LoadParam runs after InitOper, so the saved snap type and
        /// tolerance replace the mode's default mask before JudgeCatchType checks it.
        /// </summary>
        public EditToolMovePnt(IApplication app, int oper)
        {
            App = app;
            if (App == null)
            {
                return;
            }
            // The status-bar statics are looked up by type name, so either one may stay null.
            // Every later caption update checks for that.
            App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);
            control = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
            if (control == null)
            {
                return;
            }
            Camera camera = new Camera();
            control.GetCamera(ref camera);
            if (camera != null)
            {
                Dot3D dot = camera.GetPosition();
            }
            // Starts with unit scale. The real layer scale is taken in pickTool_Picked once a line
            // is chosen.
            scale = new Dot3D(1, 1, 1);
            SnpatorObj = new SnapTool3D(control);
            SnpatorObj.SetScale(scale.X, scale.Y, scale.Z);
            // Snap results arrive in SnpatorObj_SnapClickEvent, which is where a vertex is
            // actually chosen.
            catchHand = new SnapTool3D.SnapDotEventHandler(SnpatorObj_SnapClickEvent);
            SnpatorObj.SnapClickEvent += catchHand;
            catchType = 0;
            moveingCatchDot = new Dot3D();
            graphics = null;
            pickTool = new PickTool(control);
            pickTool.Picked += new PickTool.PickHandler(pickTool_Picked);
            // The pick tolerance is the snap radius cut to a whole number, so 8.0 gives 8. Later
            // changes to catchR do not reach the pick tool.
            pickTool.SetPickTolerance((uint)catchR);
            entIndex = new List<uint>();
            movePntObj = new G3DEditMoveTool(control);
            hasDot = false;
            hasLine = false;
            control.SetActiveTool(this);
            pntIndex = -1;
            info = new SurfaceInfo();
            info.FillColor = 3;
            info.TransparentColor = 0;
            control.Cursor = Cursors.Default;
            InitLInfo3D();
            label3DMgr = new Label3DManager();
            label3DMgr.SetActiveView(control);
            //自定义点的颜色为绿色
            Color txtColor = Color.FromArgb(255, 0, 255, 0);
            // Stores the label colour as packed ARGB. Opaque green is 0xFF00FF00, reinterpreted as
            // an unsigned value.
            colValue = (uint)txtColor.ToArgb();
            this.editOperType = oper;
            InitOper();
            if (canDraw)
            {
                // Point size and colour for the vertex drawer come from the saved line-input
                // parameters.
                InputLineParam.LoadParam();
                pntSize = (int)InputLineParam.dPntSize;
                pntColor = InputLineParam.pntColor;
                drawObj = new G3DDrawLineCls(control);
                drawObj.SetScale(scale);
                drawObj.SetPixSize(pntSize);
            }

            // Start turns on picking and global snapping. HistorySingle is bound to this control
            // before any edit is recorded.
            this.Start();
            HistorySingle.Initialize(control);
            AddEvent();
            LoadParam();
            SnpatorObj.SetSnapType((uint)catchType);//节点获取
            SnpatorObj.SetTolerance(catchR);
            // Only the weld mode applies the assist-dot setting to the snap tool.
            if (editOperType == 1)
            {
                SnpatorObj.SetAssistDotShow(bShowAssistDot);
            }

            JudgeCatchType();
        }

        /// <summary>
        /// Stops the tool with a prompt when the snap mask is exactly 0, exactly the boundary flag
        /// 32768, or exactly the surface flag 65536. Any mix passes, such as 4096 + 32768 = 36864.
        /// </summary>
        private void JudgeCatchType()
        {
            if (catchType == 0)
            {
                MessageBox.Show("请设置捕捉点的类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
                this.Stop();
            }
            else if (catchType == 32768)
            {
                MessageBox.Show("请设置捕捉点的类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
                this.Stop();
            }
            else if (catchType == 65536)
            {
                MessageBox.Show("请设置捕捉点的类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
                this.Stop();
            }
        }
        /// <summary>
        /// Detaches every handler that AddEvent attached, and each guard makes a repeated call
        /// harmless. The closing handler is removed through a new delegate instance, which works
        /// because delegate removal matches on target and method.
        /// </summary>
        private void RemoveEvent()
        {
            if (dbMouseHand != null)
            {
                control.MouseDoubleClick -= dbMouseHand;
                dbMouseHand = null;
            }
            if (TreeHand != null) //接替移除事件的操作
            {
                XtraEditTreeControl.ICommandUnvisiableEvent -= TreeHand;
                TreeHand = null;
            }
            if (TreeHandVisible != null)
            {
                XtraEditTreeControl.ICommandVisiableEvent -= TreeHandVisible;
                TreeHandVisible = null;
            }
            if (TreeDelHand != null)
            {
                XtraEditTreeControl.IDeleteLayerEvent -= TreeDelHand;
                TreeDelHand = null;
            }
            if (TreeScaleHand != null)
            {
                XtraEditTreeControl.ICommandChangeScaleEvent -= TreeScaleHand;
                TreeScaleHand = null;
            }
            if (GMPOpen != null)
            {
                EventContents.GMPOpenedEvent -= GMPOpen;
                GMPOpen = null;
            }
            if (GMPClose != null)
            {
                EventContents.GMPClosedEvent -= GMPClose;
                GMPClose = null;
            }
            if (UndoRedoHand != null)
            {
                HistorySingle.AfterRedoUndoEvent3D -= UndoRedoHand;
                UndoRedoHand = null;
            }
            if (afterUnRedoHand != null)
            {
                HistorySingle.AfterRedoUndoEvent -= afterUnRedoHand;
                afterUnRedoHand = null;
            }
            if (msgHand != null)
            {
                MessageClass.MSGEventHand -= msgHand;
                msgHand = null;
            }
            App.ApplicationClosingEvent -= new ApplicationClosingHandler(App_ApplicationClosingEvent);
        }
        /// <summary>
        /// Subscribes to static events, which keeps this instance reachable from them until Stop
        /// calls RemoveEvent.
        /// </summary>
        private void AddEvent()
        {
            dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
            control.MouseDoubleClick += dbMouseHand;

            afterUnRedoHand = new EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            HistorySingle.AfterRedoUndoEvent += afterUnRedoHand;

            UndoRedoHand = new HistorySingle.Event3DHand(HistorySingle_BeforeRedoUndoEvent3D);
            HistorySingle.AfterRedoUndoEvent3D += UndoRedoHand;
            TreeHand = new XtraEditTreeControl.ICommandUnvisiableHandle(XtraEditTreeControl_ICommandUnvisiableEvent);
            TreeHandVisible = new XtraEditTreeControl.ICommandVisiableHandle(XtraEditTreeControl_ICommandVisiableEvent);
            TreeDelHand = new XtraEditTreeControl.IDeleteLayerHandle(XtraEditTreeControl_IDeleteLayerEvent);
            XtraEditTreeControl.ICommandUnvisiableEvent += TreeHand;
            XtraEditTreeControl.ICommandVisiableEvent += TreeHandVisible;
            XtraEditTreeControl.IDeleteLayerEvent += TreeDelHand;

            TreeScaleHand = new XtraEditTreeControl.ICommandScaleHandle(XtraEditTreeControl_ICommandChangeScaleEvent);
            XtraEditTreeControl.ICommandChangeScaleEvent += TreeScaleHand;

            GMPOpen = new EventContents.GMPOpenedHandle(EventContents_GMPOpenedEvent);
            EventContents.GMPOpenedEvent += GMPOpen;

            GMPClose = new EventContents.GMPClosedHandle(EventContents_GMPClosedEvent);
            EventContents.GMPClosedEvent += GMPClose;

            msgHand = new MessageClass.FireMSGEvent(MessageClass_MSGEventHand);
            MessageClass.MSGEventHand += msgHand;
            App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);
        }

        /// <summary>
        /// Handles a change in the edited layer's display scale. Layers are matched by URL after
        /// lower-casing and rewriting /fds/ to /ds/, so both spellings count as the same layer.
        /// nowDot is kept in scaled space, so each axis is multiplied by new over old: X 100 at old
        /// scale 2 and new scale 4 becomes 200. scale is replaced only afterwards, because the old
        /// value is the divisor.
        /// </summary>
        void XtraEditTreeControl_ICommandChangeScaleEvent(List<GMLayer> layers, Dot3D scale0)
        {
            if (layers == null)
            {
                return;
            }
            if (editSfcls == null) return;
            string now = editSfcls.URL.ToLower();
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i] == null)
                    continue;
                if (layers[i].m_layerURL == null)
                    continue;
                // now is normalised inside the loop. After the first pass it no longer contains
                // /fds/, so later passes leave it unchanged.
                if (now.Contains("/fds/")) now = now.Replace("/fds/", "/ds/");
                string find = layers[i].m_layerURL.ToLower();
                if (find.Contains("/fds/")) find = find.Replace("/fds/", "/ds/");
                if (string.Compare(now, find, true) == 0)
                {
                    if (drawObj != null)
                    {
                        // The drawer is rescaled first, and then the stored vertices are redrawn
                        // at the new scale.
                        drawObj.Update(scale0);
                        DrawShowLinePnt();
                    }
                    if (movePntObj != null && hasInit && nowDot != null)
                    {
                        //更新编辑位置
                        nowDot.X = (nowDot.X * scale0.X / scale.X);
                        nowDot.Y = (nowDot.Y * scale0.Y / scale.Y);
                        nowDot.Z = (nowDot.Z * scale0.Z / scale.Z);
                        movePntObj.onMoveToPosition(nowDot);
                    }
                    scale = scale0.Clone();
                    break;
                }
            }
        }

        //接收MSG发射的信道
        private void MessageClass_MSGEventHand(int type)
        {
            // A tool-parameter message rebuilds the snap mask from the settings form. A line-style
            // message reloads point size and colour and pushes them into the vertex drawer.
            if (type == (int)MessageClass.MSGType.ToolParamType)
            {
                ComParamForm_MSGHand();
            }
            if (type == (int)MessageClass.MSGType.G3DLineType)
            {
                InputLineParam.LoadParam();
                pntSize = (int)InputLineParam.dPntSize;
                pntColor = InputLineParam.pntColor;
                if (drawObj != null)
                {
                    drawObj.Update(pntSize, pntColor);
                    drawObj.SetPixSize(pntSize);
                }
            }
        }

        //加载捕捉参数
        public void LoadParam()
        {
            // DealTop is static, so loading it here changes common-endpoint handling for every
            // instance of this tool.
            InputLineParam.LoadParam();
            catchType = InputLineParam.PickType;
            catchR = InputLineParam.PickEsp;
            bShowAssistDot = InputLineParam.bShowAssistDot;
            DealTop = InputLineParam.DealLineTop;

        }
        //捕捉类型发生变化
        private void ComParamForm_MSGHand()
        {
            // Rebuilds catchType from scratch as a sum of flag values, one per checked box: head
            // plus node gives 4096 + 8192 = 12288. Turning common-endpoint handling off hides the
            // extra lines at once, by clearing needShowMore and redrawing.
            ComParamForm form = ComParamForm.GetSingle();
            if (form == null)
            {
                return;
            }
            catchType = 0;

            if (form.CatchHead)
            {
                catchType += 4096;
            }
            if (form.CatchNode)
            {
                catchType += 8192;
            }
            if (form.CatchMiddle)
            {
                catchType += 16384;
            }
            if (form.CatchBoundary)
            {
                catchType += 32768;
            }
            if (form.CatchSurface)
            {
                catchType += 65536;
            }
            DealTop = form.DealLineEndPntTop;
            if (!DealTop)
            {
                needShowMore = false;
                DrawShowLinePnt();
            }
            // The new radius goes to the snap tool only. pickTool keeps the tolerance it was given
            // in the constructor.
            catchR = form.CatchR;
            SnpatorObj.SetSnapType((uint)catchType);//节点获取
            SnpatorObj.SetTolerance(catchR);
            if (editOperType == 1)
            {
                SnpatorObj.SetAssistDotShow(form.BShowAssistDot);
            }

            JudgeCatchType();
        }
        //刷新工具
        private void EventContents_GMPClosedEvent(object obj)
        {
            // Opening or closing a map document drops the current line, data source and drawings
            // through ReSetState.
            ReSetState();
        }
        //刷新工具
        private void EventContents_GMPOpenedEvent(object obj)
        {
            ReSetState();
        }
        /// 
        /// 删除三维场景中的文件图层刷新工具
        /// 
        /// 删除可视化图层的路径
        private void XtraEditTreeControl_IDeleteLayerEvent(string url)
        {
            // Resets only when the deleted layer is the one being edited. URLs are matched with
            // the same /fds/ to /ds/ rule used by the scale handler.
            if (url == null)
            {
                return;
            }
            if (editSfcls == null) return;
            // Both URLs are lower-cased before "/fds/" is rewritten.
            string now = editSfcls.URL.ToLower();
            if (now.Contains("/fds/")) now = now.Replace("/fds/", "/ds/");
            string find = url.ToLower();
            if (find.Contains("/fds/")) find = find.Replace("/fds/", "/ds/");
            if (string.Compare(now, find, true) == 0)
            {
                ReSetState();
            }
        }
        /// <summary>
        /// Showing the edited layer in the tree shows the gizmo again and redraws the vertices
        /// through SetVisible. Other layers in the list are ignored, and matching stops at the
        /// first hit.
        /// </summary>
        private void XtraEditTreeControl_ICommandVisiableEvent(List<GMLayer> layers)
        {
            if (layers == null)
            {
                return;
            }
            if (editSfcls == null) return;
            string now = editSfcls.URL.ToLower();
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i] == null)
                {
                    continue;
                }
                if (layers[i].m_layerURL == null)
                {
                    continue;
                }
                if (now.Contains("/fds/")) now = now.Replace("/fds/", "/ds/");
                string find = layers[i].m_layerURL.ToLower();
                if (find.Contains("/fds/")) find = find.Replace("/fds/", "/ds/");
                if (string.Compare(now, find, true) == 0)
                {
                    SetVisible(true);
                    break;
                }
            }
        }
        /// <summary>
        /// Hiding the edited layer in the tree hides the gizmo and clears the vertex drawing. It
        /// matches layers the same way as the show handler.
        /// </summary>
        private void XtraEditTreeControl_ICommandUnvisiableEvent(List<GMLayer> layers)
        {
            if (layers == null)
            {
                return;
            }
            if (editSfcls == null) return;
            string now = editSfcls.URL.ToLower();
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i] == null)
                {
                    continue;
                }
                if (layers[i].m_layerURL == null)
                {
                    continue;
                }
                if (now.Contains("/fds/")) now = now.Replace("/fds/", "/ds/");
                string find = layers[i].m_layerURL.ToLower();
                if (find.Contains("/fds/")) find = find.Replace("/fds/", "/ds/");
                if (string.Compare(now, find, true) == 0)
                {
                    SetVisible(false);
                    break;
                }
            }
        }

        //初始化操作
        private void InitOper(bool bReset = true)
        {
            // Each mode sets its own snap mask. Mode 0 and mode 1 snap heads and nodes, mode 1
            // also snaps boundaries for welding onto surfaces, and mode 2 snaps nodes only.
            // A key release passes bReset false and only refreshes the caption, keeping the
            // snap mask and smoothing settings the user has set since.
            if (editOperType == 0)
            {
                // In mode 0 the mask is reset only when the status static was found. Without that
                // static, the mask left by LoadParam or an earlier setting stays.
                if (operateStatic != null)
                {
                    if (bReset)
                    {
                        catchType = 0;
                        catchType += 4096;
                        catchType += 8192;
                        SnpatorObj.SetSnapType((uint)catchType);//节点获取
                    }
                    string caption = "移动点 , E/e键调用设置框";
                    if (DealTop)
                    {
                        caption += "，公共端点一致性处理开启(T/t键开启或关闭)";
                    }
                    else
                    {
                        caption += "，公共端点一致性处理关闭(T/t键开启或关闭)";
                    }
                    caption = "线上移点";
                    App.PluginContainer.SetStaticCaption(operateStatic, caption);
                }
            }
            // This branch does not test bReset, so every call, including the one on each key
            // release, sets the mask back to head + node + boundary (4096 + 8192 + 32768 = 45056).
            if (editOperType == 1)
            {
                catchType = 0;
                catchType += 4096;
                catchType += 8192;
                catchType += 32768;
                SnpatorObj.SetSnapType((uint)catchType);
                if (operateStatic != null)
                {
                    string caption = "焊接点";
                    if (DealTop)
                    {
                        caption += "，公共端点一致性处理开启(T/t键开启或关闭)";
                    }
                    else
                    {
                        caption += "，公共端点一致性处理关闭(T/t键开启或关闭)";
                    }
                    caption = "线焊接点";
                    App.PluginContainer.SetStaticCaption(operateStatic, caption);
                }
            }
            else if (editOperType == 2)
            {
                // Smoothing radius, falloff mode and influence are loaded from the tool config.
                // searchR and modeType are static, so these values are shared by all instances.
                if (bReset)
                {
                    ToolsParamCFG.GetSingle();
                    searchR = ToolsParamCFG.CircleR;
                    modeType = ToolsParamCFG.modeType;
                    affectEsp = ToolsParamCFG.affectDis;
                    catchType = 0;
                    catchType += 8192;
                    SnpatorObj.SetSnapType((uint)catchType);
                }
                if (operateStatic != null)
                {
                    string caption = "平滑移动点，E/e键调用设置框";
                    if (DealTop)
                    {
                        caption += "，公共端点一致性处理开启(T/t键开启或关闭)";
                    }
                    else
                    {
                        caption += "，公共端点一致性处理关闭(T/t键开启或关闭)";
                    }
                    caption = "线平滑移点";
                    App.PluginContainer.SetStaticCaption(operateStatic, caption);
                }
            }
        }

        /// 清除移动节点对象
        public void MoveObjClear()
        {
            // Replaces the gizmo with a fresh one instead of reusing it, and clears hasInit so the
            // next chosen vertex calls InitPos. It is called when F7 switches to adding a point.
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new G3DEditMoveTool(control);
                hasInit = false;
                hasDot = false;
            }
            if (MoveParamDlg != null)
            {
                MoveParamDlg.Dispose();
                MoveParamDlg = null;
            }
        }

        /// 初始化XYZ线的信息
        private void InitLInfo3D()
        {
            // Line styles for the three axis assist lines. They differ only in fill colour.
            xLInfo = new LinInfo3D();
            xLInfo.FillColor = 6;
            xLInfo.LibID = 0;
            xLInfo.Width = 1;
            xLInfo.TransparentColor = 30;
            xLInfo.TextureScale = 1;

            yLInfo = new LinInfo3D();
            yLInfo.FillColor = 7;
            yLInfo.LibID = 0;
            yLInfo.Width = 1;
            yLInfo.TransparentColor = 30;
            yLInfo.TextureScale = 1;

            zLInfo = new LinInfo3D();
            zLInfo.FillColor = 5;
            zLInfo.LibID = 0;
            zLInfo.Width = 1;
            zLInfo.TransparentColor = 30;
            zLInfo.TextureScale = 1;
        }

        /// <summary>
        /// After undo or redo the stored geometry may no longer match what is drawn. The vertex
        /// drawer is rebuilt and redrawn from the feature class, the gizmo and chosen vertex are
        /// dropped, and the temporary preview is deleted. hasLine and the chosen line stay, so the
        /// user can snap a new vertex on the same line.
        /// </summary>
        void HistorySingle_AfterRedoUndoEvent(object sender, HistoryEventArgs e)
        {
            if (drawObj != null)
            {
                drawObj.Dispose();
                drawObj = null;
                drawObj = new G3DDrawLineCls(control);
                drawObj.SetScale(scale);
                drawObj.SetPixSize(pntSize);
            }
            DrawShowLinePnt();
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new G3DEditMoveTool(control);
                hasInit = false;
                hasDot = false;
                pntIndex = -1;
            }
            if (graphics != null)
            {
                control.DeleteGraphics(graphics);
                graphics = null;
            }
            if (SnpatorObj != null)
            {
                SnpatorObj.ResetState();
            }
        }

        /// <summary>
        /// Subscribed to HistorySingle.AfterRedoUndoEvent3D despite its name. It returns early for
        /// anything that is not model data.
        /// </summary>
        void HistorySingle_BeforeRedoUndoEvent3D(object sender, History3DEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            //如果不是模型数据的话返回
            if (e.GetDataOper() != (int)OGDataOperType.ModelType)
            {
                return;
            }
            //初始化数据
            G3DLayer layer = e.GetLayer();
            uint index = (uint)e.GetOID();
            OperationType type = e.GetOperType();
            int dataType = e.GetDataType();
        }
        /// <summary>
        /// Closing the application stops the tool, which also saves the DealTop setting.
        /// </summary>
        private void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            this.Stop();
        }
        /// <summary>
        /// Returns a copy of the first boundary vertex that ComFunClass.FindDot matches to showDot,
        /// checking boundary rings in order. It returns null when the surface is null or no ring
        /// holds a match.
        /// </summary>
        private Dot3D GetRealDot(GeoAnySurface anysurface, Dot3D showDot)
        {
            Dot3D realDot = null;
            if (anysurface == null)
            {
                return null;
            }
            //获得三维对象的边界信息
            List<Dots3D> boundarys = new List<Dots3D>();
            GeoMode.G3DGetSurfaceBoundary(anysurface, ref boundarys);
            for (int i = 0; i < boundarys.Count; i++)
            {
                int indexSearch = ComFunClass.FindDot(boundarys[i], showDot, 1);
                if (indexSearch < 0)
                {
                    continue;
                }
                realDot = boundarys[i].GetItem(indexSearch).Clone();
                break;
            }
            return realDot;
        }
        /// <summary>
        /// Finds the weld target. moveingCatchDot starts as the snapped point, then the target
        /// layer's feature class is opened and the point is replaced by a matching stored vertex of
        /// a line, or of a surface boundary. If the layer cannot be opened or no vertex matches,
        /// the snapped point stays.
        /// </summary>
        private void GetRealDot(ModelInfo mdinfo0, Dot3D showdot)
        {
            moveingCatchDot = showdot.Clone();
            Scene scene_s = control.GetScene(mdinfo0.SddEntity);
            if (scene_s == null)
            {
                return;
            }
            G3DLayer scrLayer = scene_s.GetLayerEx((int)mdinfo0.LayerIndex);
            if (scrLayer == null)
            {
                return;
            }
            SFeatureCls editSfclsTemp = new SFeatureCls();
            bool bFlag = editSfclsTemp.Open(scrLayer.URL);
            if (bFlag == false)
            {
                editSfclsTemp.Dispose();
                editSfclsTemp = null;
            }
            else
            {
                if (editSfclsTemp.GeomType == GeomType.GTLine) //编辑点线
                {
                    GeoVarLine varLineTemp = editSfclsTemp.GetGeometry(mdinfo0.ModelID) as GeoVarLine;
                    if (varLineTemp == null)
                    {
                        editSfclsTemp.Close();
                        editSfclsTemp.Dispose();
                        editSfclsTemp = null;
                    }
                    else
                    {
                        Dots3D dots = varLineTemp.Get3Dots();
                        int nseach = ComFunClass.FindDot(dots, showdot, 1);
                        if (nseach < 0)
                        {
                            editSfclsTemp.Close();
                            editSfclsTemp.Dispose();
                            editSfclsTemp = null;
                            moveingCatchDot = showdot.Clone();
                        }
                        else moveingCatchDot = dots.GetItem(nseach).Clone();
                    }
                }
                else if (editSfclsTemp.GeomType == GeomType.GTRegion) //编辑点面
                {
                    if (editSfclsTemp.GetGeometryType(mdinfo0.ModelID) == GeometryType.G3D_Any_Surface)
                    {
                        GeoAnySurface surface = editSfclsTemp.GetGeometry(mdinfo0.ModelID) as GeoAnySurface;
                        Dot3D getDot = GetRealDot(surface, showdot);
                        if (getDot != null)
                        {
                            moveingCatchDot = getDot.Clone();
                        }
                    }
                    // A multi surface is searched part by part, and the search stops at the first
                    // part that has a match.
                    if (editSfclsTemp.GetGeometryType(mdinfo0.ModelID) == GeometryType.G3D_Multi_Surface)
                    {
                        GeoMultiSurface multSufce = editSfclsTemp.GetGeometry(mdinfo0.ModelID) as GeoMultiSurface;
                        int count = multSufce.GetNum();
                        for (int i = 0; i < count; ++i)
                        {
                            Dot3D getDot = GetRealDot(multSufce.Get(i), showdot);
                            if (getDot == null)
                            {
                                continue;
                            }
                            if (getDot != null)
                            {
                                moveingCatchDot = getDot.Clone();
                            }
                            break;
                        }
                    }
                    editSfclsTemp.Close();
                    editSfclsTemp.Dispose();
                    editSfclsTemp = null;
                }
            }
        }

        //捕捉到当前编辑对象
        private bool CatchLine(ModelInfo mode)
        {
            // Makes the snapped model the edited line when none was picked yet. It records the
            // model identity, reopens its feature class, loads the GeoVarLine and draws its
            // vertices. It returns false, so hasLine stays false, for a non-line layer, a failed
            // open or a missing geometry.
            if (mode == null)
            {
                return false;
            }
            editmdinfo = new ModelInfo();
            editmdinfo.LayerIndex = mode.LayerIndex;
            editmdinfo.ModelID = mode.ModelID;
            editmdinfo.SddEntity = mode.SddEntity;

            editScene = control.GetScene(editmdinfo.SddEntity);
            if (editScene == null)
            {
                return false;
            }
            editLayer = editScene.GetLayerEx((int)editmdinfo.LayerIndex);
            if (editLayer == null)
            {
                return false;
            }
            GMLayer gmLayer = GMRunTime.GetGMLayerByURL(App, editLayer.URL);
            ModelLayer layer = editLayer as ModelLayer;
            if (layer.GeometryType != GeomType.GTLine) //只可以编辑点线
            {
                return false;
            }
            //打开数据源
            if (editSfcls != null)
            {
                if (editSfcls.HasOpen())
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }
            editSfcls = new SFeatureCls();
            bool bFlag = editSfcls.Open(editLayer.URL);
            if (bFlag == false)
            {
                return false;
            }
            editType = editSfcls.GeomType;
            // The warning label is added only once nowDot exists, because nowDot is where the
            // label is placed.
            if (editType != GeomType.GTLine && nowDot != null)
            {
                label3DMgr.RemoveLabelAll();
                label3DMgr.AddLabelText("非法对象", nowDot, "宋体", 20, colValue, true, 1e20, 1e-20);
                return false;
            }
            varLine = editSfcls.GetGeometry(editmdinfo.ModelID) as GeoVarLine;
            if (varLine == null)
            {
                return false;
            }

            if (drawObj == null && canDraw)
            {
                drawObj = new G3DDrawLineCls(control);
                drawObj.SetScale(scale);
                drawObj.SetPixSize(pntSize);
            }
            if (drawObj != null)
            {
                drawObj.DrawLine(varLine.Get3Dots(), true, pntColor, pntSize);
            }
            //重置捕捉 
            if (SnpatorObj != null && editOperType == 0)
            {
                SnpatorObj.ResetState();
            }
            return true;

        }

        //节点结果返回
        void SnpatorObj_SnapClickEvent(RalteTec.Scene3D.SnapStru snapStru)
        {
            // Main path for choosing a vertex, and the first successful snap can also choose the
            // line through CatchLine. In weld mode with rbtndown set by OnMouseDown, the snap only
            // finds the target and stores it in moveingCatchDot. Otherwise the snapped point must
            // lie on the edited model: it becomes the chosen vertex, pntIndex records its index,
            // and the gizmo moves to it.
            if (hasLine == false)
            {
                if (snapStru.bSuccess == false)
                {
                    return;
                }
                hasLine = CatchLine(snapStru.modelInfo);

            }
            if (varLine == null || movePntObj == null)
            {
                return;
            }
            // rbtndown is true only for the duration of the right-press snap call in OnMouseDown,
            // so this branch runs only from there.
            if (editOperType == 1 && rbtndown)
            {
                //右键捕捉到下一步
                if (snapStru.bSuccess == false)
                {
                    return;
                }
                ModelInfo infoTemp = new ModelInfo();
                infoTemp.LayerIndex = snapStru.modelInfo.LayerIndex;
                infoTemp.ModelID = snapStru.modelInfo.ModelID;
                infoTemp.SddEntity = snapStru.modelInfo.SddEntity;
                GetRealDot(infoTemp, snapStru.snapDot);
            }
            else //不捕捉到移动
            {
                if (snapStru.bSuccess == false)
                {
                    return;
                }
                //非当前编辑对象的信息，返回
                if (snapStru.modelInfo != null)
                {
                    mdinfo = new ModelInfo();
                    mdinfo.LayerIndex = snapStru.modelInfo.LayerIndex;
                    mdinfo.ModelID = snapStru.modelInfo.ModelID;
                    mdinfo.SddEntity = snapStru.modelInfo.SddEntity;

                    if (editmdinfo != null)
                    {
                        if (editmdinfo.LayerIndex != 0 || editmdinfo.ModelID != 0 || editmdinfo.SddEntity != 0)
                        {
                            if (editmdinfo.LayerIndex != mdinfo.LayerIndex || editmdinfo.ModelID != mdinfo.ModelID || editmdinfo.SddEntity != mdinfo.SddEntity)
                            {
                                if (label3DMgr != null)
                                {
                                    // In weld mode with a placed gizmo, hovering another model is
                                    // expected, so the label tells the user to right-click to
                                    // weld.
                                    if (editOperType == 1 && hasDot && hasInit)
                                    {
                                        Dot3D dot = snapStru.snapDot.Clone();
                                        label3DMgr.RemoveLabelAll();
                                        label3DMgr.AddLabelText("非当前编辑对象，按右键焊接", dot, "宋体", 20, colValue, true, 1e20, 1e-20);
                                    }
                                    else
                                    {
                                        Dot3D dot = snapStru.snapDot.Clone();
                                        label3DMgr.RemoveLabelAll();
                                        label3DMgr.AddLabelText("非当前编辑对象", dot, "宋体", 20, colValue, true, 1e20, 1e-20);
                                    }
                                }
                                return;
                            }
                        }
                    }

                    //取得编译对象节点的编辑对象
                    varLine = editSfcls.GetGeometry(this.mdinfo.ModelID) as GeoVarLine;
                    moveingCatchDot = snapStru.snapDot.Clone();
                    pntIndex = ComFunClass.FindDot(varLine.Get3Dots(), moveingCatchDot, 1);
                    // pntIndex is the stored vertex that matches the snap, or a negative value
                    // when the snap is not on a vertex. In that case nothing changes and the
                    // earlier selection stays.
                    if (pntIndex <= -1)  //没有找到就返回
                    {
                        return;
                    }
                    // Only endpoints qualify. With common-endpoint handling on, index 0 or Count -
                    // 1 means the lines sharing this end are shown and moved too; a five-vertex
                    // line qualifies at 0 and 4.
                    if (DealTop && (pntIndex == 0 || pntIndex == varLine.Get3Dots().Count - 1))
                    {
                        needShowMore = true;
                    }
                    else
                    {
                        needShowMore = false;
                    }
                    if (beforeMoveDots != null)
                    {
                        beforeMoveDots.Dispose();
                        beforeMoveDots = null;
                    }
                    //保存线的信息
                    beforeMoveDots = varLine.Get3Dots().Clone();
                    Changeindexs = null;
                    if (nowDot != null)
                    {
                        nowDot.Dispose();
                        nowDot = null;
                    }
                    // nowDot is in scaled display space, that is, the stored coordinate times the
                    // layer scale. With scale (1,1,2), a vertex at Z 50 becomes Z 100, and every
                    // write-back divides by scale again.
                    nowDot = moveingCatchDot.Clone();
                    nowDot.X = nowDot.X * scale.X;
                    nowDot.Y = nowDot.Y * scale.Y;
                    nowDot.Z = nowDot.Z * scale.Z;
                    resID = new List<long>();
                    poss = new List<int>();
                    top = new LineSfclsTop(editSfcls);
                    if (top.InitSfcls())
                    {
                        // GetArcID works in stored coordinates, so the scaled point is divided
                        // back. It fills resID with the IDs of lines whose end meets this point,
                        // and poss with which end.
                        Dot3D tempDot = new Dot3D(nowDot.X / scale.X, nowDot.Y / scale.Y, nowDot.Z / scale.Z);
                        top.GetArcID(tempDot, ref resID, ref poss);
                    }
                    Dots3D showDots = new Dots3D();
                    showDots = varLine.Get3Dots().Clone();
                    // A history step is recorded only while the left button is down. It stores the
                    // edited line and each connected line before any change, so one undo restores
                    // them all. The connected lines' vertices are also added to showDots for
                    // drawing.
                    if (LeftBtn)
                    {
                        //这里进行数据写入操作
                        HistorySingle.Start("移动点");
                        if (resID != null)
                        {
                            foreach (var item in resID)
                            {
                                HistorySingle.AppendOperData(editSfcls, item, OperationType.ModifyData);
                                if (needShowMore)
                                {
                                    GeoVarLine varLine1 = editSfcls.GetGeometry(item) as GeoVarLine;
                                    showDots.Append(varLine1.Get3Dots());
                                }
                            }
                        }
                        HistorySingle.AppendOperData(editSfcls, editmdinfo.ModelID, OperationType.ModifyData);
                        HistorySingle.End();
                    }

                    if (needShowMore)
                    {
                        if (drawObj == null && canDraw)
                        {
                            drawObj = new G3DDrawLineCls(control);
                            drawObj.SetScale(scale);
                            drawObj.SetPixSize(pntSize);
                        }
                        if (drawObj != null)
                        {
                            drawObj.DrawLine(showDots, true, pntColor, pntSize);
                        }
                    }
                    //初始化可移动状态
                    if (hasInit == false)
                    {
                        movePntObj.InitPos(nowDot);
                        hasInit = true;
                    }
                    else movePntObj.onMoveToPosition(nowDot);
                    hasDot = true;
                    //重置捕捉 
                    if (SnpatorObj != null && editOperType == 0)
                    {
                        SnpatorObj.ResetState();
                    }
                    if (MoveParamDlg != null)
                    {
                        if (MoveParamDlg.Visible)
                        {
                            MoveParamDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);
                        }
                    }
                    if (editDlg != null)
                    {
                        if (editDlg.Visible)
                        {
                            editDlg.SetCenter(nowDot);
                        }
                    }
                    // Smooth mode works out which neighbours lie inside searchR now, while the
                    // line is still unmoved.
                    if (editOperType == 2)
                    {
                        CalcChangeData();
                    }
                    if (xyzStatic != null)
                    {
                        string caption;
                        // Coordinates are shown in scaled space with three decimals.
                        caption = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                        App.PluginContainer.SetStaticCaption(xyzStatic, caption);
                    }
                }
            }
        }
        //获取三维点击的对象
        void pickTool_Picked(object sender, Pick3DEventArgs e)
        {
            ModelLayer modelLayer = null;
            Dot3D dot3D = null;
            bool gotLayer = false;
            // Handles clicks only while no gizmo drag is active, where -1 is the idle value of
            // MoveType. Without addPnt it picks the line to edit, and only while no line is held.
            // With addPnt it inserts a vertex into the chosen line at the clicked position.
            if (e.IsSuccess && MoveType < 0)
            {
                if (e.Sel3DSet.Num < 1)
                {
                    return;
                }
                //选择编辑线执行的操作
                if (!addPnt)
                {
                    if (hasLine == true)
                    {
                        return;
                    }
                    // Walks the hit list and keeps the first hit on a line layer. Hits on other
                    // layers are skipped.
                    for (int i = 0; i < e.Sel3DSet.Num; i++)
                    {
                        mdinfo = new ModelInfo();
                        mdinfo.LayerIndex = e.Sel3DSet[i].Info.LayerIndex;
                        mdinfo.ModelID = e.Sel3DSet[i].Info.ModelID;
                        mdinfo.SddEntity = e.Sel3DSet[i].Info.SddEntity;
                        editScene = control.GetScene(mdinfo.SddEntity);
                        if (editScene == null)
                        {
                            continue;
                        }
                        editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
                        if (editLayer == null)
                        {
                            continue;
                        }
                        if (editLayer.GeometryType != GeomType.GTLine) //只能编辑点线
                        {
                            continue;
                        }
                        GMLayer gmLayer = GMRunTime.GetGMLayerByURL(App, editLayer.URL);
                        modelLayer = editLayer as ModelLayer;
                        dot3D = e.Sel3DSet[i].WorldPos;
                        gotLayer = true;
                        editmdinfo = new ModelInfo();
                        editmdinfo.LayerIndex = mdinfo.LayerIndex;
                        editmdinfo.ModelID = mdinfo.ModelID;
                        editmdinfo.SddEntity = mdinfo.SddEntity;
                        break;
                    }
                    if (gotLayer == false || editLayer == null || modelLayer == null || editScene == null || mdinfo == null || editmdinfo == null)
                    {
                        return;
                    }
                    // The layer scale is taken here and shared with the snap tool and the drawer,
                    // because nowDot and all drawings use scaled space.
                    scale = modelLayer.GetScale();
                    SnpatorObj.SetScale(scale.X, scale.Y, scale.Z);
                    if (drawObj == null)
                    {
                        drawObj = new G3DDrawLineCls(control);
                    }
                    if (drawObj != null)
                    {
                        drawObj.SetScale(scale);
                        drawObj.SetPixSize(pntSize);
                    }

                    //打开数据源
                    if (editSfcls != null)
                    {
                        if (editSfcls.HasOpen())
                        {
                            editSfcls.Close();
                            editSfcls.Dispose();
                            editSfcls = null;
                        }
                    }
                    editSfcls = new SFeatureCls();
                    bool bFlag = editSfcls.Open(editLayer.URL);
                    if (bFlag == false)
                    {
                        return;
                    }
                    editType = editSfcls.GeomType;
                    // editType mirrors the feature class geometry type. A non-line source is
                    // closed again, and hasLine stays false.
                    if (editType != GeomType.GTLine && nowDot != null)
                    {
                        label3DMgr.RemoveLabelAll();
                        label3DMgr.AddLabelText("非法对象", dot3D, "宋体", 20, colValue, true, 1e20, 1e-20);
                        editSfcls.Close();
                        editSfcls.Dispose();
                        editSfcls = null;
                        return;
                    }
                    varLine = editSfcls.GetGeometry(editmdinfo.ModelID) as GeoVarLine;
                    if (varLine == null)
                    {
                        editSfcls.Close();
                        editSfcls.Dispose();
                        editSfcls = null;
                        return;
                    }

                    // Custom display highlights only the chosen model on its render layer. hasLine
                    // is set only after every check has passed.
                    int index = editLayer.GetLayerRenderIndex();
                    control.StopCustomDisplay();
                    control.StartCustomDisplay(editScene, (uint)index, new uint[] { editmdinfo.ModelID }, CustomDisplayType.Normal);
                    hasLine = true;
                    //重置捕捉
                    if (SnpatorObj != null && editOperType == 0)
                    {
                        SnpatorObj.ResetState();
                    }
                }
                else
                {
                    if (!hasLine) //没有选择当前编辑对象
                    {
                        return;
                    }
                    ModelInfo infoTemp = new ModelInfo();
                    infoTemp.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
                    infoTemp.ModelID = e.Sel3DSet[0].Info.ModelID;
                    infoTemp.SddEntity = e.Sel3DSet[0].Info.SddEntity;
                    modelLayer = null;
                    dot3D = null;
                    gotLayer = false;
                    Scene tempScene = null;
                    G3DLayer tempLayer = null;
                    for (int i = 0; i < e.Sel3DSet.Num; i++)
                    {
                        infoTemp = new ModelInfo();
                        infoTemp.LayerIndex = e.Sel3DSet[i].Info.LayerIndex;
                        infoTemp.ModelID = e.Sel3DSet[i].Info.ModelID;
                        infoTemp.SddEntity = e.Sel3DSet[i].Info.SddEntity;
                        tempScene = control.GetScene(infoTemp.SddEntity);
                        if (tempScene == null)
                        {
                            continue;
                        }
                        tempLayer = tempScene.GetLayerEx((int)infoTemp.LayerIndex);
                        if (tempLayer == null)
                        {
                            continue;
                        }
                        if (tempLayer.GeometryType != GeomType.GTLine) //只能编辑点线
                        {
                            continue;
                        }
                        GMLayer gmLayer = GMRunTime.GetGMLayerByURL(App, tempLayer.URL);
                        modelLayer = tempLayer as ModelLayer;
                        dot3D = e.Sel3DSet[i].WorldPos;
                        gotLayer = true;
                        break;
                    }
                    if (gotLayer == false || tempLayer == null || modelLayer == null || tempScene == null || infoTemp == null)
                    {
                        label3DMgr.RemoveLabelAll();
                        label3DMgr.AddLabelText("加点失败", dot3D, "宋体", 20, colValue, true, 1e20, 1e-20);
                        return;
                    }
                    // The hit must be the edited model in the same scene. Otherwise a label
                    // explains why, and nothing is added.
                    if (!(editmdinfo.LayerIndex == infoTemp.LayerIndex && editmdinfo.ModelID == infoTemp.ModelID) ||
                        !(editmdinfo.SddEntity == infoTemp.SddEntity))
                    {
                        label3DMgr.RemoveLabelAll();
                        label3DMgr.AddLabelText("不是当前编辑对象", e.Sel3DSet[0].LocalPos, "宋体", 20, colValue, true, 1e20, 1e-20);
                        return;
                    }
                    SFeatureCls editSfclsTemp = new SFeatureCls();
                    bool bFlag = editSfclsTemp.Open(tempLayer.URL);
                    if (bFlag == false)
                    {
                        label3DMgr.RemoveLabelAll();
                        label3DMgr.AddLabelText("加点失败", e.Sel3DSet[0].LocalPos, "宋体", 20, colValue, true, 1e20, 1e-20);
                        editSfclsTemp.Dispose();
                        editSfclsTemp = null;
                        return;
                    }

                    GeoVarLine varLineTemp = editSfclsTemp.GetGeometry(infoTemp.ModelID) as GeoVarLine;
                    if (varLineTemp == null)
                    {
                        label3DMgr.RemoveLabelAll();
                        label3DMgr.AddLabelText("加点失败", e.Sel3DSet[0].LocalPos, "宋体", 20, colValue, true, 1e20, 1e-20);
                        editSfclsTemp.Close();
                        editSfclsTemp.Dispose();
                        editSfclsTemp = null;
                        return;
                    }
                    // The history step is recorded before the vertex is inserted, so undo restores
                    // the line without the new vertex.
                    HistorySingle.Start("添加点");
                    HistorySingle.AppendOperData(editSfclsTemp, infoTemp.ModelID, OperationType.ModifyData);
                    HistorySingle.End();
                    Dot3D dot3d0 = dot3D.Clone();
                    // A count above zero means the vertex was inserted. Zero or less leaves the
                    // stored line unchanged, because Update is never reached.
                    int nSuccess = GeoMode.LineAddPoint(varLineTemp, dot3d0);
                    if (nSuccess <= 0)
                    {
                        label3DMgr.RemoveLabelAll();
                        label3DMgr.AddLabelText("加点失败", e.Sel3DSet[0].LocalPos, "宋体", 20, colValue, true, 1e20, 1e-20);
                        editSfclsTemp.Close();
                        editSfclsTemp.Dispose();
                        editSfclsTemp = null;
                        return;
                    }
                    editSfclsTemp.Update(infoTemp.ModelID, varLineTemp, editSfclsTemp.GetAtt(infoTemp.ModelID), editSfclsTemp.GetInfo(infoTemp.ModelID));
                    int index = tempLayer.GetLayerRenderIndex();
                    // The scene entry is refreshed from the updated feature class before the
                    // temporary source is closed.
                    control.UpdateScene(control.GetScene(infoTemp.SddEntity), index, infoTemp.ModelID, ModelOperType.Update);
                    editSfclsTemp.Close();
                    editSfclsTemp.Dispose();
                    editSfclsTemp = null;
                    // varLine becomes a copy of the updated line so that later vertex indices
                    // include the new vertex. addPnt turns off after one insert.
                    varLine = varLineTemp.Clone() as GeoVarLine;
                    if (drawObj != null && varLine != null) drawObj.DrawLine(varLine.Get3Dots(), true, pntColor, pntSize);
                    addPnt = false;
                }
            }
        }

        //计算编辑图层对应的节点
        private void CalcChangeData()
        {
            // Fills Changeindexs with vertex indices on each side of pntIndex that lie within
            // searchR of the current point, measured in stored coordinates. Each walk stops at the
            // first vertex farther away, so only a contiguous run counts. With searchR 300 and
            // neighbours at 100, 250 and 400 to one side, the first two indices are taken.
            if (varLine == null || nowDot == null)
            {
                return;
            }
            if (scale == null)
            {
                scale = new Dot3D(1, 1, 1);
            }
            Dots3D dots = varLine.Get3Dots();
            if (dots == null)
            {
                return;
            }
            long allnum = dots.Count;
            //计算编辑图层对应的节点
            if (Changeindexs == null)
            {
                Changeindexs = new List<long>();
            }
            else Changeindexs.Clear();
            // The scaled nowDot is divided back so that distances are compared with stored
            // vertices.
            Dot3D tempDot = new Dot3D(nowDot.X / scale.X, nowDot.Y / scale.Y, nowDot.Z / scale.Z);
            //向后搜索
            for (int i = pntIndex - 1; i >= 0; i--)
            {
                Dot3D dot = dots.GetItem(i);
                if (ComFunClass.calcDis(dot, tempDot) > searchR) //大于就返回
                    break;
                Changeindexs.Add(i);
            }
            //向前搜索
            for (int i = pntIndex + 1; i < allnum; i++)
            {
                Dot3D dot = dots.GetItem(i);
                if (ComFunClass.calcDis(dot, tempDot) > searchR)//大于就返回
                    break;
                Changeindexs.Add(i);
            }
        }
        //更新线
        int UpdateLine()
        {
            // Commits nowDot to the feature class and the scene. It returns 0 without writing when
            // no data source, line or vertex is chosen, and 1 after writing. With connected lines
            // the shared endpoint is written into each of them. Otherwise smooth mode also shifts
            // the neighbours found by CalcChangeData.
            if (editSfcls == null || editScene == null || editmdinfo == null)
            {
                return 0;
            }
            if (!hasDot || varLine == null || pntIndex <= -1)
            {
                return 0;
            }
            // Converts back to stored coordinates: a shown X of 200 at scale 2 is written as 100.
            Dot3D now = nowDot.Clone();
            now.X = now.X / scale.X;
            now.Y = now.Y / scale.Y;
            now.Z = now.Z / scale.Z;
            // Connected lines count only when GetArcID returned matching lists. In this branch no
            // smoothing is applied, even in mode 2.
            if (resID.Count == poss.Count && resID.Count >= 1)
            {
                if (DealTop)
                {
                    for (int i = 0; i < resID.Count; i++)
                    {
                        GeoVarLine varline = editSfcls.GetGeometry(resID[i]) as GeoVarLine;
                        int num0 = varline.Get3Dots().Count;
                        if (poss[i] == 0)
                        {
                            // The end flag picks which end of the connected line takes the new
                            // point, either the first vertex or the last.
                            varline.Update(0, now);

                        }
                        else
                        {
                            varline.Update(num0 - 1, now);
                        }
                        editSfcls.Update(resID[i], varline, editSfcls.GetAtt(resID[i]), editSfcls.GetInfo(resID[i]));
                    }
                }
                // The edited line's vertex is set after the connected lines, and all of them are
                // written back to the same feature class.
                varLine.Update(pntIndex, now);
                editSfcls.Update(editmdinfo.ModelID, varLine, editSfcls.GetAtt(editmdinfo.ModelID), editSfcls.GetInfo(editmdinfo.ModelID));
            }
            else
            {
                if (Changeindexs != null)
                {
                    if (editOperType == 2 && Changeindexs.Count >= 1)
                    {
                        UpdateLine(ref varLine, Changeindexs, pntIndex, now);
                    }
                    else
                    {
                        // With neighbours computed but outside mode 2, or with none in range, only
                        // the dragged vertex moves.
                        varLine.Update(pntIndex, now);
                    }
                }
                else
                {
                    // No neighbour list yet, so it is built here from varLine before smoothing is
                    // applied.
                    long allnum = varLine.Get3Dots().Count;
                    Changeindexs = new List<long>();
                    //向后搜索
                    for (int i = pntIndex - 1; i >= 0; i--)
                    {
                        Dot3D dot = varLine.Get3Dots().GetItem(i);
                        if (ComFunClass.calcDis(dot, nowDot) > searchR) //大于就返回
                            break;
                        Changeindexs.Add(i);
                    }
                    //向前搜索
                    for (int i = pntIndex + 1; i < allnum; i++)
                    {
                        Dot3D dot = varLine.Get3Dots().GetItem(i);
                        if (ComFunClass.calcDis(dot, nowDot) > searchR)//大于就返回
                            break;
                        Changeindexs.Add(i);
                    }
                    if (editOperType == 2 && Changeindexs.Count >= 1)
                    {
                        UpdateLine(ref varLine, Changeindexs, pntIndex, now);
                    }

                    // Runs after smoothing as well. UpdateLine(ref ...) has already set this
                    // vertex, so the same point is written again.
                    varLine.Update(pntIndex, now);
                }
                editSfcls.Update(editmdinfo.ModelID, varLine, editSfcls.GetAtt(editmdinfo.ModelID), editSfcls.GetInfo(editmdinfo.ModelID));
            }
            if (MoveParamDlg != null && nowDot != null)
            {
                if (MoveParamDlg.Visible)
                {
                    MoveParamDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);
                }
            }
            // The edited model and, while endpoint handling is on, each connected model are
            // refreshed on the same render layer index, because all of them come from editSfcls.
            int index = editLayer.GetLayerRenderIndex();
            control.UpdateScene(control.GetScene(editmdinfo.SddEntity), index, editmdinfo.ModelID, ModelOperType.Update);
            if (DealTop && resID != null)
            {
                for (int i = 0; i < resID.Count; i++)
                {
                    control.UpdateScene(control.GetScene(editmdinfo.SddEntity), index, (uint)resID[i], ModelOperType.Update);
                }
            }
            //画新点
            DrawShowLinePnt();
            return 1;
        }
        //显示
        private void DrawEditLineMode()
        {
            // Previews a drag without writing anything. It applies the same vertex changes as
            // UpdateLine to the in-memory lines, gathers them in arclines, and draws them as one
            // temporary model in graphics using the X line style and the layer scale. The feature
            // class changes only when UpdateLine runs on mouse-up.
            List<GeoVarLine> arclines = new List<GeoVarLine>();
            if (editSfcls == null || editScene == null || editmdinfo == null)
            {
                return;
            }
            if (!hasDot || varLine == null || pntIndex <= -1)
            {
                return;
            }
            Dot3D now = nowDot.Clone();
            now.X = now.X / scale.X;
            now.Y = now.Y / scale.Y;
            now.Z = now.Z / scale.Z;
            //添加显示关联线对象集合
            if (resID.Count == poss.Count && resID.Count >= 1)
            {
                // Connected lines are fetched fresh from the feature class each time, so only
                // their preview copies get the new endpoint.
                if (DealTop)
                {
                    for (int i = 0; i < resID.Count; i++)
                    {
                        GeoVarLine varline = editSfcls.GetGeometry(resID[i]) as GeoVarLine;
                        int num0 = varline.Get3Dots().Count;
                        if (poss[i] == 0)
                        {
                            varline.Update(0, now);
                        }
                        else
                        {
                            varline.Update(num0 - 1, now);
                        }
                        arclines.Add(varline);
                    }
                }
                varLine.Update(pntIndex, now);
                arclines.Add(varLine);
            }
            else
            {
                if (Changeindexs != null)
                {
                    if (editOperType == 2 && Changeindexs.Count >= 1)
                    {
                        UpdateLine(ref varLine, Changeindexs, pntIndex, now);
                    }
                    else
                    {
                        varLine.Update(pntIndex, now);
                    }
                }
                else
                {
                    long allnum = varLine.Get3Dots().Count;
                    Changeindexs = new List<long>();
                    //向后搜索
                    for (int i = pntIndex - 1; i >= 0; i--)
                    {
                        Dot3D dot = varLine.Get3Dots().GetItem(i);
                        if (ComFunClass.calcDis(dot, nowDot) > searchR) //大于就返回
                            break;
                        Changeindexs.Add(i);
                    }
                    //向前搜索
                    for (int i = pntIndex + 1; i < allnum; i++)
                    {
                        Dot3D dot = varLine.Get3Dots().GetItem(i);
                        if (ComFunClass.calcDis(dot, nowDot) > searchR)//大于就返回
                            break;
                        Changeindexs.Add(i);
                    }
                    if (editOperType == 2 && Changeindexs.Count >= 1)
                    {
                        UpdateLine(ref varLine, Changeindexs, pntIndex, now);
                    }

                    varLine.Update(pntIndex, now);
                }
                arclines.Add(varLine);
            }
            if (MoveParamDlg != null && nowDot != null)
            {
                if (MoveParamDlg.Visible)
                {
                    MoveParamDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);
                }
            }
            // graphics is reused across moves. It is cleared if it exists and created only once.
            if (graphics != null)
            {
                graphics.RemoveAll();
            }
            else graphics = control.CreateGraphics();
            Model mTemp = new Model();
            GeoLines geos = new GeoLines();
            for (int i = 0; i < arclines.Count; i++)
            {
                geos.Append(arclines[i]);
            }
            if (arclines.Count >= 1)
            {
                mTemp = mTemp.FromGeometry(geos);
                mTemp.SetLine3DInfo(xLInfo);
                if (mTemp != null)
                {
                    uint nid = graphics.Append(mTemp);
                    graphics.SetScale(nid, scale);
                }
            }
            mTemp.Dispose();
            mTemp = null;
            geos.Dispose();
        }
        /// <summary>
        /// Smoothing. Each listed neighbour moves from its saved position along the drag direction
        /// by CalcInter(modeType, distance from the saved centre, searchR, drag length). The
        /// dragged vertex and both line ends are skipped, so the ends stay put. Dragging from
        /// (0,0,0) to (6,8,0) gives length 10 and direction (0.6,0.8,0), and a factor of 5 shifts a
        /// neighbour by (3,4,0).
        /// </summary>
        void UpdateLine(ref GeoVarLine var, List<long> indexs, long midIndex, Dot3D now)
        {
            if (var == null || indexs == null || midIndex < 0 || now == null || beforeMoveDots == null)
            {
                return;
            }
            // Both the centre and the neighbours are read from beforeMoveDots, so midIndex must
            // lie within that copy.
            long num = beforeMoveDots.Count;    //获取原来线的所有节点
            if (midIndex >= num)
            {
                return;
            }
            //更新线串对应的点的位置
            Dot3D MidBDot = beforeMoveDots.GetItem((int)midIndex);  //原来的中点
            if (MidBDot == null)
            {
                return;
            }
            // Direction and length of the drag are taken from the vertex's position before the
            // drag began, so the falloff is applied once against the saved copy and not added up
            // on every mouse move. A vertex back at its start leaves its neighbours where they were.
            Dot3D dir = new Dot3D(now.X - MidBDot.X, now.Y - MidBDot.Y, now.Z - MidBDot.Z);
            double dis = Math.Sqrt(Math.Pow(dir.X, 2) + Math.Pow(dir.Y, 2) + Math.Pow(dir.Z, 2));
            if (dis == 0)
                dis = double.Epsilon;   // dir stays (0,0,0)
            dir.X = dir.X / dis;
            dir.Y = dir.Y / dis;
            dir.Z = dir.Z / dis;
            GeoVarLine newlines = new GeoVarLine();
            double R = searchR;
            double oldDis = 0, factor = 0;
            for (int i = 0; i <= (indexs.Count - 1); i++)
            {
                if (indexs[i] == pntIndex || indexs[i] == 0 || indexs[i] == (num - 1))
                {
                    continue;
                }
                Dot3D oldDot = beforeMoveDots.GetItem((int)(indexs[i]));
                Dot3D MidDot = beforeMoveDots.GetItem(pntIndex);
                oldDis = Math.Sqrt(Math.Pow(oldDot.X - MidDot.X, 2) + Math.Pow(oldDot.Y - MidDot.Y, 2) + Math.Pow(oldDot.Z - MidDot.Z, 2));
                factor = (ComFunClass.CalcInter(modeType, oldDis, R, dis));
                oldDot.X = oldDot.X + dir.X * factor;
                oldDot.Y = oldDot.Y + dir.Y * factor;
                oldDot.Z = oldDot.Z + dir.Z * factor;
                varLine.Update((int)(indexs[i]), oldDot);
            }
            var.Update(pntIndex, now);
        }
        /// <summary>
        /// Splits the segment from dot1 to dot2 into dashes. Points every dis units from dot1, plus
        /// dot2 itself, are paired into two-point pieces, and a last piece joins the final two
        /// points. Points within 0.1 of each other give nothing. A length of 4.5 with dis 1 gives
        /// points at 0, 1, 2, 3 and 4.5, dashes 0–1 and 2–3, and then 3–4.5.
        /// </summary>
        private void Do_BrokenLine(ref List<Dots3D> lines, Dot3D dot1, Dot3D dot2, double dis = 1)
        {
            if (dot1 == null || dot2 == null)
            {
                return;
            }
            if (ComFunClass.isSameDot(dot1, dot2, 0.1))
            {
                return;
            }
            if (lines == null)
            {
                lines = new List<Dots3D>();
            }
            else lines.Clear();
            double dis1 = Math.Sqrt(Math.Pow(dot2.X - dot1.X, 2) + Math.Pow(dot2.Y - dot1.Y, 2) + Math.Pow(dot2.Z - dot1.Z, 2));
            //获得两点之间的单位线段
            Dot3D dir = new Dot3D((dot2.X - dot1.X) / dis1, (dot2.Y - dot1.Y) / dis1, (dot2.Z - dot1.Z) / dis1);
            // num is the whole number of dis steps. A remainder shorter than dis is covered by
            // appending dot2.
            int i = 1, num = (int)(dis1 / dis);
            double d = 0;
            Dots3D lines0 = new Dots3D();
            lines0.Append(dot1);
            for (i = 1; i < num; i++)
            {
                d = i * dis;
                if (d > dis1) break;
                Dot3D dtemp = new Dot3D(dot1.X + dir.X * d, dot1.Y + dir.Y * d, dot1.Z + dir.Z * d);
                lines0.Append(dtemp);
            }
            lines0.Append(dot2);
            num = lines0.Count;
            // A run of three points or fewer is also added as one whole polyline, before the
            // pairs.
            if (num <= 3)
            {
                lines.Add(lines0);
            }
            // Points are paired (0,1), (2,3) and so on to form dashes. With an odd point count the
            // last point is left unpaired; the final segment below still reaches it.
            for (i = 0; i + 1 < num; i += 2)
            {
                Dot3D t1 = lines0.GetItem(i);
                Dot3D t2 = lines0.GetItem(i + 1);
                Dots3D dots = new Dots3D();
                dots.Append(t1);
                dots.Append(t2);
                lines.Add(dots);
            }
            Dot3D t3 = lines0.GetItem(num - 2);
            Dot3D t4 = lines0.GetItem(num - 1);
            Dots3D t5 = new Dots3D();
            t5.Append(t3);
            t5.Append(t4);
            lines.Add(t5);
        }
        /// <summary>
        /// Static, so one smoothing parameter dialog is shared by all instances. Stop disposes it.
        /// </summary>
        private static EditParam editDlg = null;
        //影响的模式 1 线性 2 等比 3 平方 4 开方
        private static int modeType = 1;
        /// <summary>
        /// Wraps each dash as a GeoVarLine and appends it to varLines, skipping pieces with fewer
        /// than two points. varLines is appended to directly, so it must be non-null.
        /// </summary>
        public void Do_BrokenLine(ref GeoLines varLines, Dot3D dot1, Dot3D dot2, double dis = 1)
        {
            List<Dots3D> dots = new List<Dots3D>();
            Do_BrokenLine(ref dots, dot1, dot2, dis);
            for (int i = 0; i < dots.Count; ++i)
            {
                if (dots[i].Count <= 1)
                {
                    continue;
                }
                GeoVarLine var1 = new GeoVarLine(dots[i]);
                varLines.Append(var1);
            }
        }
        /// <summary>
        /// Rebuilt from editSfcls whenever a vertex is snapped or T turns handling on. During drags
        /// it also provides the axis assist lines through the current point.
        /// </summary>
        LineSfclsTop top = null;
        /// <summary>
        /// Static and saved through InputLineParam on Stop and on T, so the setting carries over
        /// between tool instances.
        /// </summary>
        private static bool DealTop = false;     //false ，不处理  true 处理公共端点一致性
        //设置显示
        private void SetVisible(bool bVisible)
        {
            // Hiding clears the vertex drawing by passing null points. Showing redraws it from the
            // stored line.
            this.bVisible = bVisible;
            if (movePntObj != null) movePntObj.SetVisible(bVisible);
            if (bVisible)
            {
                DrawShowLinePnt();
            }
            else
            {
                if (drawObj != null) drawObj.DrawLine(null, true, pntColor, pntSize);
            }
        }

        /// <summary>
        /// Drops the current line and everything tied to it: custom display, coordinate dialog,
        /// gizmo, model identities, vertex index, connected-line lists, the in-memory line, drawer,
        /// preview graphics and data source. After this the next pick chooses a new line. hasLine
        /// is cleared only inside the gizmo branch, so it stays set if movePntObj is already null.
        /// </summary>
        void ReSetState()
        {
            control.StopCustomDisplay();
            CatchAxis = 0;
            if (control != null)
            {
                control.Cursor = Cursors.Default;
            }
            dlg_OnCancel();
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new G3DEditMoveTool(control);
                hasInit = false;
                hasDot = false;
                hasLine = false;
            }
            if (editmdinfo != null)
            {
                editmdinfo.LayerIndex = 0;
                editmdinfo.ModelID = 0;
                editmdinfo.SddEntity = 0;
            }
            if (mdinfo != null)
            {
                mdinfo.LayerIndex = 0;
                mdinfo.ModelID = 0;
                mdinfo.SddEntity = 0;
            }
            pntIndex = -1;
            if (resID != null)
            {
                resID.Clear();
            }
            if (poss != null)
            {
                poss.Clear();
            }
            if (varLine != null)
            {
                varLine.Dispose();
                varLine = null;
            }
            if (editmdinfo != null)
            {
                editmdinfo = null;
            }
            if (drawObj != null)
            {
                drawObj.Dispose();
                drawObj = null;
            }
            if (graphics != null)
            {
                control.DeleteGraphics(graphics);
                graphics = null;
            }
            if (SnpatorObj != null)
            {
                SnpatorObj.ResetState();
            }
            if (editSfcls != null)
            {
                editSfcls.Close();
                editSfcls.Dispose();
                editSfcls = null;
            }
        }
        private void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }
        /// 开启工具
        public override void Start()
        {
            // Turns global snapping on and starts picking before the base tool starts.
            control.Cursor = Cursors.Default;
            Snap3DConfig.IsSnap = true;
            pickTool.Start();
            base.Start();
        }

        /// 关闭工具
        public override void Stop()
        {
            // Saves DealTop first. It then releases the dialogs, events, drawings, gizmo, snap
            // tool and data source, resets both status captions and turns global snapping off. The
            // static editDlg is disposed here as well.
            InputLineParam.DealLineTop = DealTop;
            InputLineParam.SaveParam();
            control.StopCustomDisplay();
            if (MoveParamDlg != null)
            {
                MoveParamDlg.Dispose();
                MoveParamDlg = null;
            }
            if (editDlg != null)
            {
                editDlg.Dispose();
                editDlg = null;
            }
            RemoveEvent();
            dlg_OnCancel();
            control.Cursor = Cursors.Default;
            if (drawObj != null)
            {
                drawObj.Dispose();
                drawObj = null;
            }
            if (label3DMgr != null)
            {
                label3DMgr.Dispose();
                label3DMgr = null;
            }
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
            }
            if (SnpatorObj != null)
            {
                if (catchHand != null)
                {
                    SnpatorObj.SnapClickEvent -= catchHand;
                    catchHand = null;
                }
                SnpatorObj.ResetState();
                SnpatorObj.Dispose();
                SnpatorObj = null;
            }
            if (graphics != null)
            {
                control.DeleteGraphics(graphics);
                graphics = null;
            }
            if (graphicsAssistLine != null)
            {
                control.DeleteGraphics(graphicsAssistLine);
                graphicsAssistLine = null;
            }
            if (editSfcls != null)
            {
                if (editSfcls.HasOpen())
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }
            if (MoveParamDlg != null)
            {
                MoveParamDlg.Dispose();
                MoveParamDlg = null;
            }
            if (operateStatic != null)
            {
                string caption;
                caption = "无操作";
                App.PluginContainer.SetStaticCaption(operateStatic, caption);
            }
            if (xyzStatic != null)
            {
                string caption;
                caption = "坐标:";
                App.PluginContainer.SetStaticCaption(xyzStatic, caption);
            }

            Snap3DConfig.IsSnap = false;
            pickTool.Stop();
            base.Stop();
        }
        /// 响应SceneControl 控件中的MouseMove 事件
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Runs on every mouse move, and labels are cleared first so only the current hover
            // label shows. In add-point mode it only changes the cursor over the gizmo. Outside
            // weld mode with a vertex chosen, the gizmo reports the axis or plane under the mouse
            // (-1 to -6), or a positive result with the dragged position while the left button is
            // held. Snapping to the line runs only while the gizmo is idle and no button is down.
            control.Cursor = Cursors.Default;
            int nResult = 0;
            if (label3DMgr != null)
            {
                label3DMgr.RemoveLabelAll();
            }
            if (SnpatorObj == null || movePntObj == null)
            {
                return base.OnMouseMove(sender, e);
            }
            if (addPnt) //移动添加节点
            {
                if (movePntObj.MoveCatched(sender, e))
                {
                    control.Cursor = G3DCursors.AddDot;
                }
                return base.OnMouseMove(sender, e);
            }
            nResult = 0;
            if (editOperType != 1 && hasDot)
            {
                Dot3D dot = new Dot3D(nowDot.X, nowDot.Y, nowDot.Z);
                Dot3D dot0 = new Dot3D(0, 0, 0);
                // dot goes in as the current point and comes back as the gizmo position, and
                // CatchAxis keeps the result for the double-click handler.
                nResult = movePntObj.onMouseMove(sender, e, ref dot, ref dot0);
                CatchAxis = nResult;
                if (nResult <= -1)
                {
                    control.Cursor = G3DCursors.CanMove;
                    switch (nResult)
                    {
                        case -1:
                            label3DMgr.AddLabelText("X 方向", dot, "宋体", 20, colValue, true, 1e20, 1e-20);
                            break;
                        case -2:
                            label3DMgr.AddLabelText("Y 方向", dot, "宋体", 20, colValue, true, 1e20, 1e-20);
                            break;
                        case -3:
                            label3DMgr.AddLabelText("Z 方向", dot, "宋体", 20, colValue, true, 1e20, 1e-20);
                            break;
                        case -4:
                            label3DMgr.AddLabelText("XOY 平面", dot, "宋体", 20, colValue, true, 1e20, 1e-20);
                            break;
                        case -5:
                            label3DMgr.AddLabelText("XOZ 平面", dot, "宋体", 20, colValue, true, 1e20, 1e-20);
                            break;
                        case -6:
                            label3DMgr.AddLabelText("YOZ 平面", dot, "宋体", 20, colValue, true, 1e20, 1e-20);
                            break;
                    }
                }
                // One drag step: nowDot takes the gizmo position and the preview is redrawn. Axis
                // lines through the point are then fetched from top and drawn in the X, Y and Z
                // styles. Nothing is written to the data source until mouse-up.
                if (lbtnDown && nResult >= 1)
                {
                    nowDot = dot.Clone();
                    if (xyzStatic != null)
                    {
                        string caption;
                        caption = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                        App.PluginContainer.SetStaticCaption(xyzStatic, caption);
                    }
                    DrawEditLineMode();
                    if (top != null)
                    {
                        //动态显示起终点吸附
                        Dots3D dots1 = new Dots3D();
                        Dots3D dots2 = new Dots3D();
                        Dots3D dots3 = new Dots3D();
                        // GetXYZLine takes stored coordinates, while the returned lines are drawn
                        // with the layer scale applied.
                        Dot3D nowDot1 = new Dot3D(nowDot.X / scale.X, nowDot.Y / scale.Y, nowDot.Z / scale.Z);
                        top.GetXYZLine(nowDot1, ref dots1, ref dots2, ref dots3);
                        if (graphicsAssistLine != null)
                        {
                            graphicsAssistLine.RemoveAll();
                        }
                        else graphicsAssistLine = control.CreateGraphics();
                        // Only lines with at least two points are drawn.
                        if (dots1.Count >= 2)
                        {
                            Model mTemp = new Model();
                            GeoVarLine varLine = new GeoVarLine(dots1);
                            GeoLines geos = new GeoLines();
                            geos.Append(varLine);
                            if (geos.Count >= 1)
                            {
                                mTemp = mTemp.FromGeometry(geos);
                                mTemp.SetLine3DInfo(xLInfo);
                                if (mTemp != null)
                                {
                                    uint nid = graphicsAssistLine.Append(mTemp);
                                    graphicsAssistLine.SetScale(nid, scale);
                                }
                            }
                            mTemp.Dispose();
                            mTemp = null;
                            geos.Dispose();
                            geos = null;
                            varLine.Dispose();
                            varLine = null;
                        }
                        if (dots2.Count >= 2)
                        {
                            Model mTemp = new Model();
                            GeoVarLine varLine = new GeoVarLine(dots2);
                            GeoLines geos = new GeoLines();
                            geos.Append(varLine);
                            if (geos.Count >= 1)
                            {
                                mTemp = mTemp.FromGeometry(geos);
                                mTemp.SetLine3DInfo(yLInfo);
                                if (mTemp != null)
                                {
                                    uint nid = graphicsAssistLine.Append(mTemp);
                                    graphicsAssistLine.SetScale(nid, scale);
                                }
                            }
                            mTemp.Dispose();
                            mTemp = null;
                            geos.Dispose();
                            geos = null;
                            varLine.Dispose();
                            varLine = null;
                        }
                        if (dots3.Count >= 2)
                        {
                            Model mTemp = new Model();
                            GeoVarLine varLine = new GeoVarLine(dots3);
                            GeoLines geos = new GeoLines();
                            geos.Append(varLine);
                            if (geos.Count >= 1)
                            {
                                mTemp = mTemp.FromGeometry(geos);
                                mTemp.SetLine3DInfo(zLInfo);
                                if (mTemp != null)
                                {
                                    uint nid = graphicsAssistLine.Append(mTemp);
                                    graphicsAssistLine.SetScale(nid, scale);
                                }
                            }
                            mTemp.Dispose();
                            mTemp = null;
                            geos.Dispose();
                            geos = null;
                            varLine.Dispose();
                            varLine = null;
                        }
                        dots1.Dispose();
                        dots1 = null;
                        dots2.Dispose();
                        dots2 = null;
                        dots3.Dispose();
                        dots3 = null;
                    }
                }
                dot.Dispose();
                dot = null;
            }
            // While GetMoveType returns zero or more, snapping is skipped. Smooth mode then only
            // redraws the influence circle, unhighlighted.
            if (movePntObj.GetMoveType() >= 0)
            {
                if (editOperType == 2 && drawObj != null)
                {
                    drawObj.DrawCircle(sender, e, searchR, false);
                }
                return base.OnMouseMove(sender, e);
            }
            if (!lbtnDown && hasLine)
            {
                uint entIndexId = 0;
                if (editmdinfo != null)
                {
                    // Snapping is limited to the edited model by passing its ID. The exception is
                    // weld mode once a gizmo is placed, where 0 is passed instead, and the snap
                    // handler then handles hits on other models as weld targets.
                    if (editOperType != 1)
                    {
                        entIndexId = editmdinfo.ModelID;
                    }
                    else
                    {
                        if (hasDot == false || hasInit == false)
                        {
                            entIndexId = editmdinfo.ModelID;
                        }
                    }
                }
                nResult = SnpatorObj.OnMouseMove(sender, e, (int)entIndexId);
                // hasCatch records whether the last move snapped. OnMouseDown needs it before it
                // starts a snap press or a right-click weld.
                if (nResult >= 1)
                {
                    hasCatch = true;
                    control.Cursor = G3DCursors.CatchedDot;
                    if (editOperType == 2)
                    {
                        //重新绘制选中的点
                        drawObj.DrawCircle(sender, e, searchR, true);
                    }
                }
                else
                {
                    drawObj.DrawCircle(sender, e, searchR, false);
                    hasCatch = false;
                }
            }
            return base.OnMouseMove(sender, e);
        }
        /// 重写双击事件
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A left double click over the gizmo, but not on one of its axes, ends the current
            // edit. ReSetState runs, and then pickTool.OnMouseUp lets the same click pick the next
            // line. A right double click always resets.
            if (e.Button == MouseButtons.Left)
            {
                if (CatchAxis != 0) //按在坐标轴上
                {
                    return 1;
                }
                if (addPnt)
                {
                    return 1;
                }
                if (movePntObj.MoveCatched(sender, e))
                {
                    ReSetState();
                    pickTool.OnMouseUp(sender, e);
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                ReSetState();
                return base.OnMouseDbClick(sender, e);
            }
            return base.OnMouseDbClick(sender, e);
        }
        /// 响应SceneControl 控件中的MouseDown 事件
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // lbtnDown is set for any button, so a right press also counts as pressed until
            // mouse-up.
            lbtnDown = true;
            if (e.Button == MouseButtons.Left)
            {
                // In add-point mode the left press goes straight to the pick tool, whose Picked
                // handler inserts the vertex.
                if (addPnt)
                {
                    return pickTool.OnMouseUp(sender, e);
                }
                // LeftBtn is set before the snap tool is pressed, so the snap handler also records
                // a history step when it chooses the vertex.
                LeftBtn = true;
                if (hasCatch && (MoveType == -1))
                {
                    if (SnpatorObj != null)
                    {
                        moveingCatchDot = SnpatorObj.OnMouseDown(sender, e);
                    }
                }
                if (movePntObj != null && editOperType != 1)
                {
                    // A press on a gizmo handle returns a code other than -1. Input tools and
                    // global snapping are then turned off for the drag, and OnMouseUp turns them
                    // back on.
                    MoveType = movePntObj.onMouseDown(sender, e);
                    if (MoveType != -1)
                    {
                        control.EnableInputTool(false);
                        Snap3DConfig.IsSnap = false;
                        SnpatorObj.ResetState();
                    }
                }
                return base.OnMouseDown(sender, e);
            }
            if (e.Button == MouseButtons.Right)
            {
                // Ctrl plus right click drops the current line.
                if (Control.ModifierKeys == Keys.Control)
                {
                    ReSetState();
                    return 0;
                }
                LeftBtn = false;
                // Weld: with a vertex chosen and a snap under the cursor, the right press snaps
                // the target. rbtndown is true only during that snap call, which sends the snap
                // handler into its weld branch. The vertex then moves to moveingCatchDot and is
                // written at once through UpdateLine.
                if (hasDot == true && editOperType == 1 && hasCatch)
                {
                    if (graphics != null)
                    {
                        control.DeleteGraphics(graphics);
                        graphics = null;
                    }

                    rbtndown = true;
                    SnpatorObj.OnMouseDown(sender, e);
                    rbtndown = false;
                    nowDot = moveingCatchDot.Clone();
                    nowDot.X = nowDot.X * scale.X;
                    nowDot.Y = nowDot.Y * scale.Y;
                    nowDot.Z = nowDot.Z * scale.Z;
                    //动态移动
                    if (movePntObj != null && UpdateLine() >= 1)
                    {
                        movePntObj.onMoveToPosition(nowDot);
                    }
                    if (xyzStatic != null)
                    {
                        string caption;
                        caption = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                        App.PluginContainer.SetStaticCaption(xyzStatic, caption);
                    }
                    return 1;
                }
            }
            return base.OnMouseDown(sender, e);

        }
        /// <summary>
        /// Redraws from stored data rather than previews. It draws the edited line's vertices from
        /// editSfcls, plus the connected lines' vertices while needShowMore is set. Custom display
        /// is restarted so connected models other than the edited one appear in catch-assist mode,
        /// and the edited model appears normally.
        /// </summary>
        private void DrawShowLinePnt()
        {
            if (drawObj != null && varLine != null && editmdinfo != null)
            {
                GeoVarLine line = editSfcls.GetGeometry(editmdinfo.ModelID) as GeoVarLine;
                if (line != null)
                {
                    drawObj.DrawLine(line.Get3Dots(), true, pntColor, pntSize);
                }
                else
                {
                    drawObj.DrawLine(null, true, pntColor, pntSize); //关闭
                }
                control.StopCustomDisplay();
                int layerIndex = editLayer.GetLayerRenderIndex();
                List<uint> entIndex = new List<uint>();
                // The combined point set replaces the single-line drawing made just above.
                if (needShowMore)
                {
                    Dots3D showDots = new Dots3D();
                    GeoVarLine line1 = editSfcls.GetGeometry(editmdinfo.ModelID) as GeoVarLine;
                    showDots = line1.Get3Dots().Clone();
                    if (resID != null)
                    {
                        foreach (var item in resID)
                        {
                            if (editmdinfo.ModelID == item)
                            {
                                continue;
                            }
                            entIndex.Add((uint)item);
                            if (needShowMore)
                            {
                                GeoVarLine line0 = editSfcls.GetGeometry(item) as GeoVarLine;
                                showDots.Append(line0.Get3Dots());
                            }
                        }
                    }
                    if (drawObj == null && canDraw)
                    {
                        drawObj = new G3DDrawLineCls(control);
                        drawObj.SetScale(scale);
                    }
                    if (drawObj != null)
                    {
                        drawObj.DrawLine(showDots, true, pntColor, pntSize);
                    }
                }
                control.StopCustomDisplay();
                // Connected models are highlighted only when some remain besides the edited model.
                if (entIndex.Count > 0)
                {
                    control.StartCustomDisplay(editScene, (uint)layerIndex, entIndex.ToArray(),
                        CustomDisplayType.Normal, (int)DisplayMode.CatchAssist);
                }
                control.StartCustomDisplay(editScene, (uint)layerIndex, new uint[] { editmdinfo.ModelID },
                    CustomDisplayType.Normal);
            }
        }
        /// 响应SceneControl 控件中的MouseUp 事件
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Ends any press. It clears the button flags, turns global snapping and input tools
            // back on, and redraws the stored line if it is visible. When a gizmo drag was active
            // it commits the drag through UpdateLine and clears the preview, and MoveType then
            // returns to -1.
            LeftBtn = false;
            rbtndown = false;
            Snap3DConfig.IsSnap = true;
            lbtnDown = false;
            if (e.Button == MouseButtons.Right)
            {
                if (label3DMgr != null)
                {
                    label3DMgr.RemoveLabelAll();
                }
            }
            control.EnableInputTool(true);
            if (bVisible)
            {
                DrawShowLinePnt();
            }

            if (MoveType != -1)
            {
                UpdateLine();
                if (graphics != null)
                {
                    graphics.RemoveAll();
                }
            }
            if (graphicsAssistLine != null)
            {
                graphicsAssistLine.RemoveAll();
            }
            MoveType = -1;
            if (movePntObj != null)
            {
                movePntObj.onMouseUp(sender, e);
            }
            //传递
            return base.OnMouseUp(sender, e);
        }
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // F7 switches to add-point mode, and the gizmo is replaced. Any key release except
            // Escape or Tab clears addPnt again, so F7 has to stay held while clicking.
            if (e.KeyCode == Keys.F7)
            {
                MoveObjClear();
                addPnt = true;
            }
            return base.OnKeyDown(sender, e);
        }
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Escape deactivates the tool and Tab drops the current line. Both return before
            // addPnt is cleared.
            if (e.KeyCode == Keys.Escape)
            {
                control.SetActiveTool(null);
                return 0;
            }
            if (e.KeyCode == Keys.Tab)
            {
                ReSetState();
                return 0;
            }
            // T toggles common-endpoint handling and saves it. Turning it on while an endpoint is
            // chosen finds the connected lines again. With a line chosen, a history step covering
            // the edited and connected lines is recorded, and then the drawing refreshes.
            if (e.KeyCode == Keys.T)
            {
                DealTop = !DealTop;
                InputLineParam.DealLineTop = DealTop;
                InputLineParam.SaveParam();
                if (!DealTop)
                {
                    needShowMore = false;
                }
                else
                {
                    if (varLine != null)
                    {
                        if (pntIndex == 0 || pntIndex == varLine.Get3Dots().Count - 1)
                        {
                            needShowMore = true;
                        }
                    }
                }
                if (needShowMore)
                {
                    resID = new List<long>();
                    poss = new List<int>();
                    if (DealTop)
                    {
                        top = new LineSfclsTop(editSfcls);
                        if (top.InitSfcls())
                        {
                            Dot3D tempDot = new Dot3D(nowDot.X / scale.X, nowDot.Y / scale.Y, nowDot.Z / scale.Z);
                            top.GetArcID(tempDot, ref resID, ref poss);
                        }
                    }
                }
                if (editmdinfo != null)
                {
                    //这里进行数据写入操作
                    HistorySingle.Start("移动点");
                    if (resID != null)
                    {
                        foreach (var item in resID)
                        {
                            HistorySingle.AppendOperData(editSfcls, item, OperationType.ModifyData);
                        }
                    }
                    HistorySingle.AppendOperData(editSfcls, editmdinfo.ModelID, OperationType.ModifyData);
                    HistorySingle.End();
                }
                DrawShowLinePnt();
            }
            addPnt = false;

            // Releasing Shift resets the snap tool and the gizmo move state.
            if (e.KeyCode == Keys.ShiftKey)
            {
                if (SnpatorObj != null)
                {
                    SnpatorObj.ResetState();
                }
                MoveType = -1;
            }
            //进行移动点执行的操作
            if (editOperType == 1)
            {
                // Weld mode stops here, so the E and R dialogs and the caption refresh apply only
                // to modes 0 and 2.
                return 0;
            }
            // E opens the coordinate dialog at the top-left corner of the scene control, preloaded
            // with nowDot. With no vertex chosen it starts from the origin.
            if (e.KeyCode == Keys.E)
            {
                if (nowDot == null)
                {
                    nowDot = new Dot3D(0, 0, 0);
                }
                if (MoveParamDlg == null)
                {
                    MoveParamDlg = new MoveParam(nowDot.X, nowDot.Y, nowDot.Z);
                    MoveParamDlg.OnOk += new MoveParam.EventHand(dlg_OnOk);
                    MoveParamDlg.OnCancel += new MoveParam.EventHand(dlg_OnCancel);
                    MoveParamDlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(MoveParamDlg_FormClosed);
                    Form frmx = control.ParentForm;
                    if (frmx != null)
                    {
                        int hx = frmx.Height;
                        Size s = control.Size;
                        MoveParamDlg.StartPosition = FormStartPosition.Manual;
                        Point location = control.PointToScreen(new Point(0, 0));
                        MoveParamDlg.Location = new Point(location.X, location.Y);
                    }
                }

                MoveParamDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);
                if (!MoveParamDlg.Visible)
                {
                    MoveParamDlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                }
            }

            // R in smooth mode opens the smoothing dialog the first time. On every R it copies the
            // dialog's current falloff mode, influence and radius into the tool.
            if (e.KeyCode == Keys.R && editOperType == 2)
            {
                if (editDlg == null)
                {
                    editDlg = new EditParam(control, nowDot, searchR, modeType);
                    Form frmx = control.ParentForm;
                    if (frmx != null)
                    {
                        int hx = frmx.Height;
                        Size s = control.Size;
                        editDlg.StartPosition = FormStartPosition.Manual;
                        Point location = control.PointToScreen(new Point(0, 0));
                        editDlg.Location = new Point(location.X, location.Y);
                    }

                    editDlg.OnOK += new EditParam.OKHand(editDlg_OnOK);
                    editDlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                    editDlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(editDlg_FormClosed);
                    editDlg.SetCenter(nowDot);
                }
                modeType = editDlg.modeType;
                affectEsp = editDlg.affectEsp;
                searchR = editDlg.R;
            }
            // InitOper runs on every key release only to refresh the caption; the snap mask and
            // the smoothing settings stay as the user set them.
            this.InitOper(false);
            return base.OnKeyUp(sender, e);
        }

        /// <summary>
        /// Clearing the static field lets the next R open a new dialog.
        /// </summary>
        void editDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            editDlg.Dispose();
            editDlg = null;
        }

        /// <summary>
        /// Applies the dialog's settings and finds the affected neighbours again using the new
        /// radius.
        /// </summary>
        void editDlg_OnOK()
        {
            if (editDlg == null)
            {
                return;
            }
            modeType = editDlg.modeType;
            affectEsp = editDlg.affectEsp;
            searchR = editDlg.R;
            CalcChangeData();
        }
        void MoveParamDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (MoveParamDlg != null)
            {
                MoveParamDlg.Dispose();
                MoveParamDlg = null;
            }
        }
        /// <summary>
        /// Also called by ReSetState and Stop to dispose the coordinate dialog.
        /// </summary>
        void dlg_OnCancel()
        {
            if (MoveParamDlg != null)
            {
                MoveParamDlg.Dispose();
                MoveParamDlg = null;
            }
        }
        //XYZ移动点
        void dlg_OnOk()
        {
            // Each axis is either set outright or offset, following the dialog's isXPos, isYPos
            // and isZPos flags. With X relative, nowDot X 100 and dialog X 5 give 105. The values
            // are in the same scaled space as nowDot. The gizmo moves first, then UpdateLine
            // writes the point and the gizmo is told the move has ended.
            if (MoveParamDlg.isXPos)
            {
                nowDot.X = MoveParamDlg.X;
            }
            else
            {
                nowDot.X = nowDot.X + MoveParamDlg.X;
            }
            if (MoveParamDlg.isYPos)
            {
                nowDot.Y = MoveParamDlg.Y;
            }
            else
            {
                nowDot.Y = nowDot.Y + MoveParamDlg.Y;
            }
            if (MoveParamDlg.isZPos)
            {
                nowDot.Z = MoveParamDlg.Z;
            }
            else
            {
                nowDot.Z = nowDot.Z + MoveParamDlg.Z;
            }
            movePntObj.onMoveToPosition(nowDot);
            MoveParamDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);
            //动态移动
            if (movePntObj != null && UpdateLine() >= 1)
            {
                movePntObj.onMouseUp(null, null);
            }
            DrawShowLinePnt();
        }
    }
}
