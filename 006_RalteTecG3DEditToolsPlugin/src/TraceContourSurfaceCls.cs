/*
 * Traces contour lines on a picked surface into a new vector class and can add that class to the
 * scene. The pick tool sends successful picks to Func_Actions, which takes the first picked model
 * with ANYSURFACE geometry, flashes it and derives an unused class name beside the source class. A
 * dialog, given the surface's Z range and that path, returns the final path and options.
 * SurTraceContour then does the tracing under a wait dialog. Start and Stop set up and tear down
 * the pick tool and the double-click wiring.
 */
using System;
using System.Windows.Forms;
using RalteTec.Scene3D;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoDataBase;
using RalteTec.G3DEditTools.Plugin;
using RalteTec.Edit3DTools;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoObjects.Att;
using DevExpress.Utils.Win.Hook;
using RalteTec.PlugUtility;

namespace RalteTec.G3DEditTools.Plugin
{
    public class TraceContourSurfaceCls : BasTool
    {
        private IApplication App;
        private SceneControl Ctrl;
        private PickTool PickTool;
        /// <summary>
        /// When true, mouse-ups go to the pick tool; the X key toggles it together with pick-up
        /// mode.
        /// </summary>
        private bool PickUp;
        private IStatic OperStatic = null;
        private MouseEventHandler MouseDoubleEvent = null;

        /// <summary>
        /// 类构造函数
        /// </summary>
        public TraceContourSurfaceCls(IApplication hook)
        {
            App = hook;
            Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
            // Without a scene control no pick tool exists and the tool never starts.
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);//拾取工具类实例!
                PickTool.Picked += new PickTool.PickHandler(this.PickTool_Picked);// 单击事件!
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);// 双击事件!
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                Ctrl.SetActiveTool(this);// 激活设置当前的编辑工具!

                this.Start();// 编辑工具的自启动!
            }

            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null) App.PluginContainer.SetStaticCaption(OperStatic, "追踪面等值线");
            PickUp = false;
        }

        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);// 操作MapControl控件!
            }
        }

        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDbClick(sender, e);
        }

        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }

        public override void Stop()
        {
            if (OperStatic != null) App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }

            Ctrl.StopCustomDisplay();

            PickTool.StopPickUp();// 关闭拾取工具的X键!
            PickTool.Stop();
            base.Stop();

            // Disposed only after the pick tool and base tool are stopped; once it is null,
            // OnMouseUp returns 0 at once.
            PickTool.Dispose();

            PickTool = null;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (PickTool == null)
                return 0;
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
                // Escape clears the active tool and returns 0 without calling the base handler.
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
            // Double-clicks reach the pick tool as mouse-ups even when PickUp is off.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 对PickTool薄片工具选择后的结果对MapControl对象进行操作!
        /// </summary>
        public void Func_Actions(Result3DSet set)
        {
            int iCount = 0;
            int flag = -1;//单体最多只有一个，但点线面类型可以有多个，另外也有重复的说法!
            ModelInfo item = null;
            SFeatureCls cls = null;
            Dot3D scale = null;
            G3DLayer layer = null;
            ModelLayer model = null;
            // Only the first pick whose own geometry is ANYSURFACE is used, and the loop breaks
            // there, so item and cls below still refer to that pick.
            for (iCount = 0; iCount < set.Num; iCount++)
            {
                item = set[iCount].Info;
                if (!ToolAPI.IsValidModel(item)) { continue; }

                layer = Ctrl.GetScene(item.SddEntity).GetLayerEx((int)item.LayerIndex);
                // 判断选中的对象是不是矢量数据!
                cls = layer.GetData() as SFeatureCls;
                if (cls == null) { continue; }
                // The type is read for each model, not for the whole layer.
                GeometryType type = cls.GetGeometryType(item.ModelID);
                if (type == GeometryType.ANYSURFACE)// 过滤条件!
                {
                    // The layer's scale is kept for adding the result later; it stays null when
                    // the layer is not a ModelLayer, and 1.0 is used on every axis then.
                    model = layer as ModelLayer;
                    if (model != null)
                    {
                        scale = model.GetScale();
                    }
                    flag = iCount;
                    break;// 这里对面的操作采取和当成体处理方式不同1个面即可!
                }
            }
            // flag stays -1 when no picked model is a surface, and then nothing happens.
            if (flag < 0) return;

            GeoAnySurface surface = cls.GetGeometry(item.ModelID) as GeoAnySurface;
            if (surface == null) return;

            // 面的显示!
            Ctrl.StartCustomDisplay(Ctrl.GetScene(item.SddEntity), item.LayerIndex, new uint[] { item.ModelID }, CustomDisplayType.Flash);

            #region 参数的采集-----处理还是放在一个函数中，直接调用该函数!
            // The surface's ZMin and ZMax from this box are passed to the dialog.
            Rect3D rect = surface.CalRect3D();

            string URL = "";
            SurTraceContourForm form = null;
            string szT = "_等值线";
            string szN = "";
            string szC = "";
            string szF = "";

            RalteTec.GeoDataBase.DataBase db = cls.GDataBase;
            // The class name and the URL are both lowercased, so the name is found in the URL
            // regardless of case; cutting at its last occurrence keeps only the prefix before it.
            szN = cls.ClsName.ToLower();
            URL = cls.URL.ToLower();
            int index = URL.LastIndexOf(szN);
            URL = URL.Substring(0, index);
            // Candidates join the class name, model id, contour suffix and a counter from 0. For
            // class "Fault" and model 12 the tries are "fault_12_等值线0", then "fault_12_等值线1" if
            // that already exists, and so on. The first name not reported as an existing vector
            // class is appended to the prefix.
            szC = szN + "_" + item.ModelID.ToString() + szT;
            iCount = 0;
            while (true)
            {
                szF = szC + iCount.ToString();
                if (db.XClsIsExist(XClsType.VectorClass, szF) < 1)
                {
                    URL += szF;
                    break;
                }
                iCount++;
            }
            form = new SurTraceContourForm(rect.ZMin, rect.ZMax, URL);
            // Cancelling stops the flash and returns without tracing.
            if (form.ShowDialog() != DialogResult.OK)
            {
                Ctrl.StopCustomDisplay();
                form.Dispose();
                form = null;
                return;
            }
            Ctrl.StopCustomDisplay();
            // These starting values are overwritten, because GetData must assign every out
            // parameter.
            double td = 0;
            double tc = 0;
            bool subtract = false;
            int style = 2;
            // URL is replaced by the path the dialog returns, so the generated name only seeds the
            // dialog.
            form.GetData(out URL, out td, out tc, out subtract, out style);
            form.Dispose();
            form = null;
            #endregion

            int ret = 0;
            XProgress.WaitDialog waitDlg = null;
            waitDlg = XProgress.CreateWaitDialog();
            XProgress.SetProgress(waitDlg, "追踪面等值线", "进行中，请耐心等待...", (decimal)1, 2, false);
            ret = RalteTec.Geologic.Model.ArealModel.GeoDataWare.SurTraceContour(surface, URL, td, tc, style);
            // The wait dialog is closed before the result is checked, so it also closes when
            // tracing fails.
            if (waitDlg != null)
            {
                waitDlg.close();
                waitDlg = null;
            }
            // A result below 1 is reported as a failed trace, and nothing is added to the scene.
            if (ret < 1)
            {
                System.Windows.Forms.MessageBox.Show("追踪面等值线失败！", "提示");
                return;
            }
            // Only when subtract is true is the traced class added to the scene control, using the
            // surface layer's scale if it had one.
            if (subtract)
            {
                if (scale != null)
                {
                    RalteTec.G3DMappingBase.GMRunTime.AddCommonData(App, URL, 3, true, RalteTec.G3DMappingBase.CtrlType.GMW_SCENECTRL, scale.X, scale.Y, scale.Z);
                    
                }
                else
                {
                    RalteTec.G3DMappingBase.GMRunTime.AddCommonData(App, URL, 3, true, RalteTec.G3DMappingBase.CtrlType.GMW_SCENECTRL, 1.0, 1.0, 1.0);
                }
            }
        }

    }
}
