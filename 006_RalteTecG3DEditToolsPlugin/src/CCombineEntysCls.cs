/*
 * Interactive 3D tool that merges picked geologic entities. Successful picks from the scene
 * control go to Func_Combine_Entys, which keeps the picked models in the shared SelList and
 * highlights them. Once two or more are held, UnionEntys reads their geometries and unites them
 * with GeoMode.UnionEntity. It then writes the result over the first selected feature and deletes
 * the rest in one history step. The X key toggles pick-through mode, and double clicks are routed
 * to the pick tool. Stop unhooks the control and tree events, clears the highlights and disposes
 * the pick tool, leaving SelList and PickTool null.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using RalteTec.PluginEngine;

using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.Edit3D.History;
using RalteTec.GeoObjects;
using RalteTec.GeoMap;

using RalteTec.Scene3D;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Geologic.Map;
using RalteTec.G3DMappingBase;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CCombineEntysCls : BasTool
    {
        private IApplication App = null;                                            //当前App
        private SceneControl Ctrl = null;                                           //当前三维控件
        private PickTool PickTool = null;                                           //PickTool 工具
        private IStatic OperStatic = null;                                          //状态栏状态（用于显示3D窗口的状态）
        private MouseEventHandler MouseDoubleEvent = null;                          //双击事件
        /// <summary>
        /// Toggled by the X key; while true, mouse-up goes to the pick tool, and re-picking an
        /// already selected entity leaves it selected instead of deselecting it.
        /// </summary>
        private bool PickUp = false;                                                //鼠标穿透事件
        /// <summary>
        /// Order matters: entries are added in pick order, the entry at index 0 receives the merged
        /// geometry and every later entry is deleted.
        /// </summary>
        private List<ModelInfo> SelList = null;                                     //当前选择内容列表,标记是如何选择的
        private XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent;		//图层树可见事件
        private XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent;			//图层树尺度变化事件
        /// <summary>
        /// 构造函数，实现真正的显示
        /// </summary>
        /// <param name="hook"></param>
        public CCombineEntysCls(IApplication hook)
        {
            this.App = hook;
            // If the scene control is missing, no pick tool, mouse hook or tree event is set up and
            // the tool is never started. The status caption is still wired.
            this.Ctrl = (SceneControl)GMRunTime.GetMapControl(this.App, CtrlType.GMW_SCENECTRL);
            if (this.Ctrl != null)
            {
                this.PickTool = new PickTool(this.Ctrl);
                // Successful picks arrive in PickTool_Picked, which drives the whole merge.
                this.PickTool.Picked += PickTool_Picked;

                // Double clicks on the control are routed through OnMouseDbClick into the pick
                // tool's mouse-up handling.
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;

                this.Ctrl.SetActiveTool(this);
                Start();
                // Layer visibility and scale changes in the layer tree re-apply the highlight for
                // the entries in SelList.
                LayerVisiableEvent = new XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
                LayerScaleEvent = new XtraEditTreeControl.ICommandScaleHandle(TreeControl_Scale);
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;
            }

            SelList = new List<ModelInfo>();
            this.PickUp = false;

            //显示操作模式
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "合并体");
            }
        }

        /// <summary>
        /// pick处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            //三维地质体操作
            if (e.IsSuccess)
            {
                // The whole pick result set is passed on; the usable models are filtered in
                // Func_Combine_Entys.
                Func_Combine_Entys(e.Sel3DSet);
            }
        }

        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 可见事件
        /// </summary>
        /// <param name="layers"></param>
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            //过滤可编辑实体
            List<GeomType> listFilter = new List<GeomType>();
            // Only GeoAnyEntity is passed as the filter, the same geometry type that
            // Func_Combine_Entys accepts.
            listFilter.Add(GeomType.GeoAnyEntity);
            //三维选择框 部件组合体 实体组合体都会选中
            ToolAPI.TreeControlVisiable(layers, Ctrl, SelList, listFilter, CustomDisplayType.Entity, 0, false, null);
            listFilter = null;
        }
        /// <summary>
        /// 尺寸变换事件
        /// </summary>
        /// <param name="layers"></param>
        public void TreeControl_Scale(List<GMLayer> layers, Dot3D scale)
        {
            //调节对应的选中框：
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
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }
            if (MouseDoubleEvent != null)
            {
                this.Ctrl.MouseDoubleClick -= MouseDoubleEvent;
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
            // SelList is set to null here, so Func_Combine_Entys and UnionEntys must not run after
            // Stop.
            this.SelList.Clear();
            this.SelList = null;
            // Removes every highlight the tool started, not just those of SelList.
            this.Ctrl.StopCustomDisplay();
            this.PickTool.StopPickUp();
            this.PickTool.Stop();
            base.Stop();
            // Disposal comes after base.Stop; PickTool is then null, which OnMouseUp checks for.
            this.PickTool.Dispose();
            this.PickTool = null;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (this.PickTool == null)
            {
                // After Stop, mouse-up is swallowed with 0.
                return 0;
            }
            // In pick-through mode the pick tool handles the release; otherwise the base tool
            // does.
            if (this.PickUp)
            {
                return this.PickTool.OnMouseUp(sender, e);
            }
            return base.OnMouseUp(sender, e);
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Every key-down returns 1 without reaching the base tool; the keys act on key-up.
            return 1;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.X)
            {
                // X flips pick-through mode and starts or stops it on the pick tool to match.
                this.PickUp = !PickUp;
                if (this.PickUp)
                {
                    this.PickTool.StartPickUp(false);
                }
                else
                {
                    this.PickTool.StopPickUp();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                //quit
                Ctrl.SetActiveTool(null);
                // Escape clears the active tool and returns without calling base.OnKeyUp.
                return 0;
            }

            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            //屏蔽 PICKTOOL 里面的鼠标光标
            this.Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A double click is fed to the pick tool as a mouse-up, then to the base handler.
            this.PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 选择地质体实体，选中两个及以上时进行合并
        /// </summary>
        /// <param name="set"></param>
        public void Func_Combine_Entys(RalteTec.Scene3D.Result3DSet set)
        {
            int Indexer = 0;
            ModelInfo PickEntyInfo = null;
            SFeatureCls SFDataCls = null;
            List<ModelInfo> arrLst = new List<ModelInfo>();

            //整理Sel列表
            for (Indexer = 0; Indexer < set.Num; Indexer++)
            {
                PickEntyInfo = set[Indexer].Info;
                // A model is kept only if ToolAPI accepts it and its layer data is an SFeatureCls
                // of GeoAnyEntity type; other picks in the set are skipped silently.
                if (!ToolAPI.IsValidModel(PickEntyInfo))
                    continue;

                SFDataCls = Ctrl.GetScene(PickEntyInfo.SddEntity).GetLayerEx((int)PickEntyInfo.LayerIndex).GetData() as SFeatureCls;
                if (SFDataCls == null || SFDataCls.GeomType != GeomType.GeoAnyEntity)
                    continue;

                arrLst.Add(PickEntyInfo);
            }
            // If nothing usable was picked, the selection and highlights stay unchanged.
            if (arrLst.Count < 1)
            {
                arrLst = null;
                return;
            }


            //加载或去除选择，并记忆选择
            foreach (ModelInfo info in arrLst)
            {
                // IsSelInSetList gives the index of info in SelList or -1; the index is reused for
                // RemoveAt.
                Indexer = ToolAPI.IsSelInSetList(SelList, info);
                if (Indexer > -1)			//后一次点击：去除三维地质体的选择
                {
                    if (this.PickUp)
                    {
                        // In pick-through mode an already selected entity stays selected.
                        continue;
                    }
                    else
                    {
                        // Otherwise a repeat pick removes the entity's highlight and its entry, so
                        // picking A twice leaves SelList empty.
                        this.Ctrl.StopCustomDisplay(this.Ctrl.GetScene(info.SddEntity), info.LayerIndex, new uint[] { info.ModelID });
                        SelList.RemoveAt(Indexer);
                    }
                }
                else							//加载，进行选择
                {
                    // New picks go to the end of SelList and get highlighted.
                    SelList.Add(info);
                    //显示光圈							
                    this.Ctrl.StartCustomDisplay(this.Ctrl.GetScene(info.SddEntity), info.LayerIndex, new uint[1] { info.ModelID }, CustomDisplayType.Entity);//显示实体的光圈
                }
            }

            arrLst = null;//去除影响

            // Example: a first click on A gives SelList [A] and returns; a click on B gives [A,
            // B], so the two are merged at once. One pick-through result holding A and B is merged
            // in a single call.
            if (SelList.Count < 2)
                return;

            // After a merge attempt, whether it succeeded or not, the selection and all highlights
            // are cleared.
            UnionEntys();
            SelList.Clear();
            Ctrl.StopCustomDisplay();
        }

        public void UnionEntys()
        {
            if (SelList.Count < 2)
                return;

            //先读取出对象
            List<GeoAnyEntity> entList = new List<GeoAnyEntity>();
            // GetGeoAnyEnty also drops from SelList every entry whose geometry could not be read,
            // so entList[i] and SelList[i] stay paired.
            GetGeoAnyEnty(ref entList);
            if (entList.Count < 2)
            {
                entList = null;
                return;
            }

            //计算
            Int32 count = 0;
            GeoAnyEntity targetAnyEnty = new GeoAnyEntity();
            count = GeoMode.UnionEntity(entList.ToArray(), ref targetAnyEnty);
            entList = null;

            // A count below 1 means the union gave nothing; the empty target is disposed and no
            // data changes.
            if (count < 1)//合并失败
            {
                targetAnyEnty.Dispose();
                targetAnyEnty = null;
                return;
            }

            //形成结果
            G3DLayer layer = null;
            ModelInfo info = null;
            SFeatureCls SFDataCls = null;

            // All changes below are recorded as one history step named after this tool, started
            // before the first edit and ended after the last.
            HistorySingle.Initialize(Ctrl);
            HistorySingle.Start(this.ToString());

            //第一个被更新
            info = SelList[0];
            layer = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex);
            SFDataCls = layer.GetData() as SFeatureCls;
            // Each history record is appended ahead of the Update or Delete on the same model ID.
            HistorySingle.AppendOperData(SFDataCls, info.ModelID, OperationType.Change);//第一个
            // SelList[0] keeps its model ID and receives the merged geometry; the scene is then
            // refreshed for that model.
            SFDataCls.Update(info.ModelID, targetAnyEnty, null, null);
            Ctrl.UpdateScene(Ctrl.GetScene(info.SddEntity), (int)info.LayerIndex, info.ModelID, ModelOperType.Change);

            //第二个开始都被删除
            for (Int32 i = 1; i < SelList.Count; i++)
            {
                // Entries from index 1 on are deleted from their own layers, which may be other
                // scenes or layers than the first.
                info = SelList[i];
                layer = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex);
                SFDataCls = layer.GetData() as SFeatureCls;
                HistorySingle.AppendOperData(SFDataCls, info.ModelID, OperationType.Delete);
                SFDataCls.Delete(info.ModelID);
                Ctrl.UpdateScene(Ctrl.GetScene(info.SddEntity), (int)info.LayerIndex, info.ModelID, ModelOperType.Delete);
            }

            HistorySingle.End();
            // The merged geometry is disposed only after Update has been called with it.
            targetAnyEnty.Dispose();
            targetAnyEnty = null;

        }
        /// <summary>
        /// Appends to the caller's list without clearing it and always returns 1; callers judge
        /// success by the list count.
        /// </summary>
        public Int32 GetGeoAnyEnty(ref List<GeoAnyEntity> entList)
        {
            ModelInfo info = null;
            SFeatureCls SFDataCls = null;
            List<ModelInfo> arrLst = new List<ModelInfo>();

            //先读取出对象
            for (Int32 i = 0; i < SelList.Count; i++)
            {
                info = SelList[i];

                SFDataCls = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex).GetData() as SFeatureCls;
                // Entries whose layer data is not an SFeatureCls, or whose geometry is not a
                // GeoAnyEntity, are dropped.
                if (null == SFDataCls)
                    continue;

                GeoAnyEntity anyEnty = SFDataCls.GetGeometry(info.ModelID) as GeoAnyEntity;
                if (null != anyEnty)
                {
                    entList.Add(anyEnty);
                    arrLst.Add(info);
                }
            }
            // SelList is replaced by the kept entries in their original order.
            SelList.Clear();
            SelList.AddRange(arrLst);
            arrLst = null;

            return 1;
        }
    }
}
