/*
 * An interactive 3D tool that removes faces from an entity and rebuilds the entity from the faces
 * left over. Picking an entity hides it in its layer, keeps its attribute record and info, and
 * copies each of its surfaces into a temporary surface class shown in a scaled temporary layer.
 * Picking one of those temporary surfaces deletes it. Ctrl plus right-click joins the remaining
 * temporary surfaces into an entity, logs an undo step, and writes the new entity over the
 * original feature with the saved attributes. SelEnyList holds at most one selected entity and
 * links all these steps. The constructor hooks the control, tree and closing events, and Stop
 * unhooks them, shows the hidden entity again and frees the temporary data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;

using RalteTec.Edit3DTools;
using RalteTec.Edit3D;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.G3DEditTools.Plugin;
using RalteTec.GeoMap;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 体删除面工具。
    /// </summary>
    public class CEntyDeleSurfaceCls : BasTool
    {

        /// <summary>
        /// 平台交互对象
        /// </summary>
        IApplication App;
        /// <summary>
        /// 三维主控件
        /// </summary>
        SceneControl Ctrl = null;
        /// <summary>
        /// 三维拾取
        /// </summary>
        PickTool PickTool = null;
        /// <summary>
        /// 是否查询属性
        /// </summary>
        bool PickUp = false;
        /// <summary>
        /// 体图层要素类
        /// </summary>
        SFeatureCls enyfcls = null;
        /// <summary>
        /// 体属性记录集
        /// </summary>
        RalteTec.GeoObjects.Att.Record rcd = null;
        /// <summary>
        /// 几何对象扩展信息
        /// </summary>
        RalteTec.GeoObjects.Info.EntityInfo ginfo = null;
        /// <summary>
        /// 临时面类管理类
        /// </summary>
        TempClsLayerMng TempSurfMng = null;
        /// <summary>
        /// 选中实体列表
        /// </summary>
        List<ModelInfo> SelEnyList = null;
        /// <summary>
        /// 图层显隐命令
        /// </summary>
        XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent = null;
        /// <summary>
        /// Handler for scale changes in the layer tree. TreeControl_Scale sends these changes to
        /// the same visibility refresh.
        /// </summary>
        XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent = null;
        /// <summary>
        /// 操作提示插件
        /// </summary>
        IStatic OperStatic = null;
        /// <summary>
        /// 鼠标双击命令
        /// </summary>
        MouseEventHandler MouseDoubleEvent = null;
        /// <summary>
        /// 视图关闭响应
        /// </summary>
        ApplicationClosingHandler AppClosingEvent = null;

        /// <summary>
        /// Picking, the double-click hook, activation, Start and the tree events are set up only
        /// when a scene control is found. The status caption, the closing hook, the temporary
        /// manager and the record objects are set up in either case.
        /// </summary>
        public CEntyDeleSurfaceCls(IApplication hook)
        {
            App = hook;
            Ctrl = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);

                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                Ctrl.SetActiveTool(this);
                Start();

                LayerVisiableEvent = new XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
                XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;

                LayerScaleEvent = new XtraEditTreeControl.ICommandScaleHandle(TreeControl_Scale);
                XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;
            }

            // The status caption is set only when a static plugin is registered under the full
            // type name of OperateStatic.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "体删除面");
            }

            AppClosingEvent = new ApplicationClosingHandler(App_Closing);
            App.ApplicationClosingEvent += AppClosingEvent;

            SelEnyList = new List<ModelInfo>();
            TempSurfMng = new TempClsLayerMng(Ctrl,"GeoTempSurCls", GeomType.GeoSurface);
            // Releases the temporary class and layer tied to this manager, so that no temporary
            // surfaces exist before the first entity is picked.
            TempSurfMng.ReleaseTempCls();
            TempSurfMng.ReleaseTempLayer();
            enyfcls = null;
            // rcd and ginfo start as empty objects, so Func_Actions and Stop can dispose whatever
            // they hold before replacing or dropping them.
            rcd = new RalteTec.GeoObjects.Att.Record();
            ginfo = new RalteTec.GeoObjects.Info.EntityInfo();

            PickUp = false;
        }
        void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The control's double-click goes through OnMouseDbClick, which passes it to the pick
            // tool.
            OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// 拾取后响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // A failed pick is ignored, and the current selection and temporary surfaces stay as
            // they are.
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            //隐显图层
            List<RalteTec.GeoObjects.GeomType> geomlist = new List<RalteTec.GeoObjects.GeomType>();
            geomlist.Add(GeomType.GeoEntity);
            // Refreshes display through ToolAPI whenever layers are shown or hidden in the tree.
            // It passes the current entity selection and restricts the refresh to entity geometry.
            ToolAPI.TreeControlVisiable(layers, Ctrl, SelEnyList, geomlist, CustomDisplayType.Point, 0, true,App);
            geomlist = null;
        }
        public void TreeControl_Scale(List<GMLayer> layers, Dot3D scale)
        {
            // The new scale is not used; a scale change only triggers the same refresh as a
            // visibility change.
            TreeControl_Visiable(layers); 
        }
        void App_Closing(ApplicationClosingEventArgs args)
        {
            if (TempSurfMng != null)
            {
                TempSurfMng.ReleaseTempCls();
                TempSurfMng.ReleaseTempLayer();
                // TempSurfMng is set to null here, so a later Stop skips releasing the temporary
                // data a second time.
                TempSurfMng = null;
            }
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

            // An entity picked earlier was hidden by Func_Actions. Showing it again here means
            // that leaving the tool without rebuilding restores the layer's display.
            if (enyfcls != null && SelEnyList.Count > 0)
            {
                List<long> featids = new List<long>();
                featids.Add(SelEnyList[0].ModelID);
                GMSimpleLayer v = GMRunTime.GetGMLayerByURL(App, enyfcls.URL) as GMSimpleLayer;
                //体可见
                if (v != null)
                {
                    GMRunTime.SetFSetVisiable(App, v, featids, true, false);
                }
            }

            // Each handler is removed only if it is still set, and is then set to null, so the
            // same delegate is never removed twice.
            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            if (LayerVisiableEvent != null)
            {
                XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
                LayerVisiableEvent = null;
            }
            if (LayerScaleEvent != null)
            {
                XtraEditTreeControl.ICommandChangeScaleEvent -= LayerScaleEvent;
                LayerScaleEvent = null;
            }
            if (AppClosingEvent != null)
            {
                App.ApplicationClosingEvent -= AppClosingEvent;
                AppClosingEvent = null;
            }

            // TempSurfMng may already have been cleared by App_Closing before Stop runs.
            if (TempSurfMng != null)
            {
                TempSurfMng.ReleaseTempCls();
                TempSurfMng.ReleaseTempLayer();
            }
            Ctrl.StopCustomDisplay();

            // The pick tool leaves pick-up mode and stops before base.Stop runs, and is disposed
            // only after that.
            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();
            PickTool.Dispose();
            PickTool = null;

          // After Stop the selection list, pick tool and record objects are gone, so this instance
          // is not used for further picks.
          SelEnyList.Clear();
          SelEnyList = null;

          if (rcd != null)
          {
              rcd.Dispose();
              rcd = null;
          }
          
          if (ginfo != null)
          {
              ginfo.Dispose();
              ginfo = null;
          }

        }
        //鼠标弹起
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // PickTool is null only after Stop, so mouse-ups that arrive afterwards are ignored.
            if (PickTool == null)
            {
                return 0;
            }
            // Ctrl plus right button rebuilds the entity. Afterwards the same event still goes on
            // to the pick tool or the base handler below.
            if ((Control.ModifierKeys == Keys.Control) && (e.Button == MouseButtons.Right))
            {
                // Ctrl + 右键构建体
                CreateEntityBySurf();
            }

            // PickUp is toggled by the X key and decides whether a mouse-up is handled as a pick
            // or by the base tool.
            if (PickUp)
            {
                return PickTool.OnMouseUp(sender, e);
            }
            else
            {
                return base.OnMouseUp(sender, e);
            }
        }
        //鼠标按下
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Mouse-down is handled here with 0 and never reaches the base tool; all clicking is
            // done on mouse-up.
            return 0;
        }
        #region 键盘事件

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
           // Returns 1 for every key pressed. The keys are handled on key-up instead.
           return 1;

        }
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.X)
            {
                // X switches pick-up mode on and off, and starts or stops the pick tool to match.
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
                // Escape clears the active tool and returns at once, without calling the base
                // key-up handler.
                Ctrl.SetActiveTool(null);
                return 0;
            }

            return base.OnKeyUp(sender, e);
        }

        #endregion
        #region 鼠标移动事件
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            //设置光标为默认
            Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        #endregion

        #region 鼠标双击事件
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A double-click is given to the pick tool as a mouse-up even when PickUp is off, so
            // double-clicking picks in either mode.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        #endregion

        /// <summary>
        /// 拾取响应
        /// </summary>
        /// <param name="set"></param>
        public void Func_Actions(Result3DSet set)
        {
            // Works in two passes. The first pass keeps only the first valid hit whose feature
            // class holds entities or surfaces, and takes that layer's scale. The second pass
            // either selects the entity or deletes the surface. For example, if the hits are a
            // line, then an entity, then a surface, only the entity is kept.
            int i=0;
            Dot3D scale = null;
            G3DLayer layer = null;
            ModelLayer LayerMdl = null;
            GeoAnyEntity anyEnt = null;
            SFeatureCls fcls = null;
            Result3DItem item = null;
            GeomType type = GeomType.GeoAnyThing;
            List<GeomType> listTypes = new List<GeomType>();
            List<Result3DItem> listItems = new List<Result3DItem>();

            //按图层类型获取拾取对象
            for (i = 0; i < set.Num; i++)
            {  item = set[i];
               //判断是否为有效的拾取对象
               if (!ToolAPI.IsValidModel(item.Info))
                   continue;

               //获取拾取到的对象所属图层
               layer = Ctrl.GetScene(item.Info.SddEntity).GetLayerEx((int)item.Info.LayerIndex);

               //拾取到的实体所在的要素类
               fcls = layer.GetData() as SFeatureCls;
               // Hits whose layer data is not a simple feature class are skipped.
               if (fcls == null)
                   continue;

               //拾取到的实体所在的要素类的几何类型
               type = fcls.GeomType;

               //只拾取几何实体或面
               if ((type == GeomType.GeoEntity) || (type == GeomType.GeoSurface))
               {
                   //存储拾取到的几何对象所在图层
                   LayerMdl = layer as ModelLayer;
                   if (LayerMdl != null)
                   {
                       // Scale is read only from model layers. For other layers it stays null and
                       // is passed as null to the temporary layer.
                       scale = LayerMdl.GetScale();

                   }
                   listItems.Add(item);
                   listTypes.Add(type);
                   // Breaking on the first match keeps at most one item in each list, so the loop
                   // below runs at most once. fcls is left pointing at that item's class.
                   break;

               }
            }

            //如果拾取到的不是实体或面
            if (listItems.Count < 1)
            {
                // Nothing pickable was hit, so nothing changes.
                listItems = null;
                listTypes = null;
                return;
            }


            List<long> featids = new List<long>(); 

            // This call supplies the temporary class only for the class-ID check on surface picks
            // below. AnyEntityToSurface gets its own copy.
            SFeatureCls tempfcls = TempSurfMng.CreateTempCls();

            for (i = 0; i < listItems.Count; i++)
            {
                if (listTypes[i] == GeomType.GeoEntity)
                {
                    SFeatureCls fclsCsiface = Ctrl.GetScene(listItems[i].Info.SddEntity).GetLayerEx((int)listItems[i].Info.LayerIndex).GetData() as SFeatureCls;
                    anyEnt = fclsCsiface.GetGeometry(listItems[i].Info.ModelID) as GeoAnyEntity;
                    // The record and info of the previous entity are disposed before the new
                    // entity's record and info replace them.
                    if (rcd != null)
                    {
                        rcd.Dispose();
                    }
                    if (ginfo != null)
                    {
                        ginfo.Dispose();
                    }
                    rcd = fclsCsiface.GetAtt(listItems[i].Info.ModelID);
                    ginfo = fclsCsiface.GetInfo(listItems[i].Info.ModelID) as EntityInfo;

                    //如果尚未选中体
                    if (SelEnyList.Count < 1)
                    {
                        // First selection: the list is empty, so the picked entity just becomes
                        // the single selected entity.
                        SelEnyList.Clear();
                        SelEnyList.Add(listItems[i].Info);
                    }
                    else
                    {
                        //恢复原来选中体的显示
                        SFeatureCls fclsBottomSurf = null;
                        // Switching to another entity: the one selected before is shown again in
                        // its own layer before it is replaced.
                        fclsBottomSurf = Ctrl.GetScene(SelEnyList[0].SddEntity).GetLayerEx((int)SelEnyList[0].LayerIndex).GetData() as SFeatureCls;
                        featids.Clear();
                        featids.Add(SelEnyList[0].ModelID);
                            GMSimpleLayer Sim = RalteTec.G3DMappingBase.GMRunTime.GetGMLayerByURL(App, fclsBottomSurf.URL) as GMSimpleLayer;

                            RalteTec.G3DMappingBase.GMRunTime.SetFSetVisiable(App, Sim, featids, true, false);
                            SelEnyList.Clear();
                            SelEnyList.Add(listItems[i].Info);
                    }
                    enyfcls = fclsCsiface;
                    featids.Clear();
                    featids.Add(listItems[i].Info.ModelID);
                    GMSimpleLayer Smp = RalteTec.G3DMappingBase.GMRunTime.GetGMLayerByURL(App, fclsCsiface.URL) as GMSimpleLayer;
                    // The newly selected entity is hidden, so that only its temporary surfaces are
                    // visible while it is edited.
                    RalteTec.G3DMappingBase.GMRunTime.SetFSetVisiable(App, Smp, featids, false, false);
                    //用体的面填充临时面类
                     AnyEntityToSurface(anyEnt, scale);
                    // Any entity pick ends processing here.
                    break;
                }
                else
                {
                    // A surface pick acts only when exactly one entity is selected, and only when
                    // the surface belongs to the temporary class. Surfaces from ordinary surface
                    // layers are therefore never deleted.
                    if (SelEnyList.Count != 1)
                    {
                        continue;
                    }
                    if (tempfcls == null || fcls.ClsID != tempfcls.ClsID)
                    {
                        continue;
                    }
                    //删除选中的面
                    fcls.Delete((long)listItems[i].Info.ModelID);
                    // The scene is told about the deletion, so the removed surface stops being
                    // drawn.
                    Ctrl.UpdateScene(Ctrl.GetScene(listItems[i].Info.SddEntity), (int)listItems[i].Info.LayerIndex, listItems[i].Info.ModelID, ModelOperType.Delete);
                }
            }

            listItems = null;
            listTypes = null;
            featids = null;
        }
    

        public void AnyEntityToSurface(GeoAnyEntity anyEnt, Dot3D scale)
        {
            // Returns without changes if the manager cannot supply a temporary class.
            SFeatureCls FeaCls = TempSurfMng.CreateTempCls();
 
            if (FeaCls == null)
            {
                return;
            }
            int outIndex = 0;
            int num = 0;

            SurfaceInfo info = new SurfaceInfo();
            // Every copied surface gets this same SurfaceInfo, with fill colour 6.
            info.FillColor = 6;

            // The class is cleared first, so surfaces from an entity picked earlier do not mix
            // with the new ones.
            FeaCls.Clear();
            num = anyEnt.GetSurfaceNum();
            for (outIndex = 0; outIndex < num; outIndex++)
            {
                // Appends each surface from index 0 to GetSurfaceNum minus one, with no attribute
                // record.
                FeaCls.Append(anyEnt.GetSurface(outIndex),null, info);
            }

            //缩放
            RalteTec.Scene3D.ModelLayer Lyr = TempSurfMng.CreateTempLayer(scale);

            info.Dispose();
            info = null;  
  
        }



        /// <summary>
        /// Returns the result of the closure check, or 0 if there are no temporary surfaces or if
        /// SurfaceToEntity fails. It does not return a new feature ID. If the user goes on with
        /// open surfaces, the value below 1 from the check is returned as it is.
        /// </summary>
        public long CreateEntityBySurf()
        {
            long entyID = 0;
            GeoAnyEntity entity = new GeoAnyEntity();
            if (entity == null)
            {
                return entyID;
            }
            //创建体记录集
            List<GeoAnySurface> suflist = new List<GeoAnySurface>();
            // GetGeoAnySurface returns 1 only when the temporary class has at least one record. If
            // the class is empty, nothing is built.
            if (suflist != null && GetGeoAnySurface(ref suflist) >= 1)
            {
                //判断封闭性
                entyID = CGMdlingInsertPnts_.G3DSecDIFLibAPI_ISEntity(suflist.ToArray(), 1e-05);
                bool goOn = true;
                if (entyID < 1)
                {
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show("所选择的地质面不封闭，是否继续构体？", "提示", buttons);
                    goOn = (result == System.Windows.Forms.DialogResult.Yes);
                }
                if (goOn)
                {
                    //创建数据
                    if (GeoMode.SurfaceToEntity(suflist.ToArray(), ref entity) < 1)
                    {
                        // If SurfaceToEntity fails, the temporary surfaces and the selection stay,
                        // so the user can edit further and try again.
                        entyID = 0;
                    }
                    else
                    {
                        //保存初始态
                        Edit3D.History.HistorySingle.Initialize(Ctrl);
                        Edit3D.History.HistorySingle.Start(this.ToString());
                        // Needs an entity picked earlier: both SelEnyList[0] and enyfcls come from
                        // Func_Actions.
                        Edit3D.History.HistorySingle.AppendOperData(enyfcls, SelEnyList[0].ModelID, RalteTec.GeoMap.OperationType.Updated);
                        Edit3D.History.HistorySingle.End();

                        //更新体
                        enyfcls.Update(SelEnyList[0].ModelID, entity, rcd, ginfo);

                        Ctrl.UpdateScene(Ctrl.GetScene(SelEnyList[0].SddEntity), (int)SelEnyList[0].LayerIndex, SelEnyList[0].ModelID, ModelOperType.Edit);

                        //清空临时面
                        TempSurfMng.ReleaseTempCls();
                        TempSurfMng.ReleaseTempLayer();
                        Ctrl.Refresh();

                        Ctrl.StopCustomDisplay();
                        // With the selection cleared, surface picks are ignored until another
                        // entity is picked, and Stop no longer finds an entity to show again.
                        SelEnyList.Clear();
                    }
                }
            }
            // Only the working entity object is disposed here; the geometry was already passed to
            // Update.
            entity.Dispose();
            entity = null;
            suflist = null;
            return entyID;
        }

        /// <summary>
        /// Adds the geometry of every temporary feature, cast to GeoAnySurface, to the caller's
        /// list. A geometry of another type is added as null. Returns 1 if any record was read,
        /// otherwise 0.
        /// </summary>
        public int GetGeoAnySurface(ref List<GeoAnySurface> suflist)
        {

            //获取临时面要素类
            RecordSet rcdSet = null;
            SFeatureCls FeaCls = TempSurfMng.CreateTempCls();
            if (FeaCls == null)
            {
                return 0;
            }
            //获取临时装记录集
            rcdSet = FeaCls.SelectAllFeature();
            if (rcdSet == null)
            {
                return 0;
            }
            // An empty record set, or one whose MoveFirst fails, is disposed and counted as no
            // surfaces.
            if (rcdSet.MoveFirst() == false || rcdSet.Count < 1)
            {
                rcdSet.Dispose();
                return 0;
            }
            //添加对象到链表
            do
            {
                // Checks for end-of-set before each read, so a cursor that is already past the end
                // adds nothing.
                if (rcdSet.IsEOF)
                {
                    break;
                }
                suflist.Add(rcdSet.Geometry as GeoAnySurface);
            } while (rcdSet.MoveNext());

            rcdSet.Dispose();
            return 1;
        }
    
    }
}
