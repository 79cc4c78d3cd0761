/*
 * Edits one triangulated surface in a 3D scene. It moves a picked vertex (mode 0), welds a vertex
 * onto a point snapped from another object (mode 1), or moves a vertex and drags nearby vertices
 * with a distance falloff (mode 2); holding F7 inserts a vertex instead. A pick (pickTool_Picked)
 * or a snap click (SnpatorObj_SnapClickEvent) loads the surface's arrays into fields, selects the
 * nearest vertex, records an undo step and places the move gizmo. OnMouseMove then feeds the gizmo
 * position to Update or Update2, which write the vertices back to the feature class and redraw the
 * model. nowDot is held in scaled display coordinates while surfaceDots, origDot and origDots stay
 * in layer coordinates, so Update and Update2 divide by scale. Tree, document, undo/redo and
 * message events reset or hide this state, and Stop unsubscribes the handlers the constructor
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Color = System.Drawing.Color;
using RalteTec.PluginEngine;

using RalteTec.Scene3D;
using RalteTec.G3DMappingBase;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Map;
using System.Windows.Forms;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.G3DMapping.Com;
using RalteTec.Edit3D.History;
using RalteTec.Edit3D;
using RalteTec.Edit3DTools;


namespace RalteTec.Edit3DTools
{
    #region 面编辑

    /// <summary>
    /// Scene tool driven through the BasTool overrides below; an instance edits one surface at a
    /// time, held in the fields that follow.
    /// </summary>
    public class G3DSurfaceEditPlus : BasTool
    {

        #region 成员变量

        private RalteTec.PluginEngine.IApplication App = null;

        private SceneControl control = null;

        /// <summary>
        /// Geometry read from editSfcls for editModeinfo.ModelID; Update, Update2 and UpdateAddPnt
        /// change it with Set and write it back with editSfcls.Update.
        /// </summary>
        private GeoAnySurface editAnysurface = null;  //当前编辑对象，面状对象
        /// <summary>
        /// Opened on editLayer.URL by every pick or CatchObj, after any earlier instance is closed;
        /// ReSetState and Stop close and dispose it.
        /// </summary>
        private SFeatureCls editSfcls = null;         //当前编辑图层
        private G3DLayer editLayer = null;            //当前编辑图层
        private Scene editScene = null;               //图层所属场景
        private PickTool pickTool = null;             //拾取工具

        /// <summary>
        /// Snap helper; its scale, snap type and tolerance are kept in step with scale, catchType
        /// and catchR whenever those change.
        /// </summary>
        private SnapTool3D SnpatorObj = null;               //捕捉插件
        private G3DEditMoveTool movePntObj = null;          //移动插件

        /// <summary>
        /// Chooses between movePntObj.InitPos on the first placement and onMoveToPosition
        /// afterwards; cleared wherever movePntObj is recreated.
        /// </summary>
        bool hasInit = false;                         //是否已经初始化了

        private GeomType editType = GeomType.Unknown;                             //当前编辑图层类型
        /// <summary>
        /// After a vertex is selected this holds its position multiplied by scale; Update and
        /// Update2 divide it back before storing it.
        /// </summary>
        private Dot3D nowDot = null;                                              //当前拾取点

        /// <summary>
        /// Index into surfaceDots of the edited vertex, from GetNearDotIndex; -1 or less means none
        /// was found.
        /// </summary>
        private int pntIndex = -1;                              //当前编辑点的索引位置

        /// <summary>
        /// Result of movePntObj.onMouseDown; -1 means no gizmo handle is held. OnMouseUp sets it
        /// back to -1, which ends a drag.
        /// </summary>
        private int MoveType = -1;                              //移动类型 
        /// <summary>
        /// Last hit code from movePntObj.onMouseMove; codes -1 to -6 get axis or plane labels, and
        /// a non-zero value makes a left double-click do nothing.
        /// </summary>
        private int CatchAxis = 0;                             //移动轴

        /// <summary>
        /// Object last picked or snapped; SnpatorObj_SnapClickEvent compares it with editModeinfo
        /// to tell a click on another object from a click on the edited one.
        /// </summary>
        private ModelInfo mdinfo = null;                        //拾取到的模型信息

        /// <summary>
        /// Object under edit; held as a separate copy so later changes to mdinfo do not change the
        /// edit target.
        /// </summary>
        private ModelInfo editModeinfo = null;                  //当前编辑模型信息

        /// <summary>
        /// Filled by SnpatorObj.OnMouseDown or by GetRealDot; a right-click weld copies it into
        /// nowDot.
        /// </summary>
        private Dot3D moveingCatchDot = null;                   // 移动中捕捉点

        /// <summary>
        /// Per-axis display scale taken from ModelLayer.GetScale; starts as (1,1,1) for layers that
        /// are not model layers.
        /// </summary>
        private Dot3D scale = null;                             //场景比例

        private IStatic xyzStatic = null;                       //坐标显示状态栏

        private IStatic operateStatic = null;                   //点编辑操作提示状态栏

        /// <summary>
        /// Set once a vertex is selected; most mouse handling and the snap hover check depend on
        /// it.
        /// </summary>
        private bool hasSurface = false;                        //选中了面状对象
        /// <summary>
        /// Set by the hover snap in OnMouseMove when the snap tool reports a hit; a left press then
        /// asks the snap tool for the point and a right press may weld.
        /// </summary>
        private bool hasCatch = false;                          //捕捉到了节点
        private bool lbtnDown = false;                          //左键是否按下


        private Label3DManager label3DMgr = null;               //三维文字
        /// <summary>
        /// Opaque green in ARGB form, used as the colour of every label this tool draws.
        /// </summary>
        uint colValue = 0;                                      //顶点对应的颜色

        /// <summary>
        /// Chosen by the constructor's oper argument; 1 turns off gizmo dragging and turns on the
        /// right-click weld, 2 switches Update2 to the falloff path.
        /// </summary>
        private int editOperType = 0;                          // 当前工具操作类型：0=移动定点，1=焊接点，2=匀扰，

        /// <summary>
        /// Working copies of the surface's arrays; Update and Update2 replace only points and pass
        /// the rest back unchanged, while point insertion rebuilds triangles.
        /// </summary>
        private Dots3D surfaceDots = null;                      //当前面对象点串
        private uint[] triangles = null;                        //当前面对象的三角形索引串
        private int triCount = 0;                               //当前对象的三角形数量
        private uint[] topo = null;                             //当前对象的拓扑索引串
        private uint[] colors = null;                           //当前对象的颜色串
        private Dots3D normals = null;                          //当前对象的法线方向点串
        private int texturelayerNum = 0;                        //当前对象纹理层数
        private Dots texturePos = null;                         //当前对象的纹理坐标串

        /// <summary>
        /// Snapshot taken at selection time in layer coordinates; Update2 displaces neighbours from
        /// origDots so repeated mouse moves do not add up offsets.
        /// </summary>
        private Dot3D origDot = null;                           //编辑开始时的点
        private Dots3D origDots = null;                         //编辑开始时的点串
        private List<Dots3D> boundaryLine = null;               //当前面对象的边界线


        /// <summary>
        /// Static, so the setting is shared by every instance of the tool; LoadParam,
        /// ComParamForm_MSGHand and the T key change it.
        /// </summary>
        private static bool DealTop = false;             //是否处理公共顶点
        TempTopoCls topcls = null;                       //临时拓扑类，用于查找公共点关系
        /// <summary>
        /// Parallel lists: entry i of relationFaceIDs, pntIndexs and editAnysurfaces all describe
        /// the same neighbouring face, so they must be filled together.
        /// </summary>
        private List<long> relationFaceIDs = null;       //公共点关系记录
        private List<int> pntIndexs = null;              //相似面上的节点索引位置
        private List<GeoAnySurface> editAnysurfaces = null; //公共点对应的面状对象

        /// <summary>
        /// Static like DealTop; a locked boundary vertex is not moved by Update or Update2 and
        /// cannot be selected in modes 0 and 1.
        /// </summary>
        private static bool lockBoundary = true;         //是否锁定边界


        /// <summary>
        /// Bit set built in ComParamForm_MSGHand or by the L key and passed to
        /// SnpatorObj.SetSnapType; catchR is passed to SetTolerance.
        /// </summary>
        private int catchType = 0;                                                //捕捉类型
        private double catchR = 16;                                               //捕捉半径

        /// <summary>
        /// True only while OnMouseDown calls SnpatorObj.OnMouseDown for a right-click weld, so
        /// SnpatorObj_SnapClickEvent takes its weld path.
        /// </summary>
        bool rbtndown = false;                                                    //右键是否按下

        /// <summary>
        /// Set by F7 on key down and cleared by any key up, so insertion works only while F7 is
        /// held.
        /// </summary>
        bool AddPnt = false;                                                      //是否为添加点

        /// <summary>
        /// Boundary edges of the current triangles, built by GetSegs and read by isBoundaryDot;
        /// ReSetState nulls it so the next check rebuilds it.
        /// </summary>
        private List<Seg> segs = null;                                            //线段用于判断是否为边界点

        /// <summary>
        /// Delegates are kept in fields so Stop can unsubscribe the same instances the constructor
        /// added.
        /// </summary>
        System.Windows.Forms.MouseEventHandler dbMouseHand = null; //双击事件响应

        private RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableHandle TreeHand = null;
        private RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle TreeHandVisible = null;
        private RalteTec.G3DMappingBase.XtraEditTreeControl.IDeleteLayerHandle TreeDelHand = null;

        RalteTec.G3DMappingBase.EventContents.GMPOpenedHandle GMPOpen = null;
        RalteTec.G3DMappingBase.EventContents.GMPClosedHandle GMPClose = null;

        RalteTec.Scene3D.SnapTool3D.SnapDotEventHandler catchHand = null;


        MoveParam MoveParamDlg = null;        //移动定点对话框

        private MessageClass.FireMSGEvent msgHand = null;

        /// <summary>
        /// Static, so one smoothing dialog is shared across instances; the dialog's FormClosed
        /// handler and Stop dispose it and set it to null.
        /// </summary>
        private static EditParam editDlg = null; //平滑移动参数对话框

        /// <summary>
        /// Smoothing parameters shared by all instances: falloff mode for CalcInter, a value read
        /// from the dialog, and the radius in layer units used by CalcChangeData.
        /// </summary>
        private static int interType = 1;
        private static double affectesp = 1.0;
        private static double circleR = 400;

        /// <summary>
        /// Parallel lists from CalcChangeData: a vertex index within circleR of origDot and its
        /// distance from origDot at the same position.
        /// </summary>
        private List<long> ChangeIndexs = new List<long>();// 用于存放需要动态刷图索引
        private List<double> ChangeDis = new List<double>(); //用于存放依衰减变化的对应点

        #endregion


        #region 初始化工作

        /// <summary>
        /// Wires the tool to the scene control and the host. If there is no application or no scene
        /// control it returns before subscribing to anything. The order matters: operating mode is
        /// stored before InitOper reads it, Start runs after the tool is made active, and LoadParam
        /// runs before the snap type and tolerance are applied.
        /// </summary>
        public G3DSurfaceEditPlus(RalteTec.PluginEngine.IApplication app, int oper)
        {
            App = app;
            if (App == null)
            {
                return;
            }
            // TryGetValue leaves the field null when the status item is absent; every later
            // caption update checks for null first.
            App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);//获得状态栏
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);

            control = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
            if (control == null)
            {
                return;
            }
            App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);

            // Starts at unit scale until a pick reads the layer's own scale.
            scale = new Dot3D(1, 1, 1);

            dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
            control.MouseDoubleClick += dbMouseHand;

            SnpatorObj = new SnapTool3D(control);  // 添加捕捉插件
            SnpatorObj.SetScale(scale.X, scale.Y, scale.Z);

            catchHand = new SnapTool3D.SnapDotEventHandler(SnpatorObj_SnapClickEvent);
            SnpatorObj.SnapClickEvent += catchHand;


            // Placeholder value; LoadParam replaces it before SetSnapType is called below.
            catchType = 0;

            movePntObj = new G3DEditMoveTool(control);  // 添加移动插件
            moveingCatchDot = new Dot3D();              // 添加捕捉点

            label3DMgr = new Label3DManager();          //文字插件
            label3DMgr.SetActiveView(control);          //图层插件设置当前场景窗口

            Color _color = Color.FromArgb(255, 0, 255, 0);
            colValue = (uint)_color.ToArgb();


            // Tolerance 8 for picking, separate from catchR, which the snap tool uses.
            pickTool = new PickTool(control);
            pickTool.Picked += new PickTool.PickHandler(pickTool_Picked);     //设置拾取点触发事件
            pickTool.SetPickTolerance(8);                                     //设置拾取点敏感度


            control.SetActiveTool(this);                    //激活当前插件

            // InitOper reads editOperType, and in mode 2 also loads the smoothing parameters, so
            // this assignment has to come first.
            editOperType = oper;
            InitOper();
            Start();


            // History is bound to this control; after each undo or redo the cached surface is
            // dropped by HistorySingle_AfterRedoUndoEvent.
            HistorySingle.Initialize(control);          //历史记录插件
            HistorySingle.AfterRedoUndoEvent += HistorySingle_AfterRedoUndoEvent; ;

            TreeHand = new RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableHandle(XtraEditTreeControl_ICommandUnvisiableEvent);
            RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableEvent += TreeHand;
            TreeHandVisible = new RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle(XtraEditTreeControl_ICommandVisiableEvent);
            RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent += TreeHandVisible;


            TreeDelHand = new RalteTec.G3DMappingBase.XtraEditTreeControl.IDeleteLayerHandle(XtraEditTreeControl_IDeleteLayerEvent);
            RalteTec.G3DMappingBase.XtraEditTreeControl.IDeleteLayerEvent += TreeDelHand;

            GMPOpen = new RalteTec.G3DMappingBase.EventContents.GMPOpenedHandle(EventContents_GMPOpenedEvent);
            RalteTec.G3DMappingBase.EventContents.GMPOpenedEvent += GMPOpen;

            GMPClose = new RalteTec.G3DMappingBase.EventContents.GMPClosedHandle(EventContents_GMPClosedEvent);
            RalteTec.G3DMappingBase.EventContents.GMPClosedEvent += GMPClose;


            // Loads snap type, snap radius, shared-vertex handling and boundary lock from
            // InputLineParam, then applies the first two to the snap tool.
            LoadParam();
            SnpatorObj.SetSnapType((uint)catchType);                          // 设置捕捉类型
            SnpatorObj.SetTolerance(catchR);                                  //捕捉精度

            msgHand = new MessageClass.FireMSGEvent(MessageClass_MSGEventHand);
            MessageClass.MSGEventHand += msgHand;
        }

        /// <summary>
        /// Message type 1 drops the gizmo and the move dialog, then re-reads the options from the
        /// parameter form; other types are ignored.
        /// </summary>
        void MessageClass_MSGEventHand(int type)
        {
            if (type == 1)
            {
                MoveObjClear();
                ComParamForm_MSGHand();
            }
        }

        /// <summary>
        /// Loads the stored options; DealTop and lockBoundary are static, so this also changes them
        /// for other live instances.
        /// </summary>
        public void LoadParam()
        {
            InputLineParam.LoadParam();
            catchType = InputLineParam.PickType;
            catchR = InputLineParam.PickEsp;
            DealTop = InputLineParam.DealSurfaceTop;
            lockBoundary = InputLineParam.lockBoundary;
        }

        /// <summary>
        /// Rebuilds snap settings from the open parameter form; with no form, earlier settings
        /// stay. Each checkbox adds its own bit, so the sum equals a bitwise OR, e.g. CatchNode
        /// plus CatchBoundary gives 0x2000 + 0x8000 = 0xA000.
        /// </summary>
        private void ComParamForm_MSGHand()
        {
            ComParamForm form = ComParamForm.GetSingle();
            if (form == null)
            {
                return;
            }
            catchType = 0;
            if (form.CatchHead)
            {
                catchType += 0x1000;
            }
            if (form.CatchNode)
            {
                catchType += 0x2000;
            }
            if (form.CatchMiddle)
            {
                catchType += 0x4000;
            }
            if (form.CatchBoundary)
            {
                catchType += 0x8000;
            }
            if (form.CatchSurface)
            {
                catchType += 0x10000;
            }
            catchR = form.CatchR;
            DealTop = form.DealSurfaceComPnt;
            lockBoundary = form.LockBoundary;

            SnpatorObj.SetSnapType((uint)catchType);                          // 设置捕捉类型
            SnpatorObj.SetTolerance(catchR);                                  //捕捉精度
        }

        /// <summary>
        /// Opening or closing a document drops the selection and the feature class, since the layer
        /// may no longer exist.
        /// </summary>
        private void EventContents_GMPClosedEvent(object obj)
        {
            ReSetState();
        }

        private void EventContents_GMPOpenedEvent(object obj)
        {
            ReSetState();
        }

        /// <summary>
        /// Drops the edit when the deleted layer is the edited one. Both URLs are lower-cased and
        /// "/fds/" becomes "/ds/", so ".../FDS/a" and ".../ds/a" match.
        /// </summary>
        private void XtraEditTreeControl_IDeleteLayerEvent(string url)
        {
            if (url == null)
            {
                return;
            }
            if (editSfcls == null)
            {
                return;
            }

            string curLayerURL = editSfcls.URL.ToLower();
            // The current URL is lower-cased first, so "/fds/" is normalised in any case.
            if (curLayerURL.Contains("/fds/"))
            {
                curLayerURL = curLayerURL.Replace("/fds/", "/ds/");
            }
            // The same lower-casing and path rewrite as the current URL, so the comparison below
            // sees both in one form.
            string HideLayerURL = url.ToLower();
            if (HideLayerURL.Contains("/fds/"))
            {
                HideLayerURL = HideLayerURL.Replace("/fds/", "/ds/");
            }

            if (String.Compare(curLayerURL, HideLayerURL, true) == 0)
            {
                ReSetState();
            }
        }

        /// <summary>
        /// When a shown layer matches the edited one, the gizmo is shown again; the selection and
        /// loaded surface are not changed.
        /// </summary>
        private void XtraEditTreeControl_ICommandVisiableEvent(System.Collections.Generic.List<RalteTec.Geologic.Map.GMLayer> layers)
        {
            if (layers == null)
            {
                return;
            }
            if (editSfcls == null)
            {
                return;
            }

            string curLayerURL = editSfcls.URL.ToLower();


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
                // Done inside the loop, but after the first pass the string no longer contains
                // "/fds/" and nothing changes.
                if (curLayerURL.Contains("/fds/"))
                {
                    curLayerURL = curLayerURL.Replace("/fds/", "/ds/");
                }
                string HideLayerURL = layers[i].m_layerURL.ToLower();
                if (HideLayerURL.Contains("/fds/"))
                {
                    HideLayerURL = HideLayerURL.Replace("/fds/", "/ds/");
                }

                if (String.Compare(curLayerURL, HideLayerURL, true) == 0)
                {
                    SetVisible(true);
                    return;
                }               
            }
        }

        /// <summary>
        /// Hides the gizmo when the edited layer is hidden; matching stops at the first layer with
        /// the same normalised URL.
        /// </summary>
        private void XtraEditTreeControl_ICommandUnvisiableEvent(System.Collections.Generic.List<RalteTec.Geologic.Map.GMLayer> layers)
        {
            if (layers == null)
            {
                return;
            }
            if (editSfcls == null)
            {
                return;
            }

            string curLayerURL = editSfcls.URL.ToLower();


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
                if (curLayerURL.Contains("/fds/"))
                {
                    curLayerURL = curLayerURL.Replace("/fds/", "/ds/");
                }
                string HideLayerURL = layers[i].m_layerURL.ToLower();
                if (HideLayerURL.Contains("/fds/"))
                {
                    HideLayerURL = HideLayerURL.Replace("/fds/", "/ds/");
                }

                if (String.Compare(curLayerURL, HideLayerURL, true) == 0)
                {
                    SetVisible(false);
                    return;
                }               
            }
        }


        /// <summary>
        /// Writes a caption for the current mode to the operation status item; in mode 2 it can
        /// also reload the smoothing parameters.
        /// </summary>
        private void InitOper(bool bReset = true)
        {
            if (editOperType == 0)
            {
                if (operateStatic != null)
                {
                    string info = "面上移动点 , E/e键调用设置框";
                    if (DealTop)
                    {
                        info += "，公共点一致性处理开启(T/t键开启或关闭)";
                    }
                    else
                    {
                        info += "，公共点一致性处理关闭(T/t键开启或关闭)";
                    }

                    if (lockBoundary)
                    {
                        info += "，边界锁定(L/l键开启或关闭)";
                    }
                    else
                    {
                        info += "，边界不锁定(L/l键开启或关闭)";
                    }
                    info = "面上移点";
                    App.PluginContainer.SetStaticCaption(operateStatic, info);
                }
            }
            if (editOperType == 1)
            {
                if (operateStatic != null)
                {
                    string info = "面焊接点";
                    if (DealTop)
                    {
                        info += "，公共点一致性处理开启(T/t键开启或关闭)";
                    }
                    else
                    {
                        info += "，公共点一致性处理关闭(T/t键开启或关闭)";
                    }

                    if (lockBoundary)
                    {
                        info += "，边界锁定(L/l键开启或关闭)";
                    }
                    else
                    {
                        info += "，边界不锁定(L/l键开启或关闭)";
                    }
                    info = "面焊接点";
                    App.PluginContainer.SetStaticCaption(operateStatic, info);
                }
            }
            // Smoothing mode takes its radius, falloff mode and falloff distance from the shared
            // tool configuration; a key release passes bReset false and keeps those set by R.
            if (editOperType == 2)
            {
                if (bReset)
                {
                    ToolsParamCFG.GetSingle();
                    circleR = ToolsParamCFG.CircleR;
                    interType = ToolsParamCFG.modeType; 
                    affectesp = ToolsParamCFG.affectDis;
                }

                if (operateStatic != null)
                {
                    string info = "面平滑移点 , E/e键调用设置框";
                    if (DealTop)
                    {
                        info += "，公共点一致性处理开启(T/t键开启或关闭)";
                    }
                    else
                    {
                        info += "，公共点一致性处理关闭(T/t键开启或关闭)";
                    }

                    if (lockBoundary)
                    {
                        info += "，边界锁定(L/l键开启或关闭)";
                    }
                    else
                    {
                        info += "，边界不锁定(L/l键开启或关闭)";
                    }
                    info = "面平滑移点";
                    App.PluginContainer.SetStaticCaption(operateStatic, info);
                }
            }



        }

        /// <summary>
        /// The cached arrays were read before the undo or redo, so the gizmo is recreated and
        /// hasSurface cleared; the user must pick the vertex again.
        /// </summary>
        private void HistorySingle_AfterRedoUndoEvent(object sender, HistoryEventArgs e)
        {
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new G3DEditMoveTool(control);
                hasInit = false;
                hasSurface = false;
            }
            if (SnpatorObj != null)
            {
                SnpatorObj.ResetState();
            }
        }

        /// <summary>
        /// Host shutdown runs the same cleanup as deactivating the tool.
        /// </summary>
        private void App_ApplicationClosingEvent(RalteTec.PluginEngine.ApplicationClosingEventArgs args)
        {
            Stop();
        }
        #endregion

        /// <summary>
        /// Looks for showDot on the boundary lines of the surface; FindDot gives an index, -1 or
        /// less when there is no match. Returns a clone of the first matching stored vertex, or
        /// null.
        /// </summary>
        private Dot3D GetRealDot(GeoAnySurface anysurface, Dot3D showDot)
        {
            if (anysurface == null)
            {
                return null;
            }
            Dot3D rtnDot = null;
            List<Dots3D> allLines = new List<Dots3D>();
            RalteTec.Geologic.Model.TraitModel.GeoMode.G3DGetSurfaceBoundary(anysurface, ref allLines);
            for (int i = 0; i < allLines.Count; i++)
            {
                int index = RalteTec.G3DMapping.Com.ComFunClass.FindDot(allLines[i], showDot, 1);
                if (index <= -1)
                {
                    continue;
                }
                rtnDot = allLines[i].GetItem(index).Clone();
                break;

            }
            return rtnDot;
        }

        /// <summary>
        /// Replaces the snapped display point with a stored vertex of the snapped object, for
        /// welding. Line layers search the line's own vertices; surface layers search the boundary
        /// of a simple surface or of the first part of a multi-surface that has a match. If nothing
        /// matches, moveingCatchDot keeps its earlier value.
        /// </summary>
        private void GetRealDot(ModelInfo mdinfo0,Dot3D showdot)
        {
            Scene scene = control.GetScene(mdinfo0.SddEntity);
            if (editScene == null)
            {
                return;
            }
            G3DLayer layer = scene.GetLayerEx((int)mdinfo0.LayerIndex);
            if (layer == null)
            {
                return;
            }
            SFeatureCls sfcls = new SFeatureCls();
            if (!sfcls.Open(layer.URL))
            {
                sfcls.Dispose();
                sfcls = null;
                return;
            }
            if (sfcls.GeomType == GeomType.Line)
            {
                // Line geometry: the vertex index found by FindDot selects the point copied into
                // moveingCatchDot.
                GeoVarLine lineObj = sfcls.GetGeometry(mdinfo0.ModelID) as GeoVarLine;
                if (lineObj == null)
                {
                    sfcls.Close();
                    sfcls.Dispose();
                    sfcls = null;
                    return;
                }
                Dots3D oldDots = lineObj.Get3Dots();
                int index = RalteTec.G3DMapping.Com.ComFunClass.FindDot(oldDots, showdot, 1);
                if (index <= -1)
                {
                    sfcls.Close();
                    sfcls.Dispose();
                    sfcls = null;
                    return;
                }
                moveingCatchDot = oldDots.GetItem(index).Clone();
            }
            else if (sfcls.GeomType == GeomType.Surface)
            {
                if (sfcls.GetGeometryType(mdinfo0.ModelID) == GeometryType.GeoSimpleSurface)
                {
                    GeoAnySurface anysurface = sfcls.GetGeometry(mdinfo0.ModelID) as GeoAnySurface;
                    Dot3D rdot = GetRealDot(anysurface, showdot);
                    if (rdot != null)
                    {
                        moveingCatchDot = rdot.Clone();
                    }
                }
                // Parts are tried in order and the loop stops at the first part whose boundary
                // holds the point.
                if (sfcls.GetGeometryType(mdinfo0.ModelID) == GeometryType.GeoMultiSurface)
                {
                    GeoMultiSurface multiSur = sfcls.GetGeometry(mdinfo0.ModelID) as GeoMultiSurface;
                    int num = multiSur.GetNum();
                    for (int i = 0; i < num; i++)
                    {
                        Dot3D rdot = GetRealDot(multiSur.Get(i), showdot);
                        if (rdot == null)
                        {
                            continue;
                        }
                        if (rdot != null)
                        {
                            moveingCatchDot = rdot.Clone();
                        }
                        break;
                    }
                }
                sfcls.Close();
                sfcls.Dispose();
                sfcls = null;
            }
        }

        #region 拾取工作

        /// <summary>
        /// Main selection path. It takes the picked object, opens its layer, loads the surface
        /// arrays, selects the vertex nearest the pick, snapshots it for the edit, places the gizmo
        /// and records one undo step for the edited face and any shared-vertex neighbours.
        /// </summary>
        private void pickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (AddPnt)
            {
                pickTool_PickedAddPnt(sender,e);
                return;
            }
            if (movePntObj == null)
            {
                return;
            }
            if (e.IsSuccess)
            {
                // Clears any highlight left by a snap on another object.
                control.StopCustomDisplay();    //清除上次拾取的结果
                if (e.Sel3DSet.Num >= 1)
                {
                    // Backwards, so that mdinfo is left with the first (nearest) object picked,
                    // the one whose point nowDot is taken from below.
                    for (int i = e.Sel3DSet.Num - 1; i >= 0; i--)
                    {
                        mdinfo = new ModelInfo();
                        Result3DItem res = e.Sel3DSet[i];
                        mdinfo.LayerIndex = e.Sel3DSet[i].Info.LayerIndex;
                        mdinfo.ModelID = e.Sel3DSet[i].Info.ModelID;
                        mdinfo.SddEntity = e.Sel3DSet[i].Info.SddEntity;
                        // An all-zero LayerIndex, ModelID and SddEntity marks a pick with no real
                        // object. The handler returns before any surface data is loaded, with no
                        // surface selected.
                        if ((mdinfo.LayerIndex == 0 && mdinfo.ModelID == 0) && mdinfo.SddEntity == 0)
                        {
                            hasSurface = false;
                            return;
                        }
                    }

                    // A separate copy, so later mdinfo replacements from snapping do not move the
                    // edit target.
                    editModeinfo = new ModelInfo();
                    editModeinfo.LayerIndex = mdinfo.LayerIndex;
                    editModeinfo.ModelID = mdinfo.ModelID;
                    editModeinfo.SddEntity = mdinfo.SddEntity;
                }
                else
                {
                    return;
                }
                editScene = control.GetScene(editModeinfo.SddEntity);
                if (editScene == null)
                {
                    return;
                }
                editLayer = editScene.GetLayerEx((int)editModeinfo.LayerIndex);
                if (editLayer == null)
                {
                    return;
                }
                GMLayer gmLayer = GMRunTime.GetGMLayerByURL(App, editLayer.URL);
                ModelLayer mdLayer = editLayer as ModelLayer;
                if (mdLayer != null)
                {
                    // The snap tool gets the layer's scale so its snapped points match displayed
                    // positions.
                    scale = mdLayer.GetScale();
                }
                SnpatorObj.SetScale(scale.X, scale.Y, scale.Z);


                // An earlier feature class is closed and disposed before a new one is opened on
                // the picked layer.
                if (editSfcls != null)
                {
                    if (editSfcls.HasOpen())
                    {
                        editSfcls.Close();
                        editSfcls.Dispose();
                        editSfcls = null;
                    }
                }

                editSfcls = new SFeatureCls();                          //文件分割要素类

                if (!editSfcls.Open(editLayer.URL))
                {
                    return;
                }

                // LocalPos, in layer coordinates, so it can be compared with surfaceDots directly.
                nowDot = e.Sel3DSet[0].LocalPos.Clone();
                editType = editSfcls.GeomType;
                // Entity layers pass this check, and their geometry, which is no surface, ends the
                // pick here, not the editAnysurface held before.
                if (editType != GeomType.Surface && editType != GeomType.Entity)
                {
                    // Scaled, because the label is drawn in display coordinates.
                    Dot3D _showdot = new Dot3D(nowDot.X * scale.X, nowDot.Y * scale.Y, nowDot.Z * scale.Z);
                    label3DMgr.RemoveLabelAll();
                    label3DMgr.AddLabelText("非法对象", _showdot, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                    
                    return;
                }
                else
                {
                    editAnysurface = editSfcls.GetGeometry(editModeinfo.ModelID) as GeoAnySurface;
                    if (editAnysurface == null)
                    {
                        return;
                    }
                }
                
                DateTime _time1 = DateTime.Now;
                surfaceDots = editAnysurface.GetPoints();
                triangles = editAnysurface.GetTriangles();
                triCount = editAnysurface.GetTriangleNum();
                topo = editAnysurface.GetTopo();
                colors = editAnysurface.GetColor();
                normals = editAnysurface.GetNormalVector();
                texturelayerNum = editAnysurface.GetTextureLayerNum();
                texturePos = editAnysurface.GetTexturePosition(texturelayerNum);
                DateTime _time2 = DateTime.Now;
                TimeSpan _tSpan = _time2 - _time1;
                double _seconds = _tSpan.TotalSeconds;


                Dot3D finddot = new Dot3D(nowDot.X, nowDot.Y, nowDot.Z);

                // Nearest vertex by straight-line distance in layer coordinates; -1 only when the
                // surface has no points.
                pntIndex = GetNearDotIndex(surfaceDots, finddot);

                if (pntIndex <= -1)
                {
                    return;
                }
                // Edges are rebuilt for this surface; isBoundaryDot builds them only when segs is
                // null, so without this it could check edges of a previous surface.
                GetSegs(triangles, triCount);

                // The boundary lock applies only to plain move (0) and weld (1): a locked boundary
                // vertex is refused, any other vertex is set up for editing. Smoothing (2) handles
                // locked boundary vertices one by one inside Update2.
                if ((editOperType <= 1) && (lockBoundary == true) && isBoundaryDot(triangles, triCount, pntIndex))
                {
                    if (label3DMgr != null)
                    {
                        label3DMgr.RemoveLabelAll();
                        label3DMgr.AddLabelText("当前边界锁定，无法编辑边界点", nowDot, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                    }
                }
                else
                {

                    // The gizmo starts on the stored vertex, not on the picked surface point.
                    nowDot = surfaceDots.GetItem(pntIndex).Clone();
                    origDot = nowDot.Clone();
                    // Clone of the whole point list, the baseline for falloff moves in Update2.
                    origDots = surfaceDots.Clone();

                    // InitTop runs before nowDot is scaled below, so its point searches compare
                    // layer coordinates.
                    if (DealTop)
                    {
                        InitTop();
                    }

                    if (SnpatorObj != null)
                    {
                        SnpatorObj.ResetState();
                    }

                    SnpatorObj.SetScale(scale.X, scale.Y, scale.Z);

                    // From here nowDot is in display coordinates, as the gizmo and the status text
                    // expect.
                    nowDot.X *= scale.X;
                    nowDot.Y *= scale.Y;
                    nowDot.Z *= scale.Z;

                    if (!hasInit)
                    {
                        movePntObj.InitPos(nowDot);
                        hasInit = true;
                    }
                    else
                    {
                        movePntObj.onMoveToPosition(nowDot);
                    }


                    if (MoveParamDlg != null)
                    {
                        if (MoveParamDlg.Visible == true)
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
                    // Falloff neighbours are computed once, around the vertex's starting position,
                    // before any drag.
                    if (editOperType == 2)
                    {
                        CalcChangeData();
                    }
                    if (xyzStatic != null)
                    {
                        string str = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                        App.PluginContainer.SetStaticCaption(xyzStatic, str);
                    }
                    hasSurface = true;

                    // History is recorded after selection but before any move, so undo restores
                    // the shape before the drag; neighbour faces found by InitTop are included.
                    List<long> editIndexs = new List<long>();
                    HistorySingle.Start("面编辑");
                    if (relationFaceIDs != null)
                    {
                        foreach (int index in relationFaceIDs)
                        {
                            HistorySingle.AppendOperData(editSfcls, index, OperationType.UpdateFeature);
                            editIndexs.Add(index);
                        }
                    }
                    HistorySingle.AppendOperData(editSfcls, editModeinfo.ModelID, OperationType.UpdateFeature);
                    HistorySingle.End();
                }
            }
        }

        /// <summary>
        /// Like the first half of pickTool_Picked, but for an object reached by snapping: sets
        /// editModeinfo, editLayer, scale and editSfcls and loads the surface, without choosing a
        /// vertex. Returns false on any missing piece or on a non-surface layer; the caller sets
        /// nowDot first, where the label is drawn.
        /// </summary>
        private bool CatchObj(ModelInfo mode)
        {
            if (mode == null)
            {
                return false;
            }
            editModeinfo = new ModelInfo();
            editModeinfo.LayerIndex = mode.LayerIndex;
            editModeinfo.ModelID = mode.ModelID;
            editModeinfo.SddEntity = mode.SddEntity;
            editScene = control.GetScene(editModeinfo.SddEntity);
            if (editScene == null)
            {
                return false;
            }
            editLayer = editScene.GetLayerEx((int)editModeinfo.LayerIndex);
            if (editLayer == null)
            {
                return false;
            }
            GMLayer gmLayer = GMRunTime.GetGMLayerByURL(App, editLayer.URL);
            ModelLayer mdLayer = editLayer as ModelLayer;
            if (mdLayer != null)
            {
                scale = mdLayer.GetScale();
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

            editSfcls = new SFeatureCls();                          //文件分割要素类

            if (!editSfcls.Open(editLayer.URL))
            {
                return false;
            }

            editType = editSfcls.GeomType;
            if (editType != GeomType.Surface && editType != GeomType.Entity)
            {
                label3DMgr.RemoveLabelAll();
                label3DMgr.AddLabelText("非法对象", nowDot, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                return false;
            }
            else
            {
                editAnysurface = editSfcls.GetGeometry(editModeinfo.ModelID) as GeoAnySurface;
                if (editAnysurface == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs when the snap tool confirms a click. With no selection it first takes the snapped
        /// object via CatchObj. A right-click weld only resolves the snapped point into
        /// moveingCatchDot; a click on another object labels it and highlights the edited one; a
        /// click on the edited object reselects the vertex nearest the snapped point with the same
        /// setup as a pick.
        /// </summary>
        private void SnpatorObj_SnapClickEvent(SnapStru snapStru)
        {
            if (snapStru.bSuccess == true && movePntObj != null)
            {
                if (hasSurface == false)
                {
                    nowDot = snapStru.snapDot.Clone();
                    hasSurface = CatchObj(snapStru.modelInfo);
                }
                if (hasSurface == false)
                {
                    return;
                }
                if (editAnysurface == null)
                {
                    return;
                }
                // rbtndown is true only during the snap call inside OnMouseDown's right-click
                // weld, which then reads moveingCatchDot.
                if ((editOperType == 1) && rbtndown == true)
                {
                    ModelInfo snapInfo = new ModelInfo();
                    snapInfo.LayerIndex = snapStru.modelInfo.LayerIndex;
                    snapInfo.ModelID = snapStru.modelInfo.ModelID;
                    snapInfo.SddEntity = snapStru.modelInfo.SddEntity;
                    GetRealDot(snapInfo, snapStru.snapDot);
                    return;
                }

                mdinfo = new ModelInfo();
                mdinfo.LayerIndex = snapStru.modelInfo.LayerIndex;
                mdinfo.ModelID = snapStru.modelInfo.ModelID;
                mdinfo.SddEntity = snapStru.modelInfo.SddEntity;

                // All three ids must match for the snapped object to count as the one being
                // edited.
                if (mdinfo.LayerIndex != editModeinfo.LayerIndex || mdinfo.ModelID != editModeinfo.ModelID || mdinfo.SddEntity != editModeinfo.SddEntity)
                {
                    if (label3DMgr != null)
                    {
                        if (editOperType == 1)
                        {
                            Dot3D sPnt = snapStru.snapDot.Clone();
                            label3DMgr.RemoveLabelAll();
                            label3DMgr.AddLabelText("非当前编辑对象，按右键焊接", sPnt, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                        }
                        else
                        {
                            Dot3D sPnt = snapStru.snapDot.Clone();
                            label3DMgr.RemoveLabelAll();
                            label3DMgr.AddLabelText("非当前编辑对象", sPnt, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                        }
                    }
                    // The edited model is highlighted so the user can see which object stays
                    // selected.
                    control.StopCustomDisplay();
                    List<uint> modelIDs = new List<uint>();
                    modelIDs.Add(editModeinfo.ModelID);
                    control.StartCustomDisplay(editScene, editModeinfo.LayerIndex, modelIDs.ToArray(), CustomDisplayType.CustomDisplayOver);
                }
                else
                {
                    control.StopCustomDisplay();
                    // Reloaded because Update may have changed the surface since it was last read.
                    surfaceDots = editAnysurface.GetPoints();
                    triangles = editAnysurface.GetTriangles();
                    triCount = editAnysurface.GetTriangleNum();
                    topo = editAnysurface.GetTopo();
                    colors = editAnysurface.GetColor();
                    normals = editAnysurface.GetNormalVector();
                    texturelayerNum = editAnysurface.GetTextureLayerNum();
                    texturePos = editAnysurface.GetTexturePosition(texturelayerNum);
                    if (boundaryLine != null)
                    {
                        boundaryLine.Clear();
                    }
                    else
                    {
                        boundaryLine = new List<Dots3D>();
                    }
                    RalteTec.Geologic.Model.TraitModel.GeoMode.G3DGetSurfaceBoundary(editAnysurface, ref boundaryLine);

                    nowDot = snapStru.snapDot.Clone();

                    pntIndex = GetNearDotIndex(surfaceDots, nowDot);

                    if (pntIndex <= -1)
                    {
                        return;
                    }
                    GetSegs(triangles, triCount);
                    // Triangle count is read from the surface again; it equals triCount, which was
                    // set just above.
                    bool isBoundary = isBoundaryDot(triangles, editAnysurface.GetTriangleNum(), pntIndex);
                    if ((editOperType <= 1) && (isBoundary == true) && (lockBoundary == true))
                    {
                        if (label3DMgr != null)
                        {
                            label3DMgr.RemoveLabelAll();
                            label3DMgr.AddLabelText("当前边界锁定，无法编辑边界点", nowDot, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                        }
                        return;
                    }
                    // Same as pick: use the stored vertex, then scale it for display. origDot is
                    // taken before scaling, as Update2 and CalcChangeData read it unscaled.
                    nowDot = surfaceDots.GetItem(pntIndex).Clone();
                    origDot = nowDot.Clone();
                    nowDot.X *= scale.X;
                    nowDot.Y *= scale.Y;
                    nowDot.Z *= scale.Z;
                    origDots = surfaceDots.Clone();
                    if (DealTop)
                    {
                        InitTop();
                    }

                    if (SnpatorObj != null)
                    {
                        SnpatorObj.ResetState();
                    }

                    if (!hasInit)
                    {
                        movePntObj.InitPos(nowDot);
                        hasInit = true;
                    }
                    else
                    {
                        movePntObj.onMoveToPosition(nowDot);
                    }

                    if (MoveParamDlg != null)
                    {
                        if (MoveParamDlg.Visible == true)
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
                    if (editOperType == 2)
                    {
                        CalcChangeData();
                    }

                    if (xyzStatic != null)
                    {
                        string str = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                        App.PluginContainer.SetStaticCaption(xyzStatic, str);
                    }
                    hasSurface = true;

                    // A new undo step for each reselection, covering the edited model and
                    // neighbours from InitTop.
                    HistorySingle.Start("面编辑");
                    if (relationFaceIDs != null)
                    {
                        foreach (int index in relationFaceIDs)
                        {
                            HistorySingle.AppendOperData(editSfcls, index, OperationType.UpdateFeature);
                        }
                    }
                    HistorySingle.AppendOperData(editSfcls, mdinfo.ModelID, OperationType.UpdateFeature);
                    HistorySingle.End();
                }
            }
        }

        /// <summary>
        /// Insert-point mode, where F7 is held. Uses the local position of the pick and inserts a
        /// vertex into the triangle that contains it. mdinfo is replaced only when exactly one
        /// object is picked; otherwise the previous mdinfo stays in use.
        /// </summary>
        private void pickTool_PickedAddPnt(object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                if (e.Sel3DSet.Num == 1)
                {
                    mdinfo = new ModelInfo();
                    mdinfo.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
                    mdinfo.ModelID = e.Sel3DSet[0].Info.ModelID;
                    mdinfo.SddEntity = e.Sel3DSet[0].Info.SddEntity;
                }

                // Uses mdinfo even when the pick returned more than one object, so the previous
                // target can be edited again.
                editScene = control.GetScene(mdinfo.SddEntity);
                if (editScene == null)
                {
                    return;
                }
                editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
                if (editLayer == null)
                {
                    return;
                }
                GMLayer gmLayer = GMRunTime.GetGMLayerByURL(App, editLayer.URL);
                ModelLayer mdLayer = editLayer as ModelLayer;
                if (mdLayer != null)
                {
                    scale = mdLayer.GetScale();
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
                editSfcls = new SFeatureCls();                          //文件分割要素类
                if (!editSfcls.Open(editLayer.URL))
                {
                    return;
                }
                // LocalPos, as in the move path: the triangle search compares this point with raw
                // surface coordinates, and it is stored as the new vertex.
                nowDot = e.Sel3DSet[0].LocalPos.Clone();
                editType = editSfcls.GeomType;
                // Only plain surface layers accept inserted points; entity layers are rejected
                // here, unlike in the move path.
                if (editType != GeomType.Surface)
                {
                    label3DMgr.RemoveLabelAll();
                    label3DMgr.AddLabelText("非法对象", e.Sel3DSet[0].WorldPos, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                    return;
                }
                else
                {
                    editAnysurface = editSfcls.GetGeometry(mdinfo.ModelID) as GeoAnySurface;
                    if (editAnysurface == null)
                    {
                        return;
                    }
                }

                surfaceDots = editAnysurface.GetPoints();
                triangles = editAnysurface.GetTriangles();
                triCount = editAnysurface.GetTriangleNum();
                topo = editAnysurface.GetTopo();
                colors = editAnysurface.GetColor();
                normals = editAnysurface.GetNormalVector();
                texturelayerNum = editAnysurface.GetTextureLayerNum();
                texturePos = editAnysurface.GetTexturePosition(texturelayerNum);

                
                // -1 when no triangle contains the point within the area tolerance; nothing is
                // inserted then.
                int index = GetTriangleIndex(nowDot);
                if (index <= -1)
                {
                   return;
                }
                AddPntToSurface(index, nowDot);
            }
        }

        /// <summary>
        /// Returns the first triangle whose three sub-triangles with dot have areas from
        /// CalcTriangleArea summing to its own area, within an absolute 1. For a=(0,0,0),
        /// b=(10,0,0), c=(0,10,0), area 50, dot (2,2,0) gives 10+10+30 = 50 and matches; dot
        /// (20,20,0) gives 100+100+150 = 350 and fails. Returns -1 when none match.
        /// </summary>
        private int GetTriangleIndex(Dot3D dot)
        {
            int index = -1;

            int indexa = -1;
            int indexb = -1;
            int indexc = -1;


            for (int i = 0; i < triCount; i++)
            {          
                indexa = 3 * i;
                indexb = 3 * i + 1;
                indexc = 3 * i + 2;

                Dot3D a = surfaceDots.GetItem((int)triangles[indexa]);
                Dot3D b = surfaceDots.GetItem((int)triangles[indexb]);
                Dot3D c = surfaceDots.GetItem((int)triangles[indexc]);

                double[] pntsArea = new double[4];

                pntsArea[0] = RalteTec.G3DMapping.Com.ComFunClass.CalcTriangleArea(a, b, c);        //abc
                pntsArea[1] = RalteTec.G3DMapping.Com.ComFunClass.CalcTriangleArea(a, b, dot);    //abp
                pntsArea[2] = RalteTec.G3DMapping.Com.ComFunClass.CalcTriangleArea(a, dot, c);    //apc
                pntsArea[3] = RalteTec.G3DMapping.Com.ComFunClass.CalcTriangleArea(dot, b, c);    //pbc

                // An absolute tolerance, in squared layer units, whatever the triangle's size.
                double sub = pntsArea[0] - (pntsArea[1] + pntsArea[2] + pntsArea[3]);
                if (Math.Abs(sub) <= 1)
                {
                    index = i;
                    break;
                }

            }
            return index;
        }

        /// <summary>
        /// Splits triangle index into three that share the new vertex, which is appended to
        /// surfaceDots with index Count-1. Triangles before and after keep their order. For (4,7,9)
        /// and new vertex 20 the result is (4,7,20), (7,9,20), (9,4,20); each keeps its edge's
        /// direction from the old triangle, so winding is preserved.
        /// </summary>
        private void AddPntToSurface(int index, Dot3D dot)
        {
            int indexa = -1;
            int indexb = -1;
            int indexc = -1;

            List<uint> rtnList = new List<uint>();

            for (int i = 0; i < index; i++)
            {
                indexa = 3 * i;
                indexb = 3 * i + 1;
                indexc = 3 * i + 2;
                
                rtnList.Add(triangles[indexa]);
                rtnList.Add(triangles[indexb]);
                rtnList.Add(triangles[indexc]);

            }


            indexa = 3 * index;
            indexb = 3 * index + 1;
            indexc = 3 * index + 2;


            // Appended before the count is read, so count is the new vertex's index.
            surfaceDots.Append(dot);
            int count = surfaceDots.Count - 1;
            rtnList.Add(triangles[indexa]); //xy\xpy
            rtnList.Add(triangles[indexb]);
            rtnList.Add((uint)count);

            rtnList.Add(triangles[indexb]);  //xpy\ypy
            rtnList.Add(triangles[indexc]);
            rtnList.Add((uint)count);

            rtnList.Add(triangles[indexc]);       //ypy\ypx
            rtnList.Add(triangles[indexa]);
            rtnList.Add((uint)count);


            for (int i = index + 1; i < triCount; i++)
            {
                indexa = 3 * i;
                indexb = 3 * i + 1;
                indexc = 3 * i + 2;

                rtnList.Add(triangles[indexa]);
                rtnList.Add(triangles[indexb]);
                rtnList.Add(triangles[indexc]);
            }
            triangles = rtnList.ToArray();

            UpdateAddPnt();
        }
        /// <summary>
        /// Writes the split surface back: only points and triangles are set, with no topology,
        /// colours, normals or texture layers, and normals are recomputed. The undo data is added
        /// before editSfcls.Update writes the new geometry, then the model is redrawn.
        /// </summary>
        private void UpdateAddPnt()
        {
            if (editSfcls == null || editAnysurface == null || mdinfo == null)
            {
                return;
            }

            editAnysurface.Set(surfaceDots, triangles, null, null, null, 0, null);
            RalteTec.Geologic.Model.TraitModel.GeoMode.CalcSurfaceNormals(ref editAnysurface);
            HistorySingle.Start("面上加点");
            HistorySingle.AppendOperData(editSfcls, mdinfo.ModelID, OperationType.UpdateFeature);
            HistorySingle.End();
            editSfcls.Update(mdinfo.ModelID, editAnysurface, editSfcls.GetAtt(mdinfo.ModelID), editSfcls.GetInfo(mdinfo.ModelID));
            int renderIndex = editLayer.GetLayerRenderIndex();
            control.UpdateScene(control.GetScene(mdinfo.SddEntity), renderIndex, mdinfo.ModelID, ModelOperType.UpdateModel);

        }

        /// <summary>
        /// Finds faces that share the selected vertex, using a temporary topology over the whole
        /// feature class. It keeps arcs of the edited polygon whose lines contain nowDot, collects
        /// the other polygons on those arcs, and for each stores the index of its vertex nearest
        /// nowDot and a clone of its geometry. With one feature or a failed build it returns early
        /// and the neighbour lists keep their earlier contents.
        /// </summary>
        private void InitTop()
        {
            if (editSfcls == null || editModeinfo == null)
            {
                return;
            }
            if (editSfcls.Count <= 1)
            {
                return;
            }
            topcls = new TempTopoCls(editSfcls);
            if (!topcls.ConstructTopo())
            {
                return;
            }
            // Passed by ref so polygon_getArcIDs can supply the arc ids.
            long[] arcids = new long[1];
            bool rtn = topcls.polygon_getArcIDs(editModeinfo.ModelID, ref arcids);

            SFeatureCls arcsfcls = topcls.getArcSfcls();
            List<int> arcids1 = new List<int>();
            for (int i = 0; i < arcids.Length; i++)
            {
                GeoVarLine arcLine = new GeoVarLine();
                rtn = topcls.arc_GetAnyLine(arcids[i], arcLine);
                if (arcLine == null)
                {
                    continue;
                }
                if (RalteTec.G3DMapping.Com.ComFunClass.FindDot(arcLine.Get3Dots(), nowDot,4) >= 0)
                {
                    arcids1.Add((int)arcids[i]);
                }
            }
            if (relationFaceIDs == null)
            {
                relationFaceIDs = new List<long>();
            }
            else
            {
                relationFaceIDs.Clear();
            }
            for (int i = 0; i < arcids1.Count; i++)
            {
                long[] polyids1 = new long[1];
                rtn = topcls.arc_GetPolygonEx(arcids1[i], ref polyids1);
                for (int c = 0; c < polyids1.Length; c++)
                {
                    // The edited polygon is skipped; a polygon on two kept arcs is added once per
                    // arc, and Update then writes it once per entry.
                    if (polyids1[c] == editModeinfo.ModelID)
                    {
                        continue;
                    }
                    relationFaceIDs.Add(polyids1[c]);
                }
            }
            if (pntIndexs == null)
            {
                pntIndexs = new List<int>();
            }
            else
            {
                pntIndexs.Clear();
            }

            editAnysurfaces = new List<GeoAnySurface>();

            for (int i = 0; i < relationFaceIDs.Count; i++)
            {
                GeoAnySurface a1 = editSfcls.GetGeometry(relationFaceIDs[i]) as GeoAnySurface;
                // The vertex on this neighbour that Update moves together with the edited vertex.
                pntIndexs.Add(GetNearDotIndex(a1.GetPoints(), nowDot));
                // A clone, so Update can change its points and write it back without changing the
                // feature class's copy first.
                editAnysurfaces.Add(a1.Clone() as GeoAnySurface);
            }

            topcls.Dispose();
            topcls = null;
        }

        /// <summary>
        /// Euclidean distance in 3D; returns 0 when either point is null.
        /// </summary>
        private double calcDis(Dot3D dot1, Dot3D dot2)
        {
            if (dot1 == null || dot2 == null)
            {
                return 0;
            }
            return Math.Sqrt(Math.Pow(dot1.X - dot2.X, 2) + Math.Pow(dot1.Y - dot2.Y, 2) + Math.Pow(dot1.Z - dot2.Z, 2));
        }

        /// <summary>
        /// Finds the triangle containing dot with GetTriangleIndex and returns the surfaceDots
        /// index of its corner nearest dot. Corners whose index is outside surfaceDots are skipped;
        /// returns -1 when no triangle contains dot.
        /// </summary>
        private int GetTriNearDot(int triIndex, Dot3D dot)
        {
            int index = GetTriangleIndex(dot);
            if (index <= -1)
            {
                return -1;
            }
            int rtnIndex = -1;
            uint index1 = triangles[3 * index];
            uint index2 = triangles[3 * index + 1];
            uint index3 = triangles[3 * index + 2];
            double length = double.MaxValue;
            double length1 = 0;
            for (int i = 0; i < 3; i++)
            {
                if (i == 0)
                {
                    if (index1 >= surfaceDots.Count)
                    {
                        continue;
                    }
                    length1 = calcDis(surfaceDots.GetItem((int)index1), dot);
                }
                if (i == 1)
                {
                    if (index2 >= surfaceDots.Count)
                    {
                        continue;
                    }
                    length1 = calcDis(surfaceDots.GetItem((int)index2), dot);
                }
                if (i == 2)
                {
                    if (index3 >= surfaceDots.Count)
                    {
                        continue;
                    }
                    length1 = calcDis(surfaceDots.GetItem((int)index3), dot);
                }
                if (length1 < length)
                {
                    rtnIndex = i;
                    length = length1;
                }
            }

            if (rtnIndex == 0)
            {
                return (int)index1;
            }
            else if (rtnIndex == 1)
            {
                return (int)index2;
            }
            else if (rtnIndex == 2)
            {
                return (int)index3;
            }
            return -1;
        }
        /// <summary>
        /// Linear scan; on equal distances the lowest index wins, and an empty pool gives -1.
        /// </summary>
        private int GetNearDotIndex(Dots3D pool, Dot3D dot)
        {
            double length = double.MaxValue;
            double length1 = 0;
            int rtnIndex = -1;
            for (int i = 0; i < pool.Count; i++)
            {
                length1 = calcDis(dot, pool.GetItem(i));
                if (length1 < length)
                {
                    length = length1;
                    rtnIndex = i;
                }
            }
            return rtnIndex;
        }


        /// <summary>
        /// Rebuilds the falloff set around origDot from origDots. It must run after a vertex is
        /// selected and whenever circleR changes, as the R key and the smoothing dialog's OK do.
        /// </summary>
        private void CalcChangeData()
        {
            if (ChangeIndexs != null)
            {
                ChangeIndexs.Clear();
            }
            else
            {
                ChangeIndexs = new List<long>();
            }
            if (ChangeDis != null)
            {
                ChangeDis.Clear();
            }
            else
            {
                ChangeDis = new List<double>();
            }

            CalcIndex_Dis_To_Center(ref ChangeIndexs, ref ChangeDis, circleR, origDots, origDot);
        }

        /// <summary>
        /// With flag false it is a plain Update. Otherwise it moves the vertex to nowDot/scale and
        /// moves each vertex within circleR, except this one and locked boundary vertices, from its
        /// snapshot position by CalcInter's amount along the drag direction. For origDot (0,0,0)
        /// and nowDot/scale (0,0,3) the direction is (0,0,1) and a neighbour at (1,0,0) moves to
        /// (1,0,Lp). Neighbour faces from InitTop are not updated here.
        /// </summary>
        private void Update2(bool flag=false)
        {
            if(!flag)
            {
                Update();
                return;
            }

            if (editModeinfo == null)
            {
                return;
            }
            // Drag vector in layer coordinates, from the start position to the current one.
            Dot3D showVector = new Dot3D(nowDot.X / scale.X - origDot.X, nowDot.Y / scale.Y - origDot.Y, nowDot.Z / scale.Z - origDot.Z);
            // A vertex back at its start leaves its neighbours where they were.
            double length = Math.Sqrt(showVector.X * showVector.X + showVector.Y * showVector.Y + showVector.Z * showVector.Z);
            if (length == 0)
            {
                length = double.Epsilon;   // showVector stays (0,0,0)
            }
            // Normalised so CalcInter's value alone sets how far each neighbour moves.
            showVector.X /= length;
            showVector.Y /= length;
            showVector.Z /= length;

            double R = circleR;
            double Lp = 0;


            for (int i = 0; i < ChangeIndexs.Count;i++)
            {
                if (ChangeIndexs[i] == pntIndex)
                {
                    continue;
                }
                if (lockBoundary)
                {
                    if (isBoundaryDot(triangles, triCount, (int)ChangeIndexs[i]) == true)
                    {
                        continue;
                    }
                }

                Lp = RalteTec.G3DMapping.Com.ComFunClass.CalcInter(interType, ChangeDis[i], circleR,length) ;
                Dot3D _dot = new Dot3D();
                // Starts from origDots, so every mouse move recomputes from the selection-time
                // shape.
                _dot.X = origDots.GetItem((int)ChangeIndexs[i]).X + Lp * showVector.X;
                _dot.Y = origDots.GetItem((int)ChangeIndexs[i]).Y + Lp * showVector.Y;
                _dot.Z = origDots.GetItem((int)ChangeIndexs[i]).Z + Lp * showVector.Z;

                surfaceDots.SetItem((int)ChangeIndexs[i], _dot);
            }
            // The centre vertex follows the gizmo exactly, subject to the same boundary lock as in
            // Update.
            Dot3D Tempdot = new Dot3D(nowDot.X / scale.X, nowDot.Y / scale.Y, nowDot.Z / scale.Z);
            if (lockBoundary)
            {
                bool bBoundary = isBoundaryDot(triangles, triCount, pntIndex);
                if (bBoundary == false)
                {
                    surfaceDots.SetItem(pntIndex, Tempdot);
                }
            }
            else
            {
                surfaceDots.SetItem(pntIndex, Tempdot);
            }
            editAnysurface.Set(surfaceDots, triangles, topo, colors, normals, texturelayerNum, texturePos);
            // Normals are recomputed after Set because the stored normals no longer match the
            // moved points.
            RalteTec.Geologic.Model.TraitModel.GeoMode.CalcSurfaceNormals(ref editAnysurface);

            // Written to the feature class on every call, so each mouse move during a drag stores
            // the current shape.
            editSfcls.Update(editModeinfo.ModelID, editAnysurface, editSfcls.GetAtt(editModeinfo.ModelID), editSfcls.GetInfo(editModeinfo.ModelID));

            int renderIndex1 = editLayer.GetLayerRenderIndex();
            control.UpdateScene(control.GetScene(editModeinfo.SddEntity), renderIndex1, editModeinfo.ModelID, ModelOperType.UpdateModel);
        }

        /// <summary>
        /// Fills indexs and diss in parallel with every point within maxR of center, inclusive:
        /// with maxR 400 a point at 400 is kept and one at 400.1 is not. The center's own vertex is
        /// kept at distance 0. A zero or negative radius or a null pool or center returns without
        /// clearing the lists.
        /// </summary>
        private void CalcIndex_Dis_To_Center(ref List<long> indexs, ref List<double> diss, double maxR, Dots3D pool, Dot3D center)
        {
            if (maxR <= 0 || pool == null || center == null)
            {
                return;
            }
            if (indexs == null)
            {
                indexs = new List<long>();
            }
            else
            {
                indexs.Clear();
            }
            if (diss == null)
            {
                diss = new List<double>();
            }
            else
            {
                diss.Clear();
            }


            double dis = 0;
            for (int i = 0; i < pool.Count; i++)
            {
                dis = calcDis(center, pool.GetItem(i));
                if (dis <= maxR)
                {
                    indexs.Add(i);
                    diss.Add(dis);
                }
            }
        }


        /// <summary>
        /// Each triangle edge is added on first sight and removed on the next match, so an edge
        /// shared by two triangles drops out and the remainder are boundary edges. Matching relies
        /// on Seg's equality and Contains; each step is a linear search, so the build is quadratic
        /// in edge count.
        /// </summary>
        private void GetSegs(uint[] triangles, int count)
        {
            int index1 = 0;
            int index2 = 0;
            int index3 = 0;

            if (segs == null)
            {
                segs = new List<Seg>();
            }
            else
            {
                segs.Clear();
            }


            for (int i = 0; i < count; i++)
            {
                index1 = (int)triangles[3 * i];
                index2 = (int)triangles[3 * i + 1];
                index3 = (int)triangles[3 * i + 2];
                Seg seg1 = new Seg(index1, index2);
                Seg seg2 = new Seg(index2, index3);
                Seg seg3 = new Seg(index3, index1);
                if (!segs.Contains(seg1))
                {
                    segs.Add(seg1);
                }
                else
                {
                    segs.Remove(seg1);
                }
                if (!segs.Contains(seg2))
                {
                    segs.Add(seg2);
                }
                else
                {
                    segs.Remove(seg2);
                }
                if (!segs.Contains(seg3))
                {
                    segs.Add(seg3);
                }
                else
                {
                    segs.Remove(seg3);
                }

            }
        }

        /// <summary>
        /// True when any boundary edge contains the vertex. triangles and count are used only if
        /// segs is null, so callers run GetSegs first when the surface changes.
        /// </summary>
        private bool isBoundaryDot(uint[] triangles, int count, int index)
        {
            if (segs == null)
            {
                GetSegs(triangles, count);
            }
            for (int j = 0; j < segs.Count; j++)
            {
                if (segs[j].HasPnt(index) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves the vertex to nowDot divided by scale, e.g. nowDot (10,20,30) at scale (1,1,2)
        /// becomes (10,20,15), unless the boundary lock covers it. It rewrites the surface and its
        /// normals and stores it. With shared-vertex handling on, the same point goes into each
        /// neighbour clone at pntIndexs[i], which is stored too, then the edited model and each
        /// neighbour are redrawn.
        /// </summary>
        private void Update()
        {
            if (editSfcls == null || editAnysurface == null || editModeinfo == null)
            {
                return;
            }

            Dot3D TempDot = new Dot3D(nowDot.X / scale.X, nowDot.Y / scale.Y, nowDot.Z / scale.Z);
            if (lockBoundary)
            {
                bool bBoundary = isBoundaryDot(triangles, triCount, pntIndex);
                if (bBoundary == false)
                {                  
                    surfaceDots.SetItem(pntIndex, TempDot);
                }
            }
            else
            {
                surfaceDots.SetItem(pntIndex, TempDot);
            }
            editAnysurface.Set(surfaceDots, triangles, topo, colors, normals, texturelayerNum, texturePos);
            RalteTec.Geologic.Model.TraitModel.GeoMode.CalcSurfaceNormals(ref editAnysurface);

            editSfcls.Update(editModeinfo.ModelID, editAnysurface, editSfcls.GetAtt(editModeinfo.ModelID), editSfcls.GetInfo(editModeinfo.ModelID));
            // Keeps the coordinate dialog in step with drags and welds.
            if (MoveParamDlg != null && nowDot != null)
            {
                if (MoveParamDlg.Visible == true)
                {
                    MoveParamDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);
                }
            }
            if (relationFaceIDs == null || DealTop == false)
            {
                int renderIndex1 = editLayer.GetLayerRenderIndex();

                control.UpdateScene(control.GetScene(editModeinfo.SddEntity), renderIndex1, editModeinfo.ModelID, ModelOperType.UpdateModel);
            }
            else
            {
                for (int i = 0; i < relationFaceIDs.Count; i++)
                {
                    // Only the neighbour's points change; its other arrays are read back and
                    // passed to Set unchanged.
                    uint[] triangles1 = editAnysurfaces[i].GetTriangles();
                    uint[] topo1 = editAnysurfaces[i].GetTopo();
                    uint[] colors1 = editAnysurfaces[i].GetColor();
                    Dots3D normals1 = editAnysurfaces[i].GetNormalVector();
                    int texturelayerNum1 = editAnysurfaces[i].GetTextureLayerNum();
                    Dots texturePos1 = editAnysurfaces[i].GetTexturePosition(texturelayerNum1);

                    Dots3D _dots = editAnysurfaces[i].GetPoints();
                    // The same layer-coordinate point as the edited vertex, so the shared corner
                    // stays together.
                    _dots.SetItem(pntIndexs[i], TempDot);
                    
                    editAnysurfaces[i].Set(_dots, triangles1, topo1, colors1, normals1, texturelayerNum1, texturePos1);
                    editSfcls.Update(relationFaceIDs[i], editAnysurfaces[i], editSfcls.GetAtt(relationFaceIDs[i]), editSfcls.GetInfo(relationFaceIDs[i]));

                }
                int renderIndex1 = editLayer.GetLayerRenderIndex();
                control.UpdateScene(control.GetScene(mdinfo.SddEntity), renderIndex1, mdinfo.ModelID, ModelOperType.UpdateModel);
                for (int i = 0; i < relationFaceIDs.Count; i++)
                {
                    control.UpdateScene(control.GetScene(mdinfo.SddEntity), renderIndex1, (uint)relationFaceIDs[i], ModelOperType.UpdateModel);
                }
            }
        }
        #endregion

        #region 插件重写
        private void control_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// Turns snapping on globally through Snap3DConfig and starts the pick tool before the base
        /// start.
        /// </summary>
        public override void Start()
        { 
            Snap3DConfig.IsSnap=true;    
            pickTool.Start();
            base.Start();
        }

        /// <summary>
        /// Tears down what the constructor set up: closes both dialogs, unsubscribes each stored
        /// handler, releases the feature class and geometries, resets the status captions, disposes
        /// the gizmo and snap tool, then stops the pick tool and the base tool. editDlg is static,
        /// so this closes the smoothing dialog for all instances.
        /// </summary>
        public override void Stop()
        {
           if(MoveParamDlg!=null)
           {
               MoveParamDlg.Dispose();
               MoveParamDlg = null;
          }

            if (editDlg != null)
            {
                editDlg.Dispose();
                editDlg = null;
            }
            if (dbMouseHand != null)
            {
                control.MouseDoubleClick -= dbMouseHand;
                dbMouseHand = null;
            }
            HistorySingle.AfterRedoUndoEvent -= HistorySingle_AfterRedoUndoEvent;
            App.ApplicationClosingEvent -= new ApplicationClosingHandler(App_ApplicationClosingEvent);

            if (TreeHand != null)
            {
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableEvent -= TreeHand;
                TreeHand = null;
            }

            if (TreeHandVisible != null)
            {
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent -= TreeHandVisible;
                TreeHandVisible = null;
            }
            if (TreeDelHand != null)
            {
                RalteTec.G3DMappingBase.XtraEditTreeControl.IDeleteLayerEvent -= TreeDelHand;
                TreeDelHand = null;
            }
            if (GMPOpen != null)
            {
                RalteTec.G3DMappingBase.EventContents.GMPOpenedEvent -= GMPOpen;
                GMPOpen = null;
            }
            if (GMPClose != null)
            {
                RalteTec.G3DMappingBase.EventContents.GMPClosedEvent -= GMPClose;
                GMPClose = null;
            }
            if (msgHand != null)
            {
                MessageClass.MSGEventHand -= msgHand;
                msgHand = null;
            }

            dlg_OnCancel();

            control.Cursor = Cursors.Default;
         
            if (editSfcls != null)
            {        
                if (editSfcls.HasOpen())
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }
            if (editAnysurface != null)
            { 
                editAnysurface.Dispose();
                editAnysurface = null;
            }
            if (editAnysurfaces != null)
            {
                for (int i = 0; i < editAnysurfaces.Count; i++)
                {
                    if (editAnysurfaces[i] != null)
                    {
                        editAnysurfaces[i].Dispose();
                        editAnysurfaces[i] = null;
                    }
                }
            }


            if(operateStatic != null)
            {
                string staInfo = "无操作";
                App.PluginContainer.SetStaticCaption(operateStatic, staInfo);
            }
            if(xyzStatic != null)
            {
                string staInfo = "坐标:";
                App.PluginContainer.SetStaticCaption(xyzStatic, staInfo);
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
                SnpatorObj.Dispose();
                SnpatorObj = null;
            }
            pickTool.Stop();
            base.Stop();
        }

        /// <summary>
        /// Shows or hides the gizmo and clears the cursor, highlight and move dialog; the selection
        /// and loaded surface are kept.
        /// </summary>
        private void SetVisible(bool bVisible)
        {
            dlg_OnCancel();
            if (control != null)
            {
                control.Cursor = Cursors.Default;
                control.StopCustomDisplay();
            }
            if (movePntObj != null)
            {
                movePntObj.SetVisible(bVisible);
            }
        }

        /// <summary>
        /// Drops the selection: clears the drag axis, cursor, highlight and move dialog, recreates
        /// the gizmo, releases the geometry and feature class, and clears the edge cache.
        /// </summary>
        private void ReSetState()
        {
            CatchAxis = 0;
            if (control != null)
            {
                control.Cursor = Cursors.Default;
                control.StopCustomDisplay();
            }
            dlg_OnCancel();

            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new G3DEditMoveTool(control);
                hasInit = false;
                hasSurface = false;
            }
            // Ids are zeroed in place, so editModeinfo and mdinfo stay non-null and null checks on
            // them still pass.
            if (editModeinfo != null)
            {
                editModeinfo.LayerIndex = 0;
                editModeinfo.ModelID = 0;
                editModeinfo.SddEntity = 0;
            }
            if (mdinfo != null)
            {
                mdinfo.LayerIndex = 0;
                mdinfo.ModelID = 0;
                mdinfo.SddEntity = 0;
            }

            if (editAnysurface != null)
            {
                editAnysurface.Dispose();
                editAnysurface = null;
            }
            if (segs != null)
            {
                segs.Clear();
                segs = null;
            }

            if (editAnysurfaces != null)
            {
                for (int i = 0; i < editAnysurfaces.Count; i++)
                {
                    if (editAnysurfaces[i] != null)
                    {
                        editAnysurfaces[i].Dispose();
                        editAnysurfaces[i] = null;
                    }
                }
            }

            if (SnpatorObj != null)
            {
                SnpatorObj.ResetState();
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
        }

        /// <summary>
        /// Recreates the gizmo and clears hasSurface so the next click selects again; the move
        /// dialog is closed but the feature class stays open.
        /// </summary>
        public void MoveObjClear()
        {
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new G3DEditMoveTool(control);
                hasInit = false;
                hasSurface = false;
            }
            if (MoveParamDlg != null)
            {
                MoveParamDlg.Dispose();
                MoveParamDlg = null;
            }
        }

        /// <summary>
        /// A left double-click, when no gizmo handle is under the cursor, clears the selection and
        /// passes the event to pickTool.OnMouseUp, which raises Picked. A right double-click resets
        /// the tool state.
        /// </summary>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CatchAxis != 0)
                {
                    return 1;
                }
                hasSurface = false;
                if (hasSurface == false)
                {
                    pickTool.OnMouseUp(sender, e);
                    return 1;
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                ReSetState();
            }
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// On a left press it triggers point insertion while F7 is held, takes the snapped point
        /// when one is caught, and in modes 0 and 2 starts a drag if the gizmo reports a handle. A
        /// right press in weld mode, with a selected surface and a caught point, moves the vertex
        /// onto the snapped vertex.
        /// </summary>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                lbtnDown = true; //左健按下
                #region 添加点

                if (AddPnt)
                {
                    if (pickTool != null)
                    {
                        return pickTool.OnMouseUp(sender, e);
                    }
                }
                #endregion

                if (hasCatch == true && MoveType == -1)   // 如果捕捉到
                {

                    if (SnpatorObj != null)
                    {
                        // May raise SnapClickEvent, which can load a new surface or vertex before
                        // the code below runs.
                        moveingCatchDot = SnpatorObj.OnMouseDown(sender, e);      // 获得当前捕捉点，开始为原始点
                    }


                }

                if (hasSurface == false)
                {
                    return base.OnMouseDown(sender, e);
                }


                // 面上只需要底层处理就可以了


                if (movePntObj != null && editOperType != 1)
                {


                    MoveType = movePntObj.onMouseDown(sender, e);
                    if (MoveType != -1)
                    {
                        // During a drag the input tool and snapping are off so the mouse only
                        // moves the gizmo; OnMouseUp turns both back on.
                        control.EnableInputTool(false);
                        Snap3DConfig.IsSnap = false;
                        SnpatorObj.ResetState();
                    }
                }
            }

            if (e.Button == MouseButtons.Right)
            {
                if (editOperType == 1 && hasSurface == true && hasCatch == true)
                {
                    // Makes the SnapClickEvent raised by this call take its weld path and fill
                    // moveingCatchDot.
                    rbtndown = true;
                    SnpatorObj.OnMouseDown(sender, e);
                    rbtndown = false;
                    // moveingCatchDot holds stored layer coordinates, so it is scaled for the
                    // gizmo here and Update divides it back.
                    nowDot = moveingCatchDot.Clone();
                    nowDot.X *= scale.X;
                    nowDot.Y *= scale.Y;
                    nowDot.Z *= scale.Z;
                    if (movePntObj != null)
                    {
                        movePntObj.onMoveToPosition(nowDot);
                    }
                    Update();
                }
            }
            return base.OnMouseDown(sender, e);
        }

        /// <summary>
        /// Ends any drag: tells the gizmo, clears the button flags and MoveType, and turns snapping
        /// and the input tool back on; a right release also removes labels.
        /// </summary>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Snap3DConfig.IsSnap = true;
            if (movePntObj != null)
            {
                movePntObj.onMouseUp(sender, e);
            }

            lbtnDown = false;
            rbtndown = false;
            MoveType = -1;
            if (e.Button == MouseButtons.Right)
            {
                if (label3DMgr != null)
                {
                    label3DMgr.RemoveLabelAll();
                }
            }
            control.EnableInputTool(true);
            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// Clears labels and the cursor on each move. While F7 is held it only shows the insert
        /// cursor. In modes 0 and 2 it queries the gizmo, labels the axis or plane under the
        /// cursor, and during a drag moves nowDot and rewrites the surface. With no drag it lets
        /// the snap tool hover, passing the edited model id, or 0 in weld mode.
        /// </summary>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            control.Cursor = Cursors.Default;
            if (label3DMgr != null)
            {
                label3DMgr.RemoveLabelAll();
            }


            if (AddPnt && movePntObj != null)
            {
                if (movePntObj.MoveCatched(sender, e, 1))
                {
                    control.Cursor = G3DCursors.AddDot;
                }
                return base.OnMouseMove(sender, e);
            }

            if (SnpatorObj == null)
            {
                return 0;
            }


            int index = 0;


            if (movePntObj == null && hasInit == false)
            {
                return 0;
            }

            if (editOperType != 1 && hasSurface == true)
            {
                Dot3D drawDot = new Dot3D(nowDot.X, nowDot.Y, nowDot.Z);
                Dot3D axis = new Dot3D(0, 0, 0);
                // drawDot returns the gizmo's position for this mouse position; the result is the
                // handle hit code.
                index = movePntObj.onMouseMove(sender, e, ref drawDot, ref axis);

                    CatchAxis = index;
                    if (index <= -1)
                    {
                        control.Cursor = G3DCursors.CanMove;
                        #region 添加方向文字
                        switch (index)
                        {
                            case -1:
                                label3DMgr.AddLabelText("X 方向", drawDot, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                                break;
                            case -2:
                                label3DMgr.AddLabelText("Y 方向", drawDot, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                                break;
                            case -3:
                                label3DMgr.AddLabelText("Z 方向", drawDot, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                                break;
                            case -4:
                                label3DMgr.AddLabelText("XOY 方向", drawDot, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                                break;
                            case -5:
                                label3DMgr.AddLabelText("XOZ 方向", drawDot, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                                break;
                            case -6:
                                label3DMgr.AddLabelText("YOZ 方向", drawDot, "宋体", 20, colValue, true, 1e+20, 1e-20, ElevationType.BaseScene);
                                break;
                            default:
                                break;
                        }
                        #endregion
                    }
                    else
                    {
                        label3DMgr.RemoveLabelAll();
                    }
                    if (lbtnDown && MoveType != -1)
                    {
                        // nowDot takes the gizmo position in display coordinates; Update2 divides
                        // it by scale.
                        nowDot = drawDot.Clone();
                        if (xyzStatic != null)
                        {
                            string str = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                            App.PluginContainer.SetStaticCaption(xyzStatic, str);
                        }
                        Update2(editOperType == 2);
                    }
            }


            // No hover snapping while the gizmo is in a move.
            if (movePntObj.GetMoveType() >= 0 && hasSurface)
            {
                return 1;
            }


            if (!lbtnDown && hasSurface)
            {
                uint editID = 0;
                if (editModeinfo != null && editOperType != 1)
                {
                    editID = editModeinfo.ModelID;
                }
                if (SnpatorObj.OnMouseMove(sender, e, (int)editID) >= 1)
                {
                    hasCatch = true;
                    control.Cursor = G3DCursors.CatchedDot;
                }
                else
                {
                    hasCatch = false;
                }
            }

            return 0;
        }

        /// <summary>
        /// F7 drops the gizmo and turns on point insertion until the next key release.
        /// </summary>
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                MoveObjClear();
                AddPnt = true;
            }
            return base.OnKeyDown(sender, e);
        }

        /// <summary>
        /// Escape leaves the tool, Tab drops the selection, T toggles shared-vertex handling, L
        /// toggles the boundary lock, E opens the coordinate dialog in move and smoothing mode, and R opens the
        /// smoothing parameters in smoothing mode.
        /// </summary>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any key release, including F7's, ends point insertion.
            AddPnt = false;

            if (e.KeyCode == Keys.Escape)
            {
                // Deactivates this tool on the control.
                control.SetActiveTool(null);
                return 0;
            }
            if (e.KeyCode == Keys.Tab)
            {
                ReSetState();
                return 0;
            }
            if (e.KeyCode == Keys.T)
            {
                // When turned on, the neighbour set is rebuilt for the current nowDot and a new
                // undo step includes those faces.
                DealTop = !DealTop;
                if (DealTop)
                {
                    InitTop();
                }
                if (editModeinfo != null)
                {
                    HistorySingle.Start("面编辑");
                    if (relationFaceIDs != null)
                    {
                        foreach (int index in relationFaceIDs)
                        {
                            HistorySingle.AppendOperData(editSfcls, index, OperationType.UpdateFeature);
                        }
                    }
                    HistorySingle.AppendOperData(editSfcls, editModeinfo.ModelID, OperationType.UpdateFeature);
                    HistorySingle.End();
                }
            }


            if (e.KeyCode == Keys.L)
            {
                // The snap type is replaced, not merged with the parameter form's choice: locked
                // keeps only 0x10000 (the CatchSurface bit), unlocked adds 0x8000 (the
                // CatchBoundary bit).
                lockBoundary = !lockBoundary;
                if (lockBoundary)
                {
                    catchType = 0;

                    catchType += 0x10000;

                    SnpatorObj.SetSnapType((uint)catchType);
                }
                else
                {
                    catchType = 0;

                    catchType += 0x10000;
                    catchType += 0x8000;

                    SnpatorObj.SetSnapType((uint)catchType);
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.ShiftKey)
            {
                if (SnpatorObj != null)
                {
                    SnpatorObj.ResetState();
                }
            }

            // Opens the coordinate dialog at the control's top-left screen corner, owned by the
            // main window, and fills it with nowDot in display coordinates; a zero point is used
            // if nothing was selected.
            if (e.KeyCode == Keys.E && editOperType != 1)
            {
                if (MoveParamDlg == null)
                {
                    if (nowDot == null)
                    {
                        nowDot = new Dot3D(0, 0, 0);
                    }
                    MoveParamDlg = new MoveParam(nowDot.X, nowDot.Y, nowDot.Z);
                    MoveParamDlg.OnOk += dlg_OnOk;
                    MoveParamDlg.OnCancel += dlg_OnCancel;
                    MoveParamDlg.FormClosed += MoveParamDlg_FormClosed;
                    Form f = control.ParentForm;
                    if (f != null)
                    {
                        int yLen = f.Height;
                        Size size = control.Size;
                        MoveParamDlg.StartPosition = FormStartPosition.Manual;
                        Point location = control.PointToScreen(new Point(0, 0));
                        MoveParamDlg.Location = new Point(location.X, location.Y);
                    }
                   
                }
                MoveParamDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);

                if (!MoveParamDlg.Visible)
                {
                    MoveParamDlg.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
                }
            }

            // The smoothing dialog is created once and shared; its current values are read back at
            // once and the falloff set is rebuilt.
            if (e.KeyCode == Keys.R && editOperType == 2)
            {
                if (editDlg == null)
                {
                    editDlg = new EditParam(control, nowDot, circleR, interType);
                    Form f = control.ParentForm;
                    if (f != null)
                    {
                        int yLen = f.Height;
                        Size size = control.Size;
                        editDlg.StartPosition = FormStartPosition.Manual;
                        Point location = control.PointToScreen(new Point(0, 0));
                        editDlg.Location = new Point(location.X, location.Y);
                    }
                    editDlg.OnOK += editDlg_OnOK;
                    editDlg.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
                    editDlg.FormClosed += editDlg_FormClosed;
                    editDlg.SetCenter(nowDot);
                }
                interType = editDlg.modeType;
                affectesp = editDlg.affectEsp;
                circleR = editDlg.R;
                CalcChangeData();
            }
            // Refreshes the caption without reloading the smoothing parameters, so values set with
            // R survive the key release.
            InitOper(false);
            return base.OnKeyUp(sender, e);

        }

        void MoveParamDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MoveParamDlg != null)
            {
                MoveParamDlg.Dispose();
                MoveParamDlg = null;
            }
        }

        void dlg_OnCancel()
        {
            if (MoveParamDlg != null)
            {
                MoveParamDlg.Dispose();
                MoveParamDlg = null;
            }

        }
        /// <summary>
        /// Each axis is set to the dialog value or offset by it, in display coordinates: nowDot.X
        /// 100 and X 5 give 5 with isXPos and 105 without. The gizmo, the surface and the dialog
        /// are then updated, and onMouseUp ends the gizmo's move state.
        /// </summary>
        void dlg_OnOk()
        {
            if (MoveParamDlg.isXPos)
            {
                nowDot.X = MoveParamDlg.X;
            }
            else
            {
                nowDot.X += MoveParamDlg.X;
            }
            if (MoveParamDlg.isYPos)
            {
                nowDot.Y = MoveParamDlg.Y;
            }
            else
            {
                nowDot.Y += MoveParamDlg.Y;
            }
            if (MoveParamDlg.isZPos)
            {
                nowDot.Z = MoveParamDlg.Z;
            }
            else
            {
                nowDot.Z += MoveParamDlg.Z;
            }
            movePntObj.onMoveToPosition(nowDot);

            MoveParamDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);

            Update2(editOperType==2);
            if (movePntObj != null)
            {
                movePntObj.onMouseUp(null, null);
            }
        }
        /// <summary>
        /// Disposes the shared smoothing dialog so the next R key creates a new one.
        /// </summary>
        void editDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            editDlg.Dispose();
            editDlg = null;
        }

        /// <summary>
        /// Takes the new falloff mode, radius and the dialog's other value, then rebuilds the
        /// vertices within the radius around origDot.
        /// </summary>
        void editDlg_OnOK()
        {
            interType = editDlg.modeType;
            affectesp = editDlg.affectEsp;
            circleR = editDlg.R;
            CalcChangeData();
        }
        #endregion
    }
    #endregion
}
