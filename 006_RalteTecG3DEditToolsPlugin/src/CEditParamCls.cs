/*
 * Lets the user pick objects in the 3D scene and edit their attribute info in a dialog, writing
 * the changes back with undo history. Picks from the pick tool reach ModifyObjParam, which uses
 * GetData to build four parallel selection lists and then opens the dialog or refreshes it. When
 * the dialog reports a change, the edited info is written to the feature class of each selected
 * object and the scene is refreshed. ModifyMode holds the object currently highlighted or being
 * written. Stop unhooks every event and disposes the pick tool, and closing the dialog clears the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Edit3D.History;
using RalteTec.G3DEditTools.Plugin;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using RalteTec.G3DMappingBase;

namespace RalteTec.G3DEditTools.Plugin
{
    #region 修改参数类
    public class CEditParamCls : Scene3D.BasTool
    {
        /// <summary>
        /// 应用程序环境
        /// </summary>
        private RalteTec.PluginEngine.IApplication App;

        /// <summary>
        /// 三维窗口对象
        /// </summary>
        private Scene3D.SceneControl Ctrl;

        /// <summary>
        /// 三维拾取工具
        /// </summary>
        private Scene3D.PickTool PickTool;

        /// <summary>
        /// 修改参数窗口
        /// </summary>
        private RalteTec.G3DEditTools.Plugin.EditGeomsInfoParam EditGraphDlg;

        /// <summary>
        /// 拾取到的对象的属性信息
        /// </summary>
        private GeomInfo Editinfo;

        /// <summary>
        /// 图层信息
        /// </summary>
        private Scene3D.ModelInfo ModifyMode;

        /// <summary>
        /// Kept as a field so that Stop can unsubscribe the same delegate from the static
        /// tree-control event.
        /// </summary>
        private XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent;

        #region DllImport
        /// <summary>
        /// Win32 call that gives keyboard focus to a window handle; used below to return focus to
        /// the main window after dialog actions.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetFocus", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr SetFocus(IntPtr hWnd);
        #endregion
        /// <summary>
        /// Status-bar entry for the current operation; stays null if the container has no
        /// OperateStatic registered, and then captions are skipped.
        /// </summary>
        private PluginEngine.IStatic OperStatic = null;
        private MouseEventHandler MouseDoubleEvent = null;
        /// <summary>
        /// gInfos, oids, clsNames and modes are parallel lists: index i in each describes the same
        /// picked object, so every add and remove must touch all four.
        /// </summary>
        private List<GeomInfo> gInfos = new List<GeomInfo>();
        private List<uint> oids = new List<uint>();
        private List<string> clsNames = new List<string>();
        private List<Scene3D.ModelInfo> modes = new List<Scene3D.ModelInfo>();
        /// <summary>
        /// Toggled by the X key; while true, every mouse-up is forwarded to the pick tool.
        /// </summary>
        private bool PickUp = false;
        /// <summary>
        /// True only while a double-click is being dispatched, so GetData can tell it apart from a
        /// Ctrl+click.
        /// </summary>
        private bool dbClick = false;
        /// <summary>
        /// Everything that needs the scene control is set up only when it is found; if it is null
        /// there is no pick tool, and the status caption is still set.
        /// </summary>
        public CEditParamCls(PluginEngine.IApplication hook)
        {
            App = hook;
            Ctrl = G3DMappingBase.GMRunTime.GetMapControl(App, G3DMappingBase.CtrlType.GMW_SCENECTRL) as Scene3D.SceneControl;
            if (Ctrl != null)
            {
                PickTool = new Scene3D.PickTool(Ctrl);
                PickTool.Picked += new Scene3D.PickTool.PickHandler(PickTool_Picked);
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                Ctrl.SetActiveTool(this);
                Start();
                LayerVisiableEvent = new XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
                XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
            }
            // The status entry is looked up by the full type name of OperateStatic.
            App.PluginContainer.Statics.TryGetValue(typeof(Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "修改图元参数");
            }
            Editinfo = null;
            ModifyMode = null;
        }

        //修改拾取对象的属性信息
        public void PickTool_Picked(object sender, Scene3D.Pick3DEventArgs e)
        {
            // Failed picks are ignored, so the current selection and dialog stay as they are.
            if (e.IsSuccess)
            {
                this.ModifyObjParam(e.Sel3DSet);
            }
        }
        void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The flag is reset right after dispatch, so only picks made inside OnMouseDbClick see
            // it as true.
            dbClick = true;
            this.OnMouseDbClick(sender, e);
            dbClick = false;
        }
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            // Runs when layer visibility changes in the tree; with nothing under edit there is
            // nothing to re-highlight.
            if (ModifyMode == null) { return; }
            List<ModelInfo> mInfo = new List<ModelInfo>();
            List<RalteTec.GeoObjects.GeomType> geomTypes = new List<global::RalteTec.GeoObjects.GeomType>();
            geomTypes.Add(GeomType.Points);
            geomTypes.Add(GeomType.Lines);
            geomTypes.Add(GeomType.Surface);
            geomTypes.Add(GeomType.GeoPoints);
            geomTypes.Add(GeomType.GeoLines);
            geomTypes.Add(GeomType.GeoText);
            mInfo.Add(ModifyMode);
            // Reapplies the highlight display to the object under edit, limited to the six
            // geometry types listed above.
            ToolAPI.TreeControlVisiable(layers, this.Ctrl, mInfo, geomTypes, CustomDisplayType.HighLight, 0, false, null);
            mInfo = null;
            geomTypes = null;
        }
        #region 流程控制


        public override void Start()
        {
            // The pick tool is started before the base tool.
            this.PickTool.Start();
            base.Start();
        }

        public override void Stop()
        {
            // The dialog is disposed first, so its FormClosed handler can no longer run against a
            // tool that is being torn down.
            if (EditGraphDlg != null)
            {
                EditGraphDlg.Dispose();
                EditGraphDlg = null;
            }
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }
            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            if (LayerVisiableEvent != null)
            {
                XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
                LayerVisiableEvent = null;
            }
            // Pick-up mode and the pick tool are stopped before base.Stop, and the pick tool is
            // disposed only after it.
            Ctrl.StopCustomDisplay();
            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();
            PickTool.Dispose();
            PickTool = null;
            Editinfo = null;
            ModifyMode = null;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // After Stop the pick tool is null, so late mouse events are swallowed here.
            if (PickTool == null)
                return 0;
            // In pick-up mode every button goes to the pick tool; otherwise only a Ctrl+left click
            // does, and a plain click falls through to the base tool.
            if (PickUp)
            {
                return PickTool.OnMouseUp(sender, e);
            }
            if (Control.ModifierKeys == Keys.Control && e.Button == MouseButtons.Left)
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
            // Escape clears the control's active tool.
            if (e.KeyCode == Keys.Escape)
            {
                Ctrl.SetActiveTool(null);
                return 0;
            }
            // X toggles pick-up mode; ModifyObjParam also turns it off after each successful pick.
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
            // The cursor is reset to the default arrow on every move.
            Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A double-click is treated as a pick release, which is how a plain double-click
            // selects without Ctrl.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }
        #endregion

        #region  辅助函数
        /// <summary>
        /// Returns the index in mds of the entry with the same layer index, SddEntity and model ID,
        /// or -1 when there is none or either argument is null.
        /// </summary>
        private int IsSel(List<ModelInfo> mds, ModelInfo mode)
        {
            if (mds == null || mode == null) { return -1; }
            for (int i = 0; i < mds.Count; i++)
            {
                if (mds[i].LayerIndex == mode.LayerIndex && mds[i].SddEntity == mode.SddEntity && mds[i].ModelID == mode.ModelID)
                {
                    return i;
                }
            }
            return -1;
        }
        private void GetData(Scene3D.Result3DSet obj, ref List<ModelInfo> mds, ref List<GeomInfo> infos, ref List<uint> oids, ref List<string> clsNames)
        {
            if (obj == null) { return; }
            // A double-click without Ctrl starts a new selection; Ctrl+click and Ctrl+double-click
            // add to it. Example: selection [A, B], plain double-click on C gives [C].
            if (dbClick && Control.ModifierKeys != Keys.Control)
            {
                mds.Clear();
                infos.Clear();
                oids.Clear();
                clsNames.Clear();
            }
            int index = -1;
            for (int i = 0; i < obj.Num; i++)
            {
                ModelInfo mInfo = obj[i].Info;
                // Each hit is matched against the current selection by identity, not by reference.
                index = IsSel(mds, mInfo);
                if (index >= 0)
                {
                    // A hit that is already selected is removed when Shift or Ctrl is held, so
                    // Ctrl+click on B turns [A, B] into [A]; without a modifier it stays selected
                    // and is not added twice.
                    if (Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == Keys.Control)
                    {
                        mds.RemoveAt(index);
                        infos.RemoveAt(index);
                        oids.RemoveAt(index);
                        clsNames.RemoveAt(index);
                    }
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        continue;
                    }
                }
                else
                {
                    SFeatureCls featureCls = null;
                    // As a side effect, ModifyMode and Editinfo end up pointing at the last newly
                    // added hit.
                    ModifyMode = mInfo;
                    // Hits whose layer data is not a feature class are skipped and never enter the
                    // lists.
                    featureCls = Ctrl.GetScene(ModifyMode.SddEntity).GetLayerEx((int)ModifyMode.LayerIndex).GetData() as SFeatureCls;
                    if (featureCls == null)
                    {
                        continue;
                    }
                    Editinfo = featureCls.GetInfo((long)mInfo.ModelID);
                    // Geo-point and geo-line objects without stored info get an empty SurfaceInfo
                    // or EntityInfo; for other types a null info can still be added.
                    if (Editinfo == null && featureCls.GeomType == GeomType.GeoPoints)
                    {
                        Editinfo = new SurfaceInfo();
                    }
                    else if (Editinfo == null && featureCls.GeomType == GeomType.GeoLines)
                    {
                        Editinfo = new EntityInfo();
                    }
                    // All four lists are appended together to keep their indices aligned.
                    mds.Add(mInfo);
                    infos.Add(Editinfo);
                    oids.Add(mInfo.ModelID);
                    clsNames.Add(featureCls.ClsName);
                }
            }

        }
        #endregion
        /// <summary>
        /// 修改选中的对象的属性
        /// </summary>
        /// <param name="obj"></param>
        private void ModifyObjParam(Scene3D.Result3DSet obj)
        {
            if (obj == null) { return; }
            if (obj.Num < 1) { return; }
            // The lists are fields passed by ref, so the selection keeps growing across picks
            // until the dialog closes or a plain double-click resets it.
            GetData(obj, ref modes, ref gInfos, ref oids, ref clsNames);
            // Pick-up mode ends after each pick, so the next plain click is not taken as another
            // pick.
            PickUp = false;
            PickTool.StopPickUp();
            // Only one dialog exists at a time; later picks reuse it through SetInfo.
            if (EditGraphDlg == null)
            {
                EditGraphDlg = new EditGeomsInfoParam(this.Ctrl, modes, gInfos, oids, clsNames);
                Form parent = Ctrl.ParentForm;
                if (parent != null)
                {
                    EditGraphDlg.StartPosition = FormStartPosition.Manual;
                    // The dialog is placed at the scene control's top-left corner in screen
                    // coordinates, only when the control sits inside a form.
                    System.Drawing.Point point = Ctrl.PointToScreen(new System.Drawing.Point(0, 0));
                    EditGraphDlg.Location = new System.Drawing.Point(point.X, point.Y);
                }
                EditGraphDlg.GeomInfoChange += new EditGeomsInfoParam.ModifyGeomInfoHand(EditGraphDlg_GeomInfoChange);
                EditGraphDlg.FormClosed += new FormClosedEventHandler(EditGraphDlg_FormClosed);
                // The dialog is shown modeless and owned by the application's main window.
                EditGraphDlg.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
            }
            else
            {
                // Hiding the dialog does not clear the selection; only FormClosed does.
                EditGraphDlg.SetInfo(modes, gInfos, oids, clsNames);
                EditGraphDlg.Visible = true;
            }
        }

        /// <summary>
        /// 修改图元对象属性的响应函数
        /// </summary>
        /// <param name="mds"></param>
        private void EditGraphDlg_GeomInfoChange(List<ModelInfo> mds)
        {
            if (mds == null) { return; }
            if (mds.Count <= 0) { return; }
            // Handler for a bulk edit: the same dialog info is written to every listed model as
            // one undoable operation.
            ModifyMode = mds[0];
            // One history transaction wraps the whole loop, so a single undo reverts every object
            // changed here.
            HistorySingle.Initialize(Ctrl);
            HistorySingle.Start(this.ToString());
            SFeatureCls featureCls = null;
            foreach (ModelInfo mInfo in mds)
            {
                ModifyMode = mInfo;
                featureCls = Ctrl.GetScene(ModifyMode.SddEntity).GetLayerEx((int)ModifyMode.LayerIndex).GetData() as SFeatureCls;
                if (featureCls == null)
                {
                    continue;
                }
                // Each object is recorded in the history before its info is overwritten.
                HistorySingle.AppendOperData(featureCls, (long)ModifyMode.ModelID, OperationType.Updated);
                // Every model gets the same EditGraphDlg.gInfo, whatever its own earlier info was.
                featureCls.UpdateInfo((long)ModifyMode.ModelID, EditGraphDlg.gInfo);
                Ctrl.UpdateScene(Ctrl.GetScene(ModifyMode.SddEntity), (int)ModifyMode.LayerIndex, ModifyMode.ModelID, ModelOperType.MOTUpdate);
            }
            HistorySingle.End();
            SetFocus(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
            Ctrl.StopCustomDisplay();
            ModifyMode = null;
        }
        /// <summary>
        /// Handler for an edit to one selection entry; out-of-range indices and unchanged dialogs
        /// are ignored.
        /// </summary>
        private void EditGraphDlg_GeomInfoChange(int index)
        {
            if (index < 0 || index > modes.Count - 1) { return; }
            if (!EditGraphDlg.Changed)
            {
                return;
            }
            ModifyMode = modes[index];
            Editinfo = EditGraphDlg.gInfo;
            this.DataChange();
        }
        private void DataChange()
        {
            // Each exit path hands focus back to the main window, removes the highlight and clears
            // ModifyMode, so no stale object stays under edit.
            if (!EditGraphDlg.Changed)
            {
                SetFocus(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
                Ctrl.StopCustomDisplay();
                ModifyMode = null;
                return;
            }
            if (ModifyMode == null)
            {
                SetFocus(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
                Ctrl.StopCustomDisplay();
                ModifyMode = null;
                return;
            }
            SFeatureCls featureCls = Ctrl.GetScene(ModifyMode.SddEntity).GetLayerEx((int)ModifyMode.LayerIndex).GetData() as SFeatureCls;
            if (featureCls == null)
            {
                SetFocus(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
                Ctrl.StopCustomDisplay();
                ModifyMode = null;
                return;
            }
            // Each single-object edit gets its own history transaction.
            HistorySingle.Initialize(Ctrl);
            HistorySingle.Start(this.ToString());
            HistorySingle.AppendOperData(featureCls, (long)ModifyMode.ModelID, OperationType.Updated);
            HistorySingle.End();
            GeomType geomType = featureCls.GeomType;
            // The write path depends on geometry type: plain lines use UpdateInfo, geo points and
            // geo lines go through GeoMode with the matching info type, and other types only get a
            // scene refresh.
            if (geomType == GeomType.Lines)
            {
                featureCls.UpdateInfo((long)ModifyMode.ModelID, Editinfo);
            }
            else if (geomType == GeomType.GeoPoints)
            {
                GeoMode.UpDateGeoInfo(featureCls, (int)ModifyMode.ModelID, Editinfo as SurfaceInfo);
            }
            else if (geomType == GeomType.GeoLines)
            {
                GeoMode.UpDateGeoInfo(featureCls, (int)ModifyMode.ModelID, Editinfo as EntityInfo);
            }
            // The scene is told the model changed so the display reflects the new info.
            Ctrl.UpdateScene(Ctrl.GetScene(ModifyMode.SddEntity), (int)ModifyMode.LayerIndex, ModifyMode.ModelID, ModelOperType.MOTUpdate);
            SetFocus(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
            Ctrl.StopCustomDisplay();
            ModifyMode = null;
        }

        private void EditGraphDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the dialog drops the whole selection and the dialog reference, so the next
            // pick builds a new dialog.
            modes.Clear();
            gInfos.Clear();
            oids.Clear();
            clsNames.Clear();
            SetFocus(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
            Ctrl.StopCustomDisplay();
            ModifyMode = null;
            EditGraphDlg = null;
        }
    }
    #endregion
}
