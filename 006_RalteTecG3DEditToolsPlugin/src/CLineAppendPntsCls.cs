/*
 * A scene-control tool that inserts new vertices into a picked 3D line feature. Double clicks are
 * passed to the pick tool, and its successful Picked events feed Func_LineAppedPnts. The first
 * valid line pick selects that line and shows its vertices as snap dots; a later pick on the same
 * line inserts the picked world position into it. SelList holds the current selection and
 * SnapDotObj the dots, and the layer-tree handlers also use both to redraw and rescale. The
 * constructor subscribes to scene, tree and parameter events, and Stop detaches them and releases
 * the dots and the pick tool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.Scene3D;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Edit3D.History;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.Edit3DTools;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CLineAppendPntsCls : BasTool
    {
        IApplication App;                    //应用程序对象
        SceneControl Ctrl = null;            //场景对象
        IStatic OperStatic = null;           //操作的静态条
        PickTool PickTool = null;            //拾取点线面等模型的工具
        MouseEventHandler MouseDoubleEvent = null;                 //鼠标双击事件
        ModelingParamMngCls ModelParamMng = null;                  //公共参数的管理单例对象
        /// <summary>
        /// Func_LineAppedPnts keeps at most one entry here: the line picked last, which is compared
        /// with the next pick to decide between selecting and inserting.
        /// </summary>
        List<ModelInfo> SelList = null;                            //选择的模型列表
        XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent = null;          //可视化事件委托
        XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent = null;                //模型比例事件委托
        ModelingParamMngCls.UpdateParamEvent UpdateParamEvent = null;    //图元默认颜色修改事件委托
        SnapDotsMng SnapDotObj = null;                             //吸附点的管理对象

        /// <summary>
        /// 线上加点功能的构造函数
        /// </summary>
        /// <param name="hook">应用程序对象</param>
        public CLineAppendPntsCls(IApplication hook)
        {
            App = hook;
            // Picking, the double-click hook, tool activation and the tree events are wired only
            // when the map control is a SceneControl.
            Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += PickTool_Picked;
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                // Registers this instance as the control's active tool before picking is started.
                Ctrl.SetActiveTool(this);
                Start();
                LayerVisiableEvent = new XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
                XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
                LayerScaleEvent = new XtraEditTreeControl.ICommandScaleHandle(TreeControl_Scale);
                XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;
            }
            // The dot manager is created even when Ctrl is null, but the pick tool, double-click
            // hook and tree events exist only with a scene control.
            SnapDotObj = new SnapDotsMng(Ctrl, 0u);
            // The status item is looked up by the OperateStatic type name; when it is absent, no
            // caption is set here or in Stop.
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "线上加点");
            }
            SelList = new List<ModelInfo>();
            // Follows parameter changes from the shared singleton so dot colour and size stay in
            // step; Stop removes this handler.
            ModelParamMng = ModelingParamMngCls.CreateSingleton();
            UpdateParamEvent = new ModelingParamMngCls.UpdateParamEvent(ModelParamMng_UpdateParamHand);
            ModelParamMng.UpdateParamHand += UpdateParamEvent;
        }

        /// <summary>
        /// 参数变化的处理函数
        /// </summary>
        /// <param name="ExtPnt">外部的点是否变化</param>
        /// <param name="ClrSize">颜色大小是否变化</param>
        private long ModelParamMng_UpdateParamHand(bool ExtPnt, bool ClrSize)
        {
            // Only colour or size changes are acted on; ExtPnt is ignored and the method returns 1
            // in every case.
            if (ClrSize)
            {
                SnapDotObj.UpdateAllDotsClrAndSize(ModelParamMng.colour, ModelParamMng.dPntSize);
            }
            return 1;
        }

        /// <summary>
        /// 拾取对象事件的处理函数
        /// </summary>
        /// <param name="sender">场景控件对象</param>
        /// <param name="e">拾取事件对象</param>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                Func_LineAppedPnts(e.Sel3DSet);
            }
        }

        /// <summary>
        /// 鼠标双击活动的处理函数
        /// </summary>
        /// <param name="sender">场景控件对象</param>
        /// <param name="e">鼠标事件的对象</param>
        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 图层的可视化变更事件的触发函数
        /// </summary>
        /// <param name="layers">图层集合</param>
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            List<GeomType> geomTypes = new List<GeomType>();
            geomTypes.Add(GeomType.enumGeomType_GeoLine);
            // Refreshes the custom line display for the changed layers against the current
            // selection; the returned count is not used here.
            int nSels = ToolAPI.TreeControlVisiable(layers, Ctrl, SelList, geomTypes, CustomDisplayType.N3DCustomDisplayType_GeoLine, 0, false, null);
            geomTypes = null;
            return;
        }

        /// <summary>
        /// 层比例变更事件的处理函数
        /// </summary>
        /// <param name="layers">图层集合</param>
        /// <param name="scale">变更为的比例</param>
        public void TreeControl_Scale(List<GMLayer> layers, Dot3D scale)
        {
            List<GeomType> geomTypes = new List<GeomType>();
            geomTypes.Add(GeomType.enumGeomType_GeoLine);
            int n = ToolAPI.TreeControlVisiable(layers, Ctrl, SelList, geomTypes, CustomDisplayType.N3DCustomDisplayType_GeoLine, 0, false, null);

            // Dots are rescaled only when the refresh returns a positive count and the dot manager
            // still exists, that is, before Stop has run.
            if (n > 0 && SnapDotObj != null)
            {
                SnapDotObj.UpdateScale(scale);
            }
            geomTypes = null;
        }

        /// <summary>
        /// 开始应用
        /// </summary>
        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }

        /// <summary>
        /// 停止应用
        /// </summary>
        public override void Stop()
        {
            // Each handler is detached only if it is still attached, and its field is then nulled,
            // so a repeated call skips those steps.
            if(OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }
            if(MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            if(LayerVisiableEvent != null)
            {
                XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
                LayerVisiableEvent = null;
            }
            if(LayerScaleEvent != null)
            {
                XtraEditTreeControl.ICommandChangeScaleEvent -= LayerScaleEvent;
                LayerScaleEvent = null;
            }
            if(UpdateParamEvent != null)
            {
                ModelParamMng.UpdateParamHand -= UpdateParamEvent;
                UpdateParamEvent = null;
            }
            if (SnapDotObj != null)
            {
                SnapDotObj.ClearAllDot();
                SnapDotObj.ReleaseMng();
                SnapDotObj = null;
            }
            if (PickTool != null)
            {
                // The pick tool is stopped before base.Stop and disposed only after it.
                PickTool.Stop();
            }
            base.Stop();
            if (PickTool != null)
            {
                PickTool.Dispose();
                PickTool = null;
            }
            Ctrl.StopCustomDisplay();
            if (SelList != null)
            {
                SelList.Clear();
                SelList = null;
            }
        }

        /// <summary>
        /// 接管场景的鼠标松开事件
        /// </summary>
        /// <param name="sender">场景控件的对象</param>
        /// <param name="e">鼠标事件的对象</param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Once Stop has nulled PickTool, mouse-up returns 0 without reaching the base handler.
            if (PickTool == null)
            {
                return 0;
            }
            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// 接管场景的鼠标按下事件
        /// </summary>
        /// <param name="sender">场景控件的对象</param>
        /// <param name="e">鼠标事件的对象</param>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {

            // Mouse-down is never passed to the base tool and always returns 0.
            return 0;
        }

        /// <summary>
        /// 接管场景的键盘的按键状态为按下事件
        /// </summary>
        /// <param name="sender">场景控件的对象</param>
        /// <param name="e">键盘事件的对象</param>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Key-down always returns 1 without calling the base tool.
            return 1;
        }

        /// <summary>
        /// 接管场景的键盘的按键状态为弹起事件
        /// </summary>
        /// <param name="sender">场景控件的对象</param>
        /// <param name="e">键盘事件的对象</param>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Escape clears the control's active tool instead of reaching the base handler.
            if (e.KeyCode == Keys.Escape)
            {
                Ctrl.SetActiveTool(null);
                return 0;
            }
            return base.OnKeyUp(sender, e);
        }

        /// <summary>
        /// 接管场景的鼠标移动事件
        /// </summary>
        /// <param name="sender">场景控件的对象</param>
        /// <param name="e">鼠标事件的对象</param>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Resets the cursor to the default on every move.
            Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        /// <summary>
        /// 接管场景的鼠标双击事件
        /// </summary>
        /// <param name="sender">场景控件的对象</param>
        /// <param name="e">鼠标事件的对象</param>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A double click is handed to the pick tool as a mouse-up before the base handler
            // runs.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 线上加点处理函数
        /// </summary>
        public void Func_LineAppedPnts(Result3DSet set)
        {
            // Example: the first pick on line A only selects it and shows its vertices. A second
            // pick on A at world position P records an undo entry, inserts P into A and adds one
            // dot at P, keeping A selected. A pick on another line B replaces the selection with B
            // and rebuilds the dots from B's vertices.
            int i = 0;
            Result3DItem item = null;
            bool IsSameModel = false;
            Scene scene = null;
            G3DLayer g3dLayer = null;
            ModelLayer modelLayer = null;
            SFeatureCls SFeatureClsObj = null;
            RalteTec.GeoObjects.Geometry.Dot3D scale = null;
            List<Result3DItem> itemList = new List<Result3DItem>();
            // Only the first hit that is a valid model on a line feature class is used. The break
            // keeps SFeatureClsObj and scale belonging to that hit, since later items would
            // overwrite them.
            for (i = 0; i < set.Num; i++)
            {
                item = set[i];
                if (!ToolAPI.IsValidModel(item.Info))
                {
                    continue;
                }
                scene = Ctrl.GetScene(item.Info.SddEntity);
                g3dLayer = scene.GetLayerEx((int)item.Info.LayerIndex);
                SFeatureClsObj = g3dLayer.GetData() as SFeatureCls;
                if (SFeatureClsObj == null || SFeatureClsObj.GeomType != GeomType.enumGeomType_GeoLine)
                {
                    continue;
                }
                modelLayer = g3dLayer as ModelLayer;
                if (modelLayer != null)
                {
                    // scale stays null when the layer is not a ModelLayer and is passed on as
                    // null.
                    scale = modelLayer.GetScale();
                }
                itemList.Add(item);
                break;
            }
            // When no valid line was picked, the selection and dots are left unchanged.
            if (itemList.Count < 1)
            {
                return;
            }
            GeoVarLine pLine = SFeatureClsObj.GetGeometry(itemList[0].Info.ModelID) as GeoVarLine;
            // With no earlier selection the pick only selects; IsSameModel stays false, so the
            // dots are built from the line's vertices below.
            if (SelList.Count < 1)
            {
                SelList.Add(itemList[0].Info);
            }
            else
            {
                // The previous selection is replaced in both branches after this comparison.
                IsSameModel = ToolAPI.SameModel(itemList[0].Info, SelList[0]);
                SelList.Clear();
                if (IsSameModel)
                {
                    // The update is appended to history before LineAddPoint changes the geometry.
                    HistorySingle.Initialize(Ctrl);
                    HistorySingle.Start(this.ToString());
                    HistorySingle.AppendOperData(SFeatureClsObj, itemList[0].Info.ModelID, OperationType.enumOperation_Update);
                    HistorySingle.End();
                    // The picked world position becomes a new vertex, and the edited geometry is
                    // then written back to the feature class under the same model ID.
                    RalteTec.Geologic.Model.TraitModel.GeoMode.LineAddPoint(pLine, itemList[0].WorldPos);
                    SFeatureClsObj.Update(itemList[0].Info.ModelID, pLine, null, null);
                    // Only the new vertex is added as a dot; the existing dots are kept.
                    SnapDotObj.AddDotsToMng(itemList[0].Info, itemList[0].WorldPos, scale, ModelParamMng.colour, ModelParamMng.dPntSize);
                }
                SelList.Add(itemList[0].Info);
            }
            // Selecting a line or switching to another one replaces all dots with the vertices of
            // the selected line.
            if (!IsSameModel)
            {
                SnapDotObj.ClearAllDot();
                SnapDotObj.AddDotsToMng(itemList[0].Info, pLine.Get3Dots(), scale, ModelParamMng.colour, ModelParamMng.dPntSize);
            }
            // Refreshes the selected model in its scene and restarts its custom line display, so
            // the highlight follows the current selection.
            Ctrl.UpdateScene(Ctrl.GetScene(SelList[0].SddEntity), (int)SelList[0].LayerIndex, SelList[0].ModelID, ModelOperType.enumModelOperType_Update);
            Ctrl.StopCustomDisplay();
            Ctrl.StartCustomDisplay(Ctrl.GetScene(SelList[0].SddEntity), SelList[0].LayerIndex, new uint[] { SelList[0].ModelID }, CustomDisplayType.N3DCustomDisplayType_GeoLine);
        }
    }
}
