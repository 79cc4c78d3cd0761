/*
 * Scene tool that lets the user pick an arbitrary surface in the 3D view, choose a texture in
 * SetSurTexForm and apply it, then writes the result back to the layer's feature data with a
 * history entry. The constructor activates the tool and its PickTool, and successful picks reach
 * Func_Actions through PickTool_Picked. Double-clicks always reach the PickTool, while single
 * mouse-ups reach it only while the X-toggled pick-up mode is on. Stop unwinds the event hook, the
 * highlight and the PickTool, and after that mouse-ups return early.
 */
using System;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.Scene3D;
using RalteTec.Geologic.Model;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.G3DEditTools.Plugin
{
    public class SetSurTexCls : BasTool
    {
        IApplication App = null;
        SceneControl Ctrl = null;
        IStatic OperStatic = null;
        PickTool PickTool = null;
        /// <summary>
        /// Toggled by the X key. While true, OnMouseUp sends releases to the PickTool instead of
        /// the base tool.
        /// </summary>
        bool PickUp = false;
        /// <summary>
        /// Kept so that Stop can detach exactly the handler added in the constructor.
        /// </summary>
        System.Windows.Forms.MouseEventHandler MouseDoubleEvent = null;
        public SetSurTexCls(IApplication hook)
        {
            App = hook;
            // If no scene control is found, no PickTool is created and the tool is not activated,
            // but the status caption is still set below.
            Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as RalteTec.Scene3D.SceneControl;
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
                MouseDoubleEvent = new System.Windows.Forms.MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                Ctrl.SetActiveTool(this);
                this.Start();
            }
            // The status item is looked up by the full type name of OperateStatic; if it is
            // absent, captions are updated neither here nor in Stop.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "面纹理贴图");
            }
            PickUp = false;
        }
        #region Event
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Failed picks are ignored, so only a successful pick starts the texture workflow.
            if (e.IsSuccess)
            {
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
        /// Restores the idle caption, detaches the double-click handler once, removes any highlight
        /// and ends pick-up mode and the PickTool. It then stops the base tool and disposes the
        /// PickTool, clearing it so that later mouse-ups return early.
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
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // After Stop has cleared PickTool, late mouse-ups return 0 without touching it.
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
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Returns 0 without calling the base class, so picking is driven only by mouse-up and
            // double-click.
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
                // Each X release flips the mode: the first press starts pick-up and the second
                // stops it.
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
                // Escape clears the active tool and returns 0 without running the base key
                // handling.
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
            // The double-click is passed to the PickTool as a mouse-up whatever PickUp is, so it
            // picks even when pick-up mode is off.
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
            //并获取该模型的几何体以进行面纹理贴图操作 
            int i = 0;
            int iMatchIndex = -1;
            ModelInfo info = null;
            SFeatureCls pFeatureCls = null;
            // Scans the picked entries in order and stops at the first valid model whose layer
            // data is an SFeatureCls and whose geometry is GeoAnySurface. The break leaves info
            // and pFeatureCls holding that entry's values, which all later steps rely on.
            for (i = 0; i < set.Num; i++)//查找一个符合要求的数据集
            {
                info = set[i].Info;
                //如果不是有效模型
                if (!ToolAPI.IsValidModel(info)) continue;
                //如果对应几何体不是任意面
                pFeatureCls = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex).GetData() as SFeatureCls;
                if (pFeatureCls == null || pFeatureCls.GetGeometryType(info.ModelID) != GeometryType.GeoAnySurface)
                {
                    continue;
                }
                iMatchIndex = i;
                break;//符合要求，跳出循环
            }
            // pFeatureCls may still hold a value from a rejected entry, so the index, not
            // pFeatureCls, decides whether a match was found.
            if (iMatchIndex < 0)//如果没查到符合要求的
            {
                return; //结束
            }
            //根据模型拾取得到的模型索引号获取底层用到的信息
            GeoAnySurface pSurface = pFeatureCls.GetGeometry(info.ModelID) as GeoAnySurface;
            if (pSurface == null)
            {
                return;
            }

            //高亮显示
            this.Ctrl.StartCustomDisplay(this.Ctrl.GetScene(info.SddEntity), info.LayerIndex, new uint[] {info.ModelID}, CustomDisplayType.HighLight);

            //判断是否弹出用户界面
            DialogResult diaRet = System.Windows.Forms.DialogResult.None;
            SetSurTexForm pForm = null;

            pForm = new SetSurTexForm();
            // The highlight lasts only while the modal dialog is open and is removed whatever the
            // user chose.
            diaRet = pForm.ShowDialog();
            Ctrl.StopCustomDisplay();

            // Any result other than OK disposes the form and the fetched surface and leaves the
            // data unchanged.
            if (diaRet != System.Windows.Forms.DialogResult.OK)
            {
                pForm.Dispose();
                pForm = null;
                pSurface.Dispose();
                return;
            }
            string path = "";
            int windrect = 0;
            bool XRepeat = false, YRepeat = false;
            pForm.GetData(ref path, ref windrect, ref XRepeat, ref YRepeat);
            pForm.Dispose();
            pForm = null;

            int texID = 0;
            XProgress.WaitDialog dialog = null;
            dialog = XProgress.CreateWaitDialog();
            XProgress.SetProgress(dialog, "面纹理贴图", "进行中，请耐心等待...", 1, 2, false);
            // The repeat flags are passed on as 1 for true and 0 for false.
            int XRep = XRepeat ? 1 : 0;
            int YRep = YRepeat ? 1 : 0;
            // SetAnySurfaceTex takes the surface by ref and returns a texture ID, and a value
            // below 1 is treated as failure.
            texID = RalteTec.Geologic.Model.ArealModel.SurfTexApp.SetAnySurfaceTex(ref pSurface, path, windrect, XRep, YRep);
            if (dialog != null)
            {
                dialog.close();
                dialog = null;
            }
            if (texID < 1)
            {
                System.Windows.Forms.MessageBox.Show("面纹理贴图失败！", "提示");
                if (pSurface != null)
                    pSurface.Dispose();
                return;
            }
            //历史操作
            RalteTec.Edit3D.History.HistorySingle.Initialize(this.Ctrl);
            RalteTec.Edit3D.History.HistorySingle.Start(this.ToString());
            RalteTec.Edit3D.History.HistorySingle.AppendOperData(pFeatureCls, (long)(info.ModelID), OperationType.Update);
            RalteTec.Edit3D.History.HistorySingle.End();

            SurfaceInfo pInfo = new SurfaceInfo();
            // Only the texture ID is set on the SurfaceInfo. It is written together with the
            // textured geometry, with null passed as the third argument.
            pInfo.PatID = texID;
            //更新数据库
            pFeatureCls.Update((long)(info.ModelID), pSurface, null, pInfo);

            // Refreshes only this model in its layer so that the scene shows the new texture.
            Ctrl.UpdateScene(Ctrl.GetScene(info.SddEntity), (int)info.LayerIndex, info.ModelID, ModelOperType.Attribute);
   
            Ctrl.StopCustomDisplay();
            pSurface.Dispose();
            pSurface = null;
            pInfo.Dispose();
            pInfo = null;
        }
    }
}
