/*
 * Provides the interactive merge-surfaces tool: the CCombine_Surfs_Cmd plugin command creates a
 * CCombineSurfsCls on each click, and that tool makes itself the scene control's active tool.
 * Picks from its PickTool (single clicks, or region pickup toggled with X) flow into
 * Func_Combine_Surfs, which toggles surfaces in a highlighted selection list. As soon as two or
 * more surfaces are selected, UnionSurfs merges their geometries, deletes every selected model
 * except the first, and writes the merged surface into that first one within a single history
 * Start/End pair. Stop removes all event hooks, clears highlighting and disposes the pick tool,
 * after which mouse-up input is ignored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using RalteTec.Scene3D;
using RalteTec.UI.Controls;
using RalteTec.Geologic.Model;
using RalteTec.PlugUtility;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using static RalteTec.G3DMappingBase.XtraEditTreeControl;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.Edit3D.History;
using RalteTec.Edit3DTools;
using TraitModel = RalteTec.Geologic.Model.TraitModel;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CCombine_Surfs_Cmd : ICommand, IPlugin
    {
        public Bitmap Bitmap
        {
            get { return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_SurPlusSur; }
        }

        public string Caption
        {
            get { return "交互合并面"; }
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
            get { return "交互合并面"; }
        }

        /// <summary>
        /// Each click builds a fresh tool, which registers itself as the scene's active tool in its
        /// constructor; clicks before OnCreate has supplied an application do nothing.
        /// </summary>
        public void OnClick()
        {
            if (App != null)
            {
                 CombSurfsObj = new CCombineSurfsCls(App);
            }
        }
        private IApplication App;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        /// <summary>
        /// Every state change of the application re-enables this command in the plugin container.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            App.PluginContainer.PluginEnable(this, true);
        }
        /// <summary>
        /// Holds only the most recent tool instance; an earlier one is replaced here, not stopped.
        /// </summary>
        private CCombineSurfsCls CombSurfsObj = null;
        public string Tooltip
        {
            get { return "交互合并面"; }
        }
    }
    public class CCombineSurfsCls : BasTool
    {
        public CCombineSurfsCls(IApplication hook)
        {
            App = hook;
            Ctrl = (RalteTec.Scene3D.SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
            // Without a scene control nothing is hooked up and PickTool stays null, but the
            // selection list and status caption are still set up below.
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
                MouseDoubleEvent = new System.Windows.Forms.MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                // The tool is made active before Start, which starts the pick tool and then the
                // base tool.
                Ctrl.SetActiveTool(this);
                Start();
                LayerVisiableEvent = new ICommandVisiableHandle(TreeControl_Visiable);
                // The tree events let the tool restore selection highlighting when layers are
                // shown, hidden or rescaled; the delegates are kept so Stop can remove them.
                XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
                LayerScaleEvent = new ICommandScaleHandle(TreeControl_Scale);
                XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;
            }

            SelList = new List<ModelInfo>();
            PickUp = false;
            // The status item is looked up by the type name of OperateStatic; when it is not
            // registered, OperStatic stays null and every caption update is skipped.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (null != OperStatic)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "合并面");
            }
        }
        private RalteTec.PluginEngine.IApplication App;
        //地图控件
        private SceneControl Ctrl;
        //成图结果拾取
        private PickTool PickTool;
        //是否局部拾取
        private bool PickUp;
        //选中集
        private List<ModelInfo> SelList;
        //XtreeView Command
        ICommandVisiableHandle LayerVisiableEvent;
        ICommandScaleHandle LayerScaleEvent;
        RalteTec.PluginEngine.IStatic OperStatic = null;
        MouseEventHandler MouseDoubleEvent = null;
        /// <summary>
        /// 拾取选择
        /// </summary>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Failed picks are ignored; successful ones pass the picked set to Func_Combine_Surfs.
            if (e.IsSuccess)
            {
                Func_Combine_Surfs(e.Sel3DSet);
            }
        }
        /// <summary>
        /// 响应双击确定按钮
        /// </summary>
        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// XtreeView响应
        /// </summary>
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            List<GeomType> LayerTypes = new List<GeomType>();
            LayerTypes.Add(GeomType.eGeoSurface);
            // Re-applies ESelect highlighting for the selected models on surface layers among the
            // changed layers.
            ToolAPI.TreeControlVisiable(layers, Ctrl, SelList, LayerTypes, CustomDisplayType.ESelect);
            LayerTypes = null;
        }
        public void TreeControl_Scale(List<GMLayer> layers, Dot3D scale)
        {
            // A scale change re-runs the visibility handler, so highlighting is re-applied for the
            // rescaled layers.
            TreeControl_Visiable(layers);
        }
        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }
        public override void Stop()
        {
            // Teardown order is: status caption, event unhooks, highlight removal, pick tool stop,
            // base stop, then release of the selection list and pick tool. Afterwards SelList and
            // PickTool are null.
            if (null != OperStatic)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }
            if (null != MouseDoubleEvent)
            {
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
            // This is the same argument-less call used after a merge to drop all selection
            // highlighting.
            Ctrl.StopCustomDisplay();
            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();
            SelList.Clear();
            SelList = null;
            // The pick tool is stopped before it is disposed, and disposal comes last so nothing
            // above still uses it.
            PickTool.Dispose();
            PickTool = null;
        }
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // PickTool is null after Stop, so late mouse events are dropped here.
            if (null == PickTool)
            {
                return 0;
            }
            // In pickup mode the release completes the pick tool's region selection; otherwise the
            // base tool handles it.
            if (PickUp == true)
            {
                return PickTool.OnMouseUp(sender, e);
            }
            return base.OnMouseUp(sender, e);
        }
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key down always returns 1 and, like OnMouseDown, never reaches the base tool; all
            // key handling is done in OnKeyUp.
            return 1;
        }
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // X toggles region pickup: turning it on starts pickup on the pick tool, and turning
            // it off stops it. The key still goes on to the base tool afterwards.
            if (e.KeyCode == Keys.X)
            {
                PickUp = !PickUp;
                if (PickUp == true)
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
        /// Resets the cursor to the default on every move, then defers to the base tool.
        /// </summary>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((System.Windows.Forms.Control)Ctrl).Cursor = System.Windows.Forms.Cursors.Default;
            
            return base.OnMouseMove(sender, e);
        }
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A double click is passed to the pick tool as a mouse-up whatever the PickUp state;
            // this is how the double-click confirmation reaches the pick tool.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }
        public void Func_Combine_Surfs(Result3DSet set)
        {
            int i = 0;
            ModelInfo info = null;
            SFeatureCls featureCls = null;
            List<ModelInfo> lst = new List<ModelInfo>();
            // Keeps only valid models whose layer holds a surface feature class; anything else in
            // the picked set is skipped.
            for (i = 0; i < set.Num; ++i)
            {
                info = set[i].Info;
                if (ToolAPI.IsValidModel(info) == false)
                {
                    continue;
                }
                featureCls = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex).GetData() as SFeatureCls;
                if (null == featureCls || featureCls.GeomType != GeomType.eGeoSurface)
                {
                    continue;
                }
                lst.Add(info);
            }
            // If no surfaces were picked, the selection stays as it was.
            if (lst.Count < 1)
            {
                lst = null;
                return;
            }
            int isNum = -1;
            foreach (ModelInfo oInfo in lst)
            {
                // Toggle rule: an already selected surface is deselected and unhighlighted, unless
                // region pickup is on, in which case it stays selected. A new surface is added and
                // highlighted.
                isNum = ToolAPI.IsSelInSetList(SelList, oInfo);
                if (isNum > -1)
                {
                    if (PickUp == true)
                    {
                        continue;
                    }
                    Ctrl.StopCustomDisplay(Ctrl.GetScene(oInfo.SddEntity), oInfo.LayerIndex, new uint[] { oInfo.ModelID });
                    SelList.RemoveAt(isNum);
                }
                else
                {
                    SelList.Add(oInfo);
                    Ctrl.StartCustomDisplay(Ctrl.GetScene(oInfo.SddEntity), oInfo.LayerIndex, new uint[] { oInfo.ModelID }, CustomDisplayType.ESelect);
                }
            }
            lst = null;
            // Worked case with single clicks: the first surface leaves one entry and the method
            // returns. Clicking a second surface makes two entries and triggers the merge right
            // away, while clicking the first one again removes it and leaves zero.
            if (SelList.Count < 2)
            {
                return;
            }
            // After UnionSurfs returns, the selection and all highlighting are cleared whether or
            // not the merge succeeded.
            UnionSurfs();
            SelList.Clear();
            Ctrl.StopCustomDisplay();
        }
        public void UnionSurfs()
        {
            if (SelList.Count < 2)
            {
                return;
            }
            //GetGeoAnySurface错误返回，有可能产生数据不一致问题 ID:33824
            List<GeoAnySurface> AnySurface = new List<GeoAnySurface>();
            // This call also trims SelList to the entries whose surface geometry was read, keeping
            // their order, so AnySurface[k] belongs to SelList[k].
            GetGeoAnySurface(ref AnySurface);
            if (AnySurface.Count < 2)
            {
                // The collected geometries are disposed on this early exit just as they are after
                // the union.
                foreach (GeoAnySurface surf in AnySurface)
                {
                    surf.Dispose();
                }
                AnySurface = null;
                return;
            }
            int summary = 0;
            GeoAnySurface geoAnySurface = new GeoAnySurface();
            summary = TraitModel.GeoMode.UnionSurface(AnySurface.ToArray(), ref geoAnySurface);
            foreach (GeoAnySurface surf in AnySurface)
            {
                surf.Dispose();
            }
            AnySurface = null;
            // A result below 1 from UnionSurface is treated as failure: no data is changed and the
            // result object is released.
            if (summary < 1)
            {
                geoAnySurface.Dispose();
                geoAnySurface = null;
                return;
            }
            G3DLayer layer = null;
            ModelInfo info = null;
            SFeatureCls Cls = null;
            //记录编辑信息
            HistorySingle.Initialize(Ctrl);
            HistorySingle.Start(this.ToString());
            // Every selected model except the first is deleted; each change is recorded in history
            // before it is made, then pushed to the scene.
            for (int i = 1; i < SelList.Count; ++i)
            {
                info = SelList[i];
                layer = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex);
                Cls = layer.GetData() as SFeatureCls;
                //记录编辑信息
                HistorySingle.AppendOperData(Cls, info.ModelID, RalteTec.GeoMap.OperationType.Delete);
                Cls.Delete((long)info.ModelID);
                Ctrl.UpdateScene(Ctrl.GetScene(info.SddEntity), (int)info.LayerIndex, info.ModelID, ModelOperType.Delete);
            }
            // The first selected surface survives and receives the merged geometry; with three
            // selections, entries 1 and 2 are deleted and entry 0 is updated.
            info = SelList[0];
            layer = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex);
            Cls = layer.GetData() as SFeatureCls;
            //记录编辑信息
            HistorySingle.AppendOperData(Cls, info.ModelID, RalteTec.GeoMap.OperationType.Modify);
            Cls.Update(info.ModelID, geoAnySurface, null, null);
            Ctrl.UpdateScene(Ctrl.GetScene(info.SddEntity), (int)info.LayerIndex, info.ModelID, ModelOperType.Modify);

            HistorySingle.End();
            // The merged geometry is disposed once Update and the scene refresh are done.
            geoAnySurface.Dispose();
            geoAnySurface = null;
        }
        /// <summary>
        /// 转换成成面
        /// </summary>
        public int GetGeoAnySurface(ref List<GeoAnySurface> suflist)
        {
            ModelInfo info = null;
            SFeatureCls sCls = null;
            List<ModelInfo> lst = new List<ModelInfo>();
            // Entries whose layer data is not an SFeatureCls, or whose geometry is missing or not
            // a GeoAnySurface, are left out of both suflist and the rebuilt SelList.
            for (int i = 0; i < SelList.Count; ++i)
            {
                info = SelList[i];
                sCls = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex).GetData() as SFeatureCls;

                if (null == sCls)
                {
                    continue;
                }
                RalteTec.GeoObjects.Geometry.IGeometry geometry = sCls.GetGeometry(info.ModelID);

                if (null == geometry || false == (geometry is GeoAnySurface))
                {
                    continue;
                }
                suflist.Add(geometry as GeoAnySurface);
                lst.Add(info);
            }
            SelList.Clear();
            SelList.AddRange(lst);
            lst = null;
            // Always returns 1; callers judge the outcome by the list count instead.
            return 1;
        }
    }
}
