/*
 * Builds a geologic body from 3D picks: it gathers one body and some extra surfaces, then rebuilds
 * the body from all of those surfaces. The constructor wires the pick tool, the double-click event
 * and the tree control's static visibility and scale events, then starts itself. Stop undoes that
 * wiring and disposes the pick tool. Successful picks go to Func_Actions, which toggles models in
 * and out of SelList, highlights them and replaces the recorded body in SelEnt when a new body is
 * picked. A Ctrl+right mouse-up calls CreateEntityBySurf, which collects surfaces through
 * GetGeoAnySurface, builds the body, records history, writes the result over the body's model and
 * clears the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.Scene3D;
using RalteTec.G3DEditTools.Plugin;
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Geometry;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Edit3DTools;
using RalteTec.Edit3D.History;
using RalteTec.PlugUtility;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CEntyAddSurfaceCls : BasTool
    {
        private IApplication App;
        private SceneControl Ctrl;
        private PickTool PickTool;
        /// <summary>
        /// When true, mouse-ups go to the pick tool, and picking an already selected model does not
        /// deselect it; the X key toggles it.
        /// </summary>
        private bool PickUp; // 拾取工具X键切换吸附和!

        /// <summary>
        /// Feature class of the body found by GetGeoAnySurface; it stays null when no body is
        /// gathered, and CreateEntityBySurf will not build without it.
        /// </summary>
        private SFeatureCls enyfcls = null; // 对象所在的图层数据!
        private IStatic OperStatic = null;
        /// <summary>
        /// Every selected and highlighted model, surfaces and body alike; CreateEntityBySurf needs
        /// at least two entries.
        /// </summary>
        private List<ModelInfo> SelList = null; // List<> 控件中每个元素的选中情况
        /// <summary>
        /// The recorded body; its ModelID is the feature that CreateEntityBySurf overwrites, and
        /// its ids are zeroed when the body is deselected or after a build.
        /// </summary>
        private ModelInfo SelEnt = null; // SelEnt列表控件中选中的一项
        private MouseEventHandler MouseDoubleEvent = null;

        /// <summary>
        /// These handlers go on static events of XtraEditTreeControl, which keep this tool
        /// referenced until Stop removes them.
        /// </summary>
        private XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent = null;
        private XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent = null;

        public CEntyAddSurfaceCls(IApplication hook)
        {
            App = hook;
            // Without a scene control no pick tool is created and the tool never starts, though
            // the status caption is still set below.
            Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(this.PickTool_Picked);
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                Ctrl.SetActiveTool(this);
                this.Start();
                LayerVisiableEvent = new XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
                XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
                LayerScaleEvent = new XtraEditTreeControl.ICommandScaleHandle(TreeControl_Scale);
                XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;
            }
            // The status item is looked up by the type name of OperateStatic, and its caption is
            // set only when that item exists.
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null) App.PluginContainer.SetStaticCaption(OperStatic, "体添加面");

            SelList = new List<ModelInfo>();
            SelEnt = new ModelInfo();

            enyfcls = null;
            PickUp = false;
        }

        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDbClick(sender, e);
        }

        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }

        // 参考ISetVisible.OnClick()事件!
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            // When the tree control changes layer visibility, highlighting is reapplied to the
            // SelList entries on surface and body layers.
            List<GeomType> need_geo_types = new List<GeomType> { GeomType.SURFACE3D, GeomType.PART3D };
            ToolAPI.TreeControlVisiable(layers, Ctrl, SelList, need_geo_types, CustomDisplayType.Hightlight, 0, false, null);
            need_geo_types = null;
        }

        // 参考IScaleAll.OnClick()事件!
        public void TreeControl_Scale(List<GMLayer> layers, Dot3D scale)
        {
            // Scaling only needs the highlights reapplied, so the scale value is not used.
            TreeControl_Visiable(layers);
        }

        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }

        public override void Stop()
        {
            if (App != null)
            {
                if (OperStatic != null) App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }
            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }

            // The static tree-control handlers must be removed here, or those events keep calling
            // into a stopped tool.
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

            Ctrl.StopCustomDisplay();

            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();

            // The pick tool is disposed only after it and the base tool are stopped; once it is
            // null, OnMouseUp returns 0 at once.
            PickTool.Dispose();
            PickTool = null;

            if (SelList != null)
            {
                SelList.Clear();
                SelList = null;
            }
            SelEnt = null;

        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (PickTool == null)
                return 0;
            // Ctrl must be the only modifier held, so Ctrl+Shift+right click does not build; the
            // mouse-up is still passed on afterwards.
            if (Control.ModifierKeys == Keys.Control && e.Button == MouseButtons.Right)
            {
                CreateEntityBySurf();
            }
            if (PickUp)
            {
                return PickTool.OnMouseUp(sender, e);
            }
            return base.OnMouseUp(sender, e);
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 1;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.X)
            {
                PickUp = !PickUp;
                if (PickUp)
                    PickTool.StartPickUp(false);
                else
                    PickTool.StopPickUp();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the control's active tool and returns 0 without calling the base
                // handler.
                Ctrl.SetActiveTool(null);
                return 0;
            }
            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 对PickTool薄片工具选择后的结果对MapControl对象进行操作!
        /// </summary>
        public void Func_Actions(Result3DSet set)
        {
            // Picks are handled in two passes: first keep only picks on SURFACE3D or PART3D
            // feature layers, then toggle each kept pick in SelList.
            int iCount = 0;
            int flag = -1;//单体最多只有一个，但点线面类型可以有多个，另外也有重复的说法!
            int head = -1;
            Result3DItem item = null;
            SFeatureCls cls = null;
            GeomType type = GeomType.None;
            #region 获得有效类型的列表
            // items and types are parallel lists, so types[i] is the layer geometry type of
            // items[i].
            List<GeomType> types = new List<GeomType>();
            List<Result3DItem> items = new List<Result3DItem>();
            for (iCount = 0; iCount < set.Num; iCount++)
            {
                item = set[iCount];
                // A picked layer whose data is not an SFeatureCls is skipped.
                if (!ToolAPI.IsValidModel(item.Info)) { continue; }
                 // 判断选中的对象是不是矢量数据!
                cls = Ctrl.GetScene(item.Info.SddEntity).GetLayerEx((int)item.Info.LayerIndex).GetData() as SFeatureCls;
                if (cls == null) continue;
                type = cls.GeomType;
                if (type == GeomType.SURFACE3D || type == GeomType.PART3D)// 过滤条件!
                {
                    items.Add(item);
                    types.Add(type);
                }
            }
            // Nothing changes when no pick lies on a surface or body layer.
            if (items.Count < 1)
            {
                items = null;
                types = null;
                return;
            }
            #endregion

            for (iCount = 0; iCount < items.Count; iCount++)
            {
                // The result is used as a SelList index when it is 0 or more, and a negative value
                // means the model is not selected.
                flag = ToolAPI.IsSelInSetList(SelList, items[iCount].Info);
                if (flag >= 0)// 在选择集合中需要反选!
                {
                    // In PickUp mode an already selected model stays selected instead of toggling
                    // off.
                    if (PickUp)
                        continue;
                    if (types[iCount] == GeomType.PART3D)
                    {
                        SelEnt.SddEntity = SelEnt.LayerIndex = SelEnt.ModelID = 0;
                    }
                    SelList.RemoveAt(flag);
                    Ctrl.StopCustomDisplay(Ctrl.GetScene(items[iCount].Info.SddEntity), items[iCount].Info.LayerIndex, new uint[] { items[iCount].Info.ModelID });
                }
                else // 添加选择集并高亮!
                {
                    // Only one body is recorded at a time: if body A is selected and body B is
                    // picked, A leaves SelList and loses its highlight before B is added.
                    if (types[iCount] == GeomType.PART3D)
                    {
                        head = ToolAPI.IsSelInSetList(SelList, SelEnt);
                        if (head > -1)
                        {
                            SelList.RemoveAt(head);
                            Ctrl.StopCustomDisplay(Ctrl.GetScene(SelEnt.SddEntity), SelEnt.LayerIndex, new uint[] { SelEnt.ModelID });
                        }
                        // SelEnt now refers to the pick's own ModelInfo object, so later zeroing
                        // of SelEnt writes to that object.
                        SelEnt = items[iCount].Info;
                        SelList.Add(SelEnt);//面体关联!
                        Ctrl.StartCustomDisplay(Ctrl.GetScene(SelEnt.SddEntity), SelEnt.LayerIndex, new uint[] { SelEnt.ModelID }, CustomDisplayType.Hightlight);
                    }
                    else
                    {
                        SelList.Add(items[iCount].Info);
                        Ctrl.StartCustomDisplay(Ctrl.GetScene(items[iCount].Info.SddEntity), items[iCount].Info.LayerIndex, new uint[] { items[iCount].Info.ModelID }, CustomDisplayType.Hightlight);
                    }
                }
            }//End_For_items!

            types = null;
            items = null;
        }

        /// <summary>
        /// 体加面!
        /// </summary>
        public long CreateEntityBySurf()
        {
            // At least two models must be selected, for example a body and one surface.
            if (SelList.Count < 2) return 0;
            GeoAnyEntity anyEntity = new GeoAnyEntity();
            List<GeoAnySurface> anySuf = new List<GeoAnySurface>();
            long ret = 0;
            Record rcd = new Record();
            EntityInfo ginfo = new EntityInfo();
            // Fills anySuf with the surfaces of every selected model, and swaps rcd and ginfo for
            // the body's own record and info when that record has fields.
            if (this.GetGeoAnySurface(ref anySuf, ref rcd, ref ginfo) > 0)
            {
                // enyfcls is still null when no selected model has ANYENTITY geometry, so the user
                // is asked to pick the target body.
                if (enyfcls == null)
                {
                    MessageBox.Show("请选择目标地质体！", "提示");
                }
                else
                {
                    // 面是否封闭!
                    ret = RalteTec.Geologic.Model.TraitModel.CGMdlingInsertPnts_.G3DSecDIFLibAPI_ISEntity(anySuf.ToArray(), 0.00001);
                    bool build = true;
                    // A result below 1 leads to a prompt saying the surfaces are not closed;
                    // answering No skips the build.
                    if (ret < 1)
                    {
                        MessageBoxButtons btns = MessageBoxButtons.YesNo;
                        DialogResult dres = MessageBox.Show("所选择的地质面不封闭，是否继续构体？", "提示", btns);
                        build = dres == DialogResult.Yes;
                    }

                    // SurfaceToEntity must return above 0 before anything is written; otherwise
                    // the selection and highlights stay as they are.
                    if (build && RalteTec.Geologic.Model.TraitModel.GeoMode.SurfaceToEntity(anySuf.ToArray(), ref anyEntity) > 0)
                    {
                        // 更新!
                        HistorySingle.Initialize(Ctrl);
                        HistorySingle.Start(this.ToString());
                        HistorySingle.AppendOperData(enyfcls, SelEnt.ModelID, OperationType.Update);
                        HistorySingle.End();
                        enyfcls.Update(SelEnt.ModelID, anyEntity, rcd, ginfo);
                        Ctrl.UpdateScene(Ctrl.GetScene(SelEnt.SddEntity), (int)SelEnt.LayerIndex,
                            SelEnt.ModelID,
                            ModelOperType.Add);
                        Ctrl.Refresh();

                        // After a build the highlights and SelList are cleared and SelEnt is
                        // zeroed, so the next build needs a fresh selection.
                        Ctrl.StopCustomDisplay();
                        SelList.Clear();
                        SelEnt.SddEntity = SelEnt.LayerIndex = SelEnt.ModelID = 0;
                        ret = 1;
                    }
                }
            }
            // The geometry, record and info are disposed on every path, including when
            // GetGeoAnySurface has swapped in the body's own record and info.
            if (anyEntity != null)
            {
                anyEntity.Dispose();
                anyEntity = null;
            }
            anySuf = null;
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
            // This is 1 after a successful build and 0 when fewer than two models are selected.
            return ret;
        }

        /// <summary>
        /// Walks SelList in order and adds every surface of an ANYENTITY model and each ANYSURFACE
        /// model itself to suflist, so a body with 4 surfaces plus 2 picked surfaces gives 6.
        /// Models whose layer is not a feature class, or whose geometry is missing, are skipped. It
        /// returns 1 whenever it finishes, even when nothing was added.
        /// </summary>
        public int GetGeoAnySurface(ref List<GeoAnySurface> suflist, ref Record rcd, ref EntityInfo ginfo)
        {
            Record att = null;
            ModelInfo item = null;
            IGeometry geo = null;
            SFeatureCls cls = null;
            // enyfcls is reset so that it reflects only the current selection; if several bodies
            // are selected, the last one in SelList wins.
            enyfcls = null;
            for (int i = 0; i < SelList.Count; ++i)
            {
                item = SelList[i];
                cls = Ctrl.GetScene(item.SddEntity).GetLayerEx((int)item.LayerIndex).GetData() as SFeatureCls;
                if (cls == null) continue;
                geo = cls.GetGeometry(item.ModelID);
                if (geo == null) continue;
                if (geo.Type == GeometryType.ANYENTITY)
                {
                    GeoAnyEntity enty = geo as GeoAnyEntity;
                    for (int j = 0; j < enty.GetSurfaceNum(); j++)
                    {
                        suflist.Add(enty.GetSurface(j));
                    }
                    enyfcls = cls;
                    att = cls.GetAtt(item.ModelID);
                    // The previous rcd and ginfo are disposed and replaced only when the body's
                    // record has at least one field; otherwise the caller's objects are kept.
                    if (att != null && att.Fields.Count > 0)
                    {
                        if (rcd != null) rcd.Dispose();
                        rcd = att;
                        if (ginfo != null) ginfo.Dispose();
                        ginfo = (EntityInfo)cls.GetInfo(item.ModelID);
                    }
                }
                else if (geo.Type == GeometryType.ANYSURFACE)
                {
                    suflist.Add(geo as GeoAnySurface);
                }
            }

            return 1;
        }
       

    }
}
