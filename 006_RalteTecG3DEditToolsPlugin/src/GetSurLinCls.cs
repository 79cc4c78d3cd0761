/*
 * A scene tool that lets the user pick models in the 3D scene and turns the boundary of the first
 * picked surface into line features in the active line layer. The constructor attaches to the
 * scene control, subscribes to the pick event and double clicks, makes itself the active tool and
 * sets the status caption. Mouse-up reaches the PickTool only while pick-up mode is on (toggled
 * with X), and a double click always forwards to it. Each successful pick runs Func_Actions, which
 * writes the lines as one undo history step. Stop unhooks the events and disposes the PickTool, so
 * an instance cannot be started again.
 */
using System.Collections.Generic;
using RalteTec.Scene3D;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.PlugUtility;

namespace RalteTec.G3DEditTools.Plugin
{
    public class GetSurLinCls:RalteTec.Scene3D.BasTool
    {
        /// <summary>
        /// The host application; the constructor reads the scene control and the status item from
        /// it.
        /// </summary>
        IApplication App = null;
        RalteTec.Scene3D.SceneControl Ctrl = null;
        /// <summary>
        /// Created only when the scene control is found, so it stays null otherwise. OnMouseUp
        /// checks for that.
        /// </summary>
        PickTool PickTool = null;
        /// <summary>
        /// Status item that shows which operation is running. It is looked up by the OperateStatic
        /// type name and may be absent, so every use checks for null.
        /// </summary>
        IStatic OperStatic = null;
        /// <summary>
        /// Held so that Stop can remove the same delegate from the control's double-click event.
        /// </summary>
        MouseEventHandler MouseDoubleEvent = null;
        /// <summary>
        /// Pick-up mode flag, toggled by the X key. It decides whether mouse-up goes to the
        /// PickTool.
        /// </summary>
        bool PickUp;

        public GetSurLinCls(IApplication hook)
        {
            App = hook;
            Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);

                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;

                // Activates the tool before Start, so the control routes input to this instance.
                Ctrl.SetActiveTool(this);
                Start();
            }

            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "交互提取面边界");
            }

            PickUp = false;
        }

        /// <summary>
        /// Runs only for successful picks, and hands the whole picked set to Func_Actions.
        /// </summary>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }

        void Ctrl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Routes the control's double click into the tool's own handler, which passes it to
            // the PickTool.
            this.OnMouseDbClick(sender, e);
        }

        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }

        public override void Stop()
        {
            // Puts the status caption back to its idle text before the tool is torn down.
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }

            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }

            // Ends custom display, then pick-up, then the PickTool itself, before the base tool
            // stops. The PickTool is disposed last and the field cleared.
            Ctrl.StopCustomDisplay();
            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();

            PickTool.Dispose();
            PickTool = null;

        }

        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // After Stop, or if no scene control was found, mouse-up is ignored and returns 0.
            if (PickTool == null) return 0;

            if (PickUp) return PickTool.OnMouseUp(sender, e);

            return base.OnMouseUp(sender, e);
        }

        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // Returns 0 without calling the base handler, so the base tool never sees mouse-down.
            return 0;
        }

        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Returns 1 for every key without calling the base handler.
            return 1;
        }

        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.X)
            {
                // Each X release flips the mode. The first press starts pick-up, the second stops
                // it, and so on.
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
            else if(e.KeyCode == Keys.Escape)
            {
                // Escape clears the control's active tool and returns at once, so the base handler
                // is skipped.
                Ctrl.SetActiveTool(null);
                return 0;
            }
            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Resets the cursor on every move, then lets the base tool handle the move.
            Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A double click always acts as a mouse-up on the PickTool, whatever the pick-up mode.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        //交互提取面边界
        public void Func_Actions(Scene3D.Result3DSet set)
        {
            int i = 0;
            int index = -1;
            ModelInfo info = null;
            GeoDataBase.SFeatureCls feaCls = null;
            // Finds the first valid model whose geometry is a surface. After the break, info and
            // feaCls still hold that model's values. For example, with 3 picked items of which
            // item 1 is a surface, index becomes 1 and item 1's data is used below.
            for (i = 0; i < set.Num; i++)
            {
                info = set[i].Info;
                if (!ToolAPI.IsValidModel(info))
                {
                    continue;
                }

                feaCls = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex).GetData() as GeoDataBase.SFeatureCls;
                if (feaCls == null)
                {
                    continue;
                }
                GeoObjects.GeometryType type = feaCls.GetGeometryType(info.ModelID);
                if (type == GeoObjects.GeometryType.GeomAnySurface)
                {
                    index = i;
                    break;
                }
            }

            // No surface among the picked items, so nothing is done.
            if (index < 0) return;

            GeoObjects.Geometry3D.GeoAnySurface surface = feaCls.GetGeometry(info.ModelID) as GeoObjects.Geometry3D.GeoAnySurface;
            if (surface == null) return;

            // The lines are written to the active line layer. If there is none, the user is asked
            // to set one and the method stops.
            ActiveLayerMng actMng = ActiveLayerMng.CreateSingleton(Ctrl);
            Geologic.Map.GMSimpleLayer layerDes = actMng.GetActiveLayer(App, GeoObjects.GeomType.GeomLin, true);
            if (layerDes == null)
            {
                System.Windows.Forms.MessageBox.Show("请设置当前编辑线图层！", "提示");
                return;
            }

            int re = 0;
            XProgress.WaitDialog dlg = null;
            dlg = XProgress.CreateWaitDialog();
            // Shows a wait dialog while the boundary is computed. It is closed before any failure
            // message appears.
            XProgress.SetProgress(dlg, "提取面边界", "进行中，请耐心等待...", 1, 2, false);

            List<GeoObjects.Geometry.Dots3D> lineList = null;
            re = Geologic.Model.TraitModel.GeoMode.G3DGetSurfaceBoundary(surface, ref lineList);
            // The surface is only needed for the boundary computation, so it is disposed right
            // after.
            surface.Dispose();
            surface = null;
            if (dlg != null) { dlg.close(); dlg = null; };
            // A result below 1 means the extraction failed.
            if (re < 1)
            {
                System.Windows.Forms.MessageBox.Show("提取面边界失败！", "提示");
                return;
            }

            // Every appended line is recorded between Start and End, so one undo removes the whole
            // extraction.
            Edit3D.History.HistorySingle.Initialize(Ctrl);
            Edit3D.History.HistorySingle.Start(this.ToString());
            GeoObjects.Info.LinInfo LInfo  =new GeoObjects.Info.LinInfo();
            // Every boundary line gets this one line info. Its first colour value comes from the
            // modeling parameters.
            LInfo.OutClr = new int[] { ModelingParamMngCls.CreateSingleton().LinClr, 1, 1 };
            foreach (GeoObjects.Geometry.Dots3D dots in lineList)
            {
                GeoObjects.Geometry.GeoVarLine line = new GeoObjects.Geometry.GeoVarLine(dots);
                long index2 = actMng.GeoLinCls.Append(line,null, LInfo);
                // Tells the application that a model was added, using the index returned by
                // Append, so the scene shows the new line.
                GMRunTime.UpdateModel(App, actMng.GeoLinCls.URL, (int)index2, ModelOperType.Add);

                Edit3D.History.HistorySingle.AppendOperData(actMng.GeoLinCls, index2, GeoMap.OperationType.Add);
            }

            Edit3D.History.HistorySingle.End();

            LInfo = null;
        }
    }
}
