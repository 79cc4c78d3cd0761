/*
 * Extends surfaces picked in the 3D scene. The constructor finds the scene control, hooks a pick
 * tool and a double-click handler, makes itself the active tool and starts picking. It also sets a
 * status caption when the operation status item exists. Pressing X turns pick-up mode on and off,
 * and Escape clears the active tool. Each successful pick goes to Func_Actions, which extends
 * every valid surface model and writes the results back as one history step. Stop undoes the hooks
 * and resets the caption.
 */
using RalteTec.Desktop.UI.Controls;
using RalteTec.Edit3D.History;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.G3DAnalysis;
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using System;
using RalteTec.PlugUtility;
namespace RalteTec.G3DEditTools.Plugin
{
    public class CExtendSurfaceCls : BasTool
    {
        IApplication App;

        /// <summary>
        /// Looked up in the plugin container's statics by type name; when it is missing the
        /// constructor and Stop skip their caption changes.
        /// </summary>
        IStatic OperStatic = null;

        SceneControl Ctrl;

        /// <summary>
        /// Kept so Stop can detach this same delegate; Stop then clears it so a second Stop does
        /// not detach again.
        /// </summary>
        System.Windows.Forms.MouseEventHandler MouseDoubleEvent = null;

        /// <summary>
        /// Switched only by the X key; while true, OnMouseUp hands the event to the pick tool
        /// instead of the base tool.
        /// </summary>
        bool PickUp = false;

        PickTool PickTool;

        public CExtendSurfaceCls(IApplication hook)
        {
            App = hook;
            Ctrl = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
            // With no scene control, no pick tool or handler is created and the tool is not
            // started.
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
                MouseDoubleEvent = new System.Windows.Forms.MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                Ctrl.SetActiveTool(this);
                Start();
            }

            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "延展面");
            }
        }

        /// <summary>
        /// Failed picks are ignored, so Func_Actions only ever receives the set from a successful
        /// pick.
        /// </summary>
        public void PickTool_Picked(Object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }

        private void Ctrl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }

        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }

        /// <summary>
        /// Detaches the double-click handler and ends custom display and pick-up before stopping
        /// the pick tool and the base tool.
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
        }

        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // A null pick tool means the constructor found no scene control, so the event is
            // reported as 0 and not passed on.
            if (PickTool == null)
            {
                return 0;
            }

            if (PickUp)
            {
                return PickTool.OnMouseUp(sender, e);
            }
            else
            {
                return base.OnMouseUp(sender, e);
            }
        }

        /// <summary>
        /// Always returns 0 without calling the base, so mouse-down never reaches the base tool.
        /// </summary>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }



        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 1;
        }

        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {


            // Escape clears the active tool and returns 0 without calling the base handler.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Ctrl.SetActiveTool(null);
                return 0;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.X)
            {
                PickUp = !PickUp;
                if (PickUp)
                {
                    // Turning the mode on starts pick-up with false, and turning it off stops
                    // pick-up; either way the key still goes to the base handler.
                    PickTool.StartPickUp(false);
                }
                else
                {
                    PickTool.StopPickUp();
                }
            }


            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // Resets the cursor to the default on every move, overriding any cursor set elsewhere.
            Ctrl.Cursor = System.Windows.Forms.Cursors.Default;



            return base.OnMouseMove(sender, e);
        }


        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // A double-click always reaches the pick tool as a mouse-up, whether or not pick-up
            // mode is on.
            PickTool.OnMouseUp(sender, e);

            return base.OnMouseDbClick(sender, e);
        }



        /// <summary>
        /// Loops over the picked models and extends each any-surface or multipatch geometry in
        /// place. For a set of 3 models, progress goes 1, 2, 3 of 3. A model is skipped when it is
        /// invalid, its layer has no feature class, its type is different, or the extension returns
        /// 0 or less.
        /// </summary>
        public void Func_Actions(Result3DSet set)
        {
            if (set == null)
            {
                return;
            }

            // An empty set returns before the wait dialog or history step is opened.
            if (set.Num <= 0)
            {
                return;
            }

            int i = 0;
            ModelInfo utInfo = null;
            SFeatureCls pMaterialCls = null;
            GeometryType Type;

            GeoAnySurface pS = null;

            XProgress.WaitDialog dialog = null;

            dialog = XProgress.CreateWaitDialog();

            XProgress.SetProgress(dialog, "延展面", "进行中，请耐心等待...", new decimal(0), set.Num, false);

            // Every change in this run is grouped under one history step, named after this tool
            // and closed by End below.
            HistorySingle.Initialize(Ctrl);
            HistorySingle.Start(this.ToString());

            for (i = 0; i < set.Num; i++)
            {

                utInfo = set[i].Info;
                if (!ToolAPI.IsValidModel(utInfo))
                {
                    continue;
                }

                pMaterialCls = Ctrl.GetScene(utInfo.SddEntity).GetLayerEx((int)(utInfo.LayerIndex)).GetData() as SFeatureCls;
                if (pMaterialCls == null)
                {
                    continue;
                }
                Type = pMaterialCls.GetGeometryType((long)(utInfo.ModelID));

                if (Type == GeometryType.eGeoAnySurface || Type == GeometryType.eGeoMPatch)
                {


                    pS = pMaterialCls.GetGeometry((long)(utInfo.ModelID)) as GeoAnySurface;
                    int rvalue = 0;

                    // This progress call passes the surface's place in the pick, counted from 1.
                    XProgress.SetProgress(dialog, "延展面", "进行中，请耐心等待...", new decimal(i + 1), set.Num, false);

                    rvalue = RalteTec.Geologic.Model.TraitModel.GeoMode.G3DExtendSurface(pS);
                    if (rvalue <= 0)
                    {
                        // A failed extension adds nothing to history and leaves the stored feature
                        // unchanged.
                        continue;
                    }
                    // The model is added to the open history step before Update overwrites its
                    // geometry.
                    HistorySingle.AppendOperData(pMaterialCls, (long)(utInfo.ModelID), RalteTec.GeoMap.OperationType.eModifyGeom);
                    // Attributes and geometry info are read back, so Update replaces only the
                    // geometry and keeps them as they were.
                    Record att = pMaterialCls.GetAtt((long)(utInfo.ModelID));
                    GeomInfo info = pMaterialCls.GetInfo((long)(utInfo.ModelID));
                    pMaterialCls.Update((long)(utInfo.ModelID), pS, att, info);

                    // Redraws only this model in its layer so the extended surface shows.
                    Ctrl.UpdateScene(Ctrl.GetScene(utInfo.SddEntity), (int)(utInfo.LayerIndex), utInfo.ModelID, ModelOperType.eModify);
                }
            }

            if (Convert.ToBoolean(dialog != null))
            {
                dialog.close();
                dialog = null;
            }

            // Closes the history step even when no surface was changed.
            HistorySingle.End();



            Ctrl.StopCustomDisplay();
        }
    }
}
