/*
 * Builds surfaces from lines picked in a 3D scene and appends them to the active surface layer.
 * The constructor wires picking, double-click and layer-tree events and shows a modeless parameter
 * dialog. Successful picks go through Func_Actions, which keeps line picks (and surface picks
 * while SelSurFlag is set) and passes them to the dialog through SelModel. When the dialog raises
 * OnEnd, LintoSurParamDlg_OnEnd reads its settings, builds a multi-surface from lines or one
 * surface from boundary, constraints and optional interpolated points, and appends the result
 * under one history operation before SaveDataToHDF stores the constraint data. The X key toggles
 * PickUp, which routes mouse-up to the pick tool, and Stop undoes the wiring and disposes the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.Edit3D.History;
using RalteTec.Edit3D;
using RalteTec.G3DEditTools.Plugin;
using RalteTec.Edit3DTools;
using RalteTec.PlugUtility;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 线构面类
    /// </summary>
    public class CLineToSurfCls : BasTool
    {
        #region 类成员变量
        private IApplication App = null;
        /// <summary>
        /// Null when no scene control is found; the constructor then skips all scene wiring.
        /// </summary>
        private SceneControl Ctrl = null;
        //拾取
        private PickTool PickTool = null;
        //选择状态
        private bool PickUp = false;
        //当前编辑图层管理器
        private ActiveLayerMng ActiveLayerObj = null;
        //选中面状态
        private bool SelSurFlag = false;
        //线构面参数选择对话框
        private LinToSurParam LinToSurParamDlg = null;
       //事件变量
        XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent = null;
        /// <summary>
        /// Kept so Stop can unsubscribe this exact delegate from the static tree-control event.
        /// </summary>
        XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent = null;
        /// <summary>
        /// Status item whose caption names the running operation; it stays null if the plugin
        /// container has no entry for OperateStatic.
        /// </summary>
        IStatic OperStatic = null;
        /// <summary>
        /// Stored for the same reason as the tree handlers: Stop removes this same instance from
        /// Ctrl.
        /// </summary>
        MouseEventHandler MouseDoubleEvent = null;
        #endregion

        #region 构造析构函数
        /// <summary>
        /// Becomes the scene's active tool at once and shows the parameter dialog modelessly over
        /// the main window. If no scene control is found, picking, double-click handling and the
        /// tree events are not wired up, but the dialog still is.
        /// </summary>
        public CLineToSurfCls(IApplication hook)
        {
            this.App = hook;
            this.Ctrl = (SceneControl)GMRunTime.GetMapControl(this.App, CtrlType.GMW_SCENECTRL);

            if (null != Ctrl)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(this.PickTool_Picked);

                MouseDoubleEvent = new MouseEventHandler(this.Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;

                // Makes this tool receive the scene's mouse and key callbacks (OnMouseUp, OnKeyUp
                // and so on).
                Ctrl.SetActiveTool(this);

                // Start calls PickTool.Start, so it must run after PickTool is created inside this
                // null check.
                this.Start();

                //获取框架树视图的可视化
                LayerVisiableEvent = new XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
                // The tree-control events are static, so these subscriptions outlive the instance
                // until Stop removes them.
                XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;

                //获取框架树视图的比例尺
                LayerScaleEvent = new XtraEditTreeControl.ICommandScaleHandle(TreeControl_Scale);
                XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;
            }

            // Statics are keyed by the type's full name string.
            App.PluginContainer.Statics.TryGetValue((typeof(OperateStatic)).ToString(), out OperStatic);
            if (null != OperStatic)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "封闭线构面");
            }

            // Runs even when Ctrl is null, and the result is later used by OnEnd to find the
            // active surface layer.
            ActiveLayerObj = ActiveLayerMng.CreateSingleton(Ctrl);
            PickUp = false;
            LinToSurParamDlg = new LinToSurParam(App, Ctrl);
            LinToSurParamDlg.OnEnd += this.LintoSurParamDlg_OnEnd;
            LinToSurParamDlg.DoSelSur += new LinToSurParam.PickSurEvent(this.LinToSurParam_SelSur);
            LinToSurParamDlg.FormClosing += new FormClosingEventHandler(LintoSurParamDlg_FormClosing);
            // Shown modelessly with the main window as owner, so the scene stays usable while the
            // dialog is open.
            LinToSurParamDlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));
        }

        ~CLineToSurfCls()
        {
            // Stop normally disposes the dialog and nulls this field first, so this only acts if
            // Stop never ran.
            if (null != LinToSurParamDlg)
            {
                LinToSurParamDlg.Dispose();
                LinToSurParamDlg = null;
            }

            this.App = null;
            this.Ctrl = null;
            this.PickTool = null;
        }
        #endregion

        #region 鼠标事件处理
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Failed picks are ignored. A successful pick set goes to Func_Actions, which decides
            // whether the items are boundary lines or constraints.
            if (e.IsSuccess)
            {
                //判断是选择边界线还是选择约束
                Func_Actions(e.Sel3DSet);
            }
        }

        public void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Routed through OnMouseDbClick, which feeds the double-click to the pick tool as a
            // mouse-up.
            this.OnMouseDbClick(sender, e);
        }
        #endregion

        #region 可视化处理实现函数
        /// <summary>
        /// 可视化处理
        /// </summary>
        /// <param name="layers"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public int TreeControlVisiable(List<GMLayer> layers, Dot3D scale = null)
        {
            // The field is null after the dialog closes or Stop runs, and then tree notifications
            // are ignored.
            if (null == LinToSurParamDlg)
            {
                return 0;
            }

            List<string> layersVisiableList = new List<string>();
            // One feature-class object is reused, opened and closed once per simple layer.
            SFeatureCls sfCls = new SFeatureCls();
            for (int i = 0; i < layers.Count; i++)
            {
                // Only layers flagged as simple are opened. Others are not inspected.
                if (layers[i].m_bSimple > 0)
                {
                    sfCls.Open(layers[i].m_layerURL);

                    if (sfCls.GeomType == GeomType.GeoLine ||
                        sfCls.GeomType == GeomType.GeoSurface)
                    {
                        // The opened class's URL is collected, not m_layerURL.
                        layersVisiableList.Add(sfCls.URL);
                    }

                    sfCls.Close();
                }
            }

            sfCls.Dispose();
            sfCls = null;

            // An empty list leaves the dialog unchanged. For example, if only dot layers changed,
            // SetLayerVisiable is not called.
            if (0 < layersVisiableList.Count)
            {
                LinToSurParamDlg.SetLayerVisiable(layersVisiableList, scale);
            }

            layersVisiableList = null;

            // Always returns 0. The result carries no status.
            return 0;
        }

        /// <summary>
        /// 可见性变化通知函数处理
        /// </summary>
        /// <param name="layers"></param>
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            // A visibility change passes no scale.
            this.TreeControlVisiable(layers, null);
        }

        /// <summary>
        /// 比例尺变化通知函数处理
        /// </summary>
        /// <param name="layers"></param>
        /// <param name="scale"></param>
        public void TreeControl_Scale(List<GMLayer> layers, Dot3D scale)
        {
            // A scale change forwards the new scale with the same layer filtering.
            this.TreeControlVisiable(layers, scale);
        }
        #endregion

        #region 工具接口实现
        public override void Start()
        {
            // The pick tool is started before the base tool.
            this.PickTool.Start();
            base.Start();
        }

        public override void Stop()
        {
            // Resets the status caption that the constructor set.
            if (null != OperStatic)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }

            // Picking is stopped, the base tool stopped, and only then the pick tool is disposed
            // and nulled; later OnMouseUp calls see null and return 0.
            this.PickTool.StopPickUp();
            this.PickTool.Stop();
            base.Stop();
            PickTool.Dispose();
            PickTool = null;

            if (null != LinToSurParamDlg)
            {
                // Parameters are saved before the dialog's data is cleared and the dialog
                // disposed.
                LinToSurParamDlg.SaveParam();
                LinToSurParamDlg.ClearAllData(true);
                LinToSurParamDlg.Dispose();
                LinToSurParamDlg = null;
            }

            if (MouseDoubleEvent != null)
            {
                // Unsubscribes the delegate instance stored by the constructor.
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }

            if (null != LayerVisiableEvent)
            {
                XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
                LayerVisiableEvent = null;
            }
            if (null != LayerScaleEvent)
            {
                XtraEditTreeControl.ICommandChangeScaleEvent -= LayerScaleEvent;
                LayerScaleEvent = null;
            }
        }

        /// <summary>
        /// 完成相应事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Null after Stop, so late mouse-ups do nothing.
            if (null == PickTool)
            {
                return 0;
            }

            // In pick-up mode (toggled with X) the pick tool consumes the release; otherwise the
            // base tool handles it.
            if (PickUp)
            {
                return this.PickTool.OnMouseUp(sender, e);
            }
            else
            {
                return base.OnMouseUp(sender, e);
            }
        }

        /// <summary>
        /// 完成相应事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Mouse-down is swallowed; picking is driven by mouse-up and double-click.
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Always returns 1 without calling the base; key actions are handled in OnKeyUp.
            return 1;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // X flips PickUp. For example, a first press starts pick-up with StartPickUp(false),
            // and a second press stops it.
            if (e.KeyCode == Keys.X)
            {
                PickUp = !PickUp;
                if (PickUp)
                {
                    PickTool.StartPickUp(false);
                }
                else
                {
                    PickTool.StopPickUp();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the scene's active tool and returns without calling the base
                // handler.
                Ctrl.SetActiveTool(null);
                return 0;
            }

            return base.OnKeyUp(sender, e);
        }

        /// <summary>
        /// 完成相应事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Resets the cursor on every move before the base handler runs.
            Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // The double-click goes to the pick tool whatever the PickUp state, then to the base
            // handler.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }
        #endregion

        #region 拾取选择处理
        /// <summary>
        /// 拾取回调函数
        /// </summary>
        /// <param name="set"></param>
        public void Func_Actions(Result3DSet set)
        {
            int i = 0;
            // Takes the scale of the last accepted pick that lies on a ModelLayer. That one value
            // is then passed for every selected item.
            Dot3D scale = null;
            Result3DItem iter_item = null;

            SFeatureCls feaCls = null;
            Scene3D.G3DLayer g3dLayer = null;

            // Parallel lists: the item at index i in allPntModel has its geometry type at index i
            // in allPntType.
            List<Result3DItem> allPntModel = new List<Result3DItem>();
            List<GeomType> allPntType = new List<GeomType>();
            for (i = 0; i < set.Num; ++i)
            {
                iter_item = set[i];
                // Items whose info fails ToolAPI.IsValidModel are skipped.
                if (false == ToolAPI.IsValidModel(iter_item.Info))
                {
                    continue;
                }

                // The layer is resolved from the item's scene entity and layer index.
                g3dLayer = Ctrl.GetScene(iter_item.Info.SddEntity).GetLayerEx((int)iter_item.Info.LayerIndex);
                feaCls = g3dLayer.GetData() as SFeatureCls;

                // A pick from a layer whose data is not a feature class is skipped.
                if (null == feaCls)
                {
                    continue;
                }
                // Line picks are always accepted.
                if (feaCls.GeomType == GeomType.GeoLine)
                {
                    allPntModel.Add(iter_item);
                    allPntType.Add(feaCls.GeomType);

                    ModelLayer modelLayer = g3dLayer as ModelLayer;
                    if (null != modelLayer)
                    {
                        scale = modelLayer.GetScale();
                    }
                }
                else if (SelSurFlag && feaCls.GeomType == GeomType.GeoSurface)
                {
                    allPntModel.Add(iter_item);
                    allPntType.Add(feaCls.GeomType);

                    ModelLayer modelLayer = g3dLayer as ModelLayer;
                    if (null != modelLayer)
                    {
                        scale = modelLayer.GetScale();
                    }
                }
            }

            // Nothing accepted: the dialog is not touched or reopened.
            if (allPntModel.Count < 1)
            {
                allPntModel = null;
                return;
            }

            // The dialog is recreated with the constructor's wiring if it was closed, since
            // FormClosing nulls the field.
            if (null == LinToSurParamDlg)
            {
                LinToSurParamDlg = new LinToSurParam(App, Ctrl);
                LinToSurParamDlg.OnEnd += this.LintoSurParamDlg_OnEnd;
                LinToSurParamDlg.DoSelSur += new LinToSurParam.PickSurEvent(this.LinToSurParam_SelSur);
                LinToSurParamDlg.FormClosing += new FormClosingEventHandler(LintoSurParamDlg_FormClosing);
                LinToSurParamDlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));
            }

            for (i = 0; i < allPntModel.Count; ++i)
            {
                // Example: lines from model layers with scales s1 then s2 both reach SelModel with
                // s2, along with the current PickUp state.
                LinToSurParamDlg.SelModel(allPntModel[i].Info, allPntType[i], PickUp, scale);
            }

            allPntModel.Clear();
            allPntModel = null;
            allPntType.Clear();
            allPntType = null;
        }

        public void LinToSurParam_SelSur(bool bSelSur)
        {
            // Raised by the dialog's DoSelSur event and read in Func_Actions.
            SelSurFlag = bSelSur;
        }

        public void LintoSurParamDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nulled on close, so the next accepted pick builds a new dialog and tree
            // notifications are ignored until then.
            LinToSurParamDlg = null;
        }
        #endregion

        #region 构造数据回调数据
        /// <summary>
        /// 插值生成网格点
        /// </summary>
        /// <param name="InsertD3DotVec"></param>
        /// <param name="boundlin"></param>
        /// <param name="RestrictLins"></param>
        /// <param name="RestrictDots"></param>
        /// <param name="SampDots"></param>
        /// <param name="dXGap"></param>
        /// <param name="dYGap"></param>
        /// <param name="type"></param>
        public void InterpPntZVal(ref Dots3D InsertD3DotVec, Dots3D boundlin, List<Dots3D> RestrictLins, Dots3D RestrictDots,
            Dots3D SampDots, double dXGap, double dYGap, int type)
        {
            // Every input set is merged into one point set in this order: boundary, constraint
            // lines, constraint points, sample points.
            Dots3D tmpDots = new Dots3D();
            if ((null != boundlin) && (boundlin.Count > 0))
            {
                tmpDots.Append(boundlin);
            }

            if (null != RestrictLins && RestrictLins.Count > 0)
            {
                foreach(Dots3D iter in RestrictLins)
                {
                    tmpDots.Append(iter);
                }
            }

            if ((null != RestrictDots) && (RestrictDots.Count > 0))
            {
                tmpDots.Append(RestrictDots);
            }

            if ((null != SampDots) && (SampDots.Count > 0))
            {
                tmpDots.Append(SampDots);
            }

            // With no input points at all, InsertD3DotVec is returned untouched.
            if (tmpDots.Count < 1)
            {
                tmpDots.Dispose();
                tmpDots = null;
                return;
            }

            // B-spline defaults, used only if GetBSplineParam leaves them unchanged.
            int bsNum = 4;
            int iRowNum = 8;
            int iColNum = 8;
            switch (type)
            {
                case 0://距离插值
                    // Distance interpolation over the merged points with the given X/Y grid gaps.
                    CGMdlingInsertPnts_.InterpPntByDistIns(ref InsertD3DotVec, tmpDots, dXGap, dYGap, 0.0, 2);
                    break;
                case 1://克里金
                    CGMdlingInsertPnts_.InterpPntByKring(ref InsertD3DotVec, tmpDots, dXGap, dYGap, 0.0);
                    break;
                case 2://光滑BSpline内插
                    LinToSurParamDlg.GetBSplineParam(ref bsNum,
                        ref iRowNum,
                        ref iColNum);
                    // Types 2 and 3 make the same call here; they differ only later in
                    // LintoSurParamDlg_OnEnd, where type 3 sets fdtype1.
                    CGMdlingInsertPnts_.InterpPntByMutilBSpline(ref InsertD3DotVec, tmpDots, dXGap, dYGap, bsNum, iRowNum, iColNum);
                    break;
                case 3://逼近BSpline内插
                    LinToSurParamDlg.GetBSplineParam(ref bsNum,
                        ref iRowNum,
                        ref iColNum);

                    CGMdlingInsertPnts_.InterpPntByMutilBSpline(ref InsertD3DotVec, tmpDots, dXGap, dYGap, bsNum, iRowNum, iColNum);
                    break;
                case 4://kbs插值
                    // Type 4 and any unlisted value add no points.
                    break;
            }

            // The merged set is temporary and disposed here. Results live only in InsertD3DotVec.
            tmpDots.Dispose();
            tmpDots = null;

            return;
        }

        /// <summary>
        /// 根据数据文件读取数据
        /// </summary>
        /// <param name="UrlDataList"></param>
        /// <param name="RestrictDots"></param>
        /// <param name="SampDots"></param>
        /// <param name="RestrictLins"></param>
        /// <param name="DataRect"></param>
        public void GetDotByUrl(List<UrlData> UrlDataList, ref Dots3D RestrictDots, ref Dots3D SampDots, ref List<Dots3D> RestrictLins, Rect DataRect = null)
        {
            // A null or empty list returns with all ref arguments unchanged.
            if (null == UrlDataList || UrlDataList.Count < 1)
            {
                return;
            }

            UrlData urlInfo = null;
            GeomType gType = 0;
            // One feature-class object is reused: it is opened per URL and closed after each.
            SFeatureCls dataFcls = new SFeatureCls();
            for (int i = 0; i < UrlDataList.Count; i++)
            {
                urlInfo = UrlDataList[i];
                dataFcls.Open(urlInfo.Url);
                gType = dataFcls.GeomType;
                // The geometry type picks the ToolAPI reader, and the entry's flag picks the
                // target: constraint data when true, samples when false. Every read is limited to
                // DataRect.
                switch (gType)
                {
                    case GeomType.GeoDot:
                        if (urlInfo.flag)
                        {
                            //增加限制点
                            ToolAPI.GetDotBySFcls(dataFcls, ref RestrictDots, DataRect);
                        }
                        else
                        {
                            //增加样品点
                            ToolAPI.GetDotBySFcls(dataFcls, ref SampDots, DataRect);
                        }
                        break;
                    case GeomType.GeoLine:
                        // Flagged line classes become constraint lines. Unflagged ones are read as
                        // points into SampDots.
                        if (urlInfo.flag)
                        {
                            //增加限制线
                            ToolAPI.GetLinBySFcls(dataFcls, ref RestrictLins, DataRect);
                        }
                        else
                        {
                            //增加样品点
                            ToolAPI.GetLinBySFcls(dataFcls, ref SampDots, DataRect);
                        }
                        break;
                    case GeomType.GeoSurface:
                        // Surface classes contribute points only, either as constraint points or
                        // as samples.
                        if (urlInfo.flag)
                        {
                            //限制点
                            ToolAPI.GetSurDotBySFcls(dataFcls, ref RestrictDots, DataRect);
                        }
                        else
                        {
                            //增加样品点
                            ToolAPI.GetSurDotBySFcls(dataFcls, ref SampDots, DataRect);
                        }
                        break;
                }

                // Classes of any other geometry type are skipped but still closed.
                dataFcls.Close();
            }

            dataFcls.Dispose();
            dataFcls = null;
        }
        #endregion

        #region 线构面确定回调函数
        public long LintoSurParamDlg_OnEnd()
        {
            // A surface layer must be active for editing. Without one the user is told and 0 is
            // returned.
            GMSimpleLayer activeSuf = ActiveLayerObj.GetActiveLayer(App, GeomType.GeoSurface, true);
            if (null == activeSuf)
            {
                MessageBox.Show("请设置当前编辑面图层！", "提示");
                return 0;
            }

            Dots3D BoundLin = new Dots3D();
            Dots3D RestrictDots = new Dots3D();
            Dots3D SampDots = new Dots3D();
            // Stays null unless interpolation is requested, and tnCreateAnySurface then gets null
            // for it.
            Dots3D InsertD3DotVec = null;
            List<Dots3D> RestrictLins = new List<Dots3D>();
            List<UrlData> UrlDataList = new List<UrlData>();
            SurfaceInfo sInfo = null;
            int clr = 0;

            bool bInsert = false;
            int InterpType = 0;//0-反距离 1-Kring 2-光滑B样条 3-逼近B样条 4-KBS
            double dXGap = 0.0;
            double dYGap = 0.0;//网格采样间距
            int fdtype = 0;//数据类型
            double fdtol = -1;//拟合时的误差值设置

            Rect area = null;
            long nret = 0;
            GeoAnySurface geoAnySurface = null;
            GeoMultiSurface geoMultiSurface = null;
            clr = LinToSurParamDlg.GetSurClr();

            // Multi-surface mode builds surfaces only from the lines that GetAllLinDot fills.
            // Boundary, points and interpolation are not used.
            bool bMutSur = LinToSurParamDlg.GetMutSurFlag();
            if (true == bMutSur)
            {
                int updowntype = 0;
                LinToSurParamDlg.GetAllLinDot(ref RestrictLins, ref updowntype);

                geoMultiSurface = new GeoMultiSurface();

                // Type 0 treats the lines as upper and lower and calls CreateFaultSurByTop. Any
                // other value treats them as intersecting and calls CreateNurbsSurface.
                if (updowntype == 0) //上下关系
                {
                    nret = GeoMode.CreateFaultSurByTop(ref geoMultiSurface, RestrictLins);
                }
                else //相交关系
                {
                    nret = GeoMode.CreateNurbsSurface(ref geoMultiSurface, RestrictLins);
                }
            }
            else
            {
                geoAnySurface = new GeoAnySurface();
                InterpType = LinToSurParamDlg.GetInterpType();

                LinToSurParamDlg.GetData(ref BoundLin, ref RestrictLins, ref RestrictDots,
                    ref SampDots, ref UrlDataList,
                    out bInsert,
                   out dXGap,
                   out dYGap,
                   out fdtype,
                   out fdtol);

                // The boundary's bounding rectangle clips the data read from files in GetDotByUrl.
                area = ToolAPI.GetDotsRect(BoundLin);
                // File data is appended after the dialog's own boundary, constraint and sample
                // data.
                GetDotByUrl(UrlDataList, ref RestrictDots, ref SampDots, ref RestrictLins, area);

                // Sample points affect the surface only through this interpolation, because
                // tnCreateAnySurface is not given SampDots.
                if (true == bInsert)
                {
                    InsertD3DotVec = new Dots3D();
                    InterpPntZVal(ref InsertD3DotVec, BoundLin, RestrictLins, RestrictDots, SampDots,
                        dXGap, dYGap, InterpType);
                }

                int fdtype1 = 0;
                // Example: bInsert true with type 3 gives fdtype1 = 1; type 2, or no
                // interpolation, gives 0.
                if ((true == bInsert) && InterpType == 3)
                {
                    fdtype1 = 1;
                }

                nret = GeoMode.tnCreateAnySurface(geoAnySurface, BoundLin, RestrictLins,
                   RestrictDots, InsertD3DotVec, fdtype, (List<double>)null, fdtype1, fdtol);
            }

            // On failure, the surfaces and the point sets are disposed here. Nothing has been added
            // to the layer yet, and no history has been started.
            if (nret < 1)
            {
                if (null != geoAnySurface)
                {
                    geoAnySurface.Dispose();
                    geoAnySurface = null;
                }

                if (null != geoMultiSurface)
                {
                    geoMultiSurface.Dispose();
                    geoMultiSurface = null;
                }

                if (null != BoundLin)
                {
                    BoundLin.Dispose();
                    BoundLin = null;
                }

                RestrictDots.Dispose();
                SampDots.Dispose();
                if (null != InsertD3DotVec)
                {
                    InsertD3DotVec.Dispose();
                    InsertD3DotVec = null;
                }

                MessageBox.Show("线构面失败！", "提示");
                // Returns -1 on failure, 0 when no layer is active, and 1 on success.
                return -1;
            }

            sInfo = new SurfaceInfo();
            // Every appended surface shares this one info with the dialog's fill colour.
            sInfo.FillColor = clr;

            long fiOid = 0;
            // History starts before the first Append and ends at HistorySingle.End below, so all
            // surfaces from one run form one history entry.
            HistorySingle.Initialize(Ctrl);
            HistorySingle.Start(this.ToString());
            // geoAnySurface is non-null only in single-surface mode.
            if (null != geoAnySurface)
            {
                fiOid = ActiveLayerObj.GeoSurCls.Append(geoAnySurface, null, sInfo);
                GMRunTime.UpdateModel(App, ActiveLayerObj.GeoSurCls.URL, (int)fiOid, ModelOperType.Add);
                HistorySingle.AppendOperData(ActiveLayerObj.GeoSurCls, fiOid, OperationType.Add);

                GMSimpleLayer pActiveLayer = GMRunTime.GetGMLayerByURL(App, ActiveLayerObj.GeoSurCls.URL) as RalteTec.Geologic.Map.GMSimpleLayer;
                if (null != pActiveLayer && null != pActiveLayer.m_g3dLayer)
                {
                    // The new object id is passed to the layer's 3D node as AddExpendNode.
                    pActiveLayer.m_g3dLayer.SetPropertyEx(GMSimpleLayer.AddExpendNode, fiOid.ToString());
                }
            }
            else
            {
                // Each member of the multi-surface is appended separately. fiOid ends as the id of
                // the last one, or 0 if there are no members.
                for (int i = 0; i < geoMultiSurface.GetNum(); i++)
                {
                    geoAnySurface = geoMultiSurface.Get(i);

                    fiOid = ActiveLayerObj.GeoSurCls.Append(geoAnySurface, null, sInfo);
                    GMRunTime.UpdateModel(App, ActiveLayerObj.GeoSurCls.URL, (int)fiOid, ModelOperType.Add);
                    HistorySingle.AppendOperData(ActiveLayerObj.GeoSurCls, fiOid, OperationType.Add);

                    GMSimpleLayer pActiveLayer = GMRunTime.GetGMLayerByURL(App, ActiveLayerObj.GeoSurCls.URL) as RalteTec.Geologic.Map.GMSimpleLayer;
                    if (null != pActiveLayer && null != pActiveLayer.m_g3dLayer)
                    {
                        pActiveLayer.m_g3dLayer.SetPropertyEx(GMSimpleLayer.AddExpendNode, fiOid.ToString());
                    }
                }
            }

            // In multi-surface mode BoundLin and RestrictDots are still empty, so SaveDataToHDF
            // writes no feature classes for them.
            if (null != ActiveLayerObj.GeoSurCls)
            {
                this.SaveDataToHDF(BoundLin, RestrictLins, RestrictDots, fiOid,
                    ActiveLayerObj.GeoSurCls.ClsName,
                    ActiveLayerObj.GeoSurCls.GDataBase);
            }

            //释放
            if (null != BoundLin)
            {
                BoundLin.Dispose();
                BoundLin = null;
            }

            RestrictDots.Dispose();
            RestrictDots = null;
            SampDots.Dispose();
            SampDots = null;
            RestrictLins = null;
            UrlDataList = null;

            if (null != InsertD3DotVec)
            {
                InsertD3DotVec.Dispose();
                InsertD3DotVec = null;
            }
            // The history operation is closed after the point sets are released.
            HistorySingle.End();

            if (null != geoMultiSurface)
            {
                geoMultiSurface.Dispose();
                geoMultiSurface = null;
            }

            if (null != geoAnySurface)
            {
                geoAnySurface.Dispose();
                geoAnySurface = null;
            }

            if (null != sInfo)
            {
                sInfo.Dispose();
                sInfo = null;
            }

            return 1;
        }

        private void SaveDataToHDF(Dots3D BoundLin, List<Dots3D> RestrictLins, Dots3D RestrictDots, long oid, string name, DataBase GDB)
        {
            // Needs a boundary, a database and a positive object id. For example, oid 0 from an
            // empty multi-surface returns here.
            if (null == BoundLin)
            {
                return;
            }

            if (null == GDB || oid < 1)
            {
                return;
            }

            // All constraint data for a layer goes into one feature dataset, named after the
            // layer's class plus this suffix. It is created if missing.
            name = name + "约束数据";
            int fdsID = 0;
            fdsID = GDB.XClsIsExist(XClsType.FDS, name);
            if (fdsID < 1)
            {
                fdsID = GDB.CreateFds(name, 1);
            }

            if (fdsID < 1)
            {
                return;
            }


            // Example: class "S" and oid 12 give line class "S约束数据#12" and point class "S约束数据@12".
            string fclsName = name + "#" + oid.ToString();
            string pntclsName = name + "@" + oid.ToString();
            int nret = 0;

            // Lines are written only when the boundary has more than one point. Constraint lines
            // are written only in that case too.
            if (BoundLin.Count > 1)/*边界线*/
            {
                Fields fields = new Fields();
                Field f_ClsID = new Field();
                f_ClsID.FieldName = "类型";
                f_ClsID.Editable = 0;
                f_ClsID.MskLength = 255;
                f_ClsID.PointLength = 0;
                f_ClsID.PtcPosition = -1;
                f_ClsID.PtFlag = true;
                f_ClsID.FieldType = FieldType.CHAR;
                fields.AppendField(f_ClsID);

                nret = GDB.XClsIsExist(XClsType.SFCLS, fclsName);
                SFeatureCls geomCls = new SFeatureCls(GDB);
                bool bOpened = true;
                // A new class is created if missing. An existing class is opened and cleared, so a
                // rerun for the same oid replaces its contents.
                if (nret < 1)
                {
                    nret = geomCls.Create(fclsName, GeomType.GeoLine, fdsID, 1, fields);
                }
                else if (false == geomCls.Open(fclsName, 1))
                {
                    bOpened = false;
                }
                else
                {
                    geomCls.Clear();
                    nret = geomCls.ClsID;
                }

                // If an existing class fails to open, no lines are written and the class object is
                // only disposed.
                if (bOpened && nret >= 1)
                {
                    GeoVarLine boundGeo = new GeoVarLine(BoundLin);
                    List<int> outClr = new List<int>();
                    // Boundary and constraint lines differ in the first OutClr entry and in the
                    // "类型" value of the shared record.
                    outClr.Add(6);
                    outClr.Add(1);
                    outClr.Add(1);

                    LinInfo info = new LinInfo();
                    info.LinStyID = 1;
                    info.OutClr = outClr.ToArray();

                    Record record = new Record();
                    record.Fields = fields;
                    record.SetValue("类型", "边界线");
                    long geoOid = geomCls.Append(boundGeo, record, info);
                    boundGeo.Dispose();

                    // The same record and info objects are reused for every constraint line after
                    // their values are changed.
                    if (null != RestrictLins)
                    {
                        if (RestrictLins.Count >= 1)
                        {
                            record.SetValue("类型", "约束线");
                            outClr.Clear();
                            outClr.Add(7);
                            outClr.Add(1);
                            outClr.Add(1);
                            info.LinStyID = 1;
                            info.OutClr = outClr.ToArray();

                            for (int i = 0; i < RestrictLins.Count; i++)
                            {
                                GeoVarLine geoVarLine = new GeoVarLine(RestrictLins[i]);
                                geoOid = geomCls.Append(geoVarLine, record, info);
                                geoVarLine.Dispose();
                            }
                        }
                    }

                    geomCls.Close();
                }

                geomCls.Dispose();
            }

            // Constraint points are handled independently of whether lines were written.
            if (null == RestrictDots)
            {
                return;
            }

            if (RestrictDots.Count >= 1) /*约制点*/
            {
                SFeatureCls geomCls = new SFeatureCls(GDB);
                nret = GDB.XClsIsExist(XClsType.SFCLS, pntclsName);
                if (nret < 1)
                {
                    // The point class is created without fields.
                    nret = geomCls.Create(pntclsName, GeomType.GeoDot, fdsID, 1, null);
                }
                else
                {
                    if (false == geomCls.Open(pntclsName, 1))
                    {
                        return;
                    }

                    geomCls.Clear();
                    nret = geomCls.ClsID;
                }

                if (nret < 1)
                {
                    return;
                }

                // Each constraint point becomes its own GeoPoints feature with no record or
                // display info.
                for (int i = 0; i < RestrictDots.Count; i++)
                {
                    GeoPoints geo = new GeoPoints();
                    geo.Append(RestrictDots.GetItem(i));
                    geomCls.Append(geo, null, null);
                    geo.Dispose();
                    geo = null;
                }
                geomCls.Close();
            }
        }
        #endregion
    }
}
