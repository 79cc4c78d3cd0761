/*
 * Hides picked triangulated-surface models in a 3D scene and records each hide so that undo and
 * redo can show or hide the model again. The constructor attaches to the scene control, routes the
 * pick tool's Picked event and the control's double-click into this tool, and makes itself the
 * active tool. Only the first constructed instance subscribes the shared static undo/redo handler.
 * Picks reach Func_Actions through PickTool_Picked, which hides each surface and appends it to a
 * history run tagged with HideOper. RedoUndoEvent3D later filters on that tag and sets the single
 * model's visibility.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using RalteTec.G3DEditTools.Plugin;

namespace RalteTec.Scene3D
{
    /// <summary>
    /// 地质编辑隐藏面工具
    /// </summary>
    public class HiddenSurCls : BasTool
    {
        /// <summary>
        /// 触发隐藏单面撤销重做操作的事件
        /// </summary>
        private static Edit3D.History.HistorySingle.Event3DHand RedoUndoEvent = null;

        /// <summary>
        /// 三维历史记录表达作用的自有操作类型，这里是 100
        /// </summary>
        private static int HideOper = 100;
        private RalteTec.PluginEngine.IApplication App;
        private SceneControl Ctrl;
        private RalteTec.Scene3D.PickTool PickTool;
        private RalteTec.PluginEngine.IStatic OperStatic = null;
        /// <summary>
        /// Kept so Stop can remove the same delegate instance from the control's double-click
        /// event.
        /// </summary>
        private MouseEventHandler MouseDoubleEvent = null;
        /// <summary>
        /// Toggled by the X key; while true, mouse-up goes to the pick tool instead of the base
        /// tool.
        /// </summary>
        private bool PickUp = false;

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="hook"></param>
        public HiddenSurCls(RalteTec.PluginEngine.IApplication hook)
        {
            App = hook;
            // When no scene control is found, nothing is wired and PickTool stays null.
            Ctrl = (RalteTec.Scene3D.SceneControl)RalteTec.G3DMappingBase.GMRunTime.GetMapControl(App, G3DMappingBase.CtrlType.GMW_SCENECTRL);
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                Ctrl.SetActiveTool(this);
                Start();
            }
            // The status caption entry is looked up by the full type name of OperateStatic, and
            // the caption is set only if that entry exists.
            App.PluginContainer.Statics.TryGetValue(typeof(Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "隐藏面");
            }
            // Because the delegate is static, later instances skip this block and rely on the
            // first instance's handler, so handlers are not subscribed twice.
            if (RedoUndoEvent == null)
            {
                RedoUndoEvent = new Edit3D.History.HistorySingle.Event3DHand(RedoUndoEvent3D);
                Edit3D.History.HistorySingle.Initialize(Ctrl);
                Edit3D.History.HistorySingle.AfterRedoUndoEvent3D += RedoUndoEvent;
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~HiddenSurCls()
        {
            // Only the instance that made the shared static subscription removes it; a collected
            // later instance leaves undo and redo handling to it.
            if (RedoUndoEvent != null && RedoUndoEvent.Target == this)
            {
                Edit3D.History.HistorySingle.AfterRedoUndoEvent3D -= RedoUndoEvent;
                RedoUndoEvent = null;
            }
        }
        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 拾取结果动作函数，取出受影响模型标签号进行处理即可
        /// </summary>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }

        public void RedoUndoEvent3D(object sender, RalteTec.Geologic.Model.TraitModel.History3DEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            // Only history entries tagged with this tool's own operation code are handled; all
            // others are left to other tools.
            if (e.GetDataOper() != HideOper)
            {
                return;
            }
            RalteTec.GeoMap.OperationType oper = e.GetOperType();
            long oid = e.GetOID();
            RalteTec.Scene3D.G3DLayer lyr = e.GetLayer();
            // Object IDs below 1 or a missing layer are ignored.
            if (oid < 1 || lyr == null)
            {
                return;
            }
            RalteTec.Geologic.Map.GMSimpleLayer gms = G3DMappingBase.GMRunTime.GetGMLayerByURL(App, lyr.URL) as RalteTec.Geologic.Map.GMSimpleLayer;
            if (gms!=null)
            {
                List<long> oids = new List<long>();
                bool isVisiable = false;
                // Undo makes the model visible again; any other operation type hides it again. The
                // visibility call takes a list, so the single ID is wrapped in one.
                if (oper == RalteTec.GeoMap.OperationType.Undo)
                {
                    isVisiable = true;
                }
                oids.Add(oid);
                G3DMappingBase.GMRunTime.SetFSetVisiable(App, gms, oids, isVisiable, false);
                oids = null;
            }
        }

        public override void Start()
        {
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
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            // Pick mode is stopped before the pick tool is stopped and disposed. Clearing PickTool
            // makes OnMouseUp return 0 from then on.
            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();
            PickTool.Dispose();
            PickTool = null;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (PickTool == null)
            {
                return 0;
            }
            if (PickUp)
            {
                return PickTool.OnMouseUp(sender, e);
            }
            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// Mouse-down is never forwarded to the base tool.
        /// </summary>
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
            // Escape deactivates the tool and skips the base key handling.
            if (e.KeyCode == Keys.Escape)
            {
                Ctrl.SetActiveTool(null);
                return 0;
            }

            // Each X key-up flips pick mode, for example off, then on, then off after three
            // presses.
            if (e.KeyCode == Keys.X)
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

            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is reset on every move.
            Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A double-click is passed to the pick tool's mouse-up whatever the PickUp state, so a
            // double-click picks even when X mode is off.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 动作函数，把拾取集合中的三角面模型隐藏并记入历史
        /// </summary>
        public void Func_Actions(Scene3D.Result3DSet set)
        {
            // A null or empty set returns before any history run is started.
            if (set == null || set.Num < 1)
            {
                return;
            }
            int i = 0;
            List<ModelInfo> infos = new List<ModelInfo>();
            List<string> GeoUrls = new List<string>();
            Result3DItem item = null;            
            GeoDataBase.SFeatureCls fcls = null;
            //取出拾取集合里的所有三维模型
            for (i = 0; i < set.Num; i++)
            {
                item = set[i];
                if (!ToolAPI.IsValidModel(item.Info))
                {
                    continue;
                }
                fcls = Ctrl.GetScene(item.Info.SddEntity).GetLayerEx((int)item.Info.LayerIndex).GetData() as RalteTec.GeoDataBase.SFeatureCls;
                // Only triangulated-surface feature classes are kept. GeoUrls and infos grow
                // together, so index i pairs a URL with its model info. For example, with three
                // picked items where item 1 is not a surface, items 0 and 2 end up at indices 0
                // and 1.
                if (fcls != null && fcls.GeomType == GeoObjects.GeomType.geTriSurface)
                {
                    GeoUrls.Add(fcls.URL);
                    infos.Add(item.Info);
                }
            }
            // With no surface found, no history run is started.
            if (GeoUrls.Count<1)
            {
                GeoUrls = null;
                infos = null;
                return;
            }
            Edit3D.History.HistorySingle.Initialize(Ctrl);
            // The appends below are bracketed between Start and End, with this tool's ToString()
            // passed to Start.
            Edit3D.History.HistorySingle.Start(this.ToString());
            List<long> oids = new List<long>();
            for ( i = 0; i < GeoUrls.Count; i++)
            {
                RalteTec.Geologic.Map.GMSimpleLayer gms = G3DMappingBase.GMRunTime.GetGMLayerByURL(App, GeoUrls[i]) as RalteTec.Geologic.Map.GMSimpleLayer;
                if (gms!=null)
                {
                    // The single ID list is reused: one ID per visibility call, then cleared for
                    // the next model.
                    oids.Add(infos[i].ModelID);
                    G3DMappingBase.GMRunTime.SetFSetVisiable(App, gms, oids, false, false);
                    oids.Clear();
                    fcls = Ctrl.GetScene(infos[i].SddEntity).GetLayerEx((int)infos[i].LayerIndex).GetData() as RalteTec.GeoDataBase.SFeatureCls;
                    // HideOper is cast to OperationType so that the entry carries the code 100
                    // that RedoUndoEvent3D compares against GetDataOper.
                    Edit3D.History.HistorySingle.AppendOperData(fcls, infos[i].ModelID, (RalteTec.GeoMap.OperationType)HideOper);
                }
            }
            // End is reached on every path once Start has been called, even when no layer
            // resolved.
            Edit3D.History.HistorySingle.End();
            GeoUrls = null;
            infos = null;
            oids = null;
        }
    }
}
