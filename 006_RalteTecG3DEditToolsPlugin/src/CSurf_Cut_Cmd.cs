/*
 * Provides a plugin command that cuts one 3D surface by another in the scene control. Clicking the
 * command builds a CSurfCutCls tool, which makes itself the active tool of the scene control,
 * takes picked surface models one at a time into SelList and highlights them. Once two surfaces
 * are held, the first is cut against the second with G3DModelCut; on success the first surface's
 * feature is deleted and replaced by the inner and outer pieces, all inside one history record.
 * Stop removes the double-click and tree-control handlers the constructor added, clears the
 * selection and disposes the pick tool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using GeoDataBase = RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.G3DAnalysis.ModelCut;


using RalteTec.PluginEngine;
namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 三维面裁剪插件
    /// </summary>
    public class CSurf_Cut_Cmd:ICommand,IPlugin
    {
        public Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.Png_SurSurCut;
            }
        }

        public string Caption
        {
            get { return "面裁剪"; }
        }

        public string Category
        {
            get { return "编辑工具"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return ""; }
        }

        public string Name
        {
            get { return "面裁剪"; }
        }

        public string Tooltip
        {
            get { return "面裁剪"; }
        }
        
        /// <summary>
        /// 工具触发一次事件
        /// </summary>
        public void OnClick()
        {
            if (App != null)
            {                
                // Each click builds a fresh tool; its constructor makes it the active tool of the
                // scene control, and the previous reference held here is simply replaced.
                CActionObj = new CSurfCutCls(App);
            }
        }

        /// <summary>
        /// 插件载入
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.App = hook;
                // The handler is attached only when a non-null application is supplied, so App is
                // set before any state change can reach StateManager_StateChangedEvent.
                this.App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Every state change re-enables the command, so it stays available regardless of the
            // new state.
            App.PluginContainer.PluginEnable(this, true);
        }

        private IApplication App = null;
        private CSurfCutCls CActionObj = null;//当前操作空间
    }
    /// <summary>
    /// 三维面裁剪
    /// </summary>
    public class CSurfCutCls : RalteTec.Scene3D.BasTool
    {
        public CSurfCutCls(RalteTec.PluginEngine.IApplication hook)
        {
            App = hook;
            // If no projection scene control is found, no pick tool is created, the tool is
            // never activated and the tree events are not subscribed.
            Ctrl = RalteTec.G3DMappingBase.GMRunTime.GetMapControl(App, RalteTec.G3DMappingBase.CtrlType.GMW_SCENECTRL) as SceneControl;
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += PickTool_Picked;
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                //在地图控件上启用动作
                Ctrl.SetActiveTool(this);
                Start();//启动动作
                // Handlers are kept in fields so Stop can unsubscribe the same delegate instances
                // from the static tree-control events.
                LayerVisiableEvent = new G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
                G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
                LayerScaleEvent = new G3DMappingBase.XtraEditTreeControl.ICommandScaleHandle(TreeControl_Scale);
                G3DMappingBase.XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;
            }
            SelList = new List<ModelInfo>();
            PickUp = false;
            // OperStatic stays null when no status object is registered under that type name, and
            // then neither the constructor nor Stop touches the status caption.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
                App.PluginContainer.SetStaticCaption(OperStatic, "面裁剪");
        }

        /// <summary>
        /// 拾取回调函数
        /// </summary>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Failed picks are ignored; only a successful result set reaches Func_Actions.
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }
        //右键终结选中
        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The double-click goes through OnMouseDbClick, which hands it to the pick tool as a
            // mouse-up.
            OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// 结构树可见性处理函数
        /// </summary>
        /// <param name="layers"></param>
        public void TreeControl_Visiable(List<Geologic.Map.GMLayer> layers)
        {
            List<GeoObjects.GeomType> typelist = new List<GeoObjects.GeomType>();
            typelist.Add(GeoObjects.GeomType.GeoAnySurface);
            //结构树可见性处理
            ToolAPI.TreeControlVisiable(layers, Ctrl, SelList, typelist, CustomDisplayType.PickedCD);
            typelist = null;
        }
        /// <summary>
        /// 结构树改变显示
        /// </summary>
        /// <param name="layers"></param>
        /// <param name="scale"></param>
        public void TreeControl_Scale(List<Geologic.Map.GMLayer> layers, GeoObjects.Geometry.Dot3D scale)
        {
            // The scale value is not used; a scale change is handled exactly like a visibility
            // change.
            TreeControl_Visiable(layers);
        }
        public override void Start()
        {
            // The pick tool is started before the base tool.
            PickTool.Start();
            base.Start();
        }

        public override void Stop()
        {
            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            if (LayerVisiableEvent != null)
            {
                G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
                LayerVisiableEvent = null;
            }
            if (LayerScaleEvent != null)
            {
                G3DMappingBase.XtraEditTreeControl.ICommandChangeScaleEvent -= LayerScaleEvent;
                LayerScaleEvent = null;
            }
            // Highlights are cleared and pick-up stopped before the base Stop; afterwards SelList
            // and PickTool are null, so this instance cannot be started again.
            Ctrl.StopCustomDisplay();
            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();
            SelList.Clear();
            SelList = null;
            PickTool.Dispose();
            PickTool = null;
            if (OperStatic != null)
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
        }

        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // After Stop has nulled PickTool, mouse-ups are swallowed and return 0.
            if (PickTool == null)
                return 0;
            // With pick-up on, mouse-ups go to the pick tool; otherwise the base tool handles
            // them.
            if (PickUp)//拾取开始
                return PickTool.OnMouseUp(sender, e);
            return base.OnMouseUp(sender, e);
        }

        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Returning 0 keeps mouse-down from being handled further.
            return 0;
        }

        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Always returns 1, so key-down handling is never blocked.
            return 1;//返回"1"允许其它动作响应键盘按下事件
        }

        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // X toggles pick-up: from off, one press turns it on and starts pick-up; a second
            // press stops it.
            if (e.KeyCode == Keys.X)
            {
                PickUp = !PickUp;
                if (PickUp)
                    PickTool.StartPickUp(false);
                else
                    PickTool.StopPickUp();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                //取消动作
                Ctrl.SetActiveTool(null);
                // Escape clears the active tool and returns 0 without calling the base handler.
                return 0;
            }
            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Resets the cursor on every move before the base handling.
            Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //右键处理(结束操作,模型拾取)
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 功能操作
        /// </summary>
        /// <param name="set">选取返回集</param>
        public void Func_Actions(RalteTec.Scene3D.Result3DSet set)
        {
            int i = 0;
            ModelInfo model = null;
            List<ModelInfo> SelOfCutList = new List<ModelInfo>();
            GeoDataBase.SFeatureCls fcls = null;
            // Only the first valid model whose layer holds GeoAnySurface features is taken; the
            // loop breaks there, so each pick adds at most one model.
            for (i = 0; i < set.Num; i++)
            {
                model = set[i].Info;
                if (!ToolAPI.IsValidModel(model))
                    continue;
                fcls = Ctrl.GetScene(model.SddEntity).GetLayerEx((int)model.LayerIndex).GetData() as GeoDataBase.SFeatureCls;
                if (fcls != null && fcls.GeomType == GeoObjects.GeomType.GeoAnySurface)
                {
                    SelOfCutList.Add(model);
                    break;
                }
            }
            // Nothing usable in this pick: the selection is left unchanged.
            if (SelOfCutList.Count < 1)
            {
                SelOfCutList = null;
                return;
            }
            //将选中的模型集加入到显示集(后面不要随意改动显示集中模型 底下的循环不要随意改动)
            int index = -1;
            foreach (ModelInfo selmodel in SelOfCutList)
            {
                // A model already in SelList is deselected and unhighlighted only while pick-up is
                // off; with pick-up on, picking it again leaves it selected. A new model is
                // appended and highlighted.
                index = ToolAPI.IsSelInSetList(SelList, selmodel);
                //已选中的模型
                if (index > -1)
                {
                    //不是左键操作 去除已选择模型
                    if (!PickUp)
                    {
                        //取消显示
                        Ctrl.StopCustomDisplay(Ctrl.GetScene(selmodel.SddEntity), selmodel.LayerIndex, new uint[] { selmodel.ModelID });
                        SelList.RemoveAt(index);
                    }
                }
                else//新建模型
                {
                    //将当前拾取个的模型加到集合中
                    SelList.Add(selmodel);
                    //对拾取到的模型实体进行显示控制
                    Ctrl.StartCustomDisplay(Ctrl.GetScene(selmodel.SddEntity), selmodel.LayerIndex, new uint[] { selmodel.ModelID }, CustomDisplayType.PickedCD);
                }
            }
            SelOfCutList = null;
            // The cut runs once two models are selected; after it the selection and all highlights
            // are cleared, whether or not the cut produced pieces.
            if (SelList.Count < 2)//  至少拾取2个模型以上
                return;
            CutSurBySur();
            SelList.Clear();//清除选择列表
            Ctrl.StopCustomDisplay();//取消所有显示
        }

        private void CutSurBySur()
        {
            if (SelList.Count < 2)
                return;
            List<GeoAnySurface> suflist = new List<GeoAnySurface>();
            // This also rebuilds SelList to match suflist, so SelList[0] belongs to suflist[0].
            GetGeoAnySurface(ref suflist);
            if (suflist.Count < 2)
                return;

            Dot3D dot = new Dot3D(0, 0, 0);
            Rect3D rect = suflist[0].CalRect3D();
            G3DModelCut m_cut = new G3DModelCut();
            GeoMultiSurface inSuflist = new GeoMultiSurface();
            GeoMultiSurface outSuflist = new GeoMultiSurface();
            // The reference point lies 100 units below the minimum corner of the first surface's
            // bounding box on every axis, e.g. a minimum of (10, 20, 5) gives (-90, -80, -95), a
            // point outside that box.
            dot.X = rect.XMin - 100;
            dot.Y = rect.YMin - 100;
            dot.Z = rect.ZMin - 100;
            rect.Dispose();
            rect = null;
            // suflist[0] is the surface being cut and suflist[1] the cutting geometry; the pieces
            // are collected into inSuflist and outSuflist.
            int ret = m_cut.CutSurfaceByGeometry(suflist[0] as IGeometry3D, dot, suflist[1] as IGeometry, inSuflist, outSuflist);
            dot.Dispose();
            dot = null;
            m_cut.Dispose();
            m_cut = null;
            //构造模型面元
            if (ret >=1 && inSuflist.GetNum() >=1 && outSuflist.GetNum() >= 1)//裁剪成功(清除两个原始面)
            {
                long oid = 0;               
                ModelInfo model = null;
                // Only the first selected model is replaced; the second surface is read for the
                // cut but not modified.
                model = SelList[0];//裁剪后图形要素的首个    
                G3DLayer layer = Ctrl.GetScene(model.SddEntity).GetLayerEx((int)model.LayerIndex);

                GeoDataBase.SFeatureCls featcls = layer.GetData() as GeoDataBase.SFeatureCls;
                if (featcls == null)
                {
                    inSuflist.Dispose();
                    outSuflist.Dispose();
                    return;
                }
                int i = 0;
                // Attributes and geometry info are read before the delete so every new piece can
                // copy them.
                GeoObjects.Att.Record rcd = featcls.GetAtt(model.ModelID);
                GeoObjects.Info.GeomInfo ginfo = featcls.GetInfo(model.ModelID);
                //先删除 再添加效果更好
                Edit3D.History.HistorySingle.Initialize(Ctrl);
                // Start opens one history record so the delete and all appends below are grouped
                // until End.
                Edit3D.History.HistorySingle.Start(this.ToString());//记录操作集内容
                Edit3D.History.HistorySingle.AppendOperData(featcls, model.ModelID, GeoMap.OperationType.Delete);
                // The original feature is removed first, and the pieces are then appended as new
                // features with their own ids.
                featcls.Delete(model.ModelID);           
                //加入内部面片 只支持1个输入面元 输出多个面元
                for (i = 0; i < inSuflist.GetNum(); i++)                
                {
                    oid = featcls.Append(inSuflist.Get(i), rcd, ginfo);
                    Edit3D.History.HistorySingle.AppendOperData(featcls, oid, GeoMap.OperationType.Append);
                }
                
                for (i = 0; i < outSuflist.GetNum(); i++)                
                {
                    oid = featcls.Append(outSuflist.Get(i), rcd, ginfo);
                    Edit3D.History.HistorySingle.AppendOperData(featcls, oid, GeoMap.OperationType.Append);
                }
                // The layer is refreshed once after all appends, then the history record is
                // closed.
                Ctrl.UpdateScene(Ctrl.GetScene(model.SddEntity), (int)model.LayerIndex, LayerOperType.Update);               
                Edit3D.History.HistorySingle.End();
            }
            // Both piece lists are disposed here on every path that gets past the null
            // feature-class check.
            inSuflist.Dispose();
            inSuflist = null;
            outSuflist.Dispose();
            outSuflist = null;
        }
        public int GetGeoAnySurface(ref List<GeoAnySurface> suflist)
        {
            ModelInfo model = null;
            GeoDataBase.SFeatureCls featcls = null;
            List<ModelInfo> tmpuid = new List<ModelInfo>();
            // Keeps only models whose feature class resolves and whose geometry is a
            // GeoAnySurface, in selection order.
            for (int i = 0; i < SelList.Count; i++)
            {
                model = SelList[i];
                featcls = Ctrl.GetScene(model.SddEntity).GetLayerEx((int)model.LayerIndex).GetData() as GeoDataBase.SFeatureCls;
                if (featcls == null)
                    continue;
                IGeometry geom = featcls.GetGeometry(model.ModelID);
                if (geom != null && geom is GeoAnySurface)
                {
                    suflist.Add(geom as GeoAnySurface);
                    tmpuid.Add(model);
                }
            }
            // SelList is replaced by the kept models, keeping it index-aligned with suflist.
            SelList.Clear();
            SelList.AddRange(tmpuid);
            tmpuid = null;          
            // Always returns 1; callers check suflist.Count instead.
            return 1;
        }
        private IApplication App = null;
        private RalteTec.PluginEngine.IStatic OperStatic=null;//操作状态对象
        private RalteTec.Scene3D.SceneControl Ctrl = null;
        private PickTool PickTool = null;//拾取工具
        /// <summary>
        /// True while pick-up mode is on; it changes how Func_Actions handles a model that is
        /// already selected and where mouse-ups go.
        /// </summary>
        private bool PickUp = false;//是否左键操作(批量操作) SelList 清除列表标志
        /// <summary>
        /// Selected surface models in pick order; entries are highlighted with the picked display
        /// style.
        /// </summary>
        private List<ModelInfo> SelList = null;//选中的模型原型
        private System.Windows.Forms.MouseEventHandler MouseDoubleEvent = null;
        private RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent = null;
        private RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent = null;
    }
}
