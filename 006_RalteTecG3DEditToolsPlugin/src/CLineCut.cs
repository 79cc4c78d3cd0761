/*
 * Provides a scene tool that splits one line model in two, plus two menu commands that open the
 * snap-parameter dialog and the modeling-parameter form. A left double-click goes either to the
 * snap manager, when a vertex dot is under the cursor, or to the pick tool, whose result reaches
 * Func_Actions. The first picked line is stored in SelList and its vertices are drawn as snap
 * dots. A second pick on the same line, or a snap click on one of its dots, calls CutLinByDot.
 * CutLinByDot overwrites the original with the first part, appends the second part with a changed
 * colour, groups both edits in one history transaction and refreshes the scene. SelList is shared
 * by the mouse, snap and layer-notification handlers, and Stop unhooks every handler and releases
 * the pick tool and snap manager.
 */
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Scene3D;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Map;
using RalteTec.G3DEditTools.Plugin;
using RalteTec.Edit3D.History;
using System.Windows.Forms;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.Geologic.Model;
using RalteTec.G3DMappingBase;
using RalteTec.Edit3DTools;
using RalteTec.UI.Controls;
using RalteTec.PlugUtility;
using RalteTec.PluginEngine;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 剪切线
    /// </summary>
    public class CLineCutCls : BasTool
    {
        /// <summary>
        /// 插件接口
        /// </summary>
        private RalteTec.PluginEngine.IApplication App = null;
        /// <summary>
        /// 控制接口
        /// </summary>
        private SceneControl Ctrl = null;
        /// <summary>
        /// 捕捉器
        /// </summary>
        private RalteTec.Scene3D.PickTool PickTool = null;
        /// <summary>
        /// 捕捉事件
        /// </summary>
        private MouseEventHandler MouseDoubleEvent = null;
        /// <summary>
        /// 插件功能接口
        /// </summary>
        private IStatic OperStatic = null;
        /// <summary>
        /// 当前选择集
        /// </summary>
        private List<RalteTec.Scene3D.ModelInfo> SelList = null;
        /// <summary>
        /// 运行时建模参数管理器
        /// </summary>
        private ModelingParamMngCls ModelParamMng = null;
        /// <summary>
        ///可见性改变通知
        /// </summary>
        private XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent = null;
        /// <summary>
        /// 比例改变通知
        /// </summary>
        private XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent = null;
        /// <summary>
        /// 当前系统图库
        /// </summary>
        SystemLibrary systemlib = null;
        /// <summary>
        /// 捕捉管理
        /// </summary>
        private SnapDotsMng SnapDotObj = null;
        /// <summary>
        /// 已经捕捉到
        /// </summary>
        private bool hasCatch = false;
        /// <summary>
        /// 建模参数改变
        /// </summary>
        private ModelingParamMngCls.UpdateParamEvent UpdateParamEvent = null;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hook"></param>
        public CLineCutCls(RalteTec.PluginEngine.IApplication hook)
        {
            // If no scene control is found, the rest of the setup is skipped, so PickTool,
            // SnapDotObj, SelList and every event hook stay null.
            App = hook;
            Ctrl = (SceneControl)GMRunTime.GetMapControl(App, RalteTec.G3DMappingBase.CtrlType.GMW_SCENECTRL);
            if (Ctrl == null)
                return;
            PickTool = new RalteTec.Scene3D.PickTool(Ctrl);
            // Successful picks are routed through PickTool_Picked into Func_Actions.
            PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);

            // The delegate is kept in a field so Stop can unsubscribe the same instance.
            MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
            Ctrl.MouseDoubleClick += MouseDoubleEvent;

            // Registers this object as the control's active tool; OnKeyUp passes null here to
            // leave the tool on Escape.
            Ctrl.SetActiveTool(this);

            // Start starts the pick tool before the base tool.
            Start();
            //捕捉
            uint allowType = 8192;
            // allowType is passed unchanged to the snap manager as its allowed-type filter.
            SnapDotObj = new SnapDotsMng(Ctrl, allowType);
            // Clicks on a snap dot come back through SnpatorObj_SnapClickEvent, which may trigger
            // a cut.
            SnapDotObj.SetSnapDotEvent(SnpatorObj_SnapClickEvent);

            //注册图层可见性改变通知
            LayerVisiableEvent = new XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
            // These tree-control events are static, so the handler must be removed in Stop or the
            // event would keep referencing this tool after it ends.
            XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
            //注册图层比例尺改变通知
            LayerScaleEvent = new XtraEditTreeControl.ICommandScaleHandle(TreeControl_Scale);
            XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;

            // Looks up the status object by the full type name of OperateStatic; on a miss
            // OperStatic stays null and the caption updates here and in Stop are skipped.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                //注册插件确保插件可以加载，并且获取工程链接
                App.PluginContainer.SetStaticCaption(OperStatic, "剪断线");
            }

            SelList = new List<RalteTec.Scene3D.ModelInfo>();
            //运行时建模参数管理器
            ModelParamMng = ModelingParamMngCls.CreateSingleton();
            UpdateParamEvent = new ModelingParamMngCls.UpdateParamEvent(ModelParamMng_UpdateParamHand);
            ModelParamMng.UpdateParamHand += UpdateParamEvent;

            // systemlib is filled later by Func_Actions from the model layer of the picked line,
            // and CutLinByDot uses it to choose the new line's colour.
            systemlib = null;
        }

        /// <summary>
        /// 更新建模参数事件
        /// </summary>
        /// <param name="ExtPnt"></param>
        /// <param name="ClrSize"></param>
        /// <returns></returns>
        private long ModelParamMng_UpdateParamHand(bool ExtPnt, bool ClrSize)
        {
            // Only the colour/size flag is acted on here: existing dots are recoloured and resized
            // with the manager's current values, and ExtPnt is ignored.
            if (ClrSize == true)
            {
                SnapDotObj.UpdateAllDotsClrAndSize(ModelParamMng.colour, ModelParamMng.dPntSize);
            }

            return 1;
        }

        /// <summary>
        /// 点击点
        /// </summary>
        /// <param name="snapStru"></param>
        private void SnpatorObj_SnapClickEvent(SnapStru snapStru)
        {
            // A failed snap returns without resetting the snap state.
            if (snapStru.bSuccess == false) //没有捕捉到
                return;

            // Cutting needs exactly one selected line, so with no list or any other count the snap
            // state is reset and nothing is cut.
            if (SelList == null)
            {
                SnapDotObj.ResetState();
                return;
            }

            if (SelList.Count != 1)
            {
                SnapDotObj.ResetState();
                return;
            }

            // A snap that carries no model info returns without a reset.
            if (snapStru.modelInfo == null)
                return;

            // Copies the three identity fields into a fresh ModelInfo so ToolAPI.SameModel can
            // compare them with the selected line.
            ModelInfo modelInfo = new ModelInfo();
            modelInfo.LayerIndex = snapStru.modelInfo.LayerIndex;
            modelInfo.ModelID = snapStru.modelInfo.ModelID;
            modelInfo.SddEntity = snapStru.modelInfo.SddEntity;

            bool same = ToolAPI.SameModel(modelInfo, SelList[0]);
            // A dot that belongs to a different model resets the snap state instead of cutting.
            if (same == false)
            {
                modelInfo = null;

                SnapDotObj.ResetState();
                return;
            }

            modelInfo = null;

            // Splits the selected line at the snapped dot's position.
            CutLinByDot(snapStru.snapDot); //剪切
        }
        #region 事件
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Failed picks are ignored.
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }

        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Control double-clicks are forwarded to the tool's own double-click handling.
            OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 图层可见性改变通知
        /// </summary>
        /// <param name="layers"></param>
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            // Only line geometry is passed, together with the current selection and the same
            // custom display type that DrawLin uses.
            List<RalteTec.GeoObjects.GeomType> gtype = new List<RalteTec.GeoObjects.GeomType>();
            gtype.Add(RalteTec.GeoObjects.GeomType.Lin);

            int c = ToolAPI.TreeControlVisiable(layers, Ctrl, SelList, gtype, RalteTec.Scene3D.CustomDisplayType.D5, 0, false, null);

            gtype = null;
        }
        /// <summary>
        /// 图层比例改变通知
        /// </summary>
        /// <param name="layers"></param>
        /// <param name="scale"></param>
        public void TreeControl_Scale(List<GMLayer> layers, RalteTec.GeoObjects.Geometry.Dot3D scale)
        {
            List<RalteTec.GeoObjects.GeomType> gtype = new List<RalteTec.GeoObjects.GeomType>();
            gtype.Add(RalteTec.GeoObjects.GeomType.Lin);

            int c = ToolAPI.TreeControlVisiable(layers, Ctrl, SelList, gtype, RalteTec.Scene3D.CustomDisplayType.D5, 0, false, null);

            // Snap dots are rescaled only when ToolAPI reports at least one affected item and the
            // snap manager still exists.
            if (c > 0 && SnapDotObj != null)
            {
                SnapDotObj.UpdateScale(scale);
            }

            gtype = null;
        }
        #endregion
        public override void Start()
        {
            PickTool.Start();

            base.Start();
        }
        public override void Stop()
        {
            // Teardown unhooks every handler that the constructor attached and releases the snap
            // manager before the pick tool is stopped, stopped in the base tool and disposed.
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }

            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            if (LayerVisiableEvent != null)
            {
                //去掉图层可见性改变通知
                XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
                LayerVisiableEvent = null;
            }
            if (LayerScaleEvent != null)
            {
                //去掉图层比例尺改变通知
                XtraEditTreeControl.ICommandChangeScaleEvent -= LayerScaleEvent;
                LayerScaleEvent = null;
            }
            if (UpdateParamEvent != null)
            {
                //移除编辑参数改变事件
                ModelParamMng.UpdateParamHand -= UpdateParamEvent;
                UpdateParamEvent = null;
            }
            if (SnapDotObj != null)
            {
                SnapDotObj.ReleaseMng();
                SnapDotObj = null;
            }

            PickTool.Stop();

            base.Stop();
            PickTool.Dispose();
            PickTool = null;

            // SelList becomes null after Stop, which makes the selection checks in the mouse and
            // snap handlers return early.
            SelList.Clear();
            SelList = null;

            // Removes any remaining highlight of the selected line.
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
            // After Stop the pick tool is null, so mouse-up returns 0 without reaching the base
            // tool.
            if (PickTool == null)
                return 0;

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
            // Mouse-down is swallowed; picking and snapping are driven by double-clicks instead.
            return 0;
        }
        /// <summary>
        /// 键盘按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Returns 1 without calling the base tool.
            return 1;
        }
        /// <summary>
        /// 键盘弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)//若按下ESC键盘键，退出选择
            {
                // Escape clears the active tool, which ends this tool.
                Ctrl.SetActiveTool(null);
                return 0;
            }

            return base.OnKeyUp(sender, e);
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is reset on each move and switches to the catch cursor only while a dot
            // is under the mouse.
            Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
            if (SelList == null)
            {
                return 0;
            }

            // Snapping is only tried while exactly one line is selected.
            if (SelList.Count != 1)
            {
                return 0;
            }

            // A result of 1 or more from the snap manager means a dot is under the cursor;
            // hasCatch records this so the next double-click is sent to the snap manager.
            if (SnapDotObj.OnMouseMove(sender, e, SelList) >= 1)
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
                // A hovered dot hands the click to the snap manager, whose snap callback is
                // SnpatorObj_SnapClickEvent; hasCatch is cleared so the next snap needs a fresh
                // hover.
                if (hasCatch)//已经捕捉
                {
                    SnapDotObj.OnMouseDown(sender, e);
                    hasCatch = false;
                }
                else
                {
                    // Without a hovered dot, the double-click is treated as a pick release and may
                    // reach Func_Actions.
                    PickTool.OnMouseUp(sender, e);
                }
            }

            // A right double-click cancels the current line by clearing the highlight, the
            // selection and all snap dots.
            if (e.Button == MouseButtons.Right)
            {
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
        /// 添加点串到显示管理
        /// </summary>
        /// <param name="dots"></param>
        /// <param name="scale"></param>
        public void DrawLin(RalteTec.GeoObjects.Geometry.Dots3D dots, RalteTec.GeoObjects.Geometry.Dot3D scale)
        {
            // Old dots are cleared first so only the selected line's vertices can be snapped.
            SnapDotObj.ClearAllDot();

            // This reads SelList[0], so the caller must have put the line into SelList beforehand.
            SnapDotObj.AddDotsToMng(SelList[0], dots, scale, ModelParamMng.colour, ModelParamMng.dPntSize);

            Ctrl.StopCustomDisplay();

            // The custom display is restarted so that it covers only the selected model's ID in
            // its layer.
            Ctrl.StartCustomDisplay(Ctrl.GetScene(SelList[0].SddEntity), SelList[0].LayerIndex,
                                        new uint[1] { SelList[0].ModelID }, RalteTec.Scene3D.CustomDisplayType.D5);
        }

        /// <summary>
        /// 按点剪断线
        /// </summary>
        public void CutLinByDot(Dot3D dot)
        {
            // The feature class is resolved through the scene and layer of the selected line;
            // SelList must hold one entry.
            SFeatureCls featureCls = Ctrl.GetScene(SelList[0].SddEntity).GetLayerEx((int)SelList[0].LayerIndex).GetData() as SFeatureCls;
            if (featureCls == null)
                return;

            GeoVarLine line = featureCls.GetGeometry(SelList[0].ModelID) as GeoVarLine;
            GeoVarLine line1 = new GeoVarLine();
            GeoVarLine line2 = new GeoVarLine();
            {
                Record att = null;
                IGeometry geometry = null;

                GeomInfo geomInfo = null;

                // CutLinByDot fills line1 and line2 with the two parts of the original line at the
                // given point.
                GeoMode.CutLine(line, dot, ref line1, ref line2);

                // The history transaction is opened before any data change, so the overwrite and
                // the insert are grouped until HistorySingle.End.
                HistorySingle.Initialize(Ctrl);
                HistorySingle.Start(this.ToString());

                // The original attributes and geometry info are read once and reused for both
                // parts.
                featureCls.Get(SelList[0].ModelID, out geometry, out att, out geomInfo);
                //线1替换原有对象
                //加入历史操作
                HistorySingle.AppendOperData(featureCls, SelList[0].ModelID, OperationType.DeleteValue);


                //更新原始线空间数据，关联更新地质体空间数据
                featureCls.Update(SelList[0].ModelID, line1, att, geomInfo);

                // The second part gets a cloned LinInfo that differs only in its first colour
                // entry, so the two pieces look different.
                LinInfo newLinInfo = geomInfo.Clone() as LinInfo;
                int[] clr = newLinInfo.OutClr;
                int clrNo = 0;
                // The library's opposite colour is preferred; if it is below 1, the fallback
                // subtracts 2 when the colour is above 2, otherwise it uses 2. For example, 7
                // becomes 5, and both 1 and 2 become 2.
                clrNo = ToolAPI.GetOppositeClrNo(systemlib, clr[0]);
                if (clrNo < 1)
                {
                    clrNo = clr[0] > 2 ? clr[0] - 2 : 2;
                }
                clr[0] = clrNo;
                clr[1] = clr[1];
                clr[2] = clr[2];
                newLinInfo.OutClr = clr;

                //线2新插入对象
                long appendId = featureCls.Append(line2, att, newLinInfo);
                //加入历史操作
                HistorySingle.AppendOperData(featureCls, appendId, RalteTec.GeoMap.OperationType.Insert);



                //更新显示区
                Ctrl.StopCustomDisplay();
                // The scene is told to refresh the old model and insert the new one; the updated
                // original is refreshed through the update notice.
                Ctrl.UpdateScene(Ctrl.GetScene(SelList[0].SddEntity), (int)SelList[0].LayerIndex, SelList[0].ModelID, RalteTec.Scene3D.ModelOperType.Update);

                // Adds the second part to the displayed scene.
                Ctrl.UpdateScene(Ctrl.GetScene(SelList[0].SddEntity), (int)SelList[0].LayerIndex, (uint)appendId, RalteTec.Scene3D.ModelOperType.Insert);

                // After the cut, the dots and the selection are cleared, so the next pick starts
                // with a new line.
                if (SnapDotObj != null)
                {
                    SnapDotObj.ClearAllDot();
                    SnapDotObj.ResetState();
                }

                SelList.Clear();

                //结束历史
                HistorySingle.End();
            }
        }
        /// <summary>
        /// 处理拾取结果
        /// </summary>
        /// <param name="set"></param>
        public void Func_Actions(Result3DSet set)
        {
            //踢出非模型图层的数据
            int i = 0;
            Result3DItem item = null;
            RalteTec.GeoObjects.Geometry.Dot3D scale = null;
            RalteTec.Scene3D.Scene scene = null;
            RalteTec.Scene3D.G3DLayer layerEx = null;
            SFeatureCls featureCls = null;
            RalteTec.GeoObjects.GeomType geomType = RalteTec.GeoObjects.GeomType.Null;

            List<Result3DItem> Selset = new List<Result3DItem>();
            //筛选同类数据
            for (i = 0; i < set.Num; i++)
            {
                item = set[i];
                if (ToolAPI.IsValidModel(item.Info) == false)
                    continue;

                scene = Ctrl.GetScene(item.Info.SddEntity);
                layerEx = scene.GetLayerEx((int)item.Info.LayerIndex);
                featureCls = layerEx.GetData() as SFeatureCls;
                if (featureCls == null)
                    continue;
                geomType = featureCls.GeomType;



                //限制是线对象
                if (geomType == RalteTec.GeoObjects.GeomType.Lin)
                {
                    // Scale and system library come only from a model layer; otherwise scale stays
                    // null and systemlib keeps its earlier value.
                    ModelLayer modelLayer = layerEx as ModelLayer;
                    if (modelLayer != null)
                    {
                        scale = modelLayer.GetScale();
                        systemlib = modelLayer.SysLibrary;
                    }

                    Selset.Add(item);
                    break;
                }
            }

            // Nothing happens if no line was picked.
            if (Selset.Count < 1)
                return;

            // featureCls still belongs to the matched item because the loop broke right after
            // finding it.
            GeoVarLine line = featureCls.GetGeometry(Selset[0].Info.ModelID) as GeoVarLine;
            if (line != null)
            {
                // The first picked line becomes the selection and its vertices are drawn as snap
                // dots.
                if (SelList.Count < 1)
                {
                    //SelList专门存储对象
                    SelList.Add(Selset[0].Info);

                    //获取插值得到的点串
                    DrawLin(line.Get3Dots(), scale);
                }
                else
                {
                    bool same = false;
                    same = ToolAPI.SameModel(Selset[0].Info, SelList[0]);

                    // Picking a different line switches the selection to it, while picking the
                    // same line again cuts it at the picked world position.
                    if (same == false)
                    {
                        SelList.Clear();
                        SelList.Add(Selset[0].Info);
                        //获取插值得到的点串
                        DrawLin(line.Get3Dots(), scale);
                    }
                    else
                        CutLinByDot(Selset[0].WorldPos);//剪断
                }
            }

            Selset = null;
        }
    }
    #region 捕捉

    /// <summary>
    /// 捕捉
    /// </summary>
    public class CModeling_CatchDotParam_Set_Cmd : ICommand
    {
        /// <summary>
        /// Set in OnCreate and used only by the state-change handler.
        /// </summary>
        private IApplication App = null;
        /// <summary>
        /// 加载菜单菜单图片
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_CatchSet; }
        }
        /// <summary>
        ///加载菜单菜单标题名称
        /// </summary>
        public String Caption
        {
            get { return "捕捉参数设置"; }
        }
        /// <summary>
        /// 加载菜单菜单类别名称
        /// </summary>
        public String Category
        {
            get { return "编辑工具"; }
        }
        public Boolean Checked
        {
            // Checked and Enabled are constant; availability is managed through PluginEnable
            // instead.
            get { return false; }
        }
        public Boolean Enabled
        {
            get { return true; }
        }
        public String Message
        {
            get { return ""; }
        }
        /// <summary>
        /// 加载菜单菜单名称
        /// </summary>
        public String Name
        {
            get { return "捕捉参数设置"; }
        }
        /// <summary>
        /// 加载菜单菜单提示
        /// </summary>
        public String Tooltip
        {
            get { return "捕捉参数设置"; }
        }
        /// <summary>
        /// 点击事件
        /// </summary>
        public void OnClick()
        {
            // The form is initialised before the singleton is fetched, and it is shown modally
            // only when the singleton is non-null.
            ComParamForm.InitSanpParamForm();
            ComParamForm form = ComParamForm.GetSingle();

            //获取窗体单件
            if (form != null)
            {
                form.ShowDialog();
            }
        }
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                // Subscribes only when a host is supplied; without one, App stays null.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        void StateManager_StateChangedEvent(object sender, RalteTec.PluginEngine.StateEventArgs e)
        {
            // Each application state change re-enables this command.
            App.PluginContainer.PluginEnable(this, true);
        }
    }
    #endregion 
    #region 建模参数设置

    /// <summary>
    /// 建模参数控制
    /// </summary>
    public class CModeling_Param_Set_Cmd : RalteTec.PluginEngine.ICommand
    {
        private IApplication App = null;
        private RalteTec.Scene3D.SceneControl Ctrl = null;

        #region ICommand 成员
        /// <summary>
        /// 加载菜单菜单图片
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_EditParam; }
        }
        /// <summary>
        ///加载菜单菜单标题名称
        /// </summary>
        public String Caption
        {
            get { return "建模参数设置"; }
        }
        /// <summary>
        /// 加载菜单菜单类别名称
        /// </summary>
        public String Category
        {
            get { return "编辑工具"; }
        }
        public Boolean Checked
        {
            get { return false; }
        }
        public Boolean Enabled
        {
            get { return true; }
        }
        public String Message
        {
            get { return ""; }
        }
        /// <summary>
        /// 加载菜单菜单名称
        /// </summary>
        public String Name
        {
            get { return "建模参数设置"; }
        }
        /// <summary>
        /// 加载菜单菜单提示
        /// </summary>
        public String Tooltip
        {
            get { return "建模参数设置"; }
        }
        public void OnClick()
        {
            //注册外界交互通信对象
            if (App != null)
            {
                //外部交互接口聚合在App中
                Ctrl = (SceneControl)GMRunTime.GetMapControl(App, RalteTec.G3DMappingBase.CtrlType.GMW_SCENECTRL); //基础窗口控件从接口获取
                //获取运行时建模参数管理器
                ModelingParamMngCls modelingParamMng = ModelingParamMngCls.CreateSingleton();
                modelingParamMng.InitEditParamForm();
            }
        }
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                App.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        void StateManager_StateChangedEvent(object sender, RalteTec.PluginEngine.StateEventArgs e)
        {
            // Each application state change re-enables this command.
            App.PluginContainer.PluginEnable(this, true);
        }
        #endregion
    }
    #endregion 
}
