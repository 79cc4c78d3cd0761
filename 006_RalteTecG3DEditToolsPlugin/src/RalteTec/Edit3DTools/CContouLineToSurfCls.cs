/*    系统    */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

using RalteTec.G3DMappingBase;
using RalteTec.Scene3D;

using RalteTec.UI.Controls;
using RalteTec.Geologic.Map;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.PluginEngine;

namespace RalteTec.Edit3DTools
{
    /// <summary>    
    /// 轮廓线构面    
    /// </summary>    
    public class CContouLineToSurfCls : BasTool
    {
        /// <summary>
        /// Host application. It is used for the status caption, the dialog and the model refresh
        /// after a surface is built.
        /// </summary>
        private IApplication App = null;

        //地质图控件
        private SceneControl Ctrl = null;

        //拾取器
        private PickTool PickTool = null;

        /// <summary>    
        /// 是否拾取所有模型    
        /// </summary>    
        private bool PickUp = false;

        /// <summary>    
        /// 当前激活编辑图层管理    
        /// </summary>    
        private RalteTec.G3DEditTools.Plugin.ActiveLayerMng ActiveLayerObj = null;

        /// <summary>
        /// Kept so that Stop can remove the same delegate from the static tree-control event; while
        /// subscribed, the static event keeps this tool reachable and keeps calling it.
        /// </summary>
        private RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent = null; //设置可见图层的响应函数

        private RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent = null; //图层加截后缩放

        /// <summary>
        /// Set to null by its own FormClosing handler, recreated by Func_Actions when line models
        /// are picked, and saved and disposed by Stop.
        /// </summary>
        private RalteTec.G3DEditTools.Plugin.ContouLineToSurfaceDlg LinToSurParamDlg = null;


        /// <summary>
        /// Null when the host has no OperateStatic registered; every caption update checks for
        /// that.
        /// </summary>
        private IStatic OperStatic = null; //操作信息  

        //是否判断双击构面右键
        private MouseEventHandler MouseDoubleEvent = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hook"></param>
        public CContouLineToSurfCls(IApplication hook)
        {
            App = hook;
            // When no edit control is found, picking, the double-click hook, the tree-control
            // handlers and Start are all skipped, yet the dialog is still set up.
            Ctrl = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(this.PickTool_Picked);
                MouseDoubleEvent = new System.Windows.Forms.MouseEventHandler(this.Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                // The tool makes itself active before Start, so the mouse and key overrides below
                // receive the control's input.
                Ctrl.SetActiveTool(this);
                Start();

                //视图树点击图层的响应
                LayerVisiableEvent = new RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
                LayerScaleEvent = new RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandScaleHandle(TreeControl_Scale);
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;
            }

            // Looked up by the full type name of OperateStatic; TryGetValue leaves the field null
            // when none is registered.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "轮廓线构面");
            }

            PickUp = false;
            // Receives Ctrl even when it is null, because this line runs outside the control
            // check.
            ActiveLayerObj = RalteTec.G3DEditTools.Plugin.ActiveLayerMng.CreateSingleton(Ctrl);
            RalteTec.G3DEditTools.Plugin.ModelingParamMngCls.CreateSingleton();

            LinToSurParamDlg = new RalteTec.G3DEditTools.Plugin.ContouLineToSurfaceDlg(App, Ctrl);
            LinToSurParamDlg.OnEnd += new RalteTec.G3DEditTools.Plugin.ContouLineToSurfaceDlg.EndEvent(LintoSurParamDlg_OnEnd);
            LinToSurParamDlg.FormClosing += new FormClosingEventHandler(LintoSurParamDlg_FormClosing);
            // Shown modeless and owned by the main window, so picking in the scene continues while
            // the dialog is open.
            LinToSurParamDlg.Show(new RalteTec.PlugUtility.Win32Window(XHelp.GetMainWindowHandle()));
        }

        /// <summary>
        /// 拾取事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Failed picks are ignored; only a successful pick set reaches Func_Actions.
            if (e.IsSuccess)
            {
                this.Func_Actions(e.Sel3DSet);
            }
        }

        /// <summary>
        /// 控件双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The double-click goes through OnMouseDbClick, which feeds PickTool.OnMouseUp, so a
            // double-click completes a pick whether or not pick-all mode is on.
            OnMouseDbClick(sender, e);
        }

        #region "视图树底图和断面图复选框状态改变，设置所有的底图是否显示"
        //视图树图层可见性改变之后的响应事件
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            // The dialog may already have been closed by the user, and then there is nothing to
            // update.
            if (LinToSurParamDlg == null)
            {
                return;
            }
            List<string> layerIDs = new List<string>();

            /*经过 TreeControl_visiable方法的layers存储的是可被其他工具编辑的编辑图层，并没有存储需要关闭的图层*/
            SFeatureCls spatial = new SFeatureCls();
            // One SFeatureCls is reused for every layer, opened and closed in turn, and disposed
            // after the loop.
            for (int i = 0; i < layers.Count; ++i)
            {
                // Layers with m_bSimple of 0 or below are never opened and so never become visible
                // in the dialog.
                if (layers[i].m_bSimple > 0)            //将数据库中需要显示简单样式的图层打开
                {
                    spatial.Open(layers[i].m_layerURL);

                    // Only line layers are kept. For example, three simple layers of which two
                    // hold lines give two URLs.
                    if (spatial.GeomType == RalteTec.GeoObjects.GeomType.Line)       //存储可编辑的线类型图层
                    {
                        layerIDs.Add(spatial.URL);
                    }
                    spatial.Close();
                }
            }
            spatial.Dispose();
            spatial = null;

            // With an empty list the dialog is not called, so its current visibility stays
            // unchanged.
            if (layerIDs.Count > 0)                 //设置可编辑的线类型图层可见
            {
                LinToSurParamDlg.SetLayerVisiable(layerIDs);
            }
            layerIDs = null;
        }

        //视图树图层比例尺改变之后的响应事件
        public void TreeControl_Scale(List<GMLayer> layers, Dot3D scale)
        {
            // A scale change reruns the visibility logic; the scale value itself is not used.
            TreeControl_Visiable(layers);
        }
        #endregion


        /// <summary>
        /// 开始
        /// </summary>
        public override void Start()
        {
            // The picker starts before the base tool. Start is called only from the constructor's
            // control check, so PickTool exists here.
            PickTool.Start();

            base.Start();
        }

        /// <summary>
        /// 停止
        /// </summary>
        public override void Stop()
        {
            // Stop runs in a set order: reset the caption, save and dispose the dialog, stop
            // picking, stop the base tool, dispose the picker, then unhook every event.
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }

            if (LinToSurParamDlg != null)
            {
                // Parameters are saved before the data is cleared and the form disposed. A dialog
                // the user already closed has a null field, so nothing is saved for it.
                LinToSurParamDlg.SaveParam();
                LinToSurParamDlg.ClearAllData(true);
                LinToSurParamDlg.Dispose();
                LinToSurParamDlg = null;
            }

            // Pick-all mode may still be on from the X key, so it is ended before the picker
            // itself stops.
            PickTool.StopPickUp();
            PickTool.Stop();

            base.Stop();

            // After this, PickTool is null, which makes OnMouseUp return 0 for any late mouse
            // event.
            PickTool.Dispose();
            PickTool = null;

            // Each handler is removed only if it was added, so Stop also works after a constructor
            // that found no scene control.
            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            if (LayerVisiableEvent != null)
            {
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
                LayerVisiableEvent = null;
            }
            if (LayerScaleEvent != null)
            {
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandChangeScaleEvent -= LayerScaleEvent;
                LayerScaleEvent = null;
            }
        }

        /// <summary>
        /// 鼠标左键抬起消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Covers mouse events that arrive after Stop has released the picker.
            if (PickTool == null)
            {
                return 0;
            }

            // In pick-all mode the mouse-up goes to the picker; otherwise the base tool handles
            // it.
            if (PickUp)
            {
                return PickTool.OnMouseUp(sender, e);
            }

            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// 鼠标左键按下消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Mouse-down always returns 0 and never reaches the base tool.
            return 0;
        }

        /// <summary>
        /// 键盘按下消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 1; //向下传递
        }

        /// <summary>
        /// 键盘弹起消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // X toggles pick-all mode. A first press turns it on with StartPickUp(false), and a
            // second press turns it off with StopPickUp.
            if (e.KeyCode == Keys.X) //拾取所有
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
            else if (e.KeyCode == Keys.Escape) //退出工具
            {
                // 停止所有的工具
                Ctrl.SetActiveTool(null);
                // Escape returns 0 at once and skips base.OnKeyUp.
                return 0;
            }

            return base.OnKeyUp(sender, e);
        }

        /// <summary>
        /// 鼠标移动消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is reset to the default on every move.
            Ctrl.Cursor = Cursors.Default;

            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // The double-click is passed to the picker as a mouse-up before the base tool handles
            // it.
            PickTool.OnMouseUp(sender, e);

            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>    
        /// 自定义方法、行为函数    
        /// </summary>    
        /// <param name="set"></param>    
        public void Func_Actions(Result3DSet set)
        {
            int i = 0;

            Result3DItem item = null;
            SFeatureCls layer_obj = null;

            List<Result3DItem> listItems = new List<Result3DItem>();
            // Picks are filtered. Invalid models are skipped, and so is any item whose layer data
            // is not a line SFeatureCls. For example, 4 picks with 1 invalid and 1 on a surface
            // layer leave 2 items.
            for (i = 0; i < set.Num; i++)
            {
                item = set[i];

                if (!RalteTec.G3DEditTools.Plugin.ToolAPI.IsValidModel(item.Info))
                {
                    continue;
                }

                // The scene is found by the item's SddEntity and the layer by its LayerIndex cast
                // to int.
                layer_obj = Ctrl.GetScene(item.Info.SddEntity).GetLayerEx((int)item.Info.LayerIndex).GetData() as SFeatureCls;
                if ((layer_obj != null) && (layer_obj.GeomType == RalteTec.GeoObjects.GeomType.Line))
                {
                    listItems.Add(item);
                }
            }
            // An empty result returns before the dialog check, so picks that hold no line models
            // never reopen a closed dialog.
            if (listItems.Count < 1)
            {
                return;
            }

            // Recreates a dialog the user closed, with the same handlers and owner as in the
            // constructor.
            if (LinToSurParamDlg == null)
            {
                LinToSurParamDlg = new RalteTec.G3DEditTools.Plugin.ContouLineToSurfaceDlg(App, Ctrl);
                LinToSurParamDlg.OnEnd += new RalteTec.G3DEditTools.Plugin.ContouLineToSurfaceDlg.EndEvent(LintoSurParamDlg_OnEnd);
                LinToSurParamDlg.FormClosing += new FormClosingEventHandler(LintoSurParamDlg_FormClosing);
                LinToSurParamDlg.Show(new RalteTec.PlugUtility.Win32Window(XHelp.GetMainWindowHandle()));
            }

            foreach (Result3DItem Item in listItems)
            {
                // Each line model is added together with the current pick-all flag.
                LinToSurParamDlg.AddModel(Item.Info, PickUp);
            }

            listItems.Clear();
            listItems = null;
        }

        private void LintoSurParamDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the field makes TreeControl_Visiable return early, lets Func_Actions build
            // a new dialog, and makes Stop skip saving parameters.
            LinToSurParamDlg = null;
        }

        /// <summary>
        /// 拟合点
        /// </summary>
        /// <param name="InsertD3DotVec">补充点集合</param>
        /// <param name="boundlin">边界线</param>
        /// <param name="holeDots">内部点集合</param>
        /// <param name="type">插值类型 </param>
        private void InterpPntZVal(ref Dots3D InsertD3DotVec, Dots3D boundlin, Dots3D holeDots, int type)
        {
            // An empty insert set returns before any point set is built.
            if (InsertD3DotVec.Count < 1)
            {
                return;
            }

            Dots3D dotsOne = null;
            bool bDelete = false;
            // With hole dots, the boundary is cloned before they are appended, so the caller's
            // boundlin is left unchanged; bDelete marks the clone for disposal.
            if ((holeDots != null) && (holeDots.Count > 0))
            {
                dotsOne = boundlin.Clone();
                bDelete = true;
                dotsOne.Append(holeDots);
            }
            else //三维面构面时，没有插入点，轮廓线有起伏，构建三维面时会出错，故进行如下处理
            {
                dotsOne = boundlin;
            }
            switch (type)
            {
                case 0: //距离加权
                    {
                        break;
                    }
                case 1: //smartcontour
                    {
                        break;
                    }
                case 2: //双线性不规则格网插值
                    {
                        break;
                    }
            }

            // Only the clone is disposed. A boundlin used directly still belongs to the caller.
            if (bDelete)
            {
                dotsOne.Dispose();
                dotsOne = null;
            }
        }




        /// <summary>
        /// 确定事件
        /// </summary>
        private void LintoSurParamDlg_OnEnd()
        {
            //先判断当前编辑面图层是否存在，不存在直接退出
            RalteTec.Geologic.Map.GMSimpleLayer layer = ActiveLayerObj.GetActiveLayer(App, RalteTec.GeoObjects.GeomType.Surface, true);
            // Without an active surface layer there is nowhere to store the result, so the user is
            // told and nothing is read from the dialog.
            if (layer == null)
            {
                System.Windows.Forms.MessageBox.Show("请设置当前编辑面图层！", "提示");
                return;
            }

            Dots3D LintoCC = null,
                BoundryLine = null,
                HoleDots = null;

            int pCol = 0;
            bool blsBoundry = true;
            int method = 0;
            double xinter = 0.0;
            double yinter = 0.0;
            // method selects the CreateSurface algorithm and pCol becomes the fill colour of the
            // new surface.
            LinToSurParamDlg.GetData(ref LintoCC, ref BoundryLine, ref HoleDots, ref pCol, out blsBoundry, out xinter, out yinter, out method);

            if ((LintoCC == null) || (BoundryLine == null)) //里面的线至少需要2条
            {
                return;
            }
            // For example, a boundary with one point returns here silently, with no message.
            if ((LintoCC.Count < 2) || (BoundryLine.Count < 2)) //里面的线至少需要2个点
            {
                return;
            }

            Dots3D ControlDot = null; // 内部控制点

            // The hole dots are cloned so that ControlDot can be disposed after surface creation
            // without touching the dialog's data.
            if ((HoleDots != null) && (HoleDots.Count > 0))
            {
                if (ControlDot == null)
                {
                    ControlDot = HoleDots.Clone();
                }
                else
                {
                    ControlDot.Append(HoleDots);
                }
            }

            //构面
            long nResult = 0;
            GeoAnySurface surface = new GeoAnySurface(); //对应大区域的曲面
            // The boundary and the contour lines go to CreateSurface; a result below 1 is treated
            // as failure.
            nResult = RalteTec.Geologic.Model.TraitModel.GeoMode.CreateSurface(BoundryLine, LintoCC
                , null, method, ref surface); //构面

            if (ControlDot != null)
            {
                ControlDot.Dispose();
                ControlDot = null;
            }

            if (nResult < 1)
            {
                surface.Dispose();
                surface = null;
                System.Windows.Forms.MessageBox.Show("线构面失败！", "提示");
                return;
            }
            // A reported success is still rejected when the surface has no points or no triangles,
            // with the same message.
            if (surface.GetPointNum() < 1 || surface.GetTriangleNum() < 1)
            {
                surface.Dispose();
                surface = null;
                System.Windows.Forms.MessageBox.Show("线构面失败！", "提示");
                return;
            }

            SurfaceInfo surInfo = new SurfaceInfo();
            surInfo.FillColor = pCol;
            // The surface goes into the active layer's GeoSurCls; the returned ID is used for both
            // the history record and the refresh.
            long lDotID = ActiveLayerObj.GeoSurCls.Append(surface, null, surInfo);

            // Start and End enclose a single New record for the appended surface, keyed by layer
            // and ID.
            RalteTec.Edit3D.History.HistorySingle.Initialize(Ctrl);  //历史纪录
            RalteTec.Edit3D.History.HistorySingle.Start(this.ToString());
            RalteTec.Edit3D.History.HistorySingle.AppendOperData(ActiveLayerObj.GeoSurCls, lDotID, RalteTec.GeoMap.OperationType.New);
            RalteTec.Edit3D.History.HistorySingle.End();

            // The surface and its info are released only after Append and the history record have
            // used them.
            surface.Dispose();
            surface = null;
            surInfo.Dispose();
            surInfo = null;

            //刷新
            GMRunTime.UpdateModel(App, ActiveLayerObj.GeoSurCls.URL, (int)lDotID, ModelOperType.New);
        }
    }
}
