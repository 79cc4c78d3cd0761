/*
 * Plugin command and scene tool that insert a point into an arbitrary surface at the picked
 * position. The command only hands the host application to a new SurfaceAddPointCls on each click.
 * That tool activates itself and its PickTool in its constructor, and it receives picks through
 * pickTool_PickedAddPnt. Func_Actions adds the picked world position to the first surface it
 * finds, using the dot precision from the shared modelling-parameter singleton, then records
 * history and writes the geometry back. Mouse, key and Stop handling follow the same scheme as the
 * surface-texture tool.
 */
using System;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.Scene3D;
using RalteTec.Geologic.Model;
using RalteTec.GeoObjects;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;

using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Att;


namespace RalteTec.G3DEditTools.Plugin
{
    public class SurfaceAddPointCmd : ICommand
    {
        public SurfaceAddPointCmd()
        {
        }

        IApplication App;

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_SurfaceAddPnt; }
        }

        public string Caption
        {
            get { return "面上加点"; }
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
            get { return "面上加点"; }
        }

        public string Tooltip
        {
            get { return "面上加点"; }
        }
        /// <summary>
        /// Keeps only the latest tool instance. Each click builds a new one, and its constructor
        /// makes itself the scene's active tool.
        /// </summary>
        SurfaceAddPointCls CActionObj = null;

        public void OnClick()
        {
            if (App != null)
            {
                CActionObj = new SurfaceAddPointCls(App);
            }
        }

        /// <summary>
        /// A null hook leaves App unset and subscribes to nothing, so later clicks have no effect.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Re-enables the command on every state change, whatever the new state is.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            App.PluginContainer.PluginEnable(this, true);//默认为可用
        }
    }

    public class SurfaceAddPointCls : BasTool
    {
        IApplication App = null;
        SceneControl Ctrl = null;
        IStatic OperStatic = null;
        PickTool PickTool = null;
        bool PickUp = false;
        System.Windows.Forms.MouseEventHandler MouseDoubleEvent = null;
        /// <summary>
        /// Shared singleton whose DotPrecision is read at the moment each point is added.
        /// </summary>
        ModelingParamMngCls ModelParam = null;
        public SurfaceAddPointCls(IApplication hook)
        {
            App = hook;
            Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as RalteTec.Scene3D.SceneControl;
            // Without a scene control the tool is neither activated nor given a PickTool, though
            // the caption and parameters are still set up.
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(pickTool_PickedAddPnt);
                MouseDoubleEvent = new System.Windows.Forms.MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                Ctrl.SetActiveTool(this);
                this.Start();
            }
            // The status item is looked up by the full type name of OperateStatic. If it is
            // missing, captions are updated neither here nor in Stop.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "面上加点");
            }
            PickUp = false;
            ModelParam = ModelingParamMngCls.CreateSingleton();
        }
        #region
        private void pickTool_PickedAddPnt(object sender, Pick3DEventArgs e)
        {
            //成功拾取
            if (e.IsSuccess)
            {
                //操作拾取得到的模型对象集
                this.Func_Actions(e.Sel3DSet);
            }
        }
        void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDbClick(sender, e);
        }
        #endregion
        #region
        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }
        /// <summary>
        /// Restores the idle caption and detaches the double-click handler once. It then ends the
        /// highlight, pick-up mode and the PickTool, stops the base tool, and finally disposes and
        /// clears the PickTool.
        /// </summary>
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
            Ctrl.StopCustomDisplay();
            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();
            PickTool.Dispose();
            PickTool = null;
        }
        /// <summary>
        /// Returns 0 once Stop has cleared PickTool. Otherwise releases go to the PickTool only
        /// while pick-up mode is on.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (PickTool == null)
            {
                return 0;
            }
            if (PickUp == true)
            {
                return this.PickTool.OnMouseUp(sender, e);
            }
            return base.OnMouseUp(sender, e);
        }
        /// <summary>
        /// Returns 0 without the base handling, so mouse-down never triggers a pick.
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
            //按键X：钻地
            if (e.KeyCode == Keys.X)
            {
                // Each X release flips pick-up mode on or off.
                PickUp = !PickUp;//钻地状态启动/停止
                if (PickUp)
                {
                    //钻地状态启动
                    PickTool.StartPickUp(false);
                }
                else
                {
                    //钻地状态关闭
                    PickTool.StopPickUp();
                }
            }
            //按键Esc：退出工具
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the active tool and skips the base key handling.
                Ctrl.SetActiveTool(null);
                return 0;
            }
            return base.OnKeyUp(sender, e);
        }
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
            return base.OnMouseMove(sender, e);
        }
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // The double-click always goes to the PickTool as a mouse-up, so it picks even when
            // pick-up mode is off.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }
        #endregion
        /// <summary>
        /// 拾取图元集处理
        /// </summary>
        /// <param name="set"></param>
        public void Func_Actions(Result3DSet set)
        {
            //首先找出要操作的面模型
            //并获取该模型的几何体以进行面上加点操作 
            int i = 0;
            int iMatchIndex = -1;
            ModelInfo info = null;
            SFeatureCls pFeatureCls = null;
            GeometryType gtype;
            GeoAnySurface pSurface = null;
            // Stops at the first valid model whose layer data is an SFeatureCls holding a
            // GeoAnySurface. The break keeps info and pFeatureCls on that entry for the steps
            // below.
            for (i = 0; i < set.Num; i++)//查找一个符合要求的数据集
            {
                info = set[i].Info;

                //如果不是有效模型
                if (!ToolAPI.IsValidModel(info)) continue;
                pFeatureCls = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex).GetData() as SFeatureCls;
                // Entries without SFeatureCls layer data are skipped before their geometry type is
                // read.
                if (pFeatureCls == null) continue;

                gtype = pFeatureCls.GetGeometryType((long)info.ModelID);
                if (gtype != GeometryType.GeoAnySurface)
                {
                    continue;
                }
                iMatchIndex = i;
                break;//跳出循环
            }
            // The index decides whether there was a match, because info and pFeatureCls may still
            // hold a rejected entry's values.
            if (iMatchIndex < 0)//如果没查到符合要求的
            {
                return; //结束
            }
            //根据模型拾取得到的模型索引号获取底层用到的信息
            pSurface = pFeatureCls.GetGeometry(info.ModelID) as GeoAnySurface;
            int ret = 0;
            // Uses the matched entry's WorldPos as the new point. AddPntToSurface edits pSurface
            // by ref and returns a value below 1 on failure.
            ret = RalteTec.Geologic.Model.TraitModel.GeoMode.AddPntToSurface(ref pSurface, set[iMatchIndex].WorldPos, ModelParam.DotPrecision);
            // On failure a message is shown and nothing is recorded or written.
            if (ret < 1)
            {
                System.Windows.Forms.MessageBox.Show("面上加点失败！");
                return;
            }
            //历史操作
            RalteTec.Edit3D.History.HistorySingle.Initialize(this.Ctrl);
            RalteTec.Edit3D.History.HistorySingle.Start(this.ToString());
            RalteTec.Edit3D.History.HistorySingle.AppendOperData(pFeatureCls, (long)(info.ModelID), OperationType.Update);
            RalteTec.Edit3D.History.HistorySingle.End();
            //更新数据库
            pFeatureCls.Update((long)(info.ModelID), pSurface, null, null);

            // Refreshes only this model in its layer so that the scene shows the added point.
            Ctrl.UpdateScene(Ctrl.GetScene(info.SddEntity), (int)info.LayerIndex, info.ModelID, ModelOperType.Attribute);
        }
    }
}
