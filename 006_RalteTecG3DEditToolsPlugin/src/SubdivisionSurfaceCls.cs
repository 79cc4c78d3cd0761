/*
 * Runs a scene tool that refines selected surface features by midpoint subdivision. Pressing X
 * toggles pick-up mode on PickTool: while it is on, mouse-up goes to the picker, and every
 * double-click is forwarded to it as well. A successful pick reaches Func_Actions, which
 * subdivides each valid any-surface or variable-surface feature, writes it back to its dataset and
 * refreshes the scene. All updates from one pick share a single history block and run behind a
 * progress dialog. Stop restores the status caption, removes the double-click handler and stops
 * the picker.
 */
using System.Windows.Forms;
using RalteTec.Edit3D;
using RalteTec.Edit3DTools;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.TraitModel;
using static RalteTec.PlugUtility.XProgress;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects.Info;
using RalteTec.Edit3D.History;
using RalteTec.PlugUtility;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    ///  细分面
    /// </summary>
    public class SubdivisionSurfaceCls : BasTool
    {

        private IApplication App = null;
        private SceneControl Ctrl = null;
        private PickTool PickTool = null;
        /// <summary>
        /// Pick-up mode switch flipped by the X key. It decides whether OnMouseUp hands events to
        /// PickTool.
        /// </summary>
        private bool PickUp = false;
        private IStatic OperStatic = null;
        /// <summary>
        /// Kept so Stop can remove exactly the handler the constructor added.
        /// </summary>
        private MouseEventHandler MouseDoubleEvent = null;


        public SubdivisionSurfaceCls(IApplication hook)
        {            
            App = hook;
            Ctrl = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);

            if (Ctrl != null)
            {
                // 构建拾取对象
                PickTool = new PickTool(Ctrl);

                // 事件处理（拾取完成）
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);

                // 事件处理（双击结束）
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;

                Ctrl.SetActiveTool(this);

                // Registers this object as the active tool and starts the picker. When no scene
                // control is found neither happens and PickTool stays null.
                Start();
            }

            // 设置状态栏
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic); ;
            if (null != OperStatic)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "细分面");
            }
        }

        #region 拾取句柄

        /// <summary>
        /// 拾取到模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Failed picks are ignored; only a successful pick runs the subdivision.
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }

        void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }
        #endregion

        #region BasTool 成员
        /// <summary>
        /// 启动工具
        /// </summary>
        public override void Start()
        {
            // 启动拾取对象
            PickTool.Start();
            base.Start();
        }

        /// <summary>
        /// 停止工具
        /// </summary>
        public override void Stop()
        {
            if (null != OperStatic)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }

            // 移出事件（双击结束）
            if (null != MouseDoubleEvent)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }

            // The custom display is cleared and pick-up mode ended before the picker itself is
            // stopped.
            Ctrl.StopCustomDisplay();

            PickTool.StopPickUp();
            PickTool.Stop();

            base.Stop();
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (null == PickTool)
            {
                return 0;
            }

            // With pick-up on, the picker consumes the mouse-up and its return value is passed
            // back. Otherwise the base tool handles it.
            if (PickUp)
            {
                return PickTool.OnMouseUp(sender, e);
            }

            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// OnKeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 1;
        }

        /// <summary>
        /// OnKeyUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)
            {
                // 退出工具
                Ctrl.SetActiveTool(null);
                return 0;
            }
            // 拾取开关
            else if (e.KeyCode == Keys.X)
            {
                // Each X release flips the mode: turning it on starts pick-up with argument false,
                // and turning it off stops pick-up.
                this.PickUp = !this.PickUp;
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

        /// <summary>
        /// OnMouseMove
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A double-click is always passed to the picker, whatever the value of PickUp.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        #endregion



        #region 功能函数


        /// <summary>
        /// 功能函数
        /// </summary>
        /// <param name="set"></param>
        public void Func_Actions(Result3DSet set)
        {
            // A null or empty result set returns before the progress dialog or the history block
            // is created.
            if (null == set)
            {
                return;
            }

            if (set.Num <= 0)
            {
                return;
            }

            int i = 0;            
            ModelInfo info = null;
            SFeatureCls dataset = null;
            GeometryType gType = GeometryType.emUnkown;
            GeoAnySurface geometry = null;
            int iRet = 0;

            WaitDialog xpg = null;
            xpg = XProgress.CreateWaitDialog();
            // The dialog's range is the total number of picked items, including items that are
            // later skipped.
            xpg.SetProgress("细分面", "进行中，请耐心等待...", 0, set.Num);
            // One history block opened here covers every surface updated in the loop. End sits in
            // finally, so the block closes even if subdivision or an update throws.
            HistorySingle.Initialize(this.Ctrl);

            HistorySingle.Start(ToString());
            try
            {
            for (i = 0; i < set.Num; i++)
            {
                info = set[i].Info;
                if (!ToolAPI.IsValidModel(info))
                {
                    continue;
                }

                // 得到数据集
                dataset = Ctrl.GetScene(info.SddEntity).GetLayerEx(info.LayerIndex).GetData() as SFeatureCls;
                // Data that is not a feature class is skipped.
                if (null == dataset)
                {
                    continue;
                }
                gType = dataset.GetGeometryType(info.ModelID);

                // Only any-surface and variable-surface geometries are subdivided; other types are
                // passed over without a progress update.
                if (((gType == GeometryType.emAnySurface) || (gType == GeometryType.emVarSurface)))
                {
                    geometry = dataset.GetGeometry(info.ModelID) as GeoAnySurface;
                    iRet = 0;
                    // The progress value follows the loop index, so the bar advances per surface.
                    xpg.SetProgress("细分面", "进行中，请耐心等待...", i + 1, set.Num);
                    // The geometry is passed by ref, so the call may replace the object. A result
                    // of zero or less marks failure: the dialog title shows it, and that surface
                    // is skipped with nothing recorded or written. For example, with three picks
                    // where the second fails, the dialog shows 2 of 3 under the failure title, and
                    // only the first and third surfaces are updated.
                    iRet = GeoMode.MidPointSubdivision(ref geometry);
                    if (iRet <= 0)
                    {
                        xpg.SetProgress("细分面失败", "进行中，请耐心等待...", i + 1, set.Num);
                        continue; 
                    }

                    // The history record is appended only after a successful subdivision and
                    // before dataset.Update writes the new geometry.
                    HistorySingle.AppendOperData(dataset, info.ModelID, OperationType.Update);

                    Record attRec = dataset.GetAtt(info.ModelID);
                    GeomInfo geomInfo = dataset.GetInfo(info.ModelID);

                    // Attributes and geometry info are read back and reused, so only the shape of
                    // the feature changes.
                    dataset.Update(info.ModelID, geometry, attRec, geomInfo);
                    this.Ctrl.UpdateScene(Ctrl.GetScene(info.SddEntity), info.LayerIndex, info.ModelID, ModelOperType.Update);                    
                }
             

            }
            }
            finally
            {
            if (xpg != null)
            {
                xpg.close();
                xpg = null;
            } 
            HistorySingle.End();
            }
            // Reached only when the loop finishes normally, because an exception leaves through
            // the finally block.
            Ctrl.StopCustomDisplay();
        }
        #endregion
    }
}
