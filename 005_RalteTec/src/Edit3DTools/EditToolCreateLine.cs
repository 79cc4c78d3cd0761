/*
 * Interactive 3D scene tool that collects points from the user, previews them as a line and stores
 * the finished line as a GeoVarLine in the feature class of the active line layer, with an
 * undo-history entry. editOper picks the mode: 0 stores a segment as soon as two points exist, 1
 * builds a polyline, 2 builds a spline-smoothed curve, and 3 hands input to a keyboard dialog.
 * Points arrive through double clicks, either resolved by SnapTool3D into moveingCatchDot or
 * picked by PickTool, and AppendDot gathers them in dotPool. Mouse moves draw a rubber band from
 * lastDot and, in curve mode, a spline preview in graphics. AppendLine writes the result and
 * clears the state, while Stop unhooks the handlers and releases the helpers; the constructor
 * loads parameters before the style and snap settings use them, and a zero snap type stops the
 * tool before the tree and project events are hooked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.Geologic.Map;
using RalteTec.G3DMapping.Com;
using RalteTec.G3DMappingBase;
using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry3D;
using static RalteTec.GeoMap.EditHistory;
using RalteTec.GeoMap;
using RalteTec.Edit3D.History;
using RalteTec.Geologic.Model;
using RalteTec.PlugUtility;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// Scene tool whose behaviour depends on editOper, fixed in the constructor; all input state
    /// lives in the fields below and is cleared by AppendLine, ReSetState or Stop.
    /// </summary>
    public class EditToolCreateLine : BasTool
    {
        #region 变量定义
        /// <summary>
        /// Host application; also supplies the status-bar statics, the state manager and the
        /// closing event.
        /// </summary>
        private IApplication App = null;    //	当前程序环境变量指针
        private SceneControl control = null;   //	三维场景操作窗体
        /// <summary>
        /// Snaps the cursor to model vertices; a successful snap click fills moveingCatchDot
        /// through SnpatorObj_SnapClickEvent.
        /// </summary>
        private SnapTool3D SnpatorObj = null;    //	捕捉控制类
        /// <summary>
        /// Used only in OnMouseDbClick to decide whether a click lands on a model (pick) or on
        /// empty space (blank point).
        /// </summary>
        private G3DEditMoveTool CatchDotObj = null;    //	捕捉控制类
        private PickTool pickTool = null; // 拾取
        /// <summary>
        /// Point resolved from the last snap click, in layer-local coordinates; read by
        /// OnMouseDbClick and by the curve preview in OnMouseMove.
        /// </summary>
        private Dot3D moveingCatchDot = null;  //	移动中的捕捉点
        /// <summary>
        /// Set by OnMouseMove when the snapper finds a target, so the next left double click uses
        /// the snapped point instead of a pick.
        /// </summary>
        private bool hasCatch = false; // 是否已捕捉到
        private int editOper = 0;   //	编辑操作类型
        // 0：普通线  1：折线  2：曲线  3 键盘输入线
        private Graphics3D graphics = null; //	模型
        /// <summary>
        /// Points entered so far for the current line, in layer-local coordinates; emptied after
        /// each stored line.
        /// </summary>
        private Dots3D dotPool = null;    //	用于存放已输入线的点
        /// <summary>
        /// Result of spline interpolation of dotPool, used only in curve mode for preview and
        /// storage.
        /// </summary>
        private Dots3D smoothDotPool = null;    //	用于存放已输入线的点
        private LinInfo info = null;    //	样式信息
        /// <summary>
        /// Per-axis scale of the model layer last picked or snapped; local points are multiplied by
        /// it before screen projection, and it is passed to graphics and the rubber band.
        /// </summary>
        private Dot3D scale = null; //	比例尺
        /// <summary>
        /// Target feature class, opened on the URL of the active line layer; every stored line is
        /// appended here.
        /// </summary>
        private SFeatureCls sfcls = null;   //  要素类
        /// <summary>
        /// Bit flags handed to the snapper; zero makes JudgeCatchType stop the tool.
        /// </summary>
        private int catchType = 0;  //	捕捉类型
        private double catchR = 16;  //	捕捉搜索半径
        /// <summary>
        /// Copy of the last appended point; the rubber band starts from its scaled screen
        /// projection.
        /// </summary>
        private Dot3D lastDot = null;
        private int nowX, nowY;
        /// <summary>
        /// Draws the temporary rubber-band segment from lastDot to the cursor and finds blank-space
        /// points.
        /// </summary>
        private G3DDrawLineCls drawLineObj = null;
        private bool bShowAssistDot = false; // 显示辅助点
        private   Input3DLineCustom keyBordInputDlg = null;
        /// <summary>
        /// True after the keyboard dialog asks for a pick; picks and snaps then go to the dialog as
        /// its center instead of into dotPool.
        /// </summary>
        private bool pickCenter = false;
        /// <summary>
        /// Set in OnMouseDown and cleared in OnMouseUp, so OnMouseMove can draw the rubber band
        /// while a button is held.
        /// </summary>
        private bool btnDown = false;
        /// <summary>
        /// Set after a curve preview that includes a candidate point; the next non-snapping move
        /// redraws the preview from dotPool alone.
        /// </summary>
        private bool needMoveDrawOrig = false; // 需要移动到原始点，否则样条线会有问题
        private IStatic xyzStatic = null;
        private IStatic operateStatic = null;
        /// <summary>
        /// Passed to ComFunClass.CreateLine when segments are densified.
        /// </summary>
        private int addDotType = 0;
        /// <summary>
        /// First entry of the line colour array in info.
        /// </summary>
        private int colorType = 5;
        /// <summary>
        /// Layer whose AddExpendNode property receives the id of each stored line.
        /// </summary>
        private G3DLayer SaveLayer = null;
        // 插值控制变量
        private static int subInterNum = 1; // 线上N个点之间加1个点
        private static double SegDis = 100;
        private static bool AddMoreDot = true; // 加点

        /// <summary>
        /// Spline settings passed to GeoMode.SplineInter; when all three axis flags are false the
        /// raw points are used unchanged.
        /// </summary>
        private static double InterDis = 100;
        private static int InterMinNum = 10;
        private static bool InterX = true;
        private static bool InterY = true;
        private static bool InterZ = true;

        #region 事件处理
        /// <summary>
        /// Handlers are kept in fields so RemoveEvent can detach the same delegate instances and
        /// then null them.
        /// </summary>
        private System.Windows.Forms.MouseEventHandler dbMouseHand = null;
        private XtraEditTreeControl.ICommandScaleHandle TreeScaleHand = null;
        private XtraEditTreeControl.ICommandUnvisiableHandle TreeHand = null;
        private XtraEditTreeControl.ICommandVisiableHandle TreeHandVisible = null;
        private XtraEditTreeControl.IDeleteLayerHandle TreeDelHand = null;
        private EventContents.GMPOpenedHandle GMPOpen = null;
        private EventContents.GMPClosedHandle GMPClose = null;
        private SnapTool3D.SnapDotEventHandler catchHand = null;
        private MessageClass.FireMSGEvent msgHand = null;
        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// Wires the tool into the scene in a fixed order and activates it; any early return leaves
        /// the tool unstarted.
        /// </summary>
        public EditToolCreateLine(IApplication app, int oper)
        {
            App = app;
            if (App == null)
                return;

            // Statics are looked up by the type name string; a missing entry leaves the field null
            // and every caption update is skipped.
            App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);

            // Hooked before the control check, so it is in place even if the constructor returns
            // at the next test.
            App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            // Without a scene control nothing else can work, so the constructor returns here.
            control = RalteTec.G3DMappingBase.GMRunTime.GetMapControl(App, RalteTec.G3DMappingBase.CtrlType.GMW_SCENECTRL) as SceneControl;
            if (control == null)
                return;
            App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);

            dbMouseHand = new System.Windows.Forms.MouseEventHandler(control_MouseDoubleClick);
            control.MouseDoubleClick += dbMouseHand;
            pickTool = new PickTool(control);
            pickTool.Picked += new PickTool.PickHandler(pickTool_Picked);
            pickTool.SetPickTolerance((uint)(16));

            CatchDotObj = new G3DEditMoveTool(control);
            SnpatorObj = new SnapTool3D(control);
            // Unit scale until a picked or snapped model layer supplies its own.
            scale = new Dot3D(1, 1, 1);
            SnpatorObj.SetScale(scale.X, scale.Y, scale.Z);
            catchHand = new SnapTool3D.SnapDotEventHandler(SnpatorObj_SnapClickEvent);
            SnpatorObj.SnapClickEvent += catchHand;
            editOper = 0;
            dotPool = new Dots3D();
            graphics = null;
            // Makes this tool receive the control's mouse and key callbacks.
            control.SetActiveTool(this);

            drawLineObj = new G3DDrawLineCls(control);
            drawLineObj.SetScale(scale);

            // Must run before the style is built, because colorType and the snap settings come
            // from it.
            LoadParam();
            info = new LinInfo();
            int[] OutCor = new int[] { colorType, 1, 1 };
            info.OutClr = OutCor;


            // JudgeCatchType has already called Stop when it returns 0.
            if (JudgeCatchType() == 0)
                return;

            SnpatorObj.SetSnapType((uint)catchType);
            SnpatorObj.SetTolerance(catchR);
            SnpatorObj.SetAssistDotShow(bShowAssistDot);
            msgHand = new MessageClass.FireMSGEvent(MessageClass_MSGEventHand);
            MessageClass.MSGEventHand += msgHand;

            HistorySingle.Initialize(control);
            HistorySingle.AfterRedoUndoEvent += new EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);

            AddEvent();

            // editOper is set only now; until here it stays 0, and InitOper reads it to pick the
            // caption and, for mode 3, open the dialog.
            editOper = oper;
            InitOper();
            // Opens the target feature class; with no active line layer this calls Stop.
            GetSavePosition();
            Start();
        }
        #endregion

        #region 事件
        /// <summary>
        /// Detaches every handler attached by the constructor and AddEvent that has a stored
        /// delegate, nulling each so a second call skips it.
        /// </summary>
        private void RemoveEvent()
        {
            if (dbMouseHand != null)
            {
                control.MouseDoubleClick -= dbMouseHand;
                dbMouseHand = null;
            }

            if (TreeHand != null)
            {
                XtraEditTreeControl.ICommandUnvisiableEvent -= this.TreeHand;
                TreeHand = null;
            }
            if (TreeHandVisible != null)
            {
                XtraEditTreeControl.ICommandVisiableEvent -= this.TreeHandVisible;
                TreeHandVisible = null;
            }
            if (TreeDelHand != null)
            {
                XtraEditTreeControl.IDeleteLayerEvent -= this.TreeDelHand;
                TreeDelHand = null;
            }

            if (GMPOpen != null)
            {
                EventContents.GMPOpenedEvent -= this.GMPOpen;
                GMPOpen = null;
            }
            if (GMPClose != null)
            {
                EventContents.GMPClosedEvent -= this.GMPClose;
                GMPClose = null;
            }

            if (msgHand != null)
            {
                MessageClass.MSGEventHand -= msgHand;
                msgHand = null;
            }
            // A new delegate for the same instance method compares equal in C#, so these removals
            // detach the handlers added in the constructor.
            HistorySingle.AfterRedoUndoEvent -= new EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            App.ApplicationClosingEvent -= new ApplicationClosingHandler(App_ApplicationClosingEvent);
            App.StateManager.StateChangedEvent -= new StateChangedHandler(StateManager_StateChangedEvent);
        }
        /// <summary>
        /// Attaches the tree-control and project events, storing each delegate for RemoveEvent.
        /// </summary>
        private void AddEvent()
        {
            TreeScaleHand = XtraEditTreeControl_ICommandChangeScaleEvent;
            XtraEditTreeControl.ICommandChangeScaleEvent += TreeScaleHand;
            TreeHand = XtraEditTreeControl_ICommandUnvisiableEvent;
            XtraEditTreeControl.ICommandUnvisiableEvent += TreeHand;
            TreeHandVisible = XtraEditTreeControl_ICommandVisiableEvent;
            TreeDelHand = XtraEditTreeControl_IDeleteLayerEvent;
            XtraEditTreeControl.ICommandVisiableEvent += TreeHandVisible;
            XtraEditTreeControl.IDeleteLayerEvent +=  TreeDelHand;

            GMPOpen = EventContents_GMPOpenedEvent;
            EventContents.GMPOpenedEvent += GMPOpen;
            GMPClose = EventContents_GMPClosedEvent;
            EventContents.GMPClosedEvent += GMPClose;
        }

        /// <summary>
        /// Takes the new scale from the tree, clears the rubber band with the same zero-length call
        /// used before other redraws, then hands the scale to the drawer.
        /// </summary>
        void XtraEditTreeControl_ICommandChangeScaleEvent(System.Collections.Generic.List<RalteTec.Geologic.Map.GMLayer> layers, Dot3D scale0)
        {
            if (drawLineObj != null)
            {
                scale = scale0;
                drawLineObj.DrawLine(0, 0, 0, 0, false, false);
                drawLineObj.SetScale(scale);
            }
        }
        /// <summary>
        /// Returns 1 when at least one snap flag is set; otherwise tells the user, stops the tool
        /// and returns 0.
        /// </summary>
        private int JudgeCatchType()
        {
            if (catchType == 0)
            {
                MessageBox.Show("请设置捕捉点的类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
                 Stop();
                return 0;
            }

            return 1;
        }
        /// <summary>
        /// Finds the active layer with line geometry and opens a fresh feature class on its URL,
        /// closing any earlier one first; stops the tool when no such layer or no 3D layer exists.
        /// </summary>
        private void GetSavePosition()
        {
            GMSimpleLayer gmLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.eLine);
            if (gmLayer == null)
            {
                this.Stop();
                return;
            }
            if (gmLayer.m_g3dLayer == null)
            {
               Stop();
               return;
            }
            if (sfcls != null)
            {
                sfcls.Close();
                sfcls.Dispose();
                sfcls = null;
            }
            sfcls = new SFeatureCls();
            sfcls.Open(gmLayer.m_g3dLayer.URL);
            // Remembered so AppendLine can add the new feature id to this layer.
            SaveLayer = gmLayer.m_g3dLayer;
        }
        /// <summary>
        /// Reopens the target feature class on the current active line layer whenever the
        /// application state changes; SaveLayer is not updated here.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            GMSimpleLayer gmLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.eLine);
            if (gmLayer == null)
            {
                this.Stop();
                return;
            }
            // If the active layer has no 3D layer, the earlier feature class stays open.
            if (gmLayer.m_g3dLayer != null)
            {
                if (sfcls != null)
                {
                    sfcls.Close();
                    sfcls.Dispose();
                    sfcls = null;
                }
                sfcls = new SFeatureCls();
                sfcls.Open(gmLayer.m_g3dLayer.URL);
            }
        }
        /// <summary>
        /// Type 1 re-reads the snap settings form, type 0 reloads the stored parameters into fields
        /// only, without touching the snapper.
        /// </summary>
        private void MessageClass_MSGEventHand(int type)
        {
            if (type == 1)
            {
                ComParamForm_MSGHand();
            }

            if (type == 0)
            {
                LoadParam();
            }
        }
        /// <summary>
        /// Rebuilds catchType from zero, adding one distinct flag per checked option; with head and
        /// node checked it becomes 0x1000 + 0x2000 = 0x3000, the same as a bitwise OR.
        /// </summary>
        private void ComParamForm_MSGHand()
        {
            ComParamForm form = ComParamForm.GetSingle();
            if (form == null)
                return;
            catchType = 0;
            if (form.CatchHead)
            {
                catchType = catchType + 0x1000;
            }
            if (form.CatchNode)
            {
                catchType = catchType + 0x2000;
            }
            if (form.CatchMiddle)
            {
                catchType = catchType + 0x4000;
            }
            if (form.CatchBoundary)
            {
                catchType = catchType + 0x8000;
            }
            if (form.CatchSurface)
            {
                catchType = catchType + 0x10000;
            }
            // Tolerance and assist-dot display are applied to the snapper together with the new
            // flags.
            catchR = form.CatchR;

            SnpatorObj.SetSnapType((uint)catchType);
            SnpatorObj.SetTolerance(catchR);
            SnpatorObj.SetAssistDotShow(form.BShowAssistDot);
        }

        /// <summary>
        /// Win32 call that routes mouse input to the given window handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetCapture")]
        public static extern IntPtr SetCapture(IntPtr hWnd);

        /// <summary>
        /// Keeps mouse input on the scene control when its parent loses focus.
        /// </summary>
        private void Parent_LostFocus(object sender, EventArgs e)
        {
            SetCapture(control.Handle);
        }

        /// <summary>
        /// Opening or closing a project drops the points collected so far but keeps the tool
        /// active.
        /// </summary>
        void EventContents_GMPClosedEvent(object obj)
        {
            ReSetState();
        }

        void EventContents_GMPOpenedEvent(object obj)
        {
            ReSetState();
        }

        /// <summary>
        /// Layer URLs are compared without case, with "/fds/" changed to "/ds/" on both sides, so
        /// two forms of one layer's URL match. Both URLs are lower-cased first.
        /// </summary>
        void XtraEditTreeControl_IDeleteLayerEvent(string url)
        {
            // Without a URL or an open target there is nothing to compare.
            if (url == null)
                return;
            if (sfcls == null)
                return;
            string cur = sfcls.URL.ToLower();
            if (cur.Contains("/fds/"))
            {
                cur = cur.Replace("/fds/", "/ds/");
            }
            string del = url.ToLower();
            if (del.Contains("/fds/"))
            {
                del = del.Replace("/fds/", "/ds/");
            }
            // A match means the layer being deleted is the current target, so the in-progress line
            // is discarded.
            if (string.Compare(cur, del, true) == 0)
            {
                ReSetState();
            }
        }

        /// <summary>
        /// Layer visibility changes are received but do not affect the tool.
        /// </summary>
        void XtraEditTreeControl_ICommandUnvisiableEvent(System.Collections.Generic.List<RalteTec.Geologic.Map.GMLayer> layers)
        {
        }

        void XtraEditTreeControl_ICommandVisiableEvent(System.Collections.Generic.List<RalteTec.Geologic.Map.GMLayer> layers)
        {
        }

        #region 帮助函数
        /// <summary>
        /// Copies the saved input parameters into the fields; the snapper only sees new snap values
        /// when they are applied later.
        /// </summary>
        public void LoadParam()
        {
            InputLineParam.LoadParam();
            addDotType = InputLineParam.AddDotType;
            subInterNum = InputLineParam.subInterNum;
            SegDis = InputLineParam.SegDis;
            AddMoreDot = InputLineParam.AddMoreDot;
            colorType = InputLineParam.colorType;

            // 插值控制变量

            InterDis = InputLineParam.InterDis;
            // Stored one higher than the parameter: a saved value of 10 gives 11 for SplineInter.
            InterMinNum = InputLineParam.InterMinNum + 1;
            InterX = InputLineParam.InterX;
            InterY = InputLineParam.InterY;
            InterZ = InputLineParam.InterZ;

            catchType = InputLineParam.PickType;
            catchR = InputLineParam.PickEsp;
            bShowAssistDot = InputLineParam.bShowAssistDot;  // 显示辅助点

        }
        /// <summary>
        /// Shows the caption for the current mode; mode 3 also opens the keyboard dialog.
        /// </summary>
        private void InitOper()
        {
            if (editOper == 0)	//	输入线段
            {
                if (operateStatic != null)
                {
                    string staticCaption = "输入线段 ";
                    App.PluginContainer.SetStaticCaption(operateStatic, staticCaption);
                }
            }
            if (editOper == 1)	//	输入折线
            {
                if (operateStatic != null)
                {
                    string staticCaption = "输入折线 , Ctrl + 右键结束";
                    staticCaption = "输入折线";
                    App.PluginContainer.SetStaticCaption(operateStatic, staticCaption);
                }
            }
            if (editOper == 2)	//	输入曲线
            {
                if (operateStatic != null)
                {
                    string staticCaption = "输入曲线，Ctrl + 右键结束，E/e键调用设置框";
                    staticCaption = "输入曲线";
                    App.PluginContainer.SetStaticCaption(operateStatic, staticCaption);
                }
            }

            if (editOper == 3)	//	键盘输入线
            {
                if (operateStatic != null)
                {
                    string staticCaption = "键盘输入线";
                    App.PluginContainer.SetStaticCaption(operateStatic, staticCaption);
                }
                // Needs an open feature class; it calls GetSavePosition itself when none is open
                // yet.
                KeyBordInputLine();
            }
        }
        #endregion



        private void HistorySingle_AfterRedoUndoEvent(object sender, HistoryEventArgs e)
        {
        }

        /// <summary>
        /// Closing the application tears the tool down through Stop.
        /// </summary>
        private void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            Stop();
        }

        /// <summary>
        /// Resolves a snap click to a real vertex of the snapped feature and stores it in
        /// moveingCatchDot; any failed lookup leaves the raw snap point.
        /// </summary>
        void SnpatorObj_SnapClickEvent(SnapStru snapStru)
        {
            if (!snapStru.bSuccess)
            {
                return;
            }

            if (snapStru.modelInfo == null || snapStru.snapDot == null)
            {
                return;
            }
            // A copy of the snapped model's identity is used for the scene and layer lookups
            // below.
            ModelInfo pInfo = new ModelInfo();
            pInfo.LayerIndex = snapStru.modelInfo.LayerIndex;
            pInfo.ModelID = snapStru.modelInfo.ModelID;
            pInfo.SddEntity = snapStru.modelInfo.SddEntity;
            // ModelID 0 marks no feature, so the raw snap point is taken as it is.
            if (pInfo.ModelID == 0)
            {
                moveingCatchDot = snapStru.snapDot.Clone();
                return;
            }
            Scene pScene = control.GetScene(pInfo.SddEntity);
            if (pScene == null)
            {
                moveingCatchDot = snapStru.snapDot.Clone();
                return;
            }

            G3DLayer layer = pScene.GetLayerEx((int)pInfo.LayerIndex);
            if (layer == null)
            {
                moveingCatchDot = snapStru.snapDot.Clone();
                return;
            }
            ModelLayer pMLayer = layer as ModelLayer;
            if (pMLayer == null)
            {
                moveingCatchDot = snapStru.snapDot.Clone();
                return;
            }
            // The snapped layer's scale becomes the tool's scale, so later projections and
            // previews match this model.
            scale = pMLayer.GetScale();

            // Local instance that shadows the sfcls field; it is opened only for this lookup and
            // closed at the end, leaving the target untouched.
            SFeatureCls sfcls = new SFeatureCls();
            if (sfcls.Open(layer.URL) == false)
            {
                moveingCatchDot = snapStru.snapDot.Clone();
                return;
            }

            // Set to the raw snap point first, so every path that finds no vertex keeps it.
            moveingCatchDot = snapStru.snapDot.Clone();
            Dots3D dots = null;
            if (sfcls.GeomType == GeomType.eLine)
            {
                GeoVarLine varline = sfcls.GetGeometry(pInfo.ModelID) as GeoVarLine;
                if (varline == null)
                {
                    sfcls.Close();
                    sfcls.Dispose();
                    sfcls = null;
                    moveingCatchDot = snapStru.snapDot.Clone();
                    return;
                }
                dots = varline.Get3Dots();

                // Looks for a vertex of the line that matches the snap point; an index at or below
                // -1 means none matched.
                int index = ComFunClass.FindDot(dots, moveingCatchDot, 1);

                if (index <= -1)
                {
                    sfcls.Close();
                    sfcls.Dispose();
                    sfcls = null;
                    moveingCatchDot = snapStru.snapDot.Clone();
                    return;
                }
                moveingCatchDot = dots.GetItem(index).Clone();


            }
            else if (sfcls.GeomType == GeomType.eSurface)
            {
                // A single surface is searched through its boundary rings.
                if (sfcls.GetGeometryType(pInfo.ModelID) == GeometryType.eGeoAnySurface)
                {
                    GeoAnySurface anysurface = sfcls.GetGeometry(pInfo.ModelID) as GeoAnySurface;
                    Dot3D realdot = GetRealDot(anysurface, moveingCatchDot);
                    if (realdot != null)
                        moveingCatchDot = realdot.Clone();
                    
                }
                if (sfcls.GetGeometryType(pInfo.ModelID) == GeometryType.eGeoMultiSurface)
                {
                    GeoMultiSurface multisurface = sfcls.GetGeometry(pInfo.ModelID) as GeoMultiSurface;
                    // The first member surface whose boundary holds a matching vertex wins; the
                    // others are not checked.
                    int count = multisurface.GetNum();
                    for (int i = 0; i < count; i++)
                    {
                        Dot3D realdot = GetRealDot(multisurface.Get(i), moveingCatchDot);
                        if (realdot == null)
                            continue;
                        if (realdot != null)
                        { 
                            moveingCatchDot = realdot.Clone();
                            break;
                        }
                    }
                }
                

            }
            sfcls.Close();
            sfcls.Dispose();
            sfcls = null;
        }

        /// <summary>
        /// Returns a copy of the first boundary vertex, over all boundary rings in order, that
        /// matches showDot, or null when no ring has one or the surface is null.
        /// </summary>
        private Dot3D GetRealDot(GeoAnySurface anysurface, Dot3D showDot)
        {
            if (anysurface == null)
                return null;
            Dot3D dot3d = null;
            List<Dots3D> listdots = new List<Dots3D>();
            GeoMode.G3DGetSurfaceBoundary(anysurface, ref listdots);
            for (int i = 0; i < listdots.Count; i++)
            {
                int index = ComFunClass.FindDot(listdots[i], showDot, 1);
                if (index <= -1)
                    continue;
                dot3d = listdots[i].GetItem(index).Clone();
                break;
            }

            
            return dot3d;
        }

        /// <summary>
        /// Handles a pick on a model: exactly one selected object with valid layer, model and scene
        /// ids is required, and its local hit position becomes the next point.
        /// </summary>
        private void pickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (!e.IsSuccess)
            {
                return;
            }

            if (e.Sel3DSet.Num != 1)
            {
                return;
            }

            ModelInfo pInfo = new ModelInfo();
            pInfo.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
            pInfo.ModelID = e.Sel3DSet[0].Info.ModelID;
            pInfo.SddEntity = e.Sel3DSet[0].Info.SddEntity;
            // A negative layer index, a model id of 0 or less, or an entity of 0 means nothing
            // usable was hit.
            if (pInfo.LayerIndex < 0 || pInfo.ModelID <= 0 || pInfo.SddEntity == 0)
            {
                return;
            }
            // Local coordinates, the same space as dotPool, so no scale is applied before storing.
            Dot3D localPos = e.Sel3DSet[0].LocalPos;
            Scene pScene = control.GetScene(pInfo.SddEntity);
            if (pScene == null)
            {
                return;
            }

            G3DLayer layer = pScene.GetLayerEx((int)pInfo.LayerIndex);
            if (layer == null)
            {
                return;
            }
            ModelLayer pMLayer = layer as ModelLayer;
            if (pMLayer != null)
            {
                scale = pMLayer.GetScale();
            }

            // In pick-center mode, or while the dialog is visible, the point goes to the dialog as
            // its center and is not added to the line.
            if (keyBordInputDlg != null)
            {
                if (pickCenter || keyBordInputDlg.Visible)
                {
                    keyBordInputDlg.SetScale(scale);
                    keyBordInputDlg.SetCenter(localPos);
                    return;
                }
            }
            AppendDot(localPos);

            // In curve mode the preview is rebuilt from all points so far after the new one is
            // added.
            if (editOper == 2)
            {
                drawLineObj.DrawLine(0, 0, 0, 0, false, false);
                smoothDotPool = new Dots3D();
                Dots3D dots = dotPool.Clone();
                // Two points are drawn straight; with more, a SplineInter result below 1 means
                // failure and the raw points are used instead.
                if (dots.Count == 2)
                {
                    smoothDotPool = dots;
                }
                else
                {
                    if (InterX == false && InterY == false && !InterZ)
                    {
                        smoothDotPool = dots;
                    }
                    else
                    {
                        if (GeoMode.SplineInter(dots, InterDis, InterMinNum, InterX, InterY, InterZ, ref smoothDotPool) < 1)
                        {
                            smoothDotPool = dots;
                        }
                    }
                }
                DrawSmoothLine(smoothDotPool);
                // The next move without a snap redraws from dotPool, removing any candidate point
                // shown by the snap preview.
                needMoveDrawOrig = true;
            }
        }

      
        /// <summary>
        /// Builds the line from the collected points for the current mode, appends it to the target
        /// with an undo entry, refreshes the layer and resets the input state; bClose repeats the
        /// first point when there are at least three.
        /// </summary>
        private void AppendLine(bool bClose = false)
        {
            GeoVarLine varline = null;
            if (editOper > 1)
            {

            }
            else
            {
                // An empty point list stores nothing.
                if (dotPool == null || dotPool.Count == 0)
                {
                    return;
                }
                if (editOper == 1)
                {
                    // Densifies each segment with CreateLine, dropping the last point of each
                    // piece so shared vertices appear once; for A, B, C with pieces A p B and B q
                    // C the result is A p B q C, the final C appended after the loop.
                    if (AddMoreDot)
                    {
                        Dots3D temppoot = new Dots3D();
                        int ndotCount = dotPool.Count;
                        for (int i = 0; i < ndotCount - 1; i++)
                        {
                            Dot3D begin = dotPool.GetItem(i);
                            Dot3D end = dotPool.GetItem(i + 1);
                            Dots3D intdots = ComFunClass.CreateLine(begin, end, subInterNum, SegDis, addDotType);
                            for (int j = 0; j < intdots.Count - 1; j++)
                            {
                                temppoot.Append(intdots.GetItem(j));
                            }
                        }
                        temppoot.Append(dotPool.GetItem(ndotCount - 1));
                        this.dotPool = temppoot.Clone();
                    }
                    
                }

                // Closing appends a copy of the first point, so three points become four with the
                // last equal to the first.
                if (bClose && dotPool.Count >= 3)
                {
                    dotPool.Append(dotPool.GetItem(0));
                }

                varline = new GeoVarLine(dotPool);
            }

            // Curve mode stores the smoothed points, recomputed from dotPool rather than taken
            // from the preview.
            if (editOper == 2)
            {
                // Null when no curve preview has been drawn yet for this line.
                if (smoothDotPool == null)
                {
                    return;
                }
                smoothDotPool.Clear();
                Dots3D dots = dotPool.Clone();
                // Two or fewer points are stored unsmoothed.
                if (dots.Count <= 2)
                {
                    smoothDotPool = dots;
                }
                else
                {
                    if (InterX == false && InterY == false && !InterZ)
                    {
                        smoothDotPool = dots;
                    }
                    else
                    {
                        if (GeoMode.SplineInter(dots, InterDis, InterMinNum, InterX, InterY, InterZ, ref smoothDotPool) < 1)
                        {
                            smoothDotPool = dots;
                        }
                    }
                }

                // The closing point is taken from the smoothed list, so it equals the smoothed
                // start.
                if (bClose && dotPool.Count >= 3)
                {
                    smoothDotPool.Append(smoothDotPool.GetItem(0));
                }
                varline = new GeoVarLine(smoothDotPool);
            }

            // Mode 3 builds no line here; the keyboard dialog stores its own line in
            // keyBordInputDlg_OnOk.
            if (varline == null)
            {
                return;
            }
            if (sfcls.HasOpen())
            {
                // The returned id is recorded as an add operation so undo can remove the new
                // feature, and is also passed to SaveLayer.
                long id = sfcls.Append(varline, null, info);
                HistorySingle.Start("添加线");
                HistorySingle.AppendOperData(sfcls, id, OperationType.eAdd);
                HistorySingle.End();
                if (SaveLayer != null)
                {
                    SaveLayer.SetPropertyEx(GMSimpleLayer.AddExpendNode, id.ToString());
                }
            }
            RalteTec.G3DMapping.Com.ComFunClass.UpdateLayer(App, control, sfcls.URL, 3, true);

            // From here on the tool is cleared for the next line: snapper reset, points emptied,
            // preview emptied and a fresh rubber-band drawer created with the current scale.
            if (SnpatorObj != null)
            {
                SnpatorObj.ResetState();
            }
            dotPool.Clear();
            if (graphics != null)
            {
                graphics.RemoveAll();
            }
            else
                graphics = control.CreateGraphics();
            if (drawLineObj != null)
            {
                drawLineObj.Dispose();
                drawLineObj = null;
            }
            drawLineObj = new G3DDrawLineCls(control);
            drawLineObj.SetScale(scale);
        }
        #endregion

        /// <summary>
        /// Adds one point to dotPool, shows its coordinates and updates the preview for the current
        /// mode; in mode 0 the second point stores the line at once.
        /// </summary>
        private void AppendDot(Dot3D dot)
        {
            if (dot == null)
            {
                return;
            }
            if (xyzStatic != null)
            {
                // Coordinates are shown with three decimals, so X = 1.5 shows as 1.500.
                string staticCaption = "当前坐标: X = " + dot.X.ToString("0.000")
                                        + ", Y = " + dot.Y.ToString("0.000")
                                        + ", Z = " + dot.Z.ToString("0.000");
                App.PluginContainer.SetStaticCaption(xyzStatic, staticCaption);
            }

            dotPool.Append(dot);
            // A copy, so later changes to the stored point do not move the rubber-band anchor.
            lastDot = dot.Clone();
            if (editOper == 0)	// 输入直线
            {
                // Mode 0 stores a segment as soon as two points exist, optionally replaced by the
                // densified points from CreateLine.
                if (dotPool.Count == 2)
                {
                    Dot3D begin = dotPool.GetItem(0);
                    Dot3D end = dotPool.GetItem(1);
                    if (AddMoreDot)
                    {
                        dotPool.Clear();
                        dotPool = ComFunClass.CreateLine(begin, end, subInterNum, SegDis,addDotType);
                    }
                    AppendLine();
                    return;
                }
            }
            // Polyline mode rebuilds the whole preview model from all points on each new point and
            // scales it like the picked layer.
            if (editOper == 1	// 输入折线
                && dotPool.Count >= 2)
            {
                if (graphics != null)
                {
                    control.DeleteGraphics(graphics);
                    graphics = null;
                }
                Model model = new Model();
                GeoVarLine varline = new GeoVarLine(dotPool);
                GeoLines lines = new GeoLines();
                lines.Append(varline);
                model = model.FromGeometry(lines);
                model.SetLineInfo(info);
                if (model != null)
                {
                    graphics = control.CreateGraphics();
                    uint index = graphics.Append(model);
                    graphics.SetScale(index, scale);
                }
            }
            else if (editOper == -2	// 输入平滑线
                && dotPool.Count >= 2)
            {
                if (graphics != null)
                {
                    control.DeleteGraphics(graphics);
                    graphics = null;
                }
                Model model = new Model();
                smoothDotPool = new Dots3D();
                if (dotPool.Count == 2)
                {
                    smoothDotPool = dotPool;
                }
                else
                {
                    if (InterX == false && InterY == false && !InterZ)
                    {
                        smoothDotPool = dotPool;
                    }
                    else
                    {
                        if (GeoMode.SplineInter(dotPool, InterDis, InterMinNum, InterX, InterY, InterZ, ref smoothDotPool) < 1)
                        {
                            smoothDotPool = dotPool;
                        }
                    }
                }

                GeoVarLine varline = new GeoVarLine(smoothDotPool);
                GeoLines lines = new GeoLines();
                lines.Append(varline);
                model = model.FromGeometry(lines);
                model.SetLineInfo(info);
                if (model != null)
                {
                    graphics = control.CreateGraphics();
                    uint index = graphics.Append(model);
                    graphics.SetScale(index, scale);
                }
            }
        }

        #region 重载函数
        /// <summary>
        /// Double clicks are the point-entry gesture, so the control's event is forwarded to the
        /// tool's handler.
        /// </summary>
        private void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// Turns snapping on except in keyboard mode, where it is enabled only when the dialog asks
        /// for a pick.
        /// </summary>
        public override void Start()
        {
            if (editOper != 3)
            {
                Snap3DConfig.IsSnap = true;
            }
           
            pickTool.Start();
            base.Start();
        }
        /// <summary>
        /// Tears the tool down: handlers detached, snapper and drawer disposed, target closed,
        /// preview removed, captions reset, snapping off and, in keyboard mode, the dialog closed.
        /// </summary>
        public override void Stop()
        {
            RemoveEvent();
            control.Cursor = System.Windows.Forms.Cursors.Default;
            // The null check lets Stop run more than once, as happens when the constructor stops
            // early.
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

            if (drawLineObj != null)
            {
                drawLineObj.Dispose();
                drawLineObj = null;
            }

            if (sfcls != null)
            {
                if (sfcls.HasOpen())
                {
                    sfcls.Close();
                }
            }
            if (graphics != null)
            {
                control.DeleteGraphics(graphics);
                graphics = null;
            }
            if (operateStatic != null)
            {
                string staticCaption = "无操作";
                App.PluginContainer.SetStaticCaption(operateStatic, staticCaption);
            }
            if (xyzStatic != null)
            {
                string staticCaption = "坐标:";
                App.PluginContainer.SetStaticCaption(xyzStatic, staticCaption);
            }

            RalteTec.Scene3D.Snap3DConfig.IsSnap = false;
            if (editOper == 3)
            {
                if (keyBordInputDlg != null)
                {
                    keyBordInputDlg.Close();
                }
            }
            pickTool.Stop();
            base.Stop();
        }
        /// <summary>
        /// Discards the line in progress but keeps the tool active, using the same reset steps as
        /// the end of AppendLine.
        /// </summary>
        private void ReSetState()
        {
            if (control != null)
            {
                control.Cursor = System.Windows.Forms.Cursors.Default;
            }

            if (SnpatorObj != null)
            {
                SnpatorObj.ResetState();
            }
            dotPool.Clear();
            if (graphics != null)
            {
                graphics.RemoveAll();
            }
            else
                graphics = control.CreateGraphics();
            if (drawLineObj != null)
            {
                drawLineObj.Dispose();
                drawLineObj = null;
            }
            drawLineObj = new G3DDrawLineCls(control);
            drawLineObj.SetScale(scale);
        }
        /// <summary>
        /// Redraws the curve preview from the current points only, without a candidate point; does
        /// nothing outside curve mode.
        /// </summary>
        private void DrawSmoothLine()
        {
            if (editOper == 2)
            {
                drawLineObj.DrawLine(0, 0, 0, 0, false, false);
                smoothDotPool = new Dots3D();
                Dots3D dots = dotPool.Clone();
                if (dots.Count == 2)
                {
                    smoothDotPool = dots;
                }
                else
                {
                    if (InterX == false && InterY == false && !InterZ)
                    {
                        smoothDotPool = dots;
                    }
                    else
                    {
                        if (GeoMode.SplineInter(dots, InterDis, InterMinNum, InterX, InterY, InterZ, ref smoothDotPool) < 1)
                        {
                            smoothDotPool = dots;
                        }
                    }
                }
                DrawSmoothLine(smoothDotPool);
                needMoveDrawOrig = true;
            }
        }
        /// <summary>
        /// Enters points: a left double click adds a snapped, picked or blank-space point, and a
        /// right double click stores the current line.
        /// </summary>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Input is turned back on in OnMouseUp.
            control.EnableInputTool(false);
            if (e.Button == MouseButtons.Left)
            {
                // A snap found on the last move takes precedence over picking; moveingCatchDot
                // holds the point resolved by SnpatorObj_SnapClickEvent.
                if (hasCatch)
                {
                    if (SnpatorObj != null)
                    {
                        SnpatorObj.OnMouseDown(sender, e);
                        if (keyBordInputDlg != null)
                        {
                            if (pickCenter || keyBordInputDlg.Visible)
                            {
                                keyBordInputDlg.SetScale(scale);
                                keyBordInputDlg.SetCenter(moveingCatchDot);
                                return 1;
                            }
                        }
                        AppendDot(moveingCatchDot);
                        SnpatorObj.ResetState();
                        control.Cursor = System.Windows.Forms.Cursors.Default;
                        return 1;
                    }
                    hasCatch = false;
                }
                else
                {
                    // In keyboard mode clicks only serve to pick the dialog's center.
                    if (editOper == 3)	// 键盘输入线
                    {
                        if (pickCenter)
                        {
                            pickTool.OnMouseUp(sender, e);
                        }
                        return 1;
                    }
                    if (CatchDotObj != null)
                    {
                        // When the click does not land on a model, a point in empty space is
                        // derived from the scaled lastDot and the cursor, so this path needs at
                        // least one earlier point.
                        if (CatchDotObj.MoveCatched(sender, e, -1) == false)
                        {
                            if (drawLineObj != null && lastDot != null)
                            {
                                Dot3D showdot = new Dot3D();
                                if (drawLineObj.GetThisBlankDot(new Dot3D(lastDot.X * scale.X, lastDot.Y * scale.Y, lastDot.Z * scale.Z), sender, e, ref showdot) >= 1)
                                {
                                    AppendDot(showdot);
                                    if (drawLineObj != null)
                                    {
                                        drawLineObj.DrawLine(0, 0, 0, 0, false, false);
                                    }
                                    
                                    DrawSmoothLine();
                                }
                            }
                        }
                        else
                        {
                            // A model is under the cursor, so the pick tool handles it and
                            // pickTool_Picked adds the point.
                            pickTool.OnMouseUp(sender, e);
                        }
                    }
                    else
                    {
                        pickTool.OnMouseUp(sender, e);
                    }
                    return 1;
                }
            }

            // Right double click stores the line as open and deletes the preview.
            if (e.Button == MouseButtons.Right)
            {
                AppendLine();
                if (graphics != null)
                {
                    control.DeleteGraphics(graphics);
                    graphics = null;
                }
            }

            return base.OnMouseDbClick(sender, e);
        }
        

        
        
        /// <summary>
        /// Only records the button state for OnMouseMove.
        /// </summary>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btnDown = true;
            return base.OnMouseDown(sender, e);
        }
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            control.EnableInputTool(true);
            // Only when Ctrl is the sole modifier does a right click store the line closed;
            // Ctrl+Shift does not match.
            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                AppendLine(true);
                if (graphics != null)
                {
                    control.DeleteGraphics(graphics);
                    graphics = null;
                }
            }

            btnDown = false;
            return base.OnMouseUp(sender, e);
        }
        /// <summary>
        /// Updates the cursor, the rubber band and, in curve mode, a live spline preview that
        /// includes the snapped candidate point.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            control.Cursor = Cursors.Default;
            // While a button is held the rubber band is drawn from lastDot to the cursor and
            // snapping is skipped.
            if (btnDown && editOper != 3)
            {
                if (lastDot != null 
                    && drawLineObj != null
                    && dotPool.Count >= 1)
                {
                    int x = e.X;
                    int y = e.Y;
                    nowX = x;
                    nowY = y;

                    Dot z0 = new Dot();
                    // lastDot is in local coordinates, so it is scaled before projection: with
                    // scale (1, 1, 2), (10, 20, 5) becomes (10, 20, 10).
                    GeoMode.Project3DToScreen(new Dot3D(lastDot.X * scale.X, lastDot.Y * scale.Y, lastDot.Z * scale.Z), control, ref z0);
                    drawLineObj.DrawLine((int)z0.X, (int)z0.Y, nowX, nowY, true, true);
                }
                return base.OnMouseMove(sender, e);
            }

            if (SnpatorObj != null)
            {
                // In keyboard pick mode only the snap cursor and hasCatch are updated.
                if (editOper == 3	// 键盘输入线
                && pickCenter)
                {
                    if (SnpatorObj.OnMouseMove(sender, e, 0) >= 1)
                    {
                        control.Cursor = G3DCursors.CatchedDot;
                        hasCatch = true;
                    }
                    else
                    {
                        hasCatch = false;
                    }
                    return 1;
                }

                if (SnpatorObj.OnMouseMove(sender, e, 0) >= 1)
                {
                    control.Cursor = G3DCursors.CatchedDot;
                    hasCatch = true;
                    if (editOper == 2)
                    {
                        drawLineObj.DrawLine(0, 0, 0, 0, false, false);
                        smoothDotPool = new Dots3D();
                        Dots3D dots = dotPool.Clone();
                        // Triggers snap resolution so moveingCatchDot can be appended as the
                        // candidate end of the preview curve.
                        SnpatorObj.OnMouseDown(sender, e);
                        dots.Append(moveingCatchDot);

                        if (dots.Count == 2)
                        {
                            smoothDotPool = dots;
                        }
                        else
                        {
                            if (InterX == false && InterY == false && !InterZ)
                            {
                                smoothDotPool = dots;
                            }
                            else
                            {
                                if (GeoMode.SplineInter(dots, InterDis, InterMinNum, InterX, InterY, InterZ, ref smoothDotPool) < 1)
                                {
                                    smoothDotPool = dots;
                                }
                            }
                        }

                        DrawSmoothLine(smoothDotPool);
                        needMoveDrawOrig = true;
                    }
                    else
                    {
                        if (lastDot != null 
                            && drawLineObj != null 
                            && dotPool.Count >= 1)
                        {
                            int x = e.X;
                            int y = e.Y;
                            nowX = x;
                            nowY = y;

                            Dot z0 = new Dot();
                            GeoMode.Project3DToScreen(new Dot3D(lastDot.X * scale.X, lastDot.Y * scale.Y, lastDot.Z * scale.Z), control, ref z0);
                            drawLineObj.DrawLine((int)z0.X, (int)z0.Y, nowX, nowY,false,true);
                        }
                    }
                    
                    
                    return 1;
                }
                else
                {
                    // Leaving a snap target in curve mode redraws the preview from committed
                    // points only, once, clearing the candidate point.
                    if (editOper == 2 
                        && dotPool != null
                        && needMoveDrawOrig)	// 输入曲线
                    {
                        smoothDotPool = new Dots3D();
                        if (dotPool.Count > 2)
                        {
                            if (GeoMode.SplineInter(dotPool, InterDis, InterMinNum, InterX, InterY, InterZ, ref smoothDotPool) < 1)
                            {
                                smoothDotPool = dotPool;
                            }

                            DrawSmoothLine(smoothDotPool);
                        }
                        else
                        {
                            if (dotPool.Count == 2)
                            {
                                DrawSmoothLine(dotPool);
                            }
                            else
                            {
                                // With fewer than two points there is no curve, so the preview is
                                // only emptied.
                                if (graphics != null)
                                {
                                    graphics.RemoveAll();
                                    
                                }
                            }
                        }
                        needMoveDrawOrig = false;
                    }
                    hasCatch = false;
                    if (lastDot != null
                            && drawLineObj != null
                            && dotPool.Count >= 1)
                    {
                        int x = e.X;
                        int y = e.Y;
                        nowX = x;
                        nowY = y;

                        Dot z0 = new Dot();
                        GeoMode.Project3DToScreen(new Dot3D(lastDot.X * scale.X, lastDot.Y * scale.Y, lastDot.Z * scale.Z), control, ref z0);
                        drawLineObj.DrawLine((int)z0.X, (int)z0.Y, nowX, nowY, true, true);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Replaces every model in graphics with one line through dots, styled by info and scaled
        /// by the current scale; creates graphics when there is none.
        /// </summary>
        private void DrawSmoothLine(Dots3D dots)
        {
            Model model = new Model();
            if (this.graphics != null)
            {
                graphics.RemoveAll();
            }
            else
            {
                graphics = control.CreateGraphics();
            }
            
            
            GeoVarLine varline = new GeoVarLine(dots);
            GeoLines lines = new GeoLines();
            lines.Append(varline);
            model = model.FromGeometry(lines);
            model.SetLineInfo(info);
            if (model != null)
            {
                uint index = graphics.Append(model);
                graphics.SetScale(index, scale);
            }
        }

        /// <summary>
        /// Redraws the rubber band after a wheel zoom, since the projected start point moves.
        /// </summary>
        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (lastDot != null && drawLineObj != null && dotPool.Count >= 1)
            {
                int x = e.X;
                int y = e.Y;
                nowX = x;
                nowY = y;

                Dot z0 = new Dot();
                GeoMode.Project3DToScreen(new Dot3D(lastDot.X * scale.X, lastDot.Y * scale.Y, lastDot.Z * scale.Z), control, ref z0);
                drawLineObj.DrawLine((int)z0.X, (int)z0.Y, nowX, nowY, true, false);
            }
            return 0;
        }
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return base.OnKeyDown(sender, e);
        }
        /// <summary>
        /// Escape deactivates the tool; Tab is swallowed; E is consumed in curve mode; other keys
        /// go to the base class.
        /// </summary>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                control.SetActiveTool(null);
                return 0;
            }

            if (e.KeyCode == Keys.Tab)
            {
                return 0;
            }

            if (e.KeyCode == Keys.E)
            {
                if (editOper == 2)
                {
                    return 1;
                }
            }
            return base.OnKeyUp(sender, e);
        }
        #endregion
        #region 键盘输入线
        /// <summary>
        /// Opens the keyboard line dialog against an open target feature class, placed at the left
        /// of the screen level with the top of the scene control and owned by the main window.
        /// </summary>
        private void KeyBordInputLine()
        {
            if (sfcls == null)
            {
                GetSavePosition();
            }
            if (sfcls == null)
                return;
            if (sfcls.HasOpen() == false)
            {
                return;
            }
            keyBordInputDlg = new Input3DLineCustom(control);
            System.Windows.Forms.Form form = control.ParentForm;
            if (form != null)
            {
                int _MinHeight = form.Height;
                System.Drawing.Size size = control.Size;
                keyBordInputDlg.StartPosition = FormStartPosition.Manual;
                System.Drawing.Point pt = control.PointToScreen(new System.Drawing.Point(0, 0));
                keyBordInputDlg.Location = new Point(10, pt.Y);
            }

            keyBordInputDlg.OnOk += new Input3DLineCustom.DoHand(keyBordInputDlg_OnOk);
            keyBordInputDlg.OnPickDot += new Input3DLineCustom.DoHand(keyBordInputDlg_OnPickDot);
            keyBordInputDlg.FormClosed += new FormClosedEventHandler(keyBordInputDlg_FormClosed);
            keyBordInputDlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));
        }
        /// <summary>
        /// Closing the dialog leaves pick-center mode and turns snapping off.
        /// </summary>
        private void keyBordInputDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            pickCenter = false;
            Snap3DConfig.IsSnap = false;
        }
        /// <summary>
        /// Starts picking and snapping so the next pick or snap becomes the dialog's center.
        /// </summary>
        private void keyBordInputDlg_OnPickDot()
        {
            if (pickTool != null)
            {
                pickTool.Start();
            }
            
            pickCenter = true;
            Snap3DConfig.IsSnap = true;
        }
        /// <summary>
        /// Stores the dialog's line in the target with an undo entry, refreshes the layer, disposes
        /// the dialog and turns snapping off.
        /// </summary>
        void keyBordInputDlg_OnOk()
        {
            if (sfcls != null)
            {
                if (keyBordInputDlg.varLine != null)
                {
                    long id = sfcls.Append(keyBordInputDlg.varLine, null, info);
                    HistorySingle.Start("键盘输入线");
                    HistorySingle.AppendOperData(sfcls, id, OperationType.eAdd);
                    HistorySingle.End();
                }
            }
            RalteTec.G3DMapping.Com.ComFunClass.UpdateLayer(App, control, sfcls.URL, 3, true);
            keyBordInputDlg.Dispose();
            keyBordInputDlg = null;
            Snap3DConfig.IsSnap = false;
        }
        #endregion
    }
}
