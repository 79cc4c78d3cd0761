/*
 * Removes repeated points from picked free-form surface models. The constructor attaches a
 * PickTool and a double-click handler to the scene control, makes itself the active tool, and each
 * successful pick then runs Func_Actions on the selected set. Func_Actions keeps only valid models
 * whose geometry is a GeoAnySurface. Inside one history record it rewrites each of them with
 * CGMdlingInsertPnts_.TRemoveRepeatedEdge into a shared scratch surface, writes that back to the
 * feature class and refreshes the scene. The X key toggles box picking through the PickUp flag,
 * Escape deactivates the tool, and Stop restores the status caption, unhooks the double-click and
 * disposes the PickTool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.Edit3D.History;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;


namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 清除面内重复点
    /// </summary>
    public class CRemoveReptPntsCls : BasTool
    {
        private RalteTec.PluginEngine.IApplication App;//应用接口
        private RalteTec.Scene3D.SceneControl Ctrl;//场景控件
        private PickTool PickTool; //拾取工具
        /// <summary>
        /// PickUp starts false and is flipped only by the X key in OnKeyUp; while it is true,
        /// OnMouseUp hands mouse-up to the PickTool instead of the base tool.
        /// </summary>
        private bool PickUp; //是否处于拉框拾取状态

        private PluginEngine.IStatic OperStatic = null; //3维操作状态条

        /// <summary>
        /// The delegate is kept so Stop can unsubscribe this exact instance from
        /// Ctrl.MouseDoubleClick and then clear it, which makes a second unhook a no-op.
        /// </summary>
        private MouseEventHandler MouseDoubleEvent = null;

        /// <summary>
        /// 构造函数
        /// 获取GeoScene控件、注册PickTool拾取事件
        /// </summary>
        /// <param name="hook"></param>
        public CRemoveReptPntsCls(RalteTec.PluginEngine.IApplication hook)
        {
            App = hook;

            Ctrl = (SceneControl)RalteTec.G3DMappingBase.GMRunTime.GetMapControl(App, G3DMappingBase.CtrlType.GMW_SCENECTRL);
            // When no scene control is found, no PickTool is created and the tool is neither
            // activated nor started; only the status caption is set.
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                // The pick and double-click handlers are attached before SetActiveTool and Start,
                // so Start calls PickTool.Start on a tool that already exists.
                this.Ctrl.SetActiveTool(this);
                this.Start();
            }

            //设置窗体状态条
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            // TryGetValue leaves OperStatic null when the status entry is absent, and every
            // caption change in this class is then skipped.
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "清除面内重复点");
            }

            PickUp = false;
        }

        /// <summary>
        /// 拾取事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PickTool_Picked(object sender, RalteTec.Scene3D.Pick3DEventArgs e)
        {
            // Failed picks are ignored; a successful pick runs the whole edit at once on the
            // selected set.
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }

        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicks on the control are routed through this tool's own OnMouseDbClick
            // override.
            OnMouseDbClick(sender, e);
        }

        /////////////////////////////////////////////////////////////////////
        //启动
        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }

        //停止
        public override void Stop()
        {
            if (OperStatic != null)
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");

            if (MouseDoubleEvent != null)
            {
                this.Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }

            // Box picking is ended before the PickTool is stopped, and the PickTool is disposed
            // only after base.Stop; afterwards it is null, which OnMouseUp checks before using it.
            this.PickTool.StopPickUp();
            this.PickTool.Stop();

            base.Stop();

            this.PickTool.Dispose();
            this.PickTool = null;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (PickTool == null)
                return 0;

            if (PickUp)
                return PickTool.OnMouseUp(sender, e);

            return base.OnMouseUp(sender, e);
        }

        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 1;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.X)
            {
                //切换拉框拾取状态
                PickUp = !PickUp;
                if (PickUp)
                    PickTool.StartPickUp(false);
                else
                    PickTool.StopPickUp();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Ctrl.SetActiveTool(null);
                return 0;
            }
            // After X toggles box picking, the key still falls through to base.OnKeyUp; only
            // Escape returns 0 without calling the base.
            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            Ctrl.Cursor = Cursors.Default;

            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A double-click is passed to PickTool.OnMouseUp whatever the PickUp state is.
            this.PickTool.OnMouseUp(sender, e);

            return base.OnMouseDbClick(sender, e);
        }

        #region 用户交互

        /// <summary>
        /// 拾取对象后执行的操作
        /// </summary>
        /// <param name="set"></param>
        public void Func_Actions(Result3DSet set)
        {
            int i = 0;
            ModelInfo Info = null;
            List<ModelInfo> VecInfo = new List<ModelInfo>();
            SFeatureCls pFeaCls = null;
            GeoAnySurface pSurface = null;
            GeoAnySurface pNewSurface = null;

            #region 获取选择的所有曲面模型

            // This first pass only filters the selection; nothing is modified until every valid
            // surface model has been collected.
            for (i = 0; i < set.Num; i++)
            {
                Info = set[i].Info;
                if (!ToolAPI.IsValidModel(Info))
                    continue;

                pFeaCls = Ctrl.GetScene(Info.SddEntity).GetLayerEx(Info.LayerIndex).GetData() as SFeatureCls;
                // The filter keeps only models whose geometry is a GeoAnySurface, as it is
                // later read as GeoAnySurface.
                if (pFeaCls != null && pFeaCls.GetGeometry(Info.ModelID) is GeoAnySurface)
                {
                    VecInfo.Add(Info);
                }
            }

            #endregion

            // With no surface selected, the method returns before any history record is started.
            if (VecInfo.Count < 1) //没有对应的模型数据被选中
            {
                VecInfo = null;
                return;
            }

            #region 清除模型中的重复点
            // One history record spans every model in VecInfo, so the whole batch forms a single
            // history step.
            HistorySingle.Initialize(Ctrl);
            HistorySingle.Start(this.ToString());

            // A single scratch surface is reused for every model: TRemoveRepeatedEdge writes into
            // it, Update stores it, and Empty clears it before the next model; it is disposed once
            // after the loop.
            pNewSurface = new GeoAnySurface();
            foreach (ModelInfo item in VecInfo)
            {
                pFeaCls = Ctrl.GetScene(item.SddEntity).GetLayerEx(item.LayerIndex).GetData() as SFeatureCls;
                // The model is appended to history before its geometry is read and replaced.
                HistorySingle.AppendOperData(pFeaCls, item.ModelID, OperationType.edit);

                pSurface = pFeaCls.GetGeometry(item.ModelID) as GeoAnySurface;
                CGMdlingInsertPnts_.TRemoveRepeatedEdge(pSurface, ref pNewSurface);

                pFeaCls.Update(item.ModelID, pNewSurface, null, null);
                Ctrl.UpdateScene(Ctrl.GetScene(item.SddEntity), item.LayerIndex, item.ModelID, ModelOperType.UpdateGeometry);
                pNewSurface.Empty();
            }

            HistorySingle.End();
            pNewSurface.Dispose();
            pNewSurface = null;
            VecInfo = null;
            #endregion
        }

        #endregion 用户交互

    }//end of CRemoveReptPntsCls
}//end of namespace RalteTec.G3DEditTools.Plugin
