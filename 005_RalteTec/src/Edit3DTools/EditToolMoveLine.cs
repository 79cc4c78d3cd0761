/*
 * Lets the user pick a line feature in a 3D scene and drag it with a G3DEditMoveTool gizmo along
 * an axis or plane. In move mode (0) the stored line is rewritten in place. In copy mode (1) a
 * copy is appended and only the copy follows the gizmo. The constructor wires up picking, history
 * and layer-tree events, and pickTool_Picked then loads the hit line's points into lineDots,
 * records history and hides the edited features through custom display. OnMouseDown takes the
 * gizmo's move type, OnMouseMove offsets lineDots by the gizmo delta and writes it back through
 * UpdateLine, and OnKeyUp toggles endpoint linking (T) or opens a coordinate dialog (E).
 * ReSetState drops the selection and recreates the gizmo; it runs on re-picking the same model,
 * right double-click, Tab, layer deletion and workspace open/close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoDataBase;
using System.Drawing;
using RalteTec.PlugUtility;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.G3DMappingBase;
using static RalteTec.G3DMappingBase.EventContents;
using RalteTec.Geologic.Map;
using static RalteTec.G3DMappingBase.XtraEditTreeControl;
using RalteTec.Edit3D.History;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 模型线移动工具类
    /// </summary>
    public class EditToolMoveLine : BasTool
    {
        /// <summary>
        /// Becomes true after the first InitPos on the gizmo. While it is false, OnMouseMove does
        /// nothing, and OnMouseUp, SetVisible and the T key skip re-hiding features. It is cleared
        /// each time the gizmo is recreated, so the next pick calls InitPos again.
        /// </summary>
        private bool hasInit = false;	//标识控件是否已初始化
        private SceneControl control;	//SceneControl控件
        /// <summary>
        /// World position of the gizmo: the scaled pick point, then updated on each drag step and
        /// by the dialog's OK handler.
        /// </summary>
        private Dot3D nowDot;			//记录当前捕捉点
        private bool hasLine;			//是否已捕捉到线
        private G3DEditMoveTool movePntObj; //空间移动操作类
        /// <summary>
        /// Value returned by movePntObj.onMouseDown; -1 means no axis was grabbed, and 0 to 5
        /// select the delta components used in OnMouseMove.
        /// </summary>
        private int MoveType = -1;			//移动方向,有六种,X/Y/Z/XOY/YOZ/XOZ
        IApplication App;					//App
        private PickTool pickTool;			//拾取工具
        /// <summary>
        /// Chooses between rewriting the picked line (0) and appending and moving a copy (1); set
        /// once in the constructor.
        /// </summary>
        private int editOperType = 0;		//编辑操作类型,0:表示移动;1:表示复制
        /// <summary>
        /// Layer index, model ID and entity of the last picked line. Picking the same triple again
        /// resets the tool instead of restarting the edit. Reset code zeroes the fields rather than
        /// nulling the object.
        /// </summary>
        private ModelInfo LastmdInfo = null;//上一个操作模型
        /// <summary>
        /// Set on any button press, not only the left one, and cleared on every button release.
        /// </summary>
        private bool lbtnDown = false;		//鼠标左键是否按下
        private List<uint> entIndex;		//记录对象ID
        /// <summary>
        /// Scale of the picked model layer, multiplied into the local pick position; starts as
        /// (1,1,2) is not used, it starts as (1,1,1).
        /// </summary>
        private Dot3D scale = null;			//模型缩放
        private SurfaceInfo info = null;	//表面样式
        private GeomType editType = GeomType.GeomUnknow;	//要素类型
        /// <summary>
        /// IDs of lines whose endpoint touches the first point of the edited line; UpdateLine moves
        /// those endpoints to lineDots[0].
        /// </summary>
        private List<long> resID0 = null;	//顶部/头部接合信息
        /// <summary>
        /// Paired by index with resID0: 0 means the linked line's own start point touches, any
        /// other value means its end point.
        /// </summary>
        private List<int> poss0 = null;		//顶部/尾部接合信息
        private List<long> resID1 = null;	//底部/头部接合信息
        /// <summary>
        /// Paired by index with resID1, whose lines follow the last point of the edited line.
        /// </summary>
        private List<int> poss1 = null;		//底部/尾部接合信息
        private IStatic xyzStatic = null;	//坐标状态栏
        private IStatic operateStatic = null;//操作状态栏
        private uint colValue = 0;			//标签显示颜色
        /// <summary>
        /// Starts false and is flipped by the T key in move mode only; when false the four linkage
        /// lists stay empty or cleared, so UpdateLine moves no neighbours.
        /// </summary>
        private bool DealTop = false;		//是否处理端点联动
        private MouseEventHandler dbMouseHand = null; //鼠标双击事件
        /// <summary>
        /// Hit position from the pick result, in the layer's local coordinates before scaling.
        /// </summary>
        private Dot3D moveingCatchDot;		//移动线时捕捉到的屏幕点
        private SFeatureCls editSfcls;		//编辑要素类
        private G3DLayer editLayer = null;  //当前编辑图层
        private Scene editScene = null;		//当前场景对象
        /// <summary>
        /// Feature IDs passed to StartCustomDisplay with HIDE: the edited line and its linked lines
        /// in move mode, or the appended copy in copy mode.
        /// </summary>
        private List<uint> oids = null;		//要素ID,用于动态显示
        private ModelInfo mdinfo;			//模型信息
        private GeoVarLine varLine = null;	//空间线
        /// <summary>
        /// Working copy of the edited line's points. MoveLine replaces it on each step, and
        /// UpdateLine writes it back to the feature class.
        /// </summary>
        private Dots3D lineDots;			//空间点集合
        private ICommandUnvisiableHandle TreeHand = null;		//设置图层不可见事件
        private ICommandVisiableHandle TreeHandVisible = null;	//设置图层可见事件
        private IDeleteLayerHandle TreeDelHand = null;			//删除图层事件
        private GMPOpenedHandle GMPOpen = null;					//工作空间打开事件
        private GMPClosedHandle GMPClose = null;				//工作空间关闭事件
        /// <summary>
        /// Path of the helper line class under the current database URL, built once in the
        /// constructor.
        /// </summary>
        private string lineStr;	//辅助线路径
        private SFeatureCls sfcls; //辅助线要素类
        private Geo_MapGlobeInfo mapGlobeinfo; //三维工作空间对象
        /// <summary>
        /// Set only when CopyObj gets an ID of 1 or more back from Append; copy-mode updates in
        /// UpdateLine write to addOid only while it is true.
        /// </summary>
        private bool hasAppendLine;		//是否已添加辅助线
        /// <summary>
        /// ID returned by Append for the copied line; copy-mode updates and custom display target
        /// this ID.
        /// </summary>
        private int addOid;				//移动线添加的要素对象ID
        private List<ModelInfo> selInfos = new List<ModelInfo>();	//选择对象列表
        /// <summary>
        /// Snapshot of the points taken at pick time and refreshed after each committed move. In
        /// copy mode it is copied back into lineDots by InitOper and by a right double-click.
        /// </summary>
        private Dots3D beforeCopyDots;	//移动前点数据
        private LineSfclsTop top;		//要素端点连接对象
        /// <summary>
        /// Last value from movePntObj.onMouseMove; while it is non-zero, a left double-click
        /// returns early instead of being passed to the pick tool.
        /// </summary>
        private int CatchAxis = 0;		//捕捉轴向
        private Label3DManager label3DMgr;	//标签管理类
        /// <summary>
        /// Created lazily by the E key and disposed and nulled on cancel or on form close, so the
        /// next E builds a new one.
        /// </summary>
        private MoveParam moveDlg = null;	//空间参数设置对话框
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="app">IApplication对象</param>
        /// <param name="oper">移动线类型,0:移动;1:复制</param>
        public EditToolMoveLine(IApplication app, int oper)
        {
            App = app;
            // Without an application nothing else is set up, and the tool keeps its default field
            // values.
            if (null == App) return;
            App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);//坐标状态栏
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);//操作状态栏
            control = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);//获取scenecontrol控件
            if (null == control)
            {
                // Returning here leaves every event unsubscribed and the pick tool uncreated.
                return;
            }
            App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);//App关闭事件
            // The delegate is kept in a field so Stop can unsubscribe the same instance.
            dbMouseHand = control_MouseDoubleClick;
            control.MouseDoubleClick += dbMouseHand;//控件双击事件
            pickTool = new PickTool(control);	//拾取工具
            pickTool.Picked += new PickTool.PickHandler(pickTool_Picked);//拾取事件
            // The value 16 is passed straight to the pick tool as its pick tolerance.
            pickTool.SetPickTolerance(16);//设置容差
            moveingCatchDot = new Dot3D();//初始化移动线时捕捉到的屏幕点
            entIndex = new List<uint>();//初始化对象ID
            movePntObj = new G3DEditMoveTool(control); //初始化空间移动类
            hasLine = false;			//初始化捕捉标识
            // Makes this tool receive the control's mouse and key callbacks (OnMouseMove,
            // OnMouseDown and so on).
            control.SetActiveTool(this);//设置当前为活动工具
            editType = GeomType.GeomUnknow;	//初始化要素类型
            // Identity scale until a pick reads the real layer scale.
            scale = new Dot3D(1, 1, 1);		//初始化缩放
            info = new SurfaceInfo();				//初始化显示样式
            info.FillColor = 3;						//初始化显示填充色
            info.TransparentColor = 0;				//初始化显示透明度
            control.Cursor = Cursors.Default;		//设置鼠标为默认
            label3DMgr = new Label3DManager();		//初始化标签类
            label3DMgr.SetActiveView(control);		//绑定控件
            // Opaque green (alpha 255, green 255), stored as a packed ARGB uint for the label
            // calls.
            Color col = Color.FromArgb(255, 0, 255, 0);//设置显示颜色
            colValue = (uint)col.ToArgb();				//初始化显示颜色

            // Starts the pick tool before the database work below.
            this.Start();	//开启工具
            mapGlobeinfo = new Geo_MapGlobeInfo();	//初始化地理图集对象
            GeoMappingCfg filemapGlobeinfo = new GeoMappingCfg();	//获取地理图集路径
            filemapGlobeinfo.GetGMGC(ref mapGlobeinfo);
            // The helper line class sits under the current database URL taken from the workspace
            // configuration.
            lineStr = mapGlobeinfo.szCurGDBURL + @"/sfcls/复制辅助线";	//初始化辅助线路径
            sfcls = new SFeatureCls();	//初始化要素类对象
            bool bopen = sfcls.Open(lineStr);//打开辅助线图层
            // When the class cannot be opened, it is created as a line class at the same path.
            if (!bopen)//创建辅助线图层
            {
                sfcls.Create(lineStr, GeomType.GeomLine);
            }
            addOid = 0;		//初始化
            // editOperType must be set before InitOper, which chooses its status text and its
            // point restore by this value.
            editOperType = oper;	//初始化操作类型
            InitOper();		//显示操作状态栏
            control.Cursor = Cursors.Default;	//设置鼠标为默认

            // History must be initialized on the control before handlers are attached or records
            // are started by picks.
            RalteTec.Edit3D.History.HistorySingle.Initialize(control);//初始化工具栏工具
            RalteTec.Edit3D.History.HistorySingle.AfterRedoUndoEvent += new RalteTec.GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);//上一步/下一步事件
            // Handlers are kept in fields so Stop can detach exactly these instances and null them
            // to avoid detaching twice.
            TreeHand = XtraEditTreeControl_ICommandUnvisiableEvent;
            XtraEditTreeControl.ICommandUnvisiableEvent += TreeHand;//图层不可见事件
            TreeHandVisible = XtraEditTreeControl_ICommandVisiableEvent;
            XtraEditTreeControl.ICommandVisiableEvent += TreeHandVisible;//图层可见事件
            TreeDelHand = new IDeleteLayerHandle(XtraEditTreeControl_IDeleteLayerEvent);
            XtraEditTreeControl.IDeleteLayerEvent += TreeDelHand;   //删除图层事件
            GMPOpen = new GMPOpenedHandle(EventContents_GMPOpenedEvent);
            EventContents.GMPOpenedEvent += GMPOpen;//工作空间打开事件
            GMPClose = new GMPClosedHandle(EventContents_GMPClosedEvent);
            EventContents.GMPClosedEvent += GMPClose;//工作空间关闭事件
        }
        /// <summary>
        /// 地理图集关闭
        /// </summary>
        /// <param name="obj"></param>
        private void EventContents_GMPClosedEvent(object obj)
        {
            // Closing the workspace drops the current selection and gizmo state.
            ReSetState();
        }
        /// <summary>
        /// 地理图集打开
        /// </summary>
        /// <param name="obj"></param>
        private void EventContents_GMPOpenedEvent(object obj)
        {
            // Opening a workspace also resets, so no selection carries over from the previous one.
            ReSetState();
        }
        /// <summary>
        /// 目录树删除图层事件
        /// </summary>
        /// <param name="url">路径</param>
        private void XtraEditTreeControl_IDeleteLayerEvent(string url)
        {
            // Ignored until a line has been picked and its feature class is held.
            if (null == url) return;
            if (null == editSfcls)	//编辑要素类为空
            {
                return;
            }
            // Both URLs are lowercased and every "/fds/" becomes "/ds/", so the two path spellings
            // of one class compare equal; for example "G/FDS/a" and "g/ds/a" both end up as
            // "g/ds/a".
            string str0 = editSfcls.URL.ToLower();	//获取要素类路径
            //与数据库目录结构有关,有fds和ds
            if (str0.Contains("/fds/"))	//数据在数据集中的情况
            {
                str0 = str0.Replace("/fds/", "/ds/");	//统一格式
            }
            string str1 = url.ToLower();	//转为小写
            if (str1.Contains("/fds/"))
            {
                str1 = str1.Replace("/fds/", "/ds/");	//统一格式
            }
            // A match means the layer being edited was deleted, so the selection is dropped.
            if (String.Compare(str0, str1, true) == 0)	//比较
            {
                ReSetState();	//重置
            }
        }
        /// <summary>
        /// 设置图层可见事件
        /// </summary>
        /// <param name="layers">图层集合</param>
        void XtraEditTreeControl_ICommandVisiableEvent(List<GMLayer> layers)
        {
            // Ignored when no line has been picked.
            if (null == layers) return;
            if (editSfcls == null)
            {
                return;
            }
            string str0 = editSfcls.URL.ToLower();	//要素类路径
            // The first layer whose normalized URL matches the edited class turns editing display
            // back on, and the loop stops there.
            for (int i = 0; i < layers.Count; i++)
            {
                if (null == layers[i]) continue;
                if (null == layers[i].m_layerURL) continue;
                //与数据库目录结构有关,有fds和ds
                if (str0.Contains("/fds/"))
                {
                    // Replacing after the first pass changes nothing more, so normalizing str0
                    // inside the loop is harmless.
                    str0 = str0.Replace("/fds/", "/ds/");
                }
                string str1 = layers[i].m_layerURL.ToLower();
                if (str1.Contains("/fds/"))
                {
                    str1 = str1.Replace("/fds/", "/ds/");
                }
                if (String.Compare(str0, str1, true) == 0)
                {
                    // Shows the gizmo again and re-applies the hide list, if a pick has
                    // initialized the gizmo.
                    SetVisible(true);	//设置可见
                    break;
                }
            }
        }
        /// <summary>
        /// 设置图层不可见事件
        /// </summary>
        /// <param name="layers"></param>
        void XtraEditTreeControl_ICommandUnvisiableEvent(List<GMLayer> layers)
        {
            // Same URL matching as the visible handler, applied when the tree hides layers.
            if (null == layers) return;
            if (editSfcls == null)
            {
                return;
            }
            string str0 = editSfcls.URL.ToLower();
            for (int i = 0; i < layers.Count; i++)
            {
                if (null == layers[i]) continue;
                if (null == layers[i].m_layerURL) continue;
                //与数据库目录结构有关,有fds和ds
                if (str0.Contains("/fds/"))
                {
                    str0 = str0.Replace("/fds/", "/ds/");
                }
                string str1 = layers[i].m_layerURL.ToLower();
                if (str1.Contains("/fds/"))
                {
                    str1 = str1.Replace("/fds/", "/ds/");
                }
                if (String.Compare(str0, str1, true) == 0)
                {
                    // Only hides the gizmo; the custom display set for the edited features is left
                    // in place.
                    SetVisible(false);	//设置不可见
                    break;
                }
            }
        }
        /// <summary>
        /// 操作类型初始化
        /// </summary>
        private void InitOper()
        {
            // Move mode only updates the status caption.
            if (editOperType == 0)	//移动线类型
            {
                if (null != operateStatic)	//操作状态栏不为空
                {
                    string str = "移动线，E/e键调用设置框";
                    if (DealTop)
                    {
                        str += "，处理端点联动功能开启(T/t键开启或关闭)";
                    }
                    else
                    {
                        str += "，处理端点联动功能关闭(T/t键开启或关闭)";
                    }
                    str = "移动线";
                    App.PluginContainer.SetStaticCaption(operateStatic, str);//设置状态栏显示
                }
            }
            // In copy mode the working points are put back to the beforeCopyDots snapshot. Because
            // OnKeyUp ends by calling this method, that restore also runs on key releases while a
            // line is held.
            if (editOperType == 1)	//复制线类型
            {
                if (null != beforeCopyDots)
                {
                    lineDots = beforeCopyDots.Clone();	//还原最初状态的点集合
                }
                if (null != operateStatic)
                {
                    string str = "复制线，E/e键调用设置框";
                    str = "复制线";
                    App.PluginContainer.SetStaticCaption(operateStatic, str);
                }
            }
        }
        /// <summary>
        /// 编辑模式下一步/上一步操作事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HistorySingle_AfterRedoUndoEvent(object sender, RalteTec.GeoMap.HistoryEventArgs e)
        {
            // After undo or redo the gizmo is recreated, and hasInit and hasLine are cleared.
            // Dragging then stops until the next pick, which initializes the new gizmo.
            if (null != movePntObj)	//清空对象
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new G3DEditMoveTool(control);
                hasInit = false;
                hasLine = false;
            }
            // Zeroing the last model lets the same line be picked again without hitting the
            // toggle-off reset in pickTool_Picked.
            if (null != LastmdInfo)		//清空对象
            {
                LastmdInfo.LayerIndex = 0;
                LastmdInfo.ModelID = 0;
                LastmdInfo.SddEntity = 0;
            }
        }
        #endregion
        #region 事件

        void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            // Stop detaches all event handlers and releases the gizmo and feature class before the
            // application closes.
            Stop();
        }
        /// <summary>
        /// 拾取事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Failed picks, a missing gizmo and empty selections are all ignored.
            if (!e.IsSuccess)	//拾取不成功
            {
                return;
            }
            if (null == movePntObj)	//移动线操作类为空
            {
                return;
            }
            if (e.Sel3DSet.Num < 1)
            {
                return;
            }
            ModelLayer md = null;
            bool getlayer = false;
            // Hits are scanned in order, and the first one whose scene and layer resolve and whose
            // layer is a line layer is taken. mdinfo is overwritten on every pass, so getlayer is
            // what tells whether a usable hit was found.
            for (int i = 0; i < e.Sel3DSet.Num; i++)
            {
                mdinfo = new ModelInfo();					//初始化模型信息
                mdinfo.LayerIndex = e.Sel3DSet[i].Info.LayerIndex;
                mdinfo.ModelID = e.Sel3DSet[i].Info.ModelID;
                mdinfo.SddEntity = e.Sel3DSet[i].Info.SddEntity;
                editScene = control.GetScene(mdinfo.SddEntity);	//获取场景
                if (editScene == null)
                {
                    continue;
                }
                editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);//按照索引获取场景中图层
                if (null == editLayer)
                {
                    continue;
                }
                if (editLayer.GeometryType != GeomType.GeomLine)	//判断是否为线要素类
                {
                    continue;
                }
                GMLayer gmlayer = GMRunTime.GetGMLayerByURL(App, editLayer.URL);	//获取图层树图层
                // A line layer that is not a ModelLayer gives null here and ends the pick at the
                // check below.
                md = editLayer as ModelLayer;			//获取模型图层
                moveingCatchDot = e.Sel3DSet[i].LocalPos.Clone();//获取捕捉到的点
                getlayer = true;
                break;
            }
            if (!getlayer || null == editLayer || null == md || null == editScene || null == mdinfo)
            {
                return;
            }
            // Picking the model that is already being edited acts as a toggle and clears the
            // selection.
            if (null != LastmdInfo)
            {
                if (LastmdInfo.LayerIndex == mdinfo.LayerIndex && LastmdInfo.ModelID == mdinfo.ModelID && LastmdInfo.SddEntity == mdinfo.SddEntity)	//若为同一模型对象,重置
                {
                    ReSetState();
                    return;
                }
            }
            // Read before the feature class is opened, so a later failure still leaves scale
            // updated.
            scale = md.GetScale();//获取模型缩放比例
            // The previous class is closed and released only when it is still open.
            if (editSfcls != null)
            {
                if (editSfcls.HasOpen())	//若要素类已打开,则关闭释放
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }
            editSfcls = new SFeatureCls();	//初始化要素类对象
            bool bopen = editSfcls.Open(editLayer.URL);//打开编辑图层要素类
            // On failure editSfcls keeps the unopened object and LastmdInfo is unchanged.
            if (!bopen)	//若打开失败,返回
            {
                return;
            }
            editType = editSfcls.GeomType;	//获取要素类类型
            // Second check, on the class itself rather than on the scene layer; a fixed text label
            // is shown at the hit point and the class is released.
            if (editType != GeomType.GeomLine)	//若不为线要素类
            {
                label3DMgr.RemoveLabelAll();	//移除标签
                label3DMgr.AddLabelText("非法对象", moveingCatchDot, "宋体",
                    20, colValue,
                    bInScreenTran: true, fMaxScreenDis: 1e20,
                    fMinScreenDis: 1e-20, elevationType: ElevationType.AbsoluteToGround, urlImage: "");//添加提示标签
                editSfcls.Close();	//关闭并释放
                editSfcls.Dispose();
                editSfcls = null;
                return;
            }
            // A feature whose geometry is not a GeoVarLine is rejected, and the class is released.
            varLine = editSfcls.GetGeometry(mdinfo.ModelID) as GeoVarLine;	//获取空间多段线对象
            if (null == varLine)	//空间多段线为空
            {
                editSfcls.Close();//关闭并释放
                editSfcls.Dispose();
                editSfcls = null;
                return;
            }

            // The last model is recorded only after the geometry loaded, so a failed pick never
            // triggers the same-model reset.
            LastmdInfo = new ModelInfo();				//记录操作模型信息
            LastmdInfo.LayerIndex = mdinfo.LayerIndex;
            LastmdInfo.ModelID = mdinfo.ModelID;
            LastmdInfo.SddEntity = mdinfo.SddEntity;
            lineDots = varLine.Get3Dots();					//获取原始点集合
            // The snapshot is taken before any movement, which is what copy mode and right
            // double-click restore to.
            beforeCopyDots = lineDots.Clone();				//记录操作前点集合
            nowDot = moveingCatchDot.Clone();				//获取捕捉到的点
            if (null == movePntObj)	//移动线操作类为空
            {
                editSfcls.Close();//关闭并释放
                editSfcls.Dispose();
                editSfcls = null;
                return;
            }
            // The pick position is local to the layer, so each component is multiplied by the
            // layer scale; local (10, 20, 5) with scale (1, 1, 2) gives world (10, 20, 10).
            nowDot.X *= scale.X;	//转换为绝对坐标
            nowDot.Y *= scale.Y;
            nowDot.Z *= scale.Z;
            // The first pick places the gizmo with InitPos. Later picks move the existing gizmo,
            // because hasInit stays true until a reset.
            if (!hasInit)			//控件尚未初始化
            {
                movePntObj.InitPos(nowDot);	//初始化空间移动类
                hasInit = true;
            }
            else
            {
                movePntObj.onMoveToPosition(nowDot);	//将操作对象移动到指定世界坐标
            }
            hasLine = true;			//表示已捕捉到线
            // Lists are recreated empty on every pick, so with DealTop off no neighbour is moved.
            resID0 = new List<long>();
            poss0 = new List<int>();
            resID1 = new List<long>();
            poss1 = new List<int>();
            if (DealTop)			//处理端点联动
            {
                top = new LineSfclsTop(editSfcls, 1);	//初始化链接对象,设置容差为1,若链接距离小于1时认为相连
                // Linkage is read only when the topology object initializes; otherwise the lists
                // stay empty.
                if (top.InitSfcls())	//启动链接
                {
                    top.GetArcID(mdinfo.ModelID, ref resID0, ref poss0, ref resID1, ref poss1);//获取被选中对象的相连对象接合信息
                }
            }
            // Records whether the picked line already appeared among the linked IDs, so it is not
            // added twice.
            bool INSAME = false;		
            oids = new List<uint>();	//相连对象
            if (editOperType == 0)		//移动线类型
            {
                // An update entry is stored for each linked line and for the picked line before
                // anything changes, so undo can restore all of them. IDs present in both lists get
                // two history entries but appear once in oids. For example resID0 = {7, 9}, resID1
                // = {9} and picked 7 give entries 7, 9, 9 and oids {7, 9}.
                HistorySingle.Start("移动线");	//添加历史操作--移动线
                foreach (var v in resID0)
                {
                    HistorySingle.AppendOperData(editSfcls, v, RalteTec.GeoMap.OperationType.CMT_UPDATE);
                    if (v == mdinfo.ModelID)//历史操作中包含当前操作对象
                    {
                        INSAME = true;
                    }
                    if (!oids.Contains((uint)v))
                    {
                        oids.Add((uint)v);
                    }
                }
                foreach (var v in resID1)
                {
                    HistorySingle.AppendOperData(editSfcls, v, RalteTec.GeoMap.OperationType.CMT_UPDATE);
                    if (v == mdinfo.ModelID)
                    {
                        INSAME = true;
                    }
                    if (!oids.Contains((uint)v))
                    {
                        oids.Add((uint)v);
                    }
                }
                if (!INSAME)		//相连对象中不含当前对象
                {
                    HistorySingle.AppendOperData(editSfcls, mdinfo.ModelID, RalteTec.GeoMap.OperationType.CMT_UPDATE);
                    oids.Add(mdinfo.ModelID);
                }
                HistorySingle.End();
            }
            else  //若为复制线操作
            {
                // Copy mode appends the copy now, and only that new feature is hidden and moved;
                // the original keeps drawing normally.
                CopyObj();		//复制线操作
                oids.Add((uint)addOid);
            }
            int renderIndex = editLayer.GetLayerRenderIndex();		//获取图层渲染索引
            // Custom display is restarted with the new ID list; a negative render index skips it.
            if (renderIndex >= 0)
            {
                control.StopCustomDisplay();	//停止自定义渲染
                control.StartCustomDisplay(editScene, (uint)renderIndex, oids.ToArray(), CustomDisplayType.HIDE);
            }
            // Status text shows the world position with three decimals, for example "X = 12.500".
            if (null != xyzStatic)	//坐标状态栏
            {
                string str = "当前坐标: X = " + nowDot.X.ToString("0.000")
                    + ", Y = " + nowDot.Y.ToString("0.000")
                    + ", Z = " + nowDot.Z.ToString("0.000");
                App.PluginContainer.SetStaticCaption(xyzStatic, str);
            }
        }
        /// <summary>
        /// 判断起始点和终点是否过于相近，快速移动时会出现，如起始点和终点落在辅助线一条直线上时
        /// </summary>
        /// <param name="dot1"></param>
        /// <param name="dot2"></param>
        /// <param name="esp"></param>
        /// <returns></returns>
        public static bool isSameDot(Dot3D dot1, Dot3D dot2, double esp = 0.001)
        {
            // Two nulls, or one null, count as the same dot.
            if (null == dot1 || null == dot2) return true;
            // Each axis is checked on its own with a strict less-than, so this is a box test, not
            // a distance test. With esp 0.001, (0, 0, 0) and (0.0005, 0, 0) match, but (0.001, 0,
            // 0) does not.
            if (Math.Abs(dot1.X - dot2.X) < esp && Math.Abs(dot1.Y - dot2.Y) < esp && Math.Abs(dot1.Z - dot2.Z) < esp)return true;
            return false;
        }
        /// <summary>
        /// 查找点集合中是否存在指定点
        /// </summary>
        /// <param name="pool"></param>
        /// <param name="dot"></param>
        /// <returns></returns>
        private int FindDot(Dots3D pool, Dot3D dot)
        {
            int ret = -1;
            // Returns the index of the first point within 1 unit on every axis of dot, or -1 when
            // none is close.
            for (int i = 0; i < pool.Count; i++)
            {
                if (isSameDot(pool.GetItem(i), dot,1))
                {
                    return i;
                }
            }
            return ret;
        }
        /// <summary>
        /// 移动线对象
        /// </summary>
        /// <param name="line"></param>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        /// <param name="dz"></param>
        private void MoveLine(ref Dots3D line, double dx = 0, double dy = 0, double dz = 0)
        {
            // Takes ref because the caller's collection is replaced by a new one, not edited in
            // place.
            if (null == line) return;
            Dot3D dd = new Dot3D();
            Dots3D outs = new Dots3D();
            // Each point gets the same offset, so the shape is kept; (0, 0, 0), (1, 0, 0) moved
            // with dx = 2 become (2, 0, 0), (3, 0, 0).
            for (int i = 0; i < line.Count; i++)
            {
                dd = line.GetItem(i);
                dd.X += dx;
                dd.Y += dy;
                dd.Z += dz;
                outs.Append(dd);
            }
            line.Clear();
            line = outs.Clone();
        }
        /// <summary>
        /// 复制线
        /// </summary>
        private void CopyObj()
        {
            int renderIndex = -1;
            // Does nothing unless a line has been fully picked.
            if (null != lineDots && null != editSfcls && null != mdinfo && null != editScene && null != editLayer)	//对象均不为空
            {
                GeoVarLine line = new GeoVarLine(lineDots);	//初始化空间多段线
                // The copy takes the current points and the original feature's attributes and
                // info; the returned ID is kept for later copy-mode updates.
                addOid = (int)editSfcls.Append(line, editSfcls.GetAtt(mdinfo.ModelID), editSfcls.GetInfo(mdinfo.ModelID));	//要素添加,并返回新增id
                if (addOid >= 1)
                {
                    hasAppendLine = true;	//表示辅助线已创建
                }
                renderIndex = editLayer.GetLayerRenderIndex();	//获取图层渲染索引
                // Adds the new feature to the scene at the layer's render index.
                control.UpdateScene(editScene, renderIndex, (uint)addOid, ModelOperType.CMT_ADD);	//更新场景
                // Stored as an add record so undo removes the copy.
                HistorySingle.Start("复制线");	//添加复制操作到历史
                HistorySingle.AppendOperData(editSfcls, addOid, RalteTec.GeoMap.OperationType.CMT_ADD);
                HistorySingle.End();
            }
        }
        /// <summary>
        /// 根据点集合更新线要素类
        /// </summary>
        private void UpdateLine(bool clone = false)
        {
            int renderIndex = -1;
            // Nothing is written unless a line is held with its class, scene, model info and
            // geometry.
            if (null == editSfcls || null == editScene || null == mdinfo || !hasLine || null == varLine) return;//对象不为空
            // Move mode: rewrite the picked feature and, when linking is on, the touching
            // endpoints of its neighbours.
            if (!clone)     //移动线
            {
                int count = lineDots.Count;
                beforeCopyDots.Dispose();
                beforeCopyDots = null;
                // The snapshot follows each write in move mode, so it always holds the last stored
                // shape.
                beforeCopyDots = lineDots.Clone();	//备份点集合
                varLine = new GeoVarLine(lineDots);	//以点集合初始化空间多段线对象
                editSfcls.Update(mdinfo.ModelID, varLine, editSfcls.GetAtt(mdinfo.ModelID), editSfcls.GetInfo(mdinfo.ModelID));	//更新要素类对应空间数据
                // Runs only when DealTop is on and both lists of the pair have the same non-zero
                // length.
                if (DealTop && resID0.Count == poss0.Count && resID0.Count >= 1)	//端点联动-移动端点
                {
                    for (int i = 0; i < resID0.Count; i++)
                    {
                        // The edited line itself can appear among its own linked IDs, for example
                        // when its two ends touch; it was already written above.
                        if (resID0[i] == mdinfo.ModelID)
                        {
                            continue;
                        }
                        GeoVarLine variLine = editSfcls.GetGeometry(resID0[i]) as GeoVarLine;	//根据ID获取空间对象
                        int count0 = variLine.Get3Dots().Count;
                        // Only one vertex of the neighbour changes. Poss 0 replaces its first
                        // point, anything else its last point, with the edited line's first point;
                        // a 5-point neighbour with poss 1 gets index 4 replaced.
                        if (poss0[i] == 0)		//起始
                        {
                            variLine.Update(0, lineDots.GetItem(0));
                        }
                        else		//终止
                        {
                            variLine.Update(count0 - 1, lineDots.GetItem(0));
                        }
                        editSfcls.Update(resID0[i], variLine,
                            editSfcls.GetAtt(resID0[i]), editSfcls.GetInfo(resID0[i]));		//更新操作
                    }
                }
                if (DealTop && resID1.Count == poss1.Count && resID1.Count >= 1)	//同上
                {
                    for (int i = 0; i < resID1.Count; i++)
                    {
                        if (resID1[i] == mdinfo.ModelID)
                        {
                            continue;
                        }
                        GeoVarLine variLine = editSfcls.GetGeometry(resID1[i]) as GeoVarLine;	//获取空间多段线对象
                        int count0 = variLine.Get3Dots().Count;
                        if (poss1[i] == 0)	//起始
                        {
                            // Neighbours in resID1 follow the last point of the edited line (index
                            // count - 1) instead of the first.
                            variLine.Update(0, lineDots.GetItem(count - 1));
                        }
                        else              //终止
                        {
                            variLine.Update(count0 - 1, lineDots.GetItem(count - 1));
                        }
                        editSfcls.Update(resID1[i], variLine,
                            editSfcls.GetAtt(resID1[i]), editSfcls.GetInfo(resID1[i]));	//更新操作
                    }
                }
                renderIndex = editLayer.GetLayerRenderIndex();	//获取图层渲染索引
                // Recomputes layer bounds after the writes; the scene is looked up again by the
                // picked entity.
                control.UpdateScene(control.GetScene(mdinfo.SddEntity), renderIndex, LayerOperType.CMT_RECALUBOUND);//更新场景
            }
            else
            {
                // Copy mode writes only the appended copy, and only while the class is open.
                if (editSfcls.HasOpen())	//要素类是打开的
                {
                    GeoVarLine outer = new GeoVarLine(lineDots);
                    if (hasAppendLine)	//辅助线已添加的情况下
                    {
                        GeoVarLine insert = new GeoVarLine(lineDots);
                        // The copy keeps taking attributes and info from the original feature on
                        // every update.
                        editSfcls.Update(addOid, insert, editSfcls.GetAtt(mdinfo.ModelID), editSfcls.GetInfo(mdinfo.ModelID));	//将添加的辅助线进行更新操作
                    }
                    renderIndex = editLayer.GetLayerRenderIndex();
                    control.UpdateScene(editScene, renderIndex, (uint)addOid, ModelOperType.CMT_CHANGE);//更新场景
                }
            }
        }

        private void SetScale(string url, Dot3D scale0)
        {
            // Works on scene 0 only: finds the first layer whose lowercased URL equals the given
            // one exactly.
            Scene sc = control.GetScene(0);
            int index = -1;
            if (null != sc)
            {
                long clyerCount = sc.LayerCount;
                G3DLayer layer = null;
                string url1 = url.ToLower();
                bool get = false;
                for (long i = 0; i < clyerCount; i++)
                {
                    layer = sc.GetLayer((int)i);
                    if (null == layer) continue;
                    string url0 = layer.URL.ToLower();
                    if (String.Compare(url0, url1) == 0)
                    {
                        get = true;
                        index = layer.GetLayerRenderIndex();
                        break;
                    }
                }
                // When no layer matches, nothing is changed or redrawn; a non-ModelLayer match
                // still gets its bounds recomputed.
                if (get)
                {
                    ModelLayer md = layer as ModelLayer;
                    if (null != md)
                    {
                        md.SetScale(scale0);
                    }
                    control.UpdateScene(sc, index, LayerOperType.CMT_RECALUBOUND);
                }
            }
        }
        void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicks reach the tool through this control subscription.
            OnMouseDbClick(sender, e);
        }

        public override void Start()
        {
            // Picking is enabled before the base tool starts.
            pickTool.Start();
            base.Start();
        }
        /// <summary>
        /// 停止
        /// </summary>
        public override void Stop()
        {
            // Each handler is detached and nulled, so a second Stop skips what is already gone.
            if (null != dbMouseHand)
            {
                control.MouseDoubleClick -= dbMouseHand;
                dbMouseHand = null;
            }
            if (null != TreeHand)
            {
                XtraEditTreeControl.ICommandUnvisiableEvent -= TreeHand;
                TreeHand = null;
            }
            if (null != TreeHandVisible)
            {
                XtraEditTreeControl.ICommandVisiableEvent -= TreeHandVisible;
                TreeHandVisible = null;
            }
            if (null != TreeDelHand)
            {
                XtraEditTreeControl.IDeleteLayerEvent -= TreeDelHand;
                TreeDelHand = null;
            }
            if (null != GMPOpen)
            {
                EventContents.GMPOpenedEvent -= GMPOpen;
                GMPOpen = null;
            }
            if (null != GMPClose)
            {
                EventContents.GMPClosedEvent -= GMPClose;
                GMPClose = null;
            }
            // A new delegate with the same target and method removes the earlier subscription,
            // because delegates compare by target and method.
            RalteTec.Edit3D.History.HistorySingle.AfterRedoUndoEvent -= new RalteTec.GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            App.ApplicationClosingEvent -= new ApplicationClosingHandler(App_ApplicationClosingEvent);
            if (null != control)
            {
                // Restores normal drawing of any hidden features.
                control.StopCustomDisplay();
            }
            control.Cursor = Cursors.Default;
            // After this movePntObj is null, so the mouse and key handlers return early.
            if (null != movePntObj)
            {
                movePntObj.Dispose();
                movePntObj = null;
            }

            // The feature class is released only if still open.
            if (editSfcls != null)
            {
                if (editSfcls.HasOpen())
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }

            // Status captions go back to their idle text.
            if (null != operateStatic)
            {
                string str = "无操作";
                App.PluginContainer.SetStaticCaption(operateStatic, str);
            }
            if (null != xyzStatic)
            {
                string str = "坐标:";
                App.PluginContainer.SetStaticCaption(xyzStatic, str);
            }

            pickTool.Stop();
            base.Stop();
        }

        /// <summary>
        /// 鼠标移动操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Labels are cleared on every move and re-added below only while hovering a handle.
            control.Cursor = Cursors.Default;	//默认鼠标
            if (null != label3DMgr)
            {
                label3DMgr.RemoveLabelAll();	//移除标签
            }
            if (null == movePntObj)
            {
                return 0;
            }
            // Nothing happens until a pick has placed the gizmo.
            if (!hasInit)
            {
                return 0;
            }
            // The gizmo reads and updates temdot and fills deltPos with the movement since the
            // last event.
            Dot3D temdot = new Dot3D(nowDot.X, nowDot.Y, nowDot.Z);//获取世界坐标
            Dot3D deltPos = new Dot3D(0, 0, 0);		//获取偏移量
            int retValue = 0;						//获取捕捉轴向
            // In the code below, 1 or more means a handle is held during a drag. -1 to -6 mean
            // hovering the X, Y, Z, XOY, XOZ or YOZ handle, and 0 means nothing is caught.
            retValue = movePntObj.onMouseMove(sender, e, ref temdot, ref deltPos);

            CatchAxis = retValue;					//记录捕捉轴向
            if (lbtnDown)							//鼠标左键点击
            {
                if (retValue >= 1)					//若捕捉到操作轴
                {
                    control.Cursor = G3DCursors.CanMove;//设置鼠标
                    #region switch
                    // MoveType from the button press decides which delta components apply. With
                    // MoveType 3 and delta (0.5, -0.2, 0.9), the line moves by (0.5, -0.2, 0). Any
                    // other value moves no points, but nowDot and the stored line are still
                    // updated.
                    switch (MoveType)        //按照不同操作类型进行操作
                    {
                        case 0:         //X
                            {
                                MoveLine(ref lineDots, deltPos.X, 0, 0);//移动线要素类
                                break;
                            }
                        case 1:         //Y
                            {
                                MoveLine(ref lineDots, 0, deltPos.Y, 0);
                                break;
                            }
                        case 2:         //Z
                            {
                                MoveLine(ref lineDots, 0, 0, deltPos.Z);
                                break;
                            }
                        case 3:         //XOY
                            {
                                MoveLine(ref lineDots, deltPos.X, deltPos.Y, 0);
                                break;
                            }
                        case 4:         //XOZ
                            {
                                MoveLine(ref lineDots, deltPos.X, 0, deltPos.Z);
                                break;
                            }
                        case 5:         //YOZ
                            {
                                MoveLine(ref lineDots, 0, deltPos.Y, deltPos.Z);
                                break;
                            }
                    }
                    #endregion
                    // nowDot follows the gizmo, so the next delta and the status text start from
                    // here.
                    nowDot = temdot.Clone();	//捕捉到的点
                    movePntObj.onMoveToPosition(nowDot);	//控件相应的移动操作类移动到当前点
                    if (null != xyzStatic)	//坐标状态栏
                    {
                        string str = "当前坐标: X = " + nowDot.X.ToString("0.000")
                            + ", Y = " + nowDot.Y.ToString("0.000")
                            + ", Z = " + nowDot.Z.ToString("0.000");
                        App.PluginContainer.SetStaticCaption(xyzStatic, str);
                    }
                    // Writes on every drag step: the original line and its neighbours in move
                    // mode, the appended copy in copy mode.
                    UpdateLine(editOperType == 1);	//更新要素类
                }
            }
            else            //鼠标未点击情况下
            {
                // Without a pressed button, a negative result only shows which handle is under the
                // cursor, as a label at the gizmo position.
                if (retValue <= -1)     //显示可移动的方向
                {
                    control.Cursor = G3DCursors.CanMove;
                    #region switch
                    switch (retValue)
                    {
                        case -1:    //X
                            label3DMgr.AddLabelText("X 方向", temdot, "宋体",
                    20, colValue,
                    bInScreenTran: true, fMaxScreenDis: 1e20,
                    fMinScreenDis: 1e-20, elevationType: ElevationType.AbsoluteToGround, urlImage: "");
                            break;
                        case -2:    //Y
                            label3DMgr.AddLabelText("Y 方向", temdot, "宋体",
                    20, colValue,
                    bInScreenTran: true, fMaxScreenDis: 1e20,
                    fMinScreenDis: 1e-20, elevationType: ElevationType.AbsoluteToGround, urlImage: "");
                            break;
                        case -3:    //Z
                            label3DMgr.AddLabelText("Z 方向", temdot, "宋体",
                    20, colValue,
                    bInScreenTran: true, fMaxScreenDis: 1e20,
                    fMinScreenDis: 1e-20, elevationType: ElevationType.AbsoluteToGround, urlImage: "");
                            break;
                        case -4:    //XOY
                            label3DMgr.AddLabelText("XOY 方向", temdot, "宋体",
                    20, colValue,
                    bInScreenTran: true, fMaxScreenDis: 1e20,
                    fMinScreenDis: 1e-20, elevationType: ElevationType.AbsoluteToGround, urlImage: "");
                            break;
                        case -5:    //XOZ
                            label3DMgr.AddLabelText("XOZ 方向", temdot, "宋体",
                    20, colValue,
                    bInScreenTran: true, fMaxScreenDis: 1e20,
                    fMinScreenDis: 1e-20, elevationType: ElevationType.AbsoluteToGround, urlImage: "");
                            break;
                        case -6:    //YOZ
                            label3DMgr.AddLabelText("YOZ 方向", temdot, "宋体",
                    20, colValue,
                    bInScreenTran: true, fMaxScreenDis: 1e20,
                    fMinScreenDis: 1e-20, elevationType: ElevationType.AbsoluteToGround, urlImage: "");
                            break;
                    }
                    #endregion
                }
                else
                {
                    if (null != label3DMgr)
                    {
                        label3DMgr.RemoveLabelAll();	//移除标签
                    }
                }
            }
            // The base handler runs for every move, whether or not a line is held.
            return base.OnMouseMove(sender, e);
        }
        /// <summary>
        /// 设置编辑对象可见性
        /// </summary>
        /// <param name="bVisible"></param>
        private void SetVisible(bool bVisible)
        {
            // The gizmo follows tree visibility; the line geometry is not touched.
            if (null != movePntObj)
            {
                movePntObj.SetVisible(bVisible);
            }
            // On show, the hide list is applied again if a pick has initialized the gizmo; hiding
            // leaves custom display untouched.
            if (bVisible)
            {
                if (hasInit)
                {
                    if (null != editLayer)
                    {
                        int renderIndex = editLayer.GetLayerRenderIndex();	//获取图层渲染索引
                        control.StopCustomDisplay();	//停止自定义渲染
                        control.StartCustomDisplay(editScene, (uint)renderIndex, oids.ToArray(), CustomDisplayType.HIDE);
                    }
                }
            }
        }
        /// <summary>
        /// 重置
        /// </summary>
        private void ReSetState()
        {
            // hasLine false stops dragging and all key handling past Tab and Escape until a new
            // pick.
            hasLine = false;
            CatchAxis = 0;
            if (null != control)
            {
                control.Cursor = Cursors.Default;
                control.StopCustomDisplay();
            }
            if (null != oids)
            {
                oids.Clear();
            }
            // Zeroed rather than nulled, so a new pick of the same line is not treated as a
            // toggle.
            if (null != LastmdInfo)		//清空对象
            {
                LastmdInfo.LayerIndex = 0;
                LastmdInfo.ModelID = 0;
                LastmdInfo.SddEntity = 0;
            }
            // The gizmo is recreated, not left null, so the mouse handlers keep working; hasInit
            // false makes the next pick call InitPos.
            if (null != movePntObj)	//清空对象
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new G3DEditMoveTool(control);
                hasInit = false;
            }
            if (null != editSfcls)
            {
                // The class is closed and released only if still open.
                if (editSfcls.HasOpen())	//若要素类已打开,则关闭释放
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }
        }
        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A double-click on a gizmo handle returns 1 at once and skips the base handler.
            if (e.Button == MouseButtons.Left)	//左键双击
            {
                if (CatchAxis != 0)				//捕捉到操作轴
                {
                    return 1;
                }
                // When movePntObj.MoveCatched returns true, the double-click is passed to the pick
                // tool's mouse-up handler.
                if (movePntObj.MoveCatched(sender, e, 0))
                {
                    pickTool.OnMouseUp(sender, e);
                }
            }
            // Right double-click cancels the current selection.
            if (e.Button == MouseButtons.Right)	//右键双击
            {
                // In copy mode the points go back to the last snapshot, and the appended copy is
                // no longer updated.
                if (editOperType == 1 && null != beforeCopyDots)
                {
                    lineDots = beforeCopyDots.Clone();	//还原最初的点集合
                    hasAppendLine = false;
                }
                ReSetState();
            }
            return base.OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// 鼠标按下操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)	//左键
            {
                if (null != movePntObj && hasLine)	//对象不为空并已捕捉到线要素
                {
                    // The result is kept for OnMouseMove, which applies only the delta components
                    // this move type allows.
                    MoveType = movePntObj.onMouseDown(sender, e);	//获取移动类型
                    if (MoveType != -1)		//屏蔽旋转操作
                    {
                        control.EnableInputTool(false);
                    }
                }
            }
            // Set for any button, so a right-button drag on a handle also moves the line.
            lbtnDown = true;	//标识左键按下
            return base.OnMouseDown(sender, e);
        }
        /// <summary>
        /// 鼠标按下抬起操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Lets the gizmo end its drag state.
            if (null != movePntObj)
            {
                movePntObj.onMouseUp(sender, e);
            }
            if (hasInit)	//控件已初始化
            {
                if (null != editLayer && null != editScene)	//对象不为空
                {
                    // The hide list is applied again after each release, so the edited features
                    // stay hidden.
                    if (null != oids)
                    {
                        int renderIndex = editLayer.GetLayerRenderIndex();	//获取图层渲染索引
                        control.StopCustomDisplay();		//停止自定义渲染
                        control.StartCustomDisplay(editScene, (uint)renderIndex, oids.ToArray(), CustomDisplayType.HIDE);
                    }
                }
            }
            lbtnDown = false;	//标识鼠标左键未按下
            // Re-enabled unconditionally, undoing the disable done on a handle press.
            control.EnableInputTool(true);
            return base.OnMouseUp(sender, e);
        }
        /// <summary>
        /// 键盘按下操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Key presses are left to the base tool; all shortcuts act on release.
            return base.OnKeyDown(sender, e);
        }
        /// <summary>
        /// 键盘抬起操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Escape deactivates the tool on the control.
            if (e.KeyCode == Keys.Escape)			//退出
            {
                control.SetActiveTool(null);
                return 0;
            }
            // Tab drops the selection but keeps the tool active.
            if (e.KeyCode == Keys.Tab)				//退出操作
            {
                ReSetState();
                return 0;
            }
            // The keys below need a picked line.
            if (!hasLine)							//未捕捉到线,继续
            {
                return 0;
            }
            // Endpoint linking can be toggled only in move mode.
            if (e.KeyCode == Keys.T && editOperType == 0)	//切换端点联动,且为移动线操作
            {
                DealTop = !DealTop;					//重置
                // Turning it on reads the current neighbours of the held line; if InitSfcls fails,
                // the lists keep their previous contents.
                if (DealTop)
                {
                    top = new LineSfclsTop(editSfcls, 1);
                    if (top.InitSfcls())
                    {
                        top.GetArcID(mdinfo.ModelID, ref resID0, ref poss0, ref resID1, ref poss1);//获取链接ID
                    }
                }
                else
                {
                    // Turning it off empties all four lists, so UpdateLine moves no neighbours.
                    if (null != resID0)
                    {
                        resID0.Clear();
                    }
                    if (null != resID1)
                    {
                        resID1.Clear();
                    }
                    if (null != poss0)
                    {
                        poss0.Clear();
                    }
                    if (null != poss1)
                    {
                        poss1.Clear();
                    }
                }
                // The hide list and history are rebuilt the same way as on a pick, so newly linked
                // lines are recorded before any change. Unlinked lines drop out of the list.
                bool INSAME = false;//重置显示ID
                oids = new List<uint>();
                HistorySingle.Start("移动线");	//添加历史操作
                foreach (var v in resID0)
                {
                    HistorySingle.AppendOperData(editSfcls, v, RalteTec.GeoMap.OperationType.CMT_UPDATE);
                    if (v == mdinfo.ModelID)
                    {
                        INSAME = true;
                    }
                    if (!oids.Contains((uint)v))
                    {
                        oids.Add((uint)v);
                    }
                }
                foreach (var v in resID1)
                {
                    HistorySingle.AppendOperData(editSfcls, v, RalteTec.GeoMap.OperationType.CMT_UPDATE);
                    if (v == mdinfo.ModelID)
                    {
                        INSAME = true;
                    }
                    if (!oids.Contains((uint)v))
                    {
                        oids.Add((uint)v);
                    }
                }
                if (!INSAME)
                {
                    HistorySingle.AppendOperData(editSfcls, mdinfo.ModelID, RalteTec.GeoMap.OperationType.CMT_UPDATE);
                    oids.Add(mdinfo.ModelID);
                }
                HistorySingle.End();
                // Restarting custom display applies the new hide list immediately.
                if (hasInit)
                {
                    if (null != editLayer)
                    {
                        int renderIndex = editLayer.GetLayerRenderIndex();	//获取图层渲染索引
                        control.StopCustomDisplay();		//停止自定义渲染
                        control.StartCustomDisplay(editScene, (uint)renderIndex, oids.ToArray(), CustomDisplayType.HIDE);//激活自定义渲染
                    }
                }
            }
            if (null == movePntObj)
            {
                return 0;
            }
            // E opens the coordinate dialog for the held line.
            if (e.KeyCode == Keys.E)				//弹出参数设置对话框
            {
                // The dialog is built once, with handlers for OK, cancel and close, and placed at
                // the control's top-left corner on screen.
                if (null == moveDlg)				//初始化对象为空
                {
                    moveDlg = new MoveParam(nowDot.X, nowDot.Y, nowDot.Z);
                    moveDlg.FormClosed += new FormClosedEventHandler(moveDlg_FormClosed);//窗体关闭事件
                    moveDlg.OnOk += new MoveParam.EventHand(moveDlg_OnOk);				//确认事件
                    moveDlg.OnCancel += new MoveParam.EventHand(moveDlg_OnCancel);		//取消事件
                    Form parentForm = control.ParentForm;
                    if (null != parentForm)
                    {
                        int pHeight = parentForm.Height;
                        Size cSize = control.Size;
                        moveDlg.StartPosition = FormStartPosition.Manual;
                        Point pt = control.PointToScreen(new Point(0, 0));
                        moveDlg.Location = new Point(pt.X, pt.Y);
                    }
                }
                // The current gizmo position is refreshed on every E, including when the dialog
                // already exists.
                moveDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);	//设置当前位置
                if (!moveDlg.Visible)	//设置可见
                {
                    // Shown modeless, owned by the main window, so the scene stays usable.
                    moveDlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                }
            }
            // Refreshes the status caption; in copy mode it also restores lineDots from the
            // snapshot.
            InitOper();				//显示操作状态栏
            return base.OnKeyUp(sender, e);
        }
        /// <summary>
        /// 参数对话框取消事件
        /// </summary>
        void moveDlg_OnCancel()
        {
            // The dialog is disposed, and the next E creates a new one.
            if (null != moveDlg)	//释放资源
            {
                moveDlg.Dispose();
                moveDlg = null;
            }
        }
        /// <summary>
        /// 参数对话框确认事件
        /// </summary>
        void moveDlg_OnOk()
        {
            // Each axis is absolute or relative on its own. nowDot (100, 200, 50) with X absolute
            // 120, Y relative 5 and Z absolute 50 becomes (120, 205, 50), giving delta (20, 5, 0).
            Dot3D oldDot = new Dot3D(nowDot.X, nowDot.Y, nowDot.Z);//保存原始坐标
            if (moveDlg.isXPos)	//绝对坐标
            {
                nowDot.X = moveDlg.X;
            }
            else//相对坐标
            {
                nowDot.X += moveDlg.X;
            }
            if (moveDlg.isYPos)
            {
                nowDot.Y = moveDlg.Y;
            }
            else
            {
                nowDot.Y += moveDlg.Y;
            }
            if (moveDlg.isZPos)
            {
                nowDot.Z = moveDlg.Z;
            }
            else
            {
                nowDot.Z += moveDlg.Z;
            }
            movePntObj.onMoveToPosition(nowDot);
            double deltaX = nowDot.X - oldDot.X;			//计算变化量
            double deltaY = nowDot.Y - oldDot.Y;
            double deltaZ = nowDot.Z - oldDot.Z;
            // The whole line gets the same delta as the gizmo, so it keeps its offset from the
            // gizmo point.
            MoveLine(ref lineDots, deltaX, deltaY, deltaZ);	 //移动线
            Dot3D first = lineDots.GetItem(0);
            // In move mode, update entries for the linked lines are recorded before the write
            // below.
            if (editOperType == 0)							 //移动操作,记录历史
            {
                HistorySingle.Start("移动线");
                if (null != resID0)
                {
                    foreach (var v in resID0)
                    {
                        HistorySingle.AppendOperData(editSfcls, v, RalteTec.GeoMap.OperationType.CMT_UPDATE);
                    }
                }
                if (null != resID1)
                {
                    foreach (var v in resID1)
                    {
                        HistorySingle.AppendOperData(editSfcls, v, RalteTec.GeoMap.OperationType.CMT_UPDATE);
                    }
                }
                HistorySingle.End();
            }
            // Same write as a drag step: original and neighbours in move mode, the copy in copy
            // mode.
            UpdateLine(editOperType == 1);					 //更新操作
            // The snapshot moves to the new shape in both modes, so later restores come back here.
            beforeCopyDots.Dispose();
            beforeCopyDots = null;
            beforeCopyDots = lineDots.Clone();				 //重置操作前对象
            // Null arguments end the gizmo's drag state after the jump.
            movePntObj.onMouseUp(null, null);				 //空间操作释放
        }
        /// <summary>
        /// 参数对话框关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void moveDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The null check lets this handler and the cancel handler each run without disposing
            // twice.
            if (null != moveDlg)	//释放资源
            {
                moveDlg.Dispose();
                moveDlg = null;
            }
        }
        #endregion
    }
}
