/*
 * Lets the user pick surface features in a 3D scene and build one solid entity from them in the
 * active entity layer. Successful picks reach Func_Actions, which keeps only features from
 * GeoAnySurface layers and toggles each one in SelList along with its highlight. Releasing the
 * right mouse button with only Ctrl held calls CreateEntityBySurf. It gathers the selected
 * surfaces through GetGeoAnySurface, reconciles the attribute schema and checks closure, then
 * builds and appends the entity and records it as one history step. The constructor wires the pick
 * tool and the mouse and tree handlers; Stop unhooks them and disposes the pick tool, so the
 * instance cannot be reused after Stop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Data;


using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Edit3D;
using History = RalteTec.Edit3D.History;


namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// Derives from BasTool so that, once SetActiveTool(this) is called, the scene control sends
    /// mouse and key events to the overridden On* methods below.
    /// </summary>
    public class CSurfToEntyCls:BasTool
    {
        #region 成员变峰董辉变了

        /// <summary>
        /// 声明与抬住程序交互接口
        /// </summary>
        private IApplication App;

        /// <summary>
        /// 三维窗口救炎
        /// </summary>
        private SceneControl Ctrl;

        /// <summary>
        /// 界面拾取对象
        /// </summary>
        private PickTool PickTool;

        /// <summary>
        /// 图形拾取状态对歉肚元
        /// </summary>
        private bool PickUp;

        /// <summary>
        /// 一次体原始数据结体
        /// </summary>
        private List<ModelInfo> SelList;

        /// <summary>
        /// 图层对象集合
        /// </summary>
        private List<G3DLayer> layers;

        /// <summary>
        /// 合法图层管理对象
        /// </summary>
        private ActiveLayerMng ActiveLayerObj;

        ///树节点隐响事件控制柄
        private RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent;

        ///树节点更改厚度控制柄
        private RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent;

        /// <summary>
        /// 所在工具栏操作状态栏视器
        /// </summary>
        private IStatic OperStatic = null;

        /// <summary>
        /// 双击事件
        /// </summary>
        private MouseEventHandler MouseDoubleEvent = null;

        #endregion

        #region 公林接口

        /// <summary>
        /// All wiring depends on the scene control: the pick tool, the double-click handler and the
        /// tree handlers are only set up when GetMapControl yields a SceneControl.
        /// </summary>
        public CSurfToEntyCls(IApplication hook)
        {
            App = hook;
            // The "as" cast gives null when the returned control is not a SceneControl, which
            // skips the whole wiring block.
            Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                // Picked events go to PickTool_Picked, which passes the hit set to Func_Actions.
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
                // The delegate is kept in a field so that Stop can unsubscribe the same instance.
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                Ctrl.SetActiveTool(this);
                Start();
                // The tree visibility and scale handlers are also stored in fields so that Stop
                // can detach them from the static events.
                this.LayerVisiableEvent = new XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
                XtraEditTreeControl.ICommandVisiableEvent += this.LayerVisiableEvent;
                this.LayerScaleEvent = new XtraEditTreeControl.ICommandScaleHandle(TreeControl_Scale);
                XtraEditTreeControl.ICommandChangeScaleEvent += this.LayerScaleEvent;
            }
            // The status item is looked up by the type name of OperateStatic; if it is absent,
            // OperStatic stays null and every caption update is skipped.
            App.PluginContainer.Statics.TryGetValue(typeof(Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "面构体");
            }
            // Picking mode starts off; the X key in OnKeyUp switches it on and off.
            PickUp = false;
            SelList=new List<ModelInfo>();
            layers=new List<G3DLayer>();
            // This singleton supplies the target entity layer and its feature class (GeoEnyCls) to
            // CreateEntityBySurf.
            ActiveLayerObj = ActiveLayerMng.CreateSingleton(Ctrl);
        }

        /// <summary>
        /// 绑定双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicks go through OnMouseDbClick, which hands them to the pick tool as a
            // mouse-up.
            OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 拾取三维工具选择集的拾取事件的事件处理方法
        /// </summary>
        public void PickTool_Picked(object sender, RalteTec.Scene3D.Pick3DEventArgs e)
        {
            // Only successful picks change the selection; a failed pick leaves SelList and the
            // highlighting untouched.
            if (e.IsSuccess)
                Func_Actions(e.Sel3DSet);
        }

        /// <summary>
        /// Passes the current selection, the surface geometry type and the highlight display type
        /// to ToolAPI.TreeControlVisiable whenever layer visibility changes in the tree.
        /// </summary>
        public void TreeControl_Visiable(List<RalteTec.Geologic.Map.GMLayer> layers)
        {
            List<RalteTec.GeoObjects.GeomType> geomtypes = new List<GeomType>();
            geomtypes.Add(GeomType.GeoAnySurface);
            ToolAPI.TreeControlVisiable(layers, this.Ctrl, this.SelList, geomtypes, CustomDisplayType.HighLight,0, false, null);
            geomtypes = null;
        }

        /// <summary>
        /// The scale argument is not used; a scale change is handled exactly like a visibility
        /// change.
        /// </summary>
        public void TreeControl_Scale(List<RalteTec.Geologic.Map.GMLayer> layers, RalteTec.GeoObjects.Geometry.Dot3D scale)
        {
            TreeControl_Visiable(layers);
        }

        /// <summary>
        /// 晌乘工呵
        /// </summary>
        public override void Start()
        {
            // The pick tool is started before the base tool start logic runs.
            PickTool.Start();
            base.Start();
        }

        /// <summary>
        /// 界面扮团龊笳绽
        /// </summary>
        public override void Stop()
        {
            // Undoes the constructor in steps: resets the caption, detaches the mouse and tree
            // handlers, ends custom display, then stops and disposes the pick tool and clears the
            // selection.
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }
            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            if (this.LayerVisiableEvent != null)
            {
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent -= this.LayerVisiableEvent;
                this.LayerVisiableEvent = null;
            }
            if (this.LayerScaleEvent != null)
            {
                RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandChangeScaleEvent -= this.LayerScaleEvent;
                this.LayerScaleEvent = null;
            }
            // The argument-less StopCustomDisplay ends the highlight display that Func_Actions
            // started for each selected surface.
            Ctrl.StopCustomDisplay();
            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();
            // The pick tool is disposed only after base.Stop. It is then nulled so that OnMouseUp
            // returns 0 from then on.
            PickTool.Dispose();
            PickTool = null;
            SelList.Clear();
            // SelList is null after Stop, so Func_Actions, CreateEntityBySurf and the surface
            // collectors must not run afterwards.
            SelList = null;
        }

        /// <summary>
        /// 创芏笤旒骄鹊俚龉展в筛枳拥馗餍弦脸墒录
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Guards against mouse events that arrive after Stop has released the pick tool.
            if(PickTool==null) 
                return 0;
            // ModifierKeys must equal Control exactly, so Ctrl+Shift+right does not build. After a
            // build the event still goes on to the pick tool or the base tool.
            if ( Control.ModifierKeys == Keys.Control&& e.Button == MouseButtons.Right)
            {
                CreateEntityBySurf();           
            }
            // In picking mode the mouse-up goes to the pick tool, which can raise Picked and so
            // reach Func_Actions.
            if (PickUp == true)
                return PickTool.OnMouseUp(sender, e);
            return base.OnMouseUp(sender, e);
        }
        /// <summary>
        /// 俦4布丿叵蛭昭凼录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The left-button branch is empty; every mouse-down returns 0.
            if (e.Button == MouseButtons.Left)
            {
            }
            return 0;
        }
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Every key-down returns 1 without calling the base tool.
            return 1;
        }
        /// <summary>
        /// 己釔蜗炌厥录
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // X toggles picking mode: StartPickUp(false) turns it on and StopPickUp turns it off.
            if (e.KeyCode == Keys.X) //模式切换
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
            if (e.KeyCode == Keys.Escape)//退出
            {
                // Escape clears the active tool on the control and returns 0 without calling
                // base.OnKeyUp.
                Ctrl.SetActiveTool(null);
                return 0;
            }
            return base.OnKeyUp(sender, e);
        }

        /// <summary>
        /// 5Ｃ软实脐墒录
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is set back to the default on every mouse move.
            Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // The double-click reaches the pick tool as a mouse-up whether or not PickUp is set.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 鼓枚粤恍炌厥录
        /// </summary>
        /// <param name="set"></param>
        public void Func_Actions(Result3DSet set)
        {
            // Works in two passes. The first keeps hits that pass IsValidModel, have a layer, and
            // whose layer data is an SFeatureCls of type GeoAnySurface. The second toggles each
            // kept hit in SelList. Example with hits A (surface, not selected), B (surface,
            // SelList index 0) and C (line layer): C is dropped, A is appended and highlighted,
            // and B is removed and unhighlighted.
            int i = 0;
            int index = -1;
            Result3DItem imodel = null;
            SFeatureCls sfClass = null;
            List<Result3DItem> isuflist = new List<Result3DItem>();
            for (i = 0; i < set.Num; i++)
            {
                imodel = set[i];
                if (!ToolAPI.IsValidModel(imodel.Info))
                    continue;
                // The layer is resolved from the scene of the hit's SddEntity and its LayerIndex;
                // hits without a layer are skipped.
                G3DLayer Layer = Ctrl.GetScene(imodel.Info.SddEntity).GetLayerEx((int)imodel.Info.LayerIndex);
                if (Layer == null)
                    continue;
                sfClass = Layer.GetData() as SFeatureCls;
                if (sfClass != null && sfClass.GeomType == GeomType.GeoAnySurface)
                    isuflist.Add(imodel);
            }
            // With no surface hits, the selection and highlighting stay as they were.
            if (isuflist.Count < 1)//size≥1
            {
                return;
            }
            foreach (Result3DItem imodel2 in isuflist)
            {
                // A negative index means the model is not yet in SelList. The index is looked up
                // again for each hit, so an earlier RemoveAt cannot leave a stale position.
                index = ToolAPI.IsSelInSetList(SelList, imodel2.Info);
                if (index < 0)
                {
                    SelList.Add(imodel2.Info);
                    Ctrl.StartCustomDisplay(Ctrl.GetScene(imodel2.Info.SddEntity), imodel2.Info.LayerIndex, new uint[] { imodel2.Info.ModelID }, CustomDisplayType.HighLight);
                }
                else
                {
                    SelList.RemoveAt(index);
                    Ctrl.StopCustomDisplay(Ctrl.GetScene(imodel2.Info.SddEntity), imodel2.Info.LayerIndex, new uint[] { imodel2.Info.ModelID });
                }
            }
            isuflist = null;
        }
        /// <summary>
        /// 胱员冈癫匡氟静蛔氟俸图图层生栌超图层
        /// </summary>
        public long CreateEntityBySurf()
        {
            // Returns 0 when no active entity layer exists (after a warning) or when nothing is
            // selected. Otherwise it returns the appended entity's id, 0 if building fails, or the
            // closure-check value if the user declines to build from open surfaces.
            RalteTec.Geologic.Map.GMSimpleLayer activefaultlayer = ActiveLayerObj.GetActiveLayer(App, GeomType.GeoAnyEntity, true);
            if (activefaultlayer == null)
            {
                MessageBox.Show("请设置当前编辑体图层！", "提示");
                return 0;
            }
            if (SelList.Count < 1)
            {
                return 0;
            }
            GeoAnyEntity entity = new GeoAnyEntity();
            if (entity == null)
            {
                return 0;
            }
            List<GeoAnySurface> geolist = new List<GeoAnySurface>();
            if (geolist == null)
            {
                entity.Dispose();
                entity = null;
                return 0;
            }
            long preresult = 0;

            // Both objects are passed by ref to GetGeoAnySurface. It may dispose them and return
            // the record and SurfaceInfo of the first selected surface that has attribute fields;
            // whatever they hold at the end is disposed below.
            RalteTec.GeoObjects.Att.Record sttrcd = new RalteTec.GeoObjects.Att.Record();
            SurfaceInfo sufinfo = new SurfaceInfo();
            // GetGeoAnySurface as shown returns 1, so this block runs whenever the preconditions
            // pass.
            if (GetGeoAnySurface(ref geolist, ref sttrcd, ref sufinfo) >= 1)
            {
                // Schema rules: an empty target schema prompts to copy the surface schema; a
                // field-count difference prompts; equal counts compare names in order; an empty
                // source schema with a non-empty target changes nothing. Answering No keeps the
                // target schema, and building continues either way.
                RalteTec.GeoObjects.Att.Fields strfields = ActiveLayerObj.GeoEnyCls.Fields;
                // The surface schema is cloned, and cloned again on assignment, so the layer never
                // shares a Fields object with the record.
                RalteTec.GeoObjects.Att.Fields stfields = sttrcd.Fields.Clone();
                if (strfields.Count > 0)
                {
                    if (stfields.Count > 0)
                    {
                        if (strfields.Count != stfields.Count)
                        {
                            if (MessageBox.Show("选择面的属性结构与存储体的属性结构不一致，是否用选择面的属性结构进行覆盖？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                ActiveLayerObj.GeoEnyCls.Fields = stfields.Clone();
                            }
                        }
                        else
                        {
                            long len = strfields.Count;
                            bool IsSame = true;
                            for (int i = 0; i < len; i++)
                            {
                                RalteTec.GeoObjects.Att.Field strfld = strfields.GetItem(i);
                                RalteTec.GeoObjects.Att.Field stfld = stfields.GetItem(i);
                                // Names are compared case-insensitively and by position: "Name"
                                // matches "NAME", but the order [A,B] against [B,A] counts as
                                // different.
                                if (string.Compare(strfld.FieldName, stfld.FieldName, true) != 0)
                                {
                                    IsSame = false;
                                    break;
                                }
                            }
                            if (!IsSame)
                            {
                                if (MessageBox.Show("选择面的属性结构与存储体的属性结构不一致，是否用选择面的属性结构进行覆盖？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    ActiveLayerObj.GeoEnyCls.Fields = stfields.Clone();
                                }
                            }
                        }

                    }
                }
                else
                {
                    if (MessageBox.Show("存储体属性结构无字段值，是否用选择面的属性结构进行覆盖？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ActiveLayerObj.GeoEnyCls.Fields = stfields.Clone();
                    }
                }
                // Closure test over all selected surfaces with tolerance 0.00001. A result below 1
                // is treated as not closed and asks whether to build anyway.
                preresult = CGMdlingInsertPnts_.G3DSecDIFLibAPI_ISEntity(geolist.ToArray(), 0.00001);
                bool bContinue = true;
                if (preresult < 1)
                {
                    MessageBoxButtons messButton = MessageBoxButtons.YesNo;
                    DialogResult dr;
                    dr = MessageBox.Show("所选择的地质面不封闭，是否继续构体？", "提示", messButton);
                    if (dr != DialogResult.Yes)
                    {
                        bContinue = false;
                    }
                }
                if (bContinue)
                {
                    // SurfaceToEntity fills the entity through ref; a result below 1 is treated as
                    // failure and the method returns 0.
                    if (GeoMode.SurfaceToEntity(geolist.ToArray(), ref entity) < 1)
                    {
                        preresult = 0;
                    }
                    else
                    {
                        // Display settings (colour, library, pattern, texture scale, transparent
                        // colour) come from the SurfaceInfo gathered with the attribute record.
                        EntityInfo enyinfo = new EntityInfo();
                        enyinfo.FillColor = sufinfo.FillColor;
                        enyinfo.LibID = sufinfo.LibID;
                        enyinfo.PatID = sufinfo.PatID;

                        enyinfo.TextureScale = sufinfo.TextureScale;
                        enyinfo.TransparentColor = sufinfo.TransparentColor;

                        // Append returns the new entity id, which is then used for the history
                        // record, the model update and the tree node property.
                        preresult = ActiveLayerObj.GeoEnyCls.Append(entity, sttrcd, enyinfo);
                        // Initialize, Start, AppendOperData and End in this order record the
                        // insert as a single history step tagged with this tool's name.
                        History.HistorySingle.Initialize(Ctrl);
                        History.HistorySingle.Start(this.ToString());
                        History.HistorySingle.AppendOperData(ActiveLayerObj.GeoEnyCls, preresult, RalteTec.GeoMap.OperationType.Insert);
                        History.HistorySingle.End();
                        // Tells the runtime that the model with the new id was added to the layer
                        // at this URL.
                        GMRunTime.UpdateModel(App, ActiveLayerObj.GeoEnyCls.URL, (int)preresult, 
                            ModelOperType.AddModel);
                        RalteTec.Geologic.Map.GMSimpleLayer gmlayer = GMRunTime.GetGMLayerByURL(App, ActiveLayerObj.GeoEnyCls.URL) as RalteTec.Geologic.Map.GMSimpleLayer;
                        if (gmlayer != null && gmlayer.m_g3dLayer != null)
                        {
                            // Stores the new id as a string under the AddExpendNode property of
                            // the layer's 3D layer.
                            gmlayer.m_g3dLayer.SetPropertyEx(RalteTec.Geologic.Map.GMSimpleLayer.AddExpendNode, preresult.ToString());
                        }
                        
                        Ctrl.Refresh();
                        // Highlighting and the selection are cleared only after a successful
                        // build; on failure or refusal the user keeps the selection and can try
                        // again.
                        Ctrl.StopCustomDisplay();
                        SelList.Clear();

                        //利用选择的三角面创建单一的面构体并修改体图层属性字段
                        enyinfo.Dispose();
                        enyinfo = null;
                    }
                }
            }

            // This cleanup runs on every path past the preconditions, releasing the entity, the
            // record and the SurfaceInfo.
            if (entity != null)
            {
                entity.Dispose();
                entity = null;
            }

            geolist = null;
            if (sttrcd != null)
            {
                sttrcd.Dispose();
                sttrcd = null;
            }
            if (sufinfo != null)
            {
                sufinfo.Dispose();
                sufinfo = null;
            }
            return preresult;

        }

        /// <summary>
        /// Follows the same steps as CreateEntityBySurf but returns early through
        /// ReleaseBuildObjects. A schema mismatch asks whether to continue rather than whether to
        /// overwrite, and No returns 0. Only FillColor, PatID and TextureScale are copied,
        /// UpdateModel gets no id, and no tree node property is set.
        /// </summary>
        public long CreateEntityBySurf2222()
        {
            RalteTec.Geologic.Map.GMSimpleLayer activefaultlayer = ActiveLayerObj.GetActiveLayer(App, GeomType.GeoAnyEntity, true);
            if (activefaultlayer == null)
            {
                MessageBox.Show("请设置当前编辑体图层！", "提示");
                return 0;
            }
            if (SelList.Count < 1)
            {
                return 0;
            }
            long preresult = 0;
            GeoAnyEntity entity = new GeoAnyEntity();
            if (entity == null)
            {
                return preresult;
            }
            List<GeoAnySurface> geolist = new List<GeoAnySurface>();
            if (geolist == null)
            {
                return preresult;
            }
            RalteTec.GeoObjects.Att.Record sttrcd = new RalteTec.GeoObjects.Att.Record();
            SurfaceInfo sufinfo = new SurfaceInfo();
            // Each early return below first releases the entity, the record and the SurfaceInfo.
            if (GetGeoAnySurface(ref geolist, ref sttrcd, ref sufinfo) < 1)
            {
                ReleaseBuildObjects(entity, sttrcd, sufinfo);
                return preresult;
            }
            RalteTec.GeoObjects.Att.Fields strfields = ActiveLayerObj.GeoEnyCls.Fields;
            RalteTec.GeoObjects.Att.Fields stfields = sttrcd.Fields.Clone();
            if (strfields.Count > 0)
            {
                if (stfields.Count > 0)
                {
                    if (strfields.Count != stfields.Count)
                    {
                        if (MessageBox.Show("选择的面的属性结构与辅助体的属性结构不一致，是否继续构体？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            ReleaseBuildObjects(entity, sttrcd, sufinfo);
                            return 0;
                        }
                    }
                    else
                    {
                        long len = strfields.Count;
                        // Only the first name mismatch prompts; after a Yes the loop breaks, so
                        // the user is asked at most once.
                        for (int i = 0; i < len; i++)
                        {
                            RalteTec.GeoObjects.Att.Field strfld = strfields.GetItem(i);
                            RalteTec.GeoObjects.Att.Field stfld = stfields.GetItem(i);
                            if (string.Compare(strfld.FieldName, stfld.FieldName, true) != 0)
                            {
                                if (MessageBox.Show("选择的面的属性结构与辅助体的属性结构不一致，是否继续构体？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                {
                                    ReleaseBuildObjects(entity, sttrcd, sufinfo);
                                    return 0;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                if (MessageBox.Show("当前辅助体属性结构无字段值，是否用选择的面的属性结构进行覆盖？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ActiveLayerObj.GeoEnyCls.Fields = stfields.Clone();
                }
            }
            // When the surfaces are not closed and the user declines, the closure-check value is
            // returned.
            preresult = CGMdlingInsertPnts_.G3DSecDIFLibAPI_ISEntity(geolist.ToArray(), 0.00001);
            if (preresult < 1)
            {
                if (MessageBox.Show("所选择的地质面不封闭，是否继续构体？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    ReleaseBuildObjects(entity, sttrcd, sufinfo);
                    return preresult;
                }
            }
            // A failed conversion here returns 0.
            if (GeoMode.SurfaceToEntity(geolist.ToArray(), ref entity) <= 0)
            {
                ReleaseBuildObjects(entity, sttrcd, sufinfo);
                return 0;
            }
            EntityInfo enyinfo = new EntityInfo();
            enyinfo.FillColor = sufinfo.FillColor;
            enyinfo.PatID = sufinfo.PatID;
            enyinfo.TextureScale = sufinfo.TextureScale;
            preresult = ActiveLayerObj.GeoEnyCls.Append(entity, sttrcd, enyinfo);
            History.HistorySingle.Initialize(Ctrl);
            History.HistorySingle.Start(this.ToString());
            History.HistorySingle.AppendOperData(ActiveLayerObj.GeoEnyCls, preresult, RalteTec.GeoMap.OperationType.Insert);
            History.HistorySingle.End();
            GMRunTime.UpdateModel(App, ActiveLayerObj.GeoEnyCls.URL);
            Ctrl.Refresh();
            Ctrl.StopCustomDisplay();
            SelList.Clear();
            enyinfo.Dispose();
            // The entity is disposed after Append, together with the record and the SurfaceInfo.
            ReleaseBuildObjects(entity, sttrcd, sufinfo);
            return preresult;
        }

        /// <summary>
        /// Disposes each non-null argument; the caller's variables keep their references.
        /// </summary>
        private void ReleaseBuildObjects(GeoAnyEntity entity, RalteTec.GeoObjects.Att.Record rcd, SurfaceInfo sufinfo)
        {
            if (entity != null)
            {
                entity.Dispose();
            }
            if (rcd != null)
            {
                rcd.Dispose();
            }
            if (sufinfo != null)
            {
                sufinfo.Dispose();
            }
        }

        /// <summary>
        /// 漉枳拥地址泄资椐赫茫测炌厥录并胱远允输出
        /// </summary>
        /// <param name="suflist">所选择的有属性的面对象泄也</param>
        /// <param name="rcd">所选择的有属性的面对象泄也</param>
        /// <param name="ginfo">所选择的面对象信佾艺通</param>
        /// <returns></returns>
        public int GetGeoAnySurface(ref List<GeoAnySurface> suflist, ref RalteTec.GeoObjects.Att.Record rcd, ref SurfaceInfo ginfo)
        {

            // Adds the GeoAnySurface geometry of each selected model whose layer data is an
            // SFeatureCls. The record and SurfaceInfo come from the first such surface whose
            // attribute record has fields, and the objects they replace are disposed first.
            // Example: with selection [S1 without fields, S2 with fields, S3 with fields], all
            // three surfaces are added and rcd comes from S2. If none has fields, rcd and ginfo
            // are left as passed in.
            ModelInfo info = null;
            SFeatureCls sfClass = null;
            RalteTec.GeoObjects.Att.Record seRcd = null;
            bool bSetRcd = false;
            for (int i = 0; i < SelList.Count; i++)
            {
                info = SelList[i];
                sfClass = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex).GetData() as SFeatureCls;
                if (sfClass == null)
                {
                    continue;
                }
                IGeometry geo = sfClass.GetGeometry((long)info.ModelID);
                if ((geo != null) && geo is GeoAnySurface)
                {
                    suflist.Add(geo as GeoAnySurface);
                    if (!bSetRcd)
                    {
                        // Attributes are fetched only until the first attributed surface is found;
                        // bSetRcd stops any further lookups.
                        seRcd = sfClass.GetAtt((long)info.ModelID);

                        if ((seRcd != null) && (seRcd.Fields.Count > 0))
                        {
                            bSetRcd = true;
                            if (rcd != null)
                            {
                                rcd.Dispose();
                            }
                            rcd = seRcd;
                            if (ginfo != null)
                            {
                                ginfo.Dispose();
                            }
                            ginfo = sfClass.GetInfo((long)info.ModelID) as SurfaceInfo;
                        }
                    }
                }
            }

            // The count of collected surfaces is not returned; the method returns 1 even when
            // suflist stays empty.
            return 1;
        }

        /// <summary>
        /// 判断面觉涞娘@示有相同的字段且其相同字段的值互相秃侠此扔赡埽泄赱真③
        /// </summary>
        /// <param name="rcd0"></param>
        /// <param name="rcd1"></param>
        /// <param name="fieldNames"></param>
        /// <returns></returns>
        private bool IsRcdSameFieldHasSameValue(RalteTec.GeoObjects.Att.Record rcd0, RalteTec.GeoObjects.Att.Record rcd1, List<string> fieldNames)
        {
            // Missing inputs count as a match: null records, a null or empty name list, or null or
            // empty field sets all return true. Otherwise each named field is compared as a
            // string, case-insensitively. Example: "ab" and "AB" match, while "ab" and null give
            // false.
            if ((rcd0 == null) || (rcd1 == null))
            {
                return true;
            }
            if (fieldNames == null)
            {
                return true;
            }
            if (fieldNames.Count == 0)
            {
                return true;
            }
            if ((rcd0.Fields == null) || (rcd1.Fields == null))
            {
                return true;
            }
            if ((rcd0.Fields.Count == 0) || (rcd1.Fields.Count == 0))
            {
                return true;
            }
            string s0 = "";
            string s1 = "";
            for (int i = 0; i < fieldNames.Count; i++)
            {

                s0 = rcd0.GetFldToStr(fieldNames[i]);
                s1 = rcd1.GetFldToStr(fieldNames[i]);
                if ((s0 != null) && (s1 != null))
                {
                    if (string.Compare(s0, s1, true) != 0)
                    {
                        return false;
                    }

                }
                else
                {
                    // A null string from either record fails the comparison at once, even if both
                    // are null.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 漉枳拥地址泄资椐赫茫测泄测炌厥录并胱远允输出
        /// </summary>
        /// <param name="suflist">所选择的有属性的面对象泄也</param>
        /// <param name="rcd">所选择的有属性的面对象泄也</param>
        /// <param name="ginfo">所选择的面对象信佾艺通</param>
        /// <returns></returns>
        public int GetGeoAnySurfaces(ref List<GeoAnySurface> suflist, ref RalteTec.GeoObjects.Att.Record rcd, ref SurfaceInfo ginfo)
        {

            // Like GetGeoAnySurface, but rcd and ginfo are overwritten at each attributed surface,
            // so the last one wins and the replaced objects are not disposed. Example: with S2 and
            // S3 both attributed, S3's record and info are returned.
            ModelInfo info = null;
            SFeatureCls sfClass = null;
            RalteTec.GeoObjects.Att.Record seRcd = null;
            for (int i = 0; i < SelList.Count; i++)
            {
                info = SelList[i];
                sfClass = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex).GetData() as SFeatureCls;
                if (sfClass == null)
                {
                    continue;
                }
                IGeometry geo = sfClass.GetGeometry((long)info.ModelID);
                if ((geo != null) && geo is GeoAnySurface)
                {
                    suflist.Add(geo as GeoAnySurface);


                    seRcd = sfClass.GetAtt((long)info.ModelID);

                    if ((seRcd != null) && (seRcd.Fields.Count > 0))
                    {
                        rcd = seRcd;
                        ginfo = sfClass.GetInfo((long)info.ModelID) as SurfaceInfo;
                    }

                }
            }

            // Returns 1 however many surfaces were collected.
            return 1;
        }
        #endregion
    }
}
