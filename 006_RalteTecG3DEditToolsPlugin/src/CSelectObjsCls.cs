/*
 * Runs a selection tool on the 3D scene control that keeps a list of picked models and highlights
 * each one in yellow. The constructor hooks a PickTool, a double-click handler and the layer
 * tree's visibility and scale events, makes itself the active tool and sets the status caption;
 * Stop undoes all of this and clears the static instance. Picks flow from PickTool.Picked into
 * Func_Select_Obj, which keeps line, model and label features and toggles each in the list while
 * keeping the highlighting in step. Static members let other code read, replace or block the
 * selection through the single instance, and key X switches a PickUp mode that changes how
 * mouse-up and picks are handled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.G3DEditTools.Plugin
{
                /// <summary>
                /// Scene tool whose selection state lives in SelList and in the scene's custom
                /// yellow display; both are changed together everywhere in this class.
                /// </summary>
                public class CSelectObjsCls : BasTool
                {
                                /// <summary>
                                /// The one instance the static members act on; set by
                                /// CreateSingleton and reset to null in Stop, so static calls
                                /// become no-ops once the tool has stopped.
                                /// </summary>
                                private static CSelectObjsCls Singleton = null;
                                private IStatic OperStatic = null;
                                private IApplication App;
                                private SceneControl Ctrl;
                                private PickTool PickTool;
                                /// <summary>
                                /// When true, mouse-up goes to PickTool instead of the base class,
                                /// and picks only add models; already selected ones are not toggled
                                /// off.
                                /// </summary>
                                private bool PickUp;
                                /// <summary>
                                /// When true, successful picks are ignored, so the selection is
                                /// frozen until SetClosePick(false) is called.
                                /// </summary>
                                private bool ClosePick;
                                /// <summary>
                                /// Current selection in the order models were added; set to null in
                                /// Stop, so this instance cannot be used after stopping.
                                /// </summary>
                                private List<ModelInfo> SelList;
                                XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent;  //显隐
                                XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent;  //缩放

                                private MouseEventHandler MouseDoubleEvent = null;

                                /// <summary>
                                /// Each call builds a new instance, whose constructor activates it
                                /// on the scene control, and replaces the reference used by all
                                /// static members.
                                /// </summary>
                                public static CSelectObjsCls CreateSingleton(IApplication hook)
                                {
                                                Singleton = new CSelectObjsCls(hook);
                                                return Singleton;
                                }

                                /// <summary>
                                /// True only when an instance exists and it holds at least one
                                /// model; the null check comes first, so a stopped tool answers
                                /// false.
                                /// </summary>
                                public static bool IsPickMdl()
                                {
                                                if (Singleton == null || Singleton.SelList.Count <= 0)
                                                {
                                                                return false;
                                                }
                                                return true;
                                }

                                /// <summary>
                                /// Defaults to true (block picking); pass false to let picks change
                                /// the selection again. Does nothing if no instance exists.
                                /// </summary>
                                public static void SetClosePick(bool bPick = true)
                                {
                                                if (Singleton != null)
                                                {
                                                                Singleton.ClosePick = bPick;
                                                }
                                }

                                /// <summary>
                                /// Appends the selection to the caller's list without clearing it
                                /// first, so the list must be non-null and may already hold
                                /// entries.
                                /// </summary>
                                public static void GetPickMdl(ref List<ModelInfo> list)
                                {
                                                if (Singleton != null)
                                                {
                                                                list.AddRange(Singleton.SelList);
                                                }
                                }

                                /// <summary>
                                /// Replaces the whole selection: highlighting is dropped, each
                                /// given model is highlighted, and SelList gets a copy of the
                                /// entries, so later changes to the caller's list do not reach it.
                                /// </summary>
                                public static void UpdatePickMdl(List<ModelInfo> list)
                                {
                                                if (Singleton == null)
                                                {
                                                                return;
                                                }
                                                var ctrl = Singleton.Ctrl;
                                                // The no-argument call is used to drop the current
                                                // highlighting before the new set is drawn, so
                                                // models left out of the new list end up
                                                // unhighlighted.
                                                ctrl.StopCustomDisplay();
                                                foreach (var item in list)
                                                {
                                                                ctrl.StartCustomDisplay(ctrl.GetScene(item.SddEntity), item.LayerIndex, new[] { item.ModelID }, CustomDisplayType.CUSTOM_DISPLAY_YELLOW);
                                                }
                                                // Unlike a pick, this does not notify the state
                                                // manager.
                                                Singleton.SelList.Clear();
                                                Singleton.SelList.AddRange(list);
                                }

                                private CSelectObjsCls(IApplication hook)
                                {
                                                App = hook;
                                                // If the application has no scene control of this
                                                // type, Ctrl is null and no pick tool or event hooks
                                                // are created.
                                                Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
                                                if (Ctrl != null)
                                                {
                                                                PickTool = new PickTool(Ctrl);
                                                                PickTool.Picked += PickTool_Picked;
                                                                MouseDoubleEvent = Ctrl_MouseDoubleClick;
                                                                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                                                                // Making this the active tool routes the scene's
                                                                // mouse and key events to the overrides below.
                                                                Ctrl.SetActiveTool(this);
                                                                Start();
                                                }
                                                PickUp = false;
                                                if (Ctrl != null)
                                                {
                                                    //显隐变化
                                                    LayerVisiableEvent = TreeControl_Visiable;
                                                    XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
                                                    //缩放变化
                                                    LayerScaleEvent = TreeControl_Scale;
                                                    XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;
                                                }
                                                // The status caption is only set when the operation
                                                // static is registered in the plugin container.
                                                App.PluginContainer.Statics.TryGetValue(typeof(Edit3DTools.OperateStatic).ToString(),
                                                                                                                                          out OperStatic);
                                                if (OperStatic != null)
                                                {
                                                                App.PluginContainer.SetStaticCaption(OperStatic, "选择图元");
                                                }
                                                SelList = new List<ModelInfo>();
                                                // Resets the shared operation type; Stop writes the
                                                // same value.
                                                OperType.Type = 0;
                                                ClosePick = false;
                                                // Nulls are passed so the state manager re-evaluates
                                                // commands now that a selection tool is active.
                                                App.StateManager.OnStateChanged(null, null);
                                }

                                /// <summary>
                                /// Only successful picks reach the selection, and only while
                                /// ClosePick is false.
                                /// </summary>
                                private void PickTool_Picked(object sender, Pick3DEventArgs e)
                                {
                                                if (e.IsSuccess)
                                                {
                                                                if (!ClosePick)
                                                                {
                                                                                Func_Select_Obj(e.Sel3DSet);
                                                                }
                                                }
                                }

                                /// <summary>
                                /// Routes the control's own double-click event into the tool's
                                /// double-click override.
                                /// </summary>
                                private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
                                {
                                                OnMouseDbClick(sender, e);
                                }

                                /// <summary>
                                /// Hands the changed layers to ToolAPI with the same three geometry
                                /// types Func_Select_Obj accepts and the yellow display type used
                                /// for highlights, so the selection and its highlighting are
                                /// treated the same way as on picking.
                                /// </summary>
                                public void TreeControl_Visiable(List<GMLayer> layers)
                                {
                                                List<GeomType> vaildType = new List<GeomType>();
                                                vaildType.Add(GeomType.geomLine);
                                                vaildType.Add(GeomType.geomModel);              //编辑图元按ID捡取
                                                vaildType.Add(GeomType.geomLabel);              //注记修改bug：5990点击放弃编辑 后 编辑注记右下角整体移动  
                                                ToolAPI.TreeControlVisiable(layers, Ctrl, SelList, vaildType, CustomDisplayType.CUSTOM_DISPLAY_YELLOW, 0);
                                                vaildType = null;
                                }

                                //缩放变化
                                public void TreeControl_Scale(List<GMLayer> layers, Dot3D scale)
                                {
                                                // The scale value is not used; a scale change is
                                                // handled exactly like a visibility change.
                                                TreeControl_Visiable(layers);
                                }

                                /// <summary>
                                /// PickTool is started before the base class so it is ready when
                                /// the base tool begins.
                                /// </summary>
                                public override void Start()
                                {
                                                PickTool.Start();
                                                base.Start();
                                }

                                /// <summary>
                                /// Tears down in a fixed order: caption and event handlers first,
                                /// then highlights, PickUp mode and the pick tool, then the base
                                /// tool, and only then disposes the pick tool and clears the shared
                                /// state.
                                /// </summary>
                                public override void Stop()
                                {
                                                if (OperStatic != null)
                                                {
                                                                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
                                                }
                                                if (MouseDoubleEvent != null)
                                                {
                                                                // Unhooking is needed because the handler holds this
                                                                // instance; leaving it would keep routing
                                                                // double-clicks here after stopping.
                                                                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                                                                MouseDoubleEvent = null;
                                                }
                                                //显隐变化
                                                if (LayerVisiableEvent != null)
                                                {
                                                                // The tree control events are static, so without
                                                                // removal they would keep this instance alive and
                                                                // call into it with SelList set to null.
                                                                XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
                                                                LayerVisiableEvent = null;
                                                }
                                                //缩放变化
                                                if (LayerScaleEvent != null)
                                                {
                                                                XtraEditTreeControl.ICommandChangeScaleEvent -= LayerScaleEvent;
                                                                LayerScaleEvent = null;
                                                }
                                                // Removes every yellow highlight, so stopping leaves
                                                // no selection visible.
                                                Ctrl.StopCustomDisplay();
                                                PickTool.StopPickUp();
                                                PickTool.Stop();
                                                base.Stop();
                                                // Disposed only after base.Stop, so the base class
                                                // never sees a disposed pick tool.
                                                PickTool.Dispose();
                                                PickTool = null;
                                                SelList = null;
                                                OperType.Type = 0;
                                                ClosePick = false;
                                                // Clearing the static reference makes IsPickMdl
                                                // return false and the other static members do
                                                // nothing.
                                                Singleton = null;
                                                App.StateManager.OnStateChanged(null, null);
                                }

                                /// <summary>
                                /// The null check covers mouse-up arriving after Stop has released
                                /// the pick tool.
                                /// </summary>
                                public override int OnMouseUp(object sender, MouseEventArgs e)
                                {
                                                if (PickTool == null)
                                                {
                                                                return 0;
                                                }
                                                // In PickUp mode the pick tool handles the release
                                                // and its result is returned; otherwise the base
                                                // tool handles it.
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
                                /// Mouse-down returns 0 without calling the base class, so presses
                                /// are not handled there.
                                /// </summary>
                                public override int OnMouseDown(object sender, MouseEventArgs e)
                                {
                                                return 0;
                                }

                                /// <summary>
                                /// Key-down returns 1 without calling the base class; all key
                                /// handling is done on key-up.
                                /// </summary>
                                public override int OnKeyDown(object sender, KeyEventArgs e)
                                {
                                                return 1;
                                }

                                /// <summary>
                                /// Ctrl+X, Ctrl+C and Ctrl+V pass the key event to the state
                                /// manager, plain X toggles PickUp, and Escape clears the active
                                /// tool; other keys go to the base class.
                                /// </summary>
                                public override int OnKeyUp(object sender, KeyEventArgs e)
                                {
                                                if (e.KeyCode == Keys.X)
                                                {
                                                                // The modifier test is an exact match, so
                                                                // Ctrl+Shift+X counts as plain X here and toggles
                                                                // PickUp instead of being forwarded.
                                                                if (Control.ModifierKeys == Keys.Control) //ctrl-x剪切,否则切换套索选择
                                                                {
                                                                                App.StateManager.OnStateChanged(e, null);
                                                                }
                                                                else
                                                                {
                                                                                // The flag and the pick tool mode are switched
                                                                                // together; e.g. pressing X twice starts and then
                                                                                // stops PickUp, leaving the tool in normal mode.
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
                                                }
                                                else if (e.KeyCode == Keys.C)
                                                {
                                                                if (Control.ModifierKeys == Keys.Control)
                                                                {
                                                                                App.StateManager.OnStateChanged(e, null);
                                                                }
                                                }
                                                else if (e.KeyCode == Keys.V)
                                                {
                                                                if (Control.ModifierKeys == Keys.Control)
                                                                {
                                                                                App.StateManager.OnStateChanged(e, null);
                                                                }
                                                }
                                                else if (e.KeyCode == Keys.Escape)
                                                {
                                                                // Escape clears the scene's active tool and returns
                                                                // 0 without going to the base class.
                                                                Ctrl.SetActiveTool(null);
                                                                return 0;
                                                }
                                                return base.OnKeyUp(sender, e);
                                }

                                public override int OnMouseMove(object sender, MouseEventArgs e)
                                {
                                                // Resets the cursor on every move so the selection
                                                // tool always shows the default pointer.
                                                Ctrl.Cursor = Cursors.Default;
                                                return base.OnMouseMove(sender, e);
                                }

                                public override int OnMouseDbClick(object sender, MouseEventArgs e)
                                {
                                                // A double-click is fed to the pick tool as a
                                                // mouse-up whether or not PickUp mode is on.
                                                PickTool.OnMouseUp(sender, e);
                                                return base.OnMouseDbClick(sender, e);
                                }

                                /// <summary>
                                /// Turns a pick result into selection changes: first collects valid
                                /// models from line, model or label feature classes, then toggles
                                /// each one against SelList.
                                /// </summary>
                                private void Func_Select_Obj(Result3DSet set)
                                {
                                                int i = 0;
                                                Scene scene = null;
                                                G3DLayer layer = null;
                                                SFeatureCls fcls = null;
                                                Result3DItem item = null;
                                                List<ModelInfo> Infos = new List<ModelInfo>();
                                                for (i = 0; i < set.Num; ++i)
                                                {
                                                                item = set[i];
                                                                // Entries that ToolAPI rejects as models are skipped
                                                                // before any scene lookup.
                                                                if (!ToolAPI.IsValidModel(item.Info))
                                                                {
                                                                                continue;
                                                                }
                                                                scene = Ctrl.GetScene(item.Info.SddEntity);
                                                                // Assumes the layer exists; a layer whose data is not
                                                                // an SFeatureCls is skipped.
                                                                layer = scene.GetLayerEx((int)item.Info.LayerIndex);
                                                                fcls = layer.GetData() as SFeatureCls;
                                                                // Only these three geometry types can be selected,
                                                                // matching the types passed in TreeControl_Visiable.
                                                                if (fcls != null && (fcls.GeomType == GeomType.geomLine //线  //断层
                                                                || fcls.GeomType == GeomType.geomModel  //编辑图元按ID捡取
                                                                || fcls.GeomType == GeomType.geomLabel //注记修改bug：5990点击放弃编辑 后 编辑注记右下角整体移动   
                                                                ))
                                                                {
                                                                                Infos.Add(item.Info);
                                                                }
                                                }
                                                // When nothing usable was picked the method returns
                                                // early, and the state manager is not notified.
                                                if (Infos.Count < 1)
                                                {
                                                                Infos = null;
                                                                return;
                                                }
                                                int index = -1;
                                                foreach (var model in Infos)
                                                {
                                                                // Gives the model's position in SelList, or -1 when
                                                                // it is not selected yet.
                                                                index = ToolAPI.IsSelInSetList(SelList, model);
                                                                if (index > -1)
                                                                {
                                                                                // Toggling depends on the mode: with SelList holding
                                                                                // A and a pick returning A and B, normal mode
                                                                                // removes A and adds B, while PickUp mode keeps A
                                                                                // and adds B.
                                                                                if (PickUp)
                                                                                {
                                                                                                continue;
                                                                                }
                                                                                // The highlight for this one model is removed before
                                                                                // its entry is dropped, so display and list stay
                                                                                // matched.
                                                                                Ctrl.StopCustomDisplay(Ctrl.GetScene(model.SddEntity),
                                                                                                                           model.LayerIndex, new[] { model.ModelID });
                                                                                SelList.RemoveAt(index);
                                                                }
                                                                else
                                                                {
                                                                                // Because SelList is updated inside the loop, a
                                                                                // model returned twice by one pick in normal mode is
                                                                                // added and then removed again.
                                                                                SelList.Add(model);
                                                                                Ctrl.StartCustomDisplay(Ctrl.GetScene(model.SddEntity), model.LayerIndex, new[] { model.ModelID },
                                                                                                                        CustomDisplayType.CUSTOM_DISPLAY_YELLOW);
                                                                }
                                                }
                                                Infos = null;
                                                // Called once after all toggles so dependent
                                                // commands are re-evaluated against the new
                                                // selection.
                                                App.StateManager.OnStateChanged(null, null);
                                }
                }
}
