/*
 * Runs an interactive tool in the 3D scene that removes single vertices from a selected line
 * feature. A left double-click with no vertex under the cursor goes to PickTool, whose Picked
 * event calls Func_LineDelPnts; that selects the first line model hit and shows its vertices as
 * snap dots. A left double-click while a vertex is caught goes instead to the snap manager, whose
 * registered callback SnpatorObj_SnapClickEvent checks that the vertex belongs to the selected
 * line and then calls DelLinDot. SelList holds the selection, and hasCatch links OnMouseMove to
 * the next double-click. Stop removes every subscription the constructor made.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.Edit3D;
using RalteTec.Edit3D.History;
using RalteTec.Edit3DTools;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.PluginEngine;
using static RalteTec.PlugUtility.XProgress;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Info;
using TraitModel = RalteTec.Geologic.Model.TraitModel;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    ///  线上删点
    /// </summary>
    public class CLineDelPntsCls : BasTool
    {
        private IApplication App = null;
        private SceneControl Ctrl = null;
        private PickTool PickTool = null;

        /// <summary>
        /// Holds the selected model. The code keeps it at zero or one entry, and vertex catching
        /// and deletion only proceed when it holds exactly one. Stop sets it to null.
        /// </summary>
        private List<ModelInfo> SelList = null;
        private ModelingParamMngCls ModelParamMng = null;
        private XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent = null;//用于删除后刷新三维操作区界面
        private XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent = null;//用于删除后刷新三维操作区界面
        /// <summary>
        /// Owns the vertex markers of the selected line and reports which marker is under the
        /// cursor.
        /// </summary>
        private SnapDotsMng SnapDotObj = null;
        /// <summary>
        /// Set by OnMouseMove when a vertex is under the cursor and cleared once a left
        /// double-click consumes it. It decides whether that double-click deletes a vertex or picks
        /// a model.
        /// </summary>
        private bool hasCatch = false;
        /// <summary>
        /// Status-bar item. It stays null if the container has no OperateStatic entry, and caption
        /// updates are then skipped.
        /// </summary>
        private IStatic OperStatic = null;
        private MouseEventHandler MouseDoubleEvent = null;
        private ModelingParamMngCls.UpdateParamEvent UpdateParamEvent = null;

        public CLineDelPntsCls(IApplication hook)
        {            
            App = hook;
            Ctrl = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);

            if (Ctrl != null)
            {
                // 构建拾取对象
                PickTool = new PickTool(Ctrl);

                // 事件处理（拾取完成）
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);

                // 事件处理（双击结束）
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;

                // Registers this object as the scene's active tool, then starts the picker.
                // Without a scene control neither happens and PickTool stays null.
                Ctrl.SetActiveTool(this);

                Start();
            }
 

            hasCatch = false;

            // 初始化节点管理对象
            uint dotMask = 0;
            dotMask += (uint)SnapDotType.emCrossDot_Type; //十字光标点
            dotMask += (uint)SnapDotType.emProjectPnt_Type;//投影点类型
            // The mask combines both snap-point kinds and is handed to SnapDotsMng together with
            // the scene control.
            SnapDotObj = new SnapDotsMng(this.Ctrl, dotMask);
            // Vertex clicks come back through SnpatorObj_SnapClickEvent, which is the path that
            // leads to DelLinDot.
            SnapDotObj.SetSnapDotEvent(SnpatorObj_SnapClickEvent);

            if (Ctrl != null)
            {
                // 进行三维图层可见性设置时的回调.
                LayerVisiableEvent = new XtraEditTreeControl.ICommandVisiableHandle(this.TreeControl_Visiable);
                // These are static events, so they keep a reference to this instance until Stop
                // removes the handlers. Without that removal the tool would go on receiving
                // tree-control callbacks after it ends.
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;

                // 进行深度范围设置时的回调
                LayerScaleEvent = new XtraEditTreeControl.ICommandScaleHandle(TreeControl_Scale);
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;
            }

            // 设置状态栏
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic); ;
            if (null != OperStatic)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "线上删点");
            }

            SelList = new List<ModelInfo>();
            // Shared singleton whose colour and dPntSize are read whenever markers are drawn or
            // restyled. Its UpdateParamHand subscription is also removed in Stop.
            ModelParamMng = ModelingParamMngCls.CreateSingleton();
            UpdateParamEvent = new ModelingParamMngCls.UpdateParamEvent(ModelParamMng_UpdateParamHand);
            ModelParamMng.UpdateParamHand += UpdateParamEvent;
        }


        /// <summary>
        /// 建模参数发生变化.
        /// </summary>
        /// <param name="ExtPnt"></param>
        /// <param name="ClrSize"></param>
        /// <returns></returns>
        private long ModelParamMng_UpdateParamHand(bool ExtPnt, bool ClrSize)
        {
            // 更新所有节点的颜色和大小
            if (ClrSize)
            {
                // Only the colour/size flag is acted on: ExtPnt is ignored, and the handler
                // returns 1 either way. Existing markers are restyled with the current shared
                // parameters.
                this.SnapDotObj.UpdateAllDotsClrAndSize(this.ModelParamMng.colour, this.ModelParamMng.dPntSize);
            }
            return 1;
        }


        /// <summary>
        /// Checks run before any deletion. A failed snap is ignored, and a selection that is null
        /// or does not hold exactly one model resets the snap state. A null model info returns
        /// without a reset.
        /// </summary>
        private void SnpatorObj_SnapClickEvent(SnapStru snapStru)
        {
            if (!snapStru.bSuccess)
            {
                return;
            }

            if (null == SelList)
            {
                SnapDotObj.ResetState();
                return;
            }

            if (1 != SelList.Count)
            {
                SnapDotObj.ResetState();
                return;
            }

            // 判断是否是同一对象
            if (null == snapStru.modelInfo)
            {
                return;
            }

            // The snapped model's identity is copied into a fresh ModelInfo so ToolAPI.SameModel
            // can compare it with SelList[0]. A vertex from another model resets the snap state
            // instead of deleting anything.
            ModelInfo info = new ModelInfo();
            info.LayerIndex = snapStru.modelInfo.LayerIndex;
            info.ModelID = snapStru.modelInfo.ModelID;
            info.SddEntity = snapStru.modelInfo.SddEntity;
            bool bSameObj = ToolAPI.SameModel(info, SelList[0]);
            if (!bSameObj)
            {
                info = null;
                SnapDotObj.ResetState();
                return;
            }

            info = null;
            // snapDot is the vertex to remove, and Tag identifies its marker inside the snap
            // manager.
            DelLinDot(snapStru.snapDot, snapStru.Tag);
        }

        /// <summary>
        /// 拾取到模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Only a successful pick reaches selection; a failed one leaves the current selection
            // and markers unchanged.
            if (e.IsSuccess)
            {
                Func_LineDelPnts(e.Sel3DSet);
            }
        }

        void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 三维图层可见性设置时的响应函数
        /// </summary>
        /// <param name="layers"></param>
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            List<GeomType> geomTypes = new List<GeomType>();
            geomTypes.Add(GeomType.LINE);

            // The geometry filter holds only LINE, the one type this tool selects.
            ToolAPI.TreeControlVisiable(layers, this.Ctrl, this.SelList, geomTypes, CustomDisplayType.emCustomDisplayBasMarker, 0, false, null);
            geomTypes.Clear();
            geomTypes = null;
        }

        /// <summary>
        /// 使用图层列表控件调整图层的深度范围时.
        /// </summary>
        /// <param name="layers"></param>
        public void TreeControl_Scale(List<GMLayer> layers, Dot3D scale)
        {
            List<GeomType> geomTypes = new List<GeomType>();
            geomTypes.Add(GeomType.LINE);
            int GraphCount = ToolAPI.TreeControlVisiable(layers, this.Ctrl, this.SelList, geomTypes, CustomDisplayType.emCustomDisplayBasMarker, 0, false, null);

            // When ToolAPI reports zero or fewer graphics, the markers keep their current scale.
            // Otherwise they are rescaled to the new depth range.
            if (0 >= GraphCount)
            {
                return;
            }

            if (this.SnapDotObj != null)
            {
                this.SnapDotObj.UpdateScale(scale);
            }

            geomTypes = null;
        }

        #region BasTool 成员
        /// <summary>
        /// 启动工具
        /// </summary>
        public override void Start()
        {
            // 启动拾取对象
            PickTool.Start();
            base.Start();
        }

        /// <summary>
        /// 停止工具
        /// </summary>
        public override void Stop()
        {
            // Afterwards PickTool and SelList are null, and OnMouseUp and OnMouseMove check for
            // that before using them.
            if (null != OperStatic)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }

            // 移出事件（双击结束）
            if (null != MouseDoubleEvent)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            if (null != LayerVisiableEvent)
            {
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
                LayerVisiableEvent = null;
            }
            if (null != LayerScaleEvent)
            {
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandChangeScaleEvent -= LayerScaleEvent;
                LayerScaleEvent = null;
            }
            if (null != UpdateParamEvent)
            {
                ModelParamMng.UpdateParamHand -= UpdateParamEvent;
                UpdateParamEvent = null;
            }

            if (null != SnapDotObj)
            {
                SnapDotObj.ReleaseMng();
                SnapDotObj = null;
            }

            // The picker is stopped before base.Stop, disposed after it, and then nulled so later
            // mouse-up calls return early.
            PickTool.Stop();
            base.Stop();
            PickTool.Dispose();
            PickTool = null;

            SelList.Clear();
            SelList = null;

            Ctrl.StopCustomDisplay();
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Guards against mouse events that arrive after Stop has disposed the picker.
            if (null == PickTool)
            {
                return 0;
            }
            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {           
            return 0;
        }

        /// <summary>
        /// OnKeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 1;
        }

        /// <summary>
        /// OnKeyUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)
            {
                // 退出工具
                Ctrl.SetActiveTool(null);
                return 0;
            }
            return base.OnKeyUp(sender, e);
        }

        /// <summary>
        /// OnMouseMove
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is reset on every move and switched to the catch cursor only while a
            // vertex of the single selected line is under the mouse.
            Ctrl.Cursor = Cursors.Default;

            if (null == SelList)
            {
                return 0;
            }
            
            if (1 != SelList.Count)
            {
                return 0;
            }

            // A return of one or more from the snap manager means a vertex lies under the mouse.
            if (SnapDotObj.OnMouseMove(sender, e, this.SelList) >= 1)
            {
                hasCatch = true;
                Ctrl.Cursor = G3DCursors.CatchedDot;
            }
            else
            {
                hasCatch = false;
            }
            return base.OnMouseMove(sender, e);
        }

        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A caught vertex takes priority, so the double-click goes to the snap manager
                // rather than to the picker. hasCatch is cleared, so the next deletion needs a
                // fresh hover.
                if (hasCatch)
                {
                    SnapDotObj.OnMouseDown(sender, e);
                    hasCatch = false;
                }
                else
                {
                    // With no vertex caught, the double-click is handed to PickTool for model
                    // picking.
                    PickTool.OnMouseUp(sender, e);
                }              
            }

            // 右键取消选择
            if (e.Button == MouseButtons.Right)
            {
                // A right double-click clears the highlight, the selection and every marker,
                // returning the tool to its unselected state.
                Ctrl.StopCustomDisplay();
                if (SelList != null)
                {
                    SelList.Clear();
                }
                SnapDotObj.ClearAllDot();
            }

            return base.OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// 画线.
        /// </summary>
        public void DrawLin(Dots3D dots, Dot3D scale)
        {         
            // 画线
            this.SnapDotObj.ClearAllDot();
            // Old markers are cleared first, so only the vertices of SelList[0] remain. SelList
            // must already hold the line, and scale may be null when the layer is not a
            // ModelLayer.
            this.SnapDotObj.AddDotsToMng(this.SelList[0], dots, scale, this.ModelParamMng.colour, this.ModelParamMng.dPntSize);
        }


        /// <summary>
        /// 删除线上点.
        /// </summary>
        public void DelLinDot(Dot3D dot, object tag)
        {
            // Requires exactly one selected model whose layer data is a feature class holding a
            // GeoVarLine. The snap callback checks the count and the model identity before
            // calling.
            SFeatureCls dataset = Ctrl.GetScene(SelList[0].SddEntity).GetLayerEx(SelList[0].LayerIndex).GetData() as SFeatureCls;
            GeoVarLine geo = dataset.GetGeometry(SelList[0].ModelID) as GeoVarLine;

            // The history block is opened and closed around AppendOperData before LineDelPoint
            // changes geo, so the update record is registered ahead of the edit.
            HistorySingle.Initialize(this.Ctrl);
            HistorySingle.Start(ToString());

            HistorySingle.AppendOperData(dataset, SelList[0].ModelID, OperationType.Update);
            HistorySingle.End();

            // geo is edited in place and then written back with the feature's existing attributes
            // and info unchanged.
            TraitModel.GeoMode.LineDelPoint(geo, dot);

            dataset.Update(SelList[0].ModelID, geo, dataset.GetAtt(SelList[0].ModelID), dataset.GetInfo(SelList[0].ModelID));
            // The deleted vertex's marker is removed by its tag so the remaining markers still
            // match the line.
            SnapDotObj.DelDotsToMng(tag);

            SnapDotObj.ResetState();
            this.Ctrl.UpdateScene(this.Ctrl.GetScene(SelList[0].SddEntity), SelList[0].LayerIndex, SelList[0].ModelID, ModelOperType.Update);

            // Stopping and restarting the custom display redraws the highlight for the updated
            // line.
            Ctrl.StopCustomDisplay();    
            Ctrl.StartCustomDisplay(Ctrl.GetScene(SelList[0].SddEntity), SelList[0].LayerIndex, new uint[] { SelList[0].ModelID }, CustomDisplayType.emCustomDisplayBasMarker);
        }

        /// <summary>
        /// 功能
        /// </summary>
        /// <param name="set"></param>
        public void Func_LineDelPnts(Result3DSet set)
        {            
            int i = 0;
            Result3DItem info = null;
            bool sameModel = false;
            Scene scene = null;
            Dot3D scale = null;
            G3DLayer layer = null;

            GeoVarLine geo = null;
            SFeatureCls dataset = null;
            GeomType geomType = GeomType.emPoint;
            List<Result3DItem> listModel = new List<Result3DItem>();

            // Scans the pick results in order and keeps only the first valid model whose dataset
            // is a line feature class. The break leaves dataset and scale belonging to that model.
            for (i = 0; i < set.Num; i++)
            {
                info = set[i];
                if (!ToolAPI.IsValidModel(info.Info))
                {
                    continue;
                }
                scene = this.Ctrl.GetScene(info.Info.SddEntity);                
                layer = scene.GetLayerEx(info.Info.LayerIndex);

                // 得到数据集
                dataset = layer.GetData() as SFeatureCls;
                if (null == dataset)
                {
                    continue;
                }
                geomType = dataset.GeomType;
                if (geomType == GeomType.LINE)
                {
                    ModelLayer ml = layer as ModelLayer;
                    if (null != ml)
                    {
                        // scale stays null unless the layer is a ModelLayer.
                        scale = ml.GetScale();
                    }
                    listModel.Add(info);
                    break;
                }
            }

            // If no line is among the picks, the selection is left untouched.
            if (listModel.Count < 1)
            {
                return;
            }
            geo = dataset.GetGeometry(listModel[0].Info.ModelID) as GeoVarLine;
            //判断是否是同一模型
            if (this.SelList.Count < 1)
            {
                this.SelList.Add(listModel[0].Info);
            }
            else
            {
                // Picking the same line again replaces the entry and returns without redrawing,
                // keeping the current markers; a different line replaces the selection and is
                // drawn. For example, with line A selected, picking A returns here, while picking
                // B selects B and draws its vertices.
                sameModel = ToolAPI.SameModel(listModel[0].Info, SelList[0]);
                SelList.Clear();
                SelList.Add(listModel[0].Info);
                if (sameModel)
                {
                    return;
                }
            }

            // Markers are built from every vertex of the line, and then only that line is
            // highlighted through the custom display.
            DrawLin(geo.Get3Dots(), scale);        
            Ctrl.StopCustomDisplay();            
            Ctrl.StartCustomDisplay(Ctrl.GetScene(SelList[0].SddEntity), SelList[0].LayerIndex, new uint[] { SelList[0].ModelID }, CustomDisplayType.emCustomDisplayBasMarker);
            listModel = null;
        }        
        #endregion
    }
}
